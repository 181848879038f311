// Plays the engine's part: builds a small scene from the real components, runs the stand-in's
// loop with input it sets, and prints what the components did.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Parents the new object under parent, so it goes active and inactive with it; every object
    /// the program makes hangs under the Hud root this way.
    /// </summary>
    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    static AnalogPivot Pivot(GameObject hud, string name, float maxValue)
    {
        // Each gauge sits on its own child of the Hud, with valueRange 0 to maxValue and
        // angleRange 120 down to -120; the needle is a grandchild whose local z angle the loop
        // prints.
        AnalogPivot pivot = Child(hud, name).AddComponent<AnalogPivot>();
        pivot.valueRange = new Vector2(0f, maxValue);
        pivot.angleRange = new Vector2(120f, -120f);
        pivot.pivot = Child(pivot.gameObject, "needle").transform;
        pivot.valueText = pivot.gameObject.AddComponent<Text>();
        return pivot;
    }

    public static void Main()
    {
        // Built inactive, as a scene holds it, so that Awake sees the fields set.
        GameObject root = new GameObject("Hud");
        root.SetActive(false);
        VehicleHud hud = root.AddComponent<VehicleHud>();
        hud.AnalogSpeedPivot = Pivot(root, "Speed", 200f);
        hud.AnalogRpmPivot = Pivot(root, "Rpm", 8000f);
        hud.AnalogFuelPivot = Pivot(root, "Fuel", 1f);
        hud.gearText = root.AddComponent<Text>();
        hud.iconSignals = new GameObject[] { Child(root, "Left"), Child(root, "Right") };
        hud.iconLights = new GameObject[] { Child(root, "LightsOff"), Child(root, "LightsOn") };
        hud.iconFuel = Child(root, "FuelWarning");
        hud.iconBelt = Child(root, "Belt");
        ToggleObjects toggle = root.AddComponent<ToggleObjects>();
        toggle.status = false;
        // The lights-on icon is listed under true_ and the lights-off icon under false_, starting
        // from status false.
        toggle.true_ = new GameObject[] { hud.iconLights[1] };
        toggle.false_ = new GameObject[] { hud.iconLights[0] };
        Animator animator = root.AddComponent<Animator>();
        UIAnimationHelper helper = root.AddComponent<UIAnimationHelper>();
        helper.animations.Add("FadeIn");
        helper.animations.Add("Idle");
        helper.waitBetweenAnimations = 1f;
        root.SetActive(true);

        for (int frame = 1; frame <= 12; frame++)
        {
            // Speed climbs 15 a frame, from 15 to 180; the RPM ratio is speed over 200 (0.075 to
            // 0.9), the gear is 1 plus whole sixties of speed (2 from frame 4, 3 from 8, 4 at 12),
            // and fuel falls from 0.47 to 0.14.
            float speed = 15f * frame;
            hud.SetSpeed(speed);
            hud.SetRPMRatio(speed / 200f);
            hud.SetGear(1 + (int)(speed / 60f));
            hud.SetFuel(0.5f - 0.03f * frame);
            // At frame 6 the toggle is flipped directly and T is pressed as well; the press counts
            // only during the Step that follows.
            if (frame == 6)
            {
                toggle.Toggle();
                Host.PressKey(KeyCode.T);
            }
            // Twelve quarter-second frames make three seconds of game time.
            Host.Step(0.25f);

            // Any animator state other than FadeIn, including none, prints as Idle.
            Console.WriteLine("frame " + frame + ": speed " + hud.AnalogSpeedPivot.valueText.text
                + " (needle " + hud.AnalogSpeedPivot.pivot.localEulerAngles.z.ToString("F0") + ")"
                + ", rpm " + hud.AnalogRpmPivot.valueText.text + ", gear " + hud.gearText.text
                + ", fuel warning " + hud.iconFuel.activeSelf + ", lights on " + hud.iconLights[1].activeSelf
                + ", animation " + (animator.GetCurrentAnimatorStateInfo(0).IsName("FadeIn") ? "FadeIn" : "Idle"));
        }
    }
}
