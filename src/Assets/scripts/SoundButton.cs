/*
 * Toggles the sound-effects setting from a GUITexture button, by mouse release or by a touch that
 * ends over it. It writes 1 or 0 under the "sound" PlayerPrefs key and mirrors that in the static
 * is_sound_on flag. Start seeds the key to 1 on first install, and Update repaints the texture
 * from the flag each frame. Its own beep reads the same key, so after the button is switched off,
 * later hovers and touches are silent.
 */
using UnityEngine;

public class SoundButton : MonoBehaviour {
	
	public string buttonName;
	
	
	public Texture2D SoundOn;
	public Texture2D SoundOff;
	
	
	
	public GUITexture gui_texture;
	
	public AudioClip beep;
	
	/// <summary>
	/// Shared by every SoundButton instance, which all show the same state.
	/// </summary>
	public static bool is_sound_on=true;
	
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
		
	   
		// With touches present, the toggle is skipped here so that only the TouchPhase.Ended
		// branch in Update flips it.
		if(Input.touchCount == 0)
		if(is_sound_on)
	        {
				 is_sound_on=false;
		         gui_texture.texture=SoundOff;
				 PlayerPrefs.SetInt("sound",0);
			}
			else
			{
				 is_sound_on=true;
				gui_texture.texture=SoundOn;
				PlayerPrefs.SetInt("sound",1);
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
		if(PlayerPrefs.GetInt("is_first_time_game_install_sound") == 0)
		{
			PlayerPrefs.SetInt("sound", 1);
			PlayerPrefs.SetInt("is_first_time_game_install_sound", 1);
		}
		if(PlayerPrefs.GetInt("sound") == 0)
			{
				is_sound_on=false;
				gui_texture.texture=SoundOff;
			}
			else
			{
				is_sound_on=true;
			     gui_texture.texture=SoundOn;
			}
		
	}
	
	void Update()
	{
		if(is_sound_on)
			gui_texture.texture=SoundOn;
			else
			gui_texture.texture=SoundOff;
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
						
						
					
		           if(is_sound_on)
	               {
				     is_sound_on=false;
		             gui_texture.texture=SoundOff;
				     PlayerPrefs.SetInt("sound",0);
					}
				 	else
					{
				 		is_sound_on=true;
				    	gui_texture.texture=SoundOn;
				        PlayerPrefs.SetInt("sound",1);
					}
					}
			
			}
		 }
	}
}
