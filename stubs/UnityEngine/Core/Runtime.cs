// Stand-in for Unity's runtime services (not the engine): Random (seedable xorshift), Time (driven by
// UnityEngine.StandIn.Player, 1/60 s a frame), Application, PlayerPrefs (a text file), Debug (standard
// error), Resources (placeholders), LayerMask.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Random
    {
        static uint s0, s1, s2, s3;
        static readonly object gate = new object();
        static Random() { InitState(Environment.TickCount); }

        /// <summary>Seeds the generator; the same seed gives the same numbers.</summary>
        public static void InitState(int seed)
        {
            lock (gate)
            {
                s0 = (uint)seed;
                s1 = s0 * 1812433253u + 1u;
                s2 = s1 * 1812433253u + 1u;
                s3 = s2 * 1812433253u + 1u;
            }
        }

        static uint Next()
        {
            lock (gate)
            {
                uint t = s0 ^ (s0 << 11);
                s0 = s1; s1 = s2; s2 = s3;
                s3 = s3 ^ (s3 >> 19) ^ t ^ (t >> 8);
                return s3;
            }
        }

        /// <summary>A float in [0, 1], both ends included.</summary>
        public static float value => (Next() & 0x7FFFFFu) / 8388607f;

        /// <summary>A float in [min, max], both ends included.</summary>
        public static float Range(float min, float max) => min + (max - min) * value;

        /// <summary>An int in [min, max): the upper bound is excluded (if min > max: in (max, min]).</summary>
        public static int Range(int min, int max)
        {
            if (min == max) return min;
            if (min < max) return (int)(min + (long)(Next() % (ulong)((long)max - min)));
            return (int)(min - (long)(Next() % (ulong)((long)min - max)));
        }
    }

    public static class Time
    {
        internal static float timeValue, unscaledTimeValue, deltaTimeValue, unscaledDeltaValue, fixedTimeValue, levelLoadTime;
        internal static int frames;
        static float scale = 1f;

        /// <summary>Game time of this frame's start, in seconds (timeScale applies).</summary>
        public static float time => timeValue;
        public static float unscaledTime => unscaledTimeValue;
        public static float deltaTime => deltaTimeValue;
        public static float unscaledDeltaTime => unscaledDeltaValue;
        /// <summary>
        /// No smoothing: this always equals deltaTime, whereas Unity smooths the value over recent
        /// frames.
        /// </summary>
        public static float smoothDeltaTime => deltaTimeValue;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get => scale; set => scale = value < 0f ? 0f : value; }
        public static int frameCount => frames;
        public static float timeSinceLevelLoad => timeValue - levelLoadTime;
        /// <summary>Frames times 1/60 s: the stand-in's real time does not depend on the machine.</summary>
        public static float realtimeSinceStartup => unscaledTimeValue;
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public static class Application
    {
        static string dataPathValue, persistentPathValue;

        /// <summary>The repository's src/ folder unless UnityEngine.StandIn.Player.DataPath says otherwise.</summary>
        public static string dataPath => dataPathValue ??= Path.Combine(StandIn.Player.RepositoryRoot, "src").Replace('\\', '/');
        /// <summary>&lt;repository&gt;/.persistent unless UnityEngine.StandIn.Player.PersistentDataPath says otherwise.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (persistentPathValue == null)
                {
                    persistentPathValue = Path.Combine(StandIn.Player.RepositoryRoot, ".persistent").Replace('\\', '/');
                }
                Directory.CreateDirectory(persistentPathValue);
                return persistentPathValue;
            }
        }
        internal static void SetDataPath(string p) => dataPathValue = p?.Replace('\\', '/');
        internal static void SetPersistentDataPath(string p) { persistentPathValue = p?.Replace('\\', '/'); PlayerPrefs.Reload(); }

        public static RuntimePlatform platform =>
            OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer :
            OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;
        /// <summary>
        /// Always false, whereas Unity gives true when the game runs inside the Editor.
        /// </summary>
        public static bool isEditor => false;
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>URLs opened by the game (nothing is opened; each is logged to standard error).</summary>
        public static readonly List<string> OpenedUrls = new List<string>();
        public static void OpenURL(string url)
        {
            OpenedUrls.Add(url);
            System.Console.Error.WriteLine("[Application.OpenURL] " + url);
        }

        public static event Action quitting;
        public static void Quit() => Quit(0);
        public static void Quit(int exitCode)
        {
            if (StandIn.Player.quitRequested) return;
            StandIn.Player.quitRequested = true;
            StandIn.Player.ExitCode = exitCode;
            StandIn.Player.NotifyQuit();
            quitting?.Invoke();
            PlayerPrefs.Save();
        }
    }

    /// <summary>Kept in &lt;persistentDataPath&gt;/PlayerPrefs.txt, one "kind key=value" a line (key and value escaped).</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static bool dirty;
        static PlayerPrefs() { AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (dirty) Save(); }; }
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        internal static void Reload() { values = null; dirty = false; }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                try
                {
                    if (File.Exists(FilePath))
                        foreach (var line in File.ReadAllLines(FilePath, Encoding.UTF8))
                        {
                            int sp = line.IndexOf(' '), eq = line.IndexOf('=', sp + 1);
                            if (sp < 0 || eq < 0) continue;
                            string kind = line.Substring(0, sp), key = Unescape(line.Substring(sp + 1, eq - sp - 1)), val = Unescape(line.Substring(eq + 1));
                            if (kind == "int" && int.TryParse(val, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) values[key] = i;
                            else if (kind == "float" && float.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) values[key] = f;
                            else if (kind == "string") values[key] = val;
                        }
                }
                catch (IOException e) { Debug.LogWarning("PlayerPrefs: " + e.Message); }
                return values;
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("=", "\\e");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c == 'e' ? '=' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) { Values[key] = value; dirty = true; }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; dirty = true; }
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void Save()
        {
            if (values == null) return;
            var sb = new StringBuilder();
            foreach (var kv in values)
            {
                string kind = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
                string val = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(kind).Append(' ').Append(Escape(kv.Key)).Append('=').Append(Escape(val)).Append('\n');
            }
            try { File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false)); dirty = false; }
            catch (IOException e) { Debug.LogWarning("PlayerPrefs: " + e.Message); }
        }
    }

    /// <summary>Writes to standard error.</summary>
    public static class Debug
    {
        /// <summary>
        /// The context argument is unused; Unity also uses it to select that object in the Editor
        /// console.
        /// </summary>
        static void Write(string level, object message, Object context)
        {
            string text = message == null ? "Null" : message is string s ? s : message.ToString();
            System.Console.Error.WriteLine(level == null ? text : level + ": " + text);
        }
        public static void Log(object message) => Write(null, message, null);
        public static void Log(object message, Object context) => Write(null, message, context);
        public static void LogWarning(object message) => Write("Warning", message, null);
        public static void LogWarning(object message, Object context) => Write("Warning", message, context);
        public static void LogError(object message) => Write("Error", message, null);
        public static void LogError(object message, Object context) => Write("Error", message, context);
        public static void LogException(Exception exception) => Write("Exception", exception, null);
        /// <summary>Draws nothing.</summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        /// <summary>Pauses the editor; the player ignores it.</summary>
        public static void Break() { }
    }

    public static class Resources
    {
        /// <summary>There are no assets: a placeholder of the asked type named after the path.</summary>
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path) => Load(path, typeof(Object));
        /// <summary>
        /// Gives a placeholder for any path, whereas Unity gives null when no asset is at the path.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance;
            // Unity answers a plain Load with whatever asset is there; for pictures that is a texture
            if (type == typeof(Object)) type = typeof(Object).Assembly.GetType("UnityEngine.Texture2D") ?? type;
            Object o;
            if (typeof(Component).IsAssignableFrom(type) || type == typeof(GameObject))
            {
                var go = new GameObject(System.IO.Path.GetFileName(path));
                go.SetActive(false);
                o = type == typeof(GameObject) ? go : go.AddComponent(type);
                return o;
            }
            string name = System.IO.Path.GetFileName(path);
            // a kind that makes its own placeholders (Texture2D.Placeholder(name)) is asked for one
            var make = type.GetMethod("Placeholder", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static, null, new[] { typeof(string) }, null);
            if (make != null && type.IsAssignableFrom(make.ReturnType)) return (Object)make.Invoke(null, new object[] { name });
            try { o = (Object)Activator.CreateInstance(type, true); }
            catch (MissingMethodException) { return null; }
            o.name = name;
            return o;
        }
        public static AsyncOperation UnloadUnusedAssets() => AsyncOperation.Done();
    }

    public struct LayerMask
    {
        int m_Mask;
        public int value { get => m_Mask; set => m_Mask = value; }
        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        /// <summary>
        /// Knows only the built-in layers, so any other name gives -1; Unity gives a project's own
        /// named layers their index.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            int i = Array.IndexOf(builtIn, layerName);
            return string.IsNullOrEmpty(layerName) ? -1 : i;
        }
    }
}
