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
        Sitzung.Klick(Sprache.Text(31));        // Weiter: the dressing room
        Sitzung.Befehl("frames 60");
        Sitzung.Klick(Sprache.Text(31));        // Weiter: the training pitch and the week's plan
        Sitzung.Befehl("frames 60");
        Assert.Equal(Enums.LevelScenes.Trainigsplatz, LevelControll.instance.CurrentScene);
        Sitzung.Klick(Sprache.Text(288));       // the week starts
        // The days run by themselves; the week's notices are answered with OK, and on Sunday evening
        // the player goes on to the next week.
        for (int i = 0; i < 80 && !(kalender.m_aktTag > erster && !kalender.weekStateMachine.isRunning() && kalender.getAktWochentag(true) == 0); i++)
        {
            Sitzung.Befehl("frames 100");
            string schirm = Sitzung.Bildschirm();
            if (schirm.Contains(Sprache.Text(175))) Sitzung.Klick(Sprache.Text(175));
            else if (kalender.m_aktTag > erster && !kalender.weekStateMachine.isRunning() && schirm.Contains(Sprache.Text(288))) Sitzung.Klick(Sprache.Text(288));
        }
        Assert.Equal(SpielerTagStatemachine.SpielerTagState.planung, kalender.weekStateMachine.getSpielerSubState());
        Assert.Equal(erster + 7, kalender.m_aktTag);
        Assert.Equal(0, kalender.getAktWochentag(true));
        Assert.Contains(kalender.getAktJahrestag().GetDatumString(true, true), Sitzung.Bildschirm());
    }
}
