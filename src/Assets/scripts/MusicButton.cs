/*
 * Toggles the music setting from a GUITexture button, either on mouse release or on a touch that
 * ends over it. It stores 1 or 0 under the "music" PlayerPrefs key and keeps the static
 * is_music_on flag in step. Start sets the key to 1 on first install and loads the flag. Update
 * then copies the flag onto the texture every frame, so any change to is_music_on also changes how
 * the button looks. A beep plays on hover or touch start only while the "sound" key is 1.
 */
using UnityEngine;

public class MusicButton : MonoBehaviour {
	
	public string buttonName;
	
	
	public Texture2D MusicOn;
	public Texture2D MusicOff;
	
	
	
	public GUITexture gui_texture;
	
	public AudioClip beep;
	
	/// <summary>
	/// Static, so every MusicButton shares one on or off state, and each instance redraws from it
	/// in Update.
	/// </summary>
	public static bool is_music_on=true;
	
	public static float waittimer;
	void OnMouseEnter()
	{
		if(PlayerPrefs.GetInt("sound") == 1)
		{
		        audio.PlayOneShot(beep);
		}
	
	   
	}
	
	void OnMouseExit()
	{
		
	}
	void OnMouseUp()
	{
		
	   
		// This nested if guards only the toggle, which is left to Update's TouchPhase.Ended branch
		// whenever touches exist. The buttonName checks below still run in either case.
		if(Input.touchCount == 0)
		if(is_music_on)
	        {
				 is_music_on=false;
		         gui_texture.texture=MusicOff;
				 PlayerPrefs.SetInt("music",0);
			}
			else
			{
				 is_music_on=true;
				gui_texture.texture=MusicOn;
				PlayerPrefs.SetInt("music",1);
			}
		
		
		
		if(buttonName == "play")
		{
			Application.LoadLevel("select scene");
		}
		if(buttonName == "gift")
		{
			Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_SECTION_ID");
		}
		
	}
	
	void Start()
	{
		// A zero first-install flag means the "music" key has not been seeded yet, so music starts
		// on.
		if(PlayerPrefs.GetInt("is_first_time_game_install_music") == 0)
		{
			PlayerPrefs.SetInt("music", 1);
			PlayerPrefs.SetInt("is_first_time_game_install_music", 1);
		}
		if(PlayerPrefs.GetInt("music") == 0)
			{
				is_music_on=false;
				gui_texture.texture=MusicOff;
			}
			else
			{
				is_music_on=true;
			    gui_texture.texture=MusicOn;
			}
		
	}
	
	void Update()
	{
		if(is_music_on)
	       gui_texture.texture=MusicOn;
		 else
		   gui_texture.texture=MusicOff;
		
		if (Input.touchCount > 0) {
			
			foreach (Touch touch in Input.touches) {
				
				
				
				if (touch.phase == TouchPhase.Began && (gui_texture.HitTest (touch.position))) {
					
					if(PlayerPrefs.GetInt("sound") == 1)
			        {
				
				
				    audio.PlayOneShot(beep);
			        }
					
					
									
		}
				
				
				
				if (touch.phase == TouchPhase.Ended && (gui_texture.HitTest (touch.position)))
				    {
					

		           if(is_music_on)
	               {
				     is_music_on=false;
		             gui_texture.texture=MusicOff;
				     PlayerPrefs.SetInt("music",0);
					}
				 	else
					{
				 		is_music_on=true;
				    	gui_texture.texture=MusicOn;
				        PlayerPrefs.SetInt("music",1);
					}
					}
			
			}
		 }
	}
}
