using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The match day's shown mode through the start: the ticker's play button, a user's chance in the scene to its shot or to a teammate; ticker matches in a row.</summary>
public class SpielTests
{
    [Fact]
    public void GezeigtesSpielSpieltDieChanceDesNutzersBisZumSchussUndZeigtDenSpielstand()
    {
        GameStarter starter = GezeigtesSpielStarten(out int fehler);
        Spiel spiel = starter.sc_ablauf.dasSpiel;
        Assert.Equal(Spiel.SpielSimArt.Spiel3D, spiel.m_spielart);
        Assert.True(spiel.sc_wechsel.HeimWechselMoeglich());  // a friendly: the world cup's substitutions
        SSC_SpielerChance_SM chance = starter.szenenManager.TickerSpielerChance.GetComponent<SSC_SpielerChance_SM>();
        // The user's chance: its scene's timeline runs to the decision, whose buttons show the scene data's choices.
        Sitzung.Warten(() => Time.timeScale == 0f);
        Assert.Equal(SSC_SpielerChance_SM.SpielerChanceState.Phase1, chance.currentState);
        Assert.Contains("Abgeben", Sitzung.Bildschirm());
        // A corner on the user's head: the header won, the timeline runs on to the shot and its dialog.
        Sitzung.Befehl("click Kopfball");
        PlayerManager spieler = starter.playerManager;
        Sitzung.Warten(() => spieler.curMode == 1, 1000);
        Sitzung.Klick("Schießen");
        Sitzung.Warten(() => spieler.curMode == PlayerManager.PLAYERMODE.LADEN, 1000);
        // The mouse held on the goal until the power gauge is nearly full, a second click when the direction stands straight.
        ShootButtonAction knopf = starter.aimingManager.shootButtonAction;
        for (int i = 0; i < 200 && knopf.progressPower.fillAmount < 0.45f; i++) Sitzung.Befehl("clickat 960 560");
        Sitzung.Warten(() => knopf.progressDirection.fillAmount >= 0.21f, 200);
        Sitzung.Befehl("clickat 960 560");
        // The keeper holds it (his block before the goal): no goal, the ticker's score stays and the match runs on.
        Sitzung.Warten(() => chance.currentState == SSC_SpielerChance_SM.SpielerChanceState.Ende, 1000);
        Assert.True(starter.goalKeeperAI_Mixamo.TorBlock.activeSelf);
        Assert.NotEqual(MatchEvent.SpielEventResult.Tor, chance.currentChance.Result);
        Assert.Equal((0, 0), (spiel.m_HeimTore, spiel.m_GastTore));
        Assert.Equal("0:0", starter.szenenManager.spielstandManager.textSpielstand.text);
        float zeit = starter.sc_ablauf.GameTime;
        Sitzung.Warten(() => starter.sc_ablauf.GameTime > zeit + 1f);
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    [Fact]
    public void GezeigtesSpielLaeuftNachAbgebenBeiEinerSchusschanceWeiter()
    {
        GameStarter starter = GezeigtesSpielStarten(out int fehler);
        SSC_SpielerChance_SM chance = starter.szenenManager.TickerSpielerChance.GetComponent<SSC_SpielerChance_SM>();
        // The first chance (a corner on the user's head) left to a teammate; the next is a shot.
        Sitzung.Warten(() => Time.timeScale == 0f);
        Sitzung.Befehl("click Abgeben");
        Sitzung.Warten(() => Time.timeScale == 0f, 10000);
        Assert.Contains("kommt zum Schuss.", Sitzung.Bildschirm());
        float zeit = starter.sc_ablauf.GameTime;
        // The shot left to a teammate: the ticker plays it on and the match clock runs again.
        Sitzung.Befehl("click Abgeben");
        Assert.Equal(SSC_SpielerChance_SM.SpielerChanceState.MitspielerUeberlassen, chance.currentState);
        Sitzung.Warten(() => starter.sc_ablauf.GameTime > zeit + 0.5f, 2000);
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    [Fact]
    public void EinTorNachAbgebenGibtDemNutzerDieVorlage()
    {
        GameStarter starter = GezeigtesSpielStarten(out int fehler);
        SC_Chance_SM chance = starter.sc_Chance_SM;
        Spieler ich = Game.getcurrentPlayer().m_NutzerSpieler;
        // The first chance, a corner on the user's head, left to a teammate, who scores (the roll seeded so).
        Sitzung.Warten(() => Time.timeScale == 0f);
        int kopfball = ich.getTrainingswert(TrainingsWert.TrainingsWertTyp.Kopfball);
        Random.InitState(8);
        Sitzung.Befehl("click Abgeben");
        Sitzung.Warten(() => chance.currentState == SC_Chance_SM.ChanceState.Ende || chance.currentState == SC_Chance_SM.ChanceState.EndePause, 5000);
        Assert.Equal(MatchEvent.SpielEventResult.Tor, chance.currentChance.Result);
        Assert.NotSame(ich, chance.currentChance.GetChancenSpieler());
        // The assist is the user's: the match's count and its effect on his values (a header's: Kopfball).
        Assert.Equal(1, ich.spielStats.m_Assists);
        Assert.Equal(kopfball + 1, ich.getTrainingswert(TrainingsWert.TrainingsWertTyp.Kopfball));
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    [Fact]
    public void DieUeberschriftenDesVorspielsLiegenImDialogbereich()
    {
        BisZumErstenVorspiel();
        Sitzung.Befehl("frames 100");
        Sitzung.Klick(Sprache.Text(20));                        // the program's first pre-match: its match page
        Sitzung.Befehl("frames 50");
        // The match page's headline, then (the next page) the comparison's: drawn with a size, inside the dialog area.
        foreach (int text in new[] { 573, 668 })
        {
            Rect r = UnityEngine.StandIn.Console.LastFrame.Single(d => d.Kind == "label" && d.Text == Sprache.Text(text).ToUpper()).Rect;
            Assert.True(r.height >= 28 && r.xMin >= 330 && r.yMin >= 160 && r.xMax <= 1910 && r.yMax <= 1070, r.ToString());
            Sitzung.KlickMitte(VorspielDialog.instance.vorButton.m_Pos);
        }
    }

    [Fact]
    public void DieChanceDesNutzersImGezeigtenLigaspielZaehltBeiIhmBisErSieAbgibt()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        Sitzung.BisZumLigaspiel();
        Spieler ich = Game.getcurrentPlayer().m_NutzerSpieler;
        int chancen = ich.stats.m_Chancen;
        GezeigtesSpielAnpfeifen();                              // to the user's first chance
        SpielAktionDialog entscheidung = Object.FindObjectOfType<SC_Tickerevent_SM>().aktionsDialog;
        for (int i = 0; i < 20 && Time.timeScale != 0f; i++)   // the match's decisions answered with their first choice
        {
            Sitzung.Warten(() => Time.timeScale == 0f || UnityEngine.StandIn.Console.LastFrame.Any(d => d.Rect == entscheidung.OK_Button.m_Pos), 30000);
            if (Time.timeScale != 0f) Sitzung.KlickMitte(entscheidung.OK_Button.m_Pos);
        }
        Assert.Equal(chancen + 1, ich.stats.m_Chancen);
        Spieler mitspieler = GameStarter.instance.sc_Chance_SM.currentChance.AngriffSp[0];
        int ihre = mitspieler.stats.m_Chancen;
        Sitzung.Befehl("click Abgeben");                        // left to a teammate: his, no longer the user's
        Assert.Equal((chancen, ihre + 1), (ich.stats.m_Chancen, mitspieler.stats.m_Chancen));
    }

    [Fact]
    public void EinTickerspielNachDemErstenZeigtSeinSpielUndLoggtKeineAusnahme()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        Sitzung.BisZumLigaspiel();                              // the cup's match days before it, by the ticker
        Sitzung.Befehl("frames 100");
        // The scene manager knows this match's live ticker, whose injuries' texts it reads.
        Assert.Same(GameStarter.instance.SpieltagTicker.GetComponent<SC_LiveSpiel_SM>(), GameStarter.instance.szenenManager.sc_live);
        Sitzung.TickerSpieltag();
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    [Fact]
    public void DieWerteDesSpielersInDerTorschauLiegenAufDemSchirmNebenSeinerSpielstatistik()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        Sitzung.BisZumLigaspiel();
        Sitzung.TickerSpieltag(true);                           // the goal show after the match
        for (int seite = 0; seite < 2; seite++) Sitzung.KlickMitte(TorschauDialog.instance.vorButton.m_Pos);   // the player's performance page
        var bild = UnityEngine.StandIn.Console.LastFrame;
        System.Func<UnityEngine.Rect, UnityEngine.Rect, bool> ueber = (a, b) => a.xMin < b.xMax && b.xMin < a.xMax && a.yMin < b.yMax && b.yMin < a.yMax;
        for (int typ = 0; typ < 15; typ++)
        {
            var kopf = bild.First(d => d.Kind == "label" && d.Rect.x >= 330 && d.Text == Training_Text.getTrainingswertTypAsString((TrainingsWert.TrainingsWertTyp)typ));
            // Its value beside it, on screen; over no other row (the match statistics' column; the table's range label is one pixel high).
            Assert.Contains(bild, d => d.Kind == "label" && d.Rect.x == kopf.Rect.xMax && d.Rect.y == kopf.Rect.y && d.Rect.xMax <= 1910);
            Assert.DoesNotContain(bild, d => d.Kind == "label" && d != kopf && d.Rect.height > 1 && ueber(d.Rect, kopf.Rect));
        }
    }

    [Fact]
    public void AufDerErstenSeiteDerTorschauLiegtKeineAngabeAufEinerAnderen()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        Sitzung.BisZumLigaspiel();
        Sitzung.TickerSpieltag(true);                           // the goal show after the match: its match statistics
        var bild = UnityEngine.StandIn.Console.LastFrame.SkipWhile(d => d.Image != "BackgroundsTorschau0").Where(d => d.Kind == "label").ToList();
        System.Func<UnityEngine.Rect, UnityEngine.Rect, bool> ueber = (a, b) => a.xMin < b.xMax && b.xMin < a.xMax && a.yMin < b.yMax && b.yMin < a.yMax;
        foreach (var l in bild) Assert.DoesNotContain(bild, d => d != l && ueber(d.Visible, l.Visible));
    }

