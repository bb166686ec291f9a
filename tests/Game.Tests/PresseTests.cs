using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class PresseTests
{
    [Fact]
    public void PcStatistikZeigtDieTabelleDerEigenenLiga()
    {
        Nutzer nutzer = Buero.Oeffnen(0, 455);              // Sport: PC
        Sitzung.Klick(Sprache.Text(498));                   // the PC's Statistik page (the side menu is closed)
        string schirm = Sitzung.Bildschirm();
        // The page's list starts at the nation's first league (a new career plays in the lowest).
        foreach (Verein verein in nutzer.m_Spielnation.m_Ligen[0].m_Mannschaften) Assert.Contains(verein.m_Name, schirm);
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void PcStatistikPokalZeigtDieUeberschriftenDerKontinenteUndNationenUeberIhrenListen()
    {
        PokalSeiteOeffnen();
        // What the PC draws over its background (the HUD lies under it).
        var bild = UnityEngine.StandIn.Console.LastFrame.SkipWhile(d => d.Rect != PCDialog.GetInstance().Positions[0]).ToList();
        System.Func<UnityEngine.Rect, UnityEngine.Rect, bool> ueber = (a, b) => a.xMin < b.xMax && b.xMin < a.xMax && a.yMin < b.yMax && b.yMin < a.yMax;
        // Each heading (texts 592 and 593, as the national team's overview heads its continent and nation lists)
        // right above its list's first button, over no other label (the cup lists' headings, the fixtures).
        foreach (var (text, erster) in new[] { (Sprache.Text(592), "Europa"), (Sprache.Text(593), "Deutschland") })
        {
            var kopf = bild.Single(d => d.Text == text);
            UnityEngine.Rect knopf = bild.First(d => d.Kind == "button" && d.Text == erster).Rect;
            Assert.True(kopf.Rect.xMin == knopf.xMin && kopf.Rect.yMax <= knopf.yMin && knopf.yMin - kopf.Rect.yMax < 10, kopf.Rect + " " + knopf);
            Assert.DoesNotContain(bild, d => d.Kind == "label" && d != kopf && ueber(d.Rect, kopf.Rect));
        }
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void PcStatistikPokalBlaettertDieSpielelisteMitIhremPfeilAufDemSchirm()
    {
        PokalSeiteOeffnen();                                // the first round: more games than the list's nine rows
        SpieltagPlan plan = PCDialog_Statistik_Pokal.GetInstance().plan;
        string letztes = plan.m_Spalten1[plan.m_Spalten1.Count - 1];
        Assert.DoesNotContain(letztes, Sitzung.Bildschirm());
        // The list's down arrow: the lower of the two arrows right of the list, on screen.
        UnityEngine.Rect liste = PCDialog.GetInstance().Positions[41];
        var pfeile = UnityEngine.StandIn.Console.LastFrame.Where(d => d.Kind == "repeatbutton" && d.Rect.xMin >= liste.xMax).Select(d => d.Rect).ToList();
        Assert.Equal(2, pfeile.Count);
        Assert.All(pfeile, p => Assert.True(p.xMax <= 1910 && p.yMin >= 110 && p.yMax <= 1070, p.ToString()));
        Sitzung.KlickMitte(pfeile.OrderBy(p => p.y).Last());
        Assert.Contains(letztes, Sitzung.Bildschirm());
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void PcEigenePokaleZeigtNachEinemKlickAufDieVierteRelegationDiese()
    {
        Nutzer nutzer = Buero.Oeffnen(0, 455);              // Sport: PC, its Eigene page
        // Four activated relegation cups of the user's nation (the shipped DFB has none).
        for (int i = 1; i <= 4; i++) nutzer.m_Spielnation.m_Relegationen.Add(new Pokal(nutzer.m_Spielnation) { m_Aktiviert = true, m_Name = "Relegation " + i });
        Sitzung.Klick(Sprache.Text(1370));                  // the cups tab
        PCDialog_Eigene_Pokal pokale = PCDialog_Eigene_Pokal.GetInstance();
        Sitzung.KlickMitte(pokale.NaviRel.button[3].m_Pos);   // the relegation menu's fourth row
        Assert.Equal("Relegation 4", pokale.NaviRel.button[3].m_Text);
        Assert.True(pokale.NaviRel.m_Selector && !pokale.NaviEuro.m_Selector, "the international menu holds the choice");
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void PcPresseEinInterviewMitDerDrittenAntwortAufJedeFrageEndetMitSeinemErgebnis()
    {
        InterviewAngenommen();
        for (int frage = 0; frage < 3; frage++) Sitzung.Klick("3. " + Sprache.Text(990));
        Assert.Contains(Sprache.Text(1035), Sitzung.Bildschirm());   // the result
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void PcPresseEinAbgebrochenesInterviewKostetDieGezeigteMediensympathie()
    {
        Nutzer nutzer = InterviewAngenommen();
        int medien = nutzer.m_Sympathie.GetMedienSympahtie();
        Sitzung.KlickMitte(PCDialog.GetInstance().Positions2[49]);   // the first question: broken off with the close button
        Assert.Contains(Sprache.Text(1036), Sitzung.Bildschirm());   // the result names the effect: media sympathy -5
        Assert.Contains("\\n-5 ", Sitzung.Bildschirm());
        Assert.Equal(medien - 5, nutzer.m_Sympathie.GetMedienSympahtie());
    }

    [Fact]
    public void PcPresseNachEinemAbgelehntenInterviewOeffnetDieNaechsteAnfrageInDerselbenZeile()
    {
        Nutzer nutzer = Buero.Oeffnen(0, 455);              // Sport: PC
        nutzer.m_Interviewbox.receiveInterview(Enums.interviewArt.gemischt);
        nutzer.m_Interviewbox.receiveInterview(Enums.interviewArt.gemischt);
        Sitzung.Befehl("clickat 470 304");                  // the press page
        Sitzung.Befehl("frames 5");
        Sitzung.Befehl("clickat 710 170");                  // the first request: its offer
        Sitzung.Befehl("frames 5");
        Sitzung.Klick(Sprache.Text(272));                   // declined: it leaves the list
        Assert.Equal(1, nutzer.m_Interviewbox.getInterviewCount());
        Assert.DoesNotContain(Sprache.Text(271), Sitzung.Bildschirm());
        Sitzung.Befehl("clickat 710 170");                  // the other request, now in the first row
        Sitzung.Befehl("frames 5");
        Assert.Contains(Sprache.Text(271), Sitzung.Bildschirm());   // its offer
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void AmWochenendeKommenInterviewanfragenMitIhrerMail()
    {
        Sitzung.NeueKarriere();
        Nutzer nutzer = Game.getcurrentPlayer();
        Sitzung.ZumTrainingsplatz();
        // Only the weeks' requests come with a mail (type 10), kept for a week.
        System.Func<bool> anfrage = () => Enumerable.Range(0, nutzer.m_Mailbox.getMailCount()).Any(i => nutzer.m_Mailbox.getMailAt(i).m_MailType == 10);
        Sitzung.BisZumLigaspiel(anfrage);                   // July to September: a week's end brings a request about every other week
        Assert.True(anfrage());
    }

    [Fact]
    public void DieZeitungHebtImPokalDieEigenePaarungNebenNochUngespieltenHervor()
    {
        Sitzung.NeueKarriere();
        Nutzer nutzer = Game.getcurrentPlayer();
        Sitzung.ZumTrainingsplatz();
        Sitzung.BisZumLigaspiel();                          // on the way the national cup's first round, its paper
        Assert.Equal(2, nutzer.nutzerZeitung.m_letzterSpieltagTyp);
        PokalSpiel spiel = nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(nutzer.nutzerZeitung.letzterSpieltag);
        PokalSpielTag runde = nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpieltagZumSpiel(spiel);
        runde.m_dSpiele[0].m_ArtEnum = PokalSpiel.Spielart.grobtermin;   // the round's first game still to be played
        Zeitung_Eigene_Spieltage seite = Zeitung_Eigene_Spieltage.GetInstance();
        seite.SetSchirm();                                  // the paper's fixtures built anew, in the round's order
        // One flag a row, set on the club's own row alone.
        var spiele = runde.m_dSpiele;
        Assert.Equal(PokalSpiel.Spielart.grobtermin, spiele[0].m_ArtEnum);
        Assert.True(spiele.IndexOf(spiel) > 0);
        Assert.Equal(spiele.Select(s => s == spiel), seite.plan.m_Elementmarkiert);
    }

    /// <summary>A new career's PC with an interview request, as a match's press brings it: the press page,
    /// the request's offer, accepted (the first question and its three answers).</summary>
    static Nutzer InterviewAngenommen()
    {
        Nutzer nutzer = Buero.Oeffnen(0, 455);              // Sport: PC
        nutzer.m_Interviewbox.receiveInterview(Enums.interviewArt.gemischt);
        Sitzung.Befehl("clickat 470 304");                  // the PC's press page (the button above its caption)
        Sitzung.Befehl("frames 5");
        Sitzung.Befehl("clickat 710 170");                  // the request: its offer
        Sitzung.Befehl("frames 5");
        Sitzung.Klick(Sprache.Text(271));
        return nutzer;
    }

    /// <summary>A new career's PC, its Statistik page (the button above its caption), the cup tab.</summary>
    static void PokalSeiteOeffnen()
    {
        Buero.Oeffnen(0, 455);                              // Sport: PC
        Sitzung.Befehl("clickat 470 130");
        Sitzung.Befehl("frames 5");
        Sitzung.Klick(Sprache.Text(1370));
    }

    [Fact]
    public void DieZeitungZumSaisonanfangZeigtDieWeltranglisteNachPunkten()
    {
        Sitzung.NeueKarriere();
        Sitzung.Befehl("clickat 480 350");                  // the office's door to the living room
        Sitzung.Befehl("frames 30");
        Sitzung.Befehl("rclickat 480 550");                 // the newspapers: the season-start paper
        Sitzung.Befehl("frames 30");
        // Each nation of the paper's selector (the arrow on the right): its world rank and points.
        var rangPunkte = new SortedDictionary<int, int>();
        int nationen = Main.instance.GetSpielewelt().GetAlleAktivenNationen(true).Count;
        for (int i = 0; i < nationen; i++)
        {
            var m = Regex.Match(Sitzung.Bildschirm(), Regex.Escape(Sprache.Text(1215)) + @": (-?\d+) - (\d+) ");
            rangPunkte[int.Parse(m.Groups[1].Value)] = int.Parse(m.Groups[2].Value);
            Sitzung.Befehl("clickat 740 245");
            Sitzung.Befehl("frames 5");
        }
        // The selector never keeps its first entry (a choice of 0 falls back to another), so one may be missed.
        Assert.True(rangPunkte.Count >= nationen - 1, string.Join(",", rangPunkte));
        Assert.All(rangPunkte.Keys, r => Assert.InRange(r, 1, nationen));
        int vorher = int.MaxValue;
        foreach (int punkte in rangPunkte.Values) { Assert.True(punkte <= vorher, string.Join(",", rangPunkte)); vorher = punkte; }
    }
}

/// <summary>A new career with the tutorial switched off (as the settings dialog does), from which
/// the office's side menu opens a dialog; the menu is closed again.</summary>
static class Buero
{
    static int fehler;
    public static int NeueFehler => UnityEngine.StandIn.Player.ExceptionCount - fehler;

    /// <summary>tab: 0 Sport, 1 Privat, 2 Statistik; eintrag: the text number of the menu entry.</summary>
    public static Nutzer Oeffnen(int tab, int eintrag)
    {
        Sitzung.NeueKarriere();
        Einstellungen.instance.TTutorial = 99;
        TutorialDialog.SchirmBlocked = 0;
        fehler = UnityEngine.StandIn.Player.ExceptionCount;
        return Menue(tab, eintrag);
    }

    /// <summary>Opens a dialog of the side menu, as in Oeffnen, wherever the career stands.</summary>
    public static Nutzer Menue(int tab, int eintrag)
    {
        // The menu button toggles the side menu; clicks can be lost while the office settles, so try again.
        for (int i = 0; i < 10 && !Sitzung.Bildschirm().Contains("  " + Sprache.Text(eintrag) + "\n"); i++)
        {
            if (!Sitzung.Bildschirm().Contains(Sprache.Text(455))) Sitzung.Klick(Sprache.Text(24));   // Menü
            Sitzung.Befehl("frames 20");
            Sitzung.Befehl("clickat " + (652 + tab * 313) + " 20");
            Sitzung.Befehl("frames 30");
        }
        KnopfKlicken(Sprache.Text(eintrag));
        Sitzung.Befehl("frames 20");
        Sitzung.Klick(Sprache.Text(24));                    // Menü zu
        return Game.getcurrentPlayer();
    }

    /// <summary>Clicks the middle of the button whose text is exactly text.</summary>
    static void KnopfKlicken(string text)
    {
        foreach (string zeile in Sitzung.Bildschirm().Split('\n'))
        {
            string[] t = zeile.Split((char[])null, 6, System.StringSplitOptions.RemoveEmptyEntries);
            if (t.Length == 6 && t[0] == "button" && t[5] == text)
            {
                Sitzung.Befehl("clickat " + (int.Parse(t[1]) + 5) + " " + (int.Parse(t[2]) + 5));
                return;
            }
        }
        throw new System.InvalidOperationException("no button " + text + "\n" + Sitzung.Bildschirm());
    }
}
