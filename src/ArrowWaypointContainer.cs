/*
 * Sets up a chain of waypoints in Awake. Each waypoint gets an optional prefab clone parented to
 * it, an ArrowWaypoint component that points back to this container, and a trigger sphere of
 * arrowWaypointRadius. Only the first waypoint starts active. In each LateUpdate, while the arrow
 * is active, it turns toward waypoints[currentWaypoint]. DisableArrowFade fades the arrow to zero
 * alpha and hides it afterwards, and editor gizmos mark the waypoints and the path between them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ArrowWaypointContainer : MonoBehaviour
{
    public Transform arrow;
    public List<Transform> waypoints = new List<Transform>();
    public GameObject waypointPrefab;
    public Vector3 waypointPrefabOffset;
    [HideInInspector]
    public int currentWaypoint;

    public Transform target;

    public string playerTag = "Player";
    public float arrowWaypointRadius = 2f;

    public bool drawGizmos = true;

    void Awake ()
    {
        int i = 0;
        foreach (Transform waypoint in waypoints) {
            if (waypointPrefab != null) {
                // The clone is placed at the waypoint position plus waypointPrefabOffset, keeps
                // the waypoint's rotation and becomes its child, so it is switched off along with
                // an inactive waypoint.
                GameObject clone = (GameObject)Instantiate(waypointPrefab, waypoint.position + waypointPrefabOffset, waypoint.rotation);
                clone.transform.SetParent(waypoint);
            }

            ArrowWaypoint arrowWaypoint = waypoint.gameObject.AddComponent<ArrowWaypoint>();
            arrowWaypoint.container = this;
            arrowWaypoint.playerTag = playerTag;

            SphereCollider sphere = waypoint.gameObject.AddComponent<SphereCollider>();
            sphere.radius = arrowWaypointRadius;
            sphere.isTrigger = true;
            
            // Waypoints from index 1 onward start inactive, so at first only the trigger of index
            // 0 can fire.
            if (i != 0) {
                waypoint.gameObject.SetActive(false);
            }

            i++;
        }
    }

    void LateUpdate ()
    {
        if (arrow.gameObject.activeSelf) {
            // currentWaypoint must stay within 0 to waypoints.Count - 1, or this indexing throws.
            arrow.LookAt(waypoints[currentWaypoint].transform);
        }
    }

    void OnDrawGizmos ()
    {
        if (drawGizmos) {
            for (int i = 0; i < waypoints.Count; i++) {
                if (!waypoints[i]) continue;
                Gizmos.color = new Color(0f, 1f, 1f, 0.3f);
                Gizmos.DrawSphere(waypoints[i].transform.position, 2f);
				// The gizmo radii are fixed at 2 and 20 and do not follow arrowWaypointRadius.
				Gizmos.DrawWireSphere(waypoints[i].transform.position, 20f);

                if (i < waypoints.Count - 1 && waypoints[i] && waypoints[i + 1] && waypoints.Count > 0) {
					Gizmos.color = Color.green;

					if(i < waypoints.Count - 1){
						Gizmos.DrawLine(waypoints[i].position, waypoints[i+1].position);
					}
                }
            }
        }
    }

    public void DisableArrowFade ()
    {
        // iTween sends the "DisableArrow" message to this container once the fade completes.
        Hashtable args = new Hashtable(){
            {"alpha", 0},
            {"onComplete", "DisableArrow"},
            {"onCompleteTarget", gameObject}
        };
		iTween.FadeTo(arrow.gameObject, args);
    }

    /// <summary>
    /// This method is private but is reached by name through the fade's onComplete string, so the
    /// two names must stay in step.
    /// </summary>
    void DisableArrow ()
    {
        arrow.gameObject.SetActive(false);
    }
}
