/*
 * Tests the xLib scene helpers: the sky box, transform movers, compare events, UI input bindings,
 * touch pads, visionalizers and a NavMeshAgent destination. Input comes through Host.SetAxis or
 * direct pointer events, and time comes through Run. Each test reads back transforms, events
 * recorded into lists, or component state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using xLib;
using xLib.OnEvent;
using xLib.Tools;
using xLib.UI.Binding;
using xLib.UI.Touch;
using xLib.UI.Visionalize;
using Xunit;

public class XLibSceneTests : SceneTest
{
    [Fact]
    public void BoxSkyCopiesMainCameraAndTurnsLayersByFactor()
    {
        GameObject main = new GameObject("main");
        main.tag = "MainCamera";
        main.AddComponent<Camera>().fieldOfView = 45f;
        main.transform.eulerAngles = new Vector3(10f, 20f, 0f);
        BoxSky sky = Make("sky").AddComponent<BoxSky>();
        sky.cam = new GameObject("skyCam").AddComponent<Camera>();
        sky.layer = new BoxSky.Layer[] { new BoxSky.Layer(), new BoxSky.Layer() };
        sky.layer[0].pivot = new GameObject("near").transform;
        sky.layer[1].pivot = new GameObject("far").transform;
        sky.layer[1].rotation = 2f;
        sky.maxRotation = 10f;
        sky.gameObject.SetActive(true);

        // Two frames copy the main camera's field of view and yaw to the sky camera and make this
        // BoxSky the static instance.
        Run(2, 0.25f);
        Assert.Same(sky, BoxSky.ins);
        Assert.Equal(45f, sky.cam.fieldOfView);
        Assert.Equal(20f, sky.cam.transform.localEulerAngles.y, 3);
        float near = sky.layer[0].pivot.localEulerAngles.y, far = sky.layer[1].pivot.localEulerAngles.y;
        // The far layer has rotation 2, so its angle must be twice the near one's modulo 360, and
        // comparing against both 0 and 360 allows for wrap-around.
        float turns = Math.Abs((2f * near - far) % 360f);
        Assert.NotEqual(0f, near);
        Assert.True(Math.Min(turns, 360f - turns) < 0.01f);
    }

    [Fact]
    public void TransformRotateAndTranslateMoveBySpeedInTheirSpace()
    {
        GameObject gameObject = new GameObject("mover");
        gameObject.transform.eulerAngles = new Vector3(0f, 90f, 0f);
        TransformTranslate translate = gameObject.AddComponent<TransformTranslate>();
        translate.speed = new Vector3(2f, 0f, 0f);
        TransformRotate rotate = gameObject.AddComponent<TransformRotate>();
        rotate.speed = new Vector3(90f, 0f, 0f);
        rotate.space = Space.World;

        // Yaw 90 turns local x to world -z, so 2 units a second for one second end at z = -2. That
        // z shows the move used the heading from before this frame's world-x turn of 90 degrees.
        Run(1, 1f);
        Assert.Equal(-2f, gameObject.transform.position.z, 3);
        Assert.Equal(90f, gameObject.transform.eulerAngles.y, 3);
        Assert.Equal(90f, gameObject.transform.eulerAngles.z, 3);

        translate.space = Space.World;
        rotate.enabled = false;
        // With translate in world space and rotation off, two frames of 0.5 s move 2 along world x
        // and leave z at -2.
        Run(2, 0.5f);
        Assert.Equal(2f, gameObject.transform.position.x, 3);
        Assert.Equal(-2f, gameObject.transform.position.z, 3);
    }

    [Fact]
    public void OnCompareRaisesResultThenTrueOrFalseByFlags()
    {
        GameObject gameObject = new GameObject("compare");
        OnCompareByte compareByte = gameObject.AddComponent<OnCompareByte>();
        compareByte.valueCompare = 5;
        compareByte.isLess = compareByte.isEqual = true;
        List<string> calls = new List<string>();
        compareByte.eventBool.AddListener(delegate (bool value) { calls.Add(value.ToString()); });
        compareByte.eventTrue.AddListener(delegate { calls.Add("true"); });
        compareByte.eventFalse.AddListener(delegate { calls.Add("false"); });

        compareByte.OnCall(5);
        compareByte.OnCall(6);
        compareByte.isEqual = compareByte.isLess = false;
        compareByte.OnCall(4);
        // Each call raises eventBool before eventTrue or eventFalse. 5 is equal and allowed, 6 is
        // greater and not allowed, and with both flags cleared 4 is false.
        Assert.Equal(new[] { "True", "true", "False", "false", "False", "false" }, calls);

        // OnStringInt registered under its key hands its value on to an OnCompareInt.
        OnCompareInt compareInt = gameObject.AddComponent<OnCompareInt>();
        compareInt.isGreat = true;
        bool result = false;
        compareInt.eventBool.AddListener(delegate (bool value) { result = value; });
        OnStringInt onStringInt = Make("setting").AddComponent<OnStringInt>();
        onStringInt.key = "SettingOnControl";
        onStringInt.onSet.AddListener(compareInt.OnCall);
        onStringInt.gameObject.SetActive(true);
        // Set(3) on the entry registered under the key reaches compareInt.OnCall, whose isGreat
        // flag makes the result true, and disabling the object takes the key out of the static
        // dictionary.
        OnStringInt.dictionary.dictionary["SettingOnControl"].Set(3);
        Assert.True(result);
        onStringInt.gameObject.SetActive(false);
        Assert.False(OnStringInt.dictionary.dictionary.ContainsKey("SettingOnControl"));
    }

    [Fact]
    public void BindingButtonPressesClicksAndReleasesByPressIf()
    {
        UIBindingButton button = Make("button").AddComponent<UIBindingButton>();
        UIBindingButton newer = Make("newer").AddComponent<UIBindingButton>();
        foreach (UIBindingButton binding in new[] { button, newer })
        {
            binding.axisName = "Fire";
            binding.pressIf = PressIf.Greater;
            binding.isDepth = true;
        }
        button.gameObject.SetActive(true);
        List<string> calls = new List<string>();
        button.onPress.AddListener(delegate { calls.Add("press"); });
        button.onClick.AddListener(delegate { calls.Add("click"); });
        button.onRelease.AddListener(delegate { calls.Add("release"); });

        Host.SetAxis("Fire", -1f);
        Run(1);
        Host.SetAxis("Fire", 1f);
        Run(2);
        Host.SetAxis("Fire", -1f);
        Run(1);
        Host.SetAxis("Fire", 0f);
        Run(1);
        // Holding above zero for two frames gives a single press, and dropping to -1 and then 0
        // adds one click and one release.
        Assert.Equal(new[] { "press", "click", "release" }, calls);

        // A newer binding takes the held press over: it ends with no click.
        Host.SetAxis("Fire", 1f);
        Run(1);
        newer.gameObject.SetActive(true);
        Host.SetAxis("Fire", 0f);
        Run(1);
        newer.enabled = false;
        Run(1);
        // All listeners are on the first binding, so both new entries are its own press and
        // release.
        Assert.Equal(new[] { "press", "click", "release", "press", "release" }, calls);
    }

    [Fact]
    public void BindingAxisReportsWhilePressedThenOneZeroAndFrontHandsBack()
    {
        UIBindingAxis back = Make("back").AddComponent<UIBindingAxis>();
        UIBindingAxis front = Make("front").AddComponent<UIBindingAxis>();
        foreach (UIBindingAxis axis in new[] { back, front })
        {
            axis.axisName = "Steer";
            axis.isDepth = true;
            axis.isAbsolute = true;
            axis.gameObject.SetActive(true);
        }
        List<float> backValues = new List<float>(), frontValues = new List<float>();
        back.onAxisUpdate.AddListener(backValues.Add);
        front.onAxisUpdate.AddListener(frontValues.Add);
        // Front was enabled after back, so back is not in front.
        Assert.False(back.isFront);

        back.OnValueChanged(-0.5f);
        front.OnValueChanged(-0.5f);
        Run(1);
        front.OnValueChanged(0f);
        Run(2);
        // isAbsolute reports -0.5 as 0.5, and the front list ends 0.5, 0, 0, while back, not in
        // front, reports nothing.
        Assert.Equal(new[] { 0.5f, 0f, 0f }, frontValues);
        Assert.Empty(backValues);

        front.enabled = false;
        // Disabling front hands the front place to back, which reports its held 0.5 the next
        // frame. Re-enabling front takes the place back, and back then reports a single 0.
        Assert.True(back.isFront);
        Run(1);
        Assert.Equal(new[] { 0.5f }, backValues);
        front.enabled = true;
        Run(1);
        Assert.Equal(new[] { 0.5f, 0f }, backValues);
    }

    [Fact]
    public void TouchCircleAndRectMoveKnobInsideRangeAndReportAxes()
    {
        PointerEventData pointer = new PointerEventData(EventSystem.current);
        pointer.pressEventCamera = new GameObject("camera").AddComponent<Camera>();
        pointer.position = new Vector2(30f, 40f);
        TouchCircle circle = new GameObject("circle").AddComponent<TouchCircle>();
        TouchRect rect = new GameObject("rect").AddComponent<TouchRect>();
        circle.range = rect.range = 10f;
        circle.knob = Make("knob", circle.transform).transform;
        rect.knob = Make("knob", rect.transform).transform;
        float[] axes = new float[4];
        circle.onHorizontal.AddListener(delegate (float v) { axes[0] = v; });
        circle.onVertical.AddListener(delegate (float v) { axes[1] = v; });
        rect.onHorizontal.AddListener(delegate (float v) { axes[2] = v; });
        rect.onVertical.AddListener(delegate (float v) { axes[3] = v; });

        circle.OnPointerDown(pointer);
        rect.OnPointerDown(pointer);
        // Pointer (30, 40) lies 50 from the origin with range 10. The circle scales it to length
        // 1, giving 0.6 and 0.8, while the rect clamps each axis to 1 on its own.
        Assert.Equal("0.60 0.80 1.00 1.00", string.Format("{0:F2} {1:F2} {2:F2} {3:F2}", axes[0], axes[1], axes[2], axes[3]));
        pointer.position = new Vector2(-5f, 0f);
        circle.OnDrag(pointer);
        // Dragging to (-5, 0) stays inside the range, so the circle reports -5 / 10 = -0.5.
        Assert.Equal(-0.5f, axes[0], 3);
        circle.OnPointerUp(pointer);
        rect.OnPointerUp(pointer);
        // Pointer up zeroes all four axes and returns the rect's knob to y = 0.
        Assert.Equal(new[] { 0f, 0f, 0f, 0f }, axes);
        Assert.Equal(0f, rect.knob.localPosition.y);
    }

    [Fact]
    public void VisionalizersShowTheirAxisTimesMultiplier()
    {
        List<VisionalizeBase> all = new List<VisionalizeBase>();
        foreach (string name in new[] { "Rotate", "Scale", "Translate", "Slider", "Joystick" })
        {
            foreach (string prefix in new[] { "", "UI" })
            {
                GameObject gameObject = new GameObject(name);
                gameObject.AddComponent<Slider>().maxValue = 100f;
                // Each name is built twice, plain and with the UI prefix, so the list holds Rotate
                // at 0 and 1, Scale at 2 and 3, Translate at 4 and 5, Slider at 6 and 7 and
                // Joystick at 8 and 9.
                Type type = typeof(VisionalizeBase).Assembly.GetType("xLib.UI.Visionalize." + prefix + "Visionalize" + name);
                VisionalizeBase visionalize = (VisionalizeBase)gameObject.AddComponent(type);
                visionalize.axisName = "Throttle";
                visionalize.multiplier = 2f;
                if (name == "Joystick")
                {
                    // The Joystick types take two axes, which are set here by reflection on
                    // axisNameX and axisNameY.
                    type.GetField("axisNameX").SetValue(visionalize, "Throttle");
                    type.GetField("axisNameY").SetValue(visionalize, "Brake");
                }
                all.Add(visionalize);
            }
        }
        Host.SetAxis("Throttle", 0.25f);
        Host.SetAxis("Brake", 0.5f);
        // Throttle 0.25 times multiplier 2 gives 0.5 on each display, and the joystick's y, from
        // Brake 0.5, gives 1.
        Run(1);

        for (int i = 0; i < 2; i++)
        {
            Assert.Equal(0.5f, all[i].transform.localEulerAngles.z, 3);
            Assert.Equal(new Vector3(1f, 0.5f, 1f), all[i + 2].transform.localScale);
            Assert.Equal(0.5f, all[i + 4].transform.localPosition.y, 3);
            Assert.Equal(0.5f, all[i + 6].GetComponent<Slider>().value, 3);
            Assert.Equal(new Vector2(0.5f, 1f), (Vector2)all[i + 8].transform.localPosition);
        }
    }

    [Fact]
    public void NavMeshAgentDestinationFollowsTargetAndRaisesArrive()
    {
        GameObject walker = new GameObject("walker");
        NavMeshAgent agent = walker.AddComponent<NavMeshAgent>();
        agent.speed = 2f;
        agent.stoppingDistance = 0.5f;
        xNavMeshAgentDestination destination = walker.AddComponent<xNavMeshAgentDestination>();
        destination.enabled = false;
        destination.navMeshAgent = agent;
        destination.updatePosition = true;
        List<string> calls = new List<string>();
        destination.onStart.AddListener(delegate { calls.Add("start"); });
        destination.onArrive.AddListener(delegate { calls.Add("arrive"); });
        Transform target = new GameObject("target").transform;
        target.position = new Vector3(4f, 0f, 0f);

        // The target moves after the first second, so arrival is checked against its new spot.
        // onArrive comes only in the last two seconds, after which the component is disabled and
        // the walker is within the stopping distance of 0.5.
        destination.Destination(target);
        Run(1, 1f);
        target.position = new Vector3(4f, 0f, 2f);
        Run(2, 1f);
        Assert.Equal(new[] { "start" }, calls);
        Run(2, 1f);
        Assert.Equal(new[] { "start", "arrive" }, calls);
        Assert.False(destination.enabled);
        Assert.True(Vector3.Distance(walker.transform.position, target.position) <= 0.5f);
    }
}
