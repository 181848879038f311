// Stand-in for the Unity engine: the built-in components the scripts call (Animator, Camera,
// gizmos, colliders and their trigger enters, wheels, particles, sound).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        string state;
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        Dictionary<string, float> floats = new Dictionary<string, float>();

        public void Play(string stateName) { state = stateName; }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public bool GetBool(string name) { bool value; return bools.TryGetValue(name, out value) && value; }
        public float GetFloat(string name) { float value; return floats.TryGetValue(name, out value) ? value : 0f; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(state);
        }
    }

    public struct AnimatorStateInfo
    {
        string state;

        internal AnimatorStateInfo(string state)
        {
            this.state = state;
        }

        public bool IsName(string name)
        {
            return state == name;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        // The enabled camera whose object is tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject gameObject in Host.objects)
                {
                    Camera camera = gameObject.GetComponent<Camera>();
                    if (camera != null && camera.live && gameObject.tag == "MainCamera")
                        return camera;
                }
                return null;
            }
        }

        // No projection here: a screen point is read in the camera's own space, one unit a pixel.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.TransformPoint(position);
        }
    }

    // The editor draws gizmos; here each shape is printed.
    public static class Gizmos
    {
        public static Color color;

        public static void DrawSphere(Vector3 center, float radius) { Debug.Log("Gizmos sphere " + center + " " + radius); }
        public static void DrawWireSphere(Vector3 center, float radius) { Debug.Log("Gizmos wire sphere " + center + " " + radius); }
        public static void DrawLine(Vector3 from, Vector3 to) { Debug.Log("Gizmos line " + from + " " + to); }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    // The ground under the wheel is the host's: it sets isGrounded and groundHit.
    public class WheelCollider : Collider
    {
        public float radius = 0.5f;
        public float suspensionDistance = 0.3f;
        public WheelFrictionCurve forwardFriction;
        public WheelFrictionCurve sidewaysFriction;
        public bool isGrounded;
        public WheelHit groundHit;

        public bool GetGroundHit(out WheelHit hit)
        {
            hit = groundHit;
            return isGrounded;
        }
    }

    public struct WheelFrictionCurve
    {
        public float extremumSlip, extremumValue, asymptoteSlip, asymptoteValue;
    }

    public struct WheelHit
    {
        public Vector3 point;
        public float forwardSlip, sidewaysSlip;
    }

    // Nothing is drawn: the rate is kept for whoever reads it.
    public class ParticleSystem : Component
    {
        public float emissionRate;
    }

    // Nothing is heard: as in Unity, volume stays inside 0..1.
    public class AudioSource : Behaviour
    {
        float level = 1f;

        public float volume
        {
            get { return level; }
            set { level = Mathf.Clamp01(value); }
        }
    }

    // The physics step's trigger enters: OnTriggerEnter(Collider) goes to both objects when a
    // trigger sphere starts to overlap another sphere.
    static class Physics
    {
        static HashSet<Tuple<Collider, Collider>> overlaps = new HashSet<Tuple<Collider, Collider>>();

        internal static void Step()
        {
            List<SphereCollider> spheres = new List<SphereCollider>();
            foreach (GameObject gameObject in Host.objects.ToArray())
            {
                if (!gameObject.activeInHierarchy) continue;
                foreach (Component component in gameObject.components)
                {
                    SphereCollider sphere = component as SphereCollider;
                    if (sphere != null && sphere.enabled)
                        spheres.Add(sphere);
                }
            }
            HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < spheres.Count; i++)
            {
                for (int j = i + 1; j < spheres.Count; j++)
                {
                    SphereCollider a = spheres[i], b = spheres[j];
                    if (!a.isTrigger && !b.isTrigger) continue;
                    if (Vector3.Distance(a.transform.position, b.transform.position) > a.radius + b.radius) continue;
                    Tuple<Collider, Collider> key = Tuple.Create<Collider, Collider>(a, b);
                    now.Add(key);
                    if (overlaps.Contains(key)) continue;
                    a.gameObject.SendMessage("OnTriggerEnter", b);
                    b.gameObject.SendMessage("OnTriggerEnter", a);
                }
            }
            overlaps = now;
        }
    }
}
