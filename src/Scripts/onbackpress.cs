/*
 * In-game pause controller that plays background music, shows a yes/no quit dialog, and handles
 * clicks on world objects found by a raycast from the mouse. The "back" object or the Android
 * Escape key sets the static is_back_press. While that flag is set and the game is not over,
 * Update shows the "yes" and "no" objects; answering no hides them again. Yes adds this run's
 * score to a per-scene total in PlayerPrefs, capped at 9999, resets the static counters and
 * returns to the scene selector. "replay" resets the counters and reloads scene_name.
 */
using System;
using UnityEngine;
[Serializable]
public class onbackpress : MonoBehaviour {
    public Texture2D[] yes_texture;
    public Renderer yes_renderer;
    public Texture2D[] no_texture;
    public Renderer no_renderer;
    public string scene_name;
    public AudioClip Soundbtn;
    [NonSerialized]
    public static bool is_back_press = false;
    private bool is_nobtn_press;
    private int total_score;
    private bool is_sound_on;
    private bool is_music_on;
    public GameObject yes;
    public GameObject NoPanel;
    public GameObject unityAd;
    [NonSerialized]
    public static bool AdsShown;
    public bool escape;
    [NonSerialized]
    public static int sceneno = 1;
    public virtual void Start() {
        // This clears any paused state left stored from an earlier scene or session.
        PlayerPrefs.SetInt("paused", 0);
        // GameObject.Find only returns active objects, so both dialog objects must be active when
        // the scene starts; they are hidden right after.
        this.yes = GameObject.Find("yes");
        this.NoPanel = GameObject.Find("no");
        this.yes.SetActive(false);
        this.NoPanel.SetActive(false);
        onbackpress.is_back_press = false;
        this.is_nobtn_press = false;
        // A missing "sound" or "music" key reads as 0, which counts as off.
        if (PlayerPrefs.GetInt("sound") == 0) {
            this.is_sound_on = false;
        }
        else {
            this.is_sound_on = true;
        }
        if (PlayerPrefs.GetInt("music") == 0) {
            this.is_music_on = false;
        }
        else {
            this.is_music_on = true;
        }
        if (this.is_music_on) {
            this.audio.Play();
        }
    }
    public virtual void Update() {
        // The dialog is shown again every frame while the flag is set, but stays hidden once the
        // game is over.
        if (onbackpress.is_back_press && !Shooter.is_game_over) {
            this.yes_no_come_front();
        }
        // is_nobtn_press stays true after "no" is chosen, so the dialog is hidden every frame
        // until "back" clears it.
        if (this.is_nobtn_press) {
            this.yes_no_come_back();
        }
        var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        var hit = new RaycastHit();
        // Buttons react only when the ray hits a collider, so clicks on empty space do nothing.
        if (Physics.Raycast(ray.origin, ray.direction, out hit)) {
            if (Input.GetButtonDown("Fire1")) {
                if (hit.collider.tag == "back") {
                    if (this.is_sound_on) {
                        this.audio.PlayOneShot(this.Soundbtn);
                    }
                    this.is_nobtn_press = false;
                    onbackpress.is_back_press = true;
                    // AdsShown is static, so it alternates across back clicks and scene loads: one
                    // click enables unityAd, the next sets "paused" to 1 instead, and so on.
                    if (onbackpress.AdsShown) {
                        PlayerPrefs.SetInt("paused", 1);
                        onbackpress.AdsShown = false;
                    }
                    else {
                        this.unityAd.SetActive(true);
                        onbackpress.AdsShown = true;
                    }
                    Debug.Log("send");
                }
                if (hit.collider.tag == "replay") {
                    if (this.is_sound_on) {
                        this.audio.PlayOneShot(this.Soundbtn);
                    }
                    score.total_can_falldown = 0;
                    score.scores = 0;
                    Shooter.total_throw_ball = 0;
                    // The statics set after this call still apply in the reloaded scene because
                    // static fields persist across scene loads.
                    Application.LoadLevel(this.scene_name);
                    Shooter.scoreMultiples = 1;
                    Shooter.levelNo = 1;
                    Debug.Log("send");
                }
                if (hit.collider.tag == "yes") {
                    if (this.is_sound_on) {
                        this.audio.PlayOneShot(this.Soundbtn);
                    }
                    // A press only swaps the button to its pressed texture (index 1); the action
                    // itself happens on release.
                    this.yes_renderer.renderer.material.mainTexture = this.yes_texture[1];
                }
                if (hit.collider.tag == "no") {
                    if (this.is_sound_on) {
                        this.audio.PlayOneShot(this.Soundbtn);
                    }
                    this.no_renderer.renderer.material.mainTexture = this.no_texture[1];
                }
            }
            if (Input.GetButtonUp("Fire1")) {
                if (hit.collider.tag == "yes") {
                    // The key is "Total Score" followed by sceneno, e.g. "Total Score1". With 9950
                    // stored and a score of 80, 10030 is written and then overwritten with 9999.
                    this.total_score = PlayerPrefs.GetInt("Total Score" + onbackpress.sceneno);
                    PlayerPrefs.SetInt("Total Score" + onbackpress.sceneno, this.total_score + score.scores);
                    this.total_score = PlayerPrefs.GetInt("Total Score" + onbackpress.sceneno);
                    if (this.total_score >= 9999) {
                        PlayerPrefs.SetInt("Total Score" + onbackpress.sceneno, 9999);
                    }
                    score.total_can_falldown = 0;
                    score.scores = 0;
                    Shooter.total_throw_ball = 0;
                    Shooter.scoreMultiples = 1;
                    this.is_nobtn_press = false;
                    PlayerPrefs.SetInt("paused", 0);
                    Application.LoadLevel("select scene");
                }
                if (hit.collider.tag == "no") {
                    PlayerPrefs.SetInt("paused", 0);
                    onbackpress.is_back_press = false;
                    this.is_nobtn_press = true;
                }
                // Any release over a collider resets both buttons to texture index 0, even if the
                // press started elsewhere.
                this.yes_renderer.renderer.material.mainTexture = this.yes_texture[0];
                this.no_renderer.renderer.material.mainTexture = this.no_texture[0];
            }
        }
        if (Application.platform == RuntimePlatform.Android) {
            if (Input.GetKeyUp(KeyCode.Escape)) {
                if (this.is_sound_on) {
                    this.audio.PlayOneShot(this.Soundbtn);
                }
                // Escape toggles the dialog: the first press shows it, and the second hides it
                // through is_nobtn_press.
                if (!onbackpress.is_back_press) {
                    onbackpress.is_back_press = true;
                }
                else {
                    onbackpress.is_back_press = false;
                    this.is_nobtn_press = true;
                }
                // After game over, Escape resets the counters and goes straight back to the scene
                // selector.
                if (Shooter.is_game_over) {
                    score.total_can_falldown = 0;
                    score.scores = 0;
                    Shooter.total_throw_ball = 0;
                    Shooter.scoreMultiples = 1;
                    Application.LoadLevel("select scene");
                }
            }
        }
    }
    public virtual void yes_no_come_front() {
        this.yes.SetActive(true);
        this.NoPanel.SetActive(true);
    }
    public virtual void yes_no_come_back() {
        this.yes.SetActive(false);
        this.NoPanel.SetActive(false);
    }
}
