using System.Linq;
using Xunit;

public class KarriereTests
{
    [Fact]
    public void EineNeueKarriereBeginntImBuero()
    {
        Sitzung.NeueKarriere();
        Nutzer nutzer = Game.getcurrentPlayer();
        Assert.Equal("Max Muster", nutzer.GetNamen());
        Assert.NotNull(nutzer.m_SpielVerein);
        Assert.Contains(nutzer.m_NutzerSpieler, nutzer.m_SpielVerein.m_mannschaft.m_Kader);
        Assert.Equal(Main_Grafik.SpielSchirme.Grafik_Buero, Main_Grafik.instance.currentSpielSchirm);
        Assert.Contains(nutzer.m_SpielVerein.GetNamen(), Sitzung.Bildschirm());
    }

    [Fact]
    public void DieErsteWocheLaeuftVomTrainingsplatzBisZumNaechstenMontag()
    {
        Sitzung.NeueKarriere();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        int erster = kalender.m_aktTag;
        Sitzung.ZumTrainingsplatz();
        Assert.Equal(Enums.LevelScenes.Trainigsplatz, LevelControll.instance.CurrentScene);
        Sitzung.WocheSpielen();
        Assert.Equal(SpielerTagStatemachine.SpielerTagState.planung, kalender.weekStateMachine.getSpielerSubState());
        Assert.Equal(erster + 7, kalender.m_aktTag);
        Assert.Equal(0, kalender.getAktWochentag(true));
        Assert.Contains(kalender.getAktJahrestag().GetDatumString(true, true), Sitzung.Bildschirm());
    }

    [Fact]
    public void DerWochenplanWirdGesetztUndDieZweiteWocheLaeuftBisZumSpieltag()
    {
        Sitzung.NeueKarriere();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        Nutzer nutzer = Game.getcurrentPlayer();
        Sitzung.ZumTrainingsplatz();
        Sitzung.WocheSpielen();
        // The new week's plan starts unset; without a plan the week would not start (the reminder).
        Assert.True(nutzer.m_TrainingsSpieler.checkKeinEinsatzEingestellt());
        Sitzung.TrainingsplanSetzen(260);
        for (int tag = 0; tag < 7; tag++) Assert.Equal(Training_H.Einsatz.normal, nutzer.m_TrainingsSpieler.getTrainingsTagEinsatz(tag));
        int spieltag = kalender.m_aktTag;
        // The week's match (in the small world the cup comes first, the league from September).
        while (nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(spieltag) != Termin.TerminArt.ligaspiel
            && nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(spieltag) != Termin.TerminArt.pokalspiel) spieltag++;
        Assert.True(spieltag < kalender.m_aktTag + 7);
        Sitzung.WocheSpielen(() => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel);
        Assert.Equal(spieltag, kalender.m_aktTag);
        Assert.Equal(SpielerTagStatemachine.SpielerTagState.vorspiel, kalender.weekStateMachine.getSpielerSubState());
        Assert.Equal(Enums.LevelScenes.Spielengine, LevelControll.instance.CurrentScene);
    }

    [Fact]
    public void NachDemPokalspielAmDienstagLiegtJederTrainingseinsatzAufSeinemTag()
    {
        Nutzer nutzer = ZweiteWocheGeplant();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        // The second week's cup match is on Tuesday: no training, no drop slot.
        Assert.False(nutzer.m_TrainingsSpieler.istTrainingsTag(kalender.AktWocheGetWelttagNummer(1)));
        // The effort's drop slots, after their heading, and the efforts placed on them.
        var slots = Rechtecke(Sitzung.Bildschirm(), Sprache.Text(276).ToUpper()).Skip(1).ToList();
        // Each training day's effort lies on its own slot (none for Tuesday, none off the calendar).
        Assert.Equal(slots, Rechtecke(Sitzung.Bildschirm(), Sprache.Text(260)).Where(r => slots.Contains(r) || r.x == 0));
        // The second slot is Wednesday's: a right-click (the slots take one 0.1 s after a change) takes its effort off Wednesday.
        Sitzung.Befehl("frames 10");
        Sitzung.Befehl("rclickat " + (slots[1].x + 5) + " " + (slots[1].y + 5));
        Sitzung.Befehl("frames 5");
        Assert.Equal(Training_H.Einsatz.gemischt, nutzer.m_TrainingsSpieler.getTrainingsTagEinsatz(2));
        Assert.Equal(Training_H.Einsatz.normal, nutzer.m_TrainingsSpieler.getTrainingsTagEinsatz(3));
    }

