// Stand-in for the Unity player's input and GUI event handling (not the engine): the console queues input for the
// next frame; each frame's draws are recorded; the front-most control under the click takes it.
using System;
using System.Collections.Generic;

namespace UnityEngine.StandIn
{
    /// <summary>One thing OnGUI drew in a frame: kind (label, button, texture, textfield ...), text, screen rectangle (top-left origin).</summary>
    public sealed class Drawn
    {
        public string Kind { get; }
        public string Text { get; internal set; }
        public Rect Rect { get; }
        /// <summary>Name of the texture drawn with it, or null.</summary>
        public string Image { get; }
        public int Depth { get; }
        /// <summary>The part of Rect inside its groups and scroll views.</summary>
        public Rect Visible { get; }
        internal Drawn(string kind, string text, Rect rect, string image, int depth, Rect visible)
        { Kind = kind; Text = text; Rect = rect; Image = image; Depth = depth; Visible = visible; }
        internal bool Clickable => Kind == "button" || Kind == "repeatbutton" || Kind == "toggle" || Kind == "selectiongrid" || Kind == "toolbar" || IsField;
        internal bool IsField => Kind == "textfield" || Kind == "textarea" || Kind == "passwordfield";
        public override string ToString()
            => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0,-13}{1,6:0}{2,6:0}{3,6:0}{4,6:0}  {5}", Kind, Rect.x, Rect.y, Rect.width, Rect.height,
                Text.Length > 0 ? Text.Replace("\r", "").Replace("\n", "\\n") : "[" + (Image ?? "") + "]");
    }

    internal sealed class FrameInput
    {
        internal static FrameInput Current = new FrameInput();
        static FrameInput s_Pending = new FrameInput();
        static Vector2 s_Mouse;                       // screen pixels, top-left origin; stays where the last click was

        internal bool Clicked;
        internal int Button;
        internal Vector2 ClickAt;
        internal readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        internal string Typed;
        internal Vector2 Mouse => s_Mouse;

        // the frame's record and click/focus state
        static List<Drawn> s_Frame = new List<Drawn>();
        static IReadOnlyList<Drawn> s_Last = new Drawn[0];
        static Drawn s_Target;
        static bool s_ClickTaken, s_TypedUsed;
        static int s_FieldCount, s_Focus = -1, s_TypeTarget;
        static string s_FocusName, s_PendingFocus;
        static readonly Dictionary<string, int> s_Names = new Dictionary<string, int>();

        internal static IReadOnlyList<Drawn> LastFrame => s_Last;

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Hook()
        {
            Player.BeforeFrame += BeforeFrame;
            Player.BeforeGUI += GUI.BeginFrame;
            Player.AfterGUI += EndGUI;
            Player.AfterFrame += AfterFrame;
        }

        // ---- queued by the console ----
        internal static void QueueClick(Vector2 screenPoint, int button) { s_Pending.Clicked = true; s_Pending.ClickAt = screenPoint; s_Pending.Button = button; }
        internal static void QueueKey(KeyCode key) => s_Pending.Keys.Add(key);
        internal static void QueueText(string text) => s_Pending.Typed = (s_Pending.Typed ?? "") + text;

        static void BeforeFrame()
        {
            Current = s_Pending;
            s_Pending = new FrameInput();
            s_Target = null;
            if (!Current.Clicked) return;
            s_Mouse = Current.ClickAt;
            foreach (var d in s_Last)   // front-most (lowest GUI.depth), then first drawn, as Unity hands out mouse events
                if (d.Clickable && Contains(d.Visible, s_Mouse) && (s_Target == null || d.Depth < s_Target.Depth)) s_Target = d;
        }
        static void AfterFrame() => Current = new FrameInput();

        internal static void BeginGUI()
        {
            s_Frame = new List<Drawn>();
            s_ClickTaken = s_TypedUsed = false;
            s_FieldCount = 0;
            s_Names.Clear();
            int fields = 0;
            foreach (var d in s_Last) if (d.IsField) fields++;
            s_TypeTarget = s_Focus >= 0 && s_Focus < fields ? s_Focus : 0;
            var f = Current;
            // One event per OnGUI pass. Unity calls OnGUI once for each event, with a Layout pass
            // before it.
            var e = new Event { type = EventType.Repaint, m_ScreenPos = s_Mouse, m_Live = true };
            // A click is a lone MouseDown, with no MouseUp in a later frame as Unity would send on
            // release.
            if (f.Clicked) { e.type = EventType.MouseDown; e.button = f.Button; e.clickCount = 1; }
            else if (f.Keys.Count > 0 || !string.IsNullOrEmpty(f.Typed))
            {
                e.type = EventType.KeyDown;
                foreach (var k in f.Keys) if (k != KeyCode.LeftShift && k != KeyCode.RightShift && k != KeyCode.LeftControl && k != KeyCode.RightControl && k != KeyCode.LeftAlt && k != KeyCode.RightAlt) { e.keyCode = k; break; }
                if (e.keyCode == KeyCode.None) foreach (var k in f.Keys) { e.keyCode = k; break; }
                // Only the first typed character reaches Event.character. Unity sends one KeyDown
                // event for each character.
                if (!string.IsNullOrEmpty(f.Typed)) e.character = f.Typed[0];
            }
            if (f.Keys.Contains(KeyCode.LeftShift) || f.Keys.Contains(KeyCode.RightShift)) e.modifiers |= EventModifiers.Shift;
            if (f.Keys.Contains(KeyCode.LeftControl) || f.Keys.Contains(KeyCode.RightControl)) e.modifiers |= EventModifiers.Control;
            if (f.Keys.Contains(KeyCode.LeftAlt) || f.Keys.Contains(KeyCode.RightAlt)) e.modifiers |= EventModifiers.Alt;
            Event.current = e;
        }
        static void EndGUI()
        {
            s_Last = s_Frame;
            Event.current = new Event { type = EventType.Repaint, m_ScreenPos = s_Mouse, m_Live = true };
        }

        internal static void Record(Drawn d) => s_Frame.Add(d);

        static bool Contains(Rect r, Vector2 p) => p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
        static bool Same(Rect a, Rect b) => Math.Abs(a.x - b.x) < 0.5f && Math.Abs(a.y - b.y) < 0.5f && Math.Abs(a.width - b.width) < 0.5f && Math.Abs(a.height - b.height) < 0.5f;

        /// <summary>True for the one control that takes this frame's click: the one under the click that was front-most last frame.</summary>
        internal static bool TakeClick(Drawn d)
        {
            if (!Current.Clicked || s_ClickTaken || !Contains(d.Visible, Current.ClickAt)) return false;
            if (s_Target != null && !(s_Target.Kind == d.Kind && Same(s_Target.Rect, d.Rect))) return false;
            s_ClickTaken = true;
            Event.current.Use();
            return true;
        }

        /// <summary>A text field's new text: focus by click or FocusControl; typing goes to the focused (else the first) field.</summary>
        internal static string EditField(Drawn d, string name, string text)
        {
            int ordinal = s_FieldCount++;
            if (name != null)
            {
                s_Names[name] = ordinal;
                if (name == s_PendingFocus) { s_Focus = ordinal; s_FocusName = name; s_PendingFocus = null; }
            }
            if (d != null && GUI.enabled && TakeClick(d)) { s_Focus = ordinal; s_FocusName = name; }
            if (ordinal == s_TypeTarget && !s_TypedUsed && !string.IsNullOrEmpty(Current.Typed)) { text += Current.Typed; s_TypedUsed = true; s_Focus = ordinal; s_FocusName = name; }
            if (ordinal == s_Focus && Current.Keys.Contains(KeyCode.Backspace) && text.Length > 0) text = text.Substring(0, text.Length - 1);
            return text;
        }
        internal static void FocusControl(string name)
        {
            if (string.IsNullOrEmpty(name)) { s_Focus = -1; s_FocusName = null; return; }
            if (s_Names.TryGetValue(name, out int i)) { s_Focus = i; s_FocusName = name; }
            else s_PendingFocus = name;
        }
        internal static string FocusedName => s_FocusName;

        static readonly Dictionary<string, KeyCode> s_KeyNames = new Dictionary<string, KeyCode>(StringComparer.OrdinalIgnoreCase)
        {
            ["enter"] = KeyCode.Return, ["esc"] = KeyCode.Escape, ["up"] = KeyCode.UpArrow, ["down"] = KeyCode.DownArrow,
            ["left"] = KeyCode.LeftArrow, ["right"] = KeyCode.RightArrow, ["shift"] = KeyCode.LeftShift, ["ctrl"] = KeyCode.LeftControl,
            ["control"] = KeyCode.LeftControl, ["alt"] = KeyCode.LeftAlt, ["page up"] = KeyCode.PageUp, ["page down"] = KeyCode.PageDown,
        };
        /// <summary>A key by its KeyCode name or Unity's key name ("a", "1", "left shift", "escape", "up", "enter" ...).</summary>
        internal static bool TryParseKey(string name, out KeyCode key)
        {
            key = KeyCode.None;
            name = (name ?? "").Trim();
            if (name.Length == 0) return false;
            if (name.Length == 1 && char.IsDigit(name[0])) { key = KeyCode.Alpha0 + (name[0] - '0'); return true; }
            if (s_KeyNames.TryGetValue(name, out key)) return true;
            string compact = name.Replace(" ", "");
            if (!char.IsDigit(compact[0]) && Enum.TryParse(compact, true, out key)) return true;
            if (compact.Length == 1) { key = (KeyCode)char.ToLowerInvariant(compact[0]); return Enum.IsDefined(typeof(KeyCode), key); }
            return false;
        }
    }
}
