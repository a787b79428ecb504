using UnityEngine;

public class BallCount : MonoBehaviour {

		public int thereisXballs;

		Object[] supportobjects;

		void FixedUpdate () {
			// Recounted every physics step; SpawnBall reads this to keep fewer than ten balls.
			supportobjects = GameObject.FindGameObjectsWithTag("Ball");
    		thereisXballs=supportobjects.Length;
		}
}
