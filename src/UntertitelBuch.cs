using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>
/// The subtitles of one advisor video, read from a .utor file under welt/Config/Untertitel/.
/// Each line is Start;Ende;Text with the times in seconds from the clip's start (a dot as decimal
/// sign). A missing file or an unreadable line leaves the book empty or shorter; the video then
/// plays without those subtitles.
/// </summary>
public class UntertitelBuch
{
    public class Eintrag
    {
        public double Starttime;
        public double Endtime;
        public string Text;
    }

    public List<Eintrag> UBuch = new List<Eintrag>();

    public void FillUBuch(string pfad)
    {
        UBuch.Clear();
        if (!File.Exists(pfad))
        {
            Deb.Log("Keine Untertitel: " + pfad);
            return;
        }

        string[] zeilen = File.ReadAllLines(pfad, Encoding.UTF8);
        for (int i = 0; i < zeilen.Length; i++)
        {
            // The text may itself hold ';', so only the first two are split off.
            string[] teile = zeilen[i].Split(new char[] { ';' }, 3);
            if (teile.Length < 3)
            {
                continue;
            }
            double start;
            double ende;
            if (!double.TryParse(teile[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out start)
                || !double.TryParse(teile[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out ende))
            {
                continue;
            }
            Eintrag eintrag = new Eintrag();
            eintrag.Starttime = start;
            eintrag.Endtime = ende;
            eintrag.Text = teile[2].Replace("\\n", "\n");
            UBuch.Add(eintrag);
        }
    }
}
