using UnityEngine;

public class MenuMusic : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if (Statics.shouldplayaudio) {
			audio.Play();
		}
	}

}
