/*
 * Checks the rules that the game's jobs rest on, through the same Game helper: digit rows for one
 * to four digits, the 9999 limit on the total score, the multiplier, hold-time bands, next-scene
 * thresholds, the game-over delay and silence with sound off. Related cases share a test and run
 * in a loop or in turns, each with its own Game.Start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on, related cases grouped.
public class RuleTests
{
    [Fact]
    public void Score_best_and_total_digits_show_one_to_four_digits()
    {
        Game.Start("s1_level1");
        Game.Do("wait 0.02");
        foreach (var value in new[] { 7, 42, 318, 2045 })
        {
            // Each value is set straight into the score and both prefs are zeroed, so all four
            // rows are redrawn from the same number.
            score.scores = value;
            PlayerPrefs.SetInt("BestScore1", 0);
            PlayerPrefs.SetInt("Total Score1", 0);
            GameObject.Find("score_board").SendMessage("showscore");
            GameObject.Find("levelfailed").SendMessage("best_score_show");
            GameObject.Find("levelfailed").SendMessage("totalscore_show");
            GameObject.Find("score_board").SendMessage("best_scoreshow");
            var digits = value.ToString();
            // Digits reads the rows highest place first, skipping hidden renderers, so 7 must show
            // one digit and 2045 four.
            Assert.Equal((digits, digits, digits, digits), (Game.Digits("digit"), Game.Digits("best"), Game.Digits("failed_best"), Game.Digits("failed_total")));
        }
    }

    [Fact]
    public void Total_score_is_kept_at_9999_by_game_over_pause_and_next_scene()
    {
        Game.Start("s1_level1", ("Total Score1", 9998));
        // 9998 + 2 must stop at 9999 on game over, on leaving through pause, and on moving to the
        // next scene.
        Game.Do("fall can1", "fall can2");
        Shooter.total_throw_ball = 5;
        Game.Do("wait 5.1");
        Assert.True(Shooter.is_game_over);
        Assert.Equal((9999, "9999"), (PlayerPrefs.GetInt("Total Score1"), Game.Digits("failed_total")));

        Game.Start("s1_level1", ("Total Score1", 9998));
        Game.Do("fall can1", "fall can2", "press back", "release back", "press yes", "release yes");
        Assert.Equal(9999, PlayerPrefs.GetInt("Total Score1"));

        Game.Start("s1_level1", ("Total Score1", 9998));
        Game.Do("fall can1", "fall can2");
        Game.Throw(0.6f);
        Game.Do("press next_yes", "release next_yes");
        Assert.Equal(9999, PlayerPrefs.GetInt("Total Score1"));
    }

    [Fact]
    public void Multiplier_goes_up_to_9_on_one_ball_clears_and_back_to_1_otherwise()
    {
        Game.Start("s1_level1");
        Shooter.scoreMultiples = 8;
        Game.Throw(0.6f);
        Game.Do("fall can1", "fall can2", "fall can3", "wait 0.1");
        // Three cans score at the old multiplier (3 × 8 = 24), then it rises to 9, and a further
        // one-ball clear keeps it at 9.
        Assert.Equal((9, 24), (Shooter.scoreMultiples, score.scores));
        Game.Do("wait 3");
        Game.Throw(0.6f);
        Game.Do("fall can1", "fall can2", "fall can3", "wait 0.1");
        Assert.Equal(9, Shooter.scoreMultiples);

        Game.Start("s1_level1");
        Shooter.scoreMultiples = 5;
        Game.Throw(0.6f);
        Game.Throw(0.6f);
        Game.Do("fall can1", "fall can2", "fall can3", "wait 0.1");
        // Two throws before the clear put the multiplier back to 1, from 5.
        Assert.Equal(1, Shooter.scoreMultiples);
    }

    [Fact]
    public void Hold_time_sets_power_speed_and_swipe_sound_in_six_bands()
    {
        Game.Start("s1_level1", ("sound", 1));
        var bands = new[] { (0.3f, 250, 15, "fast"), (0.6f, 140, 25, "fast"), (0.8f, 100, 30, "medium fast"),
                            (1.04f, 60, 40, "medium slow"), (1.34f, 45, 60, "medium slow"), (1.8f, 32, 80, "slow") };
        foreach (var (hold, power, speed, sound) in bands)
        {
            // The count is reset each round so the balls never run out.
            Shooter.total_throw_ball = 0;
            var output = Game.Throw(hold);
            var ball = Engine.objects.Last(o => o.name == "ball(Clone)").rigidbody;
            // Hold times map to power 250, 140, 100, 60, 45, 32 and speed 15 to 80; the force is
            // 50 times the power.
            Assert.Equal((speed, 50f * power), (ball.velocity.y, ball.force.y));
            Assert.Contains("sound: swipe " + sound + "\n", output);
            // Waiting lets the new ball come back before the next throw.
            Game.Do("wait 1.1");
        }
    }

    [Fact]
    public void Next_scene_window_opens_at_each_scenes_threshold_and_never_on_scene_4()
    {
        // Thresholds: scene 1 opens at 2000, scene 2 at 4000, scene 3 at 5000, and scene 4 never
        // opens. sceneno stays 1 when no window opens.
        foreach (var (scene, total, opens) in new[] { (1, 1999, false), (2, 4000, true), (3, 4999, false), (3, 5000, true), (4, 9999, false) })
        {
            Game.Start("s" + scene + "_level1", ("Total Score" + scene, total));
            Game.Throw(0.6f);
            Assert.Equal(opens, Engine.objects.Any(o => o.name == "next_scene_window(Clone)"));
            Assert.Equal(opens ? scene + 1 : 1, nextsceneplayscenewindow.sceneno);
        }
    }

    [Fact]
    public void Game_over_waits_10_s_when_the_last_ball_hit_a_can()
    {
        Game.Start("s1_level1");
        Shooter.total_throw_ball = 4;
        Game.Throw(0.6f);
        // Traced: 0.5 s at a quarter speed takes 2 s of waiting, plus 9.5 s more ends near 11.5 s,
        // between 11.3 and 11.7.
        Game.Do("hit can1 ball(Clone)", "wait 11.3"); // 10 s of game time, the first 0.5 s in slow motion
        Assert.False(Shooter.is_game_over);
        Game.Do("wait 0.4");
        Assert.True(Shooter.is_game_over);
    }

    [Fact]
    public void Sounds_are_silent_while_sound_is_off()
    {
        Game.Start("s1_level1", ("sound", 0), ("music", 0));
        var output = Game.Do("wait 0.02") + Game.Throw(0.6f) + Game.Do("hit can1 ball(Clone)", "hit can1 ground", "hit ball(Clone) table",
            "fall can1", "fall can2", "fall can3", "wait 0.1", "press back", "release back");
        // With both prefs at 0, no step from throwing to pausing may print any sound line.
        Assert.DoesNotContain("sound:", output);
    }
}