    [Fact]
    public void DasTagebuchDesTrainingstagsStehtInSeinerBoxNebenDenTagen()
    {
        ZweiteWocheGeplant();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        Sitzung.WocheSpielen(() => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.trainingswirkung);
        Sitzung.Befehl("frames 5");
        // Monday's result: its heading and its lines (the units and what each raised) in one tall box
        // in the dialog area, over no button and off the extra shifts' list (x 964-1272).
        var bild = UnityEngine.StandIn.Console.LastFrame;
        UnityEngine.Rect tagebuch = bild.First(d => d.Text == Sprache.Text(251)).Rect;
        Assert.Contains(bild, d => d.Rect == tagebuch && d.Text.StartsWith("\n\n\n"));
        Assert.True(tagebuch.height >= 300 && tagebuch.xMin >= 1272 && tagebuch.yMin >= 300 && tagebuch.xMax <= 1910 && tagebuch.yMax <= 960, tagebuch.ToString());
        Assert.DoesNotContain(bild, d => d.Kind == "button" && d.Rect.xMin < tagebuch.xMax && tagebuch.xMin < d.Rect.xMax && d.Rect.yMin < tagebuch.yMax && tagebuch.yMin < d.Rect.yMax);
    }

    [Fact]
    public void EineSonderschichtOhneZeitTrainiertKeinenWert()
    {
        // No time is left for the shift.
        Nutzer nutzer = KopfballSonderschichtGeplant();
        nutzer.m_Zeitbudget = 0;
        int kopfball = nutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Kopfball);
        BisZumErstenTrainingstag();
        // The shift did not take place (the day's units train no heading): the value has not risen.
        Assert.True(nutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Kopfball) <= kopfball);
    }

    [Fact]
    public void EineSonderschichtStehtMitIhrerStundeImZeitauszug()
    {
        Nutzer nutzer = KopfballSonderschichtGeplant();
        BisZumErstenTrainingstag();
        // The shift took place (its hour is paid); the time statement (the PC's time page) lists it with its hour.
        Assert.Equal(Sprache.Text(252), nutzer.m_nutzerZeitplanung.zeiteintraegeKontoauszug[1].getTypString());
        Assert.Equal(SC_SettingTraining.zeitkostenSonderschicht, nutzer.m_nutzerZeitplanung.zeiteintraegeKontoauszug[1].m_dauer);
    }

    [Fact]
    public void DasErgebnisDerSonderschichtStehtUnterIhremNamen()
    {
        KopfballSonderschichtGeplant();
        BisZumErstenTrainingstag();
        Sitzung.Befehl("frames 5");
        // The day's diary names the shift's part, then the shift with what it raised.
        Assert.Contains(UnityEngine.StandIn.Console.LastFrame, d => d.Text.Contains("Sonderschicht:\n" + Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Kopfballtraining)));
    }

    /// <summary>A new career on the training pitch, its first week's training day with a heading shift (as its drop slot sets it).</summary>
    static Nutzer KopfballSonderschichtGeplant()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        Nutzer nutzer = Game.getcurrentPlayer();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        int tag = Enumerable.Range(0, 7).First(t => nutzer.m_TrainingsSpieler.istTrainingsTag(kalender.AktWocheGetWelttagNummer(t)));
        nutzer.m_TrainingsSpieler.setSonderschicht(tag, Trainingseinheit.TrainingsEinheitTyp.Kopfballtraining);
        return nutzer;
    }

    /// <summary>Plays the week to the first training day's result.</summary>
    static void BisZumErstenTrainingstag() =>
        Sitzung.WocheSpielen(() => Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.trainingswirkung);

    [Fact]
    public void ImErstenWochenTagebuchStehtDasErgebnisDesTrainingstagsNichtDerUrlaub()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        BisZumErstenTrainingstag();
        Sitzung.Befehl("frames 5");
        // The first week's training day (after the summer holiday's days): the diary shows the training's result, not the holiday.
        var bild = UnityEngine.StandIn.Console.LastFrame;
        Assert.Contains(bild, d => d.Text == Sprache.Text(251));
        Assert.DoesNotContain(bild, d => d.Text == Sprache.Text(253));
    }

    [Fact]
    public void DerTagDerVerletzungImTrainingStehtAufSeinemPlatzImTagebuch()
    {
        Nutzer nutzer = ZweiteWocheGeplant();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        Sitzung.WocheSpielen(() => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel);
        Sitzung.TickerSpieltag();                            // Tuesday's cup match
        // Wednesday's training: an injury (every roll injures), its notice answered.
        SettingSpielerTag.verletzungsWahrscheinlichkeitsGrenze = -1;
        Sitzung.Warten(() => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.krankheitsevent);
        SettingSpielerTag.verletzungsWahrscheinlichkeitsGrenze = 992;
        int mittwoch = kalender.getAktWochentag(true);
        Sitzung.Befehl("frames 5");
        Sitzung.Klick(Sprache.Text(175));
        Sitzung.Warten(() => kalender.getAktWochentag(true) > mittwoch);
        // Wednesday's diary entry tells of the injury, so Thursday's comes on Thursday's place.
        Assert.Equal(2, mittwoch);
        Assert.Contains(Verletzung_H.getAusfallgrundName(nutzer.m_NutzerSpieler.m_Verletzung), nutzer.m_TrainingsSpieler.getTrainingstagebuch().getSonderschichtFeedback(mittwoch));
    }

    [Fact]
    public void NachDenUrlaubstagenStehtDasErgebnisDesTrainingstagsAufSeinemPlatz()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        BisZumErstenTrainingstag();
        Sitzung.Befehl("frames 5");
        // The first week's Saturday, after five holiday days: the diary shows Saturday's units.
        TrainingsTag tag = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getTrainingsTag(kalender.m_aktTag);
        string einheit = Training_Text.getTrainingsEinheitTypAsString(tag.getTrainingseinheit(0).getTyp());
        Assert.Contains(UnityEngine.StandIn.Console.LastFrame, d => d.Text.StartsWith("\n\n\n" + einheit));
    }

    [Fact]
    public void NachDemSpielOhneDenSpielerStehtDasErgebnisDesTrainingstagsAufSeinemPlatz()
    {
        Nutzer nutzer = ZweiteWocheGeplant();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        // Tuesday's cup match without the user (simulated, as a national match he is not called up for), then Wednesday's training.
        TestBott.AlleSpieleSimulieren = true;
        Sitzung.WocheSpielen(() => kalender.getAktWochentag(true) == 2 && kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.trainingswirkung);
        TestBott.AlleSpieleSimulieren = false;
        Sitzung.Befehl("frames 5");
        // The diary shows Wednesday's units.
        TrainingsTag tag = nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getTrainingsTag(kalender.m_aktTag);
        string einheit = Training_Text.getTrainingsEinheitTypAsString(tag.getTrainingseinheit(0).getTyp());
        Assert.Contains(UnityEngine.StandIn.Console.LastFrame, d => d.Text.StartsWith("\n\n\n" + einheit));
    }

    /// <summary>A new career on the training pitch at its second week's start, the week's plan set (normal effort).</summary>
    static Nutzer ZweiteWocheGeplant()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        Sitzung.WocheSpielen();
        Sitzung.TrainingsplanSetzen(260);
        return Game.getcurrentPlayer();
    }

    /// <summary>The rectangles (x, y) of the labels drawn with exactly text, in drawing order.</summary>
    static System.Collections.Generic.List<(int x, int y)> Rechtecke(string schirm, string text) =>
        schirm.Split('\n').Select(z => z.Split((char[])null, 6, System.StringSplitOptions.RemoveEmptyEntries))
            .Where(t => t.Length == 6 && t[0] == "label" && t[5] == text).Select(t => (int.Parse(t[1]), int.Parse(t[2]))).ToList();

    [Fact]
    public void EinSpieltagImTickerLaeuftBisZumAbpfiffUndSpeichertSeinErgebnis()
    {
        Nutzer nutzer = ZweiteWocheGeplant();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        Sitzung.WocheSpielen(() => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel);
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        // The first match day is a cup match (in the small world the league starts in September).
        PokalSpiel spiel = nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(kalender.m_aktTag);
        Assert.NotEqual(PokalSpiel.Spielart.fertig, spiel.m_ArtEnum);
        Sitzung.TickerSpieltag();
        Spiel ticker = nutzer.m_letztesSpiel;
        Assert.Equal(Spiel.SpielSimArt.Tickerspiel, ticker.m_spielart);
        Assert.Equal(2, SC_LiveSpiel_SM.Halbzeit);                       // the final whistle after the second half
        Assert.Equal(PokalSpiel.Spielart.fertig, spiel.m_ArtEnum);
        Assert.Equal((ticker.m_HeimTore, ticker.m_GastTore), (spiel.m_HeimTore, spiel.m_AuswTore));
        // Back on the training pitch, the day goes on past the match.
        Assert.Equal(Enums.LevelScenes.Trainigsplatz, LevelControll.instance.CurrentScene);
        Assert.NotEqual(SpielerTagStatemachine.SpielerTagState.nachspiel, kalender.weekStateMachine.getSpielerSubState());
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    [Fact]
    public void EinLigaspieltagImTickerZaehltSpielUndPunkteDesEigenenVereinsInDerTabelle()
    {
        Sitzung.NeueKarriere();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        Nutzer nutzer = Game.getcurrentPlayer();
        Verein verein = nutzer.m_SpielVerein;
        Sitzung.ZumTrainingsplatz();
        Sitzung.BisZumLigaspiel();
        // The season's first league match, in September (the cup's first rounds come before it).
        LigaSpiel spiel = nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getLigaSpiel(kalender.m_aktTag);
        Assert.Equal(9, kalender.getAktJahrestag().Monat);
        Assert.Contains(spiel, spiel.pLiga.Spieltage[0].m_dSpiele);
        Assert.Equal((0, 0), Tabelle(spiel.pLiga, verein));
        Sitzung.TickerSpieltag();
        Spiel ticker = nutzer.m_letztesSpiel;
        Assert.Equal(Spiel.SpielSimArt.Tickerspiel, ticker.m_spielart);
        Assert.Equal(LigaSpiel.Spielart.fertig, spiel.m_ArtEnum);
        int tore = spiel.getHeimVerein() == verein ? ticker.m_HeimTore : ticker.m_GastTore;
        int gegentore = spiel.getHeimVerein() == verein ? ticker.m_GastTore : ticker.m_HeimTore;
        Assert.Equal((1, tore > gegentore ? 3 : tore == gegentore ? 1 : 0), Tabelle(spiel.pLiga, verein));
    }

    /// <summary>The club's played matches and points in its league's table.</summary>
    static (int, int) Tabelle(Liga liga, Verein verein)
    {
        Liga_H.CalcRangfolge(liga.m_Mannschaften);
        int platz = Liga_H.s_Rangfolge.IndexOf(verein);
        return (Liga_H.s_Spiele[platz], Liga_H.s_Punkte[platz]);
    }

    [Fact]
    public void DieTabelleOrdnetNachPunktenDannTordifferenzUndBehaeltBeiGleichstandDieReihenfolge()
    {
        Liga liga = new Liga(null);
        Verein a = new Verein(null), b = new Verein(null), c = new Verein(null), d = new Verein(null), e = new Verein(null), f = new Verein(null);
        liga.m_Mannschaften.AddRange(new[] { c, e, a, f, b, d });
        Ergebnis(liga, a, b, 1, 1);     // a, b: a point each
        Ergebnis(liga, c, d, 0, 2);     // d: three points
        Ergebnis(liga, a, c, 3, 0);     // a: 4 points, goals 4:1
        Ergebnis(liga, b, d, 2, 1);     // b: 4 points, 3:2; d: 3 points, 3:2
        Liga_H.CalcRangfolge(liga.m_Mannschaften, mitTendenz: true);
        Assert.Equal(new[] { a, b, d, e, f, c }, Liga_H.s_Rangfolge);
        Assert.Equal(new byte[] { 4, 4, 3, 0, 0, 0 }, Liga_H.s_Punkte);
        Assert.Equal(new[] { 3, 1, 1, 0, 0, -5 }, Liga_H.s_TorVerhaeltnis);
        Assert.Equal((byte)0, a.m_vereinsStatistik.m_TabellenplatzSpieltag);
        Assert.Equal((byte)5, c.m_vereinsStatistik.m_TabellenplatzSpieltag);
        // The place shown for a club (its club dialog, the match preview, the season's history).
        Assert.Equal(1, liga.GetTabellenplatz(a));
        Assert.Equal(3, liga.GetTabellenplatz(d));
        Assert.Equal(6, liga.GetTabellenplatz(c));
    }

    [Fact]
    public void DreiVereineGleichAufPunktenUndTordifferenzBehaltenIhreReihenfolge()
    {
        Liga liga = new Liga(null);
        Verein a = new Verein(null), b = new Verein(null), c = new Verein(null), d = new Verein(null), e = new Verein(null);
        liga.m_Mannschaften.AddRange(new[] { a, b, c, d, e });
        for (int i = 0; i < liga.m_Mannschaften.Count; i++) liga.m_Mannschaften[i].m_MannschaftsID = (ushort)(i + 1);
        Ergebnis(liga, a, d, 2, 0);     // a: three points; b, c, e: no match yet
        Liga_H.CalcRangfolge(liga.m_Mannschaften);
        Assert.Equal(new[] { a, b, c, e, d }, Liga_H.s_Rangfolge);
    }

    static void Ergebnis(Liga liga, Verein heim, Verein gast, byte heimTore, byte gastTore)
    {
        LigaSpiel spiel = new LigaSpiel(liga);
        spiel.SetVereine(heim, gast);
        spiel.m_HeimTore = heimTore;
        spiel.m_AuswTore = gastTore;
        spiel.SpielErgebnisEintragen();
    }
}
