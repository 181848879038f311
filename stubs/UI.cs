// Stand-in for the Unity engine: the UI components the scripts call (UnityEngine.UI).
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    // As in Unity, value stays inside minValue..maxValue.
    public class Slider : Behaviour
    {
        public float minValue = 0f;
        public float maxValue = 1f;
        float current;

        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, minValue, maxValue); }
        }
    }
}
