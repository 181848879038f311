// Stand-in for iTween, the tweening library (outside code): FadeTo alone. There is no renderer
// here, so nothing fades on screen; once the time has passed on the game clock, the onComplete
// message goes to the onCompleteTarget object, else to the faded one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    float alpha, time = 1f, elapsed;
    string onComplete;
    GameObject onCompleteTarget;

    public static void FadeTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.alpha = Convert.ToSingle(args["alpha"]);
        if (args.ContainsKey("time"))
            tween.time = Convert.ToSingle(args["time"]);
        tween.onComplete = (string)args["onComplete"];
        tween.onCompleteTarget = (GameObject)args["onCompleteTarget"] ?? target;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < time) return;
        enabled = false;
        if (onComplete != null)
            onCompleteTarget.SendMessage(onComplete);
    }
}
