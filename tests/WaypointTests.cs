/*
 * Walks a tagged player through an ArrowWaypointContainer's three waypoints and checks the
 * markers, the arrow's heading and the fade after the last one. A second test counts the gizmos
 * drawn.
 */
using UnityEngine;
using Xunit;

public class WaypointTests : SceneTest
{
    [Fact]
    public void PlayerWalksTheWaypointsAndArrowFadesAfterTheLast()
    {
        GameObject arrow = Make("arrow");
        arrow.transform.position = new Vector3(0f, 0f, -10f);
        ArrowWaypointContainer container = arrow.AddComponent<ArrowWaypointContainer>();
        container.arrow = arrow.transform;
        container.waypointPrefab = new GameObject("marker");
        container.waypointPrefabOffset = Vector3.up;
        for (int i = 0; i < 3; i++)
        {
            container.waypoints.Add(new GameObject("waypoint" + i).transform);
            container.waypoints[i].position = new Vector3(10f * i, 0f, 0f);
        }
        GameObject player = new GameObject("player"), other = new GameObject("other");
        player.tag = "Player";
        player.transform.position = new Vector3(0f, 0f, -50f);
        player.AddComponent<SphereCollider>();
        other.AddComponent<SphereCollider>();
        arrow.SetActive(true);

        // Each waypoint gets a marker child raised by waypointPrefabOffset, so the first one's
        // marker sits at y = 1.
        Assert.Equal(1f, container.waypoints[0].GetComponentsInChildren<Transform>()[1].position.y);
        Assert.False(container.waypoints[1].gameObject.activeSelf);
        // Only the current waypoint is active, and the untagged collider sitting on waypoint 0
        // does not advance it.
        Run(1);
        Assert.Equal(0, container.currentWaypoint);
        Assert.True(container.waypoints[0].gameObject.activeSelf);

        player.transform.position = Vector3.zero;
        Run(1);
        Assert.Equal(1, container.currentWaypoint);
        Assert.False(container.waypoints[0].gameObject.activeSelf);
        Assert.True(container.waypoints[1].gameObject.activeSelf);
        // The arrow at (0, 0, -10) now aims at waypoint 1 at (10, 0, 0): the offset (10, 0, 10)
        // gives a yaw of 45 degrees.
        Assert.Equal(45f, arrow.transform.eulerAngles.y, 3);

        player.transform.position = new Vector3(10f, 0f, 0f);
        Run(1);
        // A z offset of 1 still counts as reaching the last waypoint.
        player.transform.position = new Vector3(20f, 0f, 1f);
        Run(1);
        Assert.Equal(2, container.currentWaypoint);
        Assert.False(container.waypoints[2].gameObject.activeSelf);
        // After the last waypoint the arrow stays active for seven frames and is off after the
        // eighth, one second of game time at 0.125 s a frame.
        Run(7);
        Assert.True(arrow.activeSelf);
        Run(1);
        Assert.False(arrow.activeSelf);
    }

    [Fact]
    public void OnDrawGizmosDrawsSpheresAndLinesBetweenWaypoints()
    {
        ArrowWaypointContainer container = Make("arrow").AddComponent<ArrowWaypointContainer>();
        container.drawGizmos = true;
        for (int i = 0; i < 3; i++)
            container.waypoints.Add(new GameObject("waypoint" + i).transform);
        container.gameObject.SetActive(true);
        string drawn = Printed(delegate { container.gameObject.SendMessage("OnDrawGizmos"); });
        // Split counts occurrences: three waypoints give a sphere and a wire sphere each, plus a
        // line between each neighbouring pair.
        Assert.Equal(3, drawn.Split("Gizmos sphere").Length - 1);
        Assert.Equal(3, drawn.Split("Gizmos wire sphere").Length - 1);
        Assert.Equal(2, drawn.Split("Gizmos line").Length - 1);
    }
}
