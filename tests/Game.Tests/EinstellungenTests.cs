using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class EinstellungenTests
{
    /// <summary>Clicks the middle of a rectangle of the settings dialog's layout.</summary>
    static void Klicken(Rect r) => Sitzung.Befehl(string.Format(CultureInfo.InvariantCulture, "clickat {0} {1}", (int)r.center.x, (int)r.center.y));

    /// <summary>Clicks the right arrow (next entry) of the select field at that layout rectangle.</summary>
    static void Weiterblaettern(Rect feld) => Klicken(new Rect(feld.xMax - feld.height, feld.yMin, feld.height, feld.height));

    /// <summary>Clicks the left arrow (previous entry) of the select field at that layout rectangle.</summary>
    static void Zurueckblaettern(Rect feld) => Klicken(new Rect(feld.xMin, feld.yMin, feld.height, feld.height));

    /// <summary>Starts the program with the settings dialog not yet made, as in a new process (an earlier
    /// test's dialog keeps click lock times of a clock that the new start set back to 0).</summary>
    static void Starten()
    {
        Sitzung.Starten();
        typeof(EinstellungenDialog).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
    }

    /// <summary>Opens the settings from the start screen on the gameplay page.</summary>
    static void EinstellungenOeffnen()
    {
        Sitzung.Befehl("click " + Sprache.Text(5));
        Sitzung.Befehl("frames 2");
        Sitzung.Befehl("click " + Sprache.Text(518).ToUpper());
        Sitzung.Befehl("frames 2");
    }

    static void EinstellungenSchliessen()
    {
        Sitzung.Befehl("click " + Sprache.Text(175));
        Sitzung.Befehl("frames 2");
    }

    /// <summary>Starts the program again as a new process would, with the stored settings of the last one.</summary>
    static void NeuStarten(string einstellungsPfad)
    {
        UnityEngine.StandIn.Player.Reset();
        UnityEngine.StandIn.Player.PersistentDataPath = einstellungsPfad;
        Program.Starten();
        typeof(EinstellungenDialog).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        Sitzung.Befehl("frames 200");
        Sitzung.Befehl("clickat 440 650");
        Sitzung.Befehl("frames 300");
    }

    [Fact]
    public void DieSpracheInDenEinstellungenWechseltDieTexte()
    {
        Starten();
        EinstellungenOeffnen();
        Weiterblaettern(EinstellungenDialog.Positions[21]);
        EinstellungenSchliessen();
        // The words as welt/Language/Text_EN.csv holds them, and the choice stored.
        string englisch = Sprache.Text(5) + "|" + Sprache.Text(12);
        int gespeichert = PlayerPrefs.GetInt("0", -1);
        // Back to German the same way, which the following tests start in.
        EinstellungenOeffnen();
        Zurueckblaettern(EinstellungenDialog.Positions[21]);
        EinstellungenSchliessen();

        Assert.Equal("Settings|Quit", englisch);
        Assert.Equal(1, gespeichert);
        Assert.Equal("Einstellungen|Beenden", Sprache.Text(5) + "|" + Sprache.Text(12));
        Assert.Equal(0, PlayerPrefs.GetInt("0", -1));
    }

    [Fact]
    public void EinstellungenGeltenNochBeimNaechstenStart()
    {
        Starten();
        string pfad = UnityEngine.StandIn.Player.PersistentDataPath;
        EinstellungenOeffnen();
        Weiterblaettern(EinstellungenDialog.Positions[34]); // mails kept 7 -> 14 days
        Klicken(EinstellungenDialog.Positions[40]);          // goal show off
        EinstellungenSchliessen();
        Sitzung.Befehl("click " + Sprache.Text(12));
        Assert.True(UnityEngine.StandIn.Player.QuitRequested);

        NeuStarten(pfad);
        Assert.Equal(14, Einstellungen.instance.mailVerwahrDauer);
        Assert.False(Einstellungen.instance.TTorshow);
        // The dialog shows them as read, so closing it keeps them.
        EinstellungenOeffnen();
        EinstellungenSchliessen();
        Assert.Equal(14, Einstellungen.instance.mailVerwahrDauer);
        Assert.False(Einstellungen.instance.TTorshow);
    }

    [Fact]
    public void DerDialogBelaesstDieAbgeschalteteAnleitung()
    {
        Starten();
        // As read at the start from a stored "off".
        Einstellungen.instance.TAnleitung = 0;
        EinstellungenOeffnen();
        EinstellungenSchliessen();
        Assert.Equal(0, Einstellungen.instance.TAnleitung);
        Assert.Equal(0, PlayerPrefs.GetInt("P21", 1));
    }

    [Fact]
    public void BeendenAmStartschirmBeendetDasProgramm()
    {
        Starten();
        Sitzung.Befehl("click " + Sprache.Text(12));
        Assert.True(UnityEngine.StandIn.Player.QuitRequested);
        Assert.Equal(0, UnityEngine.StandIn.Player.ExitCode);
    }

    [Fact]
    public void EscapeFragtVorDemBeenden()
    {
        Starten();
        Sitzung.Befehl("key Escape");
        Sitzung.Befehl("frames 2");
        Assert.Contains(Sprache.Text(370), Sitzung.Bildschirm());
        Sitzung.Befehl("click " + Sprache.Text(370)); // cancel
        Sitzung.Befehl("frames 2");
        Assert.False(UnityEngine.StandIn.Player.QuitRequested);
        Assert.DoesNotContain(Sprache.Text(370), Sitzung.Bildschirm());

        Sitzung.Befehl("key Escape");
        Sitzung.Befehl("frames 2");
        Sitzung.Befehl("click " + Sprache.Text(175));
        Assert.True(UnityEngine.StandIn.Player.QuitRequested);
    }

    [Fact]
    public void DieSchiebereglerDerSpielseiteLiegenMitIhrenGrenzenImDialog()
    {
        Starten();
        EinstellungenOeffnen();
        // The day tempo's and the ticker's bounds ("0" left, "100" and "10" right of each bar)
        // lie inside the dialog (x 960-1910).
        var grenzen = Sitzung.Bildschirm().Split('\n').Select(z => z.Split((char[])null, 6, System.StringSplitOptions.RemoveEmptyEntries))
            .Where(t => t.Length == 6 && t[0] == "label" && (t[5] == "0" || t[5] == "10" || t[5] == "100")).ToList();
        Assert.Equal(4, grenzen.Count);
        Assert.All(grenzen, t => Assert.InRange(int.Parse(t[1]), 960, 1910 - int.Parse(t[3])));
    }

    /// <summary>In a career: the options menu, its settings, the gameplay page, English, OK.</summary>
    static void EnglischInDerKarriere()
    {
        PrivatTests.Menue(2, Sprache.Text(453));
        Sitzung.Klick(Sprache.Text(5));
        Sitzung.Klick(Sprache.Text(518).ToUpper());
        Weiterblaettern(EinstellungenDialog.Positions[21]);
        EinstellungenSchliessen();
    }

    [Fact]
    public void DasOptionsmenueFolgtDemSprachwechselInDerKarriere()
    {
        Sitzung.NeueKarriere();
        EnglischInDerKarriere();                            // the options menu, once in German
        PrivatTests.Menue(2, Sprache.Text(453));

        string schirm = Sitzung.Bildschirm();
        Assert.Contains("  Quit", schirm);
        Assert.DoesNotContain("Beenden", schirm);
    }

    [Fact]
    public void EinNeustartBeginntDieNeueKarriereWieDieErste()
    {
        Sitzung.NeueKarriere();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        string ersteKarriere = kalender.getaktTagGetDatumString() + " " + kalender.aktWoche;
        PrivatTests.Menue(2, Sprache.Text(453));
        Sitzung.Klick(Sprache.Text(500));                   // restart
        Sitzung.Klick(Sprache.Text(175));                   // its OK: the start screen
        Sitzung.NeueKarriere(ohneStart: true);

        // Monday, 3 July, in the season's first week, not Saturday, 1 July, in the preseason week.
        kalender = Main.instance.GetSpielewelt().weltKalender;
        Assert.Equal(ersteKarriere, kalender.getaktTagGetDatumString() + " " + kalender.aktWoche);
    }

    [Fact]
    public void DerPCFolgtDemSprachwechselInDerKarriere()
    {
        Sitzung.NeueKarriere();
        PrivatTests.Menue(0, Sprache.Text(455));            // the PC, once in German
        Sitzung.KlickMitte(PCDialog.GetInstance().ExitButton.m_Pos);
        EnglischInDerKarriere();
        PrivatTests.Menue(0, Sprache.Text(455));

        string schirm = Sitzung.Bildschirm();
        Assert.Contains("  Insurance", schirm);
        Assert.DoesNotContain("Versicherungen", schirm);
    }

    /// <summary>Own music switched on: at the next start the user's song plays (the playlist was shuffled
    /// before the own songs had loaded).</summary>
    [Fact]
    public void EigeneMusikSpieltNachDemNaechstenStart()
    {
        string lied = UnityEngine.StandIn.Player.RepositoryRoot + "/Userfiles/Music/Testlied.ogg";
        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(lied));
        System.IO.File.WriteAllBytes(lied, new byte[16000]);
        try
        {
            Starten();
            string pfad = UnityEngine.StandIn.Player.PersistentDataPath;
            // The settings' sound page: own music on, closed; the program ended and started again.
            Sitzung.Klick(Sprache.Text(5));
            Sitzung.Klick(Sprache.Text(519).ToUpper());
            Klicken(EinstellungenDialog.Positions[29]);
            EinstellungenSchliessen();
            Sitzung.Befehl("click " + Sprache.Text(12));
            NeuStarten(pfad);
            Assert.Equal("Testlied", MusicPlayer.instance.m_audioSource.clip?.name);
        }
        finally { System.IO.File.Delete(lied); }
    }
}
