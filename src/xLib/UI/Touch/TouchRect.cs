/*
 * Turns pointer presses and drags into a two-axis value. The knob moves under the pointer, and its
 * local position is limited by MathVector2.Clamp with bounds -range and range. That position
 * divided by range is sent to onHorizontal and onVertical. Releasing recenters the knob and sends
 * zeros, and outputVector is kept private.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using xLib.xEvent;
using xLib.Math;

namespace xLib.UI.Touch
{
    public class TouchRect : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
    {
        private Vector2 outputVector;
        public float range;
        public Transform knob;
        public EventFloat onHorizontal;
        public EventFloat onVertical;

        public void OnDrag(PointerEventData pointer)
        {
            UpdatePoint(pointer);
        }

        public void OnPointerDown(PointerEventData pointer)
        {
            UpdatePoint(pointer);
        }

        public void OnPointerUp(PointerEventData pointer)
        {
            knob.localPosition = Vector2.zero;
            outputVector = Vector2.zero;

            onHorizontal.Invoke(outputVector.x);
            onVertical.Invoke(outputVector.y);
        }

        void UpdatePoint(PointerEventData pointer)
        {
            knob.position = pointer.pressEventCamera.ScreenToWorldPoint(pointer.position);
            knob.localPosition = MathVector2.Clamp(knob.localPosition, -range, range);

            // Example: with range 50, a knob at local (25, -50) sends 0.5 horizontally and -1
            // vertically.
            outputVector = knob.localPosition / range;

            onHorizontal.Invoke(outputVector.x);
            onVertical.Invoke(outputVector.y);
        }
    }
}
