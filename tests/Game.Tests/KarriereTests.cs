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
}
