using System.Linq;
using Xunit;

public class NationalTests
{
    [Fact]
    public void NationaldialogZeigtDenKaderDerNation()
    {
        Nutzer nutzer = Buero.Oeffnen(0, 176);              // Sport: Nationalteam
        Sitzung.Klick(Sprache.Text(574));                   // Kader
        string schirm = Sitzung.Bildschirm();
        var kader = nutzer.m_Nationalteam.m_mannschaft.m_Kader;
        Assert.NotEmpty(kader);
        Assert.Contains(kader[0].GetName(), schirm);
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void NationalteamBeruftJePositionDieDreiStaerkstenMitBonusFuerNationalspieler()
    {
        Sitzung.Starten();
        Game.MitspielerAnlegen(1);
        Welt welt = Kleinwelt.Neu(out Verein verein);
        for (int pos = 0; pos < 9; pos++)
            foreach (byte staerke in new byte[] { 50, 60, 70, 80 })
                Kleinwelt.Spieler(verein, (uint)(pos * 10 + staerke / 10), pos, staerke, 1995);
        // Capped: 58 counts as 63 and beats 60. Retired from the national team: never called up.
        Spieler erfahren = Kleinwelt.Spieler(verein, 200, 4, 58, 1995);
        erfahren.m_Nationalspieler = 1;
        Spieler zurueckgetreten = Kleinwelt.Spieler(verein, 201, 4, 99, 1995);
        zurueckgetreten.m_eNationalspieler = 1;

        welt.FillNationalteams(true, false);

        var kader = welt.m_Kontinente[0].m_Nationen[0].m_Nationalteam.m_mannschaft.m_Kader;
        Assert.Equal(27, kader.Count);
        Assert.Contains(erfahren, kader);
        Assert.DoesNotContain(zurueckgetreten, kader);
        Assert.Equal(new[] { 80, 70, 63 }, kader.Where(s => s.m_HauptPosition == 4).Select(s => s == erfahren ? 63 : (int)s.m_Staerke));
        Assert.All(kader.Where(s => s.m_HauptPosition != 4), s => Assert.True(s.m_Staerke >= 60));
    }

    [Fact]
    public void WerZumSaisonstartAusDerNationalmannschaftZuruecktrittWirdNichtWiederBerufen()
    {
        Sitzung.NeueKarriere();
        Welt welt = Main.instance.GetSpielewelt();
        Verein nationalteam = Game.getcurrentPlayer().m_Nationalteam;
        // Thirty with 200 caps and the strongest of all: each retires with a one in three chance.
        var alte = nationalteam.m_mannschaft.m_Kader.Take(9).ToList();
        foreach (Spieler s in alte)
        {
            s.m_Geburtsdatum = (uint)(1993 << 16 | 1 << 8 | 1);
            s.stats.m_LaenderspieleGes = 200;
            s.SetAlleSkills(99);
        }

        // The season start retires some of them and then calls up the national squads anew.
        welt.Saisonstart(false);

        Assert.Contains(alte, s => !nationalteam.m_mannschaft.m_Kader.Contains(s));
    }
}
