using UnityEngine;

public class GameHandler : MonoBehaviour {

	TouchInput touching;
	// Use this for initialization

	void Awake () {

		touching = gameObject.GetComponent<TouchInput>();

	}
	
	// Update is called once per frame
	void Update () {
	  // Polls touch input every frame through the TouchInput on this object.
	  touching.checkingtouch();
	

	}
}
