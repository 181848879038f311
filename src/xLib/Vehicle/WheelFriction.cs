/*
 * Measures how much a wheel slides and can soften its grip in response. Start caches the Wheel and
 * takes a snapshot of the collider's forward and sideways friction curves, storing sideways
 * figures in x and forward ones in y. Each physics step first updates slipValue, smoothSlip and
 * slipPower. Then, when isDynamic is set, it moves each curve's extremumValue toward its
 * asymptoteValue according to the current slip.
 */
using UnityEngine;

namespace xLib.Vehicle
{
    public class WheelFriction : MonoBehaviour
    {
        private Wheel wheel;
        private WheelFrictionCurve curve;
        private Vector2 extremumSlip;
        private Vector2 extremumValue;
        private Vector2 asymptoteSlip;
        private Vector2 asymptoteValue;
        public bool isDynamic;
        public Vector2 share;
        public Vector2 slipValue;
        private float smoothSlip;
        public float slipPower;

        void Start()
        {
            Init();
        }

        void Init()
        {
            wheel = GetComponent<Wheel>();

            GetValues();
        }

        void GetValues()
        {
            // WheelFrictionCurve is a struct, so these reads are copies. The snapshot remains the
            // fixed pair of ends for every later Lerp, so grip changes do not build on each other.
            curve = wheel.wheelCollider.forwardFriction;
            extremumSlip.y = curve.extremumSlip;
            extremumValue.y = curve.extremumValue;
            asymptoteSlip.y = curve.asymptoteSlip;
            asymptoteValue.y = curve.asymptoteValue;

            curve = wheel.wheelCollider.sidewaysFriction;
            extremumSlip.x = curve.extremumSlip;
            extremumValue.x = curve.extremumValue;
            asymptoteSlip.x = curve.asymptoteSlip;
            asymptoteValue.x = curve.asymptoteValue;
        }

        void FixedUpdate()
        {
            // Order matters: DynamicFriction reads the slipValue computed earlier in this same
            // step.
            NormalizedSlip();
            DynamicFriction();
        }

        void NormalizedSlip()
        {
            if(wheel.compression > 0)
            {
                slipValue.y = Mathf.Abs(wheel.wheelHit.forwardSlip);
                slipValue.x = Mathf.Abs(wheel.wheelHit.sidewaysSlip);
            }
            else
            {
                slipValue = Vector2.zero;
            }

            // Example: sideways 0.3 and forward 0.4 give a squared magnitude of 0.25. smoothSlip
            // moves toward it with a Lerp factor of MnTime.fixedDeltaTime times 4.
            smoothSlip = Mathf.Lerp(smoothSlip, slipValue.SqrMagnitude(), MnTime.fixedDeltaTime * 4f);
            // Scaling by compression makes slipPower 0 whenever compression is 0.
            slipPower = smoothSlip * wheel.compression;
        }

        void DynamicFriction()
        {
            if(!isDynamic) return;

            curve = wheel.wheelCollider.forwardFriction;
            // Example: extremum 1, asymptote 0.5, forward slip 0.2, share.x 0.5 and sideways slip
            // 0.4 give t = 0.4 and a value of 0.8. Mathf.Lerp clamps any t above 1 to the
            // asymptote.
            curve.extremumValue = Mathf.Lerp(extremumValue.y, asymptoteValue.y, (slipValue.y + share.x * slipValue.x));
            // The modified copy must be assigned back for the collider to use it.
            wheel.wheelCollider.forwardFriction = curve;

            curve = wheel.wheelCollider.sidewaysFriction;
            curve.extremumValue = Mathf.Lerp(extremumValue.x, asymptoteValue.x, (slipValue.x + share.y * slipValue.y));
            wheel.wheelCollider.sidewaysFriction = curve;
        }           
    }
}
