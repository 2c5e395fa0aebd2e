// The start: plays the engine's part on the Unity stand-in (stubs/). It builds each scene that the game loads, with the
// fewest objects that let its scripts run (blank placeholder textures and sounds, named for what they show), starts in
// "mainmenu 1" and reads typed commands, one a line (see README.md). PlayerPrefs are kept in playerprefs.txt.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Relative path, so it resolves against the working directory. Each line holds one key=integer
    /// pair; the file is read at start and rewritten in full at exit.
    /// </summary>
    const string PrefsFile = "playerprefs.txt";

    /// <summary>
    /// Order matters here. Prefs load before any scene, so the first scene's Awake and Start read
    /// saved values. Scenes registers the builders before Engine.Load, which throws
    /// KeyNotFoundException for a name no builder was registered under.
    /// </summary>
    public static void Main()
    {
        if (File.Exists(PrefsFile))
            foreach (var line in File.ReadAllLines(PrefsFile)) PlayerPrefs.SetInt(line.Split('=')[0], int.Parse(line.Split('=')[1]));
        Scenes();
        Engine.Load("mainmenu 1");
        Run(Console.In);
        // Reached only when Run returns, at end of input or after Application.Quit. The whole
        // store is written, including keys the scripts set during the run.
        File.WriteAllLines(PrefsFile, PlayerPrefs.store.Select(p => p.Key + "=" + p.Value));
    }

    public static void Scenes()
    {
        // Only registers builders: nothing is built until Engine.Load or Application.LoadLevel
        // names a scene. The platform is set once here and kept across every scene load.
        Application.platform = RuntimePlatform.Android;
        Engine.scenes["mainmenu 1"] = MainMenu;
        Engine.scenes["select scene"] = SelectScene;
        for (int n = 1; n <= 4; n++)
        {
            // A fresh variable for each pass. A for loop shares n across iterations, so without
            // this copy every lambda would read n after the loop, 5, and build a level numbered 5.
            int sceneNo = n;
            Engine.scenes["s" + n + "_level1"] = () => Level(sceneNo);
        }
    }

    /// <summary>
    /// Each command runs whole frames with the input it sets, then clears that input, so no press
    /// or key carries into the next command. A command that names a missing object, or is
    /// malformed, runs no frame. Quit is checked before each read, so nothing after
    /// Application.Quit is read.
    /// </summary>
    public static void Run(TextReader input)
    {
        string line;
        while (!Engine.quit && (line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "" || line.StartsWith("#")) continue;
            // The first word is the command and the trimmed rest is the object name, which may
            // contain spaces, as in "press Main Camera". Only hit splits its rest, on single
            // spaces, into two names.
            var command = line.Split(' ')[0];
            var name = line.Substring(command.Length).Trim();
            if (command == "press" || command == "move" || command == "release")
            {
                var o = Named(name);
                if (o == null) continue;
                // The pointer moves before the frame, so Engine.Mouse sends OnMouseExit and
                // OnMouseEnter when the object under it changes. move sets no button flag, so it
                // only changes what is hovered.
                Input.mousePosition = Point(o);
                // press gives one frame of button-down and release one frame of button-up.
                // OnMouseUp goes to whatever took the last press, wherever the pointer now is.
                Input.buttonDown = command == "press";
                Input.buttonUp = command == "release";
                Engine.Frame();
                // Cleared after the frame, so the next command's frames see no press or release.
                Input.buttonDown = Input.buttonUp = false;
            }
            else if (command == "touch")
            {
                var o = Named(name);
                if (o == null) continue;
                // A tap takes two frames: Began at the object's point, then the same touch as
                // Ended. Clearing the array afterwards returns touchCount to 0.
                Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(Point(o).x, Point(o).y) } };
                Engine.Frame();
                Input.touches[0].phase = TouchPhase.Ended;
                Engine.Frame();
                Input.touches = new Touch[0];
            }
            else if (command == "key" && Enum.TryParse<KeyCode>(name, out var key))
            {
                // In frame one the key is held and just pressed; in frame two it is released. A
                // name that does not parse as a KeyCode falls through to the unknown-command
                // error.
                Input.key = Input.keyDown = key;
                Engine.Frame();
                Input.key = Input.keyDown = null;
                Input.keyUp = key;
                Engine.Frame();
                Input.keyUp = null;
            }
            else if (command == "wait" && float.TryParse(name, out var seconds))
            {
                // Time passes only in frames of 0.02 s, so the count is seconds / 0.02 rounded:
                // wait 1 runs 50 frames, wait 0.5 runs 25, and a zero or negative time runs none.
                // The count ignores Time.timeScale, so at a timeScale of 0.5, wait 1 advances game
                // time by only 0.5 s.
                for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++) Engine.Frame();
            }
            else if (command == "hit" && name.Split(' ').Length == 2)
            {
                var a = Named(name.Split(' ')[0]);
                var b = Named(name.Split(' ')[1]);
                if (a == null || b == null) continue;
                // Queued in both directions, so each object's scripts get OnCollisionEnter naming
                // the other during the next frame.
                Engine.Collide(a, b);
                Engine.Frame();
            }
            else if (command == "fall")
            {
                var o = Named(name);
                if (o == null) continue;
                // Drops the object to y -20 in world space, keeping x and z. No collision is
                // queued, so the frame sees only the new position.
                o.transform.position = new Vector3(o.transform.position.x, -20, o.transform.position.z);
                Engine.Frame();
            }
            else if (command == "show") Show();
            else Console.WriteLine("error: unknown command: " + line);
        }
    }

    static GameObject Named(string name)
    {
        // Searches every object of the loaded scene, active or not, unlike GameObject.Find; with
        // duplicate names, the first one built wins. Prefabs are not in the list, and their copies
        // carry "(Clone)" in their names.
        var o = Engine.objects.FirstOrDefault(g => g.name == name);
        if (o == null) Console.WriteLine("error: no object named " + name);
        // Null makes the caller skip the command without running a frame.
        return o;
    }

    // The middle of its GUI texture, else its position.
    static Vector3 Point(GameObject o)
    {
        var gui = o.GetComponent<GUITexture>();
        if (gui == null) return o.transform.position;
        // The centre of the pixel inset. A Gui made at x 100 covers x 100 to 200 and y 0 to 50, so
        // its point is (150, 25, 0), inside its hit region. Other objects give their world
        // position, which the straight rays treat as the screen point.
        return new Vector3(gui.pixelInset.x + gui.pixelInset.width / 2, gui.pixelInset.y + gui.pixelInset.height / 2, 0);
    }

    static void Show()
    {
        // Lists only objects active in the hierarchy, in build order. One object can print several
        // lines, one for each kind of part it has.
        foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            // A renderer with no texture prints an empty name; a disabled one prints hidden.
            if (o.renderer != null) Console.WriteLine("  " + o.name + " at " + o.transform.position + ": " + (o.renderer.enabled ? o.renderer.material.mainTexture?.name : "hidden"));
            var gui = o.GetComponent<GUITexture>();
            if (gui != null) Console.WriteLine("  " + o.name + " on screen: " + (gui.enabled ? gui.texture?.name : "hidden"));
            if (o.GetComponent<GUIText>() != null) Console.WriteLine("  " + o.name + " text: " + o.GetComponent<GUIText>().text);
            if (o.light != null) Console.WriteLine("  " + o.name + " light: " + o.light.intensity);
            var body = o.rigidbody;
            // A body is printed only when its velocity or its summed force is non-zero, so resting
            // bodies add no lines.
            if (body != null && (!body.velocity.Equals(new Vector3()) || !body.force.Equals(new Vector3())))
                Console.WriteLine("  " + o.name + " velocity " + body.velocity + ", force " + body.force);
        }
        // Sorted by key, so the listing does not depend on the order in which keys were set.
        Console.WriteLine("  PlayerPrefs: " + string.Join(", ", PlayerPrefs.store.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value)));
    }

    // Placeholders and parts

    static Texture2D Texture(string name) => new Texture2D(1, 1) { name = name };

    /// <summary>
    /// The array keeps the order of the names, so element 0 is the first name given; the callers
    /// below pass normal then pressed, or on then off.
    /// </summary>
    static Texture2D[] Textures(params string[] names) => names.Select(Texture).ToArray();

    static Texture2D[] Digits() => Textures("0", "1", "2", "3", "4", "5", "6", "7", "8", "9");

    static AudioClip Sound(string name) => new AudioClip { name = name };

    /// <summary>
    /// Every object built here gets an AudioSource, so the scripts' audio property finds one. The
    /// parent is set before the position, so x, y and z are relative to the parent: the "balls"
    /// model at (0, 10) under the board at (50, 55) ends up at (50, 65) in world space.
    /// </summary>
    static GameObject Object(string name, float x, float y, float z = 0, string tag = "Untagged", GameObject parent = null)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.parent = parent?.transform;
        o.transform.localPosition = new Vector3(x, y, z);
        o.AddComponent<AudioSource>();
        return o;
    }

    /// <summary>
    /// A Model has a Renderer but no collider, so the pointer passes through it; only Box adds a
    /// collider.
    /// </summary>
    static Renderer Model(string name, string texture, float x, float y, float z = 0, GameObject parent = null)
    {
        var renderer = Object(name, x, y, z, "Untagged", parent).AddComponent<Renderer>();
        renderer.material.mainTexture = Texture(texture);
        return renderer;
    }

    /// <summary>
    /// The texture takes the object's name. The collider is what the pointer and Physics.Raycast
    /// hit: a box covers width/2 and height/2 on each side of its centre, so the default 8 by 8 box
    /// at (32, -65) catches x 28 to 36 and y -69 to -61.
    /// </summary>
    static GameObject Box(string name, string tag, float x, float y, float z = 0, float width = 8, float height = 8, GameObject parent = null)
    {
        var o = Model(name, name, x, y, z, parent).gameObject;
        o.tag = tag;
        o.AddComponent<BoxCollider>().size = new Vector3(width, height, 1);
        return o;
    }

    /// <summary>
    /// A new root object that is never parented, so its inset alone places it on screen: 100 by 50
    /// pixels from (x, y). The menu rows space these 100 apart, so neighbours touch without
    /// overlapping, since Rect.Contains excludes the right and top edges.
    /// </summary>
    static GUITexture Gui(string name, string texture, float x, float y)
    {
        var gui = new GameObject(name).AddComponent<GUITexture>();
        gui.gameObject.AddComponent<AudioSource>();
        gui.texture = Texture(texture);
        gui.pixelInset = new Rect(x, y, 100, 50);
        return gui;
    }

    /// <summary>
    /// Tagged MainCamera, because Camera.main looks the camera up by that tag; each scene builds
    /// one.
    /// </summary>
    static void Camera() => Object("Main Camera", 0, 0, -100, "MainCamera").AddComponent<UnityEngine.Camera>();

    // The scenes

    static void MainMenu()
    {
        Camera();
        var beep = Sound("beep");
        var menu = Model("menu", "menu", 5.985736f, 24.55884f, 19.1217f).gameObject;
        var ad = Model("unity ad", "unity ad", 0, 0).gameObject;
        // Inactive from the start: it gets no Awake or Start and is skipped by the pointer, Find
        // and Show. Its scripts get no frames until a script activates it through the reference
        // handed over below.
        ad.SetActive(false);
        var buttons = menu.AddComponent<all_buttns_of_mainmenu>();
        buttons.play = Gui("play", "play", 0, 0);
        buttons.more = Gui("more", "more", 100, 0);
        buttons.credit = Gui("credit", "credit", 200, 0);
        buttons.music = Gui("music", "music on", 300, 0);
        buttons.sound = Gui("sound", "sound on", 400, 0);
        buttons.gift = Gui("gift", "gift", 500, 0);
        buttons.back = Gui("back", "back", 600, 0);
        buttons.video = Gui("video", "video", 700, 0);
        buttons.play_texture = Textures("play", "play pressed");
        buttons.more_texture = Textures("more", "more pressed");
        buttons.credit_texture = Textures("credit", "credit pressed");
        buttons.music_texture = Textures("music on", "music off");
        buttons.sound_texture = Textures("sound on", "sound off");
        buttons.gift_texture = Textures("gift", "gift pressed");
        buttons.back_texture = Textures("back", "back pressed");
        buttons.video_texture = Textures("video", "video pressed");
        buttons.unityAd = ad;
        buttons.beep = beep;

        // A second set of buttons on their own objects, in a row at y 100, separate from those
        // given to the menu script above. Commands must use these names, such as music_button.
        var music = Gui("music_button", "music on", 0, 100);
        var musicButton = music.gameObject.AddComponent<MusicButton>();
        musicButton.gui_texture = music;
        musicButton.MusicOn = Texture("music on");
        musicButton.MusicOff = Texture("music off");
        musicButton.beep = beep;
        var sound = Gui("sound_button", "sound on", 100, 100);
        var soundButton = sound.gameObject.AddComponent<SoundButton>();
        soundButton.gui_texture = sound;
        soundButton.SoundOn = Texture("sound on");
        soundButton.SoundOff = Texture("sound off");
        soundButton.beep = beep;

        var blink = Gui("play_button", "play", 200, 100);
        var playButton = blink.gameObject.AddComponent<play>();
        playButton.buttonName = "play";
        playButton.gui_texture = blink;
        playButton.normalTexture = Texture("play");
        playButton.rollOverTexture = Texture("play glow");
        playButton.beep = beep;

        // credit covers x 300 to 400 and more covers x 400 to 500, both over y 100 to 150,
        // continuing the row.
        foreach (var (name, x) in new[] { ("credit", 300), ("more", 400) })
        {
            var gui = Gui(name + "_button", name, x, 100);
            var button = gui.gameObject.AddComponent<moreandcreadit>();
            button.buttonName = name;
            button.gui_texture = gui;
            button.normalTexture = Texture(name);
            button.rollOverTexture = Texture(name + " glow");
            button.ButtonSound = beep;
            button.gameobject_mainmenu = menu;
        }
        foreach (var (name, x) in new[] { ("play", 500), ("moregames", 600), ("gift", 700) })
        {
            var gui = Gui("menu_" + name, name, x, 100);
            var button = gui.gameObject.AddComponent<mainmenu_btns>();
            button.buttonName = name;
            button.gui_texture = gui;
            button.normalTexture = Texture(name);
            button.rollOverTexture = Texture(name + " glow");
            button.beep = beep;
        }

        var credits = Object("credits", 0, 0).AddComponent<crdit>();
        credits.gameobject_mainmenu = menu;
        credits.Directional_light = Object("light", 0, 50);
        credits.Directional_light.AddComponent<Light>().intensity = 0.5f;
        credits.credit_p = Model("credits_model", "credits", -0.229269f, -38.64478f, -16.00513f).gameObject;

        // Prefab takes the stone out of Engine.objects, so it gets no frames, cannot be hit and is
        // not shown; both scripts copy it with Instantiate. The Rigidbody is added after Prefab
        // but still goes onto that same object, so copies carry it.
        var stone = Engine.Prefab(Model("stone", "stone", 0, 0)).gameObject.AddComponent<Rigidbody>();
        var stones = Object("stones", 0, 0).AddComponent<throw_stones>();
        // Six start points along y 0 at x -50, -30, -10, 10, 30, 50. Six end points lie at y 40, z
        // 60 in reverse order, so index 0 holds x -50 in one array and x 50 in the other.
        stones.StartingPosition = Enumerable.Range(0, 6).Select(i => Object("start" + i, -50 + 20 * i, 0).transform).ToArray();
        stones.EndingPosition = Enumerable.Range(0, 6).Select(i => Object("end" + i, 50 - 20 * i, 40, 60).transform).ToArray();
        stones.Power = new[] { 10, 20, 30, 40, 50, 60 };
        stones.speed = new[] { 5, 10, 15, 20, 25, 30 };
        stones.projectile = stone;
        stones.simple_ball_texture = Textures("red stone", "blue stone", "green stone", "yellow stone", "white stone", "black stone");
        var thrower = Object("thrower", 0, -30, -10).AddComponent<stonethrow>();
        thrower.projectile = stone;
    }

    static void SelectScene()
    {
        Camera();
        var sound = Sound("button");
        // A 60 by 40 box at the origin, catching x -30 to 30 and y -20 to 20. Box gave it a
        // texture named scene, which the next line replaces.
        var scene = Box("scene", "selectscene", 0, 0, 0, 60, 40);
        scene.renderer.material.mainTexture = Texture("scene 1");
        scene.AddComponent<Animation>();
        var selector = scene.AddComponent<selectscene>();
        selector.scene_renderer = scene.renderer;
        selector.left_renderer = Box("left", "left", -32, -65).renderer;
        selector.right_renderer = Box("right", "right", 32, -65).renderer;
        selector.lock_renderer = Model("lock", "lock", 15, 10, 7);
        selector.lock_renderer.gameObject.AddComponent<Animation>();
        selector.lock_gameobject = selector.lock_renderer.transform;
        selector.left_arrow_Texture = Textures("left", "left pressed");
        selector.right_arrow_Texture = Textures("right", "right pressed");
        // Four normal textures, four glow textures and the four score thresholds below line up
        // with each other by index.
        selector.Scene_normal_Texture = Textures("scene 1", "scene 2", "scene 3", "scene 4");
        selector.Scene_rollover_Texture = Textures("scene 1 glow", "scene 2 glow", "scene 3 glow", "scene 4 glow");
        selector.ButtonSound = sound;
        selector.textHints = Object("points", 0, 30).AddComponent<GUIText>();
        selector.Score_get_for_next_scene = new[] { 2000, 4000, 5000, 6000 };
        selector.back = Gui("back", "back", 0, 300);

        // This one texture goes to select_scene_btn twice and to both arrows, so all three scripts
        // read and change the same object.
        var chosen = Gui("scene_button", "scene 1", 100, 200);
        var open = chosen.gameObject.AddComponent<select_scene_btn>();
        open.gui_texture = chosen;
        open.select_scene_gui_texture = chosen;
        open.beep = sound;
        // The arrows sit at x 0 and 200, each 100 wide, on either side of the scene button at x
        // 100.
        foreach (var (name, x) in new[] { ("leftarrow", 0), ("rightarrow", 200) })
        {
            var gui = Gui(name, name, x, 200);
            var arrow = gui.gameObject.AddComponent<leftandrightarrow>();
            arrow.buttonName = name;
            arrow.gui_texture = gui;
            arrow.normalTexture = Texture(name);
            arrow.rollOverTexture = Texture(name + " glow");
            arrow.scenes = Textures("scene 1", "scene 2", "scene 3");
            arrow.select_scene_gui_texture = chosen;
            arrow.beep = sound;
        }
    }

    static void Level(int sceneNo)
    {
        // Matches the key that Scenes registered, so a LoadLevel with this name rebuilds this
        // level.
        var sceneName = "s" + sceneNo + "_level1";
        Camera();
        var ad = Model("unity ad", "unity ad", 0, 0).gameObject;
        ad.SetActive(false);

        // A prefab, so the copies Instantiate makes are named "ball(Clone)", and that is the name
        // hit and fall commands need. The tag and parts set after Prefab still reach the copies,
        // because Clone copies the tag and every component.
        var ball = Engine.Prefab(Model("ball", "ball", 0, 0)).gameObject;
        ball.tag = "launcher";
        ball.AddComponent<Rigidbody>();
        var ballSounds = ball.AddComponent<soundrelatedwithball>();
        ballSounds.SoundTable = Sound("ball on table");
        ballSounds.SoundWall = Sound("ball on wall");
        ballSounds.Sound_Explosion = Sound("explosion");
        ballSounds.Sound_bonus = Sound("bonus");
        ballSounds.Sound_grill = Sound("ball on grill");
        ballSounds.Sound_window = Sound("ball on window");
        var relaunch = ball.AddComponent<relaunch_ball>();
        relaunch.ballTexture = Texture("ball");
        relaunch.ballFinalTexture = Texture("final ball");
        relaunch.BallRenderer = ball.renderer;
        // Prefab gets the TimedObjectDestructor, so its object leaves the scene; the scripts
        // receive that prefab object's transform.
        var dust = Engine.Prefab(Object("dust", 0, 0).AddComponent<TimedObjectDestructor>()).transform;
        var explosion = Engine.Prefab(Object("explosion", 0, 0).AddComponent<TimedObjectDestructor>()).transform;
        var extraEffect = Engine.Prefab(Model("extra effect", "extra ball", 0, 0)).gameObject.AddComponent<Rigidbody>();
        var window = Object("next_scene_window", 0, 0);
        var next = window.AddComponent<nextsceneplayscenewindow>();
        next.yes_renderer = Box("next_yes", "nextsceneplay", -10, 0, 0, 8, 8, window).renderer;
        next.no_renderer = Box("not_now", "notnowplaynextscene", 10, 0, 0, 8, 8, window).renderer;
        next.yes_texture = Textures("next_yes", "next_yes pressed");
        next.no_texture = Textures("not_now", "not_now pressed");
        // Made a prefab only after its two boxes are parented to it, so Prefab removes the whole
        // tree and Instantiate copies it with both boxes.
        Engine.Prefab(window.transform);

        var board = Object("score_board", 50, 55);
        var scoreBoard = board.AddComponent<score>();
        scoreBoard.sceneNo = sceneNo;
        scoreBoard.Cross_good_texture = Textures("5 balls left", "4 balls left", "3 balls left", "2 balls left", "1 ball left", "no ball left");
        // Board children are placed relative to the board at (50, 55): this one sits at (50, 65),
        // and the digit models all sit on the board's origin.
        scoreBoard.Cross_good_render = Model("balls", "5 balls left", 0, 10, 0, board);
        scoreBoard.Numbers_texture = Digits();
        scoreBoard.Numbers_renderer = Enumerable.Range(0, 4).Select(i => Model("digit" + i, "0", 0, 0, 0, board)).ToArray();
        scoreBoard.bestscore_renderer = Enumerable.Range(0, 4).Select(i => Model("best" + i, "0", 0, 0, 0, board)).ToArray();
        scoreBoard.ScoreMultiplier_texture = Textures("x1", "x2", "x3", "x4", "x5", "x6", "x7", "x8", "x9");
        scoreBoard.ScoreMultiplier_renderer = Model("multiplier", "x1", 0, -10, 0, board);

        // Tagged newball: an 8 by 8 box at the origin, catching x -4 to 4 and y -4 to 4. The stand
        // below covers y -14 to -6, so the two never overlap.
        var newBall = Box("new_ball", "newball", 0, 0);
        var ballMovements = newBall.AddComponent<setballmovements>();
        ballMovements.posCam1 = Object("ball_start", 5, 0).transform;
        Box("ball_stand", "ball_stand", 0, -10);
        Box("table", "table", 0, 30, 10, 60, 10);
        // Plain objects tagged by their own names and given no collider, so the pointer never
        // reaches them; commands and scripts find them by name or tag.
        foreach (var tag in new[] { "ground", "frontwall", "grill", "window" }) Object(tag, 0, -40, 0, tag);

        var shooter1 = Object("shooter1", 0, -20, -20);
        shooter1.AddComponent<throw_ball_calculation>(); // updated before Shooter, so that a release on the ball or its stand throws nothing
        // Engine calls one object's scripts in the order they were added, which the order of these
        // two lines relies on.
        var shooter = shooter1.AddComponent<Shooter>();
        shooter.levelToLoad = sceneName;
        shooter.sceneNo = sceneNo;
        shooter.total_box = 3;
        shooter.projectile = ball.rigidbody;
        shooter.simple_ball_texture = Texture("ball");
        shooter.final_ball_texture = Texture("final ball");
        shooter.ballModel = newBall.renderer;
        shooter.swapslow = Sound("swipe slow");
        shooter.swapmediumslow = Sound("swipe medium slow");
        shooter.swapmediumfast = Sound("swipe medium fast");
        shooter.swapfast = Sound("swipe fast");
        shooter.Level_completed = Sound("level completed");
        shooter.Level_failed = Sound("level failed");
        shooter.LevelnoTexture = Textures("level mark 1", "level mark 2", "level mark 3", "level mark 4", "level mark 5");
        shooter.levelnoObject = Engine.Prefab(Model("level_no", "level mark 1", 0, 0)).gameObject;
        shooter.handHelpObject = Engine.Prefab(Model("hand_help", "hand", 0, 0)).gameObject;
        shooter.nextscene_window_open = window;

        // Three cans sit at x -10, 0 and 10, y 40. With the explosive can at x 20 and the extra
        // can at x -20, they make a row of five 8-wide boxes 10 apart, so a point hits at most one
        // of them.
        for (int i = 1; i <= 3; i++)
        {
            var can = Box("can" + i, "can", -20 + 10 * i, 40, 5);
            can.AddComponent<Rigidbody>();
            var zone = can.AddComponent<TriggerZone>();
            zone.SoundCollisionWithGround = Sound("can on ground");
            zone.SoundCollisionWithWall = Sound("can on wall");
            zone.SoundCollisionWithball = Sound("can hit");
            var dusty = can.AddComponent<onCollison_enter_dust_>();
            dusty.particals_system = dust;
            dusty.ob_partical_position = can.transform;
        }
        var explosive = Box("explosive_can", "Explosion_can", 20, 40, 5);
        explosive.AddComponent<Rigidbody>();
        var explode = explosive.AddComponent<onCollison_enter_explosion_>();
        explode.power = 500;
        explode.radius = 20;
        explode.upModifier = 3;
        explode.particals_system = explosion;
        explode.ob_partical_position = explosive.transform;
        var extra = Box("extra_can", "extra", -20, 40, 5);
        extra.AddComponent<Rigidbody>();
        var chance = extra.AddComponent<onCollison_enter_extra_chance_>();
        chance.particals_system = dust;
        chance.ob_partical_position = extra.transform;
        chance.ExtraEffect = extraEffect;

        // Active from the start, so its try-again box can be hit and its scripts run from the
        // first frame; its digit models sit on its own origin.
        var failed = Object("levelfailed", 0, 0);
        failed.AddComponent<Animation>();
        var scores = failed.AddComponent<setscores>();
        scores.sceneNo = sceneNo;
        scores.scene_name = sceneName;
        scores.best_score_texture = Digits();
        scores.best_score_renderer = Enumerable.Range(0, 4).Select(i => Model("failed_best" + i, "0", 0, 0, 0, failed)).ToArray();
        scores.totalscore_renderer = Enumerable.Range(0, 4).Select(i => Model("failed_total" + i, "0", 0, 0, 0, failed)).ToArray();
        scores.tryagain_selector = Textures("try again", "try again glow");
        scores.tryAgain_texture = Box("try_again", "tryagain", 0, -10, 0, 8, 8, failed).renderer;
        scores.unityAds = ad;
        Model("newrecord", "new record", -40, 60, 0);

        var pause = Object("pause", 0, 0);
        // Reuses the AudioSource that Object added; its clip is what AudioSource.Play on this
        // object would announce.
        pause.GetComponent<AudioSource>().clip = Sound("music");
        var back = pause.AddComponent<onbackpress>();
        // Held by no field: the pointer reaches these boxes through their colliders, and scripts
        // through their tags.
        Box("back", "back", -50, 70);
        Box("replay", "replay", -40, 70);
        back.yes_renderer = Box("yes", "yes", -10, 70).renderer;
        back.no_renderer = Box("no", "no", 10, 70).renderer;
        back.yes_texture = Textures("yes", "yes pressed");
        back.no_texture = Textures("no", "no pressed");
        back.scene_name = sceneName;
        back.Soundbtn = Sound("button");
        back.unityAd = ad;

        // A GUI button at (300, 300) whose levelToLoad is this level's own name.
        var replay = Gui("failed_replay", "replay", 300, 300);
        var replayButton = replay.gameObject.AddComponent<levelfailed>();
        replayButton.levelToLoad = sceneName;
        replayButton.replay = replay;
        replayButton.normalTexture = Texture("replay");
        replayButton.rollOverTexture = Texture("replay glow");
        replayButton.beep = Sound("beep");
    }
}
