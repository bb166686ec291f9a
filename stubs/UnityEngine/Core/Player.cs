// Stand-in for the Unity player's frame loop (not the engine): one RunFrame call is one frame; the
// start registers the scenes' builders and drives the frames.
using System;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine.StandIn
{
    public static class Player
    {
        /// <summary>Seconds of one frame: the stand-in's clock, the same on every machine.</summary>
        public const float FrameTime = 1f / 60f;

        public static event Action BeforeFrame, BeforeGUI, AfterGUI, AfterFrame;

        internal static bool quitRequested;
        /// <summary>True once Application.Quit was called.</summary>
        public static bool QuitRequested => quitRequested;
        public static int ExitCode { get; internal set; }
        /// <summary>True while RunFrame runs (a scene load asked for then happens at the frame's end).</summary>
        public static bool InFrame { get; private set; }

        /// <summary>When true, an exception from the game's code is thrown on out of RunFrame;
        /// otherwise it is written to standard error and the frame goes on, as in the player.</summary>
        public static bool RethrowExceptions { get; set; }
        public static int ExceptionCount { get; private set; }
        public static Exception LastException { get; private set; }

        static string root;
        /// <summary>The repository: the first folder above the program that holds src/ and Game.csproj.</summary>
        public static string RepositoryRoot
        {
            get
            {
                if (root != null) return root;
                foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
                    for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                        if (Directory.Exists(Path.Combine(d.FullName, "src")) && File.Exists(Path.Combine(d.FullName, "Game.csproj")))
                            return root = d.FullName;
                return root = Directory.GetCurrentDirectory();
            }
        }

        /// <summary>Application.dataPath (default: the repository's src/ folder).</summary>
        public static string DataPath { get => Application.dataPath; set => Application.SetDataPath(value); }
        /// <summary>Application.persistentDataPath (default: &lt;repository&gt;/.persistent); PlayerPrefs are read anew from there.</summary>
        public static string PersistentDataPath { get => Application.persistentDataPath; set => Application.SetPersistentDataPath(value); }

        /// <summary>Registers what builds a scene; its build index is the next free one.</summary>
        public static void RegisterScene(string name, Action build) => Scenes.Register(name, Scenes.NextBuildIndex, build);
        /// <summary>Registers what builds a scene, with its build index (SceneManager.LoadScene(int)).</summary>
        public static void RegisterScene(string name, int buildIndex, Action build) => Scenes.Register(name, buildIndex, build);

        /// <summary>Runs work (e.g. making objects and setting their fields) with Awake and OnEnable
        /// held back until it is done, as for the objects of a loaded scene.</summary>
        public static void Build(Action work) => Registry.Deferred(work);

        internal static void Report(Exception e)
        {
            ExceptionCount++;
            LastException = e;
            if (RethrowExceptions) throw new Exception("Exception in the game's code: " + e.Message, e);
            System.Console.Error.WriteLine(e.GetType().FullName + ": " + e.Message + Environment.NewLine + e.StackTrace);
        }

        /// <summary>One frame: BeforeFrame; time advances; Start for new behaviours; FixedUpdate as
        /// fixed steps are due, each followed by the physics step; Update; coroutines and invokes that are due; LateUpdate; BeforeGUI;
        /// OnGUI of every active enabled behaviour; AfterGUI; WaitForEndOfFrame coroutines;
        /// Destroy and scene loads asked for; AfterFrame.</summary>
        public static void RunFrame()
        {
            if (InFrame) throw new InvalidOperationException("RunFrame called from inside a frame.");
            InFrame = true;
            try
            {
                Scenes.RunPending();
                BeforeFrame?.Invoke();

                Time.frames++;
                Time.unscaledDeltaValue = FrameTime;
                Time.unscaledTimeValue += FrameTime;
                Time.deltaTimeValue = FrameTime * Time.timeScale;
                Time.timeValue += Time.deltaTimeValue;

                RunStarts();
                while (Time.timeScale > 0f && Time.fixedDeltaTime > 0f && Time.fixedTimeValue + Time.fixedDeltaTime <= Time.timeValue + 1e-6f)
                {
                    Time.fixedTimeValue += Time.fixedDeltaTime;
                    float d = Time.deltaTimeValue;
                    Time.deltaTimeValue = Time.fixedDeltaTime;
                    Each("FixedUpdate");
                    if (Physics.autoSimulation) default(PhysicsScene).Simulate(Time.fixedDeltaTime);
                    Time.deltaTimeValue = d;
                    Coroutines.Run(Phase.Fixed);
                }
                Each("Update");
                Invokes.Run();
                Coroutines.Run(Phase.Update);
                Each("LateUpdate");

                BeforeGUI?.Invoke();
                Each("OnGUI");
                AfterGUI?.Invoke();

                Coroutines.Run(Phase.EndOfFrame);
                Registry.RunDestroys();
                Scenes.RunPending();
                AfterFrame?.Invoke();
            }
            finally { InFrame = false; }
        }

        /// <summary>Runs OnGUI of every active enabled behaviour once more (for a GUI pass of its own).</summary>
        public static void RunOnGUI() => Each("OnGUI");

        static void RunStarts()
        {
            for (int round = 0; round < 100; round++)
            {
                var fresh = Registry.behaviours.Where(b => b.awoken && !b.started && b.isActiveAndEnabled).ToArray();
                if (fresh.Length == 0) return;
                foreach (var b in fresh)
                {
                    if (b.started || !b.isActiveAndEnabled) continue;
                    b.started = true;
                    LifeCycle.Call(b, "Start");
                }
            }
        }

        static void Each(string method)
        {
            // As the engine's update lists: one that becomes active during the pass is called from the next pass on.
            foreach (var b in Registry.behaviours.Where(b => b.started && b.isActiveAndEnabled).ToArray())
                if (b.isActiveAndEnabled && LifeCycle.Has(b, method))
                    LifeCycle.Call(b, method);
        }

        internal static void NotifyQuit()
        {
            foreach (var b in Registry.behaviours.ToArray())
                if (!b.destroyed && b.awoken) LifeCycle.Call(b, "OnApplicationQuit");
        }

        /// <summary>Destroys all objects, forgets scenes, coroutines and invokes, and sets the clock
        /// back to 0 (for tests). The frame events keep their handlers.</summary>
        public static void Reset()
        {
            Registry.Clear();
            Coroutines.Clear();
            Invokes.Clear();
            Scenes.Clear();
            SceneManager.ClearEvents();
            Time.frames = 0;
            Time.timeValue = Time.unscaledTimeValue = Time.deltaTimeValue = Time.unscaledDeltaValue = Time.fixedTimeValue = Time.levelLoadTime = 0f;
            Time.timeScale = 1f;
            quitRequested = false;
            ExitCode = 0;
            ExceptionCount = 0;
            LastException = null;
        }
    }
}
