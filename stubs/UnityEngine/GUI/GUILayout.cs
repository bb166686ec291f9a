// Stand-in for Unity's GUILayout (not the engine): a plain auto layout that stacks controls downwards (vertical groups)
// or to the right (horizontal groups), 4 pixels apart, and hands the rectangles to the stand-in GUI.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GUILayoutOption
    {
        internal enum Type { Width, Height, MinWidth, MaxWidth, MinHeight, MaxHeight, ExpandWidth, ExpandHeight }
        internal readonly Type type;
        internal readonly float value;
        internal GUILayoutOption(Type type, float value) { this.type = type; this.value = value; }
    }

    public static class GUILayout
    {
        const float Spacing = 4f, LineHeight = 20f;
        sealed class Group { public Rect Area; public bool Horizontal; public float Cursor, Extent; public bool Area_; }
        static readonly List<Group> s_Stack = new List<Group>();

        internal static void Reset() => s_Stack.Clear();

        static Group Top
        {
            get
            {
                if (s_Stack.Count == 0) s_Stack.Add(new Group { Area = new Rect(0f, 0f, Screen.width, Screen.height) });
                return s_Stack[s_Stack.Count - 1];
            }
        }
        static float? Opt(GUILayoutOption[] options, GUILayoutOption.Type t)
        {
            float? v = null;
            if (options != null) foreach (var o in options) if (o != null && o.type == t) v = o.value;
            return v;
        }
        static Rect Next(float width, float height)
        {
            Group g = Top;
            Rect r;
            if (g.Horizontal) { r = new Rect(g.Area.x + g.Cursor, g.Area.y, width, height); g.Cursor += width + Spacing; g.Extent = Math.Max(g.Extent, height); }
            else { r = new Rect(g.Area.x, g.Area.y + g.Cursor, width, height); g.Cursor += height + Spacing; g.Extent = Math.Max(g.Extent, width); }
            return r;
        }
        static float Remaining(Group g) => g.Horizontal ? Math.Max(0f, g.Area.width - g.Cursor) : g.Area.width;
        static Rect Place(GUIContent content, GUIStyle style, GUILayoutOption[] options)
        {
            Group g = Top;
            Vector2 size = (style ?? GUI.skin.label).CalcSize(content ?? GUIContent.none);
            // Only the Width and Height options are read here. Min, Max and Expand options are
            // built but ignored, unlike Unity, which applies them.
            float w = Opt(options, GUILayoutOption.Type.Width) ?? (g.Horizontal ? size.x + 8f : Remaining(g));
            float h = Opt(options, GUILayoutOption.Type.Height) ?? Math.Max(LineHeight, size.y);
            return Next(w, h);
        }

        public static GUILayoutOption Width(float width) => new GUILayoutOption(GUILayoutOption.Type.Width, width);
        public static GUILayoutOption Height(float height) => new GUILayoutOption(GUILayoutOption.Type.Height, height);
        public static GUILayoutOption MinWidth(float minWidth) => new GUILayoutOption(GUILayoutOption.Type.MinWidth, minWidth);
        public static GUILayoutOption MaxWidth(float maxWidth) => new GUILayoutOption(GUILayoutOption.Type.MaxWidth, maxWidth);
        public static GUILayoutOption MinHeight(float minHeight) => new GUILayoutOption(GUILayoutOption.Type.MinHeight, minHeight);
        public static GUILayoutOption MaxHeight(float maxHeight) => new GUILayoutOption(GUILayoutOption.Type.MaxHeight, maxHeight);
        public static GUILayoutOption ExpandWidth(bool expand) => new GUILayoutOption(GUILayoutOption.Type.ExpandWidth, expand ? 1f : 0f);
        public static GUILayoutOption ExpandHeight(bool expand) => new GUILayoutOption(GUILayoutOption.Type.ExpandHeight, expand ? 1f : 0f);

        public static void Label(string text, params GUILayoutOption[] options) => GUI.Label(Place(new GUIContent(text), null, options), text);
        public static void Label(Texture image, params GUILayoutOption[] options) => GUI.Label(Place(new GUIContent(image), null, options), image);
        public static void Label(GUIContent content, params GUILayoutOption[] options) => GUI.Label(Place(content, null, options), content);
        public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Label(Place(new GUIContent(text), style, options), text, style);
        public static bool Button(string text, params GUILayoutOption[] options) => GUI.Button(Place(new GUIContent(text), GUI.skin.button, options), text);
        public static bool Button(Texture image, params GUILayoutOption[] options) => GUI.Button(Place(new GUIContent(image), GUI.skin.button, options), image);
        public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Button(Place(new GUIContent(text), style, options), text, style);

        public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
        {
            Group g = Top;
            Rect r = Next(Opt(options, GUILayoutOption.Type.Width) ?? (g.Horizontal ? 100f : Remaining(g)), Opt(options, GUILayoutOption.Type.Height) ?? 12f);
            return GUI.HorizontalSlider(r, value, leftValue, rightValue);
        }

        static void Begin(bool horizontal, GUILayoutOption[] options)
        {
            Group parent = Top;
            float w = Opt(options, GUILayoutOption.Type.Width) ?? Remaining(parent);
            float h = Opt(options, GUILayoutOption.Type.Height) ?? 0f;
            float x = parent.Area.x + (parent.Horizontal ? parent.Cursor : 0f), y = parent.Area.y + (parent.Horizontal ? 0f : parent.Cursor);
            s_Stack.Add(new Group { Area = new Rect(x, y, w, h), Horizontal = horizontal });
        }
        static void End()
        {
            if (s_Stack.Count < 2) { s_Stack.Clear(); return; }
            Group g = s_Stack[s_Stack.Count - 1];
            s_Stack.RemoveAt(s_Stack.Count - 1);
            float used = Math.Max(0f, g.Cursor - Spacing);
            float w = g.Horizontal ? used : Math.Max(g.Extent, 0f);
            float h = g.Horizontal ? g.Extent : used;
            if (!g.Horizontal && g.Area.width > 0f) w = g.Area.width;
            if (g.Area.height > 0f) h = g.Area.height;
            Next(w, h);
        }
        public static void BeginHorizontal(params GUILayoutOption[] options) => Begin(true, options);
        /// <summary>
        /// The style is ignored, so no background is drawn behind the group, unlike Unity.
        /// </summary>
        public static void BeginHorizontal(GUIStyle style, params GUILayoutOption[] options) => Begin(true, options);
        public static void EndHorizontal() => End();
        public static void BeginVertical(params GUILayoutOption[] options) => Begin(false, options);
        public static void BeginVertical(GUIStyle style, params GUILayoutOption[] options) => Begin(false, options);
        public static void EndVertical() => End();
        public static void Space(float pixels) { Group g = Top; g.Cursor += pixels; }
        /// <summary>
        /// This does nothing, so later controls are not pushed to the end of the group as they are
        /// by Unity's flexible space.
        /// </summary>
        public static void FlexibleSpace() { }

        public static void BeginArea(Rect screenRect)
        {
            GUI.BeginGroup(screenRect);
            s_Stack.Add(new Group { Area = new Rect(0f, 0f, screenRect.width, screenRect.height), Area_ = true });
        }
        public static void BeginArea(Rect screenRect, GUIStyle style) => BeginArea(screenRect);
        public static void EndArea()
        {
            while (s_Stack.Count > 0)
            {
                Group g = s_Stack[s_Stack.Count - 1];
                s_Stack.RemoveAt(s_Stack.Count - 1);
                if (g.Area_) break;
            }
            GUI.EndGroup();
        }
    }
}
