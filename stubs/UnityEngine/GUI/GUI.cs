// Stand-in for Unity's immediate GUI (not the engine): records what OnGUI draws (kind, text, rectangle in screen
// coordinates after GUI.matrix, groups and scroll views) for each frame; Button, RepeatButton, Toggle and the
// grids answer true when the frame's click falls in their rectangle; text fields take what was typed.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static class GUI
    {
        struct Clip { public Vector2 Offset; public Rect Screen; }
        static readonly List<Clip> s_Clips = new List<Clip>();
        static Matrix4x4 s_Matrix = Matrix4x4.identity;
        static GUISkin s_Skin;
        static string s_NextName;

        public static GUISkin skin { get => s_Skin ??= ScriptableObject.CreateInstance<GUISkin>(); set => s_Skin = value; }
        public static Matrix4x4 matrix { get => s_Matrix; set => s_Matrix = value; }
        public static Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public static Color backgroundColor { get; set; } = new Color(1f, 1f, 1f, 1f);
        public static Color contentColor { get; set; } = new Color(1f, 1f, 1f, 1f);
        public static bool enabled { get; set; } = true;
        public static bool changed { get; set; }
        public static int depth { get; set; }
        /// <summary>
        /// Never set by the controls here, while Unity fills it from the GUIContent tooltip of the
        /// control under the mouse.
        /// </summary>
        public static string tooltip { get; set; } = "";

        // ---- frame ----
        /// <summary>Start of the frame's OnGUI pass (Player.BeforeGUI): a fresh list and a reset GUI state.</summary>
        internal static void BeginFrame()
        {
            s_Clips.Clear();
            s_Matrix = Matrix4x4.identity;
            color = backgroundColor = contentColor = new Color(1f, 1f, 1f, 1f);
            enabled = true; changed = false; depth = 0; s_NextName = null;
            GUILayout.Reset();
            FrameInput.BeginGUI();
        }

        // ---- coordinates ----
        static Vector2 Offset => s_Clips.Count == 0 ? Vector2.zero : s_Clips[s_Clips.Count - 1].Offset;
        static Rect ScreenClip => s_Clips.Count == 0 ? new Rect(0f, 0f, Screen.width, Screen.height) : s_Clips[s_Clips.Count - 1].Screen;
        static Vector2 Apply(Matrix4x4 m, float x, float y) => new Vector2(m.m00 * x + m.m01 * y + m.m03, m.m10 * x + m.m11 * y + m.m13);

        /// <summary>A GUI rectangle (inside the current groups, before GUI.matrix) as a screen rectangle (its bounding box).</summary>
        internal static Rect ToScreen(Rect r)
        {
            Vector2 o = Offset;
            float x0 = r.x + o.x, y0 = r.y + o.y, x1 = x0 + r.width, y1 = y0 + r.height;
            Vector2 a = Apply(s_Matrix, x0, y0), b = Apply(s_Matrix, x1, y0), c = Apply(s_Matrix, x0, y1), d = Apply(s_Matrix, x1, y1);
            float minX = Math.Min(Math.Min(a.x, b.x), Math.Min(c.x, d.x)), maxX = Math.Max(Math.Max(a.x, b.x), Math.Max(c.x, d.x));
            float minY = Math.Min(Math.Min(a.y, b.y), Math.Min(c.y, d.y)), maxY = Math.Max(Math.Max(a.y, b.y), Math.Max(c.y, d.y));
            return new Rect(minX, minY, maxX - minX, maxY - minY);
        }

        /// <summary>A screen point (top-left origin) in the current GUI coordinates: GUI.matrix and groups undone.</summary>
        internal static Vector2 ScreenToGUIPoint(Vector2 p)
        {
            Matrix4x4 m = s_Matrix;
            float det = m.m00 * m.m11 - m.m01 * m.m10;
            if (Math.Abs(det) < 1e-12f) return p - Offset;
            float x = p.x - m.m03, y = p.y - m.m13;
            return new Vector2((m.m11 * x - m.m01 * y) / det, (-m.m10 * x + m.m00 * y) / det) - Offset;
        }
        internal static Vector2 Unclip(Vector2 p) => p + Offset;
        internal static Vector2 GUIToScreenPoint(Vector2 p) { Vector2 o = Offset; return Apply(s_Matrix, p.x + o.x, p.y + o.y); }

        static Rect Intersect(Rect a, Rect b)
        {
            float x0 = Math.Max(a.x, b.x), y0 = Math.Max(a.y, b.y), x1 = Math.Min(a.x + a.width, b.x + b.width), y1 = Math.Min(a.y + a.height, b.y + b.height);
            return new Rect(x0, y0, Math.Max(0f, x1 - x0), Math.Max(0f, y1 - y0));
        }
        static void PushClip(Rect position, Vector2 scroll)
        {
            Rect screen = Intersect(ScreenClip, ToScreen(position));
            Vector2 o = Offset;
            s_Clips.Add(new Clip { Offset = new Vector2(o.x + position.x - scroll.x, o.y + position.y - scroll.y), Screen = screen });
        }
        static void PopClip() { if (s_Clips.Count > 0) s_Clips.RemoveAt(s_Clips.Count - 1); }

        // ---- recording and clicks ----
        internal static Drawn Record(string kind, Rect position, string text, Texture image)
        {
            Rect sr = ToScreen(position), clip = ScreenClip;
            Rect visible = Intersect(sr, clip);
            if ((visible.width <= 0f || visible.height <= 0f) && sr.width > 0f && sr.height > 0f) return null;   // clipped away by its groups
            var d = new Drawn(kind, text ?? "", sr, image != null ? image.name : null, depth, visible);
            FrameInput.Record(d);
            return d;
        }
        /// <summary>
        /// True in the frame of the MouseDown itself, while Unity's Button answers true on the
        /// MouseUp that follows a press inside it.
        /// </summary>
        static bool Clicked(Drawn d) => d != null && enabled && FrameInput.TakeClick(d);

        static string T(GUIContent c) => c?.text ?? "";
        static Texture I(GUIContent c) => c?.image;

        // ---- labels, boxes, textures ----
        public static void Label(Rect position, string text) => Record("label", position, text, null);
        public static void Label(Rect position, Texture image) => Record("label", position, "", image);
        public static void Label(Rect position, GUIContent content) => Record("label", position, T(content), I(content));
        public static void Label(Rect position, string text, GUIStyle style) => Record("label", position, text, null);
        public static void Label(Rect position, Texture image, GUIStyle style) => Record("label", position, "", image);
        public static void Label(Rect position, GUIContent content, GUIStyle style) => Record("label", position, T(content), I(content));

        public static void Box(Rect position, string text) => Record("box", position, text, null);
        public static void Box(Rect position, Texture image) => Record("box", position, "", image);
        public static void Box(Rect position, GUIContent content) => Record("box", position, T(content), I(content));
        public static void Box(Rect position, string text, GUIStyle style) => Record("box", position, text, null);
        public static void Box(Rect position, Texture image, GUIStyle style) => Record("box", position, "", image);
        public static void Box(Rect position, GUIContent content, GUIStyle style) => Record("box", position, T(content), I(content));

        public static void DrawTexture(Rect position, Texture image) => Record("texture", position, "", image);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => Record("texture", position, "", image);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) => Record("texture", position, "", image);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => Record("texture", position, "", image);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect, Color color, float borderWidth, float borderRadius) => Record("texture", position, "", image);
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) => Record("texture", position, "", image);
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend) => Record("texture", position, "", image);

        // ---- buttons and toggles ----
        public static bool Button(Rect position, string text) => Clicked(Record("button", position, text, null));
        public static bool Button(Rect position, Texture image) => Clicked(Record("button", position, "", image));
        public static bool Button(Rect position, GUIContent content) => Clicked(Record("button", position, T(content), I(content)));
        public static bool Button(Rect position, string text, GUIStyle style) => Clicked(Record("button", position, text, null));
        public static bool Button(Rect position, Texture image, GUIStyle style) => Clicked(Record("button", position, "", image));
        public static bool Button(Rect position, GUIContent content, GUIStyle style) => Clicked(Record("button", position, T(content), I(content)));

        /// <summary>
        /// True only in the click frame, while Unity's RepeatButton stays true every frame the
        /// mouse is held on it.
        /// </summary>
        public static bool RepeatButton(Rect position, string text) => Clicked(Record("repeatbutton", position, text, null));
        public static bool RepeatButton(Rect position, Texture image) => Clicked(Record("repeatbutton", position, "", image));
        public static bool RepeatButton(Rect position, GUIContent content) => Clicked(Record("repeatbutton", position, T(content), I(content)));
        public static bool RepeatButton(Rect position, string text, GUIStyle style) => Clicked(Record("repeatbutton", position, text, null));
        public static bool RepeatButton(Rect position, Texture image, GUIStyle style) => Clicked(Record("repeatbutton", position, "", image));
        public static bool RepeatButton(Rect position, GUIContent content, GUIStyle style) => Clicked(Record("repeatbutton", position, T(content), I(content)));

        static bool DoToggle(Rect position, bool value, string text, Texture image)
        {
            if (Clicked(Record("toggle", position, text, image))) { changed = true; return !value; }
            return value;
        }
        public static bool Toggle(Rect position, bool value, string text) => DoToggle(position, value, text, null);
        public static bool Toggle(Rect position, bool value, Texture image) => DoToggle(position, value, "", image);
        public static bool Toggle(Rect position, bool value, GUIContent content) => DoToggle(position, value, T(content), I(content));
        public static bool Toggle(Rect position, bool value, string text, GUIStyle style) => DoToggle(position, value, text, null);
        public static bool Toggle(Rect position, bool value, Texture image, GUIStyle style) => DoToggle(position, value, "", image);
        public static bool Toggle(Rect position, bool value, GUIContent content, GUIStyle style) => DoToggle(position, value, T(content), I(content));

        static int Grid(string kind, Rect position, int selected, GUIContent[] contents, int xCount)
        {
            int n = contents?.Length ?? 0;
            if (n == 0) return selected;
            if (xCount < 1) xCount = 1;
            int rows = (n + xCount - 1) / xCount;
            float w = position.width / xCount, h = position.height / rows;
            for (int i = 0; i < n; i++)
            {
                var cell = new Rect(position.x + (i % xCount) * w, position.y + (i / xCount) * h, w, h);
                if (Clicked(Record(kind, cell, T(contents[i]), I(contents[i])))) { if (i != selected) changed = true; selected = i; }
            }
            return selected;
        }
        static GUIContent[] C(string[] texts) => Array.ConvertAll(texts ?? new string[0], t => new GUIContent(t));
        static GUIContent[] C(Texture[] images) => Array.ConvertAll(images ?? new Texture[0], t => new GUIContent(t));
        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) => Grid("selectiongrid", position, selected, C(texts), xCount);
        public static int SelectionGrid(Rect position, int selected, Texture[] images, int xCount) => Grid("selectiongrid", position, selected, C(images), xCount);
        public static int SelectionGrid(Rect position, int selected, GUIContent[] content, int xCount) => Grid("selectiongrid", position, selected, content, xCount);
        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount, GUIStyle style) => Grid("selectiongrid", position, selected, C(texts), xCount);
        public static int SelectionGrid(Rect position, int selected, Texture[] images, int xCount, GUIStyle style) => Grid("selectiongrid", position, selected, C(images), xCount);
        public static int SelectionGrid(Rect position, int selected, GUIContent[] content, int xCount, GUIStyle style) => Grid("selectiongrid", position, selected, content, xCount);
        public static int Toolbar(Rect position, int selected, string[] texts) => Grid("toolbar", position, selected, C(texts), texts?.Length ?? 1);
        public static int Toolbar(Rect position, int selected, Texture[] images) => Grid("toolbar", position, selected, C(images), images?.Length ?? 1);
        public static int Toolbar(Rect position, int selected, GUIContent[] contents) => Grid("toolbar", position, selected, contents, contents?.Length ?? 1);
        public static int Toolbar(Rect position, int selected, string[] texts, GUIStyle style) => Toolbar(position, selected, texts);
        public static int Toolbar(Rect position, int selected, GUIContent[] contents, GUIStyle style) => Toolbar(position, selected, contents);

        // ---- text fields ----
        static string Field(string kind, Rect position, string text, int maxLength)
        {
            text ??= "";
            // The recorded text is masked with '*' whatever maskChar is given, while Unity shows
            // maskChar.
            Drawn d = Record(kind, position, kind == "passwordfield" ? new string('*', text.Length) : text, null);
            string name = s_NextName; s_NextName = null;
            string result = FrameInput.EditField(d, name, text);
            if (maxLength >= 0 && result.Length > maxLength) result = result.Substring(0, maxLength);
            if (result != text) { changed = true; if (d != null) d.Text = kind == "passwordfield" ? new string('*', result.Length) : result; }
            return result;
        }
        public static string TextField(Rect position, string text) => Field("textfield", position, text, -1);
        public static string TextField(Rect position, string text, int maxLength) => Field("textfield", position, text, maxLength);
        public static string TextField(Rect position, string text, GUIStyle style) => Field("textfield", position, text, -1);
        public static string TextField(Rect position, string text, int maxLength, GUIStyle style) => Field("textfield", position, text, maxLength);
        public static string TextArea(Rect position, string text) => Field("textarea", position, text, -1);
        public static string TextArea(Rect position, string text, int maxLength) => Field("textarea", position, text, maxLength);
        public static string TextArea(Rect position, string text, GUIStyle style) => Field("textarea", position, text, -1);
        public static string TextArea(Rect position, string text, int maxLength, GUIStyle style) => Field("textarea", position, text, maxLength);
        public static string PasswordField(Rect position, string password, char maskChar) => Field("passwordfield", position, password, -1);
        public static string PasswordField(Rect position, string password, char maskChar, int maxLength) => Field("passwordfield", position, password, maxLength);
        public static string PasswordField(Rect position, string password, char maskChar, GUIStyle style) => Field("passwordfield", position, password, -1);
        public static string PasswordField(Rect position, string password, char maskChar, int maxLength, GUIStyle style) => Field("passwordfield", position, password, maxLength);

        public static void SetNextControlName(string name) => s_NextName = name;
        public static void FocusControl(string name) => FrameInput.FocusControl(name);
        public static string GetNameOfFocusedControl() => FrameInput.FocusedName ?? "";

        // ---- scrollbars and sliders (recorded; they keep their value) ----
        static float Bar(string kind, Rect position, float value, float low, float high)
        {
            Record(kind, position, "", null);
            float min = Math.Min(low, high), max = Math.Max(low, high);
            return value < min ? min : value > max ? max : value;
        }
        public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue) => Bar("scrollbar", position, value, topValue, bottomValue - size);
        public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue, GUIStyle style) => VerticalScrollbar(position, value, size, topValue, bottomValue);
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) => Bar("slider", position, value, leftValue, rightValue);
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb) => HorizontalSlider(position, value, leftValue, rightValue);

        // ---- groups and scroll views ----
        public static void BeginGroup(Rect position) => PushClip(position, Vector2.zero);
        public static void BeginGroup(Rect position, string text) { Record("box", position, text, null); PushClip(position, Vector2.zero); }
        public static void BeginGroup(Rect position, GUIStyle style) => PushClip(position, Vector2.zero);
        public static void BeginGroup(Rect position, GUIContent content, GUIStyle style) { Record("box", position, T(content), I(content)); PushClip(position, Vector2.zero); }
        public static void EndGroup() => PopClip();

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) => BeginScrollView(position, scrollPosition, viewRect, false, false);
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
        {
            // The full position is the visible area here. Unity takes room for shown scrollbars
            // out of it, so its scroll range is a little larger.
            float maxX = Math.Max(0f, viewRect.width - position.width), maxY = Math.Max(0f, viewRect.height - position.height);
            scrollPosition = new Vector2(Math.Max(0f, Math.Min(maxX, scrollPosition.x)), Math.Max(0f, Math.Min(maxY, scrollPosition.y)));
            Record("scrollview", position, "", null);
            PushClip(position, new Vector2(scrollPosition.x - viewRect.x, scrollPosition.y - viewRect.y));
            return scrollPosition;
        }
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) => BeginScrollView(position, scrollPosition, viewRect);
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) => BeginScrollView(position, scrollPosition, viewRect);
        public static void EndScrollView() => PopClip();
        public static void EndScrollView(bool handleScrollWheel) => PopClip();
    }

    public static class GUIUtility
    {
        /// <summary>
        /// Controls here never set hotControl or keyboardControl, while Unity sets hotControl while
        /// a button is pressed.
        /// </summary>
        public static int hotControl { get; set; }
        public static int keyboardControl { get; set; }
        /// <summary>
        /// A plain string here, while Unity reads and writes the system clipboard.
        /// </summary>
        public static string systemCopyBuffer { get; set; } = "";
        public static Vector2 GUIToScreenPoint(Vector2 guiPoint) => GUI.GUIToScreenPoint(guiPoint);
        public static Vector2 ScreenToGUIPoint(Vector2 screenPoint) => GUI.ScreenToGUIPoint(screenPoint);

        /// <summary>As Unity: GUI.matrix = T(pivot) * R(angle) * T(-pivot) * GUI.matrix, the pivot moved by the groups only.</summary>
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            Vector2 p = GUI.Unclip(pivotPoint);
            double a = angle * Math.PI / 180.0;
            float c = (float)Math.Cos(a), s = (float)Math.Sin(a);
            Matrix4x4 m = Matrix4x4.identity;
            m.m00 = c; m.m01 = -s; m.m10 = s; m.m11 = c;
            m.m03 = p.x - c * p.x + s * p.y; m.m13 = p.y - s * p.x - c * p.y;
            GUI.matrix = m * GUI.matrix;
        }
    }
}
