// Stand-in for Unity's input, events, screen, cursor and quality settings (not the engine): Input answers from the
// frame's input that the console (UnityEngine.StandIn.Console) queued; the screen is a fixed 1920 x 1080.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Exclaim = 33, DoubleQuote = 34, Hash = 35, Dollar = 36, Percent = 37, Ampersand = 38, Quote = 39, LeftParen = 40, RightParen = 41,
        Asterisk = 42, Plus = 43, Comma = 44, Minus = 45, Period = 46, Slash = 47,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        Colon = 58, Semicolon = 59, Less = 60, Equals = 61, Greater = 62, Question = 63, At = 64,
        LeftBracket = 91, Backslash = 92, RightBracket = 93, Caret = 94, Underscore = 95, BackQuote = 96,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadPeriod = 266, KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12, F13, F14, F15,
        Numlock = 300, CapsLock, ScrollLock, RightShift, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        RightCommand = 309, LeftCommand = 310, LeftWindows = 311, RightWindows = 312,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
    }

    public enum EventType
    {
        MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8,
        DragUpdated = 9, DragPerform = 10, Ignore = 11, Used = 12, ValidateCommand = 13, ExecuteCommand = 14, DragExited = 15,
        ContextClick = 16, MouseEnterWindow = 20, MouseLeaveWindow = 21,
    }

    [Flags]
    public enum EventModifiers { None = 0, Shift = 1, Control = 2, Alt = 4, Command = 8, Numeric = 16, CapsLock = 32, FunctionKey = 64 }

    public class Event
    {
        public EventType type;
        public int button;
        public KeyCode keyCode;
        public char character;
        public EventModifiers modifiers;
        public int clickCount;
        public Vector2 delta;
        public string commandName = "";
        internal Vector2 m_ScreenPos; // top-left origin, screen pixels
        internal bool m_Live;
        Vector2 m_GuiPos;

        public Event() { }
        public Event(Event other)
        {
            if (other == null) return;
            type = other.type; button = other.button; keyCode = other.keyCode; character = other.character; modifiers = other.modifiers;
            clickCount = other.clickCount; delta = other.delta; m_ScreenPos = other.m_ScreenPos; m_GuiPos = other.mousePosition;
        }

        /// <summary>The mouse in GUI coordinates: the current GUI.matrix and groups are undone (as Unity does).</summary>
        public Vector2 mousePosition
        {
            get => m_Live ? GUI.ScreenToGUIPoint(m_ScreenPos) : m_GuiPos;
            set { m_Live = false; m_GuiPos = value; }
        }
        public EventType rawType => type;
        public bool shift => (modifiers & EventModifiers.Shift) != 0;
        public bool control => (modifiers & EventModifiers.Control) != 0;
        public bool alt => (modifiers & EventModifiers.Alt) != 0;
        public bool command => (modifiers & EventModifiers.Command) != 0;
        public bool capsLock => (modifiers & EventModifiers.CapsLock) != 0;
        public bool functionKey => (modifiers & EventModifiers.FunctionKey) != 0;
        public bool isKey => type == EventType.KeyDown || type == EventType.KeyUp;
        public bool isMouse => type == EventType.MouseDown || type == EventType.MouseUp || type == EventType.MouseMove || type == EventType.MouseDrag;
        public bool isScrollWheel => type == EventType.ScrollWheel;
        public void Use() { type = EventType.Used; }
        public EventType GetTypeForControl(int controlID) => type;

        static Event s_Current = new Event { type = EventType.Repaint };
        public static Event current { get => s_Current; set => s_Current = value ?? new Event { type = EventType.Repaint }; }
        public static Event KeyboardEvent(string key)
        {
            var e = new Event { type = EventType.KeyDown };
            if (StandIn.FrameInput.TryParseKey(key, out var k)) e.keyCode = k;
            return e;
        }
        /// <summary>
        /// This is always 1 here, whereas Unity returns the number of events waiting in its queue.
        /// </summary>
        public static int GetEventCount() => 1;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public static class Input
    {
        static StandIn.FrameInput F => StandIn.FrameInput.Current;

        /// <summary>Unity's coordinates: origin at the bottom left of the screen.</summary>
        public static Vector3 mousePosition => new Vector3(F.Mouse.x, Screen.height - F.Mouse.y, 0f);
        /// <summary>
        /// This is always zero, unlike Unity, which reports the wheel's motion for the frame.
        /// </summary>
        public static Vector2 mouseScrollDelta => Vector2.zero;
        public static bool GetMouseButtonDown(int button) => F.Clicked && button == F.Button;
        /// <summary>
        /// Held and released answer the same as pressed, unlike Unity, which tells the three apart
        /// across frames.
        /// </summary>
        public static bool GetMouseButton(int button) => F.Clicked && button == F.Button;
        public static bool GetMouseButtonUp(int button) => F.Clicked && button == F.Button;

        public static bool GetKeyDown(KeyCode key) => F.Keys.Contains(key) || (key >= KeyCode.Mouse0 && key <= KeyCode.Mouse6 && GetMouseButtonDown(key - KeyCode.Mouse0));
        /// <summary>
        /// Held and released answer the same as pressed, unlike Unity, which tells the three apart
        /// across frames.
        /// </summary>
        public static bool GetKey(KeyCode key) => GetKeyDown(key);
        public static bool GetKeyUp(KeyCode key) => GetKeyDown(key);
        public static bool GetKeyDown(string name) => StandIn.FrameInput.TryParseKey(name, out var k) && GetKeyDown(k);
        public static bool GetKey(string name) => StandIn.FrameInput.TryParseKey(name, out var k) && GetKey(k);
        public static bool GetKeyUp(string name) => StandIn.FrameInput.TryParseKey(name, out var k) && GetKeyUp(k);
        public static bool anyKey => F.Keys.Count > 0 || F.Clicked;
        /// <summary>
        /// This is the same as anyKey, whereas in Unity it is true only on the frame a key first
        /// goes down.
        /// </summary>
        public static bool anyKeyDown => anyKey;
        public static string inputString => F.Typed ?? "";

        /// <summary>Axes (scroll wheel, pads, keys, mouse motion) all rest at 0; buttons are never pressed.</summary>
        public static float GetAxis(string axisName) => 0f;
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);
        public static bool GetButton(string buttonName) => false;
        public static bool GetButtonDown(string buttonName) => false;
        public static bool GetButtonUp(string buttonName) => false;
        public static string[] GetJoystickNames() => new string[0];

        public static int touchCount => 0;
        public static bool touchSupported => false;
        public static Touch GetTouch(int index) => throw new ArgumentOutOfRangeException(nameof(index));
        public static bool mousePresent => true;
        public static bool multiTouchEnabled { get; set; }
        public static bool imeIsSelected => false;
        public static Vector2 compositionCursorPos { get; set; }
        public static void ResetInputAxes() { }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
        public override string ToString() => width + " x " + height + " @ " + refreshRate + "Hz";
    }

    public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }
    public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }

    /// <summary>The screen is a fixed 1920 x 1080 canvas: SetResolution only keeps the full-screen flag.</summary>
    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
        public static float dpi => 96f;
        public static bool fullScreen { get; set; } = true;
        public static FullScreenMode fullScreenMode { get; set; } = FullScreenMode.FullScreenWindow;
        public static Resolution currentResolution => new Resolution { width = 1920, height = 1080, refreshRate = 60 };
        public static Resolution[] resolutions => new[]
        {
            new Resolution { width = 1280, height = 720, refreshRate = 60 },
            new Resolution { width = 1600, height = 900, refreshRate = 60 },
            new Resolution { width = 1920, height = 1080, refreshRate = 60 },
        };
        public static void SetResolution(int width, int height, bool fullscreen) => fullScreen = fullscreen;
        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) => fullScreen = fullscreen;
        public static void SetResolution(int width, int height, FullScreenMode fullscreenMode) { fullScreenMode = fullscreenMode; fullScreen = fullscreenMode != FullScreenMode.Windowed; }
        public static int sleepTimeout { get; set; }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static Rect safeArea => new Rect(0f, 0f, width, height);
    }

    public enum CursorMode { Auto, ForceSoftware }
    public enum CursorLockMode { None, Locked, Confined }
    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
        public static Texture2D current { get; private set; }
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) => current = texture;
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }
    public static class QualitySettings
    {
        static readonly string[] s_Names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        static int s_Level = 5;
        public static string[] names => (string[])s_Names.Clone();
        public static QualityLevel currentLevel { get => (QualityLevel)s_Level; set => s_Level = (int)value; }
        public static int GetQualityLevel() => s_Level;
        public static void SetQualityLevel(int index) => s_Level = Math.Max(0, Math.Min(s_Names.Length - 1, index));
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => SetQualityLevel(index);
        public static int vSyncCount { get; set; } = 1;
        public static int antiAliasing { get; set; }
        public static float shadowDistance { get; set; } = 150f;
        public static int masterTextureLimit { get; set; }
        public static float lodBias { get; set; } = 1f;
    }
}
