// Plays the engine's part: builds a small scene from the real components, runs the stand-in's
// loop with input it sets, and prints what the components did.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    static AnalogPivot Pivot(Transform hud, string name, float maxValue)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(hud);
        AnalogPivot pivot = gameObject.AddComponent<AnalogPivot>();
        pivot.valueRange = new Vector2(0f, maxValue);
        pivot.angleRange = new Vector2(120f, -120f);
        pivot.pivot = new GameObject(name + " needle").transform;
        pivot.pivot.SetParent(gameObject.transform);
        pivot.valueText = gameObject.AddComponent<Text>();
        return pivot;
    }

    static GameObject Icon(Transform hud, string name)
    {
        GameObject icon = new GameObject(name);
        icon.transform.SetParent(hud);
        return icon;
    }

    public static void Main()
    {
        // The HUD is built inactive, as a scene holds it, so Awake sees its fields set.
        GameObject root = new GameObject("Hud");
        root.SetActive(false);
        VehicleHud hud = root.AddComponent<VehicleHud>();
        hud.AnalogSpeedPivot = Pivot(root.transform, "Speed", 200f);
        hud.AnalogRpmPivot = Pivot(root.transform, "Rpm", 8000f);
        hud.AnalogFuelPivot = Pivot(root.transform, "Fuel", 1f);
        hud.gearText = root.AddComponent<Text>();
        hud.iconSignals = new GameObject[] { Icon(root.transform, "Left"), Icon(root.transform, "Right") };
        hud.iconLights = new GameObject[] { Icon(root.transform, "LightsOff"), Icon(root.transform, "LightsOn") };
        hud.iconFuel = Icon(root.transform, "FuelWarning");
        hud.iconBelt = Icon(root.transform, "Belt");

        ToggleObjects toggle = root.AddComponent<ToggleObjects>();
        toggle.status = false;
        toggle.true_ = new GameObject[] { hud.iconLights[1] };
        toggle.false_ = new GameObject[] { hud.iconLights[0] };

        GameObject panel = new GameObject("Panel");
        panel.SetActive(false);
        Animator animator = panel.AddComponent<Animator>();
        UIAnimationHelper helper = panel.AddComponent<UIAnimationHelper>();
        helper.animations.Add("FadeIn");
        helper.animations.Add("Idle");
        helper.waitBetweenAnimations = 1f;

        root.SetActive(true);
        panel.SetActive(true);

        float speed = 0f, fuel = 0.5f;
        for (int frame = 1; frame <= 12; frame++)
        {
            speed += 15f;
            fuel -= 0.03f;
            hud.SetSpeed(speed);
            hud.SetRPMRatio(speed / 200f);
            hud.SetGear(1 + (int)(speed / 60f));
            hud.SetFuel(fuel);
            if (frame == 6)
            {
                toggle.Toggle();
                Host.PressKey(KeyCode.T);
            }
            Host.Step(0.25f);

            Console.WriteLine("frame " + frame + ": speed " + hud.AnalogSpeedPivot.valueText.text
                + " (needle " + hud.AnalogSpeedPivot.pivot.localEulerAngles.z.ToString("F0") + ")"
                + ", rpm " + hud.AnalogRpmPivot.valueText.text
                + ", gear " + hud.gearText.text
                + ", fuel warning " + hud.iconFuel.activeSelf
                + ", lights on " + hud.iconLights[1].activeSelf
                + ", animation " + (animator.GetCurrentAnimatorStateInfo(0).IsName("FadeIn") ? "FadeIn" : "Idle"));
        }
    }
}
