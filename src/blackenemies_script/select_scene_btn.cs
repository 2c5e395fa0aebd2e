/*
 * Starts a scene's first level when this button is clicked or touched, but only if that scene is
 * unlocked. select_scene rereads the stored current_scene_index, copies it into the static
 * selected_scene_index, and loads "s{index+1}_level1" only when the "unlockscene{index+1}"
 * preference equals 1. Update also quits the app on Android while Escape is held.
 */
using UnityEngine;

public class select_scene_btn : MonoBehaviour
{
	public GUITexture gui_texture;
    public GUITexture select_scene_gui_texture;
    public AudioClip beep;

	 int current_scene_index;

	/// <summary>
	/// Shared static, overwritten on every select_scene call even when the scene is locked and
	/// nothing loads.
	/// </summary>
	public static int selected_scene_index;
	int unlock_scene;

	public void  Start (){
		
		current_scene_index=PlayerPrefs.GetInt("current_scene_index");	
        unlock_scene=PlayerPrefs.GetInt("unlock_scene");	
	}

public void OnMouseUp() 
{
  
     select_scene(); 
 }


	  public void select_scene() {
	  
			current_scene_index=PlayerPrefs.GetInt("current_scene_index");	

			selected_scene_index=current_scene_index;	
			
			Debug.Log("unlock_scene = "+unlock_scene);
	             if(PlayerPrefs.GetInt("unlockscene"+(selected_scene_index+1))==1)
	             Application.LoadLevel("s"+(selected_scene_index+1)+"_level1");
	
}
	
	
    // Main loop 
	 public void Update() {
    if(Input.touchCount > 0)
    {
        foreach(Touch touch in Input.touches)
        {
              if (touch.phase == TouchPhase.Ended)
                {
                   if(gui_texture.HitTest(touch.position))
                   {
                   select_scene(); 
                   }
                  }
		}
    }
    if (Application.platform == RuntimePlatform.Android) {
		  if (Input.GetKey (KeyCode.Escape)) {
                Application.Quit ();
          }
     } 
}
}
