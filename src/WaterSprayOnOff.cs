/*
 * Stops the object named spray emitting while this trigger overlaps a ground-tagged collider, and
 * restarts it whenever any collider leaves.
 */
using UnityEngine;

public class WaterSprayOnOff : MonoBehaviour
{
    void OnTriggerStay(Collider theCollision)
    {
        if (theCollision.gameObject.tag == "ground")
        {
            GameObject.Find("spray").particleEmitter.emit = false;
        }
    }

    void OnTriggerExit(Collider other)
    {
        
        GameObject.Find("spray").particleEmitter.emit = true;

    }
}
