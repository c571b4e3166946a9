// The game's start: a console host that does Unity's part for the scripts in src/. It builds each
// scene in code, with the scripts wired as the inspector would set them, and plays it from one
// typed command a line until the input ends or the game quits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Builds the first scene in build order, MainMenu, and plays its first frame before any command is
// read.
Game.Start();
string line;
// Application.quitting is checked before each read, so once a handler quits, no further line is
// taken; the loop also ends when standard input closes and ReadLine gives null.
while (!Application.quitting && (line = Console.ReadLine()) != null)
{
    var answer = Game.Run(line);
    // A command that worked says nothing and prints nothing; only errors and the show listing
    // reach the console.
    if (answer != "")
        Console.WriteLine(answer);
}

public static class Game
{
    /// <summary>
    /// Length of one frame in seconds; wait turns seconds into frames with it, so wait 1 plays 50
    /// frames and wait 0.5 plays 25.
    /// </summary>
    public const float Step = 0.02f;

    // Build order: a level's build index is its number.
    public static readonly string[] Scenes = new[] { "MainMenu" }
        .Concat(Enumerable.Range(1, 10).Select(n => $"Level{n:00}"))
        .Concat(new[] { "LevelSelect", "About01", "About02", "About03" }).ToArray();

    public static void Start()
    {
        // Engine clears what is loaded, keeps the scene list and this Build callback, and builds
        // scene 0 at once; Frame then runs the new scripts' Start and Update.
        Engine.Start(Scenes, Build);
        Frame();
    }

    /// <summary>
    /// Searches every loaded object, inactive ones included, in creation order, so with two objects
    /// of one name, such as two Ball(Clone), the older one is found; null when none has the name.
    /// </summary>
    public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

