using System.Linq;
using Xunit;

/// <summary>
/// These tests drive the running game through Sitzung and read its drawn screen as text. Several
/// tests start a new career or load one, so each test sets up its own world.
/// </summary>
public class NationalTests
{
    [Fact]
    public void NationaldialogZeigtDenKaderDerNation()
    {
        // The first argument picks the side menu's page and the second the Sprache text of its
        // entry.
        Nutzer nutzer = Buero.Oeffnen(0, 176);              // Sport: Nationalteam
        Sitzung.Klick(Sprache.Text(574));                   // Kader
        string schirm = Sitzung.Bildschirm();
        var kader = nutzer.m_Nationalteam.m_mannschaft.m_Kader;
        Assert.NotEmpty(kader);
        Assert.Contains(kader[0].GetName(), schirm);
        // The office counts errors raised while drawing, so the test fails if the dialog only half
        // draws.
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void NationalteamBeruftJePositionDieDreiStaerkstenMitBonusFuerNationalspieler()
    {
        Sitzung.Starten();
        Game.MitspielerAnlegen(1);
        Welt welt = Kleinwelt.Neu(out Verein verein);
        // This adds 9 positions times 4 strengths, 36 players. Ids are pos * 10 + staerke / 10, so
        // position 4 at strength 80 gets id 48. Every id stays below 200, so none clashes with the
        // two extra players.
        for (int pos = 0; pos < 9; pos++)
            foreach (byte staerke in new byte[] { 50, 60, 70, 80 })
                Kleinwelt.Spieler(verein, (uint)(pos * 10 + staerke / 10), pos, staerke, 1995);
        // Capped: 58 counts as 63 and beats 60. Retired from the national team: never called up.
        Spieler erfahren = Kleinwelt.Spieler(verein, 200, 4, 58, 1995);
        // A capped player gets a bonus of 5 on his strength, so 58 counts as 63.
        erfahren.m_Nationalspieler = 1;
        Spieler zurueckgetreten = Kleinwelt.Spieler(verein, 201, 4, 99, 1995);
        zurueckgetreten.m_eNationalspieler = 1;

        welt.FillNationalteams(true, false);

        var kader = welt.m_Kontinente[0].m_Nationen[0].m_Nationalteam.m_mannschaft.m_Kader;
        // Three per position over 9 positions gives 27.
        Assert.Equal(27, kader.Count);
        Assert.Contains(erfahren, kader);
        Assert.DoesNotContain(zurueckgetreten, kader);
        // The order counts: the squad lists a position's players strongest first. The capped
        // player's stored strength stays 58, so the projection maps him to 63.
        Assert.Equal(new[] { 80, 70, 63 }, kader.Where(s => s.m_HauptPosition == 4).Select(s => s == erfahren ? 63 : (int)s.m_Staerke));
        // Outside position 4 the three strongest are 80, 70 and 60, so every 50 is left out.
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
            // The date is packed as year << 16 | month << 8 | day, here 1 January 1993. That is
            // 1993 * 65536 + 256 + 1 = 130613505.
            s.m_Geburtsdatum = (uint)(1993 << 16 | 1 << 8 | 1);
            s.stats.m_LaenderspieleGes = 200;
            s.SetAlleSkills(99);
        }

        // The season start retires some of them and then calls up the national squads anew.
        welt.Saisonstart(false);

        // The test passes as soon as at least one of the nine is missing from the squad after the
        // new call-up.
        Assert.Contains(alte, s => !nationalteam.m_mannschaft.m_Kader.Contains(s));
    }

