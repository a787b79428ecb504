/*
 * Holds the global audio-on flag that the menu and sound scripts share.
 */
using UnityEngine;

public class Statics : MonoBehaviour {
	public static bool shouldplayaudio = true;

}
