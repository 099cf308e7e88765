/*
 * Each physics step moves this wheel model to where its WheelCollider touches ground and turns it
 * by the steer angle. It also emits the collider's particles while either slip exceeds its
 * friction extremum.
 */
using UnityEngine;

public class TireToWheel : MonoBehaviour {
    public WheelCollider wheelCollider;

    void Start()
    {
        wheelCollider.GetComponent<ParticleSystem>().emissionRate = 100;
    }

    void FixedUpdate()
    {
        UpdateWheelHeight(this.transform, wheelCollider);

    }

    void UpdateWheelHeight(Transform wheelTransform, WheelCollider collider)
    {
        Vector3 pos = wheelTransform.localPosition;
        WheelHit hit = new WheelHit();
        if (collider.GetGroundHit(out hit))
        {
            float wheelHeight = collider.transform
            .InverseTransformPoint(hit.point).y;
            // The contact height in collider space plus the radius puts the wheel centre above the
            // contact point.
            pos.y = wheelHeight + (collider.radius);
            if (Mathf.Abs(hit.forwardSlip)
         >= wheelCollider.forwardFriction.extremumSlip
         || Mathf.Abs(hit.sidewaysSlip)
         >= wheelCollider.sidewaysFriction.extremumSlip)
            {

                wheelCollider.GetComponent<ParticleSystem>().enableEmission = true;


            }
            else
            {
                wheelCollider.GetComponent<ParticleSystem>().enableEmission = false;
            }

        }
        else
        {
            // Moves 5% of the remaining distance each step toward the local point one full
            // suspension distance down, so the wheel eases there rather than snapping.
            pos = Vector3.Lerp(pos,-Vector3.up * collider.suspensionDistance, 0.05f);
            wheelCollider.GetComponent<ParticleSystem>().enableEmission = false;
        }
        wheelTransform.localPosition = pos;
        wheelTransform.localRotation = Quaternion.Euler(0, collider.steerAngle, 90);
    }


}
