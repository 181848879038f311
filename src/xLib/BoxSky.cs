/*
 * Every frame, copies the main camera's rotation, as a local rotation, and its field of view onto
 * cam, then spins each layer pivot about its local Y axis. Start picks one random speed between
 * -maxRotation and maxRotation, and each layer scales that speed by its own rotation factor.
 */
using UnityEngine;

namespace xLib {
	public class BoxSky : Singleton<BoxSky> {

		[Header("Input")]
		public Camera cam;
		public float maxRotation = 1f;

		private float valueRotation;
		private Vector3 vectorRotation;

		[Header("Layer")]
		public Layer[] layer;

		[System.Serializable]
		public class Layer {
			public Transform pivot;
			public float rotation = 1f;
		}

		void Start () {
			valueRotation = Random.Range(-maxRotation, maxRotation);
		}

		// Update is called once per frame
		void Update () {
			Sync();
			BoxRotation();
		}

		void Sync () {
			cam.transform.localRotation = Camera.main.transform.rotation;
			cam.fieldOfView = Camera.main.fieldOfView;
		}

		void BoxRotation () {
			// A speed of exactly zero skips the loop, so no pivot is touched.
			if(valueRotation == 0) return;

			// For example, a speed of 0.5 and a deltaTime of 0.02 give a step of 0.01 degrees,
			// which becomes 0.02 on a layer with rotation 2.
			vectorRotation.y = valueRotation * MnTime.deltaTime;

			for (int i = 0; i < layer.Length; i++) {
				layer[i].pivot.localEulerAngles += vectorRotation * layer[i].rotation;
			}
		}
	}
}
