/*
 * Binding state for a control that registers itself with MnBinding while enabled. As a result,
 * isFront tells whether it is the newest enabled binding for its axisName and pressIf. A new
 * PointerEventData for the current EventSystem is built on every enable.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace xLib.UI.Binding
{
    public class UIBinding : MonoBehaviour
    {
        public string axisName;
        public PressIf pressIf;
        public bool isDepth;
        [HideInInspector]
        public float axisValue;
        [HideInInspector]
        public bool pressed;
        protected PointerEventData pointer;
        [HideInInspector]
        public bool isFront = true;

        void Awake()
        {
            
        }

        void OnEnable()
        {
            MnBinding.Add(this);

            pointer = new PointerEventData(EventSystem.current);
        }

        void OnDisable()
        {
            MnBinding.Remove(this);
        }
    }
}
