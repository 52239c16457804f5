/*
 * Shared base for the game tests: each scene is built from inactive objects, woken together by
 * Play, then driven by simulated pointer input through Player. Obj, and the helpers built on it,
 * register each object in a pending list that Play activates and empties, so fields set between
 * creation and Play are in place when the object wakes. Click and Drag turn world positions into
 * screen points measured from the camera that NewCamera makes. Tests share static state such as
 * Player, Application and the singleton instances, and the assembly attribute runs them one at a
 * time.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    // Builds a level as Unity loads it: objects inactive while their fields are set, then woken.
    public abstract class Scene
    {
        /// <summary>
        /// Holds the objects made since the last Play, Restart or LoadLevel; Play activates only
        /// these.
        /// </summary>
        readonly List<GameObject> built = new List<GameObject>();

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts from Restart.
        /// </summary>
        protected Scene() { Restart(); }

        // An empty scene with its camera.
        protected void Restart()
        {
            Player.Reset();
            NewCamera();
        }

        // Loads the level first, as the game does before the level's objects exist.
        protected void LoadLevel(int level)
        {
            Application.LoadLevel(level);
            Player.Step(0.02f);
            NewCamera();
        }

        void NewCamera()
        {
            // Objects built before this point are dropped from the pending list, and the next Play
            // does not wake them.
            built.Clear();
            // OnScreen measures from this camera's x and y.
            Obj("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        }

        protected GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
        {
            GameObject go = new GameObject(name);
            go.SetActive(false);
            if (parent != null) go.transform.parent = parent.transform;
            // Position is set after parenting, so x and y stay world coordinates whatever the
            // parent's position.
            go.transform.position = new Vector3(x, y, 0);
            built.Add(go);
            return go;
        }

        protected AudioSource Sound(string name) { return Obj(name).AddComponent<AudioSource>(); }

        protected ParticleSystem Particles(string name, float x = 0, float y = 0) { return Obj(name, x, y).AddComponent<ParticleSystem>(); }

        protected GameObject Button(string name, float x, float y, GameObject target, string action, GameObject parent = null)
        {
            GameObject go = Obj(name, x, y, parent);
            tk2dButton button = go.AddComponent<tk2dButton>();
            button.targetObject = target;
            button.ActionDown = action;
            return go;
        }

        protected void Play()
        {
            // Objects wake in the order they were built.
            foreach (GameObject go in built) go.SetActive(true);
            built.Clear();
        }

        protected static Vector3 OnScreen(Vector3 world)
        {
            Vector3 c = Camera.main.transform.position;
            // One world unit is 100 pixels around (512, 384); with the camera at (0, 0), world (3,
            // -3) maps to (812, 84).
            return new Vector3((world.x - c.x) * 100 + 512, (world.y - c.y) * 100 + 384, 0);
        }

        protected static void Click(GameObject go)
        {
            // The press and the release fall on separate frames, so both are seen.
            Player.Press(OnScreen(go.transform.position));
            Player.Step(0.02f);
            Player.Release();
            Player.Step(0.02f);
        }

        protected static void Drag(GameObject go, float x, float y) { Drag(go, new Vector3(x, y, 0)); }

        // Presses on the object, moves the pointer through each stop a frame at a time, releases.
        protected static void Drag(GameObject go, params Vector3[] stops)
        {
            Player.Press(OnScreen(go.transform.position));
            Player.Step(0.02f);
            foreach (Vector3 stop in stops)
            {
                Player.Move(OnScreen(stop));
                Player.Step(0.02f);
            }
            Player.Release();
            Player.Step(0.02f);
        }

        // The level loads that many seconds later, not before.
        protected static void LoadsAfter(float seconds, int level)
        {
            // Checks for level 0 a tenth of a second before the delay ends and for the expected
            // level a tenth after, so it suits only tests that have not loaded a level yet.
            Player.Run(seconds - 0.1f);
            Assert.Equal(0, Application.loadedLevel);
            Player.Run(0.2f);
            Assert.Equal(level, Application.loadedLevel);
        }

        /// <summary>
        /// Both values are rounded to two decimal places before they are compared.
        /// </summary>
        protected static void Near(float expected, float actual) { Assert.Equal(expected, actual, 2); }
    }
}
