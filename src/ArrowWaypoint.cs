using UnityEngine;

/// <summary>
/// One waypoint of the arrow's route: reached by the playerTag object, it gives way to the next.
/// </summary>
public class ArrowWaypoint : MonoBehaviour
{
    public ArrowWaypointContainer container;
    public string playerTag;

    void OnTriggerEnter (Collider other)
    {
        if (other.tag != playerTag) return;

        gameObject.SetActive(false);

        // After the last waypoint the arrow fades out, still pointing at that last one.
        if (container.currentWaypoint >= container.waypoints.Count - 1) {
            container.DisableArrowFade();
            return;
        }

        container.currentWaypoint++;
        container.waypoints[container.currentWaypoint].gameObject.SetActive(true);
    }
}
