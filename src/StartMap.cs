/*
 * On start, places one random ball prefab at this marker's x and y, then destroys the marker.
 */
using UnityEngine;

public class StartMap : MonoBehaviour {

		BallsTable ballstab;

		void Start () {
			ballstab = GameObject.Find("GameManager").GetComponent<BallsTable>();
			GameObject ball = Instantiate(ballstab.ballprefabs[Random.Range(0,7)]) as GameObject;
			ball.transform.position = new Vector3(transform.position.x,transform.position.y,0);
			Destroy(gameObject);
		}
}
