/*
 * Draws a round's results onto 3D renderers by swapping material textures rather than drawing
 * text: a throw-count image, the current score, the stored best score and a score-multiplier
 * image. Start runs each step once, reading static counters on Shooter and the static scores
 * field, then branches on sceneNo to a per-scene layout. Each number is split into up to four
 * decimal digits, and each digit is drawn by one renderer in a fixed slot, ones first. The best
 * score comes from PlayerPrefs under a key built from sceneNo. All display methods reuse the same
 * private digit fields as scratch space, and each method rewrites them before reading them.
 */
using System;
using UnityEngine;

[Serializable]
public class score : MonoBehaviour
{
    /// <summary>
    /// Running score read by the display methods. It is static, so every score instance shares it
    /// and it keeps its value when a new scene loads. The digit display handles 0 through 9999 and
    /// uses the value directly as a texture index when it is below 10.
    /// </summary>
    [NonSerialized]
    public static int scores;

    /// <summary>
    /// Picks which per-scene layout showscore and best_scoreshow apply. It is also appended to the
    /// PlayerPrefs key. For a value outside 1–4, best_scoreshow draws nothing, while showscore
    /// still leaves the level-2 layout in place.
    /// </summary>
    public int sceneNo = 1;

    [NonSerialized]
    public static int total_can_falldown;

    /// <summary>
    /// Indexed directly by Shooter.total_throw_ball. It needs an entry for every value that counter
    /// can take, counting from index 0.
    /// </summary>
    public Texture2D[] Cross_good_texture;

    /// <summary>
    /// Receives the throw-count image chosen in throw_stone.
    /// </summary>
    public Renderer Cross_good_render;

    /// <summary>
    /// Digit images where the array index equals the digit, so elements 0 through 9 must be
    /// present. Both the current-score and best-score displays look up their digits here.
    /// </summary>
    public Texture2D[] Numbers_texture;

    /// <summary>
    /// Four digit slots for the current score, least significant first: 0 is ones, 1 tens, 2
    /// hundreds, 3 thousands. Slot 0 is never disabled, so at least one digit stays visible.
    /// </summary>
    public Renderer[] Numbers_renderer;

    /// <summary>
    /// Four best-score digit slots in the same ones-first order as Numbers_renderer. They share
    /// Numbers_texture for their images.
    /// </summary>
    public Renderer[] bestscore_renderer;

    /// <summary>
    /// Indexed by Shooter.scoreMultiples minus one, so element 0 is the image for a multiplier of 1
    /// and element 2 for a multiplier of 3.
    /// </summary>
    public Texture2D[] ScoreMultiplier_texture;

    public Renderer ScoreMultiplier_renderer;

    /// <summary>
    /// Best score for the current sceneNo, reloaded from PlayerPrefs at the start of every
    /// best_scoreshow_levelN call.
    /// </summary>
    private int best_score;

    /// <summary>
    /// Scratch value for digit splitting. It holds the running remainder while higher digits are
    /// peeled off. Its value between calls carries no meaning.
    /// </summary>
    private int ans;

    /// <summary>
    /// The ones, tens, hundreds and thousands fields are filled by the splitting code and then used
    /// as indexes into Numbers_texture. Because they stay in range 0–9 for inputs up to 9999, each
    /// lookup stays inside a ten-entry digit array.
    /// </summary>
    private int ones;

    private int tens;

    private int hundreds;

    private int thousands;

    /// <summary>
    /// Runs once when the component starts, in this order: throw image, current score, best score,
    /// multiplier image. Each step reads the shared counters as they are at that moment. Later
    /// changes to scores or Shooter's counters are not shown unless these methods are called again.
    /// </summary>
    public virtual void Start()
    {
        throw_stone();
        showscore();
        best_scoreshow();
        // Shooter.scoreMultiples must be between 1 and the array length. A multiplier of 1 selects
        // element 0 and a multiplier of 4 selects element 3.
        ScoreMultiplier_renderer.material.mainTexture = ScoreMultiplier_texture[Shooter.scoreMultiples - 1];
    }

    /// <summary>
    /// Replaces the throw image with the one matching the current throw count. For example, a count
    /// of 2 shows Cross_good_texture[2].
    /// </summary>
    public virtual void throw_stone()
    {
        Cross_good_render.material.mainTexture = Cross_good_texture[Shooter.total_throw_ball];
    }

