// Stand-in for Unity's SceneManagement (not the engine): loading a scene runs what the start registered
// for it (UnityEngine.StandIn.Player.RegisterScene); a scene with nothing registered loads empty.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.StandIn;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }
    public enum LocalPhysicsMode { None = 0, Physics2D = 1, Physics3D = 2 }

    public struct CreateSceneParameters
    {
        public LocalPhysicsMode localPhysicsMode;
        public CreateSceneParameters(LocalPhysicsMode physicsMode) { localPhysicsMode = physicsMode; }
    }

    public struct Scene : IEquatable<Scene>
    {
        internal int m_Handle;
        internal Scene(int handle) { m_Handle = handle; }
        Scenes.Data D => Scenes.Get(m_Handle);
        public bool IsValid() => D != null;
        public string name { get => D?.name; set { if (D != null) D.name = value; } }
        public int buildIndex => D?.buildIndex ?? -1;
        public bool isLoaded => D?.loaded ?? false;
        public GameObject[] GetRootGameObjects() => D == null ? new GameObject[0] : Registry.Roots(this);
        public static bool operator ==(Scene a, Scene b) => a.m_Handle == b.m_Handle;
        public static bool operator !=(Scene a, Scene b) => a.m_Handle != b.m_Handle;
        public bool Equals(Scene other) => m_Handle == other.m_Handle;
        public override bool Equals(object other) => other is Scene s && Equals(s);
        public override int GetHashCode() => m_Handle;
    }

    public static class SceneManager
    {
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;

        internal static void RaiseLoaded(Scene s, LoadSceneMode m) => sceneLoaded?.Invoke(s, m);
        internal static void RaiseUnloaded(Scene s) => sceneUnloaded?.Invoke(s);
        internal static void ClearEvents() { sceneLoaded = null; sceneUnloaded = null; }


        public static Scene GetActiveScene() => Scenes.Active;
        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.IsValid() || !scene.isLoaded || scene == Scenes.DontDestroyScene)
                throw new ArgumentException("SceneManager.SetActiveScene failed; invalid scene");
            Scenes.SetActive(scene);
            return true;
        }
        public static Scene GetSceneByName(string name) => Scenes.Loaded().FirstOrDefault(s => s.name == name);
        public static Scene GetSceneByBuildIndex(int buildIndex) => Scenes.Loaded().FirstOrDefault(s => s.buildIndex == buildIndex);

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Scenes.RequestLoad(Scenes.Resolve(sceneName), mode, null);
        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => Scenes.RequestLoad(Scenes.Resolve(sceneBuildIndex), mode, null);

        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => Scenes.RequestLoadAsync(Scenes.Resolve(sceneName), mode);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) => Scenes.RequestLoadAsync(Scenes.Resolve(sceneBuildIndex), mode);

        public static AsyncOperation UnloadSceneAsync(Scene scene) => Scenes.Unload(scene);
        public static AsyncOperation UnloadSceneAsync(string sceneName) => Scenes.Unload(GetSceneByName(sceneName));
        public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex) => Scenes.Unload(GetSceneByBuildIndex(sceneBuildIndex));

        /// <summary>
        /// Duplicate names are not checked; Unity throws ArgumentException when a scene of that
        /// name already exists.
        /// </summary>
        public static Scene CreateScene(string sceneName) => Scenes.Create(sceneName, -1);
        public static Scene CreateScene(string sceneName, CreateSceneParameters parameters)
        {
            Scene s = Scenes.Create(sceneName, -1);
            // Physics2D is dropped and only Physics3D is recorded, whereas Unity gives such a
            // scene its own 2D physics.
            Scenes.Get(s.m_Handle).ownPhysics = parameters.localPhysicsMode == LocalPhysicsMode.Physics3D;
            return s;
        }
        public static void MoveGameObjectToScene(GameObject go, Scene scene)
        {
            if (go == null || !scene.IsValid()) throw new ArgumentException("Invalid GameObject or scene.");
            if (go.transform.parent != null) throw new ArgumentException("Gameobject is not a root in a scene");
            Registry.MoveToScene(go, scene);
        }
    }
}

namespace UnityEngine.StandIn
{
    using UnityEngine.SceneManagement;

    internal static class Scenes
    {
        internal sealed class Data { public int handle; public string name; public int buildIndex; public bool loaded, ownPhysics; }
        internal sealed class Entry { public string name; public int buildIndex; public Action build; }

        static readonly Dictionary<int, Data> scenes = new Dictionary<int, Data>();
        static readonly List<Entry> registered = new List<Entry>();
        static readonly List<(Entry entry, LoadSceneMode mode, AsyncOperation op)> pending = new List<(Entry, LoadSceneMode, AsyncOperation)>();
        static int nextHandle = 2;
        static Scene active;
        static Scene building;
        const int DontDestroyHandle = 1;

