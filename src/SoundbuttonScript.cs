/*
 * Flips the shared audio flag in Statics, sets this object's volume to match, and shows one of two
 * sound icons.
 */
using UnityEngine;

public class SoundbuttonScript : MonoBehaviour {
	public Renderer[] sounds;

	private void swapsound()	{
		if (!Statics.shouldplayaudio) {
			// sounds[0] shows the off state and sounds[1] the on state, so the array needs at
			// least two entries.
			sounds[0].enabled = true;
			sounds[1].enabled = false;
		}	 else {
			sounds[0].enabled = false;
			sounds[1].enabled = true;
		}
	}



	// Use this for initialization
	void Start () {
		Invoke("swapsound", 0f);
	}

	public void buttonpressed () {

		Statics.shouldplayaudio = !Statics.shouldplayaudio;
		if (Statics.shouldplayaudio) {
			audio.volume = 0.4f;
		}	else {
			audio.volume = 0;
		}

		Invoke("swapsound", 0.0f);
	}

}
