/*
 * Plays each job of the game end to end. Every test starts a scene with Game.Start, which puts the
 * scripts' static fields and PlayerPrefs back to a known state, then drives it with text commands
 * through Game.Do. It then checks the printed lines, PlayerPrefs, textures, positions and static
 * fields. Engine.Load is used instead where a case must keep the prefs and statics built up so
 * far. Input.touches and Input.key are set by hand, followed by Engine.Frame, where a case needs
 * input the commands don't offer; they are emptied again afterwards so the next command sees no
 * stray input.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of ../shared/JOBS.md, played through the example.
public class JobTests
{
    [Fact]
    public void Start_the_sample_session_goes_from_the_menu_into_s1_level1_and_throws_a_ball()
    {
        Game.Start("mainmenu 1");
        // The session file is given as lines, and Game.Do joins them with newlines into one script
        // for the command reader.
        var output = Game.Do(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "../../../../example/session.txt")));
        Assert.Contains("level loaded: select scene", output);
        Assert.Contains("level loaded: s1_level1", output);
        Assert.Equal(1, Shooter.total_throw_ball);
        Assert.Equal(1, score.scores);
        // Lines indented by two spaces are the per-object reports the session prints; the missing
        // "yes" line shows the pause dialog stayed closed.
        Assert.Contains("  can2 at (0, -20, 5): can2", output);
        Assert.Contains("  ball(Clone) velocity (0, 25, 0), force (0, 7000, 4130)", output);
        Assert.DoesNotContain("  yes at", output);
        // Both bad commands are reported as lines starting with "error", in order, and the reader
        // goes on past the first one, so both errors appear.
        var errors = Game.Do("press nothing", "jump", "wait 0.02").Split('\n').Where(l => l.StartsWith("error")).ToArray();
        Assert.Equal(new[] { "error: no object named nothing", "error: unknown command: jump" }, errors);
    }

    [Fact]
    public void J1_sound_and_music_switches()
    {
        Game.Start("mainmenu 1");
        // A short wait lets the menu's scripts run before the prefs are read; both switches then
        // read 1.
        Game.Do("wait 0.02");
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("music"), PlayerPrefs.GetInt("sound")));
        // Traced: music 1 to 0 with a beep, sound 1 to 0, then music 0 to 1 with no beep, because
        // sound is now off.
        Assert.Contains("sound: beep", Game.Do("touch music"));
        Assert.Equal((0, "music off"), (PlayerPrefs.GetInt("music"), Game.Texture("music")));
        Game.Do("touch sound");
        Assert.Equal((0, "sound off"), (PlayerPrefs.GetInt("sound"), Game.Texture("sound")));
        Assert.DoesNotContain("sound: beep", Game.Do("touch music"));
        Assert.Equal(1, PlayerPrefs.GetInt("music"));

        // With music at 1, one press and release on the 3D button turns it off again.
        Game.Do("press music_button", "release music_button");
        Assert.Equal((0, "music off"), (PlayerPrefs.GetInt("music"), Game.Texture("music_button")));
        // On a phone a lifted finger also raises OnMouseUp: the music still switches once.
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(50, 125) } };
        Game.Find("music_button").SendMessage("OnMouseUp");
        Engine.Frame();
        Input.touches = new Touch[0];
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        // Turns music off again, so that the reload below has both switches off.
        Game.Do("press music_button", "release music_button");
        // Engine.Load keeps PlayerPrefs, so the reloaded menu must draw both switch kinds in their
        // off textures.
        Engine.Load("mainmenu 1");
        Game.Do("wait 0.02");
        Assert.Equal(("music off", "sound off", "sound off"), (Game.Texture("music"), Game.Texture("sound"), Game.Texture("sound_button")));
        // No beep, because sound is still off when the touch is handled.
        Assert.DoesNotContain("sound: beep", Game.Do("touch sound_button"));
        Assert.Equal((1, "sound on"), (PlayerPrefs.GetInt("sound"), Game.Texture("sound_button")));
    }

    [Fact]
    public void J2_menu_buttons()
    {
        Game.Start("mainmenu 1");
        Game.Do("wait 0.02");
        // A touch that begins at this screen position lands on the play button, which then only
        // shows its pressed texture.
        Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(50, 25) } };
        Engine.Frame();
        Input.touches = new Touch[0];
        Assert.Equal("play pressed", Game.Texture("play"));
        Assert.Contains("open url: https://play.google.com/store/apps/developer?id=Example+Games+Studio", Game.Do("touch more"));
        Assert.Contains("open url: https://play.google.com/store/apps/details?id=com.example.can.knockdown.striker.free", Game.Do("touch gift"));
        Game.Do("touch credit", "touch video");
        // Between them, the credit and video touches set the share pref to 1 and show the ad
        // object.
        Assert.Equal((1, true), (PlayerPrefs.GetInt("share"), Game.Find("unity ad").activeSelf));
        // After the touches above, both buttons are back to their plain textures.
        Assert.Equal(("play", "more"), (Game.Texture("play"), Game.Texture("more")));
        Assert.Contains("level loaded: select scene", Game.Do("touch play"));

        Game.Start("mainmenu 1");
        // With play.waittimer zeroed, one second of waiting is enough for the play button to glow
        // and for time to slow to a quarter.
        play.waittimer = 0;
        Game.Do("wait 1");
        Assert.Equal((0.25f, "play glow"), (Time.timeScale, Game.Texture("play_button")));
        // Another 1.2 s brings the button back to its plain texture before it is used to leave.
        Game.Do("wait 1.2");
        Assert.Equal("play", Game.Texture("play_button"));
        Assert.Contains("level loaded: select scene", Game.Do("press play_button", "release play_button"));

        // Reloaded without Game.Start, so this scene keeps the statics and prefs from the part
        // above.
        Engine.Load("mainmenu 1");
        Game.Do("press menu_moregames");
        Assert.Equal("moregames glow", Game.Texture("menu_moregames"));
        Assert.Contains("open url: https://play.google.com/store/search?q=examplestudio&c=apps", Game.Do("release menu_moregames"));
        Assert.Contains("open url: http://ad.leadboltads.net/show_app_wall?section_id=YOUR_SECTION_ID", Game.Do("press menu_gift", "release menu_gift"));
        Assert.Equal("moregames", Game.Texture("menu_moregames"));
        Assert.Contains("quit", Game.Do("key Escape"));
        // Only Game.Start clears Engine.quit, so it is cleared by hand before the same scene is
        // used again.
        Engine.quit = false;
        Assert.Contains("level loaded: select scene", Game.Do("press menu_play", "release menu_play"));
    }

    [Fact]
    public void J3_credits()
    {
        Game.Start("mainmenu 1");
        // Opening the credits beeps, and one second later the menu has moved to x 10 and the
        // directional light is dark.
        var output = Game.Do("press credit_button", "release credit_button", "wait 1");
        Assert.Contains("sound: beep", output);
        Assert.Equal("credit glow", Game.Texture("credit_button"));
        Assert.Equal((10f, 0f), (Game.Find("menu").transform.position.x, Game.Find("credits").GetComponent<crdit>().Directional_light.light.intensity));
        Assert.True(Game.Find("credits_model").transform.position.y > -38);
        // Placed high up, the credits model wraps to y -39 on the next frame, so the credits loop.
        Game.Find("credits_model").transform.position = new Vector3(0, 78, 0);
        Game.Do("wait 0.02");
        Assert.Equal(-39, Game.Find("credits_model").transform.position.y);
        Assert.Contains("open url: https://play.google.com/store/apps/developer?id=examplestudio.example", Game.Do("press more_button", "release more_button"));
        // Escape closes the credits: the menu returns to x 5.985736, the light to 0.5, and the
        // credit flag is cleared.
        Game.Do("key Escape");
        Assert.Equal((5.985736f, 0.5f), (Game.Find("menu").transform.position.x, Game.Find("light").light.intensity));
        Assert.False(crdit.is_credit_model_show);
    }

    [Fact]
    public void J4_menu_demo()
    {
        Game.Start("mainmenu 1");
        Game.Do("wait 0.02");
        // The menu demo throws two stones: one straight ahead, with velocity z 20 and force z
        // 1000, and one arced upward, whose z force is 1.5 times its y force.
        var stones = Engine.objects.Where(o => o.name == "stone(Clone)").Select(o => o.rigidbody).ToArray();
        Assert.Equal(2, stones.Length);
        Assert.Contains(stones, s => s.velocity.z == 20 && s.force.z == 1000);
        Assert.Contains(stones, s => s.velocity.y > 0 && s.force.z == 60 * s.force.y / 40 && s.renderer.material.mainTexture.name.EndsWith(" stone"));
        // Idle in the menu, the demo reloads the menu somewhere between 23.5 and 24.5 s of waiting
        // after start.
        Assert.DoesNotContain("level loaded", Game.Do("wait 23.5"));
        Assert.Contains("level loaded: mainmenu 1", Game.Do("wait 1"));

        // While the credits are open, the idle reload doesn't happen, even after 30 s.
        Game.Do("press credit_button", "release credit_button");
        Assert.DoesNotContain("level loaded", Game.Do("wait 30"));
    }

    [Fact]
    public void J5_scene_selector()
    {
        // Total Score1 of 2500 is shown against 2000.
        Game.Start("select scene", ("Total Score1", 2500));
        Game.Do("wait 0.02");
        var points = Game.Find("points").GetComponent<GUIText>();
        Assert.Equal("Points: 2500/2000", points.text);
        // Moving right plays the slide and lock animations and stores index 1. Scene 2 has no
        // points yet, so the lock shows and pressing the scene loads nothing.
        var output = Game.Do("press right", "release right", "wait 1.3");
        Assert.Contains("animation: scene slide2", output);
        Assert.Contains("animation: scene Slide", output);
        Assert.Contains("animation: lock Lock", output);
        Assert.Equal((1, "Points:0/4000", true), (PlayerPrefs.GetInt("current_scene_index"), points.text, Game.Find("lock").renderer.enabled));
        Assert.DoesNotContain("level loaded", Game.Do("press scene", "release scene"));

        Game.Do("press left", "release left", "wait 1.3");
        // Coming back to scene 1, current_scene_index is 0 and unlockscene2 reads 1.
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("current_scene_index"), PlayerPrefs.GetInt("unlockscene2")));
        Game.Do("press right", "release right", "wait 1.3");
        Assert.False(Game.Find("lock").renderer.enabled);
        // Dragging from the scene onto the lock turns the scene 15 degrees about y. Since scene 2
        // is now unlocked, releasing it loads s2_level1.
        Game.Do("press scene", "move lock");
        Assert.Equal(15, Game.Find("scene").transform.eulerAngles.y);
        Assert.Contains("level loaded: s2_level1", Game.Do("release scene"));

        // A fresh start for each way back, so the touched back button and Escape are each checked
        // alone; Escape must also print no error.
        Game.Start("select scene");
        Assert.Contains("level loaded: mainmenu 1", Game.Do("touch back"));
        Game.Start("select scene");
        output = Game.Do("key Escape");
        Assert.Contains("level loaded: mainmenu 1", output);
        Assert.DoesNotContain("error", output);
    }

    [Fact]
    public void J6_arrow_selector()
    {
        Game.Start("select scene");
        Game.Do("wait 0.02");
        Game.Do("press rightarrow", "release rightarrow");
        // One right arrow selects index 1: the scene button shows scene 2 and the arrow glows.
        Assert.Equal((1, "scene 2", "rightarrow glow"), (PlayerPrefs.GetInt("current_scene_index"), Game.Texture("scene_button"), Game.Texture("rightarrow")));
        // Scene 2 is still locked here, so touching the scene button loads nothing until
        // unlockscene2 is set by hand.
        Assert.DoesNotContain("level loaded", Game.Do("touch scene_button"));
        PlayerPrefs.SetInt("unlockscene2", 1);
        Assert.Contains("level loaded: s2_level1", Game.Do("touch scene_button"));

        Game.Start("select scene");
        // Three presses right stop at index 2 (scene 3), and three presses left stop at index 0,
        // so the index is kept in 0..2.
        Game.Do("press rightarrow", "release rightarrow", "press rightarrow", "release rightarrow", "press rightarrow", "release rightarrow");
        Assert.Equal((2, "scene 3"), (PlayerPrefs.GetInt("current_scene_index"), Game.Texture("scene_button")));
        Game.Do("press leftarrow", "release leftarrow", "press leftarrow", "release leftarrow", "press leftarrow", "release leftarrow");
        Assert.Equal(0, PlayerPrefs.GetInt("current_scene_index"));
        Assert.Contains("level loaded: s1_level1", Game.Do("press scene_button", "release scene_button"));
        // Reloaded without Game.Start; in this state Escape quits instead of going back to the
        // menu.
        Engine.Load("select scene");
        Assert.Contains("quit", Game.Do("key Escape"));
    }

    [Fact]
    public void J7_throw_a_ball()
    {
        Game.Start("s1_level1", ("sound", 1));
        Game.Do("wait 0.02");
        // The help hand starts near y 21.26; the check only holds to one decimal place.
        Assert.Equal(21.2562f, Game.Find("hand_help(Clone)").transform.position.y, 1);
        var output = Game.Throw(0.6f);
        var ball = Game.Find("ball(Clone)").rigidbody;
        // A 0.6 s hold gives speed 25 and power 140, and power is applied as 50 times the force on
        // y.
        Assert.Equal((25f, 50f * 140), (ball.velocity.y, ball.force.y));
        Assert.Equal((1, "4 balls left", "ball"), (Shooter.total_throw_ball, Game.Texture("balls"), Game.Texture("ball(Clone)")));
        Assert.Contains("sound: swipe fast", output);
        // After the first throw the help hand is moved away to x 30, and the new ball slides out
        // past x 4 and is back by 1.1 s later.
        Assert.Equal(30, Game.Find("hand_help(Clone)").transform.position.x);
        Assert.True(Game.Find("new_ball").transform.position.x > 4);
        Game.Do("wait 1.1");
        Assert.True(Game.Find("new_ball").transform.position.x <= 0);

        // Neither a hold released over ball_stand nor a press and release straight on new_ball
        // throws, so there is still just one ball.
        Game.Do("press new_ball", "wait 0.3", "release ball_stand", "press new_ball", "release new_ball");
        Assert.Equal(1, Engine.objects.Count(o => o.name == "ball(Clone)"));
        // With four balls thrown, the next ball turns into the final ball; throwing it makes the
        // count 5 and the ball keeps that texture.
        Shooter.total_throw_ball = 4;
        Game.Do("wait 0.02");
        Assert.Equal("final ball", Game.Texture("new_ball"));
        Game.Throw(0.6f);
        Assert.Equal((5, "final ball"), (Shooter.total_throw_ball, Engine.objects.Last(o => o.name == "ball(Clone)").renderer.material.mainTexture.name));
    }

    [Fact]
    public void J8_knock_cans_and_score()
    {
        Game.Start("s1_level1", ("sound", 1));
        Game.Throw(0.6f);
        Assert.Contains("sound: can hit", Game.Do("hit can1 ball(Clone)"));
        Assert.Contains("sound: can on ground", Game.Do("hit can1 ground"));
        // A can sounds on the ground only once.
        Assert.DoesNotContain("sound: can on ground", Game.Do("hit can1 ground"));
        // Two falls of the same can score one point, shown as a single digit.
        Game.Do("fall can1", "fall can1", "wait 0.1");
        Assert.Equal((1, "1"), (score.scores, Game.Digits("digit")));

        // A can hit by the fifth, last ball slows time to a quarter, which is back to 1 after 2.1
        // s.
        Shooter.total_throw_ball = 5;
        Game.Do("hit can2 ball(Clone)");
        Assert.Equal(0.25f, Time.timeScale);
        Game.Do("wait 2.1");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void J9_level_complete()
    {
        Game.Start("s1_level1", ("sound", 1));
        Game.Throw(0.6f);
        // Three falls clear the level with one throw, so the multiplier rises from 1 to 2.
        var output = Game.Do("fall can1", "fall can2", "fall can3", "wait 0.1");
        Assert.Contains("sound: level completed", output);
        Assert.Equal(2, Shooter.scoreMultiples);
        // The reload comes between 2.9 and 3.1 s after the falls (0.1 + 2.8, then 0.2 more).
        Assert.DoesNotContain("level loaded", Game.Do("wait 2.8"));
        Assert.Contains("level loaded: s1_level1", Game.Do("wait 0.2"));
        Game.Do("wait 0.02");
        // The next level keeps the score of 3 and the multiplier, raises levelNo to 2, and resets
        // the throw count, so it shows 5 balls left.
        Assert.Equal((2, 0, 3), (Shooter.levelNo, Shooter.total_throw_ball, score.scores));
        Assert.Equal(("level mark 2", "x2", "5 balls left"), (Game.Texture("level_no(Clone)"), Game.Texture("multiplier"), Game.Texture("balls")));
    }

    [Fact]
    public void J10_special_cans_and_effects()
    {
        Game.Start("s1_level1", ("sound", 1));
        Game.Throw(0.6f);
        var output = Game.Do("hit explosive_can ball(Clone)");
        Assert.Contains("sound: explosion", output);
        Assert.DoesNotContain(Engine.objects, o => o.name == "explosive_can");
        // The blast pushes can1 with x force -30 × 500 = -15000 and also pushes extra_can and the
        // ball; the explosion is gone within 1.1 s.
        Assert.Equal(-30f * 500, Game.Find("can1").rigidbody.force.x);
        Assert.NotEqual(0, Game.Find("extra_can").rigidbody.force.x);
        Assert.NotEqual(0, Game.Find("ball(Clone)").rigidbody.force.x);
        Assert.Equal(new Vector3(20, 40, 5), Game.Find("explosion(Clone)").transform.position);
        Game.Do("wait 1.1");
        Assert.DoesNotContain(Engine.objects, o => o.name == "explosion(Clone)");

        Shooter.total_throw_ball = 3;
        // With 3 thrown, the bonus can leaves total_throw_ball at 1 and shows "4 balls left",
        // launches the effect upward at 100, and removes itself.
        Assert.Contains("sound: bonus", Game.Do("hit extra_can ball(Clone)"));
        Assert.Equal((1, "4 balls left", 100f), (Shooter.total_throw_ball, Game.Texture("balls"), Game.Find("extra effect(Clone)").rigidbody.velocity.y));
        Assert.DoesNotContain(Engine.objects, o => o.name == "extra_can");

        // Each surface the ball hits plays its own sound.
        Assert.Contains("sound: ball on table", Game.Do("hit ball(Clone) table"));
        Assert.Contains("sound: ball on wall", Game.Do("hit ball(Clone) frontwall"));
        Assert.Contains("sound: ball on grill", Game.Do("hit ball(Clone) grill"));
        Assert.Contains("sound: ball on window", Game.Do("hit ball(Clone) window"));
        // The final ball hitting the ground zeroes Shooter.waittimer and keeps its final ball
        // texture.
        Shooter.total_throw_ball = 4;
        Shooter.waittimer = 3;
        Game.Do("hit ball(Clone) ground");
        Assert.Equal((0f, "final ball"), (Shooter.waittimer, Game.Texture("ball(Clone)")));

        // A can hit raises dust, but is_last_ball_collide_with_any_can is set only once all five
        // balls are thrown.
        Game.Do("hit can1 ball(Clone)");
        Assert.False(Shooter.is_last_ball_collide_with_any_can);
        Assert.NotNull(Game.Find("dust(Clone)"));
        Shooter.total_throw_ball = 5;
        Game.Do("hit can2 ball(Clone)");
        Assert.True(Shooter.is_last_ball_collide_with_any_can);
    }

    [Fact]
    public void J11_best_score_and_new_record()
    {
        Game.Start("s1_level1", ("BestScore1", 2));
        // Two cans equal the stored best of 2: no record yet, so newrecord stays at z 0.
        Game.Do("fall can1", "fall can2", "wait 0.1");
        Assert.Equal((0f, "2"), (Game.Find("newrecord").transform.position.z, Game.Digits("best")));
        // The third can beats it: 3 is stored and shown, and newrecord moves forward, past z 94 a
        // second later.
        Game.Do("fall can3", "wait 0.1");
        Assert.Equal((3, "3"), (PlayerPrefs.GetInt("BestScore1"), Game.Digits("best")));
        Assert.True(Game.Find("newrecord").transform.position.z > 0);
        Game.Do("wait 1");
        Assert.True(Game.Find("newrecord").transform.position.z > 94);
    }

    [Fact]
    public void J12_game_over()
    {
        Game.Start("s1_level1", ("sound", 1), ("Total Score1", 100), ("BestScore1", 7));
        // Four balls thrown already, so the throw below is the last. The game ends between 4.9 and
        // 5.1 s after the fall, not before.
        Shooter.total_throw_ball = 4;
        Game.Throw(0.6f);
        Game.Do("fall can1", "wait 4.9");
        Assert.False(Shooter.is_game_over);
        var output = Game.Do("wait 0.2");
        Assert.True(Shooter.is_game_over);
        Assert.Contains("sound: level failed", output);
        Assert.Contains("animation: levelfailed FailSlide", output);
        // On game over the score of 1 is added to the total (100 + 1 = 101). The best of 7 isn't
        // beaten, so it stays 7.
        Assert.Equal((101, "7", "101"), (PlayerPrefs.GetInt("Total Score1"), Game.Digits("failed_best"), Game.Digits("failed_total")));
        // Exactly one of the two holds: the fail pref reads 1, or the ad is shown.
        Assert.True(PlayerPrefs.GetInt("fail") == 1 ^ Game.Find("unity ad").activeSelf);
        // try_again blinks, so its texture differs half a second later.
        var blink = Game.Texture("try_again");
        Game.Do("wait 0.5");
        Assert.NotEqual(blink, Game.Texture("try_again"));
        Assert.Contains("level loaded: s1_level1", Game.Do("press try_again"));
        // Trying again resets score and throws and sets the multiplier and levelNo back to 1.
        Assert.Equal((0, 0, 1, 1), (score.scores, Shooter.total_throw_ball, Shooter.scoreMultiples, Shooter.levelNo));

        Assert.Contains("level loaded: s1_level1", Game.Do("touch failed_replay"));
        Game.Do("fall can1");
        // The Menu key reloads the level and clears both the score and the fallen can count.
        Assert.Contains("level loaded: s1_level1", Game.Do("key Menu"));
        Assert.Equal((0, 0), (score.scores, score.total_can_falldown));
        // A key held across frames with no new key-down must not reload the level again.
        Input.key = Input.keyDown = KeyCode.Menu;
        Engine.Frame();
        Input.keyDown = null;
        Assert.DoesNotContain("level loaded", Game.Do("wait 0.02"));
        Input.key = null;
        Assert.Contains("quit", Game.Do("key Escape"));
    }

    [Fact]
    public void J13_next_scene_window()
    {
        Game.Start("s1_level1", ("Total Score1", 1999));
        Game.Do("fall can1");
        Game.Throw(0.6f);
        Assert.True(Shooter.not_now_open_scene);
        var window = Game.Find("next_scene_window(Clone)");
        // Total Score1 of 1999 plus one can reaches 2000, so the throw opens the window at this
        // position.
        Assert.Equal(new Vector3(1.2f, 32, -52.66117f), window.transform.position);
        // While the window is open a throw does nothing, so the count stays 1.
        Game.Throw(0.6f);
        Assert.Equal(1, Shooter.total_throw_ball);
        Game.Do("press not_now", "release not_now");
        // "Not now" moves the window off to x 100 and clears the flag.
        Assert.Equal((100f, false), (window.transform.position.x, Shooter.not_now_open_scene));

        Game.Start("s1_level1", ("Total Score1", 9990));
        Game.Do("fall can1", "fall can2");
        Game.Throw(0.6f);
        Game.Do("press next_yes");
        Assert.Equal("next_yes pressed", Game.Texture("next_yes"));
        Assert.DoesNotContain("level loaded", Game.Do("release next_yes", "wait 0.46"));
        // 9990 + 2 = 9992 is saved before the scene change, and score and throws are reset. The
        // change to s2_level1 comes between 0.46 and 0.56 s after release.
        Assert.Equal((9992, 0, 0), (PlayerPrefs.GetInt("Total Score1"), score.scores, Shooter.total_throw_ball));
        Assert.Contains("level loaded: s2_level1", Game.Do("wait 0.1"));
    }

    [Fact]
    public void J14_pause()
    {
        Assert.Contains("sound: music", Game.Start("s1_level1", ("sound", 1), ("music", 1)));
        // The first back press shows the yes and no buttons and the ad; "no" hides them and clears
        // is_back_press.
        Game.Do("press back", "release back");
        Assert.Equal((true, true, true), (Game.Find("yes").activeSelf, Game.Find("no").activeSelf, Game.Find("unity ad").activeSelf));
        Game.Do("press no", "release no", "wait 0.02");
        Assert.Equal((false, false), (Game.Find("yes").activeSelf, onbackpress.is_back_press));
        // The ad is hidden by hand; a second back press leaves it hidden, but sets paused and
        // shows the dialog again.
        Game.Find("unity ad").SetActive(false);
        Game.Do("press back", "release back");
        Assert.Equal((1, false, true), (PlayerPrefs.GetInt("paused"), Game.Find("unity ad").activeSelf, Game.Find("yes").activeSelf));
        Game.Do("fall can1", "press yes");
        Assert.Equal("yes pressed", Game.Texture("yes"));
        Assert.Contains("level loaded: select scene", Game.Do("release yes"));
        // Leaving with "yes" adds the score of 1 to the total, then clears the score and the
        // paused flag.
        Assert.Equal((1, 0, 0), (PlayerPrefs.GetInt("Total Score1"), score.scores, PlayerPrefs.GetInt("paused")));

        Game.Start("s1_level1");
        // Replay must set levelNo back to 1 from any level.
        Shooter.levelNo = 3;
        Game.Do("fall can1");
        Assert.Contains("level loaded: s1_level1", Game.Do("press replay"));
        Assert.Equal((0, 1), (score.scores, Shooter.levelNo));

        // Outside game over, each Escape switches the pause dialog, open then closed; once the
        // game is over, Escape goes to the scene selector.
        Game.Do("key Escape");
        Engine.quit = false;
        Game.Do("wait 0.02");
        Assert.True(Game.Find("yes").activeSelf);
        Game.Do("key Escape");
        Engine.quit = false;
        Game.Do("wait 0.02");
        Assert.False(Game.Find("yes").activeSelf);
        Shooter.is_game_over = true;
        Assert.Contains("level loaded: select scene", Game.Do("key Escape"));
    }
}
