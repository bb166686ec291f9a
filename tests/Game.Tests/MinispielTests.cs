/*
 * Tests the casino minigames' payouts by building their components on fresh GameObjects, setting
 * private fields by reflection and calling the game's own methods; one test then runs the slot
 * machine inside the casino scene of a new career. Tests that build a CasinoPlayer set
 * Game.currentPlayer to 0, and Dispose puts back the value read when the class was constructed.
 * BueroMenue holds the shared steps that open the office's side menu with the tutorial off and its
 * click lock cleared before choosing a tab and an entry.
 */
using System;
using System.Linq;
using System.Reflection;
using Object = UnityEngine.Object;
using UnityEngine;
using Xunit;

/// <summary>The minigames' rules (black jack, roulette, slot machine), called on the game's classes.</summary>
public class MinispielTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this holds the current player from before that
    /// test; Dispose restores it so Spieler's change to 0 does not carry into later tests.
    /// </summary>
    readonly int nutzerVorher = Game.currentPlayer;

    public void Dispose()
    {
        Game.currentPlayer = nutzerVorher;
    }

    /// <summary>
    /// Looks the field up by name on the object's runtime type, public or not; a name not found
    /// makes GetField return null and SetValue then throws.
    /// </summary>
    static void Setze(object o, string feld, object wert) =>
        o.GetType().GetField(feld, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, wert);

    /// <summary>
    /// Every call makes its own GameObject, named after the component type, with one T added.
    /// </summary>
    static T Neu<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();

    /// <summary>A casino player on the local account (no game user chosen).</summary>
    static CasinoPlayer Spieler()
    {
        Game.currentPlayer = 0;
        CasinoPlayer spieler = Neu<CasinoPlayer>();
        Setze(spieler, "balanceText", new UnityEngine.UI.Text[0]);
        return spieler;
    }

    static Card Karte(int wert)
    {
        Card karte = Neu<Card>();
        karte.SetCardValue(wert);
        return karte;
    }

    static CardHand Hand(params int[] werte)
    {
        CardHand hand = Neu<CardHand>();
        foreach (int w in werte) hand.AddCard(Karte(w));
        // The bust flag is stored apart from the cards, so it is set here from the cards' value; a
        // hand built over 21 thus starts out bust.
        hand.SetBust(hand.IsHandBust());
        return hand;
    }

    [Fact]
    public void BlackJackAsseZaehlenEinsErstWennDieHandSonstUeberkauft()
    {
        // Two aces and a nine: one ace counts 11 and the other 1, so 11 + 1 + 9 = 21, not bust.
        CardHand hand = Hand(11, 11, 9);
        Assert.False(hand.IsBust());
        Assert.Equal(21, hand.GetCardsValue());
        // With a five, 11 + 1 + 9 + 5 = 25 would bust, so both aces count 1: 1 + 1 + 9 + 5 = 16.
        hand.AddCard(Karte(5));
        Assert.False(hand.IsHandBust());
        Assert.Equal(16, hand.GetCardsValue());
        // A ten more gives 26 even with both aces low, so the hand is bust.
        hand.AddCard(Karte(10));
        Assert.True(hand.IsHandBust());
        Assert.True(Hand(10, 11).IsBlackJack());
    }

    /// <summary>Plays out a round with the stake of 10 already placed (10 more for a split hand); returns the result and what the balance gained.</summary>
    static (BlackJack.Result, int) Runde(CardHand spielerHand, CardHand dealerHand, CardHand splitHand = null)
    {
        // The stake is taken before the balance is read at vorher, so the returned gain is the
        // payout alone: 20 for a won stake of 10, 10 for a draw.
        CasinoPlayer spieler = Spieler();
        BlackJackBets einsaetze = Neu<BlackJackBets>();
        Setze(einsaetze, "player", spieler);
        Assert.True(spieler.RemoveBalance(10));
        Setze(einsaetze, "bet", 10);
        // With a split hand, DoubleBet stakes another 10, which RemoveBalance's rule implies it
        // can only do while the balance covers it.
        if (splitHand != null) Assert.True(einsaetze.DoubleBet());   // a split stakes as much again for its hand
        BlackJack tisch = Neu<BlackJack>();
        Setze(tisch, "blackJackBets", einsaetze);
        Setze(tisch, "playerHand", spielerHand);
        Setze(tisch, "dealerHand", dealerHand);
        Setze(tisch, "splitHand", splitHand ?? Hand());
        int vorher = spieler.GetBalance();
        // GetResult is private, so it is called through reflection; it settles the hands and
        // credits the balance.
        var ergebnis = (BlackJack.Result)typeof(BlackJack).GetMethod("GetResult", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tisch, null);
        return (ergebnis, spieler.GetBalance() - vorher);
    }

    [Fact]
    public void BlackJackZahltDenDoppeltenEinsatzBeiSiegDenEinsatzBeiGleichstandUndNichtsBeiNiederlage()
    {
        // 20 beats 19; next, 12 wins because the dealer's 26 is bust.
        Assert.Equal((BlackJack.Result.WIN, 20), Runde(Hand(10, 10), Hand(10, 9)));
        Assert.Equal((BlackJack.Result.WIN, 20), Runde(Hand(10, 2), Hand(10, 6, 10)));
        Assert.Equal((BlackJack.Result.DRAW, 10), Runde(Hand(10, 8), Hand(9, 9)));
        // Both hands bust at 26: the player still loses and gets nothing back.
        Assert.Equal((BlackJack.Result.LOSE, 0), Runde(Hand(10, 6, 10), Hand(10, 6, 10)));
        Assert.Equal((BlackJack.Result.LOSE, 0), Runde(Hand(10, 7), Hand(10, 9)));
        CardHand split = Hand(10, 10);
        split.SetSplit(true);
        // The main hand draws 19 against 19 and returns 10, the split hand's 20 wins 20: 10 + 20 =
        // 30, reported as a win.
        Assert.Equal((BlackJack.Result.WIN, 30), Runde(Hand(10, 9), Hand(10, 9), split));
    }

    [Fact]
    public void CasinoEinsatzDarfDasGuthabenNichtUeberziehen()
    {
        CasinoPlayer spieler = Spieler();
        int guthaben = spieler.GetBalance();
        // One unit over the balance is refused and leaves it as it was; the exact balance is
        // allowed and leaves 0.
        Assert.False(spieler.RemoveBalance(guthaben + 1));
        Assert.Equal(guthaben, spieler.GetBalance());
        Assert.True(spieler.RemoveBalance(guthaben));
        Assert.Equal(0, spieler.GetBalance());
    }

    /// <summary>
    /// Builds a betting field with the given multiplier and one chip worth the stake; further
    /// fields are set from the name and value pairs.
    /// </summary>
    static T Wette<T>(int faktor, int einsatz, params (string, object)[] felder) where T : Field
    {
        T feld = Neu<T>();
        Setze(feld, "multiplicator", faktor);
        foreach (var (name, wert) in felder) Setze(feld, name, wert);
        Chip chip = Neu<Chip>();
        chip.chipValue = einsatz;
        feld.AddChip(chip);
        return feld;
    }

    static RouletteNumber Zahl(int zahl, RouletteColor farbe) => new RouletteNumber { number = zahl, color = farbe };

    [Fact]
    public void RouletteZahltJeWettartNurWennDieGewinnzahlSieTrifft()
    {
        Number siebzehn = Wette<Number>(36, 10, ("number", 17));
        Numbers reihe = Wette<Numbers>(12, 10, ("numbers", new[] { 16, 17, 18 }));
        ColorCollider rot = Wette<ColorCollider>(2, 10, ("color", RouletteColor.RED));
        OddAEven gerade = Wette<OddAEven>(2, 10, ("even", true));
        OddAEven ungerade = Wette<OddAEven>(2, 10, ("odd", true));
        Range erste = Wette<Range>(2, 10, ("min", 1), ("max", 18));

        Field[] felder = { siebzehn, reihe, rot, gerade, ungerade, erste };
        RouletteNumber r17 = Zahl(17, RouletteColor.RED);
        // On 17 red: straight 36 × 10 = 360, row 12 × 10 = 120, red, odd and 1 to 18 each 2 × 10 =
        // 20, even 0.
        Assert.Equal(new[] { 360, 120, 20, 0, 20, 20 }, felder.Select(f => f.GetProfit(r17)));
        RouletteNumber s18 = Zahl(18, RouletteColor.BLACK);
        // On 18 black: the row, even and 1 to 18 pay; the straight on 17, red and odd lose.
        Assert.Equal(new[] { 0, 120, 0, 20, 0, 20 }, felder.Select(f => f.GetProfit(s18)));
        // Zero: every outside bet loses.
        RouletteNumber null0 = Zahl(0, RouletteColor.GREEN);
        Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, felder.Select(f => f.GetProfit(null0)));
    }

    [Fact]
    public void RouletteSchreibtDieGewinneAllerTreffendenFelderGut()
    {
        CasinoPlayer spieler = Spieler();
        RouletteHandler handler = Neu<RouletteHandler>();
        Setze(handler, "player", spieler);
        Roulette roulette = Neu<Roulette>();
        Setze(roulette, "handler", handler);
        RouletteBets einsaetze = roulette.gameObject.AddComponent<RouletteBets>();
        Setze(einsaetze, "roulette", roulette);
        einsaetze.GetCurrentBets().Add(Wette<Number>(36, 10, ("number", 17)));
        einsaetze.GetCurrentBets().Add(Wette<ColorCollider>(2, 10, ("color", RouletteColor.BLACK)));
        einsaetze.GetCurrentBets().Add(Wette<ColorCollider>(2, 20, ("color", RouletteColor.RED)));
        int vorher = spieler.GetBalance();
        // The straight on 17 pays 360 and the red chip of 20 pays 40; the black chip pays nothing,
        // so 400 in all reaches the balance.
        Assert.Equal(400, einsaetze.CollectEarnings(Zahl(17, RouletteColor.RED)));
        Assert.Equal(vorher + 400, spieler.GetBalance());
    }

    static GewinnReihe Reihe(Feld.rollenStellung a, Feld.rollenStellung b, Feld.rollenStellung c)
    {
        // A win line of three reel positions, in the order given.
        GewinnReihe reihe = new GewinnReihe();
        reihe.m_Feld = new[] { new Feld(a), new Feld(b), new Feld(c) };
        return reihe;
    }

    [Fact]
    public void SpielautomatZahltDreiGleicheMitDemFaktorDesSymbols()
    {
        // Einsatz is static and shared by every line; with a stake of 10 the cherries' 20 is twice
        // the stake, up to 60 for the main prize.
        slotMachine.Einsatz = 10;
        var faktoren = new (Feld.rollenStellung, int)[] {
            (Feld.rollenStellung.kirsche, 20), (Feld.rollenStellung.banane, 30), (Feld.rollenStellung.apfel, 40),
            (Feld.rollenStellung.traube, 50), (Feld.rollenStellung.hauptgewinn, 60), (Feld.rollenStellung.zitrone, 0) };
        foreach (var (symbol, gewinn) in faktoren)
        {
            GewinnReihe reihe = Reihe(symbol, symbol, symbol);
            Assert.True(reihe.auswertungGewinn());
            // Three lemons count as a win but pay 0.
            Assert.Equal(gewinn, reihe.gewinnAusschuettung);
        }
        // Two of a kind do not win, whether the odd symbol is last or first.
        Assert.False(Reihe(Feld.rollenStellung.kirsche, Feld.rollenStellung.kirsche, Feld.rollenStellung.apfel).auswertungGewinn());
        Assert.False(Reihe(Feld.rollenStellung.apfel, Feld.rollenStellung.kirsche, Feld.rollenStellung.kirsche).auswertungGewinn());
    }

    // ---- The casino through the start: from the office's menu (private tab, casino door) to a table.

    static T Holen<T>(object o, string feld) =>
        (T)o.GetType().GetField(feld, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

    /// <summary>A new career, then the casino from the office's menu; returns the casino's table menu.</summary>
    static Menu InsCasino()
    {
        Sitzung.NeueKarriere();
        BueroMenue.Waehlen(1, 462);                           // private: the casino
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Casino);
        // Seeded once the casino has loaded, so the random draws from here on repeat on every run.
        UnityEngine.Random.InitState(7);
        Sitzung.Befehl("frames 5");
        return Object.FindObjectOfType<Menu>();
    }

    /// <summary>Clicks the screen point where the casino camera sees the world point.</summary>
    static void KlickAuf(Vector3 welt)
    {
        Vector3 p = Camera.main.WorldToViewportPoint(welt);
        // Viewport y counts from the bottom and clickat from the top, so it is flipped with 1 - y.
        Sitzung.Befehl(FormattableString.Invariant($"clickat {p.x * Screen.width} {(1f - p.y) * Screen.height}"));
    }

    [Fact]
    public void SpielautomatImCasinoStartetAmHebelUndZahltNachDemStillstandDerRollen()
    {
        Menu menue = InsCasino();
        Nutzer nutzer = Game.getcurrentPlayer();
        int fehler = UnityEngine.StandIn.Player.ExceptionCount;
        menue.StartSlotMachine();
        Sitzung.Befehl("frames 200");
        long konto = nutzer.m_Konto;
        uint zeit = nutzer.m_Zeitbudget;
        // Zeroed first, so a stake above 0 after the click shows that the lever set one.
        slotMachine.Einsatz = 0;
        KlickAuf(GameObject.Find("Slot_Machine_Lever_Player").transform.position);   // the lever
        Sitzung.Befehl("frames 1");
        Assert.True(slotMachine.Einsatz > 0);
        Assert.Equal(konto - slotMachine.Einsatz, nutzer.m_Konto);
        Sitzung.Warten(() => menue.AutomatPop.activeSelf);
        slotMachine automat = Object.FindObjectOfType<slotMachine>();
        // The account after the stake was taken, compared with the account after the payout.
        long gewinn = nutzer.m_Konto - (konto - slotMachine.Einsatz);
        // A spin pays nothing or 2 to 6 times the stake, the same multiples as the three-of-a-kind
        // payouts above.
        Assert.Contains(new long[] { 0, 2, 3, 4, 5, 6 }, f => f * slotMachine.Einsatz == gewinn);
        Assert.Contains(HF.FormatGTZ(gewinn, 0, false) + " €", Holen<UnityEngine.UI.Text>(automat, "profitText").text);
        Assert.Equal(zeit - 1, nutzer.m_Zeitbudget);
        Assert.Equal(fehler, UnityEngine.StandIn.Player.ExceptionCount);
    }
}

