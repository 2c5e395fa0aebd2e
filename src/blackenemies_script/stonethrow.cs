/*
 * Once, on start, spawns a copy of projectile at this object's position and rotation and pushes it
 * along world +Z, then sets its velocity to projectileSpeed along +Z.
 */
using UnityEngine;

public class stonethrow : MonoBehaviour {

	public float power = 1000;
	public Rigidbody projectile;
	public float projectileSpeed = 20;

	public void Start () {
	    Rigidbody clone = (Rigidbody)Instantiate(projectile,transform.position, transform.rotation);
		clone.AddForce(new Vector3(0, 0, 1) * power);
		clone.velocity=new Vector3(0, 0, 1) * projectileSpeed;
	}
	
	// Update is called once per frame
	public void Update () {
		
		
	}
}
