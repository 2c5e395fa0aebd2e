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
    public onCollison_enter_explosion_() {
    }
    public virtual void add_explosion() {
        var position = this.transform.position;
        theClonedExplosion = (Transform)Instantiate(this.particals_system, this.ob_partical_position.transform.position, this.transform.rotation);
        {
            GameObject[] tempArray = GameObject.FindGameObjectsWithTag("can");
            int tempInt = 0;
            for ( ; tempInt < tempArray.Length; tempInt++) tempArray[tempInt].rigidbody.AddExplosionForce(this.power, position, this.radius, this.upModifier);
        }
        {
            GameObject[] tempArray_0 = GameObject.FindGameObjectsWithTag("extra");
            int tempInt_0 = 0;
            for ( ; tempInt_0 < tempArray_0.Length; tempInt_0++) tempArray_0[tempInt_0].rigidbody.AddExplosionForce(this.power, position, this.radius, this.upModifier);
        }
        {
            GameObject[] tempArray_1 = GameObject.FindGameObjectsWithTag("Explosion_can");
            int tempInt_1 = 0;
            for ( ; tempInt_1 < tempArray_1.Length; tempInt_1++) tempArray_1[tempInt_1].rigidbody.AddExplosionForce(this.power, position, this.radius, this.upModifier);
        }
        {
            GameObject[] tempArray_2 = GameObject.FindGameObjectsWithTag("launcher");
            int tempInt_2 = 0;
            for ( ; tempInt_2 < tempArray_2.Length; tempInt_2++) tempArray_2[tempInt_2].rigidbody.AddExplosionForce(this.power, position, this.radius, this.upModifier);
        }
        UnityEngine.Object.Destroy(this.gameObject);
    }
    public virtual void OnCollisionEnter(Collision col) {
        if (col.gameObject.tag == "launcher") {
            this.add_explosion();
            if (Shooter.total_throw_ball >= 5) {
                Shooter.is_last_ball_collide_with_any_can = true;
            }
        }
    }
}
