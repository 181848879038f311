/*
 * Switches two groups of GameObjects between opposite active states. True turns on the true_ group
 * and turns off false_, and False does the reverse. status records which of the two ran last, and
 * Toggle uses it to pick the other.
 */
using UnityEngine;

public class ToggleObjects : MonoBehaviour {
    public GameObject[] true_;
    public GameObject[] false_;

    /// <summary>
    /// Defaults to true without changing any object, so the first Toggle call runs False.
    /// </summary>
    public bool status = true;

    public void SetStatus(bool value) {
        if (value)
            True();
        else
            False();
    }

    public void True() {
        status = true;
        // If an object is in both arrays, the second loop runs last and wins, so True leaves it
        // inactive.
        foreach (GameObject gameObject in true_)
            gameObject.SetActive(true);

        foreach (GameObject gameObject in false_)
            gameObject.SetActive(false);
    }

    public void False() {
        status = false;
        foreach (GameObject gameObject in true_)
            gameObject.SetActive(false);

        foreach (GameObject gameObject in false_)
            gameObject.SetActive(true);
    }

    public void Toggle() {
        if (!status)
            True();
        else
            False();
    }
}
