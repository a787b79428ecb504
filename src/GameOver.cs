/*
 * Once a second, checks the gameover flag of the Scorescript on GameManager, and when it is set,
 * ends the round. It removes touch input, every spawner and every ball, saves a new best score,
 * shows the GameOverSet menu with the current and best scores in white, and then calls the ad
 * script.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

		public Scorescript scorescriptitis;

		TextMesh nowscore;
		TextMesh bestscore;

	public GoogleMobileAdsscript ad;

		void Start () {
			scorescriptitis = GameObject.Find ("GameManager").GetComponent<Scorescript>();
			InvokeRepeating("Checktimer",0,1);
        }
  
		void GameOverHere(){
			Destroy(GameObject.Find("GameManager").GetComponent<TouchInput>());

			Object[] spawnerkilling = GameObject.FindGameObjectsWithTag("Spawner");
    		foreach (var spawnertodestroy in spawnerkilling) {
      			DestroyObject(spawnertodestroy);
    		}

    		GameObject[] ballstodestroy = GameObject.FindGameObjectsWithTag("Ball");
    		for (var i = 0 ; i < ballstodestroy.Length ; i++)
    		{
      			Destroy(ballstodestroy[i]);
    		}

    		// gameover stays true, so the polling is cancelled here and the round only ends once.
    		CancelInvoke("Checktimer");
		// Only a strictly higher score replaces the saved best; a missing key reads as 0.
		if (scorescriptitis.score > PlayerPrefs.GetInt("bestscore")) {
			PlayerPrefs.SetInt("bestscore", scorescriptitis.score);
		}

    		GameObject gameOverMenu = Instantiate(Resources.Load("GameOverSet")) as GameObject;
    		gameOverMenu.transform.position = new Vector3(0,0,0);

    		nowscore = GameObject.Find("EndScore").GetComponent<TextMesh>();
    		bestscore = GameObject.Find("BestScore").GetComponent<TextMesh>();

    		nowscore.text = scorescriptitis.score.ToString();
    		bestscore.text = PlayerPrefs.GetInt("bestscore").ToString();
    		nowscore.color = Color.white;
    		bestscore.color= Color.white;

			ad.dawojreklame();
		}

		void Checktimer(){


			if ( scorescriptitis.gameover == true ){
			GameOverHere();
			}
		}
}
