using UnityEngine;

namespace xLib.UI.Visionalize
{
    /// <summary>
    /// Reads the input axis named axisName; value is that axis times multiplier.
    /// </summary>
    public class VisionalizeBase : MonoBehaviour
    {
        public string axisName;
        public float multiplier = 1f;
        [HideInInspector]
        public float rawValue;
        [HideInInspector]
        public float value;

        protected void Update()
        {
            rawValue = Input.GetAxis(axisName);
            value = rawValue * multiplier;
        }
    }

    public class UIVisionalize : VisionalizeBase
    {
    }
}
