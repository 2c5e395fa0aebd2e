/*
 * Hover and tap handler for the "credit" and "more" GUITexture buttons. A hover or touch start
 * shows the rollover texture and beeps if the "sound" key is 1. A release over the button shows
 * the normal texture again and runs the action. The credit action sends credit_menu_call to the
 * object named "credits", and the more action opens a web page.
 */
using UnityEngine;

public class moreandcreadit : MonoBehaviour {
	
	public string buttonName;
	
	
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	
	
	public GUITexture gui_texture;
	
	public AudioClip ButtonSound;
	/// <summary>
	/// Start sets is_sound_on from the "sound" key; beeps here read the key directly instead.
	/// </summary>
	public static bool is_sound_on=true,is_music_on=true;
	public GameObject gameobject_mainmenu;
	
	public static float waittimer;
	void OnMouseEnter()
	{
		
		gui_texture.texture = rollOverTexture;
		if(PlayerPrefs.GetInt("sound") == 1)
		{
			
			
			audio.PlayOneShot(ButtonSound);
		}
		
		
		
		
		print("PlayerPrefs.GetInt(sound)=  " +PlayerPrefs.GetInt("sound"));
	}
	
	void OnMouseExit()
	{
		gui_texture.texture = normalTexture;
		
	}
	void OnMouseUp()
	{
		
		if(buttonName == "credit")
		{
		  // SendMessage calls any credit_menu_call method on that object's components, such as
		  // crdit's. GameObject.Find returns null if no active object has that name.
		  GameObject.Find("credits").gameObject.SendMessage("credit_menu_call");
		}
		
		if(buttonName == "more")
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=examplestudio.example");
		}
	}
	
	void Start()
	{
		
		
		
		
			
			if(PlayerPrefs.GetInt("sound") == 0)
			{
				is_sound_on=false;
				
			}
			else
			{
				is_sound_on=true;
			}
		
	}
	
	void Update()
	{
		
		if (Input.touchCount > 0) {
			
			foreach (Touch touch in Input.touches) {
				
				
				
				if (touch.phase == TouchPhase.Began && (gui_texture.HitTest (touch.position))) {
					
					
					
					
					
		              gui_texture.texture = rollOverTexture;
					
					if(PlayerPrefs.GetInt("sound") == 1)
			       {
				
				
				    audio.PlayOneShot(ButtonSound);
			       }
						
		}
				
				
				
				if (touch.phase == TouchPhase.Ended && (gui_texture.HitTest (touch.position)))
				    {
					
		gui_texture.texture = normalTexture;
					
					if(buttonName == "credit")
					{
					  GameObject.Find("credits").gameObject.SendMessage("credit_menu_call");
					}
					
					if(buttonName == "more")
					{
					
						Application.OpenURL("https://play.google.com/store/apps/developer?id=examplestudio.example");
					}
					}
				
				// A finger dragging over the button drops the rollover look without running the
				// action.
				if (touch.phase == TouchPhase.Moved && (gui_texture.HitTest (touch.position))){
					
					
				
				 gui_texture.texture = normalTexture;
				 
				}
			
			}
		 }
	}
}
