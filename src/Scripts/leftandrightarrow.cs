/*
 * Steps a scene-preview index between 0 and 2 when an arrow button is clicked, and shows the
 * matching texture from scenes. The index is stored in PlayerPrefs under "current_scene_index",
 * not only in the field, so instances configured with buttonName "leftarrow" and "rightarrow" read
 * and write one shared value. Mouse enter and exit and touch phases in Update swap the button's
 * own texture between normal and rollover. On Android, holding Escape quits the application.
 */
using System;
using UnityEngine;
[Serializable]
public class leftandrightarrow : MonoBehaviour {
    public string buttonName;
    public Texture2D normalTexture;
    public Texture2D rollOverTexture;
    public GUITexture gui_texture;
    public Texture2D[] scenes;
    public GUITexture select_scene_gui_texture;
    public AudioClip beep;
    private int current_scene_index = 0;
    [NonSerialized]
    public static int selected_scene_index;
    public virtual void Start() {
        // Each instance's Start writes 0, so the shared preference goes back to the first scene
        // whenever this scene loads.
        this.current_scene_index = 0;
        PlayerPrefs.SetInt("current_scene_index", this.current_scene_index);
    }
    public virtual void OnMouseEnter() {
        this.gui_texture.texture = this.rollOverTexture;
    }
    public virtual void OnMouseExit() {
        this.gui_texture.texture = this.normalTexture;
    }
    public virtual void OnMouseUp() {
        this.select_scene();
    }
    public virtual void select_scene() {
        // Reading back from PlayerPrefs picks up a change made by the other arrow's instance,
        // which this instance's field would not hold.
        this.current_scene_index = PlayerPrefs.GetInt("current_scene_index");
        if (this.buttonName == "rightarrow") {
            this.current_scene_index++;
            // The clamp keeps the index inside 0..2: pressing right at 2 gives 3, which is set
            // back to 2. The scenes array therefore needs at least three entries.
            if (this.current_scene_index > 2) {
                this.current_scene_index = 2;
            }
            PlayerPrefs.SetInt("current_scene_index", this.current_scene_index);
            Debug.Log("right  = " + this.current_scene_index);
        }
        if (this.buttonName == "leftarrow") {
            this.current_scene_index--;
            if (this.current_scene_index < 0) {
                this.current_scene_index = 0;
            }
            PlayerPrefs.SetInt("current_scene_index", this.current_scene_index);
            Debug.Log("left  = " + this.current_scene_index);
        }
        // This runs for any buttonName, so a name other than the two arrows just shows the stored
        // scene again.
        this.select_scene_gui_texture.texture = this.scenes[this.current_scene_index];
    }
    public virtual void Update() {
        if (Input.touchCount > 0) {
            foreach (Touch touch in Input.touches) {
                if (touch.phase == TouchPhase.Began) {
                    // Touches only change this button's texture here; Update never calls
                    // select_scene.
                    if (this.gui_texture.HitTest(touch.position)) {
                        this.gui_texture.texture = this.rollOverTexture;
                    }
                }
                if (touch.phase == TouchPhase.Canceled) {
                    if (this.gui_texture.HitTest(touch.position)) {
                        this.gui_texture.texture = this.normalTexture;
                    }
                }
                if (touch.phase == TouchPhase.Ended) {
                    if (this.gui_texture.HitTest(touch.position)) {
                        this.gui_texture.texture = this.normalTexture;
                    }
                }
            }
        }
        if (Application.platform == RuntimePlatform.Android) {
            if (Input.GetKey(KeyCode.Escape)) {
                Application.Quit();
            }
        }
    }
}