    // Carries out one command and returns what it has to say.
    public static string Run(string line)
    {
        // Runs of spaces are dropped, so "wait   1" works; a blank line leaves no first word and
        // falls through to the unknown-command answer.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.FirstOrDefault())
        {
            // The invariant culture makes "0.5" parse the same on any system. Rounding picks the
            // frame count: wait 2.1 plays 105 frames, and a negative time plays none and still
            // succeeds.
            case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                // Each count is one host frame, which plays two engine frames when a scene loads,
                // so game time after a scene change runs a step ahead of the count.
                for (var frames = (int)Math.Round(seconds / Step); frames > 0; frames--)
                    Frame();
                return "";
            case "click" when words.Length == 2:
                // An object that exists but has no Button gets the same answer as a missing one.
                var button = Find(words[1])?.GetComponent<Button>();
                if (button == null)
                    return "no button named " + words[1];
                // Engine.Click turns down buttons that are inactive, disabled or not interactable,
                // and then no frame is played.
                if (!Engine.Click(button))
                    return words[1] + " can't be clicked";
                // The frame lets a scene load asked for by the handler take place, and with
                // Frame's second step the new scene has run once before the next command.
                Frame();
                return "";
            // Enum.TryParse also takes numbers, so "key 0" names Space, while IsDefined turns down
            // a number outside the enum such as "key 7"; names are case-sensitive, so "space"
            // fails.
            case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key) && Enum.IsDefined(key):
                // The release is seen through Input.GetKeyUp only during the frame played next;
                // Engine forgets it once that frame's Update calls are done.
                Engine.ReleaseKey(key);
                Frame();
                return "";
            case "touch" when words.Length == 3:
                // Both names are looked up first so the answer can name whichever is missing, the
                // first one when both are.
                GameObject a = Find(words[1]), b = Find(words[2]);
                if (a == null || b == null)
                    return "no object named " + (a == null ? words[1] : words[2]);
                // Touch needs both objects active and each with a Collider; otherwise no
                // OnTriggerEnter is sent and no frame is played.
                if (!Engine.Touch(a, b))
                    return words[1] + " and " + words[2] + " can't touch";
                Frame();
                return "";
            case "show" when words.Length == 1:
                return Show();
        }
        // Reached by an unknown word, a wrong number of words, a time or key that does not parse,
        // or a blank line.
        return "unknown command: " + line;
    }

    // Plays a frame, and when that loads a scene, the new scene's first frame too.
    static void Frame()
    {
        // Engine.Frame reports a scene load done at the end of the frame; the extra frame runs the
        // new scene's Start and first Update, so its texts and buttons are set before the next
        // command.
        if (Engine.Frame(Step))
            Engine.Frame(Step);
    }

    static string Show()
    {
        var scene = SceneManager.GetActiveScene();
        var lines = new List<string>
        {
            $"scene {scene.name} ({scene.buildIndex})",
            "saved: " + string.Join(", ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)),
        };
        foreach (var obj in Engine.Objects)
        {
            var parts = new List<string> { obj.name, "[" + obj.tag + "]", obj.activeSelf ? "active" : "inactive" };
            // Each component adds at most one part; components of other types, and a Transform
            // still at identity, add nothing.
            foreach (var component in obj.Components)
                switch (component)
                {
                    case Text text:
                        parts.Add($"text \"{text.text}\"" + (text.enabled ? "" : " hidden"));
                        break;
                    case Image image:
                        parts.Add(image.enabled ? "image shown" : "image hidden");
                        break;
                    case Button button:
                        parts.Add((button.enabled ? "button enabled" : "button disabled") + (button.interactable ? " interactable" : " locked"));
                        break;
                    case AudioSource audio:
                        parts.Add("plays " + audio.plays);
                        break;
                    case Rigidbody body:
                        parts.Add("force " + body.force);
                        break;
                    // Equals compares the four numbers exactly, so any turn at all, however small,
                    // is listed.
                    case Transform transform when !transform.rotation.Equals(Quaternion.identity):
                        parts.Add("rotation " + transform.rotation);
                        break;
                }
            lines.Add(string.Join(" ", parts));
        }
        return string.Join(Environment.NewLine, lines);
    }

    static void Build(string scene)
    {
        // Engine calls this with the name of the scene to build, after it has removed the old
        // scene's objects.
        switch (scene)
        {
            case "MainMenu":
                MainMenuScene();
                break;
            case "LevelSelect":
                LevelSelect();
                break;
            case "About01":
                // Each About page's menu points MainScene back at MainMenu; its buttons are named
                // after the handlers, such as Next1.
                var about01 = Menu("MainMenu");
                Buttons(about01.Next1, about01.Mainmenu);
                break;
            case "About02":
                var about02 = Menu("MainMenu");
                Buttons(about02.Preview1, about02.Next2, about02.Mainmenu);
                break;
            case "About03":
                var about03 = Menu("MainMenu");
                Buttons(about03.Preview2, about03.Mainmenu);
                break;
            default:
                // The default case takes Level01 to Level10, whose index in Scenes is their
                // number: Level03 gives 3 and a pass mark of 40 + 5 × 3 = 55.
                var level = Array.IndexOf(Scenes, scene);
                Level(level, 40 + 5 * level);
                break;
        }
    }

    static void MainMenuScene()
    {
        // Unlike the About pages, this menu's MainScene is LevelSelect, so its Mainmenu button
        // goes on to level select, as the tests expect.
        var menu = Menu("LevelSelect");
        Buttons(menu.HowToPlay, menu.Mainmenu, menu.Preview1, menu.Preview2, menu.Next1, menu.Next2);
        Wire(Add<MainMenuImg>("MainMenuImg"));
        var quit = Add<clickButton>("clickButton");
        // The ad manager sits on the quit script's own object; its unit id is the text the quit
        // test looks for on the console.
        quit.ad = quit.gameObject.AddComponent<AdManager>();
        quit.ad.interstitialAdUnitId = "test-interstitial";
        // Both quit panels start closed.
        quit.panelQuit = Inactive("panelQuit");
        quit.panelQuitOK = Inactive("panelQuitOK");
        Buttons(quit.ClickBtnExit, quit.CancleQuit, quit.ExitApp, quit.okButton);
    }

    static void LevelSelect()
    {
        // Only level01Button is added by hand below; level02Button to level10Button must already
        // exist when the loop runs, or Find gives null and the loop throws, and this Wire call is
        // the only step that makes them.
        var control = Wire(Add<MainLevelControl>("MainLevelControl"));
        Add<Button>("level01Button");
        foreach (var level in Enumerable.Range(1, 10))
            Find($"level{level:00}Button").GetComponent<Button>().onClick.AddListener(() => control.LevelToLoad(level));
        var markers = Wire(Add<SpriteButton>("SpriteButton"));
        Buttons(markers.onBtn01, markers.onBtn02, markers.onBtn03, markers.onBtn04, markers.onBtn05,
            markers.onBtn06, markers.onBtn07, markers.onBtn08, markers.onBtn09, markers.onBtn10);
        // A fresh MainMenu script in this scene gives the back button, named Mainmenu, leading to
        // the MainMenu scene.
        Buttons(control.resetPlayerPrefs, Menu("MainMenu").Mainmenu);
    }

    static void Level(int level, int percentLevel)
    {
        var spawnPoint = new GameObject("SpawnPoint");
        spawnPoint.transform.position = new Vector3(0, 1, 2);
        var terrain = Solid("Terrain", "Terrain");
        // The ball is an inactive original that the tests never touch directly; they touch its
        // copies, named Ball(Clone), since an inactive object can neither run scripts nor be
        // touched.
        var ball = Inactive("Ball", "MyCannon");
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<Collider>();
        var landing = ball.AddComponent<MycannonDestroy>();
        landing.SpawnPoint = terrain;
        // The Ballon original is inactive too; its Collider is what lets its copies touch the
        // Obstacle.
        landing.Ballon = Inactive("Ballon", "Ballon");
        landing.Ballon.AddComponent<Collider>();
        var particle = Inactive("myParticle");

        // Tagged Player; DecorationsTurn checks that the Star turns to face this object's
        // position.
        var cannon = new GameObject("Cannon") { tag = "Player" };
        cannon.AddComponent<AudioSource>();
        // Wire makes the buttonShoot button, which gets ClickMe as its listener below;
        // ShootingTarget shares the same ball, particle and spawn point for the Space key.
        var shoot = Wire(cannon.AddComponent<ButtonShoot>());
        shoot.SpawnPoint = spawnPoint;
        shoot.Ball = ball;
        shoot.myParticle = particle;
        shoot.buttonShoot.onClick.AddListener(shoot.ClickMe);
        var keys = cannon.AddComponent<ShootingTarget>();
        keys.SpawnPoint = spawnPoint;
        keys.Ball = ball;
        keys.myParticle = particle;

        // One inactive original of each effect, shared by both targets of its kind.
        GameObject airship = Inactive("Airship"), golden = Inactive("Golden"), silver = Inactive("Silver"),
            coin = Inactive("Coin"), wrong = Inactive("Wrong");
        // Two targets of each kind: the tests hit the first ones and send the second ones to
        // Lostpoint.
        foreach (var i in new[] { 1, 2 })
        {
            var airshipTarget = Solid("TargetAirship" + i, "Airship").AddComponent<TargetAirship>();
            (airshipTarget.SpawnPoint, airshipTarget.Airship) = (airshipTarget.gameObject, airship);
            var goldenTarget = Solid("TargetGolden" + i).AddComponent<TargetGolden>();
            (goldenTarget.SpawnPoint, goldenTarget.Golden) = (goldenTarget.gameObject, golden);
            var silverTarget = Solid("TargetSilver" + i).AddComponent<TargetSilver>();
            (silverTarget.SpawnPoint, silverTarget.Silver) = (silverTarget.gameObject, silver);
            var coinTarget = Solid("TargetCoin" + i).AddComponent<TargetCoin>();
            (coinTarget.SpawnPoint, coinTarget.Coin) = (coinTarget.gameObject, coin);
            var wrongTarget = Solid("TargetWrong" + i).AddComponent<TargetWrong>();
            (wrongTarget.SpawnPoint, wrongTarget.Wrong) = (wrongTarget.gameObject, wrong);
        }
        // The tests count a target that touches this object as lost.
        Solid("Lostpoint", "Lostpoint");
        Solid("Obstacle").AddComponent<TargetHilang>();
        Solid("Rotator", "Object").AddComponent<Rotate>();
        var star = new GameObject("Star");
        star.transform.position = new Vector3(3, 2, 10);
        star.AddComponent<StarScript>();

        Wire(Add<PersentasePoint>("HUD"));
        Add<Text>("TimeMinute").gameObject.AddComponent<TimeMinute>();
        Add<Text>("TimeZero").gameObject.AddComponent<TimeZero>();
        // The result panel starts inactive, so the ScenePoint on it gets no Start or Update until
        // CountdownTimer opens it when time runs out.
        var panel = Inactive("ResultPanel");
        // CountdownTimer reads the Text on its own object in Start, so the Text has to be added
        // first.
        Add<Text>("CountdownTimer").gameObject.AddComponent<CountdownTimer>().resultPanel = panel;
        var result = Wire(panel.AddComponent<ScenePoint>());
        // Level01 needs more than 45%, the figure the time-out message shows.
        result.percentLevel = percentLevel;
        result._mainMenu = "MainMenu";
        result._retry = Scenes[level];
        // Level03 goes on to Level04, and Level10 to LevelSelect.
        result._nextLevel = level < 10 ? Scenes[level + 1] : "LevelSelect";
        result.buttonLevel = Add<Button>("buttonLevel").gameObject;
        // buttonLevel is kept as a GameObject, so its Button is fetched to attach Nextlevel.
        result.buttonLevel.GetComponent<Button>().onClick.AddListener(result.Nextlevel);
        Buttons(result.Mainmenu, result.Retry);
    }

    static MainMenu Menu(string mainScene)
    {
        var menu = Add<MainMenu>("MainMenu");
        menu.MainScene = mainScene;
        menu.AboutScene01 = "About01";
        menu.AboutScene02 = "About02";
        menu.AboutScene03 = "About03";
        return menu;
    }

    /// <summary>
    /// A new named object with one component of type T besides its Transform.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>
    /// The Collider is what lets Engine.Touch accept the object.
    /// </summary>
    static GameObject Solid(string name, string tag = "Untagged")
    {
        var obj = new GameObject(name) { tag = tag };
        obj.AddComponent<Collider>();
        return obj;
    }

    // Prefabs and closed panels: there, but not playing.
    static GameObject Inactive(string name, string tag = "Untagged")
    {
        var obj = new GameObject(name) { tag = tag };
        obj.SetActive(false);
        return obj;
    }

    // A button for each handler, named after it.
    static void Buttons(params Action[] handlers)
    {
        // Each button is named after the handler's method, so menu.HowToPlay gives a button
        // HowToPlay; two handlers with one name give two buttons, and click reaches the older one.
        foreach (var handler in handlers)
            Add<Button>(handler.Method.Name).onClick.AddListener(handler);
    }

    // Gives each Text, Image and Button field that the script leaves empty an object of its own,
    // named after the field, as the inspector would.
    static T Wire<T>(T script) where T : Component
    {
        // Looks at public and non-public instance fields of T, inherited public ones too; a field
        // that already holds a value, or whose type is not exactly Text, Image or Button, is left
        // alone.
        foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            if (field.GetValue(script) == null)
            {
                if (field.FieldType == typeof(Text))
                    field.SetValue(script, Add<Text>(field.Name));
                else if (field.FieldType == typeof(Image))
                    field.SetValue(script, Add<Image>(field.Name));
                else if (field.FieldType == typeof(Button))
                    field.SetValue(script, Add<Button>(field.Name));
            }
        // Handing the script back lets a caller wire it and keep it in one step.
        return script;
    }
}
