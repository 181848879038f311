/*
 * Builds a car with four grounded wheels that report the same slip, runs it on the ground and then
 * in the air, and checks friction, particles, skidmarks and audio. The WheelsEffectsParent sits
 * under the car with its xAudioSource and AudioSource. Each wheel's object holds its Wheel,
 * WheelFriction and WheelEffects, and the car root is activated only after all of them exist.
 */
using UnityEngine;
using xLib;
using xLib.Vehicle;
using Xunit;

public class VehicleTests : SceneTest
{
    [Fact]
    public void WheelEffectsFollowGroundSlipThenFallInTheAir()
    {
        Skidmarks skidmarks = new GameObject("skidmarks").AddComponent<Skidmarks>();
        GameObject car = Make("car");
        Engine engine = car.AddComponent<Engine>();
        GameObject effects = Make("effects", car.transform);
        AudioSource audio = effects.AddComponent<AudioSource>();
        WheelsEffectsParent parent = effects.AddComponent<WheelsEffectsParent>();
        parent.audioSource = effects.AddComponent<xAudioSource>();
        WheelCollider[] colliders = new WheelCollider[4];
        for (int i = 0; i < 4; i++)
        {
            GameObject wheel = Make("wheel" + i, effects.transform);
            colliders[i] = wheel.AddComponent<WheelCollider>();
            colliders[i].suspensionDistance = 0.2f;
            colliders[i].forwardFriction.extremumValue = 1f;
            colliders[i].forwardFriction.asymptoteValue = 0.5f;
            colliders[i].isGrounded = true;
            colliders[i].groundHit.point = new Vector3(0f, -0.55f, 0f);
            colliders[i].groundHit.forwardSlip = -0.6f;
            colliders[i].groundHit.sidewaysSlip = 0.8f;
            wheel.AddComponent<Wheel>();
            wheel.AddComponent<WheelFriction>().isDynamic = true;
            WheelEffects wheelEffects = wheel.AddComponent<WheelEffects>();
            wheelEffects.touchPoint = Make("touch", wheel.transform).transform;
            wheelEffects.touchPoint.gameObject.AddComponent<ParticleSystem>();
        }
        car.SetActive(true);
        WheelFriction friction = colliders[0].GetComponent<WheelFriction>();
        ParticleSystem particles = colliders[0].GetComponentsInChildren<ParticleSystem>()[0];

        // After one frame the dynamic friction has lowered extremumValue from 1 to 0.7, particles
        // emit at 25, and no skidmark index is set yet.
        Run(1);
        Assert.Equal(0.375f, friction.slipPower, 3);
        Assert.Equal(0.7f, colliders[0].forwardFriction.extremumValue, 3);
        Assert.Equal(25f, particles.emissionRate, 3);
        Assert.Equal(-1, skidmarks.marks[0].lastIndex);
        // By frame twenty, emission has reached 100 and totalSlip equals a single wheel's
        // slipPower.
        Run(19);
        Assert.Equal(0.7f, colliders[0].forwardFriction.extremumValue, 3);
        Assert.Equal(100f, particles.emissionRate, 3);
        Assert.Equal(0, skidmarks.marks[4].lastIndex);
        Assert.Equal(friction.slipPower, parent.totalSlip, 3);
        Assert.Equal(0.4375f, audio.volume, 2);

        foreach (WheelCollider collider in colliders)
            collider.isGrounded = false;
        // Two frames in the air bring compression, slip, emission and volume to zero, and
        // skidmarks hold entries up to index 79 and none at 80.
        Run(2);
        Assert.Equal(0f, colliders[0].GetComponent<Wheel>().compression);
        Assert.Equal(0f, friction.slipPower);
        Assert.Equal(0f, particles.emissionRate);
        Assert.Equal(0f, audio.volume);
        Assert.NotNull(skidmarks.marks[79]);
        Assert.Null(skidmarks.marks[80]);

        // Destroying the effects object leaves exactly one handler on onRefreshWheels.
        Object.Destroy(effects);
        Assert.Single(engine.onRefreshWheels.GetInvocationList());
    }
}
