using UnityEngine;

namespace xLib.Vehicle
{
    /// <summary>
    /// The wheel collider's ground hit each physics step, and how far the suspension is pressed in.
    /// </summary>
    public class Wheel : MonoBehaviour
    {
        public WheelCollider wheelCollider;
        public WheelHit wheelHit;
        public float compression;

        void Awake()
        {
            wheelCollider = GetComponent<WheelCollider>();
        }

        void FixedUpdate()
        {
            if (!wheelCollider.GetGroundHit(out wheelHit))
            {
                compression = 0f;
                return;
            }

            // 0 with the hit a whole suspension distance below the wheel's radius, 1 at the radius.
            float distance = Vector3.Distance(wheelCollider.transform.position, wheelHit.point);
            compression = Mathf.Clamp01(1f - (distance - wheelCollider.radius) / wheelCollider.suspensionDistance);
        }
    }
}
