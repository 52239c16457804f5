// Plays the truck wash main menu (Main.cs) on the stand-in engine, doing the part Unity's player
// does: builds the screen, runs it for a few seconds, presses Rate and then Play with the mouse,
// and prints what came back.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Every object Make creates, so that all of them can be activated together once the whole
    /// screen is built.
    /// </summary>
    static readonly List<GameObject> scene = new List<GameObject>();

    static GameObject Make(string name, float x, float y)
    {
        GameObject go = new GameObject(name);
        // Left inactive so that no component gets Awake until every object exists; the loop after
        // the setup activates them in creation order.
        go.SetActive(false);
        go.transform.position = new Vector3(x, y, 0);
        scene.Add(go);
        return go;
    }

    static GameObject Button(string name, float x, float y, GameObject target, string action)
    {
        GameObject go = Make(name, x, y);
        go.AddComponent<tk2dButton>().targetObject = target;
        go.GetComponent<tk2dButton>().ActionDown = action;
        return go;
    }

    static void Click(GameObject go)
    {
        Vector3 p = go.transform.position;
        // Inverts the camera's mapping of 100 pixels a unit around (512, 384), with the camera at
        // the origin: a button at (-7, -2) gives pixel (-188, 184). The position is read when
        // clicking, after any tween has moved the button.
        Player.Press(new Vector3(p.x * 100 + 512, p.y * 100 + 384, 0));
        // One step with the button down and one after the release, so the press and the release
        // fall in separate frames.
        Player.Step(0.02f);
        Player.Release();
        Player.Step(0.02f);
    }

    static string Playing(string name)
    {
        GameObject go = GameObject.Find(name);
        bool on = go.audio ? go.audio.isPlaying : go.particleSystem.isPlaying;
        return name + (on ? " plays" : " is still");
    }

    public static void Main()
    {
        Make("Main Camera", 0, 0).AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        GameObject menu = Make("Main", 0, 0);
        // global:: is needed because inside Program the bare name Main means this method.
        menu.AddComponent<global::Main>();
        Make("name", 0, 3);
        Make("chrctr", -7, 1);
        Make("chrctr1", -4, 1);
        Make("play", 0, -1);
        Make("rate", -3, -2);
        Make("home", 3, -2);
        GameObject play = Button("play1", 0, -6, menu, "Play");
        GameObject rate = Button("rate1", -7, -2, menu, "Rate");
        GameObject home = Button("home1", 7, -2, menu, "Home");
        for (int i = 1; i <= 4; i++) Make("Bubble_par" + i, 0, 0).AddComponent<ParticleSystem>();
        foreach (string sound in new[] { "Bg_s", "Button_sound", "Button_sound1", "Button_sound2" }) Make(sound, 0, 0).AddComponent<AudioSource>();
        foreach (GameObject go in scene) go.SetActive(true);

        // 225 frames of 0.02 s.
        Player.Run(4.5f);
        Console.WriteLine("After 4.5 s: play at " + play.transform.position + ", rate at " + rate.transform.position
            + ", home at " + home.transform.position + ", character at " + GameObject.Find("chrctr").transform.position);
        Console.WriteLine(Playing("Bg_s") + "; " + Playing("Button_sound2") + "; " + Playing("Bubble_par1") + "; " + Playing("Bubble_par4"));

        Click(rate);
        Console.WriteLine("Rate pressed: " + Playing("Button_sound2") + "; " + Playing("Bubble_par2"));

        Click(play);
        // Read after Click's last step, by which time any LoadLevel made during the press or the
        // release has been applied at the end of its frame.
        Console.WriteLine("Play pressed: loaded level " + Application.loadedLevel);
    }
}
