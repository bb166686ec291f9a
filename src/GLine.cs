/*
 * Static helpers that draw a line Pixel thick in texture m_Lin[Farbe] along the bottom edge of
 * Pos, or the top edge when unten is false; PaintULinieBox first fills the whole rect with
 * m_Blank[3].
 */
using UnityEngine;

public class GLine
{
    public enum Farbe
    {
        schwarz,
        weiss,
        rot,
        gruen,
        blau,
        braun,
        dunkelgrau,
        hellgrau,
        gruenschwarz,
    }



    public static void PaintULinie(Rect Pos, int Pixel, Farbe Farbe, bool unten = true)
    {
        Texture2D image = GUI_Token.instance.m_Lin[(int)Farbe];

        if (unten == true)
        {
            // For example, yMax 100 and Pixel 2 give a line from 98 to 100.
            Pos.yMin = Pos.yMax - Pixel;
        }
        else
        {
            Pos.yMax = Pos.yMin + Pixel;
        }

        GUI.DrawTexture(Pos, image);
    }

    public static void PaintULinieBox(Rect Pos, int Pixel, Farbe Farbe, bool unten = true)
    {
        GUI.DrawTexture(Pos, GUI_Token.instance.m_Blank[3]);

        Texture2D image = GUI_Token.instance.m_Lin[(int)Farbe];

        if (unten == true)
        {
            Pos.yMin = Pos.yMax - Pixel;
        }
        else
        {
            Pos.yMax = Pos.yMin + Pixel;
        }

        GUI.DrawTexture(Pos, image);
    }
}
