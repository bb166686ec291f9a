using System.Linq;
using Xunit;

public class StartTests
{
    [Fact]
    public void DerStartFuehrtVomIntroZumStartschirm()
    {
        Sitzung.Starten();
        string schirm = Sitzung.Bildschirm();
        Assert.Contains(Sprache.Text(8), schirm);
        Assert.Contains(Sprache.Text(5), schirm);
        Assert.Equal(0, UnityEngine.StandIn.Player.ExceptionCount);
    }

    /// <summary>A new career's skills screen: Neues Trainerleben, the settings as they stand, the
    /// player's names typed.</summary>
    static void ZuDenFaehigkeiten()
    {
        Sitzung.Starten();
        Sitzung.Klick(Sprache.Text(8));                     // Neues Trainerleben
        Sitzung.Klick(Sprache.Text(20));                    // Weiter: the player's names
        Sitzung.Warten(() => !LoadClass.isLoading);
        Sitzung.Befehl("type Max");
        Sitzung.Befehl("clickat 930 243");
        Sitzung.Befehl("type Muster");
        Sitzung.Klick(Sprache.Text(20));                    // Weiter: the skills
    }

    /// <summary>Every text and button of the last frame on screen; texts that share a rectangle
    /// (a caption and its value, left and right aligned) aside, none lies on another.</summary>
    static void KeinTeilAufEinemAnderen()
    {
        var teile = UnityEngine.StandIn.Console.LastFrame.Where(d => (d.Kind == "label" || d.Kind == "button") && d.Rect.width > 0).ToList();
        Assert.All(teile, d => Assert.True(d.Rect.xMin >= 0 && d.Rect.yMin >= 0 && d.Rect.xMax <= 1920 && d.Rect.yMax <= 1080, d.Text + " " + d.Rect));
        foreach (var a in teile)
            Assert.DoesNotContain(teile, b => b.Rect != a.Rect && a.Rect.xMin < b.Rect.xMax && b.Rect.xMin < a.Rect.xMax && a.Rect.yMin < b.Rect.yMax && b.Rect.yMin < a.Rect.yMax);
    }

    [Fact]
    public void DieFaehigkeitenDerNeuenKarriereLiegenMitIhrenGrenzenImBild()
    {
        ZuDenFaehigkeiten();
        // Each skill slider's bounds, "0" left and "100" right of its bar, lie on the screen.
        var grenzen = Sitzung.Bildschirm().Split('\n').Select(z => z.Split((char[])null, 6, System.StringSplitOptions.RemoveEmptyEntries))
            .Where(t => t.Length == 6 && t[0] == "label" && (t[5] == "0" || t[5] == "100")).ToList();
        Assert.Equal(30, grenzen.Count);
        Assert.All(grenzen, t => Assert.InRange(int.Parse(t[1]), 0, 1920 - int.Parse(t[3])));
    }

    [Fact]
    public void BeiMannschaftWaehlenSpieltManBeiDemVereinDenDieAuswahlZeigt()
    {
        string gezeigt = null;
        Sitzung.NeueKarriere(true, () =>
        {
            MannschaftswahlSchirm wahl = MannschaftswahlSchirm.GetInstance();
            UnityEngine.Rect feld = wahl.Positions[15];     // the club picker: its right arrow twice
            UnityEngine.Rect pfeil = new UnityEngine.Rect(feld.xMax - (int)(feld.height * 0.71f), feld.y, (int)(feld.height * 0.71f), feld.height);
            Sitzung.KlickMitte(pfeil);
            Sitzung.KlickMitte(pfeil);
            Sitzung.KlickMitte(wahl.Positions[10]);         // another league, the 3. Liga
            gezeigt = UnityEngine.StandIn.Console.LastFrame.Single(d => d.Rect == wahl.Positions[21]).Text;
        });

        Assert.Equal(gezeigt, Game.getcurrentPlayer().m_SpielVerein.m_Name);
    }

    [Fact]
    public void DieMannschaftswahlZeigtIhreTexteUndKnoepfeImBildOhneUeberlappung()
    {
        Sitzung.NeueKarriere(true, KeinTeilAufEinemAnderen);
    }

    [Fact]
    public void DieFaehigkeitenUndPositionenDerNeuenKarriereLiegenNichtAufEinander()
    {
        ZuDenFaehigkeiten();
        KeinTeilAufEinemAnderen();                          // the positions' captions off the heading and the Zufall button
    }

    [Fact]
    public void DieSpieleinstellungenDerNeuenKarriereZeigenIhreUeberschriftenImBild()
    {
        Sitzung.Starten();
        Sitzung.Klick(Sprache.Text(8));                     // Neues Trainerleben: players, difficulty, mode
        var teile = UnityEngine.StandIn.Console.LastFrame.Where(d => d.Kind == "label" || d.Kind == "button" || d.Kind == "repeatbutton").ToList();
        Assert.Contains(teile, d => d.Text == Sprache.Text(14));
        Assert.All(teile, d => Assert.True(d.Rect.xMin >= 0 && d.Rect.yMin >= 0 && d.Rect.xMax <= 1920 && d.Rect.yMax <= 1080, d.Text + " " + d.Rect));
    }
}
