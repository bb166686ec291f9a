using Xunit;

public class RaeumeTests
{
    /// <summary>A click on a room's hotspot: its place in the grid of Szenen.Raeume (7 a row from 480, 350, steps of 200).</summary>
    static void Punkt(int platz)
    {
        Sitzung.Befehl("clickat " + (480 + 200 * (platz % 7)) + " " + (350 + 200 * (platz / 7)));
        Sitzung.Befehl("frames 30");
    }

    static void Raum(int platz, Enums.LevelScenes raum)
    {
        Punkt(platz);
        Assert.Equal(raum, LevelControll.instance.CurrentScene);
    }

    [Fact]
    public void DieTuerenDesBuerosFuehrenInIhreRaeumeUndZurueckUndIhrePunkteAntworten()
    {
        Sitzung.NeueKarriere();
        // The office's advisor point: an advice bought, its video seen through.
        Punkt(5);
        Sitzung.Klick(Sprache.Text(78));
        Sitzung.Klick(Sprache.Text(174));
        Sitzung.Klick(Sprache.Text(175));
        Raum(0, Enums.LevelScenes.Wohnzimmer);
        Punkt(2);                                           // the living room's video point: the advice once more
        Assert.Equal(Main_Grafik.PopSchirme.Video, Main_Grafik.instance.currentPopSchirm);
        Sitzung.Klick(Sprache.Text(175));                   // to the advice's results, then closed
        Sitzung.Klick(Sprache.Text(175));
        Raum(0, Enums.LevelScenes.Buero);
        Raum(1, Enums.LevelScenes.Umkleide);
        Raum(0, Enums.LevelScenes.Buero);
        Raum(2, Enums.LevelScenes.Garage);
        Punkt(1);                                           // the first car: the laptop's car shop
        Assert.Equal(Main_Grafik.PopSchirme.LaptopDialog, Main_Grafik.instance.currentPopSchirm);
        UnityEngine.Rect exit = LaptopDialog.GetInstance().ExitButton.m_Pos;
        Sitzung.KlickMitte(exit);
        Raum(0, Enums.LevelScenes.Buero);
    }

    [Fact]
    public void EigeneMusikAusUserfilesKommtInDieWiedergabeliste()
    {
        string ordner = UnityEngine.StandIn.Player.RepositoryRoot + "/Userfiles/Music/";
        System.IO.Directory.CreateDirectory(ordner);
        string[] lieder = { ordner + "Testlied1.ogg", ordner + "Testlied2.ogg" };
        try
        {
            foreach (string lied in lieder) System.IO.File.WriteAllBytes(lied, new byte[16000]);
            Sitzung.Starten();
            // The settings' sound page: own music on, closed (the playlist made anew, a song started).
            Sitzung.Klick(Sprache.Text(5));
            Sitzung.Klick(Sprache.Text(519).ToUpper());
            UnityEngine.Rect eigene = EinstellungenDialog.Positions[29];
            Sitzung.Befehl("clickat " + eigene.center.x + " " + eigene.center.y);
            Sitzung.Klick(Sprache.Text(175));
            UnityEngine.AudioSource quelle = MusicPlayer.instance.m_audioSource;
            string erstes = quelle.clip.name;
            Sitzung.Befehl("key N");                        // the next song
            Assert.Contains(erstes, new[] { "Testlied1", "Testlied2" });
            Assert.Contains(quelle.clip.name, new[] { "Testlied1", "Testlied2" });
            Assert.NotEqual(erstes, quelle.clip.name);
        }
        finally
        {
            foreach (string lied in lieder) System.IO.File.Delete(lied);
        }
    }
}
