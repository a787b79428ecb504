/*
 * Keeps the score and countdown for one round. Each popped ball comes in through Ballpuff, which
 * matches the first five characters of its name against the last pop. A match extends a combo
 * that, at lengths 3, 5, 7, 10 and 15, earns bonus points and seconds and spawns popups; any other
 * kind resets the combo to 1. The first pop starts a 60-second countdown, and reaching zero sets
 * gameover, which GameOver polls.
 */
using UnityEngine;

public class Scorescript : MonoBehaviour {

		public int score;

		TextMesh whereshowingscore; 
		TextMesh whereshowingtimer;

		string lastpuffedball; 
		int combo; 
		int bonuspoints;
		float bonusseconds;

		public float timeleft;
		public bool started;
		public bool gameover;

		public GameObject[] combotime;
		public GameObject[] combopoints;

		Transform timespawn;
		Transform scorespawn;

		void Awake() {

		score = 0;
		timespawn = GameObject.Find("Timecombo").transform;
		scorespawn = GameObject.Find("Pointscombo").transform;
		combo = 0;
		lastpuffedball = null;

		whereshowingscore = GameObject.Find("Pointshower").GetComponent<TextMesh>(); 
		whereshowingscore.text = score.ToString();

		whereshowingtimer = GameObject.Find("Timeshower").GetComponent<TextMesh>();

		}

		// Use this for initialization
		public void StartTheGame () {

			// With zero delay, the first tick comes straight away, so the display drops to 59
			// right after the first pop.
			timeleft = 60;
			InvokeRepeating("Minustime",0,1);
		}

		void Minustime() {
			timeleft--;
			whereshowingtimer.text = timeleft.ToString();
			// timeleft starts at 60 and only changes by whole seconds, so it lands exactly on 0.
			if (timeleft == 0) {
				CancelInvoke("Minustime");
				gameover = true;
			}
		}

		/// <summary>
		/// Returns extra seconds for a combo length and spawns its popup; lengths between stages
		/// give 0.
		/// </summary>
		float Timerstages(int cb){
			switch(cb){
			case 3: 
			bonusseconds = 1;
			Instantiate(combotime[0], timespawn.position, Quaternion.identity);
			break;
			case 5: 
			bonusseconds = 2;
			Instantiate(combotime[1], timespawn.position, Quaternion.identity);
			break;
			case 7: 
			bonusseconds = 5;
			Instantiate(combotime[2], timespawn.position, Quaternion.identity);
			break;
			case 10: 
			bonusseconds = 15;
			Instantiate(combotime[3], timespawn.position, Quaternion.identity);
			break;
			case 15: 
			bonusseconds = 30;
			Instantiate(combotime[4], timespawn.position, Quaternion.identity);
			break;
			default: 
			bonusseconds = 0;
			break;	
			}
			return bonusseconds;
		}

		/// <summary>
		/// Returns bonus points for a combo length; lengths 3 and 5 both give 10 and share popup 0.
		/// </summary>
		int Combostages(int cb){
			switch(cb){
			case 3: 
			bonuspoints = 10;
			Instantiate(combopoints[0], scorespawn.position, Quaternion.identity);
			break;
			case 5: 
			bonuspoints = 10;
			Instantiate(combopoints[0], scorespawn.position, Quaternion.identity);
			break;
			case 7: 
			bonuspoints = 30;
			Instantiate(combopoints[1], scorespawn.position, Quaternion.identity);
			break;
			case 10: 
			bonuspoints = 50;
			Instantiate(combopoints[2], scorespawn.position, Quaternion.identity);
			break;
			case 15: 
			bonuspoints = 100;
			Instantiate(combopoints[3], scorespawn.position, Quaternion.identity);
			break;
			default: 
			bonuspoints = 0;
			break;	
			}
			return bonuspoints;
		}

		public void Ballpuff(GameObject puffedball) {
			// Only the first five characters are compared, so clones whose names share a
			// five-letter prefix count as the same kind.
			string now = puffedball.name.Remove(5);
			if ( now == lastpuffedball ) {
				combo++;
				// Example: the third same-kind pop in a row makes combo 3 and adds 1 + 10 = 11
				// points, plus 1 second.
				score +=( 1 + Combostages(combo));
				if ( started == true){
					timeleft += Timerstages(combo);
				}
				else {
					started = true;
					StartTheGame();
				}
			}
			// A match leaves lastpuffedball unchanged, so this branch never runs after the first
			// one for the same pop.
			if (now != lastpuffedball ){
				combo = 1;
				score++;
				lastpuffedball = now;
				if (started == true){
					// Combo 1 gets 0 from Timerstages, so a new kind only resets the combo.
					timeleft += Timerstages(combo);
				}
				else {
					started = true;
					StartTheGame();
				}

			}
			// Both displays refresh on every pop, so bonus seconds show without waiting for the
			// next tick.
			whereshowingscore.text = score.ToString(); 
			whereshowingtimer.text = timeleft.ToString();
		}
	
}
