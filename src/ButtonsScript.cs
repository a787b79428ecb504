/*
 * Each frame, reads the name of the object that this GameObject's TouchInput last recorded and
 * acts on it: it loads the game scene, opens an external page, or toggles sound through the
 * Soundbutton object's script.
 */
using UnityEngine;

public class ButtonsScript : MonoBehaviour {
	public TouchInput touching;
	public SoundbuttonScript soundbut;

	// Use this for initialization
	void Awake () {
		touching = gameObject.GetComponent<TouchInput>();
		// The lookup is by name, so an object named exactly Soundbutton must exist when Awake
		// runs.
		soundbut = GameObject.Find("Soundbutton").GetComponent<SoundbuttonScript>();

	}
	
	// Update is called once per frame
	void Update () {
		pressbutton(touching.whathasbeentouched.transform.name);	
	}

	void	pressbutton(string touchedbutton) {
		switch (touchedbutton)	{
		case "Playbutton":
			Application.LoadLevel("game");
			break;
		case "Scorebutton":
			print("klikłeś score");
			break;
		case "FBbutton":
			Application.OpenURL("https://www.facebook.com/examplegames/");

			break;
		case "googlebutton":
			Application.OpenURL("https://plus.google.com/u/0/000000000000000000000/posts/");

			break;
		case "Soundbutton":
			soundbut.buttonpressed();
			break;
		default:
			break;
		}
	}
}
