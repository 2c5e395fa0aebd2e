/*
 * Launches one ball from a random start point toward its paired end point, with randomly chosen
 * force, lift and texture. It counts scaled time and loads "mainmenu 1" once more than 6 s have
 * passed. Both the launch and the countdown pause while the credits model is showing, and the
 * reload also waits while all_buttns_of_mainmenu.creditOn is set.
 */
using UnityEngine;

public class throw_stones : MonoBehaviour {
	
	public Transform[] StartingPosition;
	public Transform[] EndingPosition;
	
	public int[] Power;
	public int[] speed;
	public Rigidbody projectile;
	
	private float waittimer;
	
	public static float timer;
	
	
	private int random;
	private int random_powerandspeed;
	private bool is_shoot_ball=false;
	
	
	public Texture2D[] simple_ball_texture;
	
	public GameObject _light;
	// Use this for initialization
	void Start () 
	{
	  waittimer=0;
	  timer =0;
	 is_shoot_ball=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!crdit.is_credit_model_show)
		{
	    waittimer=waittimer +  Time.deltaTime;
	if(waittimer>6)
		{
		
		if(!(all_buttns_of_mainmenu.creditOn))
		{
		waittimer=0;
		
		Application.LoadLevel("mainmenu 1");
		}
		Debug.Log("random ="+ (random));
	}
	
	if(!is_shoot_ball)
	{
		// Range(0,6) returns 0 to 5, so StartingPosition and EndingPosition need six entries. A
		// second draw indexes Power, speed and simple_ball_texture, so those also need six.
		random=UnityEngine.Random.Range(0,6); 
		is_shoot_ball=true;
		Rigidbody clone;
	      clone = Instantiate(projectile, StartingPosition[random].position , Quaternion.identity) as Rigidbody;
		
		random_powerandspeed=UnityEngine.Random.Range (0,6);
		
	       		    	clone.AddForce((EndingPosition[random].position-StartingPosition[random].position) * Power[random_powerandspeed]);
		clone.velocity = speed[random_powerandspeed] * new Vector3(0,1,0);
		
		clone.renderer.material.mainTexture=simple_ball_texture[random_powerandspeed];
		
		
		
	}
	
	
		}
		
		// The static timer counts up to 1 and then stops; crdit sets it back to 0 when the credits
		// close.
		if(!(timer>=1))
		{
			timer = timer + Time.deltaTime;
			
			
		}
		
		
	}
	
	
}