    [Fact]
    public void DieTrainerAufDerNotenseiteDerTorschauLiegenAufKeinerAnderenAngabe()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        Sitzung.BisZumLigaspiel();
        Sitzung.TickerSpieltag(true);                           // the goal show after the match
        Sitzung.KlickMitte(TorschauDialog.instance.vorButton.m_Pos);   // its grades page: line-ups, coaches, substitutions
        // What the goal show draws over its background (the training pitch's page lies under it).
        var bild = UnityEngine.StandIn.Console.LastFrame.SkipWhile(d => d.Image != "BackgroundsTorschau0").ToList();
        System.Func<UnityEngine.Rect, UnityEngine.Rect, bool> ueber = (a, b) => a.xMin < b.xMax && b.xMin < a.xMax && a.yMin < b.yMax && b.yMin < a.yMax;
        var trainer = bild.Where(d => d.Kind == "label" && d.Text.StartsWith(Sprache.Text(133) + ": ")).ToList();
        Assert.Equal(2, trainer.Count);
        foreach (var t in trainer) Assert.DoesNotContain(bild, d => d.Kind == "label" && d != t && ueber(d.Rect, t.Rect));
    }

    [Fact]
    public void InDenSimuliertenLigaspielenBereitetKeinTorschuetzeSeinTorSelbstVor()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        Sitzung.BisZumLigaspiel();
        Sitzung.TickerSpieltag();                               // the league's other matches of the day simulated
        // A side's only goal with an assist: the assist is another player's.
        int einTorMitVorlage = 0;
        foreach (Nation nation in Main.instance.GetSpielewelt().GetAlleNationen().Where(n => n.m_Ligen != null))
            foreach (Verein verein in nation.m_Ligen.SelectMany(l => l.m_Mannschaften))
            {
                var elf = verein.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots.Select(s => s.m_spieler).Where(s => s != null).ToList();
                if (elf.Sum(s => s.spielStats.m_Toranzahl) != 1 || elf.Sum(s => s.spielStats.m_Assists) != 1) continue;
                einTorMitVorlage++;
                Assert.DoesNotContain(elf, s => s.spielStats.m_Toranzahl == 1 && s.spielStats.m_Assists == 1);
            }
        Assert.True(einTorMitVorlage > 0);
    }

    [Fact]
    public void EinAuswaertssiegZahltDemNutzerDiePunktpraemie()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        Nutzer nutzer = Game.getcurrentPlayer();
        Vereinsvertrag vertrag = (Vereinsvertrag)nutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
        int Praemie(VertragsWert.VertragsWertTyp typ) => vertrag.getFeld(typ).getWert();
        // The league's match days by the ticker to the club's first away win (the fifth, 1:5).
        for (int spieltag = 0; spieltag < 8; spieltag++)
        {
            Sitzung.BisZumLigaspiel();
            uint vorher = nutzer.kalkulation.getEinnahmen(Kalkulation.Einnahmen.Vereinspraemie);
            Sitzung.TickerSpieltag();
            Spiel spiel = nutzer.m_letztesSpiel;
            if (spiel.m_GastTeam == nutzer.m_SpielVerein && spiel.m_GastTore > spiel.m_HeimTore)
            {
                // The match's bonus, the goals' and the three points'.
                int tore = nutzer.m_NutzerSpieler.spielStats.m_Toranzahl;
                long erwartet = Praemie(VertragsWert.VertragsWertTyp.spielPraemie) + tore * Praemie(VertragsWert.VertragsWertTyp.torPraemie) + 3 * Praemie(VertragsWert.VertragsWertTyp.punktPraemie);
                Assert.Equal(erwartet, nutzer.kalkulation.getEinnahmen(Kalkulation.Einnahmen.Vereinspraemie) - vorher);
                return;
            }
            Sitzung.WocheSpielen(null, true);
        }
        Assert.Fail("no away win");
    }

    [Fact]
    public void EinSpielAufDerBankAendertDenNotenschnittNicht()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        Mannschaft mannschaft = Game.getcurrentPlayer().m_SpielVerein.m_mannschaft;
        Sitzung.BisZumLigaspiel();
        Sitzung.TickerSpieltag();
        // The next league matches, until a player who came on in an earlier one sits on the bench (no rating, 7).
        List<Spieler> bank = new List<Spieler>();
        for (int spiel = 0; spiel < 4 && bank.Count == 0; spiel++)
        {
            Sitzung.WocheSpielen(null, true);
            Sitzung.BisZumLigaspiel();
            var vorher = mannschaft.m_Kader.Where(s => s != null).ToDictionary(s => s, s => s.stats.m_Notenschnitt);
            Sitzung.TickerSpieltag();
            bank = mannschaft.m_Kader.Where(s => s != null && s.spielStats.m_wechsel == Enums.SpielPlatz.nuraufderBank && s.stats.m_Einsaetze > 0).ToList();
            foreach (Spieler s in bank) Assert.Equal(vorher[s], s.stats.m_Notenschnitt);
        }
        Assert.NotEmpty(bank);
    }

    [Fact]
    public void DerAuswechselwunschImTickerWechseltDenNutzerAus()
    {
        BisZumErstenVorspiel();
        Sitzung.Befehl("frames 100");
        Sitzung.Klick(Sprache.Text(20));
        Sitzung.Befehl("frames 50");
        Sitzung.KlickMitte(VorspielDialog.instance.ExitButton.m_Pos);
        Sitzung.Klick(Sprache.Text(1037));
        // The ticker's substitution wish (its second special button) pressed at the kick-off: the user comes off.
        Sitzung.Befehl("click TickerGUI.mySonder2Button");
        Sitzung.Warten(() => Grafik_Spiel.instance.Spiel_ist_gespielt, 5000);
        Assert.Equal(Enums.SpielPlatz.wurdausgewechselt, Game.getcurrentPlayer().m_NutzerSpieler.spielStats.m_wechsel);
    }

    [Fact]
    public void ImTickerspielZaehltDerTorwartNurDieSchuesseAufsTor()
    {
        BisZumErstenVorspiel();
        Sitzung.TickerSpieltag();
        Spiel spiel = Game.getcurrentPlayer().m_letztesSpiel;
        int Summe(Verein v, System.Func<SpielStats, int> wert) => v.m_mannschaft.m_Kader.Where(s => s != null).Sum(s => wert(s.spielStats));
        // Each keeper faced the other side's shots on target, no more (offside and shots wide are none).
        Assert.Equal((Summe(spiel.m_GastTeam, s => s.m_Torschuesse), Summe(spiel.m_HeimTeam, s => s.m_Torschuesse)),
                     (Summe(spiel.m_HeimTeam, s => s.m_aufsTor), Summe(spiel.m_GastTeam, s => s.m_aufsTor)));
    }

    [Fact]
    public void EinLangesElfmeterschiessenGehtWeiterWennEineSeiteWenigerSchuetzenHat()
    {
        BisZumErstenVorspiel();
        Sitzung.TickerSpieltag();                               // the match's two sides, after its final whistle
        Mannschaft heim = SC_Ablauf.HeimTeam.m_mannschaft;
        while (heim.GetElfmeterschuetzen(true).Count >= SC_Ablauf.GastTeam.m_mannschaft.GetElfmeterschuetzen(true).Count)
            heim.GetElfmeterschuetzen(true)[0].spielStats.m_Strafe = Enums.Strafe.rot;   // home takers sent off: fewer than away's
        SC_Elferschiessen elfer = new SC_Elferschiessen();
        elfer.GetSchuetzen(null);
        // Every penalty missed, home and away in turn, past the first and the second list of takers.
        for (int runde = 0; runde < 30; runde++)
            foreach (bool heimSchiesst in new[] { true, false })
            {
                Assert.NotNull(elfer.GetNextSchuetzen(heimSchiesst));
                elfer.ElferEintragen(false);
            }
        Assert.False(elfer.istBeendet());
    }

    [Fact]
    public void EineVergebeneTorchanceKostetKeineViertelnoteFuerDieErwartetenTore()
    {
        SpielStats stats = new SpielStats();
        stats.AddChance(MatchEvent.SpielEventArt.Torschuss);   // one shot, 0.2 expected goals, no goal
        // 3, a quarter worse for the chance taken part in; twice 0.2 expected goals stay under one goal.
        Assert.Equal(3.25f, stats.GetZwischenNote());
    }

    /// <summary>A new career to its first match day: the pre-match popup closed and the shown match started
    /// (fehler: the exceptions logged before the match day).</summary>
    static GameStarter GezeigtesSpielStarten(out int fehler)
    {
        BisZumErstenVorspiel();
        // No through balls: the match's chances come as the seeded rolls give them (the first a corner on the user's head).
        SC_SettingSpiel.AnteilSteilpass = 0;
        fehler = UnityEngine.StandIn.Player.ExceptionCount;
        GezeigtesSpielAnpfeifen();
        return GameStarter.instance;
    }

    /// <summary>From the match day's pre-match: Weiter, the popup closed, the ticker's play button (the shown match).</summary>
    static void GezeigtesSpielAnpfeifen()
    {
        Sitzung.Befehl("frames 100");
        Sitzung.Klick(Sprache.Text(20));
        Sitzung.Befehl("frames 50");
        Sitzung.KlickMitte(VorspielDialog.instance.ExitButton.m_Pos);
        Sitzung.Befehl("click WeiterButton");
    }

    /// <summary>A new career to its first match day (the cup's), on the pre-match before Weiter.</summary>
    [Fact]
    public void DerGefallenGehtAnDenInDerTabelleGewaehltenMitspieler()
    {
        BisZumErstenVorspiel();
        Nutzer n = Game.getcurrentPlayer();
        var aufDemFeld = n.m_SpielVerein.m_mannschaft.m_Kader.Where(s => s != n.m_NutzerSpieler && s.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld).Take(2).ToList();
        n.m_Sympathie.gefallenSchuldner.AddRange(aufDemFeld);   // two teammates owe the user a favour
        Sitzung.Befehl("frames 100");
        Sitzung.Klick(Sprache.Text(20));                        // the pre-match: its match page
        Sitzung.Befehl("frames 50");
        for (int i = 0; i < 2; i++) Sitzung.KlickMitte(VorspielDialog.instance.vorButton.m_Pos);   // to the player page
        VorspielSpieler seite = VorspielDialog.instance.dSpieler;
        Spieler zweiter = seite.tab.m_Spieler[1];
        Sitzung.Klick(zweiter.GetNameGekuerzt(20, false));      // the table's second debtor
        Sitzung.Befehl("frames 5");
        Sitzung.KlickMitte(VorspielDialog.Positions[54]);       // ask him for the favour
        Assert.Same(zweiter, n.nutzerMatchEvent.GefallenSpieler);
    }

    static void BisZumErstenVorspiel()
    {
        Sitzung.NeueKarriere();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        Sitzung.ZumTrainingsplatz();
        Sitzung.WocheSpielen();
        Sitzung.TrainingsplanSetzen(260);
        Sitzung.WocheSpielen(() => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel);
    }
}
