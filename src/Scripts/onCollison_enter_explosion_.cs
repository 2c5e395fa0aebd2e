/*
 * Explosive object. When something tagged "launcher" hits it, it spawns a particle effect and
 * pushes every rigidbody tagged "can", "extra", "Explosion_can" or "launcher" with an explosion
 * force centred on itself, then destroys itself.
 */
using System;
using UnityEngine;
[Serializable]
public class onCollison_enter_explosion_ : MonoBehaviour {
    public float power;
    public float radius;
    public float upModifier;
    public Transform particals_system;
    private Transform theClonedExplosion;
    public Transform ob_partical_position;
    public virtual void add_explosion() {
        // This is the blast centre shared by all four force loops.
        var position = this.transform.position;
        theClonedExplosion = (Transform)Instantiate(this.particals_system, this.ob_partical_position.transform.position, this.transform.rotation);
        // With a positive radius, tagged bodies farther away than radius are found but get no
        // force.
        foreach (GameObject can in GameObject.FindGameObjectsWithTag("can")) can.rigidbody.AddExplosionForce(this.power, position, this.radius, this.upModifier);
        foreach (GameObject extra in GameObject.FindGameObjectsWithTag("extra")) extra.rigidbody.AddExplosionForce(this.power, position, this.radius, this.upModifier);
        foreach (GameObject explosive in GameObject.FindGameObjectsWithTag("Explosion_can")) explosive.rigidbody.AddExplosionForce(this.power, position, this.radius, this.upModifier);
        foreach (GameObject ball in GameObject.FindGameObjectsWithTag("launcher")) ball.rigidbody.AddExplosionForce(this.power, position, this.radius, this.upModifier);
        Destroy(this.gameObject);
    }
    public virtual void OnCollisionEnter(Collision col) {
        if (col.gameObject.tag == "launcher") {
            this.add_explosion();
            // From the fifth thrown ball on, a hit here sets Shooter's flag saying the last ball
            // struck a can.
            if (Shooter.total_throw_ball >= 5) {
                Shooter.is_last_ball_collide_with_any_can = true;
            }
        }
    }
}
