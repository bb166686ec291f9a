/*
 * Holds shared GUI colors and draws single text labels with Unity's immediate-mode GUI, setting
 * the skin's label font, color and alignment before each draw.
 */
using UnityEngine;

public class Grafik
{
    /// <summary>
    /// The colors are built once when the class loads, and each channel passes through
    /// HF.RGBzuFarbe.
    /// </summary>
    public static Color SPA_HEIM = new Color(HF.RGBzuFarbe(237), HF.RGBzuFarbe(167), HF.RGBzuFarbe(98)); //ed a7 62
    public static Color SPA_AUSW = new Color(HF.RGBzuFarbe(111), HF.RGBzuFarbe(184), HF.RGBzuFarbe(235)); //  6f b8 eb
    public static Color TXTF_WEISS = Color.white;

    public static void PaintN8Text(Rect Pos, string Text, Color Farbe, int Ausrichtung, bool klein = false)
    {
        GUI.skin.label.font = GUI_Token.instance.fontT;
        ConfigurationLabel(Ausrichtung, Farbe);
        GUI.Label(Pos, Text);
    }

    /// <summary>
    /// This changes the shared GUI.skin label style, so the settings stay in force for later
    /// labels: 0 centers, 1 aligns left, 2 aligns right, and any other value keeps the last
    /// alignment.
    /// </summary>
    static void ConfigurationLabel(int Ausrichtung, Color Farbe)
    {
        GUI.skin.label.normal.textColor = Farbe;
        GUI.skin.label.hover.textColor = Farbe;
        if (Ausrichtung == 0)
        {
            GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        }
        else if (Ausrichtung == 1)
        {
            GUI.skin.label.alignment = TextAnchor.MiddleLeft;
        }
        else if (Ausrichtung == 2)
        {
            GUI.skin.label.alignment = TextAnchor.MiddleRight;
        }
    }
}
