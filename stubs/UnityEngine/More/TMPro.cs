// Stand-in for TextMesh Pro (TMPro; not the package): the text, colors and material are kept, nothing is drawn.
using System;
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public Color32 faceColor { get; set; } = new Color32(255, 255, 255, 255);
        Material material;

        /// <summary>The font's material (a placeholder of its own until one is set).</summary>
        public Material fontSharedMaterial
        {
            get => material ?? (material = new Material(Shader.Find("TextMeshPro/Distance Field")));
            set => material = value;
        }
    }

    public class TextMeshPro : TMP_Text
    {
    }

    public static class ShaderUtilities
    {
        public static int ID_GlowPower => Shader.PropertyToID("_GlowPower");
    }
}
