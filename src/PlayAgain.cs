/*
 * Clicking this object's collider loads the game scene for a fresh round.
 */
using UnityEngine;

public class PlayAgain : MonoBehaviour {

		void OnMouseDown() {
			Application.LoadLevel("game");
		}
    
}
