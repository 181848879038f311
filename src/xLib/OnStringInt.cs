using System.Collections.Generic;
using xLib.xEventClass;

namespace xLib {
	/// <summary>
	/// Registered under key while enabled: dictionary.dictionary[key] hands an int on to onSet.
	/// </summary>
	public class OnStringInt : BaseRegister {

		public class Register {
			public Dictionary<string, OnStringInt> dictionary = new Dictionary<string, OnStringInt>();
		}

		public static Register dictionary = new Register();

		public string key;
		public EventInt onSet;

		void OnEnable () {
			dictionary.dictionary[key] = this;
		}

		void OnDisable () {
			dictionary.dictionary.Remove(key);
		}

		public void Set (int value) {
			onSet.Invoke(value);
		}
	}
}
