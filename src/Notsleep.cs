/*
 * Keeps the screen awake and quits the app on Android's back key.
 */
using UnityEngine;

public class Notsleep : MonoBehaviour {
	void Start() {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Update() {
		if (Application.platform.Equals(RuntimePlatform.Android) && Input.GetKey(KeyCode.Escape)) {
			Application.Quit();
		}
	}
}
