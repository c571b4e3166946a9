/*
 * xUnit tests that restart the game before each test and play it through Game.Run, with the same
 * commands the console host reads, then check object state found through Game.Find. Play holds the
 * shared setup and helpers; PlayerTests follow what a player sees, and RuleTests cover limits and
 * saved progress. The engine state, the saved values and some score counters are static, so
 * parallel runs are turned off and each test begins by wiping PlayerPrefs and calling Game.Start.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the console host does and plays it with its commands.
public abstract class Play
{
    protected Play()
    {
        // Saved values outlive Game.Start, so they are wiped first; a test that needs a save sets
        // it in its own body, before its first scene change.
        PlayerPrefs.DeleteAll();
        Game.Start();
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands)
            Assert.Equal("", Game.Run(command));
    }

    /// <summary>
    /// Takes the first object with that name, so among several Ball(Clone) objects it is the
    /// oldest.
    /// </summary>
    protected static T Get<T>(string name) where T : Component => Game.Find(name).GetComponent<T>();
    protected static string Text(string name) => Get<Text>(name).text;
    protected static string Scene => SceneManager.GetActiveScene().name;

    // The names of the images among these that are shown.
    protected static string Shown(params string[] names) => string.Join(" ", names.Where(n => Get<Image>(n).enabled));

    protected static string[] Numbered(string prefix, int from, int to) =>
        Enumerable.Range(from, to - from + 1).Select(n => $"{prefix}{n:00}").ToArray();

    /// <summary>
    /// The main menu's Mainmenu button leads to LevelSelect, where level 1 is open without any
    /// save.
    /// </summary>
    protected static void Level01() => Run("click Mainmenu", "click level01Button");

    // Fires a ball with the Space key and lets it touch the target.
    protected static void Hit(string target) => Run("key Space", "touch Ball(Clone) " + target);

    /// <summary>
    /// The clock starts at four minutes plus a 60-second counter, 300 seconds in all, or 15,000
    /// frames; the extra 0.1 s plays 5 more so the end is passed even with float drift.
    /// </summary>
    protected static void TimeUp() => Run("wait 300.1");
}

public class PlayerTests : Play
{
    [Fact]
    public void MenuAndAboutPagesLoadTheirScenes()
    {
        // Each About page's buttons and each step back, ending with the main menu's Mainmenu going
        // to LevelSelect.
        var path = new[] { ("HowToPlay", "About01"), ("Next1", "About02"), ("Next2", "About03"), ("Preview2", "About02"),
            ("Preview1", "About01"), ("Mainmenu", "MainMenu"), ("Preview1", "About01"), ("Mainmenu", "MainMenu"),
            ("Next1", "About02"), ("Mainmenu", "MainMenu"), ("Preview2", "About02"), ("Mainmenu", "MainMenu"),
            ("Next2", "About03"), ("Mainmenu", "MainMenu"), ("Mainmenu", "LevelSelect") };
        foreach (var (button, scene) in path)
        {
            Run("click " + button);
            Assert.Equal(scene, Scene);
        }
    }

    [Fact]
    public void SlideshowShowsEachImageThreeSecondsAndLoops()
    {
        var images = Numbered("image", 1, 4);
        // Checking one second into each three-second slot keeps clear of the switch; the fifth
        // check finds the slideshow back at image01.
        foreach (var shown in new[] { "image01", "image02", "image03", "image04", "image01" })
        {
            Run("wait 1");
            Assert.Equal(shown, Shown(images));
            Run("wait 2");
        }
    }

    [Fact]
    public void QuitDialogShowsTheInterstitialAndQuits()
    {
        Run("click HowToPlay");
        Assert.NotNull(Game.Find("clickButton"));
        Run("click Mainmenu", "click ClickBtnExit");
        Assert.True(Game.Find("panelQuit").activeSelf);
        Run("click CancleQuit");
        Assert.False(Game.Find("panelQuit").activeSelf);
        // The interstitial reports itself on the console, so output is captured around the click
        // and put back in finally even if the click fails.
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Run("click ExitApp");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("test-interstitial", output.ToString());
        Assert.True(Game.Find("panelQuitOK").activeSelf);
        Run("click okButton");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void LevelSelectUnlocksLevelsUpToOnePastTheSavedOne()
    {
        // With 3 saved, levels 1 to 4 are open: buttons 1 to 4 are interactable and only
        // lock_image05 to lock_image10 are shown.
        PlayerPrefs.SetInt("LevelPassed", 3);
        Run("click Mainmenu");
        Assert.Equal("level01Button level02Button level03Button level04Button",
            string.Join(" ", Numbered("level", 1, 10).Select(n => n + "Button").Where(n => Get<Button>(n).interactable)));
        Assert.Equal("lock_image05 lock_image06 lock_image07 lock_image08 lock_image09 lock_image10", Shown(Numbered("lock_image", 2, 10)));
        Run("click level04Button");
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void LevelSelectMarkersFollowTheSavedLevelAndTheButtons()
    {
        PlayerPrefs.SetInt("LevelPassed", 3);
        Run("click Mainmenu");
        var markers = Numbered("image", 1, 10).Concat(Numbered("topImage", 1, 10)).ToArray();
        Assert.Equal("image04 topImage04", Shown(markers));
        Assert.Equal("Level 4 Selected", Text("levelSelectText"));
        // Clicking a marker button moves the marker to level 7, while the selected-level text
        // keeps the saved level.
        Run("click onBtn07");
        Assert.Equal("image07 topImage07", Shown(markers));
        Assert.Equal("Level 4 Selected", Text("levelSelectText"));
    }

    [Fact]
    public void FireButtonShootsOneBallAndWaitsASecond()
    {
        Level01();
        Run("click buttonShoot");
        // The fire button pushes the ball with 1000 along z, where the Space key pushes 6000.
        Assert.Equal(new Vector3(0, 0, 1000), Get<Rigidbody>("Ball(Clone)").force);
        Assert.Equal(1, Get<AudioSource>("Cannon").plays);
        Assert.False(Get<Button>("buttonShoot").enabled);
        // After a second the button is usable again; by 2.1 s the particle copy is gone while the
        // ball stays, and by 2.6 s the ball is gone too.
        Run("wait 1");
        Assert.True(Get<Button>("buttonShoot").enabled);
        Run("wait 1.1");
        Assert.Null(Game.Find("myParticle(Clone)"));
        Assert.NotNull(Game.Find("Ball(Clone)"));
        Run("wait 0.5");
        Assert.Null(Game.Find("Ball(Clone)"));
    }

    [Fact]
    public void SpaceKeyShootsAndPushesTheNewestBall()
    {
        Level01();
        Run("key Space", "wait 0.1");
        // Taken after the first shot, this is that ball; the second shot must leave its force at
        // 6000 and add a second sound.
        var first = Get<Rigidbody>("Ball(Clone)");
        Assert.Equal(new Vector3(0, 0, 6000), first.force);
        Run("key Space", "wait 0.1");
        Assert.Equal(new Vector3(0, 0, 6000), first.force);
        Assert.Equal(2, Get<AudioSource>("Cannon").plays);
        // After 1.35 s more the first ball is destroyed, so its bool test is false, and a particle
        // copy exists; 0.6 s later that copy is gone.
        Run("wait 1.35");
        Assert.False(first.gameObject);
        Assert.NotNull(Game.Find("myParticle(Clone)"));
        Run("wait 0.6");
        Assert.Null(Game.Find("myParticle(Clone)"));
    }

    [Fact]
    public void TargetsScoreHitsAndEscapes()
    {
        Level01();
        foreach (var target in new[] { "TargetAirship1", "TargetGolden1", "TargetSilver1", "TargetCoin1", "TargetWrong1" })
        {
            Hit(target);
            Assert.Null(Game.Find(target));
            Assert.Null(Game.Find("Ball(Clone)"));
            // The effect copy is named from the target: "TargetGolden1" has 13 characters, so
            // Substring(6, 6) gives Golden and the check looks for Golden(Clone).
            Assert.NotNull(Game.Find(target.Substring(6, target.Length - 7) + "(Clone)"));
        }
        // One hit on each of the five kinds totals 60 points.
        Assert.Equal("60", Text("MyPointText"));
        Assert.Equal(new[] { 1, 1, 1, 1, 1 }, new[] { ScenePoint.valueAirship, ScenePoint.valueGolden, ScenePoint.valueSilver, ScenePoint.valueCoin, ScenePoint.valueWrong });
        Run("wait 2");
        // Two seconds on, the golden effect copy is gone.
        Assert.Null(Game.Find("Golden(Clone)"));

        foreach (var target in new[] { "TargetAirship2", "TargetGolden2", "TargetSilver2", "TargetCoin2", "TargetWrong2" })
            Run($"touch {target} Lostpoint");
        // The five escapes lose 70 points, and the Wrong target's escape is not counted.
        Assert.Equal("70", Text("LostPointText"));
        Assert.Equal(new[] { 1, 1, 1, 1, 0 }, new[] { ScenePoint.valueAirshipLost, ScenePoint.valueGoldenLost, ScenePoint.valueSilverLost, ScenePoint.valueCoinLost, ScenePoint.valueWrongLost });

        // When two targets touch, the airship target goes and the golden one stays.
        Run("touch TargetAirship2 TargetGolden2");
        Assert.Null(Game.Find("TargetAirship2"));
        Assert.NotNull(Game.Find("TargetGolden2"));
    }

    [Fact]
    public void BallsLandOnTerrainAndObstaclesGo()
    {
        Level01();
        Run("key Space", "touch Ball(Clone) Terrain");
        Assert.Null(Game.Find("Ball(Clone)"));
        Run("touch Ballon(Clone) Obstacle");
        Assert.Null(Game.Find("Ballon(Clone)"));
        Assert.NotNull(Game.Find("Obstacle"));
        Hit("Obstacle");
        Assert.Null(Game.Find("Obstacle"));

        Run("click Retry", "key Space", "touch Ball(Clone) Terrain", "wait 2");
        Assert.Null(Game.Find("Ballon(Clone)"));
        Run("touch Rotator Obstacle");
        Assert.Null(Game.Find("Obstacle"));
    }

    [Fact]
    public void HudShowsPointsAndTheirPercentage()
    {
        Level01();
        Hit("TargetAirship1");
        Run("touch TargetGolden1 Lostpoint");
        // One airship hit scores 10 and one golden escape loses 30, so the share is 10 / (10 + 30)
        // = 25%.
        Assert.Equal(new[] { "10", "30", "25" }, new[] { Text("MyPointText"), Text("LostPointText"), Text("PersentaseText") });
    }

    [Fact]
    public void ClockCountsDownAndOpensTheResult()
    {
        Level01();
        // Just after loading, the clock reads 4 minutes and 59 seconds, with the leading zero
        // hidden.
        Assert.Equal((" 4:", false, "59"), (Text("TimeMinute"), Get<Text>("TimeZero").enabled, Text("CountdownTimer")));
        Run("wait 50.5");
        // After 50.5 s more it reads 4:09, the zero now shown for seconds under ten.
        Assert.Equal(" 4:09", Text("TimeMinute") + Text("TimeZero") + Text("CountdownTimer"));
        Run("wait 10");
        // Ten seconds later the minute has rolled over to 3:59, and the result panel is still
        // closed.
        Assert.Equal((" 3:", false, "59"), (Text("TimeMinute"), Get<Text>("TimeZero").enabled, Text("CountdownTimer")));
        Assert.False(Game.Find("ResultPanel").activeSelf);
        Run("wait 239.5");
        // At zero the clock stops at 0:00 and the result panel opens.
        Assert.Equal(" 0:00", Text("TimeMinute") + Text("TimeZero") + Text("CountdownTimer"));
        Assert.True(Game.Find("ResultPanel").activeSelf);
    }

    [Fact]
    public void ResultScoresTheLevelAndUnlocksTheNext()
    {
        Level01();
        Hit("TargetWrong1");
        Run("touch TargetAirship1 Lostpoint");
        // The golden hit comes after time is up and still counts once the next frame has run.
        TimeUp();
        Hit("TargetGolden1");
        Run("wait 0.02");
        // Golden 30 plus Wrong −10 makes 20 points against 10 lost, and 20 / 30 as a float
        // percentage is 66.666664, above Level01's 45.
        Assert.Equal(new[] { "1", "30", "1", "-10", "20", "1", "10", "10", "66.666664", "CONGRATULATIONLEVEL COMPLETE" },
            new[] { "_valueGolden", "_pointGolden", "_valueWrong", "_pointWrong", "_totalPoint", "_valueAirshipLost", "_pointAirshipLost",
                "_totalPointLost", "_percentage", "_textCongrats" }.Select(Text));
        // Passing level 1 saves 1 as the last level passed.
        Assert.Equal(1, PlayerPrefs.GetInt("LevelPassed"));
        // Next goes to Level02, whose Retry reloads Level02 and whose Mainmenu goes to MainMenu.
        Run("click buttonLevel");
        Assert.Equal("Level02", Scene);
        Run("click Retry");
        Assert.Equal("Level02", Scene);
        Run("click Mainmenu");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void DecorationsTurn()
    {
        Level01();
        var rotator = Get<Transform>("Rotator");
        var before = rotator.rotation;
        Run("wait 0.02");
        // A 10° turn about x has a half angle of 5°, π/36; this is the Rotator's turn for one 0.02
        // s frame.
        var turn = new Quaternion(MathF.Sin(MathF.PI / 36), 0, 0, MathF.Cos(MathF.PI / 36));
        AssertClose(before * turn, rotator.rotation);

        var star = Get<Transform>("Star").rotation;
        var toPlayer = Get<Transform>("Cannon").position - Get<Transform>("Star").position;
        toPlayer.Normalize();
        // The star's forward axis, the third column of its rotation matrix, stored as a quaternion
        // with w 0 so AssertClose can compare it with the unit direction to the cannon, which sits
        // at the origin.
        var facing = new Quaternion(2 * (star.x * star.z + star.w * star.y), 2 * (star.y * star.z - star.w * star.x), 1 - 2 * (star.x * star.x + star.y * star.y), 0);
        AssertClose(new Quaternion(toPlayer.x, toPlayer.y, toPlayer.z, 0), facing);
    }

    static void AssertClose(Quaternion expected, Quaternion actual)
    {
        foreach (var (e, a) in new[] { (expected.x, actual.x), (expected.y, actual.y), (expected.z, actual.z), (expected.w, actual.w) })
            Assert.Equal(e, a, 3);
    }
}

public class RuleTests : Play
{
    [Fact]
    public void LockedLevelsCantBeClickedAndOutOfRangeSavesLockThemAll()
    {
        // A save of 11 is past the last level, and the test expects every lock to show, all nine
        // from level 2 to 10.
        PlayerPrefs.SetInt("LevelPassed", 11);
        Run("click Mainmenu");
        Assert.Equal(9, Numbered("lock_image", 2, 10).Count(n => Get<Image>(n).enabled));
        Assert.Equal("level02Button can't be clicked", Game.Run("click level02Button"));
        Assert.Equal("LevelSelect", Scene);
    }

    [Fact]
    public void FireButtonDoesNothingDuringItsWait()
    {
        Level01();
        // 0.9 s is still inside the button's one-second wait, so a second click is turned down and
        // the cannon has played only once.
        Run("click buttonShoot", "wait 0.9");
        Assert.Equal("buttonShoot can't be clicked", Game.Run("click buttonShoot"));
        Assert.Equal(1, Get<AudioSource>("Cannon").plays);
    }

    [Fact]
    public void ALevelStartsFromNoPointsAndZeroPercent()
    {
        Level01();
        Hit("TargetGolden1");
        Run("click Retry");
        // Retry reloads the level, and the HUD and the static golden counter start again from
        // zero.
        Assert.Equal(new[] { "0", "0", "0" }, new[] { Text("MyPointText"), Text("LostPointText"), Text("PersentaseText") });
        Assert.Equal(0, ScenePoint.valueGolden);
    }

    [Fact]
    public void AResultBelowTheLevelsPercentIsTimeOutAndSavesNothing()
    {
        Level01();
        Hit("TargetAirship1");
        Run("touch TargetGolden1 Lostpoint");
        TimeUp();
        Assert.Equal("TIME OUT", Text("_textCongrats"));
        // 25% is not above 45%, so the level times out; the doubled spaces are part of the
        // expected text.
        Assert.Equal("The percentage must be higher than  45%  to complete this level", Text("_textEnd"));
        Assert.False(Get<Button>("buttonLevel").interactable);
        Assert.False(Get<Text>("textNext01").enabled || Get<Text>("textNext02").enabled);
        // A failed level saves nothing at all.
        Assert.Empty(PlayerPrefs.All);
    }

    [Fact]
    public void ReplayingAnEarlierLevelKeepsTheSavedProgress()
    {
        PlayerPrefs.SetInt("LevelPassed", 5);
        Level01();
        Hit("TargetGolden1");
        TimeUp();
        Assert.Equal("CONGRATULATIONLEVEL COMPLETE", Text("_textCongrats"));
        // Passing level 1 with 5 saved leaves 5, so progress is never lowered.
        Assert.Equal(5, PlayerPrefs.GetInt("LevelPassed"));
    }

    [Fact]
    public void ResetRelocksAtOnceAndForgetsEverySetting()
    {
        PlayerPrefs.SetInt("LevelPassed", 9);
        PlayerPrefs.SetInt("Other", 1);
        Run("click Mainmenu", "click resetPlayerPrefs");
        // The reset takes effect without reloading the scene: all nine locks show, level 10 can't
        // be clicked, and every key is gone, Other included.
        Assert.Equal(9, Numbered("lock_image", 2, 10).Count(n => Get<Image>(n).enabled));
        Assert.Equal("level10Button can't be clicked", Game.Run("click level10Button"));
        Assert.Empty(PlayerPrefs.All);
    }
}