        internal static Data Get(int handle) => scenes.TryGetValue(handle, out var d) ? d : null;
        internal static Scene DontDestroyScene
        {
            get
            {
                if (!scenes.ContainsKey(DontDestroyHandle))
                    scenes[DontDestroyHandle] = new Data { handle = DontDestroyHandle, name = "DontDestroyOnLoad", buildIndex = -1, loaded = true };
                return new Scene(DontDestroyHandle);
            }
        }
        internal static List<Scene> Loaded()
            => scenes.Values.Where(d => d.loaded && d.handle != DontDestroyHandle).OrderBy(d => d.handle).Select(d => new Scene(d.handle)).ToList();

        internal static Scene Active
        {
            get
            {
                if (Get(active.m_Handle) == null || !Get(active.m_Handle).loaded)
                {
                    var l = Loaded();
                    active = l.Count > 0 ? l[0] : Create("Untitled", -1);
                }
                return active;
            }
        }
        internal static void SetActive(Scene s)
        {
            active = s;
        }

        /// <summary>Objects made while a scene is built go into it; others into the active scene.</summary>
        internal static Scene SceneForNewObject() => Get(building.m_Handle) != null ? building : Active;

        internal static Scene Create(string name, int buildIndex)
        {
            var d = new Data { handle = nextHandle++, name = name, buildIndex = buildIndex, loaded = true };
            scenes[d.handle] = d;
            return new Scene(d.handle);
        }

        internal static void Register(string name, int buildIndex, Action build)
        {
            registered.RemoveAll(e => e.name == name || e.buildIndex == buildIndex);
            registered.Add(new Entry { name = name, buildIndex = buildIndex, build = build });
        }
        internal static int NextBuildIndex => registered.Count == 0 ? 0 : registered.Max(e => e.buildIndex) + 1;

        /// <summary>
        /// An unregistered name still loads an empty scene, whereas Unity logs an error and loads
        /// nothing.
        /// </summary>
        internal static Entry Resolve(string name)
            => registered.FirstOrDefault(e => e.name == name)
               ?? new Entry { name = name, buildIndex = -1, build = null };
        internal static Entry Resolve(int buildIndex)
            => registered.FirstOrDefault(e => e.buildIndex == buildIndex)
               ?? new Entry { name = "", buildIndex = buildIndex, build = null };

        /// <summary>A load asked for during a frame happens at the frame's end; outside a frame at once.</summary>
        internal static void RequestLoad(Entry e, LoadSceneMode mode, AsyncOperation op)
        {
            if (Player.InFrame) pending.Add((e, mode, op));
            else Load(e, mode);
        }

        internal static AsyncOperation RequestLoadAsync(Entry e, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            op.pending = () => Load(e, mode);
            pending.Add((e, mode, op));
            return op;
        }

        internal static void ActivationAllowed(AsyncOperation op)
        {
            if (!Player.InFrame) RunPending();
        }

        /// <summary>Runs the loads that are due (in order; an async one held back by
        /// allowSceneActivation = false holds back the ones after it, as in Unity).</summary>
        internal static void RunPending()
        {
            while (pending.Count > 0)
            {
                var (e, mode, op) = pending[0];
                if (op != null && !op.allowSceneActivation) return;
                pending.RemoveAt(0);
                if (op != null) op.Complete(); else Load(e, mode);
            }
        }

        static void Load(Entry e, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
                foreach (var s in Loaded()) UnloadNow(s);
            var scene = Create(e.name, e.buildIndex);
            if (mode == LoadSceneMode.Single || Loaded().Count == 1) SetActive(scene);
            var previous = building;
            building = scene;
            try { Registry.Deferred(() => e.build?.Invoke()); }
            finally { building = previous; }
            if (mode == LoadSceneMode.Single) Time.levelLoadTime = Time.time;
            SceneManager.RaiseLoaded(scene, mode);
        }

        static void UnloadNow(Scene s)
        {
            foreach (var root in Registry.Roots(s)) Registry.DestroyNow(root);
            var d = Get(s.m_Handle);
            if (d == null) return;
            d.loaded = false;
            scenes.Remove(s.m_Handle);
            SceneManager.RaiseUnloaded(s);
        }

        /// <summary>
        /// Unloads at once and returns an operation that is already done; Unity finishes an unload
        /// over later frames.
        /// </summary>
        internal static AsyncOperation Unload(Scene s)
        {
            if (!s.IsValid() || !s.isLoaded || Loaded().Count <= 1) return null;
            bool wasActive = s == active;
            UnloadNow(s);
            if (wasActive) SetActive(Loaded()[0]);
            return AsyncOperation.Done();
        }

        internal static void Clear()
        {
            scenes.Clear();
            registered.Clear();
            pending.Clear();
            active = default;
            building = default;
            nextHandle = 2;
        }
    }
}
