/*
 * Turns screen touches into actions. In the main menu, a touch that begins on a named button loads
 * a scene, opens a page or toggles sound. In any other scene, a touch that begins within 0.3 world
 * units of a Balls-layer object tagged Ball scores it through Scorescript, plays a sound and
 * destroys it. Start must run before checkingtouch so that the mode and score are set.
 */
using UnityEngine;

public class TouchInput : MonoBehaviour {
	string whatlevel;	//what level are we on
	bool inmenu;
	public GameObject whathasbeentouched;

	Scorescript score;

	// Use this for initialization
	void Start () {
		whatlevel = Application.loadedLevelName;
		// Only the exact scene name mainmenu selects menu mode.
		if (whatlevel == "mainmenu") {
			inmenu = true;
		}	else {
			inmenu = false;
		}

		if (!inmenu) {
			score = gameObject.GetComponent<Scorescript>();
		}	
	}
	
	public void checkingtouch() {
		if (Input.touchCount > 0) {	// dotykam ekranu
			for ( int i = 0; i < Input.touchCount; ++i) {
				Touch touch = Input.GetTouch(i);
				Vector3 worldPoint = Camera.main.ScreenToWorldPoint(touch.position);
				Vector2 touchPos = new Vector2(worldPoint.x, worldPoint.y);
				if (collider2D == !Physics2D.OverlapPoint(touchPos) ) {
					whathasbeentouched = Physics2D.OverlapPoint(touchPos).gameObject;
					if (inmenu ) {
						if ( touch.phase == TouchPhase.Began) {
							whathasbeentouched = Physics2D.OverlapPoint(touchPos).gameObject;
							switch ( whathasbeentouched.name ) {
							case "Playbutton":
								Application.LoadLevel("game");
								break;
							case "Scorebutton":
								break;
							case "FBbutton":
								Application.OpenURL("https://www.facebook.com/examplegames/");
								break;
							case "googlebutton":
								Application.OpenURL("https://plus.google.com/u/0/000000000000000000000/posts/");
								break;
							case "Soundbutton":
								SoundbuttonScript soundbut = GameObject.Find("Soundbutton").GetComponent<SoundbuttonScript>();
								soundbut.buttonpressed();
								break;
							default:
								break;
							}
						}
					}

				}


	 			// only in game
				if (!inmenu && touch.phase == TouchPhase.Began) {
					// Shifting 1 by the layer index builds a mask that limits the test to
					// Balls-layer colliders.
					Collider2D ball = Physics2D.OverlapCircle(touchPos, 0.3f, 1<<LayerMask.NameToLayer("Balls"));
					if (ball != null) {
						whathasbeentouched = ball.gameObject;
						if (whathasbeentouched.tag == "Ball") {
							score.Ballpuff(whathasbeentouched);
							if (Statics.shouldplayaudio) {
								audio.Play();
							}
							Destroy(whathasbeentouched);
						}
					}
				}

			}
		}
	}
}
