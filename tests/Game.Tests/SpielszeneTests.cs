using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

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
        Sitzung.Befehl("frames 70");                         // the overlay takes clicks a second after the intro
        string schirm = Sitzung.Bildschirm();
        Assert.Contains(Sprache.Text(1931), schirm);
        Assert.Contains(Game.getcurrentPlayer().GetNamen(), schirm);
        Sitzung.Befehl("clickat 960 540");
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero);
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    [Fact]
    public void AbspannInDerPreisverleihungZeigtDieSeitenUndEndetImBuero()
    {
        Sitzung.NeueKarriere();
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        BueroMenue.Waehlen(2, 453);                           // statistics: the options
        Sitzung.Klick(Sprache.Text(501));                     // the credits
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Preisverleihung);
        Preisverleihung buehne = Object.FindObjectOfType<Preisverleihung>();
        Sitzung.Warten(() => buehne.CreditTexte[1].activeSelf);   // the first page's lines appear one by one
        Assert.Equal(Sprache.Text(1012), buehne.CreditTexteText[0].text);
        Assert.Equal(1, buehne.CSeite);
        var seiten = new System.Collections.Generic.HashSet<string>();
        for (int i = 0; i < 600 && LevelControll.instance.CurrentScene == Enums.LevelScenes.Preisverleihung; i++)
        {
            seiten.Add(buehne.CreditTexteText[0].text);
            Sitzung.Befehl("clickat 960 540");                // a click moves on a line
            Sitzung.Befehl("frames 5");
        }
        Assert.Equal(Enums.LevelScenes.Buero, LevelControll.instance.CurrentScene);
        Assert.Equal(9, seiten.Count);
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }
}
