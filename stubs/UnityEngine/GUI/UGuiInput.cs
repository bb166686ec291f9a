// Stand-in for the Unity player's pointer on uGUI (not the engine): lists the active uGUI controls and texts for the
// console, and presses a control as a click on it would (Button.onClick, Toggle, Slider, IPointerClickHandler).
// A control's place: the anchoredPositions of its RectTransform and those above it, from the screen's bottom left.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine.StandIn
{
    public static class UGuiInput
    {
        /// <summary>Active controls and texts in hierarchy order: kind, screen rectangle (top-left origin), label.</summary>
        public static IEnumerable<(string kind, Rect rect, string label, Component teil)> Active()
        {
            foreach (var go in Registry.AllGameObjects())
            {
                if (!go.activeInHierarchy) continue;
                foreach (var c in go.GetComponents<Component>())
                {
                    if (c is Behaviour b && !b.enabled) continue;
                    string kind = c is Button ? "uibutton" : c is Toggle ? "uitoggle" : c is Slider ? "uislider"
                        : c is IPointerClickHandler ? "uiclick" : c is Text || c is TMPro.TMP_Text ? "uitext" : null;
                    if (kind == null) continue;
                    string label = kind == "uitext" ? TextOf(c) : Label(go);
                    if (kind == "uitext" && (string.IsNullOrEmpty(label) || IstLabel(go))) continue;
                    yield return (kind, ScreenRect(go), label, c);
                }
            }
        }

        public static string Line((string kind, Rect rect, string label, Component teil) e)
            => string.Format(CultureInfo.InvariantCulture, "{0,-13}{1,6:0}{2,6:0}{3,6:0}{4,6:0}  {5}", e.kind, e.rect.x, e.rect.y, e.rect.width, e.rect.height,
                e.label.Replace("\r", "").Replace("\n", "\\n"));

        /// <summary>The first active control whose label or name holds the text.</summary>
        public static Component Find(string text)
        {
            foreach (var how in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
                foreach (var e in Active())
                    if (e.kind != "uitext" && (e.label.IndexOf(text, how) >= 0 || e.teil.gameObject.name.IndexOf(text, how) >= 0)) return e.teil;
            return null;
        }

        /// <summary>The last drawn (topmost) active control under the screen point (top-left origin).</summary>
        public static Component At(Vector2 p)
            => Active().LastOrDefault(e => e.kind != "uitext" && e.rect.width > 0f && e.rect.Contains(p)).teil;

        /// <summary>Presses the control as a click at the screen point would.</summary>
        public static void Press(Component c, Vector2 p)
        {
            switch (c)
            {
                case Button b: b.onClick.Invoke(); break;
                case Toggle t: t.isOn = !t.isOn; break;
                case Slider s: Rect r = ScreenRect(s.gameObject); s.value = r.width > 0f ? Mathf.Clamp01((p.x - r.x) / r.width) : s.value; break;
                case IPointerClickHandler h: h.OnPointerClick(new PointerEventData { position = new Vector2(p.x, Screen.height - p.y) }); break;
            }
        }

        /// <summary>A control's own text or its Text child: listed as the control's label.</summary>
        static bool IstLabel(GameObject go) => go.GetComponent<Selectable>() != null || go.transform.parent != null && go.transform.parent.GetComponent<Selectable>() != null;

        static string TextOf(Component c) => c is Text t ? t.text : c is TMPro.TMP_Text m ? m.text : null;

        static string Label(GameObject go)
        {
            foreach (var g in Registry.Hierarchy(go))
                foreach (var c in g.GetComponents<Component>())
                    if (!string.IsNullOrEmpty(TextOf(c))) return TextOf(c);
            return "[" + go.name + "]";
        }

        static Rect ScreenRect(GameObject go)
        {
            if (!(go.transform is RectTransform eigen)) return new Rect(0f, 0f, 0f, 0f);
            Vector2 summe = Vector2.zero;
            for (Transform t = eigen; t != null; t = t.parent) if (t is RectTransform rt) summe += rt.anchoredPosition;
            Rect r = eigen.rect;
            return new Rect(summe.x + r.x, Screen.height - (summe.y + r.y + r.height), r.width, r.height);
        }
    }
}
