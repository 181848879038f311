// Stand-in for the Unity engine: the UI components the scripts call (UnityEngine.UI).
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
