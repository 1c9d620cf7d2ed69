/*
 * Runs one timed round. The tap handlers change the static score and counters, and Update shows
 * them and counts timegame down. When time runs out, Update judges the score against scorelevel +
 * 600. Start chooses scorelevel and the labels from controlLevel. Static fields survive scene
 * reloads, so Button_Next and the reset buttons hand the level and the carried score to the next
 * Start. Passing shows the completed screen, and failing resets to level 1 and shows game over;
 * both freeze time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ControlPlayer: MonoBehaviour {
		public AudioClip SoundWin;
		/// <summary>
		/// Chickens spawned this round: each chicken's Start adds one through TinhtongGa, and Start
		/// here resets the count to 0.
		/// </summary>
		public static int TongChicken ;
		public Text DemSoGaChet;
		public static int soluongChicken ;
		/// <summary>
		/// Score saved when a round ends, so the next scene's Start can continue from it.
		/// </summary>
		public static int CloneScorePoint;
	public GameObject rexetScoreGame;
	public static int rexetScore;
		public AudioClip Sound_gameover;
		public AudioClip Sound_levelcompoleted;
		public static int controlLevel= 1;
		public Text level_score;
		public Text level_targetscore;
		public Text scoreLabel;
		public Text timeLabel;
		public GameObject gameOver;
		public Text scoreGameOver;
		public Text targetGameOver;
		public Text levelGameOver;
		public float timegame = 90f;
		public GameObject pausse;
		public GameObject screen_levelcompleted;
		public Text scorelevecompleted;
		public Text targetlevecompleted;
		public Text levellevecompleted;
		public Text txt_hightScore;
		/// <summary>
		/// The record lives in PlayerPrefs under "DaylaScore"; GetInt returns 0 while that key is
		/// unset.
		/// </summary>
		private int hightScore;
		/// <summary>
		/// Running score shared by every tap handler; UnAddPoint can push it below zero.
		/// </summary>
		public static int scorepoints;
		/// <summary>
		/// Base score of the current level. The round passes at scorelevel + 600, and both spawners
		/// read this value to pick their delays.
		/// </summary>
		public int scorelevel ;
		// Use this for initialization
		void Start () {
		TongChicken = 0;
		soluongChicken = 0;		
		scorepoints = CloneScorePoint;
		 pausse.SetActive(true);
			Time.timeScale= 1;
		rexetScoreGame.SetActive(false);
		// Back_Menu sets rexetScore, so coming back shows the reset prompt with time frozen until
		// a button is pressed, for a player who comes back with progress to reset.
		if (ControlPlayer.rexetScore > 0 && controlLevel > 1) {
			pausse.SetActive(false);
			Time.timeScale= 0;
			rexetScoreGame.SetActive(true);
			ControlPlayer.rexetScore = 0;
		}
		if (ControlPlayer.controlLevel == 1 ) {
			scorepoints = 0;
		}
		    txt_hightScore.text= "High Score: " + PlayerPrefs.GetInt("DaylaScore");
			screen_levelcompleted.SetActive (false);
			gameOver.SetActive(false);
			// Only the block whose controlLevel matches runs. Its guard is checked before it
			// assigns scorelevel, so it compares against the value scorelevel holds from the
			// scene; if the guard is false, scorelevel and the labels keep their scene values. For
			// example, level 3 sets scorelevel to 1900, so the round passes at 2500, the shown
			// target. Levels above 20 match no block.
			if (  scorepoints  - scorelevel >= 0 && controlLevel == 1)
			{
			        scorelevel = 0;
					level_score.text = "Level 1";
					level_targetscore.text = "Target 600";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 2)
			{
				scorelevel = 800;
				level_score.text = "Level 2";
				level_targetscore.text = "Target 1400";
		 	}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 3)
			{
				scorelevel = 1900;
				level_score.text = "Level 3";
				level_targetscore.text = "Target 2500";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 4)
			{
				scorelevel = 3200;
				level_score.text = "Level 4";
				level_targetscore.text = "Target 3800";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 5)
			{
				scorelevel = 4600;
				level_score.text = "Level 5";
				level_targetscore.text = "Target 5200";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 6)
			{
				scorelevel = 6400;
				level_score.text = "Level 6";
				level_targetscore.text = "Target 7000";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 7)
			{
				scorelevel = 8300;
				level_score.text = "Level 7";
				level_targetscore.text = "Target 8900";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 8)
			{
				scorelevel = 10400;
				level_score.text = "Level 8";
				level_targetscore.text = "Target 11000";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 9)
			{
				scorelevel = 12700;
				level_score.text = "Level 9";
				level_targetscore.text = "Target 13300";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 10)
			{
				scorelevel = 15100;
				level_score.text = "Level 10";
				level_targetscore.text = "Target 15700";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 11)
			{
				scorelevel = 17700;
				level_score.text = "Level 11";
				level_targetscore.text = "Target 18300";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 12)
			{
				scorelevel = 20700;
				level_score.text = "Level 12";
				level_targetscore.text = "Target 21300";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 13)
			{
				scorelevel = 23700;
				level_score.text = "Level 13";
				level_targetscore.text = "Target 24300";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 14)
			{
				scorelevel = 26700;
				level_score.text = "Level 14";
				level_targetscore.text = "Target 27300";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 15)
			{
				scorelevel = 29700;
				level_score.text = "Level 15";
				level_targetscore.text = "Target 30300";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 16)
			{
				scorelevel = 32700;
				level_score.text = "Level 16";
				level_targetscore.text = "Target 33300";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 17)
			{
				scorelevel = 35700;
				level_score.text = "Level 17";
				level_targetscore.text = "Target 36300";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 18)
			{
				scorelevel = 39400;
				level_score.text = "Level 18";
				level_targetscore.text = "Target 40000";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 19)
			{
				scorelevel = 44400;
				level_score.text = "Level 19";
				level_targetscore.text = "Target 45000";
			}
			if (scorepoints  -  scorelevel >= 600 && controlLevel == 20)
			{
				scorelevel = 49400;
				level_score.text = "Level 20";
				level_targetscore.text = "Target 50000";
			}

		}
 	 /// <summary>
 	 /// Score steps used by the tap handlers are +5 here, then −30, +10, +20, +30 and +40 below.
 	 /// Handlers combine them for other amounts, for example OneAddPoint plus AddPoint for 15.
 	 /// </summary>
 	 public static void AddPoint ()
		{
		scorepoints += 5;	

		}
	    public static void UnAddPoint ()
		{
		scorepoints -= 30;	

	}
		  public static void OneAddPoint ()
		{
		scorepoints += 10;	

	}
		 public static void TwoAddPoint ()
		{
		scorepoints += 20;
	}
	//add point 30
		 public static void ThreeAddPoint ()
		{
		scorepoints += 30;
	}
    //add point 40
		 public static void FourAddPoint ()
		{
		scorepoints += 40;
	}
	public static void SoChicken ()
		{
		soluongChicken ++;
	}
	public static void TinhtongGa ()
		{
		TongChicken +=1;
	}
		// Update is called once per frame
		void Update () {
		// Update still runs at timeScale 0, so these labels are rewritten even on the frozen end
		// screens.
		DemSoGaChet.text = "Killed " + soluongChicken.ToString() + "/" + TongChicken.ToString();
			// Time.deltaTime is scaled, so the clock stops while timeScale is 0.
			timegame -=Time.deltaTime ;
			timeLabel.text ="Time: " + timegame.ToString("0");
			scoreLabel.text = "Score: " + scorepoints.ToString();
		scoreGameOver.text = "Score: " + scorepoints.ToString();

			// The end screen stops time, so the round ends once.
			if (  timegame <= 0 && Time.timeScale != 0)
			{
			timegame = 0;
			// Saved before judging, so the reload from Button_Next starts the next level with this
			// score.
			CloneScorePoint = scorepoints;
			// Example: on level 2 (scorelevel 800), a score of 1400 or more clears the level. The
			// two branches test opposite conditions, so exactly one of them runs.
			if ( scorepoints  -  scorelevel >= 600)
			{
				AudioSource.PlayClipAtPoint(Sound_levelcompoleted,transform.position);
				ScoreOver();
				txt_hightScore.text= "High Score: " + PlayerPrefs.GetInt("DaylaScore");
				scorelevecompleted.text = "Score: " + scorepoints.ToString();
				targetlevecompleted.text = level_targetscore.text;
				levellevecompleted.text = level_score.text;
				Time.timeScale=0;
				pausse.SetActive (false);
				screen_levelcompleted.SetActive (true);
			}
		
			if (scorepoints - scorelevel < 600)
			{
				// The next load returns to level 1, where Start zeroes the score.
				ControlPlayer.controlLevel = 1;
				ScoreOver();
				AudioSource.PlayClipAtPoint(Sound_gameover,transform.position);
							
				levelGameOver.text = level_score.text;
				targetGameOver.text = level_targetscore.text;
				Time.timeScale=0;		
				gameOver.SetActive(true);
				pausse.SetActive (false);
			
			
			}}
	}
				
				void ScoreOver()
				{
					
					// Only a strictly higher score replaces the stored record.
					if(scorepoints > PlayerPrefs.GetInt("DaylaScore")){
						
						hightScore = scorepoints;
						
						PlayerPrefs.SetInt("DaylaScore", hightScore);
						
					}
					
				}
	public void Back_Menu (){
			AdmobHandler.admob.ShowInterstitial() ;
			ControlPlayer.rexetScore = 1;
		 SceneManager.LoadScene("menu");
	}
	public void Button_Next (){
		 AdmobHandler.admob.ShowInterstitial() ;
		 // controlLevel is static, so the reloaded gameplay scene's Start reads the new level
		 // together with CloneScorePoint.
		 ControlPlayer.controlLevel++;
		 SceneManager.LoadScene("gameplay");

	}
	
	
	public void ok_rexetScore (){
		 // Clears the level and both score statics before reloading, so Start begins level 1 from
		 // 0.
		 ControlPlayer.controlLevel = 1;
		 scorepoints = 0;
		CloneScorePoint = 0;
		SceneManager.LoadScene("gameplay");
	}
	public void cancel_rexetScore (){
		// Undoes the freeze Start applied for the reset prompt and resumes play with progress
		// kept.
		Time.timeScale= 1;
		rexetScoreGame.SetActive(false);
		pausse.SetActive(true);

	}

}
