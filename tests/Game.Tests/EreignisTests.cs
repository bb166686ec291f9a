/*
 * These tests drive the running game through Sitzung, which starts the program, clicks labels,
 * sends raw commands and reads back the screen as text lines. Each test sets its state in one of
 * two ways: by opening an office menu with Buero.Oeffnen, or by starting a career with
 * Sitzung.NeueKarriere and then setting game statics directly. Some statics are set straight on
 * the game types, such as the training event threshold, Wirk_H.aktSpieler and the tutorial block.
 * The editor test changes a file in welt/Config/Events and restores it, and the save test deletes
 * the save it makes, both in finally blocks.
 */
using System.IO;
using Xunit;

/// <summary>Actions, events and interview questions from welt/Config/Events/*.gge: the editor that
/// makes them, and where a career offers them.</summary>
public class EreignisTests
{
    [Fact]
    public void DerEditorLegtEineAktionAnUndZeigtSieNachDemNeustart()
    {
        string datei = UnityEngine.Application.dataPath + "/../welt/Config/Events/Aktionen.gge";
        // The original bytes are kept so the finally block can write them back. Without this, the
        // saved action would stay in the event file for every later run.
        byte[] vorher = File.ReadAllBytes(datei);
        try
        {
            Editor();
            Sitzung.Klick("Aktionen editieren");
            Sitzung.Klick("Neue Aktion");
            Sitzung.Befehl("clickat 500 180");              // the button text's field
            Sitzung.Befehl("type Elfmeter");
            Sitzung.Klick("speichern");
            // Waits for the save to finish before the restart reads the file again.
            Sitzung.Warten(() => !NutzerAktionen.imSpeichern);
            // Restarting with fresh statics makes the later check read the action from the file,
            // not from memory.
            Editor();
            Sitzung.Klick("Aktionen editieren");            // shows the last entry
            Assert.Contains("Neue Aktion 13Elfmeter", Sitzung.Bildschirm());
        }
        finally { File.WriteAllBytes(datei, vorher); }
    }

    /// <summary>Starts the program with --editor, the game's statics fresh (as Sitzung.Starten leaves them).</summary>
    static void Editor()
    {
        Sitzung.Starten();
        UnityEngine.StandIn.Player.Reset();
        // Waits for the loaded flag and the menu text together, so the first Klick finds its
        // button.
        EventsErzeugen.EditorStarten(false);
        Sitzung.Warten(() => NachrichtenEditor.instance.geladen && Sitzung.Bildschirm().Contains("Aktionen editieren"));
    }