/// <summary>The office's side menu, as the user opens it.</summary>
static class BueroMenue
{
    /// <summary>With the tutorial switched off (as the settings dialog does): the menu, its tab
    /// (0 sport, 1 private, 2 statistics) and the entry with the text number.</summary>
    public static void Waehlen(int reiter, int text)
    {
        // Values that switch the tutorial off and unblock the screen, so the side menu takes
        // clicks.
        Einstellungen.instance.TTutorial = 99;
        TutorialDialog.SchirmBlocked = 0;
        Entsperren();
        Sitzung.Klick(Sprache.Text(24));
        Rect tab = Main_Grafik.instance.sideMenue.TopNavi.button[reiter].m_Pos;
        // Clicks the middle of the chosen tab's rectangle.
        Sitzung.Befehl(FormattableString.Invariant($"clickat {tab.x + tab.width / 2} {tab.y + tab.height / 2}"));
        // Five frames pass before the entry's text is clicked.
        Sitzung.Befehl("frames 5");
        Sitzung.Klick(Sprache.Text(text));
    }

    /// <summary>The menu's 0.3 s click lock is a static time stamp, which a fresh program starts at 0;
    /// it is cleared before the menu is opened (Sitzung.Starten clears it between tests).</summary>
    public static void Entsperren() =>
        typeof(Main_Grafik).GetField("KlickTime", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 0f);
}
