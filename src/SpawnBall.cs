/*
 * While fewer than ten balls exist and the round is still on, each frame spawns one random ball at
 * a randomly picked spawner whose CanIspawn flag is clear. If that spawner is blocked, spawners 0
 * and then 1 are tried in turn.
 */
using UnityEngine;

public class SpawnBall : MonoBehaviour {

			BallsTable ballstab;
			BallCount ballscounter;

			GameObject[] Spawners;
			Scorescript scoring;


			// Use this for initialization
			void Start () {
				ballstab = GameObject.Find("GameManager").GetComponent<BallsTable>();
				ballscounter =GameObject.Find("GameManager").GetComponent<BallCount>();

				// Spawners are gathered once here, so this array holds only those that exist at
				// start.
				Spawners = GameObject.FindGameObjectsWithTag("Spawner");
				scoring = GameObject.Find("GameManager").GetComponent<Scorescript>();
			}
		
			void Update () {
				if (ballscounter.thereisXballs < 10 & scoring.gameover == false) {
					// Integer Range excludes the max, so i runs from 0 to Spawners.Length - 1.
					int i = Random.Range (0,Spawners.Length);

    				
    					// If the pick and both fallbacks are blocked, nothing spawns and the next
    					// frame tries again.
    					if (Spawners[i].GetComponent<CanIspawn>().iscolliding == false){
						// Prefab index 0 to 6 needs at least seven entries in ballprefabs.
						GameObject ballob = Instantiate(ballstab.ballprefabs[(Random.Range(0,7))])as GameObject;
						// z is set to 0 so the ball sits on the 2D plane whatever the spawner's
						// depth.
						ballob.transform.position = new Vector3(Spawners[i].transform.position.x,Spawners[i].transform.position.y,0);
						}  
    					  else if (Spawners[0].GetComponent<CanIspawn>().iscolliding == false){
						GameObject ballob = Instantiate(ballstab.ballprefabs[Random.Range(0,7)]) as GameObject;
						ballob.transform.position = new Vector3(Spawners[0].transform.position.x,Spawners[0].transform.position.y,0);
						}

						else if (Spawners[1].GetComponent<CanIspawn>().iscolliding == false){
						GameObject ballob = Instantiate(ballstab.ballprefabs[Random.Range(0,7)]) as GameObject;
						ballob.transform.position = new Vector3(Spawners[1].transform.position.x,Spawners[1].transform.position.y,0);
						}

				
				}
		

				
			}
}
