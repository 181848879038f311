using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine has one scene: tests run one at a time, each on a cleared scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTest
{
    public SceneTest()
    {
        Host.Clear();
    }

    // A root is made inactive, as a scene holds it before it loads: Awake waits for SetActive(true).
    protected static GameObject Make(string name, Transform parent = null)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent);
        if (parent == null)
            gameObject.SetActive(false);
        return gameObject;
    }

    protected static void Run(int frames, float deltaTime = 0.125f)
    {
        for (int i = 0; i < frames; i++)
            Host.Step(deltaTime);
    }

    // What the action prints: the stand-ins print what a screen or the editor would show.
    protected static string Printed(Action action)
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        action();
        Console.SetOut(console);
        return output.ToString();
    }
}
