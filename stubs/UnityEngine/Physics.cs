// Stands in for Unity's engine: colliders, wheels and rigid bodies. No physics is simulated; the
// host says where a wheel touches the ground.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class WheelCollider : Collider
    {
        internal WheelHit? groundHit;

        public float radius { get; set; }
        public float suspensionDistance { get; set; }
        public float steerAngle { get; set; }
        public WheelFrictionCurve forwardFriction { get; set; }
        public WheelFrictionCurve sidewaysFriction { get; set; }

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = groundHit ?? default;
            return groundHit.HasValue;
        }
    }

    public struct WheelHit
    {
        public Vector3 point;
        public float forwardSlip, sidewaysSlip;
    }

    public struct WheelFrictionCurve
    {
        public float extremumSlip;
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
    }

    public class Rigidbody : Component
    {
        public float drag { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public Vector3 velocity { get; set; }

        /// <summary>A force over this step: the velocity changes by force times the step, at mass 1.</summary>
        public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
    }
}
