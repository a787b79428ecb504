/*
 * At start, shows the best score saved in PlayerPrefs on the BestScoreText object; with no saved
 * key it shows 0.
 */
using UnityEngine;

public class BestScoreText : MonoBehaviour {

			TextMesh bestscore;
	
			// Use this for initialization
			void Start () {
					bestscore = GameObject.Find("BestScoreText").GetComponent<TextMesh>();
					bestscore.text = PlayerPrefs.GetInt("bestscore").ToString();
			}
	
}
