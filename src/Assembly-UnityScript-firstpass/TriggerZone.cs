/// <summary>
/// Watches one physics object on the table. The first time it drops to y = -15 or below, it counts
/// once as fallen, adds Shooter.scoreMultiples to score.scores and asks score_board to refresh.
/// Collisions play sounds only when the saved sound setting is on. A launcher hit on throw 5 starts
/// a short slow-motion window that Update runs and ends. set_total_score adds the round's score to
/// a per-scene saved total capped at 9999.
/// </summary>
[System.Serializable]
public class TriggerZone : UnityEngine.MonoBehaviour
{
	private int total_score;
	public bool is_collide_with_ground = false;
	public UnityEngine.AudioClip SoundCollisionWithGround;
	public UnityEngine.AudioClip SoundCollisionWithWall;
	public UnityEngine.AudioClip SoundCollisionWithball;
	public bool is_fall_down_from_table = false;
	private bool is_sound_on;
	[System.NonSerialized]
	public static int currentSceneno = 0;
	private bool is_scene_start_with_slow_motion_timer = false;
	private float waittimer = 0;

	public virtual void Start()
	{
		// A missing "sound" key reads as 0, so sound starts off until the preference is set to a
		// non-zero value.
		if (UnityEngine.PlayerPrefs.GetInt("sound") == 0)
		{
			this.is_sound_on = false;
		}
		else
		{
			this.is_sound_on = true;
		}
		return;
	}

	public virtual void Update()
	{
		// The flag makes each object count once, even though it stays below -15 on later frames.
		if ((base.transform.position.y <= -15) && (this.is_fall_down_from_table == false))
		{
			this.is_fall_down_from_table = true;
			score.total_can_falldown++;
			score.scores += Shooter.scoreMultiples;
			UnityEngine.GameObject.Find("score_board").gameObject.SendMessage("showscore");
		}
		if (this.is_scene_start_with_slow_motion_timer == true)
		{
			// timeScale 0.25 also scales deltaTime, so the 0.5 threshold is scaled time, about 2
			// real seconds.
			UnityEngine.Time.timeScale = 0.25f;
			this.waittimer += UnityEngine.Time.deltaTime;
			if (this.waittimer >= 0.5f)
			{
				UnityEngine.Time.timeScale = 1;
				this.is_scene_start_with_slow_motion_timer = false;
				this.waittimer = 0;
			}
		}
		return;
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision col)
	{
		// The ground sound plays only on the first ground contact; later ground hits are silent.
		if ((this.is_collide_with_ground == false) && (col.transform.tag == "ground"))
		{
			if (this.is_sound_on == true)
			{
				this.audio.PlayOneShot(this.SoundCollisionWithGround);
			}
			this.is_collide_with_ground = true;
		}
		if (col.transform.tag == "launcher")
		{
			if (this.is_sound_on == true)
			{
				this.audio.PlayOneShot(this.SoundCollisionWithball);
			}
			if (Shooter.total_throw_ball == 5)
			{
				this.is_scene_start_with_slow_motion_timer = true;
			}
		}
		return;
	}

	public virtual void set_total_score()
	{
		this.total_score = UnityEngine.PlayerPrefs.GetInt("Total Score" + TriggerZone.currentSceneno);
		UnityEngine.PlayerPrefs.SetInt("Total Score" + TriggerZone.currentSceneno, this.total_score + score.scores);
		this.total_score = UnityEngine.PlayerPrefs.GetInt("Total Score" + TriggerZone.currentSceneno);
		// Clamps the saved total; e.g. 9990 + 15 = 10005 is overwritten with 9999.
		if (this.total_score >= 9999)
		{
			UnityEngine.PlayerPrefs.SetInt("Total Score" + TriggerZone.currentSceneno, 9999);
		}
	}

	public virtual void Main()
	{
		return;
	}

}
