/*
 * Turns a drag on the ball into launch settings. While the button is held after pressing on the
 * object tagged "newball", Update adds up the hold time, moves "new_ball" sideways to the
 * pointer's x, and spins it in the drag direction. When not held, set_speedandpower maps the
 * elapsed time to the static definespeed, definepower and timer_for_next_ball, and the timer is
 * reset. Nothing runs while onbackpress.is_back_press is set or when the pointer ray hits no
 * collider.
 */
using System;
using UnityEngine;
[Serializable]
public class throw_ball_calculation : MonoBehaviour {
    /// <summary>
    /// Seconds the button has been held on the ball; it is reset to 0 every frame it is not held.
    /// </summary>
    private float timer;
    [NonSerialized]
    public static bool islaunch_ball;
    [NonSerialized]
    public static float definespeed;
    [NonSerialized]
    public static float definepower;
    [NonSerialized]
    public static float timer_for_next_ball;
    public float speed = 25f;
    public float power = 140f;
    [NonSerialized]
    public static int click;
    public AudioClip swapslow;
    public AudioClip swapmediumslow;
    public AudioClip swapfast;
    public AudioClip swapmediumfast;
    public float rotationSpeed = 100f;
    /// <summary>
    /// Pointer x from the previous frame, used to tell which way the drag is moving.
    /// </summary>
    public float hittingbb;
    public virtual void Start() {
        this.timer = 0;
        throw_ball_calculation.islaunch_ball = false;
    }
    public virtual void Update() {
        if (!onbackpress.is_back_press) {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            var hit = new RaycastHit();
            if (Physics.Raycast(ray.origin, ray.direction, out hit)) {
                // This flag is set only by a press further down, so the press frame itself takes
                // the else branch and timing starts on the next frame.
                if (throw_ball_calculation.islaunch_ball) {
                    this.timer += Time.deltaTime;
                    var taphitting = hit.point.x;
                    if (hit.collider.tag == "newball") {
                        // Only x follows the pointer, and only while the pointer is over the ball;
                        // y and z stay where they are.
                        var tempPos = GameObject.Find("new_ball").transform.position;
                        tempPos.x = taphitting;
                        GameObject.Find("new_ball").transform.position = tempPos;
                    }
                    Debug.Log("hitting" + taphitting);
                    // Moving left (a smaller x) spins the ball positively about z, and moving
                    // right spins it negatively; no movement gives no spin. At rotationSpeed 100
                    // and a 0.02 s frame, each step is 2 degrees.
                    if (taphitting < this.hittingbb) {
                        GameObject.Find("new_ball").transform.Rotate(new Vector3(0, 0, this.rotationSpeed * Time.deltaTime));
                    }
                    if (taphitting > this.hittingbb) {
                        GameObject.Find("new_ball").transform.Rotate(new Vector3(0, 0, -this.rotationSpeed * Time.deltaTime));
                    }
                    this.hittingbb = hit.point.x;
                    Debug.Log("hittingbb" + this.hittingbb);
                }
                else {
                    // This runs every frame the button is not held. The values for the measured
                    // hold therefore apply on the release frame; on later frames timer is 0 and
                    // the 0.5 s row is written again.
                    this.set_speedandpower();
                    this.timer = 0;
                }
                if (Input.GetButtonDown("Fire1") && hit.collider.tag == "newball") {
                    throw_ball_calculation.click++;
                    throw_ball_calculation.islaunch_ball = true;
                }
                // A release over anything other than the ball or its stand leaves islaunch_ball
                // true, so timing continues.
                if (Input.GetButtonUp("Fire1")) {
                    if (hit.collider.tag == "newball" || hit.collider.tag == "ball_stand") {
                        throw_ball_calculation.islaunch_ball = false;
                    }
                }
            }
        }
    }
    public virtual void set_speedandpower() {
        // Shorter holds give more power and less speed. A 0.6 s hold gives power 140, speed 25 and
        // a 0.8 s wait, while a hold over 1.5 s gives 32, 80 and 2 s.
        if (this.timer <= 0.5f) {
            throw_ball_calculation.timer_for_next_ball = 0.5f;
            throw_ball_calculation.definepower = 250;
            throw_ball_calculation.definespeed = 15;
        }
        else if (this.timer > 0.5f && this.timer <= 0.7f) {
            throw_ball_calculation.timer_for_next_ball = 0.8f;
            throw_ball_calculation.definepower = 140;
            throw_ball_calculation.definespeed = 25;
        }
        else if (this.timer > 0.7f && this.timer <= 0.9f) {
            throw_ball_calculation.timer_for_next_ball = 1f;
            throw_ball_calculation.definepower = 100;
            throw_ball_calculation.definespeed = 30;
        }
        else if (this.timer > 0.9f && this.timer <= 1.2f) {
            throw_ball_calculation.timer_for_next_ball = 1.2f;
            throw_ball_calculation.definepower = 60;
            throw_ball_calculation.definespeed = 40;
        }
        else if (this.timer > 1.2f && this.timer <= 1.5f) {
            throw_ball_calculation.timer_for_next_ball = 1.5f;
            throw_ball_calculation.definepower = 45;
            throw_ball_calculation.definespeed = 60;
        }
        else if (this.timer > 1.5f) {
            throw_ball_calculation.timer_for_next_ball = 2f;
            throw_ball_calculation.definepower = 32;
            throw_ball_calculation.definespeed = 80;
        }
    }
}
