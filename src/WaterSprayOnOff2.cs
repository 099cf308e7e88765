/*
 * Halts emission on the object named spray2 while this trigger overlaps ground-tagged colliders,
 * resuming when any collider exits.
 */
using UnityEngine;

public class WaterSprayOnOff2 : MonoBehaviour
{


    void OnTriggerStay(Collider theCollision)
    {
        if (theCollision.gameObject.tag == "ground")
        {
            GameObject.Find("spray2").particleEmitter.emit = false;
        }
    }

    void OnTriggerExit(Collider other)
    {

        GameObject.Find("spray2").particleEmitter.emit = true;


    }
}
