/*
 * Drives the main menu's GUITexture buttons from touch input. Start loads or seeds the "music" and
 * "sound" keys into this class's own static flags and slows game time. Each frame, Update repaints
 * the music and sound textures from those flags. A touch that begins over a button shows its
 * pressed texture and beeps, and music and sound toggle right away. A touch that ends over a
 * button runs that button's action. No touch is handled while is_credit_window_show is set.
 */
using UnityEngine;
using System.Collections;

public class all_buttns_of_mainmenu : MonoBehaviour {
	
	public GUITexture play,more,credit,music,sound,gift,back,video;
	/// <summary>
	/// Index 0 of each array is the normal or on look and index 1 is the pressed or off look, so
	/// each array needs two entries.
	/// </summary>
	public Texture2D[] play_texture,more_texture,credit_texture,music_texture,sound_texture,gift_texture,back_texture,video_texture;
	public GameObject gameCredits;
	public static bool creditOn;
	public GameObject unityAd;
	public AudioClip beep;
	bool is_go_back=true;
	/// <summary>
	/// These are separate from the same-named statics in MusicButton and SoundButton; they agree
	/// only through the shared PlayerPrefs keys.
	/// </summary>
	public static bool is_music_on=true,is_sound_on=true;
	public static bool showAd =true;
	public static bool is_credit_window_show;
	public static bool is_first_time_move_btns=true;
	// Use this for initialization
	void Start () {
		print("C"+creditOn);
		// Scaled time runs at 55 percent until some script changes it. Scaled timers such as
		// WaitForSeconds and Time.deltaTime sums then take longer in real time: 0.5 s of
		// WaitForSeconds lasts about 0.91 s.
		Time.timeScale = .55f;
		
		PlayerPrefs.SetInt("first_time_activity_start",0);
			is_go_back=true;
			if(PlayerPrefs.GetInt("is_first_time_game_install_music") == 0)
			{
				PlayerPrefs.SetInt("music", 1);
				PlayerPrefs.SetInt("is_first_time_game_install_music", 1);
			}
			if(PlayerPrefs.GetInt("music") == 0)
			{
				is_music_on=false;
				music.texture=music_texture[1];
			}
			else
			{
				is_music_on=true;
			     music.texture=music_texture[0];
			}
			
			
			 if(PlayerPrefs.GetInt("is_first_time_game_install_sound") == 0)
			{
				PlayerPrefs.SetInt("sound", 1);
				PlayerPrefs.SetInt("is_first_time_game_install_sound", 1);
			}
			if(PlayerPrefs.GetInt("sound") == 0)
			{
				is_sound_on=false;
				sound.texture=sound_texture[1];
			}
			else
			{
				is_sound_on=true;
			    sound.texture=sound_texture[0];
			}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if(is_music_on)
			music.texture=music_texture[0];
			else
			music.texture=music_texture[1];
		
		if(is_sound_on)
			sound.texture=sound_texture[0];
			else
			sound.texture=sound_texture[1];
		
		
		
		
		{	
				if (Input.touchCount > 0  && (!is_credit_window_show)) {
				foreach (Touch touch in Input.touches) {
				
				 if (touch.phase == TouchPhase.Began) {
					
						
						// This is an else-if chain, so where buttons overlap, only the first one
						// in this order reacts to the touch.
						if (play.HitTest(touch.position)) {
							if(PlayerPrefs.GetInt("sound") == 1)
							{
								audio.PlayOneShot(beep);
							}
							play.texture=play_texture[1];
							
						}
						else if(more.HitTest(touch.position))
						{
							if(PlayerPrefs.GetInt("sound") == 1)
							{
								audio.PlayOneShot(beep);
							}
							more.texture=more_texture[1];
						}
						else if(credit.HitTest(touch.position))
						{
							if(PlayerPrefs.GetInt("sound") == 1)
							{
								audio.PlayOneShot(beep);
							}
							credit.texture=credit_texture[1];
						}
						else if (music.HitTest(touch.position)) {
							
							if(PlayerPrefs.GetInt("sound") == 1)
							{
								audio.PlayOneShot(beep);
							}
							if (is_music_on) {
									is_music_on = false;
									music.texture = music_texture[1];
									PlayerPrefs.SetInt("music", 0);
								}

								else {
									is_music_on = true;
									music.texture = music_texture[0];
									PlayerPrefs.SetInt("music", 1);
								}
						}
						
						else if (sound.HitTest(touch.position)) {
							// No sound-key check is made here. Turning sound on always beeps at
							// once as feedback, and turning it off stays silent.
							if (is_sound_on) {
									is_sound_on = false;
									sound.texture = sound_texture[1];
									PlayerPrefs.SetInt("sound", 0);
								}

								else 
								{
									is_sound_on = true;
									sound.texture = sound_texture[0];
									PlayerPrefs.SetInt("sound", 1);
									audio.PlayOneShot(beep);
								}
						}
						
						else if(gift.HitTest(touch.position))
						{
							if(PlayerPrefs.GetInt("sound") == 1)
							{
								audio.PlayOneShot(beep);
							}
							gift.texture=gift_texture[1];
						}
						
						else if(video.HitTest(touch.position))
						{
							if(PlayerPrefs.GetInt("sound") == 1)
							{
								audio.PlayOneShot(beep);
							}
							video.texture=video_texture[1];
							
							
						}
						
						else if(back.HitTest(touch.position))
						{
							if(PlayerPrefs.GetInt("sound") == 1)
							{
								audio.PlayOneShot(beep);
							}
							back.texture=back_texture[1];
						}
						
					}
					 // The Ended branch runs action buttons only; music and sound already toggled
					 // when the touch began.
					 if (touch.phase == TouchPhase.Ended) {
				   
						if ( play.HitTest(touch.position)) {
							Application.LoadLevel("select scene");
						}
						else if(more.HitTest(touch.position))
						{
						           Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games+Studio");
						}
						else if(credit.HitTest(touch.position))
						{
							   
					    // The credit button only sets the "share" key to 1 here; other scripts
					    // would have to read it.
					    PlayerPrefs.SetInt("share",1);
						}
						
						else if(gift.HitTest(touch.position))
						{
						    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.can.knockdown.striker.free");
						}
						
						else if(video.HitTest(touch.position))
						{
							   // Activating this object is the video button's whole action.
							   unityAd.SetActive(true);
						}
						
			           // These five textures go back to normal on any touch end, even one that
			           // lands outside every button.
			           gift.texture=gift_texture[0];
					   play.texture=play_texture[0];
					   more.texture=more_texture[0];
					   credit.texture=credit_texture[0];
			           back.texture=back_texture[0];
					}
				
				}
				}
     }
	}
	
	/// <summary>
	/// After a 0.5 s scaled-time wait, clears both credit flags so that menu touches and
	/// throw_stones' scene reload work again.
	/// </summary>
	IEnumerator resetbtn()
	{
		yield return new WaitForSeconds(.5f);
		is_credit_window_show = false;
		creditOn = false;
	}
}
