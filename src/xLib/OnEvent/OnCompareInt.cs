/*
 * Compares an incoming int with valueCompare under whichever of the equal, less and greater flags
 * are set; any one match makes the result true. OnCall reports the result through eventBool and
 * then raises either eventTrue or eventFalse.
 */
using UnityEngine;
using UnityEngine.Events;
using xLib.xEventClass;

namespace xLib.OnEvent {
	public class OnCompareInt : BaseRegister {

		public int valueCompare;

		public bool isEqual;
		public bool isLess;
		public bool isGreat;

		public EventBool eventBool;
		public EventUnity eventTrue, eventFalse;

		/// <summary>
		/// If no flag is set, the result is always false. With valueCompare 0 and only isGreat set,
		/// 5 gives true and 0 gives false.
		/// </summary>
		bool Compare (int value) {
			if(isEqual && value == valueCompare) return true;
			if(isLess && value < valueCompare) return true;
			if(isGreat && value > valueCompare) return true;

			return false;
		}

		public void OnCall (int value) {
			bool isTrue = Compare(value);

			eventBool.Invoke(isTrue);

			if(isTrue){
				eventTrue.Invoke();
			} else {
				eventFalse.Invoke();
			}
		}
	}
}
