using System.Linq;
using Xunit;

public class BildschirmTests
{
    [Fact]
    public void HighscoreSeiteUndSpielerinfoAusDemVereinsdialog()
    {
        Buero.Oeffnen(2, 441);                              // Statistik: Erfolge
        Sitzung.Klick(Sprache.Text(1719));                  // its fourth tab: the high scores
        Assert.Contains(Sprache.Text(1728), Sitzung.Bildschirm());

        Buero.Oeffnen(0, 125);                              // Sport: Verein
        Sitzung.Klick(Sprache.Text(574));                   // the squad
        UnityEngine.Rect tabelle = PositionHolder.VereinDialogPos[12];
        Assert.True(tabelle.xMin > 318 && tabelle.yMax <= 1080);
        Sitzung.Befehl($"rclickat {tabelle.x + 300} {tabelle.y + 70}");   // right click on the first row's name
        Sitzung.Befehl("frames 5");
        Assert.Equal(Main_Grafik.PopSchirme.Spielerinfo, Main_Grafik.instance.currentPop2Schirm);
        Assert.Contains(VereinDialog_Eigene_Kader.GetInstance().tab.m_Spieler[0].GetName(), Sitzung.Bildschirm());
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void DieSpielerinfoEinesTorwartsZeigtJedenWertInSeinerZeile()
    {
        Buero.Oeffnen(0, 125);                              // Sport: Verein
        Sitzung.Klick(Sprache.Text(574));                   // the squad, its goalkeeper first
        Spieler torwart = VereinDialog_Eigene_Kader.GetInstance().tab.m_Spieler[0];
        Assert.Equal(Enums.Spielfeldposition.Torwart, torwart.GetPosEnum());
        Assert.NotEqual(torwart.m_Skill[5], torwart.m_Skill[10]);
        UnityEngine.Rect tabelle = PositionHolder.VereinDialogPos[12];
        Sitzung.Befehl($"rclickat {tabelle.x + 300} {tabelle.y + 70}");   // his player info
        Sitzung.Befehl("frames 5");

        // The penalty row (type 5) shows his penalty value, the strength row (type 11) his strength.
        var bild = UnityEngine.StandIn.Console.LastFrame;
        foreach (int typ in new[] { 5, 11 })
        {
            UnityEngine.Rect zeile = bild.First(d => d.Text == Training_Text.getTrainingswertTypTWAsString((TrainingsWert.TrainingsWertTyp)typ)).Rect;
            Assert.Contains(bild, d => d.Text == torwart.m_Skill[typ].ToString() && d.Rect.x == zeile.xMax && d.Rect.y < zeile.yMax && d.Rect.yMax > zeile.y);
        }
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void DieSpielerinfoEinerHaengendenSpitzeNachDerEinesTorwartsZeigtDieWerteEinesStuermers()
    {
        Buero.Oeffnen(0, 125);                              // Sport: Verein
        Sitzung.Klick(Sprache.Text(574));                   // the squad, its goalkeeper first
        UnityEngine.Rect tabelle = PositionHolder.VereinDialogPos[12];
        Sitzung.Befehl($"rclickat {tabelle.x + 300} {tabelle.y + 70}");   // the goalkeeper's player info
        Sitzung.Befehl("frames 5");
        Sitzung.KlickMitte(SpielerinfoDialog.GetInstance().ExitButton.m_Pos);   // closed again
        Spieler spitze = VereinDialog_Eigene_Kader.GetInstance().tab.m_Spieler.First(s => s.GetPosEnum() == Enums.Spielfeldposition.HaengendeSpitze);
        UnityEngine.Rect name = UnityEngine.StandIn.Console.LastFrame.First(d => d.Text == spitze.GetName()).Rect;
        Sitzung.Befehl($"rclickat {name.x + 5} {name.y + 5}");   // the second striker's player info
        Sitzung.Befehl("frames 5");

        // All fifteen rows with a striker's headings, the first and the last with his values.
        var bild = UnityEngine.StandIn.Console.LastFrame;
        foreach (int typ in new[] { 0, 14 })
        {
            UnityEngine.Rect zeile = bild.First(d => d.Text == Training_Text.getTrainingswertTypAsString((TrainingsWert.TrainingsWertTyp)typ)).Rect;
            Assert.Contains(bild, d => d.Text == spitze.m_Skill[typ].ToString() && d.Rect.x == zeile.xMax && d.Rect.y < zeile.yMax && d.Rect.yMax > zeile.y);
        }
        // His season page lists an outfield player's chances, not a goalkeeper's shots on goal.
        UnityEngine.Rect tabs = SpielerinfoDialog.Positions[14];
        Sitzung.Befehl($"clickat {tabs.x + tabs.width * 1.5f} {tabs.center.y}");
        Sitzung.Befehl("frames 2");
        Assert.Contains(UnityEngine.StandIn.Console.LastFrame, d => d.Text.StartsWith(Sprache.Text(796) + "\n" + Sprache.Text(797) + "\n" + Sprache.Text(798) + "\n" + Sprache.Text(799)));
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void DasErgebnisEinerRatsaktionZeigtSeinenKnopfImDialogbereich()
    {
        Buero.Oeffnen(0, 465);                              // Sport: Mannschaftsrat
        Sitzung.Klick(Sprache.Text(646));                   // the own standing, with the actions
        Sitzung.Klick("In der Kabine das Wort ergreifen");
        Assert.True(MannschaftsratSchirm.PopUpSichtbar);
        UnityEngine.Rect exit = Mannschaftsrat_Aktion.instance.ExitButton.m_Pos;
        var knoepfe = UnityEngine.StandIn.Console.LastFrame.Where(d => d.Kind == "button").Select(d => d.Rect).ToList();
        Assert.Contains(exit, knoepfe);
        // Big enough, inside the dialog area (off the side menu, the top bar and the HUD), over no other button.
        Assert.True(exit.width >= 28 && exit.height >= 28 && exit.xMin >= 330 && exit.yMin >= 160 && exit.xMax <= 1910 && exit.yMax <= 1070, exit.ToString());
        Assert.DoesNotContain(knoepfe, k => k != exit && k.xMin < exit.xMax && exit.xMin < k.xMax && k.yMin < exit.yMax && exit.yMin < k.yMax);
        Sitzung.KlickMitte(exit);                               // closes the result: the actions again
        Assert.False(MannschaftsratSchirm.PopUpSichtbar);
        Assert.Equal(0, Buero.NeueFehler);
    }

    [Fact]
    public void Gebaeude6SchaltetSeinAchievementFrei()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        Assert.True(Main.instance.steamStatCommunicator.achievementsMoeglich);
        Immobilie schloss = Immobilien_H.AlleImmobilien[6];
        n.EinnahmenVerrechnen(schloss.s_Kaufpreis, Kalkulation.Kontobewegung.Vereinsgehalt);
        n.nutzereigentum.KaufImmobilie(schloss, n);
        Assert.Contains(Steamworks.SteamUserStats.Achievements, a => a.Identifier == "Schlossherr" && a.State);
    }
}