    /// <summary>
    /// Routes the current score to the layout for sceneNo. The level-2 layout is always applied
    /// first, and the matching scene branch then redraws the same score with its own positions. For
    /// scene 4 the digit positions are replaced, while for a sceneNo outside 1–4 the level-2 layout
    /// is what remains on screen.
    /// </summary>
    public virtual void showscore()
    {
        // Runs before the scene check regardless of sceneNo, which is why an unmatched sceneNo
        // still ends with digits drawn.
        showscore_level2();
        if (sceneNo == 1)
        {
            showscore_level1();
        }
        else
        {
            if (sceneNo == 2)
            {
                // For scene 2 the same layout is drawn a second time with the same score. The
                // result is unchanged.
                showscore_level2();
            }
            else
            {
                if (sceneNo == 3)
                {
                    showscore_level3();
                }
                else
                {
                    if (sceneNo == 4)
                    {
                        // Scene 4 overwrites every slot position that the level-2 pass set,
                        // because its coordinates differ from the other scenes.
                        showscore_level4();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Routes the stored best score to the layout for sceneNo. Unlike showscore there is no default
    /// pass: a sceneNo outside 1–4 leaves the best-score renderers untouched and never reads
    /// PlayerPrefs.
    /// </summary>
    public virtual void best_scoreshow()
    {
        if (sceneNo == 1)
        {
            best_scoreshow_level1();
        }
        else
        {
            if (sceneNo == 2)
            {
                best_scoreshow_level2();
            }
            else
            {
                if (sceneNo == 3)
                {
                    best_scoreshow_level3();
                }
                else
                {
                    if (sceneNo == 4)
                    {
                        best_scoreshow_level4();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Picks one of four bands by digit count and fills that many slots from the ones slot upward,
    /// hiding the slots above. Every slot sits at y 54 and z 50.32404, and x steps left from 56.86
    /// by about 3.34, 3.47 and 3.29 units. The number therefore grows leftward from a fixed
    /// rightmost digit.
    /// </summary>
    public virtual void showscore_level1()
    {
        // Covers 0 through 9. The score is used as the texture index unchanged, so it is expected
        // to be zero or more here.
        if (scores <= 9)
        {
            Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
            // The ones slot is repositioned in every band, so the rightmost digit lands on the
            // same spot whatever the width.
            Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
            // Hides the three higher slots so digits left over from a longer number are not shown
            // beside a single digit.
            Numbers_renderer[1].renderer.enabled = false;
            Numbers_renderer[2].renderer.enabled = false;
            Numbers_renderer[3].renderer.enabled = false;
        }
        else
        {
            if (scores >= 10 && scores <= 99)
            {
                // Two-digit split by one division. For a score of 47, ans = 4, ones = 47 - 40 = 7
                // and tens = 4.
                ans = scores / 10;
                ones = scores - (ans * 10);
                tens = ans;
                Numbers_renderer[0].material.mainTexture = Numbers_texture[ones];
                Numbers_renderer[1].material.mainTexture = Numbers_texture[tens];
                Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
                Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
                // Switches the tens slot back on in case an earlier single-digit draw hid it.
                Numbers_renderer[1].renderer.enabled = true;
                Numbers_renderer[2].renderer.enabled = false;
                Numbers_renderer[3].renderer.enabled = false;
            }
            else
            {
                if (scores >= 100 && scores <= 999)
                {
                    // Peels digits from the top down. For 305, hundreds = 3, ans = 5, tens = 0 and
                    // ones = 5, so an inner zero still draws a 0 digit.
                    ans = scores;
                    hundreds = ans / 100;
                    ans -= hundreds * 100;
                    tens = ans / 10;
                    ans -= tens * 10;
                    ones = ans;
                    Numbers_renderer[0].material.mainTexture = Numbers_texture[ones];
                    Numbers_renderer[1].material.mainTexture = Numbers_texture[tens];
                    Numbers_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                    Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
                    Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
                    Numbers_renderer[2].transform.localPosition = new Vector3(50.04518f, 54, 50.32404f);
                    // Only the hundreds slot is switched on here. The tens slot keeps whatever
                    // enabled state it already had.
                    Numbers_renderer[2].renderer.enabled = true;
                    Numbers_renderer[3].renderer.enabled = false;
                }
                else
                {
                    // A score above 9999 matches none of the four bands, so every slot keeps the
                    // texture, position and visibility it had before the call.
                    if (scores >= 1000 && scores <= 9999)
                    {
                        ans = scores;
                        // Example for 4075: thousands = 4, ans = 75, hundreds = 0, ans stays 75,
                        // tens = 7, ans = 5, ones = 5. The slots then show 4, 0, 7, 5 from left to
                        // right.
                        thousands = ans / 1000;
                        ans -= thousands * 1000;
                        hundreds = ans / 100;
                        ans -= hundreds * 100;
                        tens = ans / 10;
                        ans -= tens * 10;
                        ones = ans;
                        Numbers_renderer[0].material.mainTexture = Numbers_texture[ones];
                        Numbers_renderer[1].material.mainTexture = Numbers_texture[tens];
                        Numbers_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                        Numbers_renderer[3].material.mainTexture = Numbers_texture[thousands];
                        Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
                        Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
                        Numbers_renderer[2].transform.localPosition = new Vector3(50.04518f, 54, 50.32404f);
                        Numbers_renderer[3].transform.localPosition = new Vector3(46.75629f, 54, 50.32404f);
                        // Only the thousands slot is switched on. The tens and hundreds slots are
                        // left in their current enabled state.
                        Numbers_renderer[3].renderer.enabled = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the same bands, digit arithmetic and slot coordinates as showscore_level1, so both draw
    /// an identical result. showscore calls this method first for every scene before the
    /// scene-specific one.
    /// </summary>
    public virtual void showscore_level2()
    {
        // Single-digit band, where the score itself picks the texture. A score of 0 shows
        // Numbers_texture[0] alone.
        if (scores <= 9)
        {
            Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
            Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
            Numbers_renderer[1].renderer.enabled = false;
            Numbers_renderer[2].renderer.enabled = false;
            Numbers_renderer[3].renderer.enabled = false;
        }
        else
        {
            if (scores >= 10 && scores <= 99)
            {
                // For a score of 90, ans = 9, ones = 90 - 90 = 0 and tens = 9, so a trailing zero
                // is drawn as a real digit.
                ans = scores / 10;
                ones = scores - (ans * 10);
                tens = ans;
                Numbers_renderer[0].material.mainTexture = Numbers_texture[ones];
                Numbers_renderer[1].material.mainTexture = Numbers_texture[tens];
                Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
                Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
                Numbers_renderer[1].renderer.enabled = true;
                Numbers_renderer[2].renderer.enabled = false;
                Numbers_renderer[3].renderer.enabled = false;
            }
            else
            {
                // Three-digit band. 999 is its top: hundreds = 9, ans = 99, tens = 9, ans = 9,
                // ones = 9.
                if (scores >= 100 && scores <= 999)
                {
                    ans = scores;
                    hundreds = ans / 100;
                    ans -= hundreds * 100;
                    tens = ans / 10;
                    ans -= tens * 10;
                    ones = ans;
                    Numbers_renderer[0].material.mainTexture = Numbers_texture[ones];
                    Numbers_renderer[1].material.mainTexture = Numbers_texture[tens];
                    Numbers_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                    Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
                    Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
                    Numbers_renderer[2].transform.localPosition = new Vector3(50.04518f, 54, 50.32404f);
                    // The thousands slot is hidden because a three-digit value needs only slots 0
                    // to 2.
                    Numbers_renderer[2].renderer.enabled = true;
                    Numbers_renderer[3].renderer.enabled = false;
                }
                else
                {
                    if (scores >= 1000 && scores <= 9999)
                    {
                        // Same top-down split as the other levels. Each subtraction removes the
                        // digit just found, so ans always ends below 10 and becomes the ones
                        // digit.
                        ans = scores;
                        thousands = ans / 1000;
                        ans -= thousands * 1000;
                        hundreds = ans / 100;
                        ans -= hundreds * 100;
                        tens = ans / 10;
                        ans -= tens * 10;
                        ones = ans;
                        Numbers_renderer[0].material.mainTexture = Numbers_texture[ones];
                        Numbers_renderer[1].material.mainTexture = Numbers_texture[tens];
                        Numbers_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                        Numbers_renderer[3].material.mainTexture = Numbers_texture[thousands];
                        Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
                        Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
                        Numbers_renderer[2].transform.localPosition = new Vector3(50.04518f, 54, 50.32404f);
                        Numbers_renderer[3].transform.localPosition = new Vector3(46.75629f, 54, 50.32404f);
                        Numbers_renderer[3].renderer.enabled = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Matches showscore_level1 in bands, digit arithmetic and coordinates. Only the sceneNo value
    /// that selects it differs.
    /// </summary>
    public virtual void showscore_level3()
    {
        // Values 0 through 9 use the score directly as the index into Numbers_texture.
        if (scores <= 9)
        {
            Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
            Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
            Numbers_renderer[1].renderer.enabled = false;
            Numbers_renderer[2].renderer.enabled = false;
            Numbers_renderer[3].renderer.enabled = false;
        }
        else
        {
            if (scores >= 10 && scores <= 99)
            {
                // For a score of 10, ans = 1, ones = 0 and tens = 1.
                ans = scores / 10;
                ones = scores - (ans * 10);
                tens = ans;
                Numbers_renderer[0].material.mainTexture = Numbers_texture[ones];
                Numbers_renderer[1].material.mainTexture = Numbers_texture[tens];
                Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
                Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
                Numbers_renderer[1].renderer.enabled = true;
                Numbers_renderer[2].renderer.enabled = false;
                Numbers_renderer[3].renderer.enabled = false;
            }
            else
            {
                if (scores >= 100 && scores <= 999)
                {
                    // For 120, hundreds = 1, ans = 20, tens = 2, ans = 0, ones = 0.
                    ans = scores;
                    hundreds = ans / 100;
                    ans -= hundreds * 100;
                    tens = ans / 10;
                    ans -= tens * 10;
                    ones = ans;
                    Numbers_renderer[0].material.mainTexture = Numbers_texture[ones];
                    Numbers_renderer[1].material.mainTexture = Numbers_texture[tens];
                    Numbers_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                    Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
                    Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
                    Numbers_renderer[2].transform.localPosition = new Vector3(50.04518f, 54, 50.32404f);
                    Numbers_renderer[2].renderer.enabled = true;
                    Numbers_renderer[3].renderer.enabled = false;
                }
                else
                {
                    // The largest band. Anything above 9999 leaves the display as it was.
                    if (scores >= 1000 && scores <= 9999)
                    {
                        ans = scores;
                        thousands = ans / 1000;
                        ans -= thousands * 1000;
                        hundreds = ans / 100;
                        ans -= hundreds * 100;
                        tens = ans / 10;
                        ans -= tens * 10;
                        ones = ans;
                        Numbers_renderer[0].material.mainTexture = Numbers_texture[ones];
                        Numbers_renderer[1].material.mainTexture = Numbers_texture[tens];
                        Numbers_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                        Numbers_renderer[3].material.mainTexture = Numbers_texture[thousands];
                        Numbers_renderer[0].transform.localPosition = new Vector3(56.85913f, 54, 50.32404f);
                        Numbers_renderer[1].transform.localPosition = new Vector3(53.51802f, 54, 50.32404f);
                        Numbers_renderer[2].transform.localPosition = new Vector3(50.04518f, 54, 50.32404f);
                        Numbers_renderer[3].transform.localPosition = new Vector3(46.75629f, 54, 50.32404f);
                        Numbers_renderer[3].renderer.enabled = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same digit split as the other levels with its own layout: every slot at y 50 and z 50.32405,
    /// ones at x 60.93. The tens, hundreds and thousands slots sit about 5.88, 6.82 and 5.88 units
    /// further left, roughly double the spacing used by scenes 1 to 3.
    /// </summary>
    public virtual void showscore_level4()
    {
        if (scores <= 9)
        {
            Numbers_renderer[0].material.mainTexture = Numbers_texture[scores];
            // Writing the ones position here replaces the position the level-2 pass in showscore
            // set moments earlier.
            Numbers_renderer[0].transform.localPosition = new Vector3(60.92648f, 50, 50.32405f);
            Numbers_renderer[1].renderer.enabled = false;
            Numbers_renderer[2].renderer.enabled = false;
            Numbers_renderer[3].renderer.enabled = false;
        }
        else
        {
            if (scores >= 10 && scores <= 99)
            {
                // For a score of 36, ans = 3, ones = 6 and tens = 3. The two slots go to x 60.93
                // and 55.05.
                ans = scores / 10;
                ones = scores - (ans * 10);
                tens = ans;
                Numbers_renderer[0].material.mainTexture = Numbers_texture[ones];
                Numbers_renderer[1].material.mainTexture = Numbers_texture[tens];
                Numbers_renderer[0].transform.localPosition = new Vector3(60.92648f, 50, 50.32405f);
                Numbers_renderer[1].transform.localPosition = new Vector3(55.04732f, 50, 50.32405f);
                Numbers_renderer[1].renderer.enabled = true;
                Numbers_renderer[2].renderer.enabled = false;
                Numbers_renderer[3].renderer.enabled = false;
            }
            else
            {
                if (scores >= 100 && scores <= 999)
                {
                    // For 508, hundreds = 5, ans = 8, tens = 0, ans = 8, ones = 8.
                    ans = scores;
                    hundreds = ans / 100;
                    ans -= hundreds * 100;
                    tens = ans / 10;
                    ans -= tens * 10;
                    ones = ans;
                    Numbers_renderer[0].material.mainTexture = Numbers_texture[ones];
                    Numbers_renderer[1].material.mainTexture = Numbers_texture[tens];
                    Numbers_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                    Numbers_renderer[0].transform.localPosition = new Vector3(60.92648f, 50, 50.32405f);
                    Numbers_renderer[1].transform.localPosition = new Vector3(55.04732f, 50, 50.32405f);
                    // The hundreds slot moves to x 48.23, a gap of about 6.82 from the tens slot,
                    // wider than the other gaps in this layout.
                    Numbers_renderer[2].transform.localPosition = new Vector3(48.22686f, 50, 50.32405f);
                    Numbers_renderer[2].renderer.enabled = true;
                    Numbers_renderer[3].renderer.enabled = false;
                }
                else
                {
                    if (scores >= 1000 && scores <= 9999)
                    {
                        // Example for 1200: thousands = 1, ans = 200, hundreds = 2, ans = 0, tens
                        // = 0, ones = 0. The display reads 1 2 0 0.
                        ans = scores;
                        thousands = ans / 1000;
                        ans -= thousands * 1000;
                        hundreds = ans / 100;
                        ans -= hundreds * 100;
                        tens = ans / 10;
                        ans -= tens * 10;
                        ones = ans;
                        Numbers_renderer[0].material.mainTexture = Numbers_texture[ones];
                        Numbers_renderer[1].material.mainTexture = Numbers_texture[tens];
                        Numbers_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                        Numbers_renderer[3].material.mainTexture = Numbers_texture[thousands];
                        Numbers_renderer[0].transform.localPosition = new Vector3(60.92648f, 50, 50.32405f);
                        Numbers_renderer[1].transform.localPosition = new Vector3(55.04732f, 50, 50.32405f);
                        Numbers_renderer[2].transform.localPosition = new Vector3(48.22686f, 50, 50.32405f);
                        // The thousands slot goes to x 42.35, about 5.88 left of the hundreds
                        // slot.
                        Numbers_renderer[3].transform.localPosition = new Vector3(42.35084f, 50, 50.32405f);
                        Numbers_renderer[3].renderer.enabled = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads the stored best for this scene and lays it out like the current score, one row higher
    /// at y 58.9 with ones at x 56.08. The higher slots step left by about 3.98, 3.40 and 4.03
    /// units.
    /// </summary>
    public virtual void best_scoreshow_level1()
    {
        // The key is "BestScore" followed by sceneNo, such as "BestScore1". PlayerPrefs.GetInt
        // returns 0 when the key was never saved, so a first run shows a single 0.
        best_score = PlayerPrefs.GetInt("BestScore" + sceneNo);
        // Writes the loaded value to the Unity console each time this runs.
        Debug.Log("total score =  " + best_score);
        if (best_score <= 9)
        {
            // A best score of 0 through 9 is used directly as the digit index.
            bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
            bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 58.9f, 50.32404f);
            bestscore_renderer[1].renderer.enabled = false;
            bestscore_renderer[2].renderer.enabled = false;
            bestscore_renderer[3].renderer.enabled = false;
        }
        else
        {
            if (best_score >= 10 && best_score <= 99)
            {
                // For a stored best of 58, ans = 5, ones = 8 and tens = 5.
                ans = best_score / 10;
                ones = best_score - (ans * 10);
                tens = ans;
                bestscore_renderer[0].material.mainTexture = Numbers_texture[ones];
                bestscore_renderer[1].material.mainTexture = Numbers_texture[tens];
                bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 58.9f, 50.32404f);
                bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 58.9f, 50.32404f);
                bestscore_renderer[1].renderer.enabled = true;
                bestscore_renderer[2].renderer.enabled = false;
                bestscore_renderer[3].renderer.enabled = false;
            }
            else
            {
                if (best_score >= 100 && best_score <= 999)
                {
                    // For 740, hundreds = 7, ans = 40, tens = 4, ans = 0, ones = 0.
                    ans = best_score;
                    hundreds = ans / 100;
                    ans -= hundreds * 100;
                    tens = ans / 10;
                    ans -= tens * 10;
                    ones = ans;
                    bestscore_renderer[0].material.mainTexture = Numbers_texture[ones];
                    bestscore_renderer[1].material.mainTexture = Numbers_texture[tens];
                    bestscore_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                    bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 58.9f, 50.32404f);
                    bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 58.9f, 50.32404f);
                    bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 58.9f, 50.32404f);
                    bestscore_renderer[2].renderer.enabled = true;
                    bestscore_renderer[3].renderer.enabled = false;
                }
                else
                {
                    // A stored value above 9999 matches no band and leaves the best-score slots
                    // unchanged.
                    if (best_score >= 1000 && best_score <= 9999)
                    {
                        ans = best_score;
                        // Example for 2013: thousands = 2, ans = 13, hundreds = 0, tens = 1, ones
                        // = 3.
                        thousands = ans / 1000;
                        ans -= thousands * 1000;
                        hundreds = ans / 100;
                        ans -= hundreds * 100;
                        tens = ans / 10;
                        ans -= tens * 10;
                        ones = ans;
                        bestscore_renderer[0].material.mainTexture = Numbers_texture[ones];
                        bestscore_renderer[1].material.mainTexture = Numbers_texture[tens];
                        bestscore_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                        bestscore_renderer[3].material.mainTexture = Numbers_texture[thousands];
                        bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 58.9f, 50.32404f);
                        bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 58.9f, 50.32404f);
                        bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 58.9f, 50.32404f);
                        bestscore_renderer[3].transform.localPosition = new Vector3(44.66977f, 58.9f, 50.32404f);
                        bestscore_renderer[3].renderer.enabled = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same loading, logging, digit arithmetic and coordinates as best_scoreshow_level1.
    /// </summary>
    public virtual void best_scoreshow_level2()
    {
        // Reached through best_scoreshow only when sceneNo is 2, so in that path this reads
        // "BestScore2".
        best_score = PlayerPrefs.GetInt("BestScore" + sceneNo);
        Debug.Log("total score =  " + best_score);
        if (best_score <= 9)
        {
            bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
            bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 58.9f, 50.32404f);
            bestscore_renderer[1].renderer.enabled = false;
            bestscore_renderer[2].renderer.enabled = false;
            bestscore_renderer[3].renderer.enabled = false;
        }
        else
        {
            if (best_score >= 10 && best_score <= 99)
            {
                // For a best of 21, ans = 2, ones = 1 and tens = 2.
                ans = best_score / 10;
                ones = best_score - (ans * 10);
                tens = ans;
                bestscore_renderer[0].material.mainTexture = Numbers_texture[ones];
                bestscore_renderer[1].material.mainTexture = Numbers_texture[tens];
                bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 58.9f, 50.32404f);
                bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 58.9f, 50.32404f);
                bestscore_renderer[1].renderer.enabled = true;
                bestscore_renderer[2].renderer.enabled = false;
                bestscore_renderer[3].renderer.enabled = false;
            }
            else
            {
                if (best_score >= 100 && best_score <= 999)
                {
                    // For 100, hundreds = 1, ans = 0, tens = 0, ones = 0, drawn as 1 0 0.
                    ans = best_score;
                    hundreds = ans / 100;
                    ans -= hundreds * 100;
                    tens = ans / 10;
                    ans -= tens * 10;
                    ones = ans;
                    bestscore_renderer[0].material.mainTexture = Numbers_texture[ones];
                    bestscore_renderer[1].material.mainTexture = Numbers_texture[tens];
                    bestscore_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                    bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 58.9f, 50.32404f);
                    bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 58.9f, 50.32404f);
                    bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 58.9f, 50.32404f);
                    bestscore_renderer[2].renderer.enabled = true;
                    bestscore_renderer[3].renderer.enabled = false;
                }
                else
                {
                    if (best_score >= 1000 && best_score <= 9999)
                    {
                        // The same four-digit split as the current-score display, writing into the
                        // best-score slots instead.
                        ans = best_score;
                        thousands = ans / 1000;
                        ans -= thousands * 1000;
                        hundreds = ans / 100;
                        ans -= hundreds * 100;
                        tens = ans / 10;
                        ans -= tens * 10;
                        ones = ans;
                        bestscore_renderer[0].material.mainTexture = Numbers_texture[ones];
                        bestscore_renderer[1].material.mainTexture = Numbers_texture[tens];
                        bestscore_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                        bestscore_renderer[3].material.mainTexture = Numbers_texture[thousands];
                        bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 58.9f, 50.32404f);
                        bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 58.9f, 50.32404f);
                        bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 58.9f, 50.32404f);
                        bestscore_renderer[3].transform.localPosition = new Vector3(44.66977f, 58.9f, 50.32404f);
                        bestscore_renderer[3].renderer.enabled = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Identical to best_scoreshow_level1 apart from the scene that selects it.
    /// </summary>
    public virtual void best_scoreshow_level3()
    {
        // Reached through best_scoreshow only when sceneNo is 3, so that path reads "BestScore3".
        best_score = PlayerPrefs.GetInt("BestScore" + sceneNo);
        Debug.Log("total score =  " + best_score);
        if (best_score <= 9)
        {
            bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
            bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 58.9f, 50.32404f);
            bestscore_renderer[1].renderer.enabled = false;
            bestscore_renderer[2].renderer.enabled = false;
            bestscore_renderer[3].renderer.enabled = false;
        }
        else
        {
            if (best_score >= 10 && best_score <= 99)
            {
                // For a best of 33, ans = 3, ones = 3 and tens = 3.
                ans = best_score / 10;
                ones = best_score - (ans * 10);
                tens = ans;
                bestscore_renderer[0].material.mainTexture = Numbers_texture[ones];
                bestscore_renderer[1].material.mainTexture = Numbers_texture[tens];
                bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 58.9f, 50.32404f);
                bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 58.9f, 50.32404f);
                bestscore_renderer[1].renderer.enabled = true;
                bestscore_renderer[2].renderer.enabled = false;
                bestscore_renderer[3].renderer.enabled = false;
            }
            else
            {
                if (best_score >= 100 && best_score <= 999)
                {
                    // For 999, hundreds = 9, ans = 99, tens = 9, ones = 9.
                    ans = best_score;
                    hundreds = ans / 100;
                    ans -= hundreds * 100;
                    tens = ans / 10;
                    ans -= tens * 10;
                    ones = ans;
                    bestscore_renderer[0].material.mainTexture = Numbers_texture[ones];
                    bestscore_renderer[1].material.mainTexture = Numbers_texture[tens];
                    bestscore_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                    bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 58.9f, 50.32404f);
                    bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 58.9f, 50.32404f);
                    bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 58.9f, 50.32404f);
                    bestscore_renderer[2].renderer.enabled = true;
                    bestscore_renderer[3].renderer.enabled = false;
                }
                else
                {
                    // Values above 9999 skip every band and leave the slots as they were.
                    if (best_score >= 1000 && best_score <= 9999)
                    {
                        ans = best_score;
                        thousands = ans / 1000;
                        ans -= thousands * 1000;
                        hundreds = ans / 100;
                        ans -= hundreds * 100;
                        tens = ans / 10;
                        ans -= tens * 10;
                        ones = ans;
                        bestscore_renderer[0].material.mainTexture = Numbers_texture[ones];
                        bestscore_renderer[1].material.mainTexture = Numbers_texture[tens];
                        bestscore_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                        bestscore_renderer[3].material.mainTexture = Numbers_texture[thousands];
                        bestscore_renderer[0].transform.localPosition = new Vector3(56.08075f, 58.9f, 50.32404f);
                        bestscore_renderer[1].transform.localPosition = new Vector3(52.10265f, 58.9f, 50.32404f);
                        bestscore_renderer[2].transform.localPosition = new Vector3(48.70205f, 58.9f, 50.32404f);
                        bestscore_renderer[3].transform.localPosition = new Vector3(44.66977f, 58.9f, 50.32404f);
                        bestscore_renderer[3].renderer.enabled = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads "BestScore4" when reached through best_scoreshow and draws a larger row: y 62.1 with
    /// ones at x 60.64. The higher slots step left by about 6.38, 6.31 and 5.91 units. Unlike the
    /// other three best-score methods, it logs nothing.
    /// </summary>
    public virtual void best_scoreshow_level4()
    {
        best_score = PlayerPrefs.GetInt("BestScore" + sceneNo);
        if (best_score <= 9)
        {
            // A best of 0 through 9 is used directly as the digit index.
            bestscore_renderer[0].material.mainTexture = Numbers_texture[best_score];
            bestscore_renderer[0].transform.localPosition = new Vector3(60.63898f, 62.1f, 50.32404f);
            bestscore_renderer[1].renderer.enabled = false;
            bestscore_renderer[2].renderer.enabled = false;
            bestscore_renderer[3].renderer.enabled = false;
        }
        else
        {
            if (best_score >= 10 && best_score <= 99)
            {
                // For a best of 64, ans = 6, ones = 4 and tens = 6. The slots go to x 60.64 and
                // 54.26.
                ans = best_score / 10;
                ones = best_score - (ans * 10);
                tens = ans;
                bestscore_renderer[0].material.mainTexture = Numbers_texture[ones];
                bestscore_renderer[1].material.mainTexture = Numbers_texture[tens];
                bestscore_renderer[0].transform.localPosition = new Vector3(60.63898f, 62.1f, 50.32404f);
                bestscore_renderer[1].transform.localPosition = new Vector3(54.25963f, 62.1f, 50.32404f);
                bestscore_renderer[1].renderer.enabled = true;
                bestscore_renderer[2].renderer.enabled = false;
                bestscore_renderer[3].renderer.enabled = false;
            }
            else
            {
                if (best_score >= 100 && best_score <= 999)
                {
                    // For 250, hundreds = 2, ans = 50, tens = 5, ans = 0, ones = 0.
                    ans = best_score;
                    hundreds = ans / 100;
                    ans -= hundreds * 100;
                    tens = ans / 10;
                    ans -= tens * 10;
                    ones = ans;
                    bestscore_renderer[0].material.mainTexture = Numbers_texture[ones];
                    bestscore_renderer[1].material.mainTexture = Numbers_texture[tens];
                    bestscore_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                    bestscore_renderer[0].transform.localPosition = new Vector3(60.63898f, 62.1f, 50.32404f);
                    bestscore_renderer[1].transform.localPosition = new Vector3(54.25963f, 62.1f, 50.32404f);
                    bestscore_renderer[2].transform.localPosition = new Vector3(47.94835f, 62.1f, 50.32404f);
                    bestscore_renderer[2].renderer.enabled = true;
                    bestscore_renderer[3].renderer.enabled = false;
                }
                else
                {
                    if (best_score >= 1000 && best_score <= 9999)
                    {
                        // Example for 9999: thousands = 9, ans = 999, hundreds = 9, ans = 99, tens
                        // = 9, ones = 9. This is the largest value any band accepts.
                        ans = best_score;
                        thousands = ans / 1000;
                        ans -= thousands * 1000;
                        hundreds = ans / 100;
                        ans -= hundreds * 100;
                        tens = ans / 10;
                        ans -= tens * 10;
                        ones = ans;
                        bestscore_renderer[0].material.mainTexture = Numbers_texture[ones];
                        bestscore_renderer[1].material.mainTexture = Numbers_texture[tens];
                        bestscore_renderer[2].material.mainTexture = Numbers_texture[hundreds];
                        bestscore_renderer[3].material.mainTexture = Numbers_texture[thousands];
                        bestscore_renderer[0].transform.localPosition = new Vector3(60.63898f, 62.1f, 50.32404f);
                        bestscore_renderer[1].transform.localPosition = new Vector3(54.25963f, 62.1f, 50.32404f);
                        bestscore_renderer[2].transform.localPosition = new Vector3(47.94835f, 62.1f, 50.32404f);
                        bestscore_renderer[3].transform.localPosition = new Vector3(42.03931f, 62.1f, 50.32404f);
                        bestscore_renderer[3].renderer.enabled = true;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Empty body; calling it has no effect.
    /// </summary>
    public virtual void Main()
    {
    }
}
