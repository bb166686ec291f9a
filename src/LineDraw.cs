/*
 * Draws lines in immediate-mode GUI by rotating the GUI matrix around the line start, drawing an
 * axis-aligned rectangle along the rotated axis and rotating back. The colored overloads share one
 * 1x1 texture that is recolored only when the color changes, then stretch it to a length corrected
 * for screen aspect against a 1920x1080 reference. The texture overloads tile the given texture at
 * native size inside a group that clips to the line's rectangle.
 */
using UnityEngine;

public static class LineDraw
{
    private static Texture2D _coloredLineTexture;
    private static Color _coloredLineColor;

    public static void DrawLine(Vector2 lineStart, Vector2 lineEnd, Color color)
    {
        DrawLine(lineStart, lineEnd, color, 1);
    }

    public static void DrawLine(Vector2 lineStart, Vector2 lineEnd, Color color, int thickness)
    {
        // Restored after drawing so the GUI matrix returns to exactly its state before the call,
        // whatever the two rotations leave behind.
        var matrixBackup = GUI.matrix;

        if (_coloredLineTexture == null || _coloredLineColor != color)
        {
            _coloredLineColor = color;

            if (_coloredLineTexture == null) _coloredLineTexture = new Texture2D(1, 1);
            _coloredLineTexture.SetPixel(0, 0, _coloredLineColor);
            _coloredLineTexture.wrapMode = TextureWrapMode.Repeat;
            _coloredLineTexture.Apply();
        }

        DrawLineStretched(lineStart, lineEnd, _coloredLineTexture, thickness);
        GUI.matrix = matrixBackup;
    }

    public static void DrawLineStretched(Vector2 lineStart, Vector2 lineEnd, Texture2D texture, int thickness)
    {
        // stretch sollte am Rand entzerrt werden;
        Vector2 diff = lineEnd - lineStart;
        // 57.29578 converts radians to degrees. Atan only yields -90 to 90, so lines pointing left
        // get 180 added below. A vertical line divides by zero, which gives infinity and an angle
        // of ±90.
        float angle = 57.29578F * (Mathf.Atan(diff.y / diff.x));

        if (diff.x < 0) angle += 180;
        if (thickness < 1) thickness = 1;
        // thickness / 2 is integer division, so halfthick is half the thickness rounded down: 3
        // gives 1.
        int halfthick = (int)Mathf.Ceil(thickness / 2);

        Vector2 scaledLineStart = lineStart;
        // The rotation pivot is scaled from 1920x1080 coordinates to the real screen, but the
        // rectangle drawn below stays in unscaled coordinates.
        scaledLineStart.x = lineStart.x * Screen.width / 1920F;
        scaledLineStart.y = lineStart.y * Screen.height / 1080F;

        GUIUtility.RotateAroundPivot(angle, scaledLineStart);
      

        // Folds the angle into its distance from horizontal, 0 to 90: 120 gives 60, and 270 gives
        // 90.
        float nichtangle = Mathf.Abs(angle) % 180F;
        if (nichtangle > 90) nichtangle = 180 - nichtangle;
        float zeitwert1 = (float)Screen.width / (float)Screen.height;
        float zeitwert2 = (float)Screen.height / (float)Screen.width;
        float normalratio = (float)(1920F / 1080F);
        float unten4zu3 = ((float)1080F / 1920F);
        Vector2 LineStart2 = lineStart;
        LineStart2.x = lineStart.x * zeitwert1 / normalratio;
        LineStart2.y = lineStart.y;
        Vector2 LineEnd2 = lineEnd;
        LineEnd2.x = lineEnd.x * zeitwert1 / normalratio;
        LineEnd2.y = lineEnd.y;

        Vector2 Linienort = LineEnd2 - LineStart2;
        float Linienlaenge = Linienort.magnitude;

        // On a 1920x1080 screen zeitwert1 equals normalratio and zeitwert2 equals unten4zu3, so
        // all three formulas return Linienlaenge unchanged. Lines within 25 degrees of horizontal
        // or beyond 65 use a single-factor formula instead.
        float korrigiertelinienlaenge = Linienlaenge / zeitwert1 * normalratio / zeitwert2 * unten4zu3;
        if (nichtangle < 25)
        {
            korrigiertelinienlaenge = (Linienlaenge / zeitwert1 * normalratio) ;
        }
        if (nichtangle > 65)
        {
            korrigiertelinienlaenge = (Linienlaenge * zeitwert2 / unten4zu3);
        }
        GUI.DrawTexture(new Rect(lineStart.x, lineStart.y - halfthick, korrigiertelinienlaenge, thickness), texture);
        GUIUtility.RotateAroundPivot(-angle, scaledLineStart);
    }

    public static void DrawLine(Vector2 lineStart, Vector2 lineEnd, Texture2D texture)
    {
        DrawLine(lineStart, lineEnd, texture, 1);
    }


    public static void DrawLine(Vector2 lineStart, Vector2 lineEnd, Texture2D texture, int thickness)
    {
        Vector2 diff = lineEnd - lineStart;
        float angle = 57.29578F * (Mathf.Atan(diff.y / diff.x));

        if (diff.x < 0) angle += 180;
        if (thickness < 1) thickness = 1;
        int halfthick = (int)Mathf.Ceil(thickness / 2);

        // The width is the straight-line distance, so after rotation the rectangle spans start to
        // end; BeginGroup clips any tile that runs past it.
        Rect r = new Rect(lineStart.x, lineStart.y - (halfthick), Vector2.Distance(lineStart, lineEnd), thickness);
        GUIUtility.RotateAroundPivot(angle, lineStart);
        GUI.BeginGroup(r);
        int tileAmountX = Mathf.RoundToInt(r.width);
        int tileAmountY = Mathf.RoundToInt(r.height);
        for (int y = 0; y < tileAmountY; y += texture.height)
        {
            for (int x = 0; x < tileAmountX; x += texture.width)
            {
                GUI.DrawTexture(new Rect(x, y, texture.width, texture.height), texture);
            }
        }
     
       
        GUI.EndGroup();
        GUIUtility.RotateAroundPivot(-angle, lineStart);
    }
}
