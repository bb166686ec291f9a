using System.Linq;
using Xunit;

public class GesundheitTests
{
    [Fact]
    public void GesundheitsdialogZeigtDenZustandDesSpielers()
    {
        Nutzer nutzer = Buero.Oeffnen(1, 467);              // Privat: Gesundheit
        int prozent = 0;
        string zustand = Spieler_H.GetGesunheitStatus(nutzer.m_NutzerSpieler, ref prozent);
        Assert.Equal(Main_Grafik.PopSchirme.Gesundheit, Main_Grafik.instance.currentPopSchirm);
        Assert.Contains(zustand, Sitzung.Bildschirm());
        // The percent is part of the status text itself.
        Assert.Contains(prozent.ToString(), zustand);
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void DieUeberschriftenDerReglerLiegenNichtUebereinanderUndDerZustandStehtHinterSeinerBeschriftung()
    {
        Buero.Oeffnen(1, 467);                              // Privat: Gesundheit, the treadmill tab
        var bild = UnityEngine.StandIn.Console.LastFrame;
        var ueber = new[] { "Laufband27", "Laufband17", "Laufband22", "Laufband23" }.Select(t => bild.First(d => d.Text == Sprache.Text(t)).Rect).ToList();
        foreach (UnityEngine.Rect a in ueber)
            Assert.DoesNotContain(ueber, b => b != a && b.xMin < a.xMax && a.xMin < b.xMax && b.yMin < a.yMax && a.yMin < b.yMax);
        // The first info row: the health caption, then its state on the same line.
        UnityEngine.Rect was = bild.First(d => d.Text == Sprache.Text("Empathie1")).Rect;
        int prozent = 0;
        string zustand = Spieler_H.GetGesunheitStatus(Game.getcurrentPlayer().m_NutzerSpieler, ref prozent);
        UnityEngine.Rect wert = bild.First(d => d.Text == zustand).Rect;
        // The state starts at or after the caption's right end, and their vertical ranges overlap.
        Assert.True(wert.xMin >= was.xMax && wert.yMin < was.yMax && was.yMin < wert.yMax, was + " " + wert);
    }

    [Fact]
    public void VerletzungUndKrankheitHeilenNachIhrenTagen()
    {
        Sitzung.Starten();
        Game.MitspielerAnlegen(1);
        // Injuries and illnesses are drawn at random, so 40 rounds cover several kinds and
        // durations.
        for (int i = 0; i < 40; i++)
        {
            Spieler s = new Spieler();
            s.SetGesundheit(90);
            s.Verletzung();
            // Injuries are numbered from 1 and illnesses from 101, so subtracting gives an index
            // from 0.
            int nr = s.m_Verletzung - 1;
            Assert.InRange(nr, 0, Verletzung_H.s_Verletzungen.Length - 1);
            // The duration tables hold a min and max pair per entry, at 2*nr and 2*nr+1.
            Assert.InRange(s.m_Ausfalldauer, Verletzung_H.s_Verletzungsdauer[nr * 2], Verletzung_H.s_Verletzungsdauer[nr * 2 + 1]);
            Assert.Equal(Verletzung_H.s_Verletzungen[nr], Verletzung_H.getAusfallgrundName(s.m_Verletzung));
            // Health drops by 80..120 % of the days out, divided by the AI injury factor.
            Assert.InRange(90 - s.GestGesundheit(), s.m_Ausfalldauer * 80 / 100 / SC_SettingSpiel.VerletzungsfaktorKI, s.m_Ausfalldauer * 120 / 100 / SC_SettingSpiel.VerletzungsfaktorKI);
            // The player must be fully healed, or the illness would start from a running injury.
            Heilen(s);

            s.Krankheit();
            nr = s.m_Verletzung - 101;
            Assert.InRange(s.m_Ausfalldauer, Verletzung_H.s_Krankheitsdauer[nr * 2], Verletzung_H.s_Krankheitsdauer[nr * 2 + 1]);
            Assert.Equal(Verletzung_H.s_Krankheiten[nr], Verletzung_H.getAusfallgrundName(s.m_Verletzung));
            Heilen(s);
        }
    }

    [Fact]
    public void GesundheitsdialogZeigtNachDemLadenDieGeladeneErnaehrungUndUeberschreibtSieNicht()
    {
        Nutzer nutzer = Buero.Oeffnen(1, 467);              // Privat: Gesundheit
        string name = "Test" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
        UnityEngine.Rect r = GesundheitDialog.Positions[3];  // the diet slider, to its left end (0)
        // 2 pixels inside the left edge and 5 above the bottom hit the slider's left end.
        Sitzung.Befehl("clickat " + (int)(r.xMin + 2) + " " + (int)(r.yMax - 5));
        Sitzung.Befehl("frames 5");
        Assert.Equal(0, nutzer.privatLeben.Ernaehrung);
        Sitzung.KlickMitte(GesundheitDialog.GetInstance().ExitButton.m_Pos);
        // Set after the dialog closed, so the save holds 2 while the dialog last showed 0. Loading
        // must bring back 2, and reopening must not write the slider's 0 over it.
        nutzer.privatLeben.Ernaehrung = 2;
        string datei = SpeichernTests.Speichern(name);
        try
        {
            // The saved career loaded from the save dialog's load page, in the same program.
            if (!Main_Grafik.MenueOpen) Sitzung.KlickMitte(Main_Grafik.instance.KLMenue.m_Pos);
            Sitzung.KlickMitte(Main_Grafik.instance.sideMenue.TopNavi.button[2].m_Pos);
            Sitzung.Klick(Sprache.Text(454));
            Sitzung.Klick(Sprache.Text(503));
            Sitzung.Klick(name);
            Sitzung.Klick(Sprache.Text(503));
            Sitzung.Befehl("frames 30");
            Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero && !LoadClass.isLoading && !LoadClass.imFuellen);
            Assert.Equal(2, Game.getcurrentPlayer().privatLeben.Ernaehrung);
            Einstellungen.instance.TTutorial = 99;
            TutorialDialog.SchirmBlocked = 0;
            Buero.Menue(1, 467);
            Assert.Equal(2, Game.getcurrentPlayer().privatLeben.Ernaehrung);
        }
        finally
        {
            System.IO.File.Delete(datei);
        }
    }

