/*
 * Holds an axisName; Awake and both value callbacks have empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;

namespace xLib.UI.Binding
{
    public class SetInputAxis : MonoBehaviour
    {
        public string axisName;

        void Awake()
        {
        }

        public void OnValueChanged(float value)
        {
        }

        public void OnValueAdd(float value)
        {
        }        
    }
}
