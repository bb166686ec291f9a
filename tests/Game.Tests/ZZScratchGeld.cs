using Xunit;
using System.Globalization;
public class ZZScratchGeld
{
    static System.IO.StringWriter w;
    static void S(string c) { w.WriteLine(">> " + c); w.WriteLine(Sitzung.Befehl(c)); }
    static void K(string text)
    {
        string[] zeilen = Sitzung.Bildschirm().Split('\n');
        for (int i = 0; i < zeilen.Length; i++)
        {
            var m = System.Text.RegularExpressions.Regex.Match(zeilen[i], @"^(\S+)\s+(-?[\d.]+)\s+(-?[\d.]+)\s+([\d.]+)\s+([\d.]+)  (.*)$");
            if (!m.Success || !m.Groups[6].Value.Contains(text)) continue;
            int j = i;
            if (m.Groups[1].Value == "label") while (j < zeilen.Length - 1 && !zeilen[j].StartsWith("button")) j++;
            m = System.Text.RegularExpressions.Regex.Match(zeilen[j], @"^(\S+)\s+(-?[\d.]+)\s+(-?[\d.]+)\s+([\d.]+)\s+([\d.]+)");
            float x = float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), y = float.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture), b = float.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture), h = float.Parse(m.Groups[5].Value, CultureInfo.InvariantCulture);
            S("clickat " + (x + b / 2).ToString(CultureInfo.InvariantCulture) + " " + (y + h / 2).ToString(CultureInfo.InvariantCulture));
            S("frames 5");
            return;
        }
        w.WriteLine("NOT FOUND " + text);
    }
    static void Lauf(string name, System.Action a)
    {
        w = new System.IO.StringWriter();
        var err = new System.IO.StringWriter();
        var alt = System.Console.Error;
        try {
        Sitzung.NeueKarriere();
        System.Console.SetError(err);
        Sitzung.Warten(() => { Sitzung.Befehl("click " + Sprache.Text(24)); return Main_Grafik.MenueOpen; });
        a();
        } catch (System.Exception e) { w.WriteLine("EXC " + e); } finally {
        System.Console.SetError(alt);
        System.IO.File.WriteAllText("/tmp/geld/" + name + ".txt", w.ToString() + "\n=====ERR\n" + err.ToString());
        }
    }
    [Fact]
    public void PC()
    {
        Lauf("pc", () => {
        K(Sprache.Text(455));
        K(Sprache.Text(201)); 
        K(Sprache.Text(1442)); S("screen");
        });
    }
    [Fact]
    public void Laptop()
    {
        Lauf("laptop", () => {
        K(Sprache.Text(517));
        K(Sprache.Text(476)); S("screen");
        });
    }
    [Fact]
    public void Urlaub()
    {
        Lauf("urlaub", () => {
        K(Sprache.Text(517));
        K(Sprache.Text(221)); S("screen");
        });
    }
}
