/*
 * On wake, loads a random BounceMap prefab, numbered 0 to 6, from Resources and places it at the
 * origin.
 */
using UnityEngine;

public class AtStartGen : MonoBehaviour {

		public GameObject[] Borders;

		void Awake() {

		int s = Random.Range(0,7);
		GameObject wantededge = Instantiate(Resources.Load("BounceMap_"+s)) as GameObject;
		wantededge.transform.position = new Vector3(0,0,0);
		

		}
}
