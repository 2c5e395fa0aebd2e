/*
 * Runs one level of a can-throwing game. Each frame it turns a mouse release into a launched ball
 * and counts throws against a five-ball limit shared across levels. It also watches the fallen-can
 * count in score to choose between loading the next level and declaring failure. Most game state
 * sits in public static fields that other scripts read and set; Start resets the per-level ones,
 * while levelNo, total_throw_ball, scoreMultiples and the next-scene window flags carry over
 * between scene loads. Update runs the throw, level-complete, ball-reload, best-score,
 * failure-timer and hint steps in that order, and skips all of them while not_now_open_scene is
 * set.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Shooter : MonoBehaviour
{
	public float slowMotion = 0.1f;
	/// <summary>
	/// Scene name passed to Application.LoadLevel after a cleared level; the same name is loaded
	/// each time, and only the static levelNo advances.
	/// </summary>
	public string levelToLoad;
	/// <summary>
	/// Keyed by platform name; Main writes the "Android" entry.
	/// </summary>
	private Dictionary<string, string> APP_IDS = new Dictionary<string, string>();

	/**
	Put your RevMob App IDs here
	**/
	public void Main () {
	    // Main is an ordinary public method, not a Unity message, so it runs only when something
	    // calls it.
	    APP_IDS["Android"] = "copy your Android RevMob App ID here";
	}
	[System.NonSerialized]
	public static int levelNo = 1;
	/// <summary>
	/// Selects the level-number layout in level_no_show, the per-scene PlayerPrefs keys and the
	/// threshold in each_screen_score, and is handed to onbackpress in Start.
	/// </summary>
	public int sceneNo = 1;
	/// <summary>
	/// Replaced by throw_ball_calculation.definepower before each throw and again in swap_sound, so
	/// 60 is only the value before the first throw.
	/// </summary>
	private float power = 60;
	/// <summary>
	/// Replaced by throw_ball_calculation.definespeed before each throw; it becomes the upward
	/// launch speed.
	/// </summary>
	private float projectileSpeed = 20;
	
	[System.NonSerialized]
	public static int total_throw_ball;
	/// <summary>
	/// Number of cans that must fall, as counted by score.total_can_falldown, for next_level_load
	/// to treat the level as cleared.
	/// </summary>
	public int total_box;
	/// <summary>
	/// Written to Physics.gravity in Start, which changes gravity for every rigidbody in the scene,
	/// not only for this shooter's balls.
	/// </summary>
	public float gravity = -100;
	[System.NonSerialized]
	public static float waittimer = 0;
	[System.NonSerialized]
	public static int totalCan=10;
	private float waittimer_for_game_complete = 0;
	[System.NonSerialized]
	public static int ball_throw_per_level = 0;
	
	[System.NonSerialized]
	public static float wait_after_lastballthrow=0;
	[System.NonSerialized]
	public static bool is_game_over = false;
	[System.NonSerialized]
	public static bool is_stone_throw = false;
	
	[System.NonSerialized]
	public static bool is_game_completed = false;
	[System.NonSerialized]
	public static bool is_new_record_found = false;
	[System.NonSerialized]
	public static bool is_last_ball_collide_with_any_can = false;
	[System.NonSerialized]
	public static bool is_demand_for_set_position_of_ball = false;
	
	private int balls_for_this_level = 0;
	[System.NonSerialized]
	public static int stone_throw_in_single_level=0;
	//This will be the projectile/cannon that's going to get fired
	public Rigidbody projectile;
	[System.NonSerialized]
	public static int scoreMultiples = 1;
	
	private int best_score;
		
	public Texture2D final_ball_texture;
	public Texture2D simple_ball_texture;
	public Renderer ballModel;

	private bool is_sound_on = false;
	public AudioClip swapslow;
	public AudioClip swapmediumslow;
	public AudioClip swapfast;
	public AudioClip swapmediumfast;
	public AudioClip Level_completed;
	public AudioClip Level_failed;
	//Texture for the level indication

	public Texture2D[] LevelnoTexture;
	public GameObject levelnoObject;
	public GameObject handHelpObject;
	[System.NonSerialized]
	public static int[] each_screen_score = {2000,4000,5000,6000};

	private int total_score;

	public GameObject nextscene_window_open;

	[System.NonSerialized]
	public static bool is_show_window_nextsceneopen = false;
    [System.NonSerialized]
	public static bool not_now_open_scene = false;
    
	private bool is_level_completed_sound_play = false;
	[System.NonSerialized]
	public static bool is_move_levelfailed = false;
	/// <summary>
	/// mod1 to mod6 hold the level-number quads spawned by level_no_show, one per display slot.
	/// </summary>
	private GameObject mod1;
	private GameObject mod2;
	private GameObject mod3;
	private GameObject mod4;
	private GameObject mod5;
	private GameObject mod6;
	private GameObject handhelp;
	/// <summary>
	/// Set only when show_handHelp spawns the hint, so movehandhelpmodel never reads handhelp while
	/// it is null.
	/// </summary>
	private bool is_hand_created;

	// Use this for initialization
	public void  Start ()
	{
		// Restores normal time before any timers run, because next_level_load and
		// wait_after_lastball_throw count Time.deltaTime, which scales with timeScale.
		Time.timeScale = 1;
		Physics.gravity = new Vector3(0, gravity, 0);
			onbackpress.sceneno=sceneNo;
			waittimer = 0;
			// Start zeroes the per-level counters and flags, so each loaded level begins with no
			// fallen cans, no pending timers and no game-over state.
			totalCan=total_box;
			waittimer_for_game_complete = 0;
			stone_throw_in_single_level = 0;
			score.total_can_falldown = 0;
			ball_throw_per_level=0; 
			wait_after_lastballthrow=0;
			balls_for_this_level=0;
			is_game_completed = false;
			is_new_record_found = false;
			is_stone_throw = false;
			is_game_over = false;
			is_last_ball_collide_with_any_can = false;
			is_demand_for_set_position_of_ball = false;
			// Any stored value other than 0 under "sound" turns sound on; a missing key reads as
			// GetInt's default of 0, which leaves sound off.
			if(PlayerPrefs.GetInt("sound")==0)
				is_sound_on = false;
			else
				is_sound_on = true;

			// Both run once per level load; show_handHelp spawns the hint only on level 1.
			level_no_show();
			show_handHelp();
			
	}
	
	// Update is called once per frame
	public void  Update () {
	// Once show_window_nextsceneopen sets not_now_open_scene, every gameplay step below stops
	// running.
	if(!not_now_open_scene)
	{
		// Throw input is ignored while the back press is active, but the level, timer and
		// animation steps still run.
		if(!onbackpress.is_back_press)
		throw_stone();
		
		next_level_load();
		next_ball_load();
		// The best score is read from PlayerPrefs every frame under a per-scene key; for example,
		// sceneNo 2 uses "BestScore2". A higher current score overwrites the stored value at once.
		best_score = PlayerPrefs.GetInt("BestScore"+sceneNo);
		if(score.scores>best_score)
		{
		best_score = score.scores;
		PlayerPrefs.SetInt("BestScore"+sceneNo, best_score);
		GameObject.Find("score_board").gameObject.SendMessage("best_scoreshow");
		is_new_record_found = true;
		}
		// is_new_record_found stays true until the next Start, so newrecord runs on every later
		// frame of the level.
		if(is_new_record_found)
		newrecord();
		wait_after_lastball_throw();
		movehandhelpmodel();
		}
	}

	/// <summary>
	/// Launches a ball toward the point under the cursor when Fire1 is released while
	/// throw_ball_calculation has armed a launch. It updates every counter, notifies the score
	/// board and the waiting ball, and checks the next-scene threshold. Once five throws are used
	/// it keeps the launch disarmed.
	/// </summary>
	public  void throw_stone(){
		if(total_throw_ball< 5)
		{
		RaycastHit hit;
		
		if(throw_ball_calculation.islaunch_ball)
		{
			// The launch flag is cleared before the raycast, so a release over empty space uses up
			// the armed launch without spawning a ball or counting a throw.
			if (Input.GetButtonUp("Fire1")){
			throw_ball_calculation.islaunch_ball = false;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray.origin, ray.direction, out hit)) {
				Debug.DrawLine(ray.origin, hit.point, Color.red);
				// SendMessage calls the receiver synchronously, so set_speedandpower has already
				// run when definepower and definespeed are read on the next lines.
				GameObject.Find("shooter1").SendMessage("set_speedandpower");
				power = throw_ball_calculation.definepower;
				projectileSpeed = throw_ball_calculation.definespeed;
				Rigidbody instantiatedProjectile = (Rigidbody)Instantiate(projectile,transform.position,Quaternion.identity);

				// The force points from the shooter to the hit point and is scaled by power; it
				// applies at the next physics step. The velocity assignment below sets an
				// immediate upward speed, and the two together shape the arc.
				instantiatedProjectile.AddForce((hit.point - transform.position) * power);
				instantiatedProjectile.velocity = projectileSpeed * new Vector3(0.0F, 1.0F, 0.0F);
				total_throw_ball++;
				ball_throw_per_level++;
				balls_for_this_level++;
				is_stone_throw = true;
				stone_throw_in_single_level++;
				Debug.Log("total_throw_ball total_throw_ball =  "+ total_throw_ball);
				// Counters are incremented before these messages are sent, so the receivers see
				// the updated throw counts.
				GameObject.Find("score_board").gameObject.SendMessage("throw_stone");
				GameObject.Find("new_ball").gameObject.SendMessage("reset_position_of_ball");

				is_demand_for_set_position_of_ball = true;
				swap_sound();
				waittimer = 0;

				// The next-scene threshold is checked after every throw, using the score at that
				// moment.
				show_window_nextsceneopen();

				// The count has already been incremented here, so throws 1 to 4 get
				// simple_ball_texture and the fifth gets final_ball_texture.
				if(total_throw_ball<= 4)
				instantiatedProjectile.renderer.material.mainTexture = simple_ball_texture;
				else
				instantiatedProjectile.renderer.material.mainTexture = final_ball_texture;
				}
			}
		}
		}
		// Runs every frame once five throws are used and the game is not over. It keeps the launch
		// flag off so no sixth ball can be armed, and stores the current score under "Player
		// Score".
		if(!is_game_over && total_throw_ball>= 5 )
		{
		throw_ball_calculation.islaunch_ball=false;
			stone_throw_in_single_level=0;
			PlayerPrefs.SetInt("Player Score",score.scores);
		
		}

	}

	/// <summary>
	/// Once enough cans have fallen, this plays the completion feedback a single time, then waits 3
	/// seconds before advancing levelNo and reloading levelToLoad.
	/// </summary>
	public void next_level_load() {
		if (score.total_can_falldown >= total_box)
		 {
		 	// is_level_completed_sound_play makes the multiplier update and the completion sound
		 	// happen on the first qualifying frame only, not on every frame of the 3-second wait.
		 	if(!is_level_completed_sound_play)
		 		scores_multiple();
			if (is_sound_on && !is_level_completed_sound_play) {
				audio.PlayOneShot(Level_completed);
			}
			is_level_completed_sound_play = true;	
			is_game_completed = true;
			waittimer_for_game_complete += Time.deltaTime;
			if (waittimer_for_game_complete >= 3) {

				score.total_can_falldown = 0;
				// This hands one throw back to the shared count; for example, clearing a level
				// with total_throw_ball at 3 starts the next level at 2.
				if (total_throw_ball > 0)
					total_throw_ball--;
				Shooter.levelNo++;
				waittimer_for_game_complete = 0;
				Application.LoadLevel(levelToLoad);
			}
		}
	}

	/// <summary>
	/// While throws remain, this moves the waiting ball back into place after a throw and picks its
	/// texture.
	/// </summary>
	public void next_ball_load() {
		if (total_throw_ball< 5) 
		{
		if (is_demand_for_set_position_of_ball) {
			
			if (total_throw_ball <= 4) {
				GameObject.Find("new_ball").gameObject.SendMessage("reset_position_of_ball");
				is_demand_for_set_position_of_ball = false;
				setballmovements.is_setposition_of_ball = true;
			}
		}

		// This texture previews the ball on deck. At total_throw_ball 4 the next ball is the fifth
		// and last, so it shows final_ball_texture; at 0 to 3 it shows simple_ball_texture.
		if (total_throw_ball < 4)
			ballModel.material.mainTexture = simple_ball_texture;
		else
			ballModel.material.mainTexture = final_ball_texture;
		}
	}

	/// <summary>
	/// Declares failure after a quiet period: 10 seconds if the last ball hit a can, otherwise 5
	/// seconds once all five throws are used. It does nothing after the level is cleared or already
	/// failed.
	/// </summary>
	public void wait_after_lastball_throw() {

		if (!is_game_over && !is_game_completed) {
			if (is_last_ball_collide_with_any_can) {

				waittimer += Time.deltaTime;
				if (waittimer >= 10) {
					score.total_can_falldown = 0;
					waittimer = 0;
					is_game_over = true;
				}
			} else if (total_throw_ball >= 5) {
				waittimer += Time.deltaTime;
				// For example, if the fifth ball is thrown and no can is hit, about 5 seconds of
				// frames later the fallen-can count is cleared and is_game_over is set.
				if (waittimer >= 5) 	
				{
					score.total_can_falldown = 0;
					waittimer = 0;
					if(!is_last_ball_collide_with_any_can)
					is_game_over = true;
				}
			}
			// Setting is_game_over makes the outer guard fail on later frames, so the failure
			// sound and the three messages to "levelfailed" fire once per failure.
			if (is_game_over) {
				if (is_sound_on)
					audio.PlayOneShot(Level_failed);
				GameObject.Find ("levelfailed").gameObject.SendMessage ("best_score_show");
				GameObject.Find ("levelfailed").gameObject.SendMessage ("totalscore_show");
				GameObject.Find ("levelfailed").gameObject.SendMessage ("play");
				is_move_levelfailed = true;
			}
		}
	}


	/// <summary>
	/// Slides "levelfailed" left by 0.5 per call while its x is above 1.496796. From x = 3 it steps
	/// 2.5, 2.0, 1.5, 1.0 and then stops, so it can end below the threshold.
	/// </summary>
	public void move_level_failed()
	{
		if (is_move_levelfailed) {
			if (GameObject
					.Find ("levelfailed").transform.position.x > 1.496796f) {
				float defaultposition = GameObject
						.Find ("levelfailed").transform.position.x
						- 0.5f;
				var triPos = GameObject
						.Find ("levelfailed").transform.position;
				triPos.x = defaultposition;
				GameObject
						.Find ("levelfailed").transform.position = triPos;

			}
		}
	
	}

	/// <summary>
	/// Moves "newrecord" forward by 3 in z per call while z is at most 94; from 88 it steps 91, 94,
	/// 97 and then stops.
	/// </summary>
	public void newrecord()
	{
		
			if (GameObject
					.Find ("newrecord").transform.position.z <= 94) {
				float defaultposition = GameObject
						.Find ("newrecord").transform.position.z
						+3;
				var triPos = GameObject
						.Find ("newrecord").transform.position;
				triPos.z = defaultposition;
				GameObject
						.Find ("newrecord").transform.position = triPos;

			}
	
	}
	
	/// <summary>
	/// Chooses a throw sound by exact float equality on definepower. For example, 140 plays
	/// swapfast; any power not listed plays nothing, even with sound on.
	/// </summary>
	public void swap_sound() 
	{
		
		power = throw_ball_calculation.definepower;
	if (is_sound_on) 
	{
		if (power == 250 || power == 140) {
			audio.PlayOneShot (swapfast);
		} else if (power == 100) {
			audio.PlayOneShot (swapmediumfast);
		} else if (power == 60 || power == 45) {
			audio.PlayOneShot (swapmediumslow);
		} else if (power == 32) {
			audio.PlayOneShot (swapslow);
		} 
	}
	}
