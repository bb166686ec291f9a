/*
 * Provides static helpers that draw percentage bars. PaintUBalken cuts everything from the single
 * texture m_Farbbalken using UV rects: frame ends, a middle background, and a fill strip picked by
 * colour. PaintNBalken draws the frame texture and then a fill inset by 2 pixels, both from
 * m_FarbbalkenNeu. PaintNBalkenmitText keeps 30 pixels on the right for the number.
 */
using UnityEngine;

public class GBalken
{
    public enum Farbe
    {
        gruen,
        gelb,
        orange,
        rot,
        blau,
        grau,
        schwarz
    }
    public static void PaintUBalken(Rect Pos, int Prozent, int Rahmen, Farbe Farbe)
    {
        Rect BildRahmenL;
        Rect BildRahmenR;
        Rect BildMitte;

        Rect[] MitteBild = new Rect[7];

        // UV coordinates run from 0 to 1. The left and right tenths of the texture are the frame
        // ends.
        BildRahmenL = new Rect(0, 0, (float)0.1, 1);
        BildRahmenR = new Rect((float)0.9, 0, (float)0.1, 1);
        BildMitte = new Rect((float)0.7924, 0, (float)0.1, 1);

        for (int i = 0; i < 6; i++)
        {
            // Six fill strips, each 0.06 wide, are laid out from 0.1 onward at steps of 0.1133.
            // The Farbe value picks the strip.
            MitteBild[i] = new Rect((float)0.1 + i * (float)0.1133, 0, (float)0.06, 1);
        }

        int pixel = (int)(Pos.width - (Rahmen * 2));
        // The integer fill width is Prozent times the inner width divided by 100. For example,
        // width 120 with frame 10 gives 100, and 45% gives 45 pixels.
        int pixels = (Prozent * pixel) / 100;

        Rect RectL;
        Rect RectFull;
        Rect RectUnteil;

        RectL = new Rect();
        RectUnteil = new Rect();

        RectL = new Rect(Pos.xMin, Pos.yMin, Rahmen, Pos.height);
        Rect RectR = new Rect(Pos.xMax, Pos.yMin, Rahmen, Pos.height);
        RectFull = new Rect(Pos.xMin + Rahmen, Pos.yMin, Pos.width - Rahmen, Pos.height);
        RectUnteil = new Rect(Pos.xMin + Rahmen, Pos.yMin, Rahmen + pixels, Pos.height);

        GUI.DrawTextureWithTexCoords(RectFull, GUI_Token.instance.m_Farbbalken, BildMitte);
        GUI.DrawTextureWithTexCoords(RectL, GUI_Token.instance.m_Farbbalken, BildRahmenL);
        GUI.DrawTextureWithTexCoords(RectR, GUI_Token.instance.m_Farbbalken, BildRahmenR);

        GUI.DrawTextureWithTexCoords(RectUnteil, GUI_Token.instance.m_Farbbalken, MitteBild[(int)Farbe]);
    }

    public static void PaintNBalkenmitText(Rect Pos, int Prozent, int Farbe = 0, int textExtraPixel=0, string anzeigeWert = ""  )
    {
        // Reserves 30 pixels for the number. Prozent is clamped to 0..100 before drawing, so the
        // clamped value is also the one shown.
        Pos.xMax -= 30;

        if (Prozent > 100)
        {
            Prozent = 100;
        }
        else if (Prozent < 0)
        {
            Prozent = 0;
        }

        PaintNBalken(Pos, Prozent, Farbe);

        Pos.xMin = Pos.xMax;
        Pos.xMax = Pos.xMin + 30 + textExtraPixel;

        // These settings change the shared GUI.skin.label and stay in effect for labels drawn
        // after this.
        GUI.skin.label.normal.textColor = Color.white;
        GUI.skin.label.hover.textColor = Color.white;
        GUI.skin.label.fontSize = 18;
        GUI.skin.label.alignment = TextAnchor.MiddleRight;

        if (anzeigeWert == "")
        {
            GUI.Label(Pos, Prozent.ToString());
        }
        else
        {
            GUI.Label(Pos, anzeigeWert);
        }
    }

    public static void PaintNBalken(Rect Pos, int Prozent, int Farbe)
    {
        int HPixel = 2;
        Rect ZielRect = Pos;

        if (Farbe == 5)
        {
            GUI.DrawTexture(Pos, GUI_Token.instance.m_FarbbalkenNeu[5]);


            ZielRect.yMin = Pos.yMin + HPixel;
            ZielRect.yMax = Pos.yMax - HPixel;
        }
        else
        {
            GUI.DrawTexture(Pos, GUI_Token.instance.m_FarbbalkenNeu[5]);

            
            ZielRect.yMin = Pos.yMin + HPixel;
            ZielRect.yMax = Pos.yMax - HPixel; 
        }

        // The fill is inset by HPixel on every side. For example, width 104 gives an inner 100, so
        // 37% draws 37 pixels.
        ZielRect.xMin = Pos.xMin + HPixel;
        ZielRect.xMax = Pos.xMax - HPixel;
        int pixel = (int)ZielRect.width;
        int pixels = (Prozent * pixel) / 100;
        ZielRect.xMax = ZielRect.xMin + pixels;

        // The fill texture index is Farbe + 1.
        GUI.DrawTexture(ZielRect, GUI_Token.instance.m_FarbbalkenNeu[Farbe+1]);
    }
}
