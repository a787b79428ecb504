/*
 * Recounts every object tagged Ball each physics step, so SpawnBall can cap the total.
 */
using UnityEngine;

public class BallCount : MonoBehaviour {

		public int thereisXballs;

		void FixedUpdate () {
    		thereisXballs=GameObject.FindGameObjectsWithTag("Ball").Length;
		}
}
