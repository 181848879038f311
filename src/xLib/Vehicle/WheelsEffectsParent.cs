/*
 * Averages the slipPower of every WheelFriction under this object and sets the audio source volume
 * from that average on each physics step. The wheel list is filled only by RefreshWheels.
 * RefreshWheels is subscribed to the parent Engine's onRefreshWheels in Awake and unsubscribed in
 * OnDestroy, so that event must fire before the first FixedUpdate.
 */
using UnityEngine;

namespace xLib.Vehicle
{
    public class WheelsEffectsParent : MonoBehaviour
    {
        private WheelFriction[] wheelFrictions;
        public xAudioSource audioSource;
        
        public float totalSlip;
        public float smoothSlip;

        void Awake()
        {
            GetComponentInParent<Engine>().onRefreshWheels += RefreshWheels;
        }

        void FixedUpdate()
        {
            TotalSlip();

            // The Lerp maps an average of 0 to -1.25, 0.5 to -0.125, and 1 or more to 1.
            audioSource.Volume(Mathf.Lerp(-1.25f, 1f, totalSlip));
        }

        void TotalSlip()
        {
            totalSlip = 0f;
            foreach (var wheelFriction in wheelFrictions)
            {
                totalSlip += wheelFriction.slipPower;
            }

            // With an empty wheel array this divides 0 by 0 and gives NaN.
            totalSlip /= wheelFrictions.Length;

            // smoothSlip is a public eased copy of the average, using a factor of
            // MnTime.fixedDeltaTime times 10.
            smoothSlip = Mathf.Lerp(smoothSlip, totalSlip, MnTime.fixedDeltaTime * 10f);
        }

        public void RefreshWheels()
        {
            wheelFrictions = GetComponentsInChildren<WheelFriction>();
        }

        void OnDestroy()
        {
            GetComponentInParent<Engine>().onRefreshWheels -= RefreshWheels;
        }
    }
}
