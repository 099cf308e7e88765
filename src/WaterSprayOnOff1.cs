/*
 * Stops the object named spray1 emitting while this trigger touches a ground-tagged collider; any
 * collider leaving restarts it.
 */
using UnityEngine;

public class WaterSprayOnOff1 : MonoBehaviour
{


    void OnTriggerStay(Collider theCollision)
    {
        if (theCollision.gameObject.tag == "ground")
        {
            GameObject.Find("spray1").particleEmitter.emit = false;
        }
    }

    void OnTriggerExit(Collider other)
    {

        GameObject.Find("spray1").particleEmitter.emit = true;

    }
}
