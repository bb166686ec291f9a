using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Saves deleted from the save dialog; a whole season played through the start: promotion, the contract's end and the new season's league.</summary>
public class SaisonTests
{
    /// <summary>Menu, the statistics group, "save": the save dialog's save page.</summary>
    static void Speicherseite()
    {
        if (!Main_Grafik.MenueOpen) Sitzung.KlickMitte(Main_Grafik.instance.KLMenue.m_Pos);
        Sitzung.KlickMitte(Main_Grafik.instance.sideMenue.TopNavi.button[2].m_Pos);
        Sitzung.Klick(Sprache.Text(454));
        Sitzung.Klick(Sprache.Text(505));
    }

    [Fact]
    public void DerGewaehlteSpielstandWirdGeloeschtNichtDerErste()
    {
        Sitzung.NeueKarriere();
        TutorialDialog.SchirmBlocked = 0;
        string ordner = Application.dataPath + "/../save/", a = "A" + Guid.NewGuid().ToString("N").Substring(0, 8), b = "B" + a.Substring(1);
        try
        {
            foreach (string name in new[] { a, b })
            {
                Speicherseite();
                Sitzung.KlickMitte(SpeicherDialog.GetInstance().Positions[14]);            // the name field, filled with the first save: emptied
                for (int i = 0; i < 40; i++) Sitzung.Befehl("key Backspace");
                Sitzung.Befehl("type " + name);
                Sitzung.Klick(Sprache.Text(502));
                Sitzung.Warten(() => !LoadClass.isLoading);
                Sitzung.Befehl("frames 5");
                if (Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.Keiner) Sitzung.Klick(Sprache.Text(175));
            }
            // The one of the two listed later, so that it is not the list's first entry.
            string[] liste = Directory.GetFiles(ordner, "*.sav").Select(Path.GetFileNameWithoutExtension).ToArray();
            string weg = Array.IndexOf(liste, a) > Array.IndexOf(liste, b) ? a : b, bleibt = weg == a ? b : a;
            Speicherseite();
            Sitzung.Klick(weg);                                 // its row: the name goes into the field
            Sitzung.Klick(Sprache.Text(506));                   // delete
            Assert.Contains(Sprache.Text(513) + ": " + weg + ".sav.", Sitzung.Bildschirm());
            Sitzung.Klick(Sprache.Text(175));
            Assert.False(File.Exists(ordner + weg + ".sav"));
            Assert.True(File.Exists(ordner + bleibt + ".sav"));
        }
        finally
        {
            File.Delete(ordner + a + ".sav");
            File.Delete(ordner + b + ".sav");
        }
    }

    /// <summary>A match day by the ticker as Sitzung.TickerSpieltag plays it; the interview asked for
    /// before or after the match is declined ([Text 272]).</summary>
    static void Spieltag()
    {
        Sitzung.Befehl("frames 100");
        Sitzung.Klick(Sprache.Text(20));
        Sitzung.Befehl("frames 50");
        Sitzung.KlickMitte(VorspielDialog.instance.ExitButton.m_Pos);
        if (Sitzung.Bildschirm().Contains(Sprache.Text(272))) Sitzung.Klick(Sprache.Text(272));
        Sitzung.Klick(Sprache.Text(1037));
        Sitzung.Warten(() => Grafik_Spiel.instance.Spiel_ist_gespielt, 5000);
        Sitzung.Klick(Sprache.Text(20));
        Sitzung.Warten(() => Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Torschau || Sitzung.Bildschirm().Contains(Sprache.Text(272)));
        if (Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.Torschau) Sitzung.Klick(Sprache.Text(272));
        Sitzung.Warten(() => Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Torschau);
        Sitzung.KlickMitte(TorschauDialog.instance.ExitButton.m_Pos);
    }

