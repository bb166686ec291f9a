using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The scenes' uGUI controls through the start: the casino's tables and way out, the partner's
/// dating message, the award show's texts.</summary>
public class KnoepfeTests
{
    /// <summary>A new career, then the casino from the side menu (private: the casino).</summary>
    static Nutzer InsCasino()
    {
        Sitzung.NeueKarriere();
        BueroMenue.Waehlen(1, 462);
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Casino);
        Random.InitState(7);
        Sitzung.Befehl("frames 5");
        return Game.getcurrentPlayer();
    }

    static string Ergebnis(string schirm) => new[] { "YOU WIN", "A DRAW", "DEALER WINS" }.FirstOrDefault(schirm.Contains);

    /// <summary>At the open black jack table: a stake, Hit and Stand; the round is settled on the
    /// account and costs one unit of the time budget.</summary>
    static void RundeSpielen(Nutzer n)
    {
        long konto = n.m_Konto;
        uint zeit = n.m_Zeitbudget;
        Sitzung.Klick("Einsatz +");
        long einsatz = konto - n.m_Konto;
        Assert.True(einsatz > 0);
        Sitzung.Klick("Hit");
        Sitzung.Klick("Stand");
        string ergebnis = null;
        Sitzung.Warten(() => (ergebnis = Ergebnis(Sitzung.Bildschirm())) != null);
        Assert.Equal(konto + (ergebnis == "YOU WIN" ? einsatz : ergebnis == "A DRAW" ? 0 : -einsatz), n.m_Konto);
        Assert.Equal(zeit - 1, n.m_Zeitbudget);
    }

    [Fact]
    public void BlackJackWirdMitHitUndStandGespieltUndVerrechnet()
    {
        Nutzer n = InsCasino();
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        Sitzung.Klick("Black Jack");
        Sitzung.Befehl("frames 200");                        // the camera moves, the table opens, the cards are dealt
        RundeSpielen(n);
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    [Fact]
    public void NachDemUeberkaufenZaehltStandDieRundeNichtNochEinmal()
    {
        Nutzer n = InsCasino();
        Sitzung.Klick("Black Jack");
        Sitzung.Befehl("frames 200");
        uint zeit = n.m_Zeitbudget;
        Sitzung.Klick("Einsatz +");
        long konto = n.m_Konto;
        for (int i = 0; i < 10 && Ergebnis(Sitzung.Bildschirm()) == null; i++) Sitzung.Klick("Hit");
        Assert.Contains("DEALER WINS", Sitzung.Bildschirm());
        Sitzung.Klick("Stand");                              // while the result shows
        Sitzung.Klick("Hit");
        Assert.Equal(zeit - 1, n.m_Zeitbudget);
        Assert.Equal(konto, n.m_Konto);
    }

    /// <summary>At the black jack table, the first round stood; the next deal made with the given seed.</summary>
    static Nutzer NaechstesGeben(int saat, out CardHand spielerHand)
    {
        Nutzer n = InsCasino();
        Sitzung.Klick("Black Jack");
        Sitzung.Befehl("frames 200");
        CardHand hand = spielerHand = GameObject.Find("playerHand").GetComponent<CardHand>();
        Card karte = hand.GetCards()[0];
        Sitzung.Klick("Stand");
        Sitzung.Warten(() => Ergebnis(Sitzung.Bildschirm()) != null);
        Random.InitState(saat);
        Sitzung.Warten(() => hand.GetCards()[0] != karte);
        return n;
    }

    [Fact]
    public void EinEinsatzWaehrendEinBlackJackDesGebensAngezeigtWirdGehtNichtVerloren()
    {
        Nutzer n = NaechstesGeben(24, out CardHand spielerHand);   // a blackjack, which ends its round at once
        Assert.True(spielerHand.IsBlackJack());
        long konto = n.m_Konto;
        Card karte = spielerHand.GetCards()[0];
        Sitzung.Klick("Einsatz +");                          // while its result shows
        Sitzung.Warten(() => spielerHand.GetCards()[0] != karte);   // the deal after it
        Assert.Equal(konto, n.m_Konto);
    }

    [Fact]
    public void NachDemTeilenZahltJedeGewonneneHandDenDoppeltenEinsatzIhrerHaelfte()
    {
        Nutzer n = NaechstesGeben(22, out _);                // two tens, and the dealer loses to both halves
        long konto = n.m_Konto;
        Sitzung.Klick("Einsatz +");
        long einsatz = konto - n.m_Konto;
        Sitzung.Klick("Split");                              // the same stake once more for the second hand
        Assert.Equal(konto - 2 * einsatz, n.m_Konto);
        Sitzung.Klick("Stand");
        Sitzung.Klick("Stand");
        Sitzung.Warten(() => Ergebnis(Sitzung.Bildschirm()) != null);
        Assert.Contains("YOU WIN", Sitzung.Bildschirm());
        Assert.Equal(konto + 2 * einsatz, n.m_Konto);
    }

    [Fact]
    public void EinBlackJackImErstenGebenBeiVerstecktemCasinoLaesstDenTischWeiterspielen()
    {
        // The career start loads the casino ahead, whose table deals at once and is hidden then;
        // seeded as the scene has loaded, that deal is a blackjack, which ends the round.
        CardHand spielerHand = null;
        System.Action geladen = () =>
        {
            if (spielerHand != null || Object.FindObjectOfType<BlackJack>() == null) return;
            spielerHand = GameObject.Find("playerHand").GetComponent<CardHand>();
            Random.InitState(25);
        };
        UnityEngine.StandIn.Player.AfterFrame += geladen;
        try { Sitzung.NeueKarriere(); }
        finally { UnityEngine.StandIn.Player.AfterFrame -= geladen; }
        Assert.True(spielerHand.IsBlackJack());
        Assert.False(spielerHand.gameObject.activeInHierarchy);   // the casino hidden
        Nutzer n = Game.getcurrentPlayer();
        BueroMenue.Waehlen(1, 462);
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Casino);
        Sitzung.Klick("Black Jack");
        Sitzung.Befehl("frames 200");
        RundeSpielen(n);
    }

    [Fact]
    public void RouletteZahltDieFarbeNachDerZahlDerDrehung()
    {
        Nutzer n = InsCasino();
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        Sitzung.Klick("Roulette");
        Sitzung.Befehl("frames 200");
        long konto = n.m_Konto;
        Vector3 rot = Camera.main.WorldToViewportPoint(new Vector3(-1f, -2f, 10f));   // the red field
        Sitzung.Befehl(System.FormattableString.Invariant($"clickat {rot.x * Screen.width} {(1f - rot.y) * Screen.height}"));
        long einsatz = konto - n.m_Konto;
        Assert.True(einsatz > 0);
        Sitzung.Klick("Drehen");
        RouletteHandler handler = Object.FindObjectOfType<RouletteHandler>();
        Sitzung.Warten(handler.IsPopUpOpen);
        int zahl = int.Parse(((UnityEngine.UI.Text)typeof(RouletteHandler).GetField("numberResultText", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(handler)).text);
        bool rotGewinnt = new[] { 1, 3, 5, 7, 9, 12, 14, 16, 18, 19, 21, 23, 25, 27, 30, 32, 34, 36 }.Contains(zahl);
        Assert.Equal(konto + (rotGewinnt ? einsatz : -einsatz), n.m_Konto);
        Sitzung.Klick("OK");
        Assert.Contains("Drehen", Sitzung.Bildschirm());
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    [Fact]
    public void DerAusgangDesCasinosFuehrtInsWohnzimmerZurueck()
    {
        Sitzung.NeueKarriere();
        Sitzung.Befehl("key LeftShift+LeftControl+Alpha2");  // the living room
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Wohnzimmer && !LoadClass.isLoading);
        BueroMenue.Waehlen(1, 462);
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Casino);
        Sitzung.Befehl("frames 5");
        Sitzung.Klick("Casino verlassen");
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Wohnzimmer);
    }

    [Fact]
    public void DieCasinotuerDesWohnzimmersLaesstDasKontoUnberuehrt()
    {
        Sitzung.NeueKarriere();
        long konto = Game.getcurrentPlayer().m_Konto;
        Sitzung.Befehl("clickat 480 350");                   // the office's door to the living room
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Wohnzimmer && !LoadClass.isLoading);
        Sitzung.Befehl("clickat 680 350");                   // the living room's door to the casino
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Casino);
        Sitzung.Befehl("frames 5");
        Assert.Equal(konto, Game.getcurrentPlayer().m_Konto);
    }

    [Fact]
    public void DieDatingNachrichtBietetIhreWahlUndDieZusageZeigtDiePartnerinInDerFamilie()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        n.m_NutzerHandy.GetDatingNachricht();                // what the 10 August brings
        PrivatTests.Menue(1, Sprache.Text(460));
        Assert.Contains("uibutton       1220   520   640    60  " + Sprache.TextHandy(135), Sitzung.Bildschirm());
        Sitzung.Klick(Sprache.TextHandy(135));               // the first answer: the date
        Assert.Contains(n.privatLeben.LP_Name + " " + Sprache.TextHandy(142), Sitzung.Bildschirm());
        Sitzung.Klick("Schließen");
        PrivatTests.Menue(1, Sprache.Text(202));              // the family
        Sitzung.Befehl("clickat 1000 125");                  // her tab
        Sitzung.Befehl("frames 5");
        Assert.Contains(n.privatLeben.LP_Name, Sitzung.Bildschirm());
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }

    [Fact]
    public void DieZehnAnrufeDerPartnerinBringenKeinenTrennungsanruf()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        n.privatLeben.LP_Nummer = 1;                         // a happy girlfriend
        n.privatLeben.LP_verheiratet = 1;
        n.privatLeben.setLPGlueck(90);
        for (int i = 0; i < 10; i++)
        {
            n.m_NutzerHandy.GetFreundinNachricht();          // what the 10th of January, April and August brings
            Assert.NotEqual(19, n.m_NutzerHandy.currentSMS); // not the breakup call (the leaving message's)
            PrivatTests.Menue(1, Sprache.Text(460));
            Sitzung.Klick(HandyManager.instance.sms[n.m_NutzerHandy.currentSMS].m_Antw1);   // the first answer
            Sitzung.Klick("Schließen");
        }
        Assert.Equal(1, n.privatLeben.LP_Nummer);
    }

    [Fact]
    public void DieEhefrauRuftAuchAn()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        n.privatLeben.LP_Nummer = 1;                         // married (the family's last step), no call had yet
        n.privatLeben.LP_verheiratet = 3;
        n.m_NutzerHandy.GetFreundinNachricht();              // what the 10th of January, April and August brings
        PrivatTests.Menue(1, Sprache.Text(460));
        Sitzung.Klick(HandyManager.instance.sms[n.m_NutzerHandy.currentSMS].m_Antw1);
        Sitzung.Klick("Schließen");
        Assert.Equal(1, n.privatLeben.LP_Nummer);
    }

    [Fact]
    public void DiePreisverleihungZeigtIhreTexte()
    {
        Sitzung.NeueKarriere();
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.Preisverleihung);   // as the season's end calls it
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Preisverleihung);
        Sitzung.Befehl("frames 600");
        Assert.Contains("uitext          460    60  1000    80", Sitzung.Bildschirm());
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }
}
