/*
 * Exercises single xLib and xProject MonoBehaviours on a cleared scene: a vehicle HUD, object
 * toggles, animator setters, a UI animation list, an FPS counter, transform freezes, area markers
 * and StPlayerPrefs storage. Roots made by Make stay inactive until their fields are set, so Awake
 * sees a complete setup. Run steps frames of 0.125 s unless told otherwise, and the frame counts
 * below depend on that.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using xLib;
using xLib.Save;
using xLib.Tool;
using xLib.Tools;
using xLib.xProject;
using Xunit;

public class SceneComponentsTests : SceneTest
{
    /// <summary>
    /// Builds a gauge that turns its needle child from 120 down to -120 as the value runs from 0 to
    /// maxValue, and puts the value Text on the pivot's own object.
    /// </summary>
    static AnalogPivot Pivot(Transform hud, float maxValue)
    {
        GameObject gameObject = Make("pivot", hud);
        AnalogPivot pivot = gameObject.AddComponent<AnalogPivot>();
        pivot.valueRange = new Vector2(0f, maxValue);
        pivot.angleRange = new Vector2(120f, -120f);
        pivot.pivot = Make("needle", gameObject.transform).transform;
        pivot.valueText = gameObject.AddComponent<Text>();
        return pivot;
    }

    [Fact]
    public void VehicleHudTurnsNeedlesAndShowsIcons()
    {
        GameObject root = Make("hud");
        VehicleHud hud = root.AddComponent<VehicleHud>();
        hud.AnalogSpeedPivot = Pivot(root.transform, 200f);
        hud.AnalogRpmPivot = Pivot(root.transform, 8000f);
        hud.AnalogFuelPivot = Pivot(root.transform, 1f);
        hud.iconSignals = new GameObject[] { Make("left", root.transform), Make("right", root.transform) };
        hud.iconLights = new GameObject[] { Make("off", root.transform), Make("low", root.transform) };
        hud.iconFuel = Make("fuel", root.transform);
        hud.iconBelt = Make("belt", root.transform);
        root.SetActive(true);
        // At value 0 the needle sits at the first end of the angle range, 120.
        Assert.Equal(120f, hud.AnalogSpeedPivot.pivot.localEulerAngles.z, 3);
        Assert.False(hud.iconSignals[1].activeSelf || hud.iconFuel.activeSelf || hud.iconLights[1].activeSelf);

        hud.SetSpeed(400f);
        Assert.Equal("400", hud.AnalogSpeedPivot.valueText.text);
        // Speed 400 is twice the range: the text shows 400, but the needle stops at -120, which
        // localEulerAngles reports as 240.
        Assert.Equal(240f, hud.AnalogSpeedPivot.pivot.localEulerAngles.z, 3);
        hud.SetRPMRatio(0.5f);
        Assert.Equal("4000", hud.AnalogRpmPivot.valueText.text);
        // A ratio of 0.5 of 8000 shows 4000 and puts the needle halfway: 120 - 0.5 × 240 = 0.
        Assert.Equal(0f, hud.AnalogRpmPivot.pivot.localEulerAngles.z, 3);
        hud.SetFuel(0.2f);
        hud.SetIconLight(1);
        // Fuel 0.2 shows the fuel icon, and SetIconLight(1) shows lights[1] while it hides
        // lights[0].
        Assert.True(hud.iconFuel.activeSelf && hud.iconLights[1].activeSelf && !hud.iconLights[0].activeSelf);
    }

    [Fact]
    public void ToggleObjectsSwitchesBothGroupsFromStoredStatus()
    {
        ToggleObjects toggle = new GameObject("toggle").AddComponent<ToggleObjects>();
        GameObject on = new GameObject("on"), off = new GameObject("off");
        toggle.true_ = new GameObject[] { on };
        toggle.false_ = new GameObject[] { off };

        toggle.SetStatus(false);
        Assert.False(on.activeSelf);
        Assert.True(off.activeSelf);

        // Toggle follows status, not what the objects show.
        on.SetActive(true);
        toggle.Toggle();
        Assert.True(toggle.status);
        Assert.True(on.activeSelf);
        Assert.False(off.activeSelf);
    }

    [Fact]
    public void AnimatorSettersHandValueToNamedParameter()
    {
        GameObject gameObject = new GameObject("animated");
        Animator animator = gameObject.AddComponent<Animator>();
        AnimatorSetBool setBool = gameObject.AddComponent<AnimatorSetBool>();
        AnimatorSetFloat setFloat = gameObject.AddComponent<AnimatorSetFloat>();
        setBool.animator = setFloat.animator = animator;
        setBool.key = "Open";
        setFloat.key = "Speed";

        setBool.Set(true);
        setFloat.Set(0.75f);

        Assert.True(animator.GetBool("Open"));
        Assert.Equal(0.75f, animator.GetFloat("Speed"));
    }

    [Fact]
    public void UIAnimationHelperPlaysListWithWaitsAtStartAndOnKeyT()
    {
        GameObject gameObject = Make("ui");
        Animator animator = gameObject.AddComponent<Animator>();
        UIAnimationHelper helper = gameObject.AddComponent<UIAnimationHelper>();
        helper.animations.Add("In");
        helper.animations.Add("Idle");
        helper.waitBetweenAnimations = 1f;
        gameObject.SetActive(true);

        Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("In"));
        // Activation starts the first animation. Seven frames of 0.125 s make 0.875 s, short of
        // the one-second wait, and the eighth moves on to Idle.
        Run(7);
        Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("In"));
        Run(1);
        Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Idle"));

        // Pressing T starts the list over from In one frame later.
        Host.PressKey(KeyCode.T);
        Run(1);
        Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("In"));
    }

    [Fact]
    public void FPSCounterShowsFramesOverUnscaledTimeEachInterval()
    {
        FPSCounter counter = Make("fps").AddComponent<FPSCounter>();
        counter.text = counter.gameObject.AddComponent<Text>();
        counter.gameObject.SetActive(true);

        // No text shows for the first three frames. After four frames, 0.5 s, it shows 4 / 0.5 =
        // 8, and at 0.25 s a frame the rate shown is 4.
        Run(3);
        Assert.Equal("", counter.text.text);
        Run(1);
        Assert.Equal("8", counter.text.text);
        Run(4, 0.25f);
        Assert.Equal("4", counter.text.text);
    }

    [Fact]
    public void FreezesKeepFrozenAxesAtTargetInTheirLoop()
    {
        GameObject gameObject = new GameObject("frozen");
        TransformFreezeEuler euler = gameObject.AddComponent<TransformFreezeEuler>();
        euler.target = new Vector3(0f, 90f, 0f);
        euler.freezeAxis[1] = true;
        euler.onUpdate = true;
        TransformFreezePosition position = gameObject.AddComponent<TransformFreezePosition>();
        position.target = new Vector3(5f, 0f, 0f);
        position.freezeAxis[0] = true;
        gameObject.transform.eulerAngles = new Vector3(30f, 10f, 0f);
        gameObject.transform.position = new Vector3(1f, 2f, 3f);

        // Only the euler freeze has a loop flag set, so after a frame y is pinned at 90, x keeps
        // 30, and position x is still 1.
        Run(1);
        Assert.Equal(30f, gameObject.transform.eulerAngles.x, 3);
        Assert.Equal(90f, gameObject.transform.eulerAngles.y, 3);
        Assert.Equal(1f, gameObject.transform.position.x, 3);

        // Turning on the fixed-update loop pins x alone to 5, and y, which is not frozen, stays 2.
        position.onFixedUpdate = true;
        Run(1);
        Assert.Equal(5f, gameObject.transform.position.x, 3);
        Assert.Equal(2f, gameObject.transform.position.y, 3);
    }

    [Fact]
    public void LastEnabledAreaSetsStaticPoint()
    {
        AreaStart first = Make("start1").AddComponent<AreaStart>();
        first.pointDestination = new GameObject("p1").transform;
        AreaStart second = Make("start2").AddComponent<AreaStart>();
        second.pointDestination = new GameObject("p2").transform;
        AreaDestination destination = Make("end").AddComponent<AreaDestination>();
        destination.pointDestination = new GameObject("p3").transform;

        // The second area is enabled first and the first one last, and each static point ends as
        // the last enabled one's.
        second.gameObject.SetActive(true);
        first.gameObject.SetActive(true);
        destination.gameObject.SetActive(true);

        Assert.Same(first.pointDestination, AreaStart.s_PointDestination);
        Assert.Same(destination.pointDestination, AreaDestination.s_PointDestination);
    }

    [Fact]
    public void StPlayerPrefsKeepsFileAndPlayerPrefsCopy()
    {
        byte[] data = { 1, 2, 3 };
        StPlayerPrefs.Set("test", data);
        // Set writes the bytes to <key>.dat under persistentDataPath and a Base64 copy to
        // PlayerPrefs.
        Assert.Equal(data, File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "test.dat")));
        Assert.Equal(Convert.ToBase64String(data), PlayerPrefs.GetString("test"));

        File.WriteAllBytes(Path.Combine(Application.persistentDataPath, "test.dat"), new byte[] { 9 });
        // Get reads the file, so the overwritten file wins over the PlayerPrefs copy.
        Assert.Equal(new byte[] { 9 }, StPlayerPrefs.Get("test"));

        // DeleteAll removes the file, and Get then gives null, as it does for a key never set.
        StPlayerPrefs.DeleteAll();
        Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "test.dat")));
        Assert.Null(StPlayerPrefs.Get("test"));
        Assert.Null(StPlayerPrefs.Get("missing"));
    }
}
