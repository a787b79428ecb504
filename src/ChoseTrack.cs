/*
 * Whenever the SpawnerMovement on this object is idle, sends it to a random end from ends[0] to
 * ends[3], never the same end twice in a row.
 */
using UnityEngine;

public class ChoseTrack : MonoBehaviour {
	public SpawnerMovement movespawner;
	int lastend = 5;
	int rand = 5; //Just friendly default
	public Transform[] ends;

	void Start () {
		movespawner = gameObject.GetComponent<SpawnerMovement>();
		if ( movespawner.isMoving == false ){
			Choseend();
		}
	}
	
	void Choseend(){ 
		// Both fields start at 5, outside 0 to 3, so the first call always rolls; later calls
		// reroll until the end differs from the last one.
		while (rand == lastend){ 
			RollForTrack();
		}


		movespawner.PrepareToMove(ends[rand]);
		lastend = rand;

	}

	void RollForTrack(){
		rand = Random.Range(0,4);
	}


	void FixedUpdate () {
		if ( movespawner.isMoving == false ){
			Choseend();
		}
	}
}
