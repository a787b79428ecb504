/*
 * At start, tints the assigned SpriteRenderer with one of eight fixed colours chosen at random.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour {
		public SpriteRenderer me;

		void Start () {	
		// A random tint is chosen once; integer Range gives s from 0 to 7.
		int s = Random.Range(0,8);
		// Each value from 0 to 7 has its own case, so every roll sets a colour, and every colour
		// has alpha 255, fully opaque.
		switch(s) {
		case 1:
		me.color = new Color32( 255,133,133, 255);
		break;
		case 2:
		me.color = new Color32( 192, 228, 255, 255);
		break;
		case 3:
		me.color = new Color32( 156, 156, 215,255);
		break;
		case 4:
		me.color = new Color32( 240, 241, 187,255);
		break;
		case 5:
		me.color = new Color32( 126, 104, 50,255);
		break;
		case 0:
		me.color = new Color32( 100, 84, 127, 255);
		break;
		case 6:
		me.color = new Color32( 166, 192, 19, 255);
		break;
		case 7:
		me.color = new Color32( 216, 237, 172, 255);
		break;
		}

	}
}
