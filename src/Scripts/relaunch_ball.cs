/*
 * When the ball lands on an object tagged "ground" before five throws are used, it clears
 * Shooter's reposition request and wait timer. It also picks the ball texture: the normal one
 * while fewer than four throws have been made, and ballFinalTexture once four have been made.
 */
using System;
using UnityEngine;
[Serializable]
public class relaunch_ball : MonoBehaviour {
    public Texture2D ballTexture;
    public Texture2D ballFinalTexture;
    public Renderer BallRenderer;
    public virtual void OnCollisionEnter(Collision col) {
        if (Shooter.total_throw_ball < 5) {
            if (col.gameObject.tag == "ground") {
                Shooter.is_demand_for_set_position_of_ball = false;
                Shooter.waittimer = 0;
                if (Shooter.total_throw_ball < 4) {
                    this.BallRenderer.material.mainTexture = this.ballTexture;
                }
                else {
                    this.BallRenderer.material.mainTexture = this.ballFinalTexture;
                }
            }
        }
    }
}
