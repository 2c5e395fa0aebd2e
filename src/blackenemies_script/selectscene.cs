/*
 * Runs a scene-selection screen that steps through four scenes, indexes 0 to 3, with left and
 * right arrows, and opens the shown scene only if it is unlocked. Each frame Update casts a ray
 * from the pointer. Pressing on a "left" or "right" collider starts a slide coroutine. Releasing
 * on "selectscene" calls select_scene, and dragging sideways tilts this object. After its
 * animations, each coroutine moves current_scene_index, saves it, places the arrows and passes the
 * 1-based scene number to check_lockand_unlock_scene and openScenewindowshow. Those two set
 * can_open_scene, open_scene_no and Shooter's window flag, which decide what a later select_scene
 * loads.
 */
using UnityEngine;
using System.Collections;

public class selectscene : MonoBehaviour {

	public Texture2D[] yes_texture;
	public Renderer[] yes_renderer;
	
	public Texture2D[] no_texture;
	public Renderer[] no_renderer;
	
	public Renderer lock_renderer;
	public Transform lock_gameobject;
	
		public Renderer left_renderer;
	public Renderer right_renderer;
		public Renderer scene_renderer;
		
		public Texture2D[] left_arrow_Texture;
		public Texture2D[] right_arrow_Texture;
		
		public Texture2D[] Scene_normal_Texture;
		public Texture2D[] Scene_rollover_Texture;
		public AudioClip ButtonSound;
	
	 /// <summary>
	 /// Read by select_scene together with open_scene_no; after Start only
	 /// check_lockand_unlock_scene changes either of them.
	 /// </summary>
	 bool can_open_scene = true ;
	
	
	 int current_scene_index;

	public static int   selected_scene_index;
	
	
	float touch_start_x;
	bool  is_touchonscreen;
	bool can_be_moved;
	public GameObject PointerObject;
	public GameObject left,right;
	
	public GUIText  textHints;
	/// <summary>
	/// Point threshold per 0-based scene index; it needs at least four entries because
	/// current_scene_index reaches 3.
	/// </summary>
	public int[]  Score_get_for_next_scene;
	
	bool is_sound_on;
	
	 int unlock_scene;
	 int open_scene_no=1;
	
	public Texture2D[] lock_texture;
	/// <summary>
	/// Cleared when an arrow coroutine starts and set again by that coroutine after about 1.2 s of
	/// animation, so arrow presses in between start nothing.
	/// </summary>
	public bool finish_first;
	public GUITexture  back;

	int total_score;
	int sceneno;
	public int next_scene_no;
	
