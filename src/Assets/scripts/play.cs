/*
 * Runs a "play" or "gift" GUITexture button that blinks between its rollover and normal textures.
 * It starts its action on mouse release or on a touch that ends over it, beeping first while the
 * "sound" key is 1. Hover sets the rollover texture, but the blink logic in Update overrides it
 * every frame.
 */
using UnityEngine;

public class play : MonoBehaviour {
	
	public string buttonName;
	
	
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	
	
	
	public GUITexture gui_texture;
	
	public AudioClip beep;
	
	public static bool is_sound_on=true,is_music_on=true;
	
	/// <summary>
	/// Static, so every play instance adds deltaTime to this one timer each frame.
	/// </summary>
	public static float waittimer;
	void OnMouseEnter()
	{
		
		gui_texture.texture = rollOverTexture;
		if(PlayerPrefs.GetInt("sound") == 1)
		{
			audio.PlayOneShot(beep);
		}
		
		
		
		
		print("PlayerPrefs.GetInt(sound)=  " +PlayerPrefs.GetInt("sound"));
	}
	
	void OnMouseExit()
	{
		gui_texture.texture = normalTexture;
		
	}
	void OnMouseUp()
	{
		
		if(PlayerPrefs.GetInt("sound") == 1)
		audio.PlayOneShot(beep);
		if(buttonName == "play")
		{
			Application.LoadLevel("select scene");
		}
		if(buttonName == "gift")
		{
			Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_GIFT_SECTION_ID");
		}
	}
	
	void Start()
	{
		
		
	}
	
	void Update()
	{
		waittimer=waittimer +  Time.deltaTime;
		
		// Every frame sets game speed to a quarter. A blink cycle is 1 scaled second, which is
		// about 4 real seconds: roughly 2 s showing the rollover texture and then 2 s normal,
		// after which waittimer goes back to 0.
		Time.timeScale = .25f;
		
		if(!(waittimer>0.5f))
		{
			gui_texture.texture = rollOverTexture;
		}
		if((waittimer>0.5f) && !(waittimer>1))
			{
			  gui_texture.texture = normalTexture;
		  }
		if(waittimer>1)
		{
			
			waittimer=0;
		}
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
					
		
		
		
		if(buttonName == "play")
		{
			Application.LoadLevel("select scene");
		}
		if(buttonName == "gift")
		{
			Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_GIFT_SECTION_ID");
		}
					}
			
			}
		 }
	}
}
