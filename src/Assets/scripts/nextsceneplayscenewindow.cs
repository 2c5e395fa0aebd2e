/*
 * Handles the yes and no buttons of the next-scene window by raycasting from the mouse position
 * each frame. A press over a tagged collider shows the pressed texture. A release on yes adds the
 * current score to the saved total for the finished scene, caps the total at 9999, and resets the
 * Shooter and score statics. Half a second later it loads the next level. A release on no moves
 * the window out of view.
 */
using UnityEngine;

public class nextsceneplayscenewindow : MonoBehaviour {
	
	public static int sceneno =1;
	
	public Texture2D[] yes_texture;
	public Renderer yes_renderer;
	private bool is_press_next_scene_btn;
	
	public Texture2D[] no_texture;
	public Renderer no_renderer;
	private int total_score;
	public static float waittimer;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
	
	RaycastHit hit;
		
		
		
	
		// Both button checks run only when the ray hits some collider; a click over empty space is
		// ignored.
		if(Physics.Raycast(ray.origin,ray.direction,out hit))
		{
			
			
			if(Input.GetButtonDown("Fire1"))
			{
				if(hit.collider.tag == "nextsceneplay")
			{
				yes_renderer.renderer.material.mainTexture=yes_texture[1];
			}
				if(hit.collider.tag == "notnowplaynextscene")
				{
					
					no_renderer.renderer.material.mainTexture=no_texture[1];
				}
			}

			if(Input.GetButtonUp("Fire1"))
			{
				
				 if(hit.collider.tag == "nextsceneplay")
			{
				    
				    // For example, if sceneno is 2 the key is "Total Score1". A stored 9500 plus
				    // score.scores of 800 gives 10300, which is then rewritten as 9999.
				    total_score=PlayerPrefs.GetInt("Total Score"+(sceneno-1));
				    
					print("aaaaaaaaaaaaatotal score  = "+total_score+"sceneno"+sceneno);
					
					PlayerPrefs.SetInt("Total Score"+(sceneno-1), (total_score+ score.scores));
					
					total_score=PlayerPrefs.GetInt("Total Score"+(sceneno-1));
					 if(total_score >= 9999)
					   {
					    PlayerPrefs.SetInt("Total Score"+(sceneno-1), 9999);
		                }
					total_score=PlayerPrefs.GetInt("Total Score"+(sceneno-1));
					print("aaaaaaaaaatotal score  = "+total_score);
					is_press_next_scene_btn=true;
					waittimer=0;
					
					Shooter.not_now_open_scene=false;
					Shooter.levelNo=1;
					score.total_can_falldown=0;
					score.scores=0;
					Shooter.total_throw_ball=0;
					Shooter.scoreMultiples=1;
				}
				 if(hit.collider.tag == "notnowplaynextscene")
				{
					
				  this.transform.position=new Vector3(100,23.77863f,-52.66117f);
				   Shooter.not_now_open_scene=false;
				}
				
				
				    
			// Both textures reset on any release while the ray hits a collider.
			no_renderer.renderer.material.mainTexture=no_texture[0];
			yes_renderer.renderer.material.mainTexture=yes_texture[0];}
		
		
		}
		
		
		if(is_press_next_scene_btn)
		{
			waittimer=waittimer + Time.deltaTime;
			// If sceneno is 3, this loads "s3_level1". The call repeats every frame after the 0.5
			// s mark until the scene changes.
			if(waittimer>=.5f)
				  Application.LoadLevel("s"+sceneno+"_level1");
		}
		
	}
}