//--------------Function To calculate score Multiple----------------//
	public void scores_multiple() {
		Debug.Log("score.total_can_falldown= "+score.total_can_falldown+"  totalCan=  "+totalCan+"   ball_throw_per_level= "+ball_throw_per_level);
		if (ball_throw_per_level > 1)
			scoreMultiples = 1;
		if (ball_throw_per_level == 1) {
			if (scoreMultiples < 9)
				scoreMultiples += 1;
		}
	}
//-------------------function to show level no-------------//

	public void level_no_show()
	{ 
		if(sceneNo == 1)
		show_level_no_scene1();
		if(sceneNo == 2)
		show_level_no_scene2();
		if(sceneNo == 3)
		show_level_no_scene3();
		if(sceneNo == 4)
		show_level_no_scene4();

	}

	/// <summary>
	/// Builds the level number as groups of five. Each full group takes a slot with
	/// LevelnoTexture[4], and the last slot shows the remainder. For levelNo 13, slots 1 and 2 get
	/// texture 4 and slot 3 gets texture 13 - 11 = 2. LevelnoTexture needs at least five entries,
	/// and levels above 30 match no branch and show nothing.
	/// </summary>
	public void show_level_no_scene1()
	{
			if (levelNo <= 5) {
				
				Debug.Log("1"); 
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-16.50935f,83.88792f,97.0463f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[levelNo-1];
				
			}
			else if (levelNo > 5 && levelNo <= 10) {
				Debug.Log("6");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-16.50935f,83.88792f,97.0463f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-3.671444f,83.88792f,97.0463f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[levelNo-6];
			} 
			else if (levelNo > 10 && levelNo <= 15) {

				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-16.50935f,83.88792f,97.0463f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];				
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-3.671444f,83.88792f,97.0463f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];				
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(8.63786f,83.88792f,97.0463f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[levelNo-11];			
			} 
			else if (levelNo > 15 && levelNo <= 20) {
				
				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-16.50935f,83.88792f,97.0463f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];				
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-3.671444f,83.88792f,97.0463f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];				
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(8.63786f,83.88792f,97.0463f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[4];				
				// From the fourth slot on, the quads start a second row at a lower y, reusing the
				// first row's x positions.
				mod4 = (GameObject) Instantiate(levelnoObject,new Vector3(-16.50935f,76.1657f,97.0463f),Quaternion.identity);  
				mod4.renderer.material.mainTexture = LevelnoTexture[levelNo-16];			
			} 
			else if (levelNo > 20 && levelNo <= 25) {
		
				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-16.50935f,83.88792f,97.0463f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];			
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-3.671444f,83.88792f,97.0463f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];			
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(8.63786f,83.88792f,97.0463f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[4];				
				mod4 = (GameObject) Instantiate(levelnoObject,new Vector3(-16.50935f,76.1657f,97.0463f),Quaternion.identity);  
				mod4.renderer.material.mainTexture = LevelnoTexture[4];			
				mod5 = (GameObject) Instantiate(levelnoObject,new Vector3(-3.671444f,76.1657f,97.0463f),Quaternion.identity);  
				mod5.renderer.material.mainTexture = LevelnoTexture[levelNo-21];	
			} 
			else if (levelNo > 25 && levelNo <= 30) {	
		
				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-16.50935f,83.88792f,97.0463f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];				
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-3.671444f,83.88792f,97.0463f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];				
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(8.63786f,83.88792f,97.0463f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[4];				
				mod4 = (GameObject) Instantiate(levelnoObject,new Vector3(-16.50935f,76.1657f,97.0463f),Quaternion.identity);  
				mod4.renderer.material.mainTexture = LevelnoTexture[4];				
				mod5 = (GameObject) Instantiate(levelnoObject,new Vector3(-3.671444f,76.1657f,97.0463f),Quaternion.identity);  
				mod5.renderer.material.mainTexture = LevelnoTexture[4];				
				mod6 = (GameObject) Instantiate(levelnoObject,new Vector3(8.63786f,76.1657f,97.0463f),Quaternion.identity);  
				mod6.renderer.material.mainTexture = LevelnoTexture[levelNo-26];	
			} 
		
	}

	/// <summary>
	/// Same grouping as show_level_no_scene1, anchored at this scene's positions, with a second row
	/// from the fourth slot.
	/// </summary>
	public void show_level_no_scene2()
	{
		if (levelNo <= 5) {
				
				Debug.Log("1"); 
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(15.86239f,-36.12883f,96.52193f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[levelNo-1];
				
			}
			else if (levelNo > 5 && levelNo <= 10) {
				Debug.Log("6");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(15.86239f,-36.12883f,96.52193f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(27.94358f,-36.12883f,96.52193f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[levelNo-6];
			} 
			else if (levelNo > 10 && levelNo <= 15) {

				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(15.86239f,-36.12883f,96.52193f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];				
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(27.94358f,-36.12883f,96.52193f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];				
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(40.02477f,-36.12883f,96.52193f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[levelNo-11];			
			} 
			else if (levelNo > 15 && levelNo <= 20) {
				
				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(15.86239f,-36.12883f,96.52193f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];				
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(27.94358f,-36.12883f,96.52193f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];				
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(40.02477f,-36.12883f,96.52193f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[4];				
				mod4 = (GameObject) Instantiate(levelnoObject,new Vector3(15.86239f,-43.47758f,96.52193f),Quaternion.identity);  
				mod4.renderer.material.mainTexture = LevelnoTexture[levelNo-16];			
			} 
			else if (levelNo > 20 && levelNo <= 25) {
		
				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(15.86239f,-36.12883f,96.52193f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];			
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(27.94358f,-36.12883f,96.52193f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];			
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(40.02477f,-36.12883f,96.52193f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[4];				
				mod4 = (GameObject) Instantiate(levelnoObject,new Vector3(15.86239f,-43.47758f,96.52193f),Quaternion.identity);  
				mod4.renderer.material.mainTexture = LevelnoTexture[4];			
				mod5 = (GameObject) Instantiate(levelnoObject,new Vector3(27.94358f,-43.47758f,96.52193f),Quaternion.identity);  
				mod5.renderer.material.mainTexture = LevelnoTexture[levelNo-21];	
			} 
			else if (levelNo > 25 && levelNo <= 30) {	
		
				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(15.86239f,-36.12883f,96.52193f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];				
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(27.94358f,-36.12883f,96.52193f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];				
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(40.02477f,-36.12883f,96.52193f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[4];				
				mod4 = (GameObject) Instantiate(levelnoObject,new Vector3(15.86239f,-43.47758f,96.52193f),Quaternion.identity);  
				mod4.renderer.material.mainTexture = LevelnoTexture[4];				
				mod5 = (GameObject) Instantiate(levelnoObject,new Vector3(27.94358f,-43.47758f,96.52193f),Quaternion.identity);  
				mod5.renderer.material.mainTexture = LevelnoTexture[4];				
				mod6 = (GameObject) Instantiate(levelnoObject,new Vector3(40.02477f,-43.47758f,96.52193f),Quaternion.identity);  
				mod6.renderer.material.mainTexture = LevelnoTexture[levelNo-26];	
			} 
		
	}

	/// <summary>
	/// Same grouping as show_level_no_scene1, with this scene's anchor positions and second-row y.
	/// </summary>
	public void show_level_no_scene3()
	{
			if (levelNo <= 5) {
				
				Debug.Log("1"); 
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[levelNo-1];
				
			}
			else if (levelNo > 5 && levelNo <= 10) {
				Debug.Log("6");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-18.10117f,-22.70735f,96.52193f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[levelNo-6];
			} 
			else if (levelNo > 10 && levelNo <= 15) {

				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];				
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-18.10117f,-22.70735f,96.52193f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];				
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(-5.970985f,-22.70735f,96.52193f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[levelNo-11];			
			} 
			else if (levelNo > 15 && levelNo <= 20) {
				
				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];				
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-18.10117f,-22.70735f,96.52193f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];				
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(-5.970985f,-22.70735f,96.52193f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[4];				
				mod4 = (GameObject) Instantiate(levelnoObject,new Vector3(-30.23136f,-29.808f,96.52193f),Quaternion.identity);  
				mod4.renderer.material.mainTexture = LevelnoTexture[levelNo-16];			
			} 
			else if (levelNo > 20 && levelNo <= 25) {
		
				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];			
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-18.10117f,-22.70735f,96.52193f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];			
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(-5.970985f,-22.70735f,96.52193f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[4];				
				mod4 = (GameObject) Instantiate(levelnoObject,new Vector3(-30.23136f,-29.808f,96.52193f),Quaternion.identity);  
				mod4.renderer.material.mainTexture = LevelnoTexture[4];			
				mod5 = (GameObject) Instantiate(levelnoObject,new Vector3(-18.10117f,-29.808f,96.52193f),Quaternion.identity);  
				mod5.renderer.material.mainTexture = LevelnoTexture[levelNo-21];	
			} 
			else if (levelNo > 25 && levelNo <= 30) {	
		
				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];				
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-18.10117f,-22.70735f,96.52193f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];				
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(-5.970985f,-22.70735f,96.52193f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[4];				
				mod4 = (GameObject) Instantiate(levelnoObject,new Vector3(-30.23136f,-29.808f,96.52193f),Quaternion.identity);  
				mod4.renderer.material.mainTexture = LevelnoTexture[4];				
				mod5 = (GameObject) Instantiate(levelnoObject,new Vector3(-18.10117f,-29.808f,96.52193f),Quaternion.identity);  
				mod5.renderer.material.mainTexture = LevelnoTexture[4];				
				mod6 = (GameObject) Instantiate(levelnoObject,new Vector3(-5.970985f,-29.808f,96.52193f),Quaternion.identity);  
				mod6.renderer.material.mainTexture = LevelnoTexture[levelNo-26];	
			} 
		
	}

	/// <summary>
	/// Same grouping as show_level_no_scene1, but all six slots sit in one row with increasing x.
	/// </summary>
	public void show_level_no_scene4()
	{
		if (levelNo <= 5) {
				
				Debug.Log("1"); 
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-27.91928f,118.2591f,96.17793f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[levelNo-1];
				
			}
			else if (levelNo > 5 && levelNo <= 10) {
				Debug.Log("6");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-27.91928f,118.2591f,96.17793f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-14.2762f,118.2591f,96.17793f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[levelNo-6];
			} 
			else if (levelNo > 10 && levelNo <= 15) {

				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-27.91928f,118.2591f,96.17793f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];				
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-14.2762f,118.2591f,96.17793f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];				
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(-1.710201f,118.2591f,96.17793f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[levelNo-11];			
			} 
			else if (levelNo > 15 && levelNo <= 20) {
				
				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-27.91928f,118.2591f,96.17793f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];				
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-14.2762f,118.2591f,96.17793f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];				
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(-1.710201f,118.2591f,96.17793f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[4];				
				mod4 = (GameObject) Instantiate(levelnoObject,new Vector3(10.8558f,118.2591f,96.17793f),Quaternion.identity);  
				mod4.renderer.material.mainTexture = LevelnoTexture[levelNo-16];			
			} 
			else if (levelNo > 20 && levelNo <= 25) {
		
				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-27.91928f,118.2591f,96.17793f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];			
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-14.2762f,118.2591f,96.17793f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];			
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(-1.710201f,118.2591f,96.17793f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[4];				
				mod4 = (GameObject) Instantiate(levelnoObject,new Vector3(10.8558f,118.2591f,96.17793f),Quaternion.identity);  
				mod4.renderer.material.mainTexture = LevelnoTexture[4];			
				mod5 = (GameObject) Instantiate(levelnoObject,new Vector3(22.70381f,118.2591f,96.17793f),Quaternion.identity);  
				mod5.renderer.material.mainTexture = LevelnoTexture[levelNo-21];	
			} 
			else if (levelNo > 25 && levelNo <= 30) {	
		
				Debug.Log("12");
				mod1 = (GameObject) Instantiate(levelnoObject,new Vector3(-27.91928f,118.2591f,96.17793f),Quaternion.identity);  
				mod1.renderer.material.mainTexture = LevelnoTexture[4];				
				mod2 = (GameObject) Instantiate(levelnoObject,new Vector3(-14.2762f,118.2591f,96.17793f),Quaternion.identity);  
				mod2.renderer.material.mainTexture = LevelnoTexture[4];				
				mod3 = (GameObject) Instantiate(levelnoObject,new Vector3(-1.710201f,118.2591f,96.17793f),Quaternion.identity);  
				mod3.renderer.material.mainTexture = LevelnoTexture[4];				
				mod4 = (GameObject) Instantiate(levelnoObject,new Vector3(10.8558f,118.2591f,96.17793f),Quaternion.identity);  
				mod4.renderer.material.mainTexture = LevelnoTexture[4];				
				mod5 = (GameObject) Instantiate(levelnoObject,new Vector3(22.70381f,118.2591f,96.17793f),Quaternion.identity);  
				mod5.renderer.material.mainTexture = LevelnoTexture[4];				
				mod6 = (GameObject) Instantiate(levelnoObject,new Vector3(35.26981f,118.2591f,96.17793f),Quaternion.identity);  
				mod6.renderer.material.mainTexture = LevelnoTexture[levelNo-26];	
			} 
		
	}
	public void show_handHelp()
	{
		// The hint exists only on level 1; later levels leave handhelp null and is_hand_created
		// false.
		if (levelNo == 1) {
		handhelp = (GameObject) Instantiate(handHelpObject,new Vector3(0.483556f,21.2562f,-52.49283f),Quaternion.identity);
			is_hand_created = true;
		}
	}

	/// <summary>
	/// Bobs the level-1 hint: y rises 0.05 per frame from 21.2562 and snaps back once it reaches
	/// 24.06278. That takes 57 rising steps, since the gap of 2.80658 divided by 0.05 is about
	/// 56.1.
	/// </summary>
	public void movehandhelpmodel()
	{
		if (levelNo == 1 && is_hand_created) {

			if (handhelp.transform.position.y < 24.06278f) {
				float defaultposition = handhelp.transform.position.y + 0.05f;
				var triPos = handhelp.transform.position;
				triPos.y = defaultposition;
				handhelp.transform.position = triPos;
			} else {
				float defaultposition = 21.2562f;
				var triPos = handhelp.transform.position;
				triPos.y = defaultposition;
				handhelp.transform.position = triPos;
			}
			// While a launch is armed, x is pinned to 30 every frame, moving the hint away from
			// its spawn point while the bobbing continues.
			if (throw_ball_calculation.islaunch_ball) {
				float defaultposition = 30;
				var triPos = handhelp.transform.position;
				triPos.x = defaultposition;
				handhelp.transform.position = triPos;
			}
		}
	}

	/// <summary>
	/// Opens the next-scene window the first time the stored total for this scene plus the current
	/// score reaches the scene's threshold. For example, with sceneNo 1, a stored 1500 plus a
	/// current 600 gives 2100, which meets 2000, so the window opens and targets scene 2. Scene 4
	/// never opens it.
	/// </summary>
	public void show_window_nextsceneopen()
{
		total_score = PlayerPrefs.GetInt("Total Score"+sceneNo);
		Debug.Log ("total score  = " + (total_score+score.scores)+"each_screen_score[sceneNo-1]=  "+each_screen_score[sceneNo-1]);
		if (total_score+score.scores >= each_screen_score[sceneNo-1] && !is_show_window_nextsceneopen && sceneNo<4) {
			Instantiate(nextscene_window_open, new Vector3(1.2f, 32, -52.66117f), Quaternion.identity);
			is_show_window_nextsceneopen = true;
			// Nothing in this class clears not_now_open_scene, so from the next frame Update skips
			// all gameplay steps for as long as the flag stays set.
			not_now_open_scene = true;
			nextsceneplayscenewindow.sceneno = sceneNo + 1;
		}
}
}
