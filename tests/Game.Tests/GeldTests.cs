using System.Linq;
using Xunit;

/// <summary>The money rules: loans, shares, investments, insurance, all booked on the account.</summary>
public class GeldTests
{
    static Nutzer NeuerNutzer()
    {
        Sitzung.Starten();
        return new Nutzer();
    }

    [Fact]
    public void EinKreditWirdInZwoelfMonatsratenSamtZinsenGetilgt()
    {
        Nutzer n = NeuerNutzer();
        Kredit k = n.finanzen.getKredit(0);
        k.m_Zinssatz = 6;
        // as the credit dialog signs it: the sum on the account, the rate, then the amount
        n.EinnahmenVerrechnen(10000, Kalkulation.Kontobewegung.Kreditaufnahme, k.m_Name);
        k.RecalculateKredit(10000);
        k.m_Betrag = 10000;
        Assert.Equal(833u, k.m_Rate);
        Assert.Equal(1, n.finanzen.getBelieheneKreditAnzahl());

        for (int monat = 0; monat < 12; monat++) n.finanzen.Kreditabrechnung(n);

        // 9163 in eleven rates, the last takes the 837 left; interest each month on the balance
        Assert.Equal(-3900, n.m_Konto);
        Assert.Equal(0u, k.m_Betrag);
        Assert.Equal(12, k.m_Laufzeit);
        Assert.Equal(0, n.finanzen.getBelieheneKreditAnzahl());
    }

    [Fact]
    public void EinMinusAufDemKontoKostetImMonatEinZwoelftelDerJahreszinsen()
    {
        Nutzer n = NeuerNutzer();
        n.AusgabenVerrechnen(120000, Kalkulation.Kontobewegung.Geldanlage);
        n.Zinsberechnung();
        // the ECB rate 5 doubled: 10 % of 120000 a year, 1000 a month
        Assert.Equal(-121000, n.m_Konto);
    }

    [Fact]
    public void DieVorfaelligkeitsgebuehrIstDerAnteilDerRestzinsen()
    {
        Kredit k = new Kredit("Bank", 1, 50, 0);
        k.m_Betrag = 1200;
        k.m_Rate = 100;
        // interest on the falling balance: 12 + 11 + ... + 1 = 78, half of it
        Assert.Equal(39, k.getRueckzahlungsBetrag());
    }

    [Fact]
    public void DieVersicherungZahltNachSelbstbeteiligungUndWirdMonatlichAbgerechnet()
    {
        Nutzer n = NeuerNutzer();
        Versicherung v = n.finanzen.getVersicherung(2);
        int[] auszahlung = new int[4];
        for (int stufe = 0; stufe < 4; stufe++)
        {
            v.m_selbstbeteiligung = stufe;
            auszahlung[stufe] = v.berechneVersicherungsAuszahlung(1000);
        }
        Assert.Equal(new[] { 500, 700, 900, 1000 }, auszahlung);

        v.m_selbstbeteiligung = 0;
        v.abgeschlossen = 1;
        v.m_NextSelbstbeteiligung = 3;
        n.finanzen.Versicherungsabrechnung(n);
        // no salary: the least premium 10, doubled for no deductible
        Assert.Equal(3, v.m_selbstbeteiligung);
        Assert.Equal(20u, v.m_Rate);
        Assert.Equal(-20, n.m_Konto);
        Assert.Equal(1, v.abgerechnet);
    }

    [Fact]
    public void DieGebaeudeversicherungWirdMitAbgerechnet()
    {
        Nutzer n = NeuerNutzer();
        Versicherung haus = n.finanzen.getVersicherung(5);
        haus.abgeschlossen = 1;
        n.finanzen.Versicherungsabrechnung(n);
        Assert.Equal(-10, n.m_Konto);
        Assert.Equal(1, haus.abgerechnet);
    }

    [Fact]
    public void EineGeldanlageZahltMonatlichZinsenUndAmEndeDenBetragZurueck()
    {
        Nutzer n = NeuerNutzer();
        Anlage angebot = n.finanzen.getAnlageAngebot(1);
        n.AusgabenVerrechnen(12000, Kalkulation.Kontobewegung.Geldanlage, angebot.m_Name);
        angebot.m_Betrag = 12000;
        angebot.m_Zinssatz = 5;
        n.finanzen.GeldAnlegen(1);
        Assert.Equal(0u, angebot.m_Betrag);
        Assert.Equal(1, n.finanzen.getInvestierteAnlageAnzahl());

        for (int monat = 0; monat < 12; monat++) n.finanzen.Anlageabrechnung(n);

        // 600 a year, 50 a month, and the 12000 back after the twelfth month
        Assert.Equal(600, n.m_Konto);
        Assert.Equal(0, n.finanzen.getInvestierteAnlageAnzahl());
    }

