using System.Linq;
using Xunit;

public class ErfolgeTests
{
    [Fact]
    public void ErfolgeDialogOeffnetAusDemMenue()
    {
        Nutzer nutzer = Buero.Oeffnen(2, 441);              // Statistik: Erfolge
        Assert.Equal(Main_Grafik.PopSchirme.Erfolge, Main_Grafik.instance.currentPopSchirm);
        Assert.Contains(Sprache.Text(1567), Sitzung.Bildschirm());
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void ErfolgeNennenDieSaisonDesTitels()
    {
        Sitzung.NeueKarriere();
        TutorialDialog.SchirmBlocked = 0;
        Nutzer nutzer = Game.getcurrentPlayer();
        Welt welt = Main.instance.GetSpielewelt();
        // A championship in the first season, read in the second.
        nutzer.m_NutzerKarriereHistorie.m_AktSaisonHistorie.m_AuszeichnungenSaisonHistorie.pokal(3);
        // In season 2 the title belongs to season 1. A start year Y is then shown as "Y/Y+1".
        welt.aktSaison = 2;

        Buero.Menue(2, 441);                                // Statistik: Erfolge, the championships first

        Assert.Contains(Sprache.Text(755) + " " + welt.m_Startjahr + "/" + (welt.m_Startjahr + 1), Sitzung.Bildschirm());
    }

    [Fact]
    public void LebenslaufZeigtDieSaisonImDialog()
    {
        Sitzung.NeueKarriere();
        TutorialDialog.SchirmBlocked = 0;
        // The first season done with a championship.
        Game.getcurrentPlayer().m_NutzerKarriereHistorie.m_AktSaisonHistorie.m_AuszeichnungenSaisonHistorie.pokal(3);
        Main.instance.GetSpielewelt().aktSaison = 2;
        Buero.Menue(2, 441);                                // Statistik: Erfolge
        Sitzung.Klick(Sprache.Text(1718));                  // the CV, its first season

        // The season's heading and its blocks (awards, private, national team, club, injuries, illnesses) in the dialog's right part.
        var bloecke = UnityEngine.StandIn.Console.LastFrame.Where(d => d.Text.StartsWith(Sprache.Text(755) + " ") || d.Text.StartsWith("[Text 805]")
            || d.Text.StartsWith(Sprache.Text(125) + "\n") || d.Text.StartsWith("[Text 2069]")).Select(d => d.Rect).ToList();
        // One heading and three blocks.
        Assert.Equal(4, bloecke.Count);
        // Every block must lie inside x 900..1910 and y 200..1070 and be at least 28 high, so none
        // is squeezed flat or drawn outside the dialog's right part.
        Assert.All(bloecke, r => Assert.True(r.xMin >= 900 && r.yMin >= 200 && r.xMax <= 1910 && r.yMax <= 1070 && r.height >= 28, r.ToString()));
    }

    [Fact]
    public void VereinsdialogZeigtDenEigenenVerein()
    {
        Nutzer nutzer = Buero.Oeffnen(0, 125);              // Sport: Verein
        Assert.Equal(Main_Grafik.PopSchirme.VereinDialog, Main_Grafik.instance.currentPopSchirm);
        Assert.Contains(nutzer.m_SpielVerein.m_Name, Sitzung.Bildschirm());
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void SpielerinfoZeigtVereinUndNation()
    {
        Nutzer nutzer = Buero.Oeffnen(0, 466);              // Sport: Spielerinfo
        Assert.Equal(Main_Grafik.PopSchirme.Spielerinfo, Main_Grafik.instance.currentPop2Schirm);
        // The screen dump writes a line break inside a text as backslash and n, so the club name
        // is followed by those two characters.
        Assert.Contains(nutzer.m_SpielVerein.m_Name + "\\n", Sitzung.Bildschirm());
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void BallonDOrGehtAnDenStaerkstenBeiGleichstandAnDenJuengeren()
    {
        Sitzung.Starten();
        Game.MitspielerAnlegen(1);
        Welt welt = Kleinwelt.Neu(out Verein verein);
        Spieler alt = Kleinwelt.Spieler(verein, 1, 3, 70, 1990);
        // alt and jung are equally strong, so only the birth year decides between them. schwach is
        // weaker and comes last despite being youngest.
        Spieler jung = Kleinwelt.Spieler(verein, 2, 3, 70, 2000);
        Spieler schwach = Kleinwelt.Spieler(verein, 3, 3, 60, 2001);
        Nutzer nutzer = Game.nutzer[0];
        // The winner must be the user's player for the award to reach the user's history and
        // score.
        nutzer.m_NutzerSpieler = jung;

        Welt_H.CalcBallondOr(welt);

        Assert.Equal(jung.m_spielerUID, welt.m_BallonUID);
        Assert.Equal(new[] { jung, alt, schwach }, welt.m_BallondOr);
        Assert.Equal(1, jung.stats.m_Ballondor);
        Assert.Equal(0, alt.stats.m_Ballondor);
        // The user's winner keeps the award in his season history and gains its score.
        Assert.Equal(1, nutzer.m_NutzerKarriereHistorie.m_AktSaisonHistorie.m_AuszeichnungenSaisonHistorie.getTitelAnzahl(19));
        // The score starts at 0, so it equals the Ballon d'Or score alone.
        Assert.Equal(SC_SettingScore.m_Ballondor, nutzer.m_Score);
    }

    [Fact]
    public void AllstarElfNimmtJeGruppeDieBestenNachNote()
    {
        Sitzung.Starten();
        Game.MitspielerAnlegen(1);
        Welt welt = Kleinwelt.Neu(out Verein verein);
        // Main positions 0..8, two players each: the second is stronger.
        for (int pos = 0; pos < 9; pos++)
        {
            // UIDs 10..27 are unique, and at each position the weaker player is added first.
            Kleinwelt.Spieler(verein, (uint)(10 + pos * 2), pos, 50, 1995);
            Kleinwelt.Spieler(verein, (uint)(11 + pos * 2), pos, 80, 1995);
        }

        Welt_H.CalcAllstar(welt, true);

        // 1 goalkeeper, 2 from group 1, 1 each from 2 and 3, 3 from group 4 and 3 from groups 5..8.
        int[] proGruppe = new int[6];
        // Positions 5..8 are counted together in slot 5.
        foreach (Spieler s in welt.m_Allstar) proGruppe[System.Math.Min((int)s.m_HauptPosition, 5)]++;
        // The slots add up to 10, the same as the UID count below.
        Assert.Equal(new[] { 1, 2, 1, 1, 2, 3 }, proGruppe);
        Assert.Equal(10, welt.m_AllstarUID.Count);
        // With equal grades the stronger player of a group comes first.
        Assert.All(welt.m_Allstar.Where(s => s.m_HauptPosition != 1 && s.m_HauptPosition != 4 && s.m_HauptPosition < 5), s => Assert.Equal(80, s.m_Staerke));
        Assert.All(welt.m_Allstar, s => Assert.Equal(1, s.stats.m_WeltAllstar));
    }

    [Fact]
    public void LigatoreSchaltenAlleErreichtenStufenFrei()
    {
        SteamAchievements erfolge = new SteamAchievements();
        // 320 league goals reach the 100 and 300 steps but not the 400 step.
        erfolge.checkSpielerStatAchievement(SteamStats.statTyp.LigaToreGesamt, 320);

        Assert.True(new Steamworks.Data.Achievement("Hundertligatore").State);
        Assert.True(new Steamworks.Data.Achievement("Dreihundertligatore").State);
        Assert.False(new Steamworks.Data.Achievement("Vierhundertligatore").State);
    }
}

/// <summary>A world of one continent, nation, league and club, to which players are added.</summary>
static class Kleinwelt
{
    public static Welt Neu(out Verein verein)
    {
        Welt welt = new Welt();
        Kontinent kontinent = new Kontinent();
        Nation nation = new Nation();
        // Every player made below gets nation 12, so each one belongs to this nation.
        nation.m_LandID = 12;
        nation.pKontinent = kontinent;
        Liga liga = new Liga(nation);
        verein = new Verein(nation);
        welt.m_Kontinente.Add(kontinent);
        kontinent.m_Nationen.Add(nation);
        nation.m_Ligen.Add(liga);
        liga.m_Mannschaften.Add(verein);
        return welt;
    }

    public static Spieler Spieler(Verein verein, uint uid, int position, byte staerke, int geburtsjahr)
    {
        Spieler s = new Spieler();
        s.m_spielerUID = uid;
        s.m_HauptPosition = (byte)position;
        s.m_NationID[0] = 12;
        // Year, month and day are packed as year << 16 | month << 8 | day. For example, 2000-1-1
        // gives 131072257.
        s.m_Geburtsdatum = (uint)(geburtsjahr << 16 | 1 << 8 | 1);
        for (int i = 0; i < s.m_Skill.Length; i++) s.m_Skill[i] = staerke;
        // Called so the strength is derived from the skills. With every skill 80 the Allstar test
        // expects m_Staerke 80.
        s.getStaerke();
        verein.m_mannschaft.m_Kader.Add(s);
        return s;
    }
}
