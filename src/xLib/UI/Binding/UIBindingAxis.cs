using UnityEngine;
using xLib.xEvent;

namespace xLib.UI.Binding{
	public class UIBindingAxis : UIBinding {

		public bool isAbsolute = false;

		public EventFloat onAxisUpdate;

		/// <summary>
		/// Update binding.
		/// </summary>
		void Update () {
			// Only the front binding reacts; one that loses front while pressed sends its zero and stops.
			if(!isFront){
				if(pressed){ pressed = false; OnBindingRange(0f); }
				return;
			}

			if(!pressed){
				if(pressIf == PressIf.Any && axisValue != 0) pressed = true;
				if(pressIf == PressIf.Greater && axisValue > 0) pressed = true;
				if(pressIf == PressIf.Smaller && axisValue < 0) pressed = true;
			}

			if(pressed){
				// While pressed, the current value is reported each frame, and a single extra zero
				// is sent on release so listeners settle at rest.
				OnBindingRange(axisValue);

				if(pressIf == PressIf.Any && axisValue == 0) pressed = false;
				if(pressIf == PressIf.Greater && axisValue <= 0) pressed = false;
				if(pressIf == PressIf.Smaller && axisValue >= 0) pressed = false;

				if(!pressed){
					OnBindingRange(0f);
				}
			}
		}

		/// <summary>
		/// Called timely to value binding changes.
		/// </summary>
		void OnBindingRange (float value) {
			// With isAbsolute set, -0.7 is reported as 0.7.
			if(isAbsolute){
				value = Mathf.Abs(value);
			}

			onAxisUpdate.Invoke(value);
		}

		public void OnValueChanged (float value) {
			axisValue = value;
		}


	}

}
