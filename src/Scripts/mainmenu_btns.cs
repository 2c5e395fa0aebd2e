/*
 * Main-menu button whose action depends on buttonName: "play" loads the "select scene" level,
 * while "moregames" and "gift" open a web page. Hover and touch phases swap the button texture
 * between normal and rollover. On Android, holding Escape quits. The static is_sound_on and
 * is_music_on flags start true and are shared by every instance.
 */
using System;
using UnityEngine;
[Serializable]
public class mainmenu_btns : MonoBehaviour {
    public string buttonName;
    public Texture2D normalTexture;
    public Texture2D rollOverTexture;
    public GUITexture gui_texture;
    public AudioClip beep;
    [NonSerialized]
    public static bool is_sound_on = true;
    [NonSerialized]
    public static bool is_music_on = true;
    public virtual void OnMouseEnter() {
        this.gui_texture.texture = this.rollOverTexture;
    }
    public virtual void OnMouseExit() {
        this.gui_texture.texture = this.normalTexture;
    }
    public virtual void OnMouseUp() {
        // The checks are independent ifs, so a buttonName that matches none of them makes the
        // release do nothing.
        if (this.buttonName == "play") {
            Application.LoadLevel("select scene");
        }
        if (this.buttonName == "moregames") {
            Application.OpenURL("https://play.google.com/store/search?q=examplestudio&c=apps");
        }
        if (this.buttonName == "gift") {
            Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_SECTION_ID");
        }
    }
    public virtual void Update() {
        if (Input.touchCount > 0) {
            foreach (Touch touch in Input.touches) {
                // Touch handling only updates the highlight and never triggers the button's
                // action.
                if (touch.phase == TouchPhase.Began) {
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