    /// <summary>A new career of a player of the nation land, whose first club (the first offer) plays
    /// in Germany; on to the office.</summary>
    static Nutzer AuslaenderBeiDeutschemVerein(string land = "Frankreich")
    {
        Sitzung.Starten();
        // The tutorial is switched off so its overlay does not take the clicks that follow.
        Einstellungen.instance.TTutorial = 99;
        Sitzung.Klick(Sprache.Text(8));                     // Neues Trainerleben
        Sitzung.Klick(Sprache.Text(20));                    // Weiter: the world file loads
        // The nationality list exists only after the world file has loaded.
        Sitzung.Warten(() => !LoadClass.isLoading);
        Sitzung.Befehl("frames 5");
        Sitzung.Klick("Deutschland");                       // the nationality's list
        Sitzung.Klick(land);
        Sitzung.Befehl("clickat 480 243");                  // first name and surname
        Sitzung.Befehl("type Max");
        Sitzung.Befehl("clickat 800 243");
        Sitzung.Befehl("type Muster");
        for (int i = 0; i < 3; i++) Sitzung.Klick(Sprache.Text(20));   // skills, properties, the clubs' offers
        UnityEngine.Rect verein = RealeKarriereStartSchirm.GetInstance().Positions[0];
        // The click goes 5 pixels inside the first offer card's rectangle rather than on its edge.
        Sitzung.Befehl("clickat " + (verein.x + 5) + " " + (verein.y + 5));
        Sitzung.Befehl("frames 5");
        Sitzung.Klick(Sprache.Text(1775));
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero && !LoadClass.isLoading);
        Sitzung.Befehl("frames 5");
        Nutzer nutzer = Game.getcurrentPlayer();
        // The tests below need the club's nation and the player's own nation to have different
        // national teams.
        Assert.NotSame(nutzer.m_Spielnation.m_Nationalteam, nutzer.m_Nationalteam);
        return nutzer;
    }

    [Fact]
    public void DieNationaltrainerDerMannschaftsseiteSindDieDerEigenenNation()
    {
        Nutzer nutzer = AuslaenderBeiDeutschemVerein();
        PrivatTests.Menue(1, Sprache.Text(202));            // the family
        Sitzung.KlickMitte(FamilieDialog.GetInstance().TopNavi.button[2].m_Pos);   // its team tab
        string schirm = Sitzung.Bildschirm();
        // The screen text writes a line break inside a drawn text as the two characters backslash
        // and n.
        Assert.Contains(Sprache.Text(609) + "   " + nutzer.m_Nationalteam.m_mannschaft.m_coTrainer.getTrainername() + "\\n", schirm);
        Assert.DoesNotContain(nutzer.m_Spielnation.m_Nationalteam.m_mannschaft.m_coTrainer.getTrainername(), schirm);
    }

    [Fact]
    public void DieWeltranglisteDerSaisonzeitungMarkiertDieEigeneNation()
    {
        Nutzer nutzer = AuslaenderBeiDeutschemVerein();
        Sitzung.Befehl("clickat 480 350");                  // the office's door to the living room
        Sitzung.Befehl("frames 30");
        Sitzung.Befehl("clickat 480 550");                  // the newspapers: the season's paper
        Sitzung.Befehl("frames 30");
        for (int i = 0; i < 2; i++) Sitzung.KlickMitte(ZeitungDialog.instance.vorButton.m_Pos);   // to the international page
        Assert.Contains(Sprache.Text(1233), Sitzung.Bildschirm());
        var rangliste = Main.instance.GetSpielewelt().s_RankingNation;
        // Exactly one row is marked: the rank of the player's own nation, not that of his club's
        // nation.
        Assert.Equal(new[] { rangliste.IndexOf(nutzer.m_Nationalteam.t_Nation) }, ZeitungDialog_Saison.NationRanking.m_marked);
    }

    [Fact]
    public void DieAuszeichnungDesKontinentsIstDieDesKontinentsSeinesVereins()
    {
        Nutzer nutzer = AuslaenderBeiDeutschemVerein("Brasilien");
        // Brazil lies on another continent than the German club, so the two awards can be told
        // apart.
        Assert.NotSame(nutzer.m_Spielkontinent, nutzer.m_NationKontinent);
        Sitzung.ZumTrainingsplatz();
        // The weeks up to December's award show (the continent's player of the year first).
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        System.Func<bool> vorspiel = () => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel;
        System.Func<bool> preis = () => LevelControll.instance.CurrentScene == Enums.LevelScenes.Preisverleihung;
        // Playing the weeks stops at a match day's pre-match or when the award show starts.
        System.Func<bool> halt = () => vorspiel() || preis();
        // The 30-week limit ends the loop even if the show never comes.
        for (int woche = 0; woche < 30 && !preis(); woche++)
        {
            Sitzung.Warten(() => !LoadClass.isLoading);
            Sitzung.Befehl("frames 5");
            // Text 175 is the "yes" of a pending question, which would otherwise block the week.
            if (Sitzung.Bildschirm().Contains(Sprache.Text(175))) Sitzung.Klick(Sprache.Text(175));
            // (the winter holiday's week has no plan)
            if (nutzer.m_TrainingsSpieler.checkKeinEinsatzEingestellt() && Sitzung.Bildschirm().Contains(Sprache.Text(264))) Sitzung.TrainingsplanSetzen();
            Sitzung.WocheSpielen(halt);
            // On a match day the ticker runs first, and then the week goes on.
            while (vorspiel())
            {
                Sitzung.TickerSpieltag();
                Sitzung.WocheSpielen(halt, true);
            }
        }
        Preisverleihung show = UnityEngine.Object.FindObjectOfType<Preisverleihung>();
        Sitzung.Warten(() => show.sm.currentState == Preisverleihung_SM.AwardState.Platz5);
        Assert.Equal(Enums.SpielerPokale.EuropFussballer, show.currentPokal);
        // The first place must be the top player of the club's continent, not of the nationality's
        // continent.
        Assert.StartsWith("1. " + nutzer.m_Spielkontinent.m_TopSpieler[0].GetNameGekuerzt(25, false) + " - ", show.Platz[0].text);
    }
}
