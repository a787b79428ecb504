/*
 * Holds the ball prefabs; SpawnBall and StartMap pick indices 0 to 6.
 */
using UnityEngine;

public class BallsTable : MonoBehaviour {

			public GameObject[] ballprefabs;
	
}