    [Fact]
    public void EinRatDerDieAusfallzeitUeberIhrEndeKuerztBeendetDenAusfall()
    {
        Sitzung.NeueKarriere();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        Nutzer nutzer = Game.getcurrentPlayer();
        nutzer.m_NutzerSpieler.Krankheit();                 // ill for a few days, as a training day makes him
        // At most 13 days, so the advice's minus 14 goes past the end.
        Assert.InRange(nutzer.m_NutzerSpieler.m_Ausfalldauer, 1, 13);
        nutzer.m_AiltonRat[23].ResultatAnwenden();          // Ailton's advice: days out - 14
        Assert.Equal(0, nutzer.m_NutzerSpieler.m_Ausfalldauer);
        int erster = kalender.m_aktTag;
        Sitzung.ZumTrainingsplatz();
        // At least one day must pass, so the day's end sees the cleared absence.
        Sitzung.WocheSpielen(() => kalender.m_aktTag > erster);
        Assert.Equal(0, nutzer.m_NutzerSpieler.m_Ausfalldauer);
        Assert.Equal(0, nutzer.m_NutzerSpieler.m_Verletzung);
    }

    /// <summary>One day less a day: the player is out until the last day has passed.</summary>
    static void Heilen(Spieler s)
    {
        // A player out for n days is still out after n-1 day ends. For example, 3 days: two ends
        // keep him out, and the third clears him.
        for (int tag = s.m_Ausfalldauer; tag > 1; tag--)
        {
            s.TagEnde();
            Assert.NotEqual(0, s.m_Verletzung);
        }
        s.TagEnde();
        Assert.Equal(0, s.m_Verletzung);
        Assert.Equal(0, s.m_Ausfalldauer);
    }
}
