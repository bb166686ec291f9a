using Xunit;

public class StartTests
{
    [Fact]
    public void DerStartFuehrtVomIntroZumStartschirm()
    {
        Sitzung.Starten();
        string schirm = Sitzung.Bildschirm();
        Assert.Contains(Sprache.Text(8), schirm);
        Assert.Contains(Sprache.Text(5), schirm);
        Assert.Equal(0, UnityEngine.StandIn.Player.ExceptionCount);
    }
}
