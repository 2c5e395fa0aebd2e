/*
 * Replay button for a failed level. A mouse release, a touch that begins on the replay texture, or
 * the Android Menu key resets the static score counters and the thrown-ball count, then loads
 * levelToLoad. Hover swaps the replay texture, and on Android holding Escape quits instead.
 */
using System;
using UnityEngine;
[Serializable]
public class levelfailed : MonoBehaviour {
    public string levelToLoad;
    public Texture2D normalTexture;
    public Texture2D rollOverTexture;
    public GUITexture replay;
    public AudioClip beep;
    public virtual void OnMouseEnter() {
        this.replay.texture = this.rollOverTexture;
    }
    public virtual void OnMouseExit() {
        this.replay.texture = this.normalTexture;
    }
    public virtual void OnMouseUp() {
        // These counters are static, so they outlive the scene load and must be zeroed before it,
        // or the new level would start with the old totals.
        score.total_can_falldown = 0;
        score.scores = 0;
        Shooter.total_throw_ball = 0;
        Application.LoadLevel(this.levelToLoad);
        this.guiTexture.enabled = false;
    }
    public virtual void Update() {
        if (Input.touchCount > 0) {
            foreach (Touch touch in Input.touches) {
                // The action fires on touch Began rather than Ended, so the replay starts as soon
                // as the finger lands.
                if (touch.phase == TouchPhase.Began) {
                    if (this.replay.HitTest(touch.position)) {
                        score.total_can_falldown = 0;
                        score.scores = 0;
                        Shooter.total_throw_ball = 0;
                        Application.LoadLevel(this.levelToLoad);
                        this.guiTexture.enabled = false;
                    }
                }
            }
        }
        if (Application.platform == RuntimePlatform.Android) {
            if (Input.GetKey(KeyCode.Escape)) {
                Application.Quit();
            }
            else {
                if (Input.GetKeyDown(KeyCode.Menu)) {
                    score.total_can_falldown = 0;
                    score.scores = 0;
                    Shooter.total_throw_ball = 0;
                    Application.LoadLevel(this.levelToLoad);
                }
            }
        }
    }
}
