// Stand-in for the Unity player's loop: scenes registered by index, frames at 60 a second, taps, keys, pause and reset.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static float fixedTime;

        // Exceptions thrown by the game's scripts: printed to stderr and kept here, the loop goes on as Unity's does.
        public static readonly List<Exception> Errors = new List<Exception>();

        public static void RegisterScene(int buildIndex, Action build) { scenes[buildIndex] = build; }

        public static void Start(int buildIndex = 0) { Load(buildIndex); }

        static void Load(int index)
        {
            if (!scenes.TryGetValue(index, out Action build)) throw new ArgumentException("No scene registered for build index " + index);
            SceneManager.Load(index, build);
        }

        public static void Frame()
        {
            Engine.Compact();
            Time.frameCount++;
            Time.unscaledTime += Time.frame;
            Time.time += Time.deltaTime;
            Each(null);
            for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime - 1e-6f; fixedTime -= Time.fixedDeltaTime)
            {
                Time.inFixed = true;
                try
                {
                    Each("FixedUpdate");
                    Physics.Step();
                }
                finally { Time.inFixed = false; }
            }
            // Unlike Unity's player loop, this frame sends no LateUpdate after Update; scripts
            // that rely on LateUpdate never get it here.
            Each("Update");
            Scheduler.Tick();
            if (SceneManager.pending is int next) Load(next);
        }

        // Calls the message on every live script (Start first, once, where still due); null runs only the due Starts.
        static void Each(string message)
        {
            foreach (MonoBehaviour mb in Engine.behaviours.ToArray())
            {
                if (mb.destroyed || !mb.live) continue;
                if (!mb.started)
                {
                    mb.started = true;
                    Engine.Call(mb, "Start");
                    if (mb.destroyed || !mb.live) continue;
                }
                if (message != null) Engine.Call(mb, message);
            }
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Frame();
        }

        public static void Tap(float x, float y)
        {
            Input.mouse = new Vector3(x, y, 0);
            Input.down = true;
            Frame();
            Input.down = false;
            Input.up = true;
            Frame();
            Input.up = false;
        }

        public static void Key(KeyCode key)
        {
            Input.keysUp.Add(key);
            Frame();
            Input.keysUp.Clear();
        }

        public static void Pause(bool paused = true)
        {
            foreach (MonoBehaviour mb in Engine.behaviours.ToArray())
                if (!mb.destroyed && mb.live) Engine.Send(mb, "OnApplicationPause", paused);
        }

        public static void Reset()
        {
            foreach (GameObject go in Engine.objects) go.destroyed = true;
            foreach (Component c in Engine.components) c.destroyed = true;
            Engine.objects.Clear();
            Engine.components.Clear();
            Engine.behaviours.Clear();
            Engine.building = false;
            Scheduler.Clear();
            Physics.Clear();
            SceneManager.Reset();
            scenes.Clear();
            fixedTime = 0;
            Time.Reset();
            Input.Reset();
            Random.Reset();
            Errors.Clear();
            ServiceReset.ResetAll();
        }

        internal static void Report(Exception e)
        {
            Errors.Add(e);
            Console.Error.WriteLine("Exception: " + e);
        }
    }
}