    [Fact]
    public void AktienKaufUndVerkaufBuchenAufDasKonto()
    {
        Nutzer n = NeuerNutzer();
        Sponsor s = new Sponsor();
        s.m_Name = "Firma";
        s.sponsor_uid = 4711;
        s.m_Aktie.m_Kurs = 12.5f;
        Main.instance.GetSpielewelt().m_Firmen.m_Sponsoren.Add(s);

        Assert.False(n.aktien.KaufeAktien(4711, 10, n));
        Assert.Equal(0, n.m_Konto);
        Assert.Empty(n.aktien.Depot);

        n.EinnahmenVerrechnen(1000, Kalkulation.Kontobewegung.Vereinsgehalt);
        Assert.True(n.aktien.KaufeAktien(4711, 40, n));
        Assert.Equal(500, n.m_Konto);
        s.m_Aktie.m_Kurs = 20f;
        Assert.True(n.aktien.KaufeAktien(4711, 10, n));
        // one holding, bought at (40 x 12.5 + 10 x 20) / 50 = 14
        Assert.Equal(50u, n.aktien.m_Stueck[0]);
        Assert.Equal(14f, n.aktien.m_KaufKurs[0]);
        Assert.Equal(1000, n.aktien.getAktienWerte());

        Assert.True(n.aktien.VerkaufeAktien(4711, 50, n));
        Assert.Equal(1300, n.m_Konto);
        Assert.Empty(n.aktien.Depot);
    }

