/*
 * Stores an integer ID set in the inspector, and calls Set once when the component wakes.
 */
using UnityEngine;

public class ManuelViewID : MonoBehaviour {
    public int manuelViewID;

    void Awake() {
        Set();
    }

    void Set() {

    }
}