    /// <summary>Plays on as the user does until bis holds: the weeks by Sitzung.WocheSpielen with the plan
    /// set, every match day by the ticker, the notices with OK, the award shows clicked through, the season's
    /// newspapers and the transfers closed with their exit buttons.</summary>
    static void Spielen(Func<bool> bis)
    {
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        Nutzer nutzer = Game.getcurrentPlayer();
        Func<bool> vorspiel = () => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel;
        Func<bool> anders = () => bis() || vorspiel() || LevelControll.instance.CurrentScene == Enums.LevelScenes.Preisverleihung
            || Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.SaisonZeitung || Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.TransferDialog;
        for (int i = 0; i < 600 && !bis(); i++)
        {
            Sitzung.Warten(() => !LoadClass.isLoading);
            Sitzung.Befehl("frames 5");
            string schirm = Sitzung.Bildschirm();
            Main_Grafik.PopSchirme pop = Main_Grafik.instance.currentPopSchirm;
            if (schirm.Contains(Sprache.Text(175))) Sitzung.Klick(Sprache.Text(175));
            else if (vorspiel()) Spieltag();
            else if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Preisverleihung) Sitzung.Befehl("clickat 960 540");
            // The season's end and then its start share the popup (the paper's exit buttons differ).
            else if (pop == Main_Grafik.PopSchirme.SaisonZeitung) Sitzung.KlickMitte(kalender.weekStateMachine.SaisonendeVorbei ? ZeitungDialog.instance.ExitButton.m_Pos : ZeitungDialog.instance.exitButtonSpielzeitung.m_Pos);
            else if (pop == Main_Grafik.PopSchirme.TransferDialog) Sitzung.KlickMitte(TransferDialog.GetMainInstance().ExitButton.m_Pos);
            else if (nutzer.vereinslos) Sitzung.Klick(Sprache.Text(271));     // the club's last chance at the contract's end: taken
            else
            {
                if (nutzer.m_TrainingsSpieler.checkKeinEinsatzEingestellt() && schirm.Contains(Sprache.Text(264))) Sitzung.TrainingsplanSetzen(260);
                Sitzung.WocheSpielen(anders, kalender.weekStateMachine.isRunning());
            }
        }
        if (!bis()) throw new TimeoutException("not reached");
    }

    /// <summary>The club's finished matches in a league.</summary>
    static int Gespielt(Liga liga, Verein verein) => liga.Spieltage.Count(t => t.m_dSpiele.Any(s => (s.getHeimVerein() == verein || s.getAuswaertsVerein() == verein) && s.m_ArtEnum == LigaSpiel.Spielart.fertig));

    [Fact]
    public void NachDemAufstiegGiltDieNeueLigaUndIhreSpieltageLaufenImTicker()
    {
        Sitzung.NeueKarriere();
        Nutzer nutzer = Game.getcurrentPlayer();
        Verein verein = nutzer.m_SpielVerein;
        Liga alt = nutzer.m_Spielliga;
        // A strong squad, so that the club goes up; the contract ends with the season (renewed with [Text 271]).
        foreach (Spieler s in verein.m_mannschaft.m_Kader) s.SetAlleSkills(95);
        Vertrag vertrag = nutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
        ((Vereinsvertrag)vertrag).m_RestLaufzeitSaisons = 1;
        Sitzung.ZumTrainingsplatz();
        var t0 = DateTime.Now;
        // The first season to its end: the new season's transfers name the user's league.
        Spielen(() => Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.TransferDialog);
        Console.WriteLine("season " + (DateTime.Now - t0));
        Liga neu = Main.instance.GetSpielewelt().getLigaVonVerein(verein);
        Assert.NotSame(alt, neu);
        Assert.Equal(Welt_Search.getNationFuerLiga(alt).m_Ligen.IndexOf(alt) - 1, Welt_Search.getNationFuerLiga(alt).m_Ligen.IndexOf(neu));
        Assert.Same(neu, nutzer.m_Spielliga);
        Assert.Same(neu, TransferDialog.GetMainInstance().NutzerLiga);
        // The new league's first two match days by the ticker.
        Spielen(() => Gespielt(neu, verein) == 2);
        Assert.Equal(Spiel.SpielSimArt.Tickerspiel, nutzer.m_letztesSpiel.m_spielart);
        Assert.NotSame(vertrag, nutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag));
        Assert.Same(neu, nutzer.m_Spielliga);
    }

    [Fact]
    public void ImZweitenSaisonstartGehtDerNeueRuhestaendler()
    {
        Sitzung.NeueKarriere();
        Nation nation = Welt_Search.getNationFuerLiga(Game.getcurrentPlayer().m_Spielliga);
        Verein verein = nation.m_Ligen[0].m_Mannschaften[0];   // a Bundesliga club, not the user's
        // Two season starts as the season end begins them, each with one player of 53 in the squad.
        foreach (int platz in new[] { 5, 6 })
        {
            Spieler alt = verein.m_mannschaft.m_Kader[platz];
            alt.m_Geburtsdatum = (1970u << 16) | (1u << 8) | 1u;
            Main.instance.Saisonstart(false);
            Sitzung.Befehl("frames 20");
            Assert.DoesNotContain(alt, verein.m_mannschaft.m_Kader);
            Assert.Equal(new[] { alt }, verein.transferinfos.Ruhestand);
        }
    }

    [Fact]
    public void DieJugendspielerFuerDieRuhestaendlerHabenMenschlicheKoerpergroessen()
    {
        Sitzung.NeueKarriere();
        Nation nation = Welt_Search.getNationFuerLiga(Game.getcurrentPlayer().m_Spielliga);
        Verein verein = nation.m_Ligen[0].m_Mannschaften[0];   // a Bundesliga club, not the user's
        // Ten players of 53 retire at the season start, and as many young players replace them.
        foreach (Spieler alt in verein.m_mannschaft.m_Kader.Skip(2).Take(10)) alt.m_Geburtsdatum = (1970u << 16) | (1u << 8) | 1u;
        Main.instance.Saisonstart(false);
        Sitzung.Befehl("frames 20");
        Assert.Equal(10, verein.transferinfos.Jugendspieler.Count);
        Assert.All(verein.transferinfos.Jugendspieler, s => Assert.InRange(s.m_Koerpergroesse, 150, 210));
    }

    [Fact]
    public void Mit43UndMaessigemGlueckEndetDieKarriereBeimSaisonstart()
    {
        Sitzung.NeueKarriere();
        Nutzer nutzer = Game.getcurrentPlayer();
        nutzer.m_NutzerSpieler.m_Geburtsdatum = (1980u << 16) | (1u << 8) | 1u;    // 43 in 2023
        nutzer.privatLeben.changeGlueck(65 - (int)nutzer.privatLeben.m_Glueckslevel);  // below 80, above 60
        Main.Transfers();                                   // as the season-start paper's close runs it
        Sitzung.Befehl("frames 5");
        Sitzung.KlickMitte(TransferDialog.GetMainInstance().ExitButton.m_Pos);
        Assert.Equal(1, nutzer.KarriereEnde);
    }

    [Fact]
    public void Mit42BleibtDerNutzerNachDemSaisonstartImKader()
    {
        Sitzung.NeueKarriere();
        Nutzer nutzer = Game.getcurrentPlayer();
        nutzer.m_NutzerSpieler.m_Geburtsdatum = (1981u << 16) | (1u << 8) | 1u;    // 42 in 2023: the club's players retire
        Main.instance.Saisonstart(false);
        Sitzung.Befehl("frames 20");
        Assert.Contains(nutzer.m_NutzerSpieler, nutzer.m_SpielVerein.m_mannschaft.m_Kader);
    }

    [Fact]
    public void DerStaerksteBleibtBeiDenInternationalenWechselnImEigenenVerein()
    {
        Sitzung.NeueKarriere(true);                         // a Bundesliga club
        Nutzer nutzer = Game.getcurrentPlayer();
        nutzer.m_NutzerSpieler.SetAlleSkills(95);           // the world's strongest: in the first block of the international transfers
        for (int saison = 0; saison < 8; saison++)
        {
            Main.instance.Saisonstart(false);
            Sitzung.Befehl("frames 5");
            Assert.Contains(nutzer.m_NutzerSpieler, nutzer.m_SpielVerein.m_mannschaft.m_Kader);
        }
    }

    [Fact]
    public void DerTransferdialogZeigtDieWechselDesEigenenVereins()
    {
        Sitzung.NeueKarriere();
        Verein verein = Game.getcurrentPlayer().m_SpielVerein;

        Main.Transfers();                                   // as the season-start paper's close runs it
        Sitzung.Befehl("frames 5");

        // The own club's changes in the left column (the league's clubs to pick from on the right).
        Rect links = TransferDialog.Positions[2];
        Assert.Contains(UnityEngine.StandIn.Console.LastFrame, d => d.Text.StartsWith(Sprache.Text(2102) + " " + verein.GetNamenKurz(30)) && d.Rect.x >= links.x && d.Rect.xMax <= links.xMax);
    }
}
