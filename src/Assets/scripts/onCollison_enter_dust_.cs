/*
 * Spawns the particle prefab at ob_partical_position whenever a "launcher"-tagged object hits this
 * one. From the fifth throw on, it also flags that the last ball hit a can.
 */
using UnityEngine;

public class onCollison_enter_dust_ : MonoBehaviour {
	
	public Transform particals_system;
		
	public Transform ob_partical_position;
	
	private Transform theClonedExplosion;



void OnCollisionEnter(Collision col) {
	
	if(col.gameObject.tag == "launcher")
	{
		  theClonedExplosion = Instantiate(particals_system,ob_partical_position.transform.position, this.transform.rotation) as Transform;
	   
		if(Shooter.total_throw_ball >=5)
		   Shooter.is_last_ball_collide_with_any_can=true;
	}
	
}

}
