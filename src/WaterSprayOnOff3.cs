/*
 * Turns off the object named spray3 while this trigger touches ground-tagged colliders, and
 * re-enables it on any exit.
 */
using UnityEngine;

public class WaterSprayOnOff3 : MonoBehaviour
{
    void OnTriggerStay(Collider theCollision)
    {
        if (theCollision.gameObject.tag == "ground")
        {
            GameObject.Find("spray3").particleEmitter.emit = false;
        }
    }

    void OnTriggerExit(Collider other)
    {

        GameObject.Find("spray3").particleEmitter.emit = true;

    }
}
