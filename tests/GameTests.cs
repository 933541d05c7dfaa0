/*
 * Builds a fresh LevelScene per test and drives Engine.Frame with chosen frame lengths, sets
 * Globalscript.Score or calls manager methods directly, then asserts on texts, panels, time scale,
 * camera and fence. Because xUnit makes a new instance per test, the constructor first clears the
 * engine's object, Invoke and coroutine lists and resets time scale, score and level 3.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    readonly LevelScene scene;
    Manager_AR manager => scene.manager;

    public GameTests()
    {
        SceneManager.LoadScene("Level");
        Time.timeScale = 1;
        Globalscript.Score = 0;
        Globalscript.currentlevel = 3;
        scene = new LevelScene();
    }

    [Fact]
    public void LevelStartShowsLevelAndGoalAndHidesGameUI()
    {
        // With time scale zero the first frame has no delta time, yet Start still runs, enabling
        // the animator and restoring scale 1.
        Time.timeScale = 0;
        Engine.Frame();
        Assert.True(manager.DialogePanel.GetComponent<Animator>().enabled);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("3", manager.Level.text);
        Assert.Contains("400 points", manager.statementtext.text);
        Assert.False(manager.GameUI.activeSelf);
    }

    [Fact]
    public void PlayClosesGoalPanelAndShowsGameUI()
    {
        Engine.Frame();
        Time.timeScale = 0;
        manager.playgamee();
        Assert.False(manager.DialogePanel.activeSelf);
        Assert.True(manager.GameUI.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FlooredScoreAtTargetCompletesLevelThreeSecondsLater()
    {
        Engine.Frame();
        manager.playgamee();
        // 399.9 floors to 399, one short of level 3's 400, so the UI stays; at exactly 400 the
        // next frame hides it.
        Globalscript.Score = 399.9f;
        Engine.Frame();
        Assert.Equal("399", manager.SText.text);
        Assert.True(manager.GameUI.activeSelf);
        Globalscript.Score = 400;
        Engine.Frame();
        Assert.False(manager.GameUI.activeSelf);
        // Completion comes due 3 s after the target frame: 2.9 s falls short, the further 0.2 s
        // passes it.
        Engine.Frame(2.9f);
        Assert.False(manager.LevelCompletePanel.activeSelf);
        Engine.Frame(0.2f);
        Assert.True(manager.LevelCompletePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        manager.LevelCompletePanel.SetActive(false);
        Time.timeScale = 1;
        Engine.Frame(2.9f);
        Assert.False(manager.LevelCompletePanel.activeSelf);
    }

    [Fact]
    public void LevelOutsideOneToTenKeepsGoalTextAndNeverCompletes()
    {
        // Level 11 lies outside 1 to 10, so the goal text stays as set and even 5000 points never
        // hide the UI.
        Globalscript.currentlevel = 11;
        manager.statementtext.text = "goal";
        Engine.Frame();
        manager.playgamee();
        Globalscript.Score = 5000;
        Engine.Frame(4);
        Assert.Equal("goal", manager.statementtext.text);
        Assert.True(manager.GameUI.activeSelf);
    }

    [Fact]
    public void CamRotateTurnsCameraRoundPlayerAQuarterAtATime()
    {
        Engine.Frame();
        // Each call adds 90 degrees, and the step after 360 wraps back to 90.
        foreach (var angle in new[] { 90, 180, 270, 360, 90 })
        {
            manager.CamRotate();
            Assert.Equal(angle, SmoothFollow.instance.X);
        }
        Engine.Frame();
        var camera = SmoothFollow.instance.transform;
        // With X at 90 and the player at the origin, the wanted spot is (-10, 5, 0). One 0.02 s
        // frame moves 3 × 0.02 = 6% of the way, so x is about -0.6. A 1 s frame clamps the step to
        // 1 and lands there, facing (10, -5, 0) normalized, so x ≈ 0.89.
        Assert.True(camera.position.x > -5);
        Engine.Frame(1);
        Assert.Equal(-10, camera.position.x, 3);
        Assert.Equal(0, camera.position.z, 3);
        Assert.True(camera.forward.x > 0.8f);
    }

    [Fact]
    public void ScoreUpdaterShowsStoresAndChecksFlooredScore()
    {
        Engine.Frame();
        manager.playgamee();
        Globalscript.Score = 400.7f;
        manager.ScoreUpdater();
        Assert.Equal("400", manager.SText.text);
        Assert.Equal(400, PlayerPrefs.GetInt("Score"));
        Assert.False(manager.GameUI.activeSelf);
    }

    [Fact]
    public void OnlyPlayerHitFreesFencePushesItScoresEachHitAndPlaysSound()
    {
        var log = new StringWriter();
        Console.SetOut(log);
        var fence = scene.Fence(75);
        var body = fence.GetComponent<Rigidbody>();
        // An untagged object neither frees the fence nor scores; the 150 below is two player hits
        // of 75.
        fence.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject() });
        Assert.True(body.isKinematic);
        var hit = new Collision { gameObject = scene.player };
        fence.SendMessage("OnCollisionEnter", hit);
        fence.SendMessage("OnCollisionEnter", hit);
        Assert.False(body.isKinematic);
        Assert.Equal(20, body.velocity.z);
        Assert.Equal(150, Globalscript.Score);
        Assert.Contains("Plays metal fence clip", log.ToString());
    }

    [Fact]
    public void LightTogglesEveryTimeSecondsOfGameTime()
    {
        // With 0.025 s frames, the lamp is off after the first and second frame and on again after
        // the third.
        Engine.Frame(0.025f);
        Assert.False(scene.lamp.enabled);
        Engine.Frame(0.025f);
        Assert.False(scene.lamp.enabled);
        Engine.Frame(0.025f);
        Assert.True(scene.lamp.enabled);
    }
}
