/*
 * Slides the object named "new_ball" left by 0.1 units every frame until its x is 0 or less, then
 * stops. The static flag records whether sliding still runs, and reset_position_of_ball moves the
 * ball to posCam1 only after sliding has stopped.
 */
using UnityEngine;

public class setballmovements : MonoBehaviour {
public Transform posCam1;
public Transform posCam2;
public Transform positionCurrent;
public GameObject object_position;
public float speedAdjust;	
	public static bool is_setposition_of_ball=true;

	public void Start () {
		is_setposition_of_ball=true;
	}
	
	public void moveball()
	{
	
	if(is_setposition_of_ball)
	{
		Vector3 ballPosition=GameObject.Find("new_ball").transform.position;
		// The step is fixed per frame, not scaled by time, so the slide speed follows the frame
		// rate.
		ballPosition.x=GameObject.Find("new_ball").transform.position.x-0.1f;
		GameObject.Find("new_ball").transform.position=ballPosition;
	 	if(GameObject.Find("new_ball").transform.position.x<=0)
	 	{
	 	is_setposition_of_ball=false;
		}
		
		}
	
	
	}
	
	public void Update () 
	{
		moveball();
	}

	
	public void reset_position_of_ball()
	{
	
	if(!is_setposition_of_ball)
	{
	
		GameObject.Find("new_ball").transform.position=posCam1.position;
	}
	
		
	}
}
