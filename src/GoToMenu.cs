/*
 * Clicking this object's collider loads the mainmenu scene.
 */
using UnityEngine;

public class GoToMenu : MonoBehaviour {
	void OnMouseDown() {
			Application.LoadLevel("mainmenu");
		}
}
