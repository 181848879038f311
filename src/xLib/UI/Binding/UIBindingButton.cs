/*
 * While this binding is at the front, reads axisName each frame. A move away from zero in the
 * direction pressIf allows raises onPress, and a later return to exactly zero raises onClick and
 * then onRelease.
 */
using UnityEngine;
using UnityEngine.Events;
using xLib.xEvent;

namespace xLib.UI.Binding {
	public class UIBindingButton : UIBinding {
		public UnityEvent onPress, onRelease, onClick;

		void Update () {
			// A press that a newer binding takes over ends here, with no click.
			if(!isFront){
				if(pressed){ pressed = false; OnBindingPress(false); }
				return;
			}

			axisValue = Input.GetAxis(axisName);

			bool pressedNow = false;
			bool released = false;
			// A press is only detected while not already pressed. With Greater, a move from 0.5 to
			// -0.3 keeps the press going, because a release needs the axis to be exactly 0.
			if(!pressed && axisValue != 0){
				if(pressIf == PressIf.Any && axisValue != 0) pressedNow = true;
				if(pressIf == PressIf.Greater && axisValue > 0) pressedNow = true;
				if(pressIf == PressIf.Smaller && axisValue < 0) pressedNow = true;

				pressed = pressedNow;
			}

			if(pressed && axisValue == 0){ released = true; pressed = false; }

			if(pressedNow) OnBindingPress(true);
			// The click is raised before the release, within the same frame.
			if(released){ OnBindingClick(); OnBindingPress(false); }
		}

		void OnBindingPress (bool pressed) {
			if(pressed)
				onPress.Invoke();
			else
				onRelease.Invoke();
		}

		void OnBindingClick () {
			onClick.Invoke();
		}

	}

}
