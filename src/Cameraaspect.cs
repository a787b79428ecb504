/*
 * Forces the main camera to a 4:3 aspect ratio at start.
 */
using UnityEngine;

public class Cameraaspect : MonoBehaviour {

	void Start () {
		Camera.main.aspect = 4f/3f;
	}
	
}
