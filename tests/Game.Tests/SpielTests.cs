using UnityEngine;
using Xunit;

/// <summary>The match day's shown mode through the start: the ticker's play button, a user's chance in the scene.</summary>
public class SpielTests
{
    [Fact]
    public void GezeigtesSpielSpieltDieChanceDesNutzersBisZurEntscheidungUndZurueckInDenTicker()
    {
        Sitzung.NeueKarriere();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        Sitzung.ZumTrainingsplatz();
        Sitzung.WocheSpielen();
        Sitzung.TrainingsplanSetzen(260);
        Sitzung.WocheSpielen(() => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel);
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        Sitzung.Befehl("frames 100");
        Sitzung.Klick(Sprache.Text(20));
        Sitzung.Befehl("frames 50");
        Rect zu = VorspielDialog.instance.ExitButton.m_Pos;
        Sitzung.Befehl("clickat " + zu.center.x + " " + zu.center.y);
        Sitzung.Befehl("frames 5");
        Sitzung.Befehl("click WeiterButton");                  // the ticker's play button: the shown match
        Spiel spiel = GameStarter.instance.sc_ablauf.dasSpiel;
        Assert.Equal(Spiel.SpielSimArt.Spiel3D, spiel.m_spielart);
        SSC_SpielerChance_SM chance = GameStarter.instance.szenenManager.TickerSpielerChance.GetComponent<SSC_SpielerChance_SM>();
        // The user's chance: its scene's timeline runs to the decision, whose buttons show the scene data's choices.
        Sitzung.Warten(() => Time.timeScale == 0f);
        Assert.Equal(SSC_SpielerChance_SM.SpielerChanceState.Phase1, chance.currentState);
        Assert.Contains("Abgeben", Sitzung.Bildschirm());
        Sitzung.Befehl("click Abgeben");                       // left to a teammate: the chance ends, the ticker runs on
        Assert.Equal(SSC_SpielerChance_SM.SpielerChanceState.MitspielerUeberlassen, chance.currentState);
        float zeit = GameStarter.instance.sc_ablauf.GameTime;
        Sitzung.Warten(() => GameStarter.instance.sc_ablauf.GameTime > zeit + 1f);
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    [Fact]
    public void EinTickerspielNachDemErstenZeigtSeinSpielUndLoggtKeineAusnahme()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        Sitzung.BisZumLigaspiel();                              // the cup's match days before it, by the ticker
        Sitzung.Befehl("frames 100");
        // The scene manager knows this match's live ticker, whose injuries' texts it reads.
        Assert.Same(GameStarter.instance.SpieltagTicker.GetComponent<SC_LiveSpiel_SM>(), GameStarter.instance.szenenManager.sc_live);
        Sitzung.TickerSpieltag();
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }
}
