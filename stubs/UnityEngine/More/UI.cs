// Stand-in for Unity's uGUI (UnityEngine.UI, Canvas, RectTransform; not the engine): values are kept, nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A transform with a size: anchoredPosition and sizeDelta are kept; rect is sizeDelta around the pivot.</summary>
    public class RectTransform : Transform
    {
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }

        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

        public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);

        /// <summary>Places the rectangle inset from one edge of its parent with the given size along that axis.</summary>
        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
        {
            bool horizontal = edge == Edge.Left || edge == Edge.Right;
            bool fromEnd = edge == Edge.Right || edge == Edge.Top;
            float p = horizontal ? pivot.x : pivot.y;
            float along = fromEnd ? -inset - size * (1f - p) : inset + size * p;
            Vector2 s = sizeDelta, a = anchoredPosition;
            if (horizontal) { s.x = size; a.x = along; }
            else { s.y = size; a.y = along; }
            sizeDelta = s;
            anchoredPosition = a;
        }
    }

    public class Canvas : Behaviour
    {
        /// <summary>Nothing is laid out, so there is nothing to update.</summary>
        public static void ForceUpdateCanvases() { }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class Selectable : Behaviour
    {
    }

    public class Button : Selectable
    {
        public UnityEngine.Events.UnityEvent onClick { get; } = new UnityEngine.Events.UnityEvent();
    }

    public class Toggle : Selectable
    {
        public UnityEngine.Events.UnityEvent<bool> onValueChanged { get; } = new UnityEngine.Events.UnityEvent<bool>();
        bool on;
        public bool isOn { get => on; set { if (on == value) return; on = value; onValueChanged.Invoke(value); } }
    }

    public class Slider : Selectable
    {
        public UnityEngine.Events.UnityEvent<float> onValueChanged { get; } = new UnityEngine.Events.UnityEvent<float>();
        float v;
        /// <summary>
        /// Unlike Unity's Slider, this value is not clamped to minValue..maxValue (0..1 by
        /// default); any float is stored and passed to onValueChanged.
        /// </summary>
        public float value { get => v; set { if (v == value) return; v = value; onValueChanged.Invoke(value); } }
    }

    public class ScrollRect : Behaviour
    {
        /// <summary>0 is the bottom (left), 1 the top (right).</summary>
        public Vector2 normalizedPosition { get; set; }
        public float verticalNormalizedPosition
        {
            get => normalizedPosition.y;
            set => normalizedPosition = new Vector2(normalizedPosition.x, value);
        }
    }

    public class Dropdown : Behaviour
    {
        public class OptionData
        {
            public OptionData() { }
            public OptionData(string text) { this.text = text; }
            public string text { get; set; }
        }

        public List<OptionData> options { get; set; } = new List<OptionData>();
        /// <summary>
        /// Unlike Unity's Dropdown, setting value here neither clamps it to the option range nor
        /// raises an event.
        /// </summary>
        public int value { get; set; }

        public void ClearOptions()
        {
            options.Clear();
            value = 0;
        }

        public void AddOptions(List<string> options)
        {
            foreach (var o in options) this.options.Add(new OptionData(o));
        }
    }

    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }
}