	public  void Start (){
		 Time.timeScale = 1;
		   Shooter.levelNo=1;
		   total_score=PlayerPrefs.GetInt("Total Score"+1);
		left_renderer.transform.localPosition=new Vector3(-32,-65,50);
		if(PlayerPrefs.GetInt("sound")==0)
		is_sound_on=false;
		else
		is_sound_on=true;
		
		can_open_scene = true;
		
		// Scene 1 is always flagged unlocked, and with open_scene_no defaulting to 1 it can be
		// opened before any arrow is used.
		PlayerPrefs.SetInt("unlockscene"+1,1);
		
		textHints.guiText.text="Points: "+total_score+"/"+Score_get_for_next_scene[0];
		lock_renderer.renderer.enabled=false;
		
		Vector3 lockPosition=lock_renderer.transform.localPosition;
		lockPosition.z=7;
		lock_renderer.transform.localPosition=lockPosition;
		openScenewindowshow(1);
		
		finish_first=true;

}
	
	
	// Main loop
	public void Update (){
	    // All press, release and drag handling below runs only on frames where this ray hits some
	    // collider.
	    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    RaycastHit hit;
    
    if (Physics.Raycast (ray.origin, ray.direction, out hit))
    {
        if (Input.GetButtonDown("Fire1"))
        {
        can_be_moved = false;
        is_touchonscreen = true;
        // Press-time x of the hit point; later frames compare against it to detect a drag.
        touch_start_x=hit.point.x;
        			if(hit.collider.tag=="left")
					{
						if(finish_first)
					{
							StartCoroutine(leftarrow());
								
								finish_first=false;
						}
						
					}
					
					
					if(hit.collider.tag=="right")
					{
						if(finish_first)
					{
							StartCoroutine(rightarrow());
								finish_first=false;
						}
					}
					
					
						if(hit.collider.tag=="selectscene")
					{
						
						 if(is_sound_on)		
						audio.PlayOneShot(ButtonSound);
						
								scene_renderer.material.mainTexture=Scene_rollover_Texture[current_scene_index];
						
					}
        }
        if(Input.GetButtonUp("Fire1"))
        {
        
        	can_be_moved = false;
        	// Releasing always levels the drag tilt back to zero.
        	transform.eulerAngles = new Vector3(0, 0, 0);
        	 is_touchonscreen = false;
					
						if(hit.collider.tag=="selectscene")
					{
						select_scene();
					}
					left_renderer.material.mainTexture=left_arrow_Texture[0];	
							right_renderer.material.mainTexture=right_arrow_Texture[0];	
										scene_renderer.material.mainTexture=Scene_normal_Texture[current_scene_index];
										
        }
        if(is_touchonscreen)
		{
			// A move of more than 5 units either way counts as a drag; e.g. press at x=10 and now
			// at x=16 gives 10-16=-6, below -5.
			if(touch_start_x-hit.point.x>5 || touch_start_x-hit.point.x<-5)
			{
				can_be_moved = true;		
			}
			
		}
		if(can_be_moved)
			{
				// Only hit points strictly between -30 and 30 tilt the object, and the x value
				// becomes the Y angle in degrees, e.g. x=12 turns it 12°.
				if(hit.point.x<30)
				{
					if(hit.point.x>-30)
					{
						transform.eulerAngles = new Vector3(0,hit.point.x,0);  
				}
				}
			}
    }
    
		if(Application.platform==RuntimePlatform.Android){
		if(Input.GetKeyUp(KeyCode.Escape)){
		// On Android, releasing Escape adds a new object with the AdmobInterstitial component
		// before returning to the main menu.
		GameObject AdObj = new GameObject("Admob");
		AdObj.AddComponent("AdmobInterstitial");
			Application.LoadLevel("mainmenu 1");
		}}
    if(Input.touchCount > 0)
    {
        foreach(Touch touch in Input.touches)
        {
                if (touch.phase == TouchPhase.Began)
                {
                   
                 if(back.HitTest(touch.position))
                 {
                 
                 		// The back button raises the main menu's static showAd flag before loading
                 		// the menu.
                 		all_buttns_of_mainmenu.showAd=true;
                 		Application.LoadLevel("mainmenu 1");
                 
                 }
                }
		
		}
    }
	
	}


/// <summary>
/// Shows the pressed left-arrow texture, which Update resets on release, and plays slide-out for 1
/// s, then slide-in for 0.2 s. Only after that does it step back one scene and refresh the lock,
/// arrows and hint text.
/// </summary>
IEnumerator leftarrow()
{


				left_renderer.material.mainTexture=left_arrow_Texture[1];	
				
				if(is_sound_on)		
						audio.PlayOneShot(ButtonSound);
				
				scene_renderer.animation.Play("slide4");
					lock_renderer.animation.Play("slide4");
				yield return new WaitForSeconds(1);
				
				scene_renderer.animation.Play("slide3");
				yield return new WaitForSeconds(0.2f);
					
					
					finish_first=true;
					
					current_scene_index--;	
					
					// Clamped at the first scene: at index 0, pressing left still animates but the
					// index stays 0.
					if(current_scene_index<0)
						
						current_scene_index=0;
							
							PlayerPrefs.SetInt("current_scene_index",current_scene_index);	
							scene_renderer.material.mainTexture=Scene_normal_Texture[current_scene_index];
							
							
							// 1-based scene number used in the "Total Score{n}" and
							// "unlockscene{n}" keys; e.g. index 2 gives scene 3.
							sceneno=current_scene_index+1;
							
							left_renderer.transform.localPosition=new Vector3(-32,-65,50);
							// At scene 1 the left arrow is set to z=50 and at other scenes to z=0.
							if(sceneno==1)
							{
								left_renderer.transform.localPosition=new Vector3(-32,-65,50);
								right_renderer.transform.localPosition=new Vector3(32,-65,0);
								
								
							}
							else if(sceneno==2 || sceneno==3)
							{
								left_renderer.transform.localPosition=new Vector3(-32,-65,0);
								right_renderer.transform.localPosition=new Vector3(32,-65,0);
								
								
							}
							else if( sceneno==4)
							{
								left_renderer.transform.localPosition=new Vector3(-32,-65,0);
								right_renderer.transform.localPosition=new Vector3(32,-65,0);
								
								
							}
					
					total_score=PlayerPrefs.GetInt("Total Score"+sceneno);
					Debug.Log("obtotal_score = "+sceneno);
					check_lockand_unlock_scene(sceneno,total_score);
					
					openScenewindowshow(sceneno);
					
					textHints.guiText.text="Points:"+total_score+"/"+Score_get_for_next_scene[current_scene_index];
					
}



/// <summary>
/// Forward counterpart of leftarrow: same wait of 1 s plus 0.2 s, then the index rises, clamped at
/// 3.
/// </summary>
IEnumerator rightarrow()
{

					if(is_sound_on)		
						audio.PlayOneShot(ButtonSound);
						
						
						scene_renderer.animation.Play("slide2");
					lock_renderer.animation.Play("slide2");
						
						right_renderer.material.mainTexture=right_arrow_Texture[1];
				yield return new WaitForSeconds(1);
						
						scene_renderer.animation.Play("Slide");
							yield return new WaitForSeconds(0.2f);				
					
					
					finish_first=true;
					current_scene_index++;	
					
					if(current_scene_index > 3)
						current_scene_index=3;
					
						PlayerPrefs.SetInt("current_scene_index",current_scene_index);
							scene_renderer.material.mainTexture=Scene_normal_Texture[current_scene_index];	
						
						sceneno=current_scene_index+1;
						
						
						// The arrow at an end of the range gets z=50, which is the left one at
						// scene 1 and the right one at scene 4; scenes in between put both arrows
						// at z=0.
						if(sceneno==1)
							{
							left_renderer.transform.localPosition=new Vector3(-32,-65,50);
							right_renderer.transform.localPosition=new Vector3(32,-65,0);
							
							
						}
							else if(sceneno==2 || sceneno==3)
							{
								
							left_renderer.transform.localPosition=new Vector3(-32,-65,0);
							right_renderer.transform.localPosition=new Vector3(32,-65,0);
							
							
						}
						else if(sceneno==4)
						{
							left_renderer.transform.localPosition=new Vector3(-32,-65,0);
							right_renderer.transform.localPosition=new Vector3(32,-65,50);
							
						}
					total_score=PlayerPrefs.GetInt("Total Score"+sceneno);
					check_lockand_unlock_scene(sceneno,total_score);
					Debug.Log("obtotal_score = "+sceneno);
					
					
					openScenewindowshow(sceneno);
					textHints.guiText.text="Points:"+total_score+"/"+Score_get_for_next_scene[current_scene_index];
					
}



/// <summary>
/// Loads open_scene_no, the scene last found unlocked by check_lockand_unlock_scene; while the
/// shown scene is locked, can_open_scene is false and nothing loads.
/// </summary>
public void  select_scene() {
		
		if(can_open_scene)
        {
        
		Application.LoadLevel("s"+open_scene_no+"_level1");
		}
		 
	}
	
	
/// <summary>
/// If the saved score reaches the threshold, it first flags the next scene unlocked; e.g. scene 2
/// with 500 points and threshold 500 sets "unlockscene3". It then shows or hides the lock by this
/// scene's own flag. The threshold is read by current_scene_index, which both coroutines keep equal
/// to objsceneno-1.
/// </summary>
public void check_lockand_unlock_scene(int objsceneno, int obtotal_score)
{
		
		if(obtotal_score>=Score_get_for_next_scene[current_scene_index])
					{
						next_scene_no=objsceneno+1;
						PlayerPrefs.SetInt("unlockscene"+next_scene_no,1);
					}	
					
					if(PlayerPrefs.GetInt("unlockscene"+objsceneno)==1)
					{
							Vector3 lockPosition=lock_renderer.transform.localPosition;
							lockPosition.z=7;
							lock_renderer.transform.localPosition=lockPosition;
							lock_renderer.renderer.enabled=false;
							
							can_open_scene=true;
							open_scene_no=objsceneno;
					}
					else{
					
					can_open_scene=false;
					lock_renderer.renderer.enabled=true;
					
					lock_renderer.animation.Play("Lock");
					}
}
	
	
	/// <summary>
	/// Shooter's flag becomes true only when the saved score is strictly above the threshold of the
	/// 1-based scene objsceneno; an equal score leaves it false.
	/// </summary>
	public void openScenewindowshow(int objsceneno)
		{
						total_score=PlayerPrefs.GetInt("Total Score"+objsceneno);
					if(total_score<=Score_get_for_next_scene[objsceneno -1])
					
				Shooter.is_show_window_nextsceneopen=false;
				else{
				Shooter.is_show_window_nextsceneopen=true;
				}
					
				}
}
