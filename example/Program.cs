/*
 * Plays a level from the console: it sets the level from the first argument, builds the scene, and
 * runs one frame so components start. It prints the level and goal, then starts play. Each pass
 * hits a new 75-point fence with the player, turns the camera on even passes, and runs 50 frames
 * of 0.02 s, which is one second of game time. It then prints score, camera and light. The passes
 * stop once the level-complete panel shows or 99 hits are done.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// int.Parse throws on a non-numeric argument.
Globalscript.currentlevel = args.Length > 0 ? int.Parse(args[0]) : 1;
var scene = new LevelScene();
var manager = scene.manager;
Engine.Frame();
Console.WriteLine($"Level {manager.Level.text}: {manager.statementtext.text}");
manager.playgamee();
for (int hit = 1; hit < 100 && !manager.LevelCompletePanel.activeSelf; hit++)
{
    scene.Fence(75).SendMessage("OnCollisionEnter", new Collision { gameObject = scene.player });
    if (hit % 2 == 0) manager.CamRotate();
    for (int frame = 0; frame < 50; frame++) Engine.Frame();
    Console.WriteLine($"Score {manager.SText.text}, camera at {SmoothFollow.instance.transform.position}, light {scene.lamp.enabled}");
}
Console.WriteLine($"Mission complete: {manager.LevelCompletePanel.activeSelf}");

// The objects of a level scene, wired as the scene wires them.
public class LevelScene
{
    public readonly GameObject player = new() { tag = "Player" };
    public readonly Light lamp;
    public readonly Manager_AR manager;

    /// <summary>
    /// AddComponent runs Awake before the fields below are assigned, while Start first runs in the
    /// first Engine.Frame, after all the wiring is done.
    /// </summary>
    public LevelScene()
    {
        new GameObject().AddComponent<SmoothFollow>().target = player.transform;
        var audio = new GameObject().AddComponent<AudioScript>();
        audio.source = audio.gameObject.AddComponent<AudioSource>();
        audio.metalFenceClip = new AudioClip { name = "metal fence clip" };
        lamp = new GameObject().AddComponent<Light>();
        lamp.gameObject.AddComponent<WFX_LightFlicker>();
        manager = new GameObject().AddComponent<Manager_AR>();
        manager.SText = new GameObject().AddComponent<Text>();
        manager.Level = new GameObject().AddComponent<Text>();
        manager.statementtext = new GameObject().AddComponent<Text>();
        manager.DialogePanel = new GameObject();
        manager.DialogePanel.AddComponent<Animator>().enabled = false;
        manager.GameUI = new GameObject();
        manager.LevelCompletePanel = new GameObject();
        manager.LevelCompletePanel.SetActive(false);
    }

    public GameObject Fence(float score)
    {
        var fence = new GameObject();
        fence.AddComponent<Rigidbody>().isKinematic = true;
        fence.AddComponent<MetalFence>().score = score;
        return fence;
    }
}
