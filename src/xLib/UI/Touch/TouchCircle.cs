/*
 * Turns pointer presses and drags into a two-axis value. The knob jumps under the pointer and is
 * held within a circle of radius range around its parent's origin. Its local position divided by
 * range is then sent to onHorizontal and onVertical. Releasing recenters the knob and sends zero
 * on both axes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using xLib.xEvent;

namespace xLib.UI.Touch
{
    public class TouchCircle : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
    {
        public Vector2 outputVector;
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
            // Example: with range 100, a pointer at local (120, 160) is clamped to (60, 80),
            // giving output (0.6, 0.8). The Vector2 conversion sets z to 0.
            knob.localPosition = Vector2.ClampMagnitude(knob.localPosition, range);

            outputVector = knob.localPosition / range;

            onHorizontal.Invoke(outputVector.x);
            onVertical.Invoke(outputVector.y);
        }
    }
}
