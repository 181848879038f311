/*
 * Turns this wheel's WheelFriction slipPower into effects on each physics step: a skidmark through
 * the Skidmarks singleton, and a particle emission rate on the system attached to touchPoint. Both
 * references are cached in Awake, so touchPoint must carry a ParticleSystem and this object a
 * WheelFriction.
 */
using UnityEngine;
using UnityEngine.Events;
using xLib.Math;

namespace xLib.Vehicle
{
    public class WheelEffects : MonoBehaviour
    {
        public Transform touchPoint;
        private ParticleSystem particles;
        private int skidmarkIndex = -1;

        private WheelFriction wheelFriction;

        void Awake()
        {
            wheelFriction = GetComponent<WheelFriction>();
            particles = touchPoint.GetComponent<ParticleSystem>();
        }

        void FixedUpdate()
        {
            CheckSlip();

            AddSkidmarks();
            // slipPower goes through MathFloat.Normalize01 with bounds 0.3 and 0.6 and is then
            // scaled by 100.
            particles.emissionRate = MathFloat.Normalize01(0.3f, 0.6f, wheelFriction.slipPower) * 100f;
        }

        void AddSkidmarks()
        {
            // The returned index is stored and passed back on the next call, and -1 is its value
            // before the first mark. The intensity passed in is slipPower minus 0.25.
            skidmarkIndex = Singleton<Skidmarks>.ins.AddSkidMark(touchPoint.position, touchPoint.up, wheelFriction.slipPower - 0.25f, skidmarkIndex);
        }

        void OnSlip(bool value)
        {
        }

        void CheckSlip()
        {
        }
    }
}
