// Stand-in for the Unity engine: navigation (UnityEngine.AI). No navmesh here: the agent moves
// straight toward its destination at its speed each frame.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public bool updatePosition = true;
        public float speed = 3.5f;
        public float stoppingDistance;
        public Vector3 nextPosition;
        Vector3 target;
        bool hasTarget;

        public Vector3 destination
        {
            get { return target; }
            set { target = value; hasTarget = true; }
        }

        public float remainingDistance
        {
            get { return hasTarget ? Vector3.Distance(nextPosition, target) : 0f; }
        }

        void OnEnable()
        {
            nextPosition = transform.position;
        }

        void Update()
        {
            if (!hasTarget) return;
            nextPosition = Vector3.MoveTowards(nextPosition, target, speed * Time.deltaTime);
            if (updatePosition)
                transform.position = nextPosition;
        }
    }
}