    [Fact]
    public void DerMannschaftsratBietetEineAktionDieDenBonusHebt()
    {
        Nutzer n = Buero.Oeffnen(0, 465);                   // Mannschaftsrat
        Sitzung.Klick(Sprache.Text(646));                   // the own standing, with the actions
        Sitzung.Klick("In der Kabine das Wort ergreifen");
        // After the action, the club hierarchy bonus on the user's training player is 10.
        Assert.Equal(10, n.m_TrainingsSpieler.m_HierachieBonusVerein);
        string schirm = Sitzung.Bildschirm();
        Assert.Contains("Die Mitspieler hören auf dich.", schirm);
        // The result screen must name the effect by its text in WirkungsText, indexed by the
        // enum's int value.
        Assert.Contains(Wirk_H.WirkungsText[(int)Wirk_H.WirkungsArt.HierachieBonusVerein], schirm);
        // No new errors may have been counted during the clicks.
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void EineAktionFuerDenAufstellbarenSpielerWirdDemFittenNutzerAngeboten()
    {
        Sitzung.NeueKarriere();
        // The team council's actions bound to the condition "aufstellbar", as the editor sets it; the user is fit and not suspended.
        NutzerAktionen.instance.m_Aktionen_MannschaftsHierachieVerein.ForEach(a => a.m_Voraussetzung = (byte)Vorraus_H.VorrausArt.aufstellbar);
        // Cleared before the menu opens, as the save test also does after loading.
        TutorialDialog.SchirmBlocked = 0;
        Buero.Menue(0, 465);                                // Mannschaftsrat
        Sitzung.Klick(Sprache.Text(646));                   // the own standing, with the actions
        Assert.Contains("In der Kabine das Wort ergreifen", Sitzung.Bildschirm());
    }

    [Fact]
    public void EinTrainingsereignisKommtUndDieAntwortWirkt()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        SettingSpielerTag.trainingsEreignisWahrscheinlichkeitsGrenze = -1;   // every roll, not one in twenty as the file sets
        Sitzung.ZumTrainingsplatz();
        // Plays on until the training event's text is on screen.
        Sitzung.WocheSpielen(() => Sitzung.Bildschirm().Contains("Nach dem Training bist du erschöpft."));
        // Fitness is read after the event appears and before the answer, so the +3 measures only
        // the answer.
        int fitness = n.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness);
        Sitzung.Klick("Eisbad nehmen");
        Assert.Equal(fitness + 3, n.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness));
        Assert.Contains("Deine Beine fühlen sich frischer an.", Sitzung.Bildschirm());
    }

    [Fact]
    public void EinInterviewWirdAufDerPresseseiteBeantwortet()
    {
        Nutzer n = Buero.Oeffnen(0, 455);                   // PC
        // As a match's spontaneous interview puts it in the box.
        n.m_Interviewbox.receiveInterview(Enums.interviewArt.sportlich);
        Sitzung.Befehl("clickat 470 304");                  // the PC's press page (its fifth picture button)
        Sitzung.Klick(Sprache.Text(1002));                  // the interview
        Sitzung.Klick(Sprache.Text(271));                   // accept
        // Read after accepting and before answering, so the +3 comes from the chosen answer alone.
        int medien = n.m_Sympathie.GetMedienSympahtie();
        Sitzung.Klick("Ich bin gut in Form.");
        Assert.Equal(medien + 3, n.m_Sympathie.GetMedienSympahtie());
        // After the answer, the next question of the interview is shown.
        Assert.Contains("Was machst du in deiner Freizeit?", Sitzung.Bildschirm());
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void AufDemTabletWirdEinFotoGepostet()
    {
        Nutzer n = Buero.Oeffnen(1, 459);                   // Tablet
        Sitzung.Klick(Sprache.Text(183));                   // social media
        Assert.Contains("100.000", Sitzung.Bildschirm());   // followers
        Sitzung.Klick("Foto vom Training posten");
        string schirm = Sitzung.Bildschirm();
        Assert.Contains("Deine Fans mögen das Foto.", schirm);
        // The post raises the shown follower count from 100.000 to 110.000.
        Assert.Contains("110.000", schirm);
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void DerFeindnameNenntKeinenFreund()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        // Find and FindLast both skip the user, so the friend and the enemy differ when the squad
        // has at least two other players.
        Spieler mitspieler = n.m_SpielVerein.m_mannschaft.m_Kader.Find(s => !s.Equals(n.m_NutzerSpieler));
        mitspieler.ChangeUserSympathie(100, Game.currentPlayer - 1);   // a friend; no enemy
        // With only a friend set, the keyword stays in the text unchanged.
        Assert.Equal("Streit mit FEINDNAME", StringReplacer.replaceKeywords("Streit mit FEINDNAME"));
        Spieler gegner = n.m_SpielVerein.m_mannschaft.m_Kader.FindLast(s => !s.Equals(n.m_NutzerSpieler));
        gegner.ChangeUserSympathie(-100, Game.currentPlayer - 1);       // now an enemy too
        // Once a teammate's sympathy is -100, FEINDNAME becomes that player's name.
        Assert.Equal("Streit mit " + gegner.m_Name, StringReplacer.replaceKeywords("Streit mit FEINDNAME"));
    }

    [Fact]
    public void EinAnrufDerMehrFitnessKostetAlsDaIstLaesstDieFitnessBeiNull()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        n.privatLeben.LP_Nummer = 1;                         // engaged; the proposal's answer queued her next call
        n.privatLeben.LP_verheiratet = 1;
        n.m_NutzerHandy.Folgenachricht = 2;
        // Queues the next call as the proposal's answer would. The answer clicked below is taken
        // from the SMS this call makes current.
        n.m_NutzerHandy.GetFreundinNachricht();              // her call after the proposal
        // The answer costs 5 fitness, so from 3 the value must stop at 0, not reach -2.
        n.m_NutzerSpieler.setTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness, 3);
        PrivatTests.Menue(1, Sprache.Text(460));
        Sitzung.Klick(HandyManager.instance.sms[n.m_NutzerHandy.currentSMS].m_Antw1);   // fitness - 5
        Assert.Equal(0, n.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness));
    }

    [Fact]
    public void EineDribblingWirkungDieMehrNimmtAlsDaIstLaesstDenWertBeiNull()
    {
        Sitzung.NeueKarriere();
        Spieler s = Game.getcurrentPlayer().m_NutzerSpieler;
        s.setTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling, 3);
        // Runs the effect directly, without an editor or a dialog. 3 - 5 must end at 0.
        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Dribbling, -5);   // as an action made in the editor with dribbling - 5
        Assert.Equal(0, s.getTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling));
    }

    [Fact]
    public void EineAktionFuerDieMannschaftUndDenGewaehltenSpielerWirktAufIhnBeideMale()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        Spieler gewaehlt = n.m_SpielVerein.m_mannschaft.m_Kader.Find(s => !s.Equals(n.m_NutzerSpieler));
        Wirk_H.aktSpieler = gewaehlt;                        // the card picked on the tablet's player page
        NAktionResult ergebnis = new NAktionResult();
        // Both effects are +5. The team-wide one and the player one each reach the chosen player,
        // so the sympathy rises by 10.
        foreach (Wirk_H.WirkungsArt art in new[] { Wirk_H.WirkungsArt.Mannschaftssympathie, Wirk_H.WirkungsArt.Spielersympahtie })
            ergebnis.m_Wirkung.Add(new NAktionWirkung { m_WirkungsArtEnum = art, m_WirkungsWertMin = 5, m_WirkungsWertMax = 5 });
        int vorher = gewaehlt.m_UserSympathie[0];
        // Applies the result's effects.
        Wirk_H.GetWarscheinlichkeiten(ergebnis);
        Assert.Equal(vorher + 10, gewaehlt.m_UserSympathie[0]);
        // Applying the effects must leave the same player selected.
        Assert.Same(gewaehlt, Wirk_H.aktSpieler);
    }

    /// <summary>The y of the first label on screen that reads exactly text.</summary>
    static string ZeileVon(string schirm, string text)
    {
        foreach (string zeile in schirm.Split('\n'))
        {
            // Splits into at most six fields, so the sixth keeps the label text with its spaces.
            // For "label 40 200 120 20 Sympathie Fans", t[5] is "Sympathie Fans" and "200" is
            // returned.
            string[] t = zeile.Split(' ', 6, System.StringSplitOptions.RemoveEmptyEntries);
            if (t.Length == 6 && t[0] == "label" && t[5].Trim() == text)
                return t[2];
        }
        // Null when no label reads exactly the text.
        return null;
    }

    [Fact]
    public void AufDemTabletStehenDieFollowerNebenIhremNamenUndDasGlueckNebenSeinem()
    {
        Buero.Oeffnen(1, 459);                              // Tablet
        Sitzung.Klick(Sprache.Text(183));                   // social media
        string schirm = Sitzung.Bildschirm();
        // The name and its value share a y, so they sit on one row.
        Assert.Equal(ZeileVon(schirm, Sprache.Text(184)), ZeileVon(schirm, "100.000"));   // Follower
        Assert.Equal(ZeileVon(schirm, Sprache.Text(186)), ZeileVon(schirm, "50"));        // happiness
    }

    [Fact]
    public void DieMedienseiteDesTabletsZeigtDenBekanntheitsgradInProzent()
    {
        Nutzer n = Buero.Oeffnen(1, 459);                   // Tablet
        // Set before the page is opened, so the page draws 4500 as 45%.
        n.m_Fame = 4500;
        Sitzung.Klick(Sprache.Text(683));                   // the sympathy tab's media page
        Assert.Equal(ZeileVon(Sitzung.Bildschirm(), Sprache.Text(204)), ZeileVon(Sitzung.Bildschirm(), "45%"));   // Sympathie Fans
    }

    static void Klicken(UnityEngine.Rect r)
    {
        // Clicks the middle of the rect, cut to whole pixels. The five frames let the click take
        // effect before the next command.
        Sitzung.Befehl("clickat " + (int)r.center.x + " " + (int)r.center.y);
        Sitzung.Befehl("frames 5");
    }

    /// <summary>On the tablet: social media, the photo posted, its result closed.</summary>
    static void Posten()
    {
        Sitzung.Klick(Sprache.Text(183));
        Sitzung.Klick("Foto vom Training posten");
        // Closes the post's result dialog by its exit button.
        Klicken(iPadDialog_Aktion.GetInstance().ExitButton.m_Pos);
    }

    [Fact]
    public void DiePostsAufDemTabletWerdenGezaehltUndGespeichert()
    {
        Buero.Oeffnen(1, 459);                              // Tablet
        Posten();
        // Closes the tablet before going to the training ground.
        Klicken(iPadDialog.GetInstance().ExitButton.m_Pos);
        Sitzung.ZumTrainingsplatz();
        Sitzung.WocheSpielen();
        Sitzung.Klick(Sprache.Text(55));                    // to the office
        // Reopening the menu needs the office scene loaded and no load still running.
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero && !LoadClass.isLoading);
        Buero.Menue(1, 459);
        Posten();                                           // a week later
        // Two posts a week apart give a count of 2.
        string posts = Sprache.Text(691) + ": 2";
        Assert.Contains(posts, Sitzung.Bildschirm());
        Klicken(iPadDialog.GetInstance().ExitButton.m_Pos);
        // A random name keeps this save apart from any other.
        string name = "Test" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
        string datei = SpeichernTests.Speichern(name);
        try
        {
            SpeichernTests.Laden(name);
            // Set after loading, before the tablet is reopened.
            Einstellungen.instance.TTutorial = 99;
            TutorialDialog.SchirmBlocked = 0;
            Buero.Menue(1, 459);
            Sitzung.Klick(Sprache.Text(183));
            // The count must survive saving and loading.
            Assert.Contains(posts, Sitzung.Bildschirm());
        }
        finally
        {
            // Removes the save even when an assertion failed.
            File.Delete(datei);
        }
    }
}
