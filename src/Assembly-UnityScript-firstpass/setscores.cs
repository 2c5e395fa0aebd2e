/// <summary>
/// Runs the game-over panel. While Shooter.is_game_over is set, it blinks the try-again button
/// between two textures and, once per round, picks at random between storing a "fail" preference
/// and activating unityAds. Clicking an object tagged tryagain reloads scene_name and resets the
/// static counters in score and Shooter. best_score_show and totalscore_show update per-scene saved
/// values keyed by sceneNo, split them into up to four decimal digits and show each digit as a
/// texture on a row of renderers. forHeyzAds keeps the ad choice from repeating every frame.
/// </summary>
[System.Serializable]
public class setscores : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Shared static that best_score_show overwrites with the best score it displays; it is
	/// separate from score.scores.
	/// </summary>
	[System.NonSerialized]
	public static int scores = 0;
	public int sceneNo = 1;
	public string scene_name = "s1_level1";
	[System.NonSerialized]
	public static int total_can_falldown = 0;
	/// <summary>
	/// Digit textures indexed by digit value, so entries 0 to 9 are needed; both display methods
	/// use this array.
	/// </summary>
	public UnityEngine.Texture2D[] best_score_texture;
	/// <summary>
	/// Element 0 is the ones place, up to element 3 for thousands; all four must be assigned,
	/// because every branch touches them.
	/// </summary>
	public UnityEngine.Renderer[] best_score_renderer;
	public UnityEngine.Renderer[] totalscore_renderer;
	/// <summary>
	/// Two blink frames for the try-again button: index 0 for the first half second of each cycle,
	/// index 1 for the second.
	/// </summary>
	public UnityEngine.Texture2D[] tryagain_selector;
	private int best_score;
	private int total_score;
	public UnityEngine.Renderer tryAgain_texture;
	private float waittimer = 0;
	/// <summary>
	/// Set once an ad choice is made; Start and the retry click clear it so the next game over
	/// picks again.
	/// </summary>
	public bool forHeyzAds;
	public UnityEngine.GameObject unityAds;
	/// <summary>
	/// Scratch values for splitting a number into digits, shared by both display methods.
	/// </summary>
	private int ans;
	private int ones;
	private int tens;
	private int hundreds;
	private int thousands;

	public virtual void Start()
	{
		// Needs an object named levelfailed in the scene, because the result of Find is used
		// without a check.
		UnityEngine.GameObject.Find("levelfailed").transform.position = new UnityEngine.Vector3(162.4392f,41.87138f,9.705078f);
		this.forHeyzAds = false;
		return;
	}

	public virtual void Update()
	{
		// is_game_over is a static on Shooter; while it stays true, this block runs every frame.
		if (Shooter.is_game_over == true)
		{
			// waittimer cycles from 0 to 1 and resets: at 0.3 it shows frame 0, at 0.7 frame 1,
			// and past 1 it resets to 0 with frame 1 still showing until the next frame.
			this.waittimer += UnityEngine.Time.deltaTime;
			if (this.waittimer <= 0.5f)
			{
				this.tryAgain_texture.material.mainTexture = this.tryagain_selector[0];
			}
			else
			{
				if ((this.waittimer > 0.5f) && (this.waittimer <= 1))
				{
					this.tryAgain_texture.material.mainTexture = this.tryagain_selector[1];
				}
				else
				{
					if (this.waittimer > 1)
					{
						this.waittimer = 0;
					}
				}
			}
			// Called every game-over frame, but only the first call acts, because both outcomes
			// set forHeyzAds.
			this.ShowAd();
		}
		// The try-again click is checked on every frame, not only after game over, and it needs
		// Camera.main to exist.
		UnityEngine.Ray worldRay = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
		UnityEngine.RaycastHit hit = default(UnityEngine.RaycastHit);
		// The button press and the tag test both require a collider under the pointer; clicks on
		// empty space do nothing.
		if (UnityEngine.Physics.Raycast(worldRay.origin, worldRay.direction, out hit) && UnityEngine.Input.GetButtonDown("Fire1") && (hit.collider.tag == "tryagain"))
		{
			// Hides the ad object and clears the guard before the reload, so the next game over
			// can choose again.
			this.unityAds.SetActive(false);
			this.forHeyzAds = false;
			UnityEngine.Application.LoadLevel(this.scene_name);
			// These statics outlive the scene load, so they are reset by hand; levelNo and
			// scoreMultiples return to 1, not 0.
			score.total_can_falldown = 0;
			score.scores = 0;
			Shooter.total_throw_ball = 0;
			Shooter.scoreMultiples = 1;
			Shooter.is_move_levelfailed = false;
			Shooter.levelNo = 1;
			UnityEngine.Debug.Log("send");
		}
		return;
	}

	public virtual void ShowAd()
	{
		// The integer Range excludes its maximum, so ad is 0 or 1 with equal odds, and one of the
		// two branches below always runs.
		int ad = UnityEngine.Random.Range(0, 2);
		UnityEngine.Debug.Log("Curent add: " + ad);
		if (ad == 0)
		{
			UnityEngine.Debug.Log("Curent add inner: " + ad);
			if (this.forHeyzAds == false)
			{
				// Choice 0 only stores "fail" = 1 in player preferences and shows nothing from
				// this class.
				UnityEngine.PlayerPrefs.SetInt("fail", 1);
				this.forHeyzAds = true;
			}
		}
		if (ad == 1)
		{
			UnityEngine.Debug.Log("Curent add inner: " + ad);
			if (this.forHeyzAds == false)
			{
				// Choice 1 activates the unityAds object; the retry click deactivates it again.
				this.unityAds.SetActive(true);
				this.forHeyzAds = true;
			}
		}
	}

	public virtual void play()
	{
		// Plays the FailSlide clip on this object's Animation component.
		this.animation.Play("FailSlide");
	}

	public virtual void best_score_show()
	{
		// Reads the best score for this scene under "BestScore" plus sceneNo, e.g. "BestScore1",
		// which is 0 when absent.
		this.best_score = UnityEngine.PlayerPrefs.GetInt("BestScore" + this.sceneNo);
		// Saves score.scores only when it beats the stored best; otherwise the stored best is
		// shown.
		if (score.scores > this.best_score)
		{
			this.best_score = score.scores;
			UnityEngine.PlayerPrefs.SetInt("BestScore" + this.sceneNo, this.best_score);
		}
		// Overwrites the shared setscores.scores with the best score, and the digit split below
		// reads it from there.
		setscores.scores = this.best_score;
		// The branch is chosen by digit count; a value above 9999 matches none and leaves the
		// renderers as they were.
		if (setscores.scores <= 9)
		{
			this.best_score_renderer[0].material.mainTexture = this.best_score_texture[setscores.scores];
			this.best_score_renderer[0].transform.localPosition = new UnityEngine.Vector3(0.8197556f,-20.33636f,-49.12275f);
			// One digit: places 1 to 3 are hidden, and renderer 0 keeps whatever enabled state it
			// had.
			this.best_score_renderer[1].renderer.enabled = false;
			this.best_score_renderer[2].renderer.enabled = false;
			this.best_score_renderer[3].renderer.enabled = false;
		}
		else if (setscores.scores >= 10 && setscores.scores <= 99)
		{
			// Two digits: 47 / 10 gives 4 tens, and 47 - 40 leaves 7 ones.
			this.ans = setscores.scores / 10;
			this.ones = setscores.scores - (this.ans * 10);
			this.tens = this.ans;
			this.best_score_renderer[0].material.mainTexture = this.best_score_texture[this.ones];
			this.best_score_renderer[1].material.mainTexture = this.best_score_texture[this.tens];
			this.best_score_renderer[0].transform.localPosition = new UnityEngine.Vector3(0.8197556f,-20.33636f,-49.12275f);
			this.best_score_renderer[1].transform.localPosition = new UnityEngine.Vector3(-0.4584789f,-20.33636f,-49.12275f);
			this.best_score_renderer[1].renderer.enabled = true;
			this.best_score_renderer[2].renderer.enabled = false;
			this.best_score_renderer[3].renderer.enabled = false;
		}
		else if (setscores.scores >= 100 && setscores.scores <= 999)
		{
			// Three digits by repeated subtraction: 365 gives hundreds 3, leaving 65; that gives
			// tens 6, leaving ones 5.
			this.ans = setscores.scores;
			this.hundreds = this.ans / 100;
			this.ans -= this.hundreds * 100;
			this.tens = this.ans / 10;
			this.ans -= this.tens * 10;
			this.ones = this.ans;
			this.best_score_renderer[0].material.mainTexture = this.best_score_texture[this.ones];
			this.best_score_renderer[1].material.mainTexture = this.best_score_texture[this.tens];
			this.best_score_renderer[2].material.mainTexture = this.best_score_texture[this.hundreds];
			this.best_score_renderer[0].transform.localPosition = new UnityEngine.Vector3(0.8197556f,-20.33636f,-49.12275f);
			this.best_score_renderer[1].transform.localPosition = new UnityEngine.Vector3(-0.4584789f,-20.33636f,-49.12275f);
			this.best_score_renderer[2].transform.localPosition = new UnityEngine.Vector3(-1.821932f,-20.33636f,-49.12275f);
			// Only the highest place is enabled here; lower places keep their existing enabled
			// state.
			this.best_score_renderer[2].renderer.enabled = true;
			this.best_score_renderer[3].renderer.enabled = false;
		}
		else if (setscores.scores >= 1000 && setscores.scores <= 9999)
		{
			// Four digits: 2048 gives thousands 2, hundreds 0, tens 4 and ones 8.
			this.ans = setscores.scores;
			this.thousands = this.ans / 1000;
			this.ans -= this.thousands * 1000;
			this.hundreds = this.ans / 100;
			this.ans -= this.hundreds * 100;
			this.tens = this.ans / 10;
			this.ans -= this.tens * 10;
			this.ones = this.ans;
			this.best_score_renderer[0].material.mainTexture = this.best_score_texture[this.ones];
			this.best_score_renderer[1].material.mainTexture = this.best_score_texture[this.tens];
			this.best_score_renderer[2].material.mainTexture = this.best_score_texture[this.hundreds];
			this.best_score_renderer[3].material.mainTexture = this.best_score_texture[this.thousands];
			this.best_score_renderer[0].transform.localPosition = new UnityEngine.Vector3(0.8197556f,-20.33636f,-49.12275f);
			this.best_score_renderer[1].transform.localPosition = new UnityEngine.Vector3(-0.4584789f,-20.33636f,-49.12275f);
			this.best_score_renderer[2].transform.localPosition = new UnityEngine.Vector3(-1.821932f,-20.33636f,-49.12275f);
			// The thousands digit is placed at a different y than the other three places.
			this.best_score_renderer[3].transform.localPosition = new UnityEngine.Vector3(-3.142776f,-13.37005f,-49.12275f);
			this.best_score_renderer[3].renderer.enabled = true;
		}
	}

	public virtual void totalscore_show()
	{
		// Uses the same "Total Score" key pattern as TriggerZone.set_total_score, but with sceneNo
		// instead of TriggerZone.currentSceneno.
		this.total_score = UnityEngine.PlayerPrefs.GetInt("Total Score" + this.sceneNo);
		// Each call adds this round's score.scores again, so calling it twice in a round counts
		// the score twice.
		UnityEngine.PlayerPrefs.SetInt("Total Score" + this.sceneNo, this.total_score + score.scores);
		this.total_score = UnityEngine.PlayerPrefs.GetInt("Total Score" + this.sceneNo);
		// Clamps to 9999 and reads the value back, so the total fits the four renderers; e.g. 9980
		// + 40 becomes 9999.
		if (this.total_score >= 9999)
		{
			UnityEngine.PlayerPrefs.SetInt("Total Score" + this.sceneNo, 9999);
			this.total_score = UnityEngine.PlayerPrefs.GetInt("Total Score" + this.sceneNo);
		}
		// Uses the same digit-count branches as best_score_show, but on totalscore_renderer and at
		// its own positions.
		if (this.total_score <= 9)
		{
			// Total-score digits also come from best_score_texture.
			this.totalscore_renderer[0].material.mainTexture = this.best_score_texture[this.total_score];
			this.totalscore_renderer[0].transform.localPosition = new UnityEngine.Vector3(2.743881f,-23.65994f,-50.3671f);
			this.totalscore_renderer[1].renderer.enabled = false;
			this.totalscore_renderer[2].renderer.enabled = false;
			this.totalscore_renderer[3].renderer.enabled = false;
		}
		else if (this.total_score >= 10 && this.total_score <= 99)
		{
			// 83 / 10 gives 8 tens, and 83 - 80 leaves 3 ones.
			this.ans = this.total_score / 10;
			this.ones = this.total_score - (this.ans * 10);
			this.tens = this.ans;
			this.totalscore_renderer[0].material.mainTexture = this.best_score_texture[this.ones];
			this.totalscore_renderer[1].material.mainTexture = this.best_score_texture[this.tens];
			this.totalscore_renderer[0].transform.localPosition = new UnityEngine.Vector3(2.743881f,-23.65994f,-50.3671f);
			this.totalscore_renderer[1].transform.localPosition = new UnityEngine.Vector3(1.354198f,-23.65994f,-50.3671f);
			this.totalscore_renderer[1].renderer.enabled = true;
			this.totalscore_renderer[2].renderer.enabled = false;
			this.totalscore_renderer[3].renderer.enabled = false;
		}
		else if (this.total_score >= 100 && this.total_score <= 999)
		{
			// 507 gives hundreds 5, leaving 7; that gives tens 0 and ones 7.
			this.ans = this.total_score;
			this.hundreds = this.ans / 100;
			this.ans -= this.hundreds * 100;
			this.tens = this.ans / 10;
			this.ans -= this.tens * 10;
			this.ones = this.ans;
			this.totalscore_renderer[0].material.mainTexture = this.best_score_texture[this.ones];
			this.totalscore_renderer[1].material.mainTexture = this.best_score_texture[this.tens];
			this.totalscore_renderer[2].material.mainTexture = this.best_score_texture[this.hundreds];
			this.totalscore_renderer[0].transform.localPosition = new UnityEngine.Vector3(2.743881f,-23.65994f,-50.3671f);
			this.totalscore_renderer[1].transform.localPosition = new UnityEngine.Vector3(1.354198f,-23.65994f,-50.3671f);
			this.totalscore_renderer[2].transform.localPosition = new UnityEngine.Vector3(-0.001958847f,-23.65994f,-50.3671f);
			this.totalscore_renderer[2].renderer.enabled = true;
			this.totalscore_renderer[3].renderer.enabled = false;
		}
		else if (this.total_score >= 1000 && this.total_score <= 9999)
		{
			// At the 9999 cap every place gets digit 9.
			this.ans = this.total_score;
			this.thousands = this.ans / 1000;
			this.ans -= this.thousands * 1000;
			this.hundreds = this.ans / 100;
			this.ans -= this.hundreds * 100;
			this.tens = this.ans / 10;
			this.ans -= this.tens * 10;
			this.ones = this.ans;
			this.totalscore_renderer[0].material.mainTexture = this.best_score_texture[this.ones];
			this.totalscore_renderer[1].material.mainTexture = this.best_score_texture[this.tens];
			this.totalscore_renderer[2].material.mainTexture = this.best_score_texture[this.hundreds];
			this.totalscore_renderer[3].material.mainTexture = this.best_score_texture[this.thousands];
			this.totalscore_renderer[0].transform.localPosition = new UnityEngine.Vector3(2.743881f,-23.65994f,-50.3671f);
			this.totalscore_renderer[1].transform.localPosition = new UnityEngine.Vector3(1.354198f,-23.65994f,-50.3671f);
			this.totalscore_renderer[2].transform.localPosition = new UnityEngine.Vector3(-0.001958847f,-23.65994f,-50.3671f);
			this.totalscore_renderer[3].transform.localPosition = new UnityEngine.Vector3(-1.44524f,-23.65994f,-50.3671f);
			// As with best scores, only the thousands renderer is enabled here; lower places keep
			// their earlier state.
			this.totalscore_renderer[3].renderer.enabled = true;
		}
	}

	public virtual void Main()
	{
		return;
	}

}
