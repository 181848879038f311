/*
 * Destination stores the target, applies updatePosition to the agent, enables both the agent and
 * this component, and raises onStart. From then on, each physics step sends the target's current
 * position to the agent, so a target that moves is followed.
 */
using UnityEngine;
using UnityEngine.AI;
using xLib.xEventClass;

namespace xLib {
	public class xNavMeshAgentDestination : MonoBehaviour {

		public NavMeshAgent navMeshAgent;
		public Transform destination;

		public bool updatePosition;

		public EventUnity onStart, onArrive;

		public void Destination (Transform value) {
			destination = value;

			navMeshAgent.updatePosition = updatePosition;
			navMeshAgent.enabled = true;

			this.enabled = true;

			onStart.Invoke();
		}

		void FixedUpdate () {
			// destination must be non-null whenever this component is enabled, or this line
			// throws.
			navMeshAgent.destination = destination.position;

			// On arrival onArrive is raised once, and the component rests until the next Destination.
			if(navMeshAgent.remainingDistance > navMeshAgent.stoppingDistance) return;
			this.enabled = false;
			onArrive.Invoke();
		}
	}
}