    [Fact]
    public void EinKreditWirdAmPCAufgenommen()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        long konto = n.m_Konto;
        PrivatTests.Menue(0, Sprache.Text(455));            // PC
        PrivatTests.Knopf(Sprache.Text(201));               // finances
        PrivatTests.Knopf(Sprache.Text(1442));              // credit: the first bank's offer
        UnityEngine.Rect leiste = PCDialog.GetInstance().Positions2[6];
        PrivatTests.KlickIn(new UnityEngine.Rect(leiste.x, leiste.yMax - 30, leiste.width, 30));   // the amount: half the limit
        PrivatTests.Knopf(Sprache.Text(1486));              // take it
        Assert.Equal(1, n.finanzen.getBelieheneKreditAnzahl());
        Kredit k = n.finanzen.getKredit(0);
        Assert.True(k.m_Betrag > 0);
        Assert.Equal(konto + k.m_Betrag, n.m_Konto);
    }

    [Fact]
    public void AktienWerdenAmPCGekauft()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        long konto = n.m_Konto;
        PrivatTests.Menue(0, Sprache.Text(455));            // PC
        PrivatTests.Knopf(Sprache.Text(201));               // finances
        PrivatTests.Knopf(Sprache.Text(1443));              // shares: the market, its first share
        PrivatTests.Knopf(Sprache.Text(1456));              // buy one
        Aktie aktie = Main.instance.GetSpielewelt().m_Firmen.m_Sponsoren[0].m_Aktie;
        Assert.Equal(aktie.sponsor_uid, Assert.Single(n.aktien.Depot).sponsor_uid);
        Assert.Equal(1u, n.aktien.m_Stueck[0]);
        Assert.Equal(konto - (long)aktie.m_Kurs, n.m_Konto);
        n.SetKontostand(0);
        PrivatTests.Knopf(Sprache.Text(1456));              // one more the cash can't pay: the notice, its OK inside it below the text
        HinweisDialog hinweis = Main_Grafik.instance.HinweisDialog;
        UnityEngine.Rect ok = UnityEngine.StandIn.Console.LastFrame.First(d => d.Kind == "button" && d.Text == Sprache.Text(175)).Rect;
        Assert.True(ok.xMin >= hinweis.SRect.xMin && ok.xMax <= hinweis.SRect.xMax && ok.yMin >= hinweis.m_Text.m_Pos.yMax && ok.yMax <= hinweis.SRect.yMax, ok.ToString());
    }

    [Fact]
    public void EinAngeklickterStopkursBehaeltSeineNachkommastelle()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        PrivatTests.Menue(0, Sprache.Text(455));            // PC
        PrivatTests.Knopf(Sprache.Text(201));               // finances
        PrivatTests.Knopf(Sprache.Text(1443));              // shares: the market, its first share
        PrivatTests.Knopf(Sprache.Text(1456));              // buy one, so a stop price can be set
        UnityEngine.Rect feld = PCDialog.GetInstance().Positions[31];   // the stop price
        PrivatTests.KlickIn(new UnityEngine.Rect(feld.xMax - feld.height, feld.y, feld.height, feld.height));   // its up arrow: 0.50 €
        PrivatTests.KlickIn(feld);                          // clicked into, nothing typed
        PrivatTests.Knopf(Sprache.Text(1454));              // set the stop price
        Assert.Equal(0.5f, n.aktien.m_KursStop[0]);
    }

    [Fact]
    public void DieJahresuebersichtZeigtDieGeldanlagen()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        PrivatTests.Menue(0, Sprache.Text(455));            // PC
        PrivatTests.Knopf(Sprache.Text(201));               // finances: the investments, the first offer
        PrivatTests.KlickIn(PCDialog.GetInstance().Positions2[26]);   // the amount: half the account
        PrivatTests.KlickIn(PCDialog.GetInstance().Positions2[28]);   // invest it
        int angelegt = n.finanzen.getInvestierteAnlageSumme();
        Assert.True(angelegt > 0);
        PrivatTests.Knopf(Sprache.Text(1444));              // balance sheet
        PrivatTests.Knopf(Sprache.Text(1460));              // the year's overview: the assets, investments last
        Assert.Contains(Sitzung.Bildschirm().Split('\n'), z => z.TrimEnd().EndsWith("\\n" + HF.FormatGTZ(angelegt) + " €"));
    }

    [Fact]
    public void DieBilanzZeigtEinnahmenUndAusgabenNebeneinander()
    {
        Sitzung.NeueKarriere();
        for (int i = 1; i <= 15; i++) Game.getcurrentPlayer().EinnahmenVerrechnen(i, Kalkulation.Kontobewegung.Vereinsgehalt);   // more bookings than the statement shows
        PrivatTests.Menue(0, Sprache.Text(455));            // PC
        PrivatTests.Knopf(Sprache.Text(201));               // finances
        PrivatTests.Knopf(Sprache.Text(1444));              // balance sheet: names, income, expenses, the statement beside
        var texte = UnityEngine.StandIn.Console.LastFrame.Where(d => d.Kind == "label" && d.Text.Split('\n').Length > 20).ToList();
        Assert.Equal(3, texte.Count);
        UnityEngine.Rect auszug = PCDialog.GetInstance().Positions[72];
        bool Ueber(UnityEngine.Rect a, UnityEngine.Rect b) => a.xMin < b.xMax && b.xMin < a.xMax && a.yMin < b.yMax && b.yMin < a.yMax;
        foreach (var t in texte)
        {
            // tall enough for its lines, apart from the other columns and the statement
            Assert.True(t.Rect.height >= t.Text.Split('\n').Length * 20, t.Rect.ToString());
            Assert.DoesNotContain(texte, u => u != t && Ueber(u.Rect, t.Rect));
            Assert.False(Ueber(auszug, t.Rect), t.Rect.ToString());
        }
        // the statement's scroll arrows on the screen, in its box, beside its rows
        UnityEngine.Rect box = PCDialog.GetInstance().Positions[74];
        var pfeile = UnityEngine.StandIn.Console.LastFrame.Where(d => d.Kind == "repeatbutton").ToList();
        Assert.Equal(2, pfeile.Count);
        Assert.All(pfeile, p => Assert.True(p.Rect.xMin >= auszug.xMax && p.Rect.xMax <= box.xMax && box.xMax <= UnityEngine.Screen.width, p.Rect.ToString()));
        string Zeilen() => string.Join("|", UnityEngine.StandIn.Console.LastFrame.Where(d => d.Rect.yMin >= auszug.yMin && d.Rect.xMin >= auszug.xMin && d.Rect.xMax <= auszug.xMax).Select(d => d.Text));
        string vorher = Zeilen();
        Sitzung.KlickMitte(pfeile[1].Rect);                // the down arrow scrolls
        Assert.NotEqual(vorher, Zeilen());
    }

    [Fact]
    public void DasKreditangebotNenntSeinenZinssatz()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        PrivatTests.Menue(0, Sprache.Text(455));            // PC
        PrivatTests.Knopf(Sprache.Text(201));               // finances
        PrivatTests.Knopf(Sprache.Text(1442));              // credit: the first bank's offer, names and values line by line
        var zeilen = UnityEngine.StandIn.Console.LastFrame.Where(d => d.Kind == "label" && d.Rect.y == PCDialog.GetInstance().Positions2[24].y)
            .OrderBy(d => d.Rect.x).Select(d => d.Text.Split('\n')).ToList();
        Assert.Equal(n.finanzen.getKredit(0).m_Zinssatz + "%", zeilen[1][0]);
        Assert.Equal("Zinssatz", zeilen[0][0]);
    }

    [Fact]
    public void DieKreditseiteZeigtEinNegativesVermoegenMitMinus()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        n.SetKontostand(-50000);                            // in debt
        PrivatTests.Menue(0, Sprache.Text(455));            // PC
        PrivatTests.Knopf(Sprache.Text(201));               // finances
        PrivatTests.Knopf(Sprache.Text(1442));              // credit: the customer's data beside, wealth among them
        Assert.True(n.GetVermoegen() < 0);
        UnityEngine.Rect feld = PCDialog.GetInstance().Positions2[18];
        Assert.Contains(UnityEngine.StandIn.Console.LastFrame, d => d.Kind == "label" && d.Rect == feld && d.Text == HF.FormatGTZ(n.GetVermoegen()));
        // The debt also makes the amount slider's limit negative: no label shows billions.
        Assert.DoesNotContain(UnityEngine.StandIn.Console.LastFrame, d => d.Text.Contains(Sprache.Text(1928)));
    }

    [Fact]
    public void ZumKarrierestartHatNochKeinVereinDauerkartenVerkauft()
    {
        Sitzung.NeueKarriere();                             // the leagues' start sets each club's ticket prices
        foreach (Liga liga in Game.getcurrentPlayer().m_Spielnation.m_Ligen)
            Assert.All(liga.m_Mannschaften, v => Assert.Equal(0, v.m_Bilanz.GetDauerkartenAnzahl()));
    }

    [Fact]
    public void EinPRTerminMitBeraterBrauchtNurDieVerbliebeneZeit()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        n.angestellte.m_Berater = Main.instance.GetSpielewelt().m_weltPersonal.m_Berater[0];
        PRTermin fanbesuch = n.m_nutzerZeitplanung.prTermine[6];   // the fans in the stadium: 12 hours, the adviser takes 9, on the 27th
        foreach (PRTermin termin in n.m_nutzerZeitplanung.prTermine) termin.geplant = 0;
        fanbesuch.geplant = 1;
        Assert.Equal(3, fanbesuch.calculateZeit());
        Sitzung.ZumTrainingsplatz();
        // The days run week by week (the club's match days by the ticker) until halt holds.
        System.Func<bool> vorspiel = () => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel;
        void Bis(System.Func<bool> halt)
        {
            for (int woche = 0; woche < 8 && !halt(); woche++)
            {
                bool weiter = kalender.weekStateMachine.isRunning();
                Sitzung.Warten(() => !LoadClass.isLoading);
                Sitzung.Befehl("frames 5");
                if (Sitzung.Bildschirm().Contains(Sprache.Text(175))) Sitzung.Klick(Sprache.Text(175));
                if (!weiter && n.m_TrainingsSpieler.checkKeinEinsatzEingestellt()) Sitzung.TrainingsplanSetzen();
                Sitzung.WocheSpielen(() => vorspiel() || halt(), weiter);
                while (vorspiel())
                {
                    Sitzung.TickerSpieltag();
                    Sitzung.WocheSpielen(() => vorspiel() || halt(), true);
                }
            }
        }
        Bis(() => kalender.getMonatstag() >= 20);
        n.m_Zeitbudget = 11;                                // short of the 12 hours; the 3 left fit beside a daily hour of skill training
        Bis(() => kalender.getMonatstag() > 27);
        Assert.Equal(1, fanbesuch.aktuellerMonatDurchgefuehrt);
    }

    [Fact]
    public void DieAuswertungDerPRTermineNenntDenVormonat()
    {
        Sitzung.NeueKarriere();
        PrivatTests.Menue(0, Sprache.Text(455));            // PC
        PrivatTests.Knopf(Sprache.Text(1380));              // PR and time
        PrivatTests.Knopf(Sprache.Text(1094));              // the evaluation, in July: June's
        Assert.Contains(Sprache.Text(1094) + " Juni", Sitzung.Bildschirm());
    }
}
