/*
 * Drives the game as a player would, through Program.Command touches, waits and back, and checks
 * both the scene objects and the lines written to the console. The constructor points the console
 * at a fresh StringWriter, resets the static state that outlives a test (audio flag, best score,
 * screen height, quit) and restarts the menu. As a result, each test begins on the main menu with
 * a best score of 0. Tests run one at a time because the engine, input and console are all static.
 * Helpers turn an object's world position into the pixel touch that hits it, and pop balls or end
 * rounds in a few frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// Every console line lands here, including sound, ad, link and screen prints, which tests
	/// search as evidence.
	/// </summary>
	StringWriter output = new StringWriter();

	public GameTests() {
		Console.SetOut(output);
		Statics.shouldplayaudio = true;
		PlayerPrefs.SetInt("bestscore", 0);
		// Reset because the camera test switches the height to 768.
		Screen.height = 512;
		Engine.quit = false;
		Program.Start();
	}

	static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;
	static GameObject[] Balls() => GameObject.FindGameObjectsWithTag("Ball");
	static Scorescript Score() => GameObject.Find("GameManager").GetComponent<Scorescript>();
	static void Wait(double seconds) => Program.Command(FormattableString.Invariant($"wait {seconds}"));

	static void Play() {
		// 512 356 is where world (0, 1), the Playbutton, lands. The wait then gives the game scene
		// 5 more frames.
		Program.Command("touch 512 356");
		Wait(0.1);
	}

	static void TouchAt(GameObject g) {
		Vector3 p = Camera.main.WorldToScreenPoint(g.transform.position);
		Program.Command(FormattableString.Invariant($"touch {p.x} {p.y}"));
	}

	// Pops a ball by touch and returns the one that went.
	static GameObject Pop(GameObject ball) {
		var before = Balls();
		TouchAt(ball);
		// The popped ball is destroyed, so it compares equal to null through Object's operator.
		// Single throws unless exactly one ball went.
		return before.Single(b => b == null);
	}

	static void EndRound(int score) {
		Score().score = score;
		Score().gameover = true;
		Wait(1);
	}

	[Fact]
	public void PlayButtonLoadsTheGame() {
		Program.Command("touch 512 356");
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void FacebookAndGoogleButtonsOpenTheirAddresses() {
		// Pixels of the FBbutton at (-4, -2) and the googlebutton at (-3, -2).
		Program.Command("touch 112 56");
		Program.Command("touch 212 56");
		Assert.Contains("open https://www.facebook.com/examplegames/", output.ToString());
		Assert.Contains("open https://plus.google.com/u/0/000000000000000000000/posts/", output.ToString());
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes() {
		var volume = GameObject.Find("Soundbutton").GetComponent<AudioSource>();
		var muted = GameObject.Find("muted").GetComponent<Renderer>();
		// 912 56 is the Soundbutton at (4, -2); the second touch turns sound back on.
		Program.Command("touch 912 56");
		Assert.Equal((false, 0f, true), (Statics.shouldplayaudio, volume.volume, muted.enabled));
		Program.Command("touch 912 56");
		Assert.Equal((true, 0.4f, false), (Statics.shouldplayaudio, volume.volume, muted.enabled));
		Assert.True(GameObject.Find("on").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void MenuMusicPlaysOnlyWithSoundOn() {
		// The music already played during the constructor's Start.
		Assert.Contains("sound plays: Soundbutton", output.ToString());
		Statics.shouldplayaudio = false;
		output.GetStringBuilder().Clear();
		Program.Start();
		Assert.DoesNotContain("sound plays", output.ToString());
	}

	[Fact]
	public void MenuShowsTheBestScore() {
		Assert.Equal("0", Text("BestScoreText"));
	}

	[Fact]
	public void ArenaIsOneOfSevenMapsWithOneOfEightTints() {
		var maps = new HashSet<string>();
		var tints = new HashSet<Color>();
		for (int i = 0; i < 200; i++) {
			Play();
			// 200 rounds make it very likely that every map and tint shows up at least once.
			maps.Add(Engine.objects.Single(g => g.name.StartsWith("BounceMap_")).name);
			tints.Add(GameObject.Find("Background").GetComponent<SpriteRenderer>().color);
			Program.Start();
		}
		Assert.Equal((7, 8), (maps.Count, tints.Count));
		Assert.DoesNotContain(Color.white, tints);
	}

	[Fact]
	public void CameraFitsWideAndFourThreeScreens() {
		Play();
		// Both sizes are the screen height over 200: 512 gives 2.56 and 768 gives 3.84.
		Assert.Equal(2.56, Camera.main.orthographicSize, 3);
		Screen.height = 768;
		Program.Start();
		Assert.Equal(3.84, Camera.main.orthographicSize, 3);
	}

	[Fact]
	public void BallsFillUpToTenAndKeepTheirSpeedInsideTheWalls() {
		Play();
		Assert.Null(GameObject.Find("StartMap"));
		for (int i = 0; i < 500; i++) {
			Wait(0.02);
			// Each 0.02 s wait is one frame, and the count must stay between 4 and 10 at every
			// step.
			Assert.InRange(Balls().Length, 4, 10);
		}
		Assert.Equal(10, Balls().Length);
		foreach (var ball in Balls()) {
			// Speed is checked to three decimals.
			Assert.Equal(2.3, Vector3.Distance(ball.GetComponent<Rigidbody2D>().velocity, new Vector3(0, 0, 0)), 3);
			// The walls' inner faces are at ±5.12 and ±2.56.
			Assert.InRange(ball.transform.position.x, -5.12f, 5.12f);
			Assert.InRange(ball.transform.position.y, -2.56f, 2.56f);
		}
	}

	[Fact]
	public void EverySpawnerSpawnsBalls() {
		Play();
		var spawners = GameObject.FindGameObjectsWithTag("Spawner");
		var seen = new HashSet<GameObject>(Balls());
		var used = new HashSet<int>();
		for (int i = 0; i < 2500 && used.Count < 3; i++) {
			var at = spawners.Select(s => s.transform.position).ToList();
			// At ten balls, one is touched to make room so spawning can go on.
			if (Balls().Length == 10) Input.touches.Add(new Touch { position = Camera.main.WorldToScreenPoint(Balls()[0].transform.position) });
			Engine.Frame();
			// seen.Add is true only for balls not met before. Each new ball is matched to the
			// spawner that stood on its spot at the start of the frame.
			foreach (var ball in Balls().Where(seen.Add)) used.Add(at.FindIndex(p => p == ball.transform.position));
		}
		Assert.Equal(new[] { 0, 1, 2 }, used.OrderBy(k => k));
	}

	[Fact]
	public void SpawnersTravelBetweenTheirEndsNeverRepeatingOne() {
		Play();
		var spawner = GameObject.FindGameObjectsWithTag("Spawner")[0].GetComponent<SpawnerMovement>();
		var arrivals = new List<Transform>();
		for (int i = 0; i < 2000; i++) {
			Wait(0.02);
			if (!spawner.isMoving) {
				// Vector3 equality allows a gap below 1e-5.
				Assert.True(spawner.transform.position == spawner.endMarker.position);
				Assert.NotSame(arrivals.LastOrDefault(), spawner.endMarker);
				arrivals.Add(spawner.endMarker);
			}
		}
		Assert.True(arrivals.Count >= 4);
	}

	[Fact]
	public void TouchingABallPopsItScoresAndStartsTheClock() {
		Play();
		Pop(Balls()[0]);
		Assert.Equal(("1", "59"), (Text("Pointshower"), Text("Timeshower")));
		Assert.Contains("sound plays: GameManager", output.ToString());
		Statics.shouldplayaudio = false;
		output.GetStringBuilder().Clear();
		Pop(Balls()[0]);
		Assert.DoesNotContain("sound plays", output.ToString());
	}

	[Fact]
	public void ThreeOfAKindInARowGiveAComboWithFadingPopups() {
		Play();
		string last = null;
		int run = 0, before = 0;
		while (run < 3) {
			Wait(0.5);
			int score = Score().score;
			// The first five letters of each kind's name differ. A ball of the last kind is popped
			// when there is one, else the first ball; any change of kind restarts the run and
			// notes the score before it.
			var kind = Pop(Balls().FirstOrDefault(b => b.name.Remove(5) == last) ?? Balls()[0]).name.Remove(5);
			if (kind != last) { run = 0; before = score; last = kind; }
			run++;
		}
		// Three pops of one kind give one point each, plus a 10 point bonus on the third.
		Assert.Equal((before + 13).ToString(), Text("Pointshower"));
		Assert.NotNull(GameObject.Find("+1s"));
		Assert.NotNull(GameObject.Find("+10"));
		Wait(1);
		Assert.Null(GameObject.Find("+1s") ?? GameObject.Find("+10"));
	}

	[Fact]
	public void ComboStagesAddPointsAndSecondsAtThreeFiveSevenTenFifteen() {
		Play();
		var kinds = GameObject.Find("GameManager").GetComponent<BallsTable>().ballprefabs;
		// Each ball adds one, and the 3rd, 5th, 7th, 10th and 15th ball of one kind add 10, 10,
		// 30, 50 and 100 more. The three kind-1 balls start a new run, whose third ball adds 10
		// again.
		int[] scores = { 1, 2, 13, 14, 25, 26, 57, 58, 59, 110, 111, 112, 113, 114, 215, 216, 217, 228 };
		for (int i = 0; i < scores.Length; i++) {
			Score().Ballpuff(kinds[i < 15 ? 0 : 1]);
			Assert.Equal(scores[i], Score().score);
		}
		// 60 seconds plus 1, 2, 5, 15 and 30 for the five stages, and 1 for the new run's third
		// ball. Ballpuff is called with no frames in between, so no time passes.
		Assert.Equal(60 + 1 + 2 + 5 + 15 + 30 + 1, Score().timeleft);
	}

	[Fact]
	public void RoundEndsAtZeroSavingTheBestAndShowingTheAd() {
		Play();
		Pop(Balls()[0]);
		// 61 s is 3050 frames, past the 60 s on the clock.
		Wait(61);
		Assert.Equal("0", Text("Timeshower"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Spawner"));
		Assert.Equal(("1", "1", 1), (Text("EndScore"), Text("BestScore"), PlayerPrefs.GetInt("bestscore")));
		Assert.Contains("interstitial ad shown", output.ToString());
		Wait(2);
		Assert.Empty(Balls());
	}

	[Fact]
	public void GameOverButtonsPlayAgainOrGoToTheMenuWithALowerScoreKeepingTheBest() {
		Play();
		EndRound(7);
		TouchAt(GameObject.Find("PlayAgain"));
		// Once the new round loads, the game-over set is gone.
		Wait(0.1);
		Assert.Null(GameObject.Find("GameOverSet"));
		EndRound(2);
		Assert.Equal("7", Text("BestScore"));
		TouchAt(GameObject.Find("GoToMenu"));
		Wait(0.02);
		Assert.Equal("7", Text("BestScoreText"));
	}

	[Fact]
	public void ScreenStaysAwakeAndBackQuits() {
		// Set to 0 first so the assert shows that startup changed it.
		Screen.sleepTimeout = 0;
		Program.Start();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Program.Command("back");
		Assert.True(Engine.quit);
	}
}
