/*
 * These tests check that a career comes back unchanged after it is saved and loaded, by driving
 * the game's own dialogs through Sitzung commands. Speichern opens the save dialog with
 * SpeicherdialogOeffnen, types a name, waits until LoadClass.isLoading clears and returns the path
 * of the .sav file. Laden starts a fresh session, picks that name and waits until the office scene
 * is shown and loading has finished. A career must be running before Speichern, and Laden only
 * finds a name that was saved first. Each test deletes its save file in finally.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SpeichernTests
{
    /// <summary>
    /// The click goes to the rect's centre, truncated to whole pixels: x 100 and width 51 give a
    /// centre of 125.5, which is sent as 125.
    /// </summary>
    static void Klicken(Rect r) => Sitzung.Befehl("clickat " + (int)r.center.x + " " + (int)r.center.y);

    /// <summary>Prestige and followers of the user's squad, which loading must not draw anew.</summary>
    static string Kader(Nutzer n) => string.Join(",", n.m_SpielVerein.m_mannschaft.m_Kader.Select(s => s.m_Prestige + "/" + s.m_FollowerTSD));

    /// <summary>Menu, the statistics group, "save": the save dialog's save page, the name, save.
    /// Returns the file written.</summary>
    public static string Speichern(string name)
    {
        SpeicherdialogOeffnen();
        Sitzung.Klick(Sprache.Text(505));
        Sitzung.Befehl("type " + name);
        Sitzung.Klick(Sprache.Text(502));
        // The path below is only read after saving has finished.
        Sitzung.Warten(() => !LoadClass.isLoading);
        // The path comes from the dialog's FileName, not from the name argument, in the save
        // folder beside the data folder.
        return Application.dataPath + "/../save/" + SpeicherAnzeigeDialog.FileName + ".sav";
    }

    /// <summary>Menu, the statistics group, "save": the save dialog.</summary>
    static void SpeicherdialogOeffnen()
    {
        // The menu button is clicked only while the menu is closed, so a menu that is already open
        // stays open.
        if (!Main_Grafik.MenueOpen)
            Klicken(Main_Grafik.instance.KLMenue.m_Pos);
        // Three frames pass before each following click, so the clicked menu can draw its buttons
        // first.
        Sitzung.Befehl("frames 3");
        Klicken(Main_Grafik.instance.sideMenue.TopNavi.button[2].m_Pos);
        Sitzung.Befehl("frames 3");
        Sitzung.Klick(Sprache.Text(454));
    }

    /// <summary>A new career, the tutorial switched off as in the settings.</summary>
    static void NeueKarriereOhneTutorial()
    {
        Sitzung.NeueKarriere();
        // The second test sets these same two values again after loading.
        Einstellungen.instance.TTutorial = 99;
        TutorialDialog.SchirmBlocked = 0;
    }

    /// <summary>A new start: "load file", the saved career, load; on to the office.</summary>
    public static void Laden(string name)
    {
        Sitzung.Starten();
        Sitzung.Klick(Sprache.Text(9));
        Sitzung.Klick(name);
        Sitzung.Klick(Sprache.Text(503));
        // All three conditions must hold at once: the office scene, loading done and filling done.
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero && !LoadClass.isLoading && !LoadClass.imFuellen);
    }

    [Fact]
    public void EinGespeichertesTrainerlebenLaedtGleichZurueck()
    {
        NeueKarriereOhneTutorial();                         // so the side menu takes every click
        // The name is "Test" plus the first 8 of a GUID's 32 hex digits, 12 characters in all, so
        // saves from different runs do not share a name.
        string name = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // This stays null if Speichern throws, so finally then deletes nothing.
        string datei = null;
        try
        {
            datei = Speichern(name);
            Assert.True(File.Exists(datei));
            // The values are read after saving, so they are the ones the file should hold.
            Nutzer vorher = Game.getcurrentPlayer();
            // The balance and the calendar date are compared as strings, so all six values fit in
            // one string array.
            string[] erwartet = { vorher.m_NutzerSpieler.m_Vorname, vorher.m_NutzerSpieler.m_Name, vorher.m_SpielVerein.m_Name, vorher.m_Konto.ToString(),
                Main.instance.GetSpielewelt().weltKalender.getaktTagGetDatumString(), Kader(vorher) };

            Laden(name);

            Nutzer nachher = Game.getcurrentPlayer();
            Assert.True(Main.instance.steamStatCommunicator.achievementsMoeglich, "[" + Main.instance.steamStatCommunicator.m_steamID + "] [" + Game.m_UserIDSpielstand + "]");
            // A different object proves that loading built a new user, so equal values must have
            // come from the file.
            Assert.NotSame(vorher, nachher);
            Assert.Equal(erwartet, new[] { nachher.m_NutzerSpieler.m_Vorname, nachher.m_NutzerSpieler.m_Name, nachher.m_SpielVerein.m_Name, nachher.m_Konto.ToString(),
                Main.instance.GetSpielewelt().weltKalender.getaktTagGetDatumString(), Kader(nachher) });
        }
        finally
        {
            if (datei != null) File.Delete(datei);
        }
    }

    [Fact]
    public void NachDemLadenZeigtDerTrainingsplatzDasErgebnisDesTagesNichtDenUrlaub()
    {
        NeueKarriereOhneTutorial();
        Sitzung.ZumTrainingsplatz();
        Sitzung.WocheSpielen();                             // to Monday, 10 July: no holiday any more
        Sitzung.TrainingsplanSetzen(260);
        Sitzung.Klick(Sprache.Text(55));                    // back to the office, where the menu saves
        // Saving only starts once the office is shown and nothing is loading.
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero && !LoadClass.isLoading);
        string name = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // Speichern runs before try, so finally always has a path to delete.
        string datei = Speichern(name);
        try
        {
            Laden(name);
            // After loading, the tutorial is switched off again the same way
            // NeueKarriereOhneTutorial does it.
            Einstellungen.instance.TTutorial = 99;
            TutorialDialog.SchirmBlocked = 0;
            Sitzung.ZumTrainingsplatz();
            WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
            Sitzung.Klick(Sprache.Text(288));
            // The test waits for the day's training-effect state, then lets five frames draw
            // before it reads the screen.
            Sitzung.Warten(() => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.trainingswirkung);
            Sitzung.Befehl("frames 5");
            // The day's diary: its training result (Text 251), not a holiday's (Text 253).
            string schirm = Sitzung.Bildschirm();
            Assert.Contains(Sprache.Text(251), schirm);
            Assert.DoesNotContain(Sprache.Text(253), schirm);
        }
        finally
        {
            File.Delete(datei);
        }
    }

    [Fact]
    public void EineGespeicherteInterviewanfrageKommtBeimLadenAlsDieselbeZurueck()
    {
        NeueKarriereOhneTutorial();
        Interviewbox box = Game.getcurrentPlayer().m_Interviewbox;
        box.receiveInterview(Enums.interviewArt.nachDemSpiel);   // the press's request after a match
        // Count minus one is the request just received, for example index 2 when there are 3.
        Interview vorher = box.getInterviewAt(box.getInterviewCount() - 1);
        string name = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        string datei = Speichern(name);
        try
        {
            Laden(name);
            box = Game.getcurrentPlayer().m_Interviewbox;
            Interview nachher = box.getInterviewAt(box.getInterviewCount() - 1);
            // The four fields are boxed into object arrays and compared element by element with
            // Equals.
            Assert.Equal(new object[] { vorher.m_InterviewType, vorher.zeitungsname, vorher.thema, vorher.fragenAnzahl },
                new object[] { nachher.m_InterviewType, nachher.zeitungsname, nachher.thema, nachher.fragenAnzahl });
        }
        finally
        {
            File.Delete(datei);
        }
    }

    [Fact]
    public void EineGeleseneMailBleibtNachDemLadenGelesen()
    {
        Nutzer n = Buero.Oeffnen(0, 455);                   // Sport: PC
        Sitzung.KlickMitte(PCDialog.GetInstance().TopNavi.button[(int)Enums.PCmenu.Mail].m_Pos);   // the mail page shows the first mail
        // Opening the mail page marks the first mail read.
        Assert.False(n.m_Mailbox.getMailAt(0).isNew);
        Sitzung.KlickMitte(PCDialog.GetInstance().ExitButton.m_Pos);
        string name = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        string datei = Speichern(name);
        try
        {
            Laden(name);
            Mailbox box = Game.getcurrentPlayer().m_Mailbox;
            // Mail 0 must still be read and mail 1 still new, so loading neither marks every mail
            // read nor resets every mail to new.
            Assert.Equal(new[] { false, true }, new[] { box.getMailAt(0).isNew, box.getMailAt(1).isNew });
        }
        finally
        {
            File.Delete(datei);
        }
    }

    [Fact]
    public void DieSelbstbeteiligungEinerVersicherungKommtBeimLadenZurueck()
    {
        Nutzer n = Buero.Oeffnen(0, 455);                   // Sport: PC
        Sitzung.KlickMitte(PCDialog.GetInstance().TopNavi.button[(int)Enums.PCmenu.Versicherung].m_Pos);
        Rect stufen = PCDialog.GetInstance().Positions2[27];   // the deductible's buttons 50, 30, 10, 0 side by side
        // This is the third button of four, offset by two widths: x 500 and width 80 give 660, the
        // 10 % button.
        Sitzung.KlickMitte(new Rect(stufen.x + 2 * stufen.width, stufen.y, stufen.width, stufen.height));   // 10 %
        Sitzung.Klick(Sprache.Text(1528));                  // the first offer taken out
        Versicherung v = n.finanzen.getAbgeschlosseneVersicherung(1, n);
        Assert.Equal(10, v.GetSelbstbeteiligung());
        Sitzung.KlickMitte(PCDialog.GetInstance().ExitButton.m_Pos);
        string name = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        string datei = Speichern(name);
        try
        {
            Laden(name);
            n = Game.getcurrentPlayer();
            v = n.finanzen.getAbgeschlosseneVersicherung(1, n);
            // A 10 % deductible on a claim of 1000 leaves a payout of 900.
            Assert.Equal(new[] { 10, 900 }, new[] { v.GetSelbstbeteiligung(), v.berechneVersicherungsAuszahlung(1000) });
        }
        finally
        {
            File.Delete(datei);
        }
    }

    [Fact]
    public void DieSchnellspeicherungNenntDieDateiDieSieSchreibt()
    {
        NeueKarriereOhneTutorial();
        // One second earlier, so a file time rounded down to the second still passes the >= check.
        DateTime start = DateTime.Now.AddSeconds(-1);
        SpeicherdialogOeffnen();
        Sitzung.Klick(Sprache.Text(504));                   // quick save
        Sitzung.Warten(() => !LoadClass.isLoading);
        // The file name is read from the dialog after the quick save, not chosen by the test.
        string datei = Application.dataPath + "/../save/" + SpeicherAnzeigeDialog.FileName + ".sav";
        try
        {
            // The screen must show text 1800, a space, the file name and a trailing space.
            Assert.Contains(Sprache.Text(1800) + " " + SpeicherAnzeigeDialog.FileName + " ", Sitzung.Bildschirm());
            Assert.True(File.Exists(datei) && File.GetLastWriteTime(datei) >= start, datei);
        }
        finally
        {
            // Cleanup deletes Auto.sav, not the path checked above.
            File.Delete(Application.dataPath + "/../save/Auto.sav");
        }
    }
}
