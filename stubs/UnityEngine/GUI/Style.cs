// Stand-in for Unity's GUI styles and skins (not the engine): plain settings that the stand-in GUI keeps but does not render.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextClipping { Overflow, Clip, Ellipsis }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public enum ImagePosition { ImageLeft, ImageAbove, ImageOnly, TextOnly }
    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
        public int horizontal => left + right;
        public int vertical => top + bottom;
        public Rect Add(Rect rect) => new Rect(rect.x - left, rect.y - top, rect.width + horizontal, rect.height + vertical);
        public Rect Remove(Rect rect) => new Rect(rect.x + left, rect.y + top, rect.width - horizontal, rect.height - vertical);
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor = new Color(0f, 0f, 0f, 1f);
        public Texture2D[] scaledBackgrounds = new Texture2D[0];
    }

    public class GUIContent
    {
        public string text;
        public Texture image;
        public string tooltip;
        public GUIContent() : this("", null, "") { }
        public GUIContent(string text) : this(text, null, "") { }
        public GUIContent(Texture image) : this("", image, "") { }
        public GUIContent(string text, Texture image) : this(text, image, "") { }
        public GUIContent(string text, string tooltip) : this(text, null, tooltip) { }
        public GUIContent(Texture image, string tooltip) : this("", image, tooltip) { }
        public GUIContent(string text, Texture image, string tooltip) { this.text = text ?? ""; this.image = image; this.tooltip = tooltip ?? ""; }
        public GUIContent(GUIContent src) : this(src?.text, src?.image, src?.tooltip) { }
        public static GUIContent none => new GUIContent("");
    }

    public class GUIStyle
    {
        public string name = "";
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
        public GUIStyleState onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
        public RectOffset border = new RectOffset(), margin = new RectOffset(), padding = new RectOffset(), overflow = new RectOffset();
        public Font font;
        public int fontSize;
        public FontStyle fontStyle;
        public TextAnchor alignment;
        public TextClipping clipping;
        public ImagePosition imagePosition;
        public bool wordWrap, richText = true, stretchWidth = true, stretchHeight;
        public float fixedWidth, fixedHeight;
        public Vector2 contentOffset;

        public GUIStyle() { }
        public GUIStyle(GUIStyle other)
        {
            if (other == null) return;
            name = other.name;
            normal = Copy(other.normal); hover = Copy(other.hover); active = Copy(other.active); focused = Copy(other.focused);
            onNormal = Copy(other.onNormal); onHover = Copy(other.onHover); onActive = Copy(other.onActive); onFocused = Copy(other.onFocused);
            border = Copy(other.border); margin = Copy(other.margin); padding = Copy(other.padding); overflow = Copy(other.overflow);
            font = other.font; fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment; clipping = other.clipping;
            imagePosition = other.imagePosition; wordWrap = other.wordWrap; richText = other.richText; stretchWidth = other.stretchWidth;
            stretchHeight = other.stretchHeight; fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight; contentOffset = other.contentOffset;
        }
        static GUIStyleState Copy(GUIStyleState s) => new GUIStyleState { background = s.background, textColor = s.textColor, scaledBackgrounds = s.scaledBackgrounds };
        static RectOffset Copy(RectOffset r) => new RectOffset(r.left, r.right, r.top, r.bottom);

        /// <summary>A style of the current skin by name ("Label", "Button", ...), as Unity's string conversion does.</summary>
        public static implicit operator GUIStyle(string str) => GUI.skin.GetStyle(str);
        public static GUIStyle none => new GUIStyle { name = "none" };

        /// <summary>
        /// A fixed estimate from the font size alone (13 when unset, so about 14.95), unlike Unity,
        /// which takes the line height from the font's metrics.
        /// </summary>
        public float lineHeight => (fontSize > 0 ? fontSize : 13) * 1.15f;

        /// <summary>Rough text size: 0.55 of the font size per character, one line per newline (no font metrics).</summary>
        public Vector2 CalcSize(GUIContent content)
        {
            string t = content?.text ?? "";
            int longest = 0;
            foreach (var line in t.Split('\n')) longest = Math.Max(longest, line.Length);
            float w = longest * CharWidth + padding.horizontal;
            float h = LineCount(t, 0f) * lineHeight + padding.vertical;
            if (content?.image != null) { w += content.image.width; h = Math.Max(h, content.image.height); }
            return new Vector2(fixedWidth > 0 ? fixedWidth : w, fixedHeight > 0 ? fixedHeight : h);
        }
        public float CalcHeight(GUIContent content, float width)
        {
            if (fixedHeight > 0) return fixedHeight;
            return LineCount(content?.text ?? "", wordWrap ? width - padding.horizontal : 0f) * lineHeight + padding.vertical;
        }
        public void CalcMinMaxWidth(GUIContent content, out float minWidth, out float maxWidth)
        {
            maxWidth = CalcSize(content).x; minWidth = wordWrap ? Math.Min(maxWidth, 4 * CharWidth) : maxWidth;
        }
        float CharWidth => (fontSize > 0 ? fontSize : 13) * 0.55f;
        int LineCount(string text, float width)
        {
            int lines = 0;
            foreach (var line in text.Split('\n'))
            {
                int per = width > CharWidth ? (int)(width / CharWidth) : int.MaxValue;
                lines += Math.Max(1, (line.Length + per - 1) / per);
            }
            return lines;
        }
        public override string ToString() => name;
    }

    public class GUISkin : ScriptableObject
    {
        public Font font;
        public GUIStyle box = S("box"), label = S("label"), textField = S("textfield"), textArea = S("textarea"), button = S("button"),
            toggle = S("toggle"), window = S("window"),
            horizontalSlider = S("horizontalslider"), horizontalSliderThumb = S("horizontalsliderthumb"),
            m_VerticalSlider = S("verticalslider"), m_VerticalSliderThumb = S("verticalsliderthumb"),
            horizontalScrollbar = S("horizontalscrollbar"), horizontalScrollbarThumb = S("horizontalscrollbarthumb"),
            horizontalScrollbarLeftButton = S("horizontalscrollbarleftbutton"), horizontalScrollbarRightButton = S("horizontalscrollbarrightbutton"),
            m_VerticalScrollbar = S("verticalscrollbar"), m_VerticalScrollbarThumb = S("verticalscrollbarthumb"),
            verticalScrollbarUpButton = S("verticalscrollbarupbutton"), verticalScrollbarDownButton = S("verticalscrollbardownbutton"),
            scrollView = S("scrollview");
        // As in Unity, a style set to null is rebuilt as a fresh empty style (GUISkin.Apply).
        public GUIStyle verticalSlider { get => m_VerticalSlider; set => m_VerticalSlider = value ?? new GUIStyle(); }
        public GUIStyle verticalSliderThumb { get => m_VerticalSliderThumb; set => m_VerticalSliderThumb = value ?? new GUIStyle(); }
        public GUIStyle verticalScrollbar { get => m_VerticalScrollbar; set => m_VerticalScrollbar = value ?? new GUIStyle(); }
        public GUIStyle verticalScrollbarThumb { get => m_VerticalScrollbarThumb; set => m_VerticalScrollbarThumb = value ?? new GUIStyle(); }
        public GUIStyle[] customStyles = new GUIStyle[0];
        static GUIStyle S(string n) => new GUIStyle
        {
            name = n,
            wordWrap = n == "label" || n == "textarea" || n == "box",
            alignment = n == "button" || n == "toggle" ? TextAnchor.MiddleCenter : n == "box" ? TextAnchor.UpperCenter : TextAnchor.UpperLeft,
        };

        IEnumerable<GUIStyle> All() => new[] { box, label, textField, textArea, button, toggle, window, horizontalSlider, horizontalSliderThumb,
            verticalSlider, verticalSliderThumb, horizontalScrollbar, horizontalScrollbarThumb, horizontalScrollbarLeftButton,
            horizontalScrollbarRightButton, verticalScrollbar, verticalScrollbarThumb, verticalScrollbarUpButton, verticalScrollbarDownButton, scrollView };
        public GUIStyle FindStyle(string styleName)
        {
            foreach (var s in All()) if (s != null && string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
            foreach (var s in customStyles ?? new GUIStyle[0]) if (s != null && string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase)) return s;
            return null;
        }
        /// <summary>
        /// An unknown name gives a fresh empty style with no message, unlike Unity, which logs a
        /// warning and returns the skin's error style.
        /// </summary>
        public GUIStyle GetStyle(string styleName) => FindStyle(styleName) ?? new GUIStyle { name = styleName ?? "" };
    }
}
