/*
 * Reads semicolon-separated text files with the system default encoding. Two readers turn each
 * line into a Rect from columns 1 to 4, and readCSV returns every line's raw fields. A missing
 * file throws FileNotFoundException.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

public class PosReader
{

    /// <summary>
    /// Liest die Rechtecke aus einem Rectangle File aud
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static Rect[] readPositions(string path)
    {
        if (File.Exists(path))
        {
            string[] lines = File.ReadAllLines(path, Encoding.Default);
            string[] theLine;
            Rect[] rects = new Rect[lines.Length];
            for (int i = 0; i < lines.Length; i++)
            {

                Rect akrect = new Rect();
                // Column 0 is ignored, and columns 1 to 4 are xMin, xMax, yMin and yMax as
                // integers; for example, a;10;50;20;80 gives x 10, width 40, y 20, height 60. A
                // non-integer field, or a line with fewer than five fields, throws.
                theLine = lines[i].Split(';');
                akrect.xMin = (float)int.Parse(theLine[1]);
                akrect.xMax = (float)int.Parse(theLine[2]);
                akrect.yMin = (float)int.Parse(theLine[3]);
                akrect.yMax = (float)int.Parse(theLine[4]);
                rects[i] = akrect;
            }
            return rects;
        }
        else
        {
            throw new FileNotFoundException();
        }
    }

    /// <summary>
    /// Liest die Rechtecke aus einem Rectangle File aud
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static Rect[] readPositionsmitHead(string path)
    {
        // Same as readPositions, but the first line is a header and is skipped, so rect i comes
        // from line i + 1.
        if (File.Exists(path))
        {
            string[] lines = File.ReadAllLines(path, Encoding.Default);
            string[] theLine;
            Rect[] rects = new Rect[lines.Length - 1];
            for (int i = 1; i < lines.Length; i++)
            {

                Rect akrect = new Rect();
                theLine = lines[i].Split(';');
                akrect.xMin = (float)int.Parse(theLine[1]);
                akrect.xMax = (float)int.Parse(theLine[2]);
                akrect.yMin = (float)int.Parse(theLine[3]);
                akrect.yMax = (float)int.Parse(theLine[4]);
                rects[i-1] = akrect;
            }
            return rects;
        }
        else
        {
            throw new FileNotFoundException();
        }
    }





    /// <summary>
    /// Liest eine CSV Datei zeilenweise in Spalten aus
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static string[][] readCSV(string path)
    {
        if (File.Exists(path))
        {
            string[] lines = File.ReadAllLines(path, Encoding.Default);
            string[][] RasterZeilen = new string[lines.Length][];
            for (int i = 0; i < lines.Length; i++)
            {
                // Fields are neither trimmed nor unquoted, and rows may differ in length.
                RasterZeilen[i] = lines[i].Split(';');
            }
            return RasterZeilen;
        }
        else
        {
            throw new FileNotFoundException();
        }
    }

}
