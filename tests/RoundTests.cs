/*
 * Plays whole rounds and checks the labels read by the show command, the 90 s countdown, the level
 * and threshold rules, high scores kept in the PlayerPrefs file, and the pause, next and reset
 * prompts. Scores and levels go straight into ControlPlayer's statics: before a round they are
 * carried in, and after its start they are judged at its end.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class RoundTests {
	[Fact]
	public void RoundCountsNinetySecondsOfScaledTimeUnderItsLabels () {
		Game.Round ();
		// Round already waits 0.1 s, so after 0.9 s more the round has run 1 s and the countdown
		// from 90 reads 89.
		string show = Game.Play ("wait 0.9", "show");
		foreach (var label in new[] { "Score: 0", "Time: 89", "Level 1", "Target 600", "High Score: 0" }) Assert.Contains ("text " + label + "\n", show);
		Assert.Matches ("text Killed 0/[1-9]", show);
		// Twenty seconds spent paused must not count, because the countdown runs on scaled time.
		Game.Play ("press Pause", "wait 20", "press UnPause");
		Assert.Contains ("text Time: 89\n", Game.Play ("show"));
	}

	[Fact]
	public void LevelLabelsAndThresholdFollowTheLevelAndTheCarriedScore () {
		// Where the level is kept, the threshold is the target less 600 (1400 − 600 = 800, 50000 −
		// 600 = 49400). Level 3 with 500 carried and level 21 fall back to level 1, with target
		// 600 and threshold 0.
		foreach (var (level, carried, label, target, threshold) in new[] {
			(2, 1000, "Level 2", "Target 1400", 800), (20, 50000, "Level 20", "Target 50000", 49400),
			(3, 500, "Level 1", "Target 600", 0), (21, 60000, "Level 1", "Target 600", 0), (1, 700, "Level 1", "Target 600", 0) }) {
			Game.Start ();
			ControlPlayer.controlLevel = level;
			ControlPlayer.CloneScorePoint = carried;
			string show = Game.Play ("press GameScene", "wait 0.1", "show");
			Assert.Contains ("text " + label + "\ntext " + target + "\n", show);
			// The carried score shows whenever the set level is not 1, even in a row that falls
			// back to level 1, such as 500 at level 3.
			Assert.Contains ("text Score: " + (level == 1 ? 0 : carried) + "\n", show);
			Assert.Equal (threshold, Game.Script<ControlPlayer> ().scorelevel);
		}
	}

	[Fact]
	public void RoundEndCompletesTheLevelKeepingABetterHighScoreOrEndsTheGameAtLevelOne () {
		// One prefs file serves all three rounds, so the high score each writes carries into the
		// next.
		string prefs = Path.GetTempFileName ();
		Game.Start (prefs);
		Game.Play ("press GameScene", "wait 1");
		// Set after the start, which resets the score, so that 650 is the score the round's end
		// judges against the target of 600.
		ControlPlayer.scorepoints = 650;
		Assert.Contains ("sound Sound_levelcompoleted\n", Game.Play ("wait 90"));
		Assert.NotNull (Game.Find ("LevelCompleted"));
		Assert.Null (Game.Find ("GameOver"));
		Assert.Equal (0, Time.timeScale);
		Assert.Contains ("text High Score: 650\n", Game.Play ("show"));

		Game.Start (prefs);
		Assert.Contains ("text High Score: 650\n", Game.Play ("press GameScene", "wait 0.1", "show"));
		// Level 4 with 599 loses: the round ends in GameOver and the level returns to 1, while 650
		// stays the high score.
		ControlPlayer.controlLevel = 4;
		ControlPlayer.scorepoints = 599;
		Assert.Contains ("sound Sound_gameover\n", Game.Play ("wait 90"));
		Assert.NotNull (Game.Find ("GameOver"));
		Assert.Null (Game.Find ("LevelCompleted"));
		Assert.Equal (1, ControlPlayer.controlLevel);
		Assert.Contains ("text High Score: 650\n", Game.Play ("show"));

		// A lost round still keeps a better score carried from the last level.
		Game.Start (prefs);
		ControlPlayer.controlLevel = 2;
		ControlPlayer.CloneScorePoint = 1000;
		Assert.Contains ("sound Sound_gameover\n", Game.Play ("press GameScene", "wait 91"));
		Game.Start (prefs);
		Assert.Contains ("text High Score: 1000\n", Game.Play ("press GameScene", "wait 0.1", "show"));
	}

	[Fact]
	public void AfterALevelNextCarriesTheScoreAndComingBackFromTheMenuOffersAReset () {
		Game.Round ();
		ControlPlayer.scorepoints = 700;
		Game.Play ("wait 90");
		Assert.Contains ("interstitial shown", Game.Play ("press Button_Next"));
		string show = Game.Play ("wait 0.1", "show");
		Assert.Contains ("text Score: 700\n", show);
		Assert.Contains ("text Level 2\ntext Target 1400\n", show);
		string menu = Game.Play ("press Back_Menu", "wait 0.1");
		Assert.Contains ("interstitial shown", menu);
		Assert.Equal ("Menu", Engine.scene);
		// Cancel runs first so that the carried 700 and level 2 are still there for the ok pass to
		// reset.
		foreach (var answer in new[] { "cancel_rexetScore", "ok_rexetScore" }) {
			Game.Play ("press GameScene", "wait 0.1");
			Assert.NotNull (Game.Find ("ResetScore"));
			// The ResetScore prompt stops time until it is answered.
			Assert.Equal (0, Time.timeScale);
			show = Game.Play ("press " + answer, "wait 0.1", "show");
			Assert.Null (Game.Find ("ResetScore"));
			Assert.Equal (1, Time.timeScale);
			// Ok restarts at score 0 with the full 90 s and level 1; cancel keeps 700 at level 2.
			Assert.Contains (answer == "ok_rexetScore" ? "text Score: 0\ntext Time: 90\n" : "text Score: 700\n", show);
			Assert.Contains (answer == "ok_rexetScore" ? "text Level 1\n" : "text Level 2\n", show);
			Game.Play ("press Back_Menu", "wait 0.1");
		}
	}

	[Fact]
	public void PauseStopsTimeAndShowsTheBannerUnPauseHidesIt () {
		Game.Round ();
		string pause = Game.Play ("press Pause");
		Assert.Contains ("banner shown", pause);
		Assert.Equal (0, Time.timeScale);
		Assert.NotNull (Game.Find ("Unpause"));
		Assert.Contains ("banner hidden", Game.Play ("press UnPause"));
		Assert.Equal (1, Time.timeScale);
		Assert.Null (Game.Find ("Unpause"));
		Game.Play ("press Pause");
		Assert.Contains ("load Menu", Game.Play ("press Menu"));
	}
}
