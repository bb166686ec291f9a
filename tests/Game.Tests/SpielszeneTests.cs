using UnityEngine;
using Xunit;

/// <summary>The match scenes through the start: the goal show.</summary>
public class SpielszeneTests
{
    [Fact]
    public void TorschauOhneSpielZeigtNachDemIntroDenSpielerUndKehrtPerKlickZurueck()
    {
        Sitzung.NeueKarriere();
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        BueroMenue.Waehlen(2, 458);                           // statistics: the TV show
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Torschau);
        Assert.True(Torschau.videoRunning);
        Sitzung.Warten(() => Torschau.videoGespielt);         // the intro for a player without a match ends
        Sitzung.Befehl("frames 20");
        string schirm = Sitzung.Bildschirm();
        Assert.Contains(Sprache.Text(1931), schirm);
        Assert.Contains(Game.getcurrentPlayer().GetNamen(), schirm);
        Sitzung.Befehl("clickat 960 540");
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero);
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }
}
