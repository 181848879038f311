/*
 * Plays the named Animator states in list order on this object's Animator, waiting a fixed number
 * of seconds after each one. The sequence starts in Awake when enabled, and again whenever T is
 * pressed if allowed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIAnimationHelper : MonoBehaviour
{
    private Animator animator;
    [Header("Multiple Animations")]
    public bool playMultipleOnStart = true;
    public bool playableByButton = true;
    public List<string> animations = new List<string>();
    public float waitBetweenAnimations = 3;

    private void Awake()
    {
        // The Animator must be fetched first, because the coroutine's first Play call runs right
        // away inside StartCoroutine.
        animator = GetComponent<Animator>();
        if (playMultipleOnStart)
        {
            PlayMultipleAnimation();
        }
    }

    private void LateUpdate()
    {
        if (Input.GetKeyDown(KeyCode.T) && playableByButton)
        {
            PlayMultipleAnimation();
        }
    }

    public void PlayAnimation(string name)
    {
        animator.Play(name);
    }

    public void PlayMultipleAnimation()
    {
        StartCoroutine(MultipleAnimation());
    }

    IEnumerator MultipleAnimation()
    {
        foreach (var animation in animations)
        {
            PlayAnimation(animation);
            // The wait also follows the last state. With three names and 3 seconds, the coroutine
            // ends after 9 seconds.
            yield return new WaitForSeconds(waitBetweenAnimations);
        }
    }
}
