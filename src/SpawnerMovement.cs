/*
 * Moves this object from startMarker to a given end at constant speed inside a coroutine; isMoving
 * stays true from PrepareToMove until the end is reached, and ChoseTrack waits on it.
 */
using UnityEngine;
using System.Collections;

public class SpawnerMovement : MonoBehaviour {

		public Transform startMarker;
		public Transform endMarker;
		public float speed = 1.0F;

		public float smooth = 5.0F;
		float startTime;
		float journeyLength;

		public Transform target;

		public bool isMoving;

		void Awake() {
			isMoving = false;
		}

		public void PrepareToMove(Transform	myend){
			endMarker = myend;
   			startTime = Time.time;
    		// Each move starts from startMarker, not from the current position.
    		journeyLength = Vector3.Distance(startMarker.position, endMarker.position);
    
    		isMoving = true;
    		StartCoroutine (Moving ());

		}
		// Move to the target end position.


		IEnumerator Moving(){
		while ( isMoving == true && transform.position != endMarker.position) {
    		float distCovered = (Time.time - startTime) * speed;
    
    		float fracJourney = distCovered / journeyLength;
    
    		// Lerp clamps the fraction at 1, so the object lands exactly on the end. Example:
    		// speed 1 over 4 units arrives after 4 seconds.
    		transform.position = Vector3.Lerp(startMarker.position, endMarker.position, fracJourney);

    		yield return 0;
		}

    	if ( transform.position == endMarker.position){
    	isMoving = false;
    	}
	}
}
