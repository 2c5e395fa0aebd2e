/*
 * Bonus object. When the launcher ball hits it, it spawns a particle effect and gives back up to
 * two throws by lowering Shooter.total_throw_ball. It then tells the "score_board" object to run
 * throw_stone and replaces itself with an ExtraEffect body launched straight up.
 */
using System;
using UnityEngine;
[Serializable]
public class onCollison_enter_extra_chance_ : MonoBehaviour {
    public Transform particals_system;
    private Transform theClonedExplosion;
    public Transform ob_partical_position;
    public Rigidbody ExtraEffect;
    public virtual void OnCollisionEnter(Collision col) {
        if (col.gameObject.tag == "launcher") {
            theClonedExplosion = (Transform)Instantiate(this.particals_system, this.ob_partical_position.transform.position, Quaternion.Euler(0f, 180f, 0f));
            // Two guarded decrements keep the count from going below zero: 1 ends at 0, and 3 ends
            // at 1.
            if (Shooter.total_throw_ball > 0) {
                Shooter.total_throw_ball--;
            }
            if (Shooter.total_throw_ball > 0) {
                Shooter.total_throw_ball--;
            }
            GameObject.Find("score_board").gameObject.SendMessage("throw_stone");
            Destroy(this.gameObject);
            // This still runs after Destroy because Unity removes the object only at the end of
            // the frame.
            var go = (Rigidbody)Instantiate(this.ExtraEffect, this.ob_partical_position.transform.position, Quaternion.Euler(0f, 180f, 0f));
            go.velocity = (100f) * Vector3.up;
        }
    }
}
