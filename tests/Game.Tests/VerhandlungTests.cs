/*
 * Tests contract negotiations in two ways. Some build Beraterverhandlung, Verhandlung and
 * Vereinsverhandlung objects directly, drive them through angebotUnterbreiten, Tick,
 * VertragAblehnen and VertragAkzeptieren, and check the counteroffer, the mood percentage and the
 * status. The others start a career through Sitzung, click through the office's side menu to
 * accept or refuse agent, sponsor, staff, club and loan offers, and then inspect the player's
 * Verhandlungen. The UI tests share one path: PrivatmenueImBuero opens the private menu page, and
 * KlickeKnopf and KlickAuf click by parsed screen text or by rectangle. Five frames run after each
 * click so that the next screen is drawn before it is read.
 */
using Xunit;

public class VerhandlungTests
{
    // The side menu's static state goes back to what a fresh program has (a career leaves the menu
    // open); Sitzung.Starten resets it for the next test.
    static void MenueZuruecksetzen()
    {
        // With MenueOpen false, the later click on Menü starts from a closed side menu.
        Main_Grafik.MenueOpen = false;
        // KlickTime is private and static, so it is reached by reflection with a null target; if
        // the field were renamed, GetField would return null and SetValue would throw a
        // NullReferenceException.
        typeof(Main_Grafik).GetField("KlickTime", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, 0f);
    }

    // An agent negotiation: the agent wishes 2000 a month and opens at 2600; the player's demand
    // starts as a copy of the opening offer.
    static Beraterverhandlung Beraterverhandlung(int wunsch = 2000, int angebot = 2600)
    {
        // The target contract holds the agent's wish; with the defaults it is 2000 a month.
        Beratervertrag ziel = new Beratervertrag();
        ziel.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, wunsch);
        // The opening offer, 2600 with the defaults, is what the agent puts on the table first.
        Beratervertrag einstieg = new Beratervertrag();
        einstieg.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, angebot);
        Beraterverhandlung verhandlung = new Beraterverhandlung();
        // The target is passed first and the opening second; the counteroffers in the tests below
        // are judged against both.
        verhandlung.InitVerhandlung(ziel, einstieg);
        return verhandlung;
    }

    /// <summary>
    /// Writes into the contract returned by getEigenerAngebotsVertrag; the tests expect the next
    /// angebotUnterbreiten to see the new value.
    /// </summary>
    static void Fordern(Verhandlung verhandlung, int gehalt) =>
        verhandlung.getEigenerAngebotsVertrag().setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, gehalt);

    static int Gehalt(Vertrag vertrag) => vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);

    /// <summary>
    /// With the defaults (wish 2000, opening 2600), a demand of 2300 lies between the two sums.
    /// </summary>
    [Fact]
    public void EinGegenangebotLiegtZwischenAngebotUndForderungUndKostetStimmung()
    {
        Beraterverhandlung verhandlung = Beraterverhandlung();
        Fordern(verhandlung, 2300);

        verhandlung.angebotUnterbreiten();

        int gegenangebot = Gehalt(verhandlung.getVertragspartnerAngebotsVertrag());
        // The counteroffer moves toward the demand but never reaches the opening: it stays between
        // 2300 and 2599.
        Assert.InRange(gegenangebot, 2300, 2599);
        // After a counteroffer, the player's own offer is set to the same sum, so the next round
        // starts from it.
        Assert.Equal(gegenangebot, Gehalt(verhandlung.getEigenerAngebotsVertrag()));
        Assert.True(verhandlung.getZufriedenheitsProzent() < 100);
        // A counteroffer costs mood, but the negotiation stays active.
        Assert.Equal(Verhandlung.Verhandlungsstatus.aktiv, verhandlung.getStatus());
    }

    [Fact]
    public void EineForderungZuGunstenDerGegenseiteWirdUebernommen()
    {
        Beraterverhandlung verhandlung = Beraterverhandlung();
        // A demand of 2700 is above the agent's own opening of 2600, so it favours him.
        Fordern(verhandlung, 2700);

        verhandlung.angebotUnterbreiten();

        // Such a demand is taken over unchanged as the agent's offer, and the mood rises above
        // 100.
        Assert.Equal(2700, Gehalt(verhandlung.getVertragspartnerAngebotsVertrag()));
        Assert.True(verhandlung.getZufriedenheitsProzent() > 100);
    }

    [Fact]
    public void EineForderungUnterDerHaelfteDesWunschesBrichtDieGarantieOhneGegenangebot()
    {
        // With a wish of 4000, half the wish is 2000; the demand of 1999 lies one below that.
        Beraterverhandlung verhandlung = Beraterverhandlung(4000, 5200);
        Fordern(verhandlung, 1999);

        verhandlung.angebotUnterbreiten();

        // No counteroffer comes: the agent's offer stays at the opening 5200, the mood stays at
        // exactly 100 and the negotiation stays active.
        Assert.Equal(5200, Gehalt(verhandlung.getVertragspartnerAngebotsVertrag()));
        Assert.Equal(100, verhandlung.getZufriedenheitsProzent());
        Assert.Equal(Verhandlung.Verhandlungsstatus.aktiv, verhandlung.getStatus());
    }

    [Fact]
    public void ZuHarteForderungenLassenDieVerhandlungScheitern()
    {
        Beraterverhandlung verhandlung = Beraterverhandlung();
        // The loop ends as soon as the status leaves aktiv, after at most 12 rounds. Each round
        // demands 1000, which is exactly half of the 2000 wish and so just above the threshold
        // tested above.
        for (int runde = 0; runde < 12 && verhandlung.getStatus() == Verhandlung.Verhandlungsstatus.aktiv; runde++)
        {
            Fordern(verhandlung, 1000);
            verhandlung.angebotUnterbreiten();
        }

        // Repeated hard demands drive the mood to zero or below, and the negotiation ends as
        // refused.
        Assert.Equal(Verhandlung.Verhandlungsstatus.abgelehnt, verhandlung.getStatus());
        Assert.True(verhandlung.getZufriedenheitsProzent() <= 0);
    }

    [Fact]
    public void GeduldGehtNachHoechstensElfGegenangebotenAus()
    {
        Beraterverhandlung verhandlung = Beraterverhandlung();
        int runden = 0;
        // The cap of 20 rounds keeps the loop finite if the status never changes.
        while (verhandlung.getStatus() == Verhandlung.Verhandlungsstatus.aktiv && runden < 20)
        {
            // A small step each round: the mood holds, only patience runs out.
            Fordern(verhandlung, Gehalt(verhandlung.getVertragspartnerAngebotsVertrag()) - 20);
            // For example, the first round demands 2580 against the opening of 2600; each later
            // round goes 20 below the latest counteroffer.
            verhandlung.angebotUnterbreiten();
            runden++;
        }

        Assert.Equal(Verhandlung.Verhandlungsstatus.abgelehnt, verhandlung.getStatus());
        // Patience allows between 9 and 11 counteroffers before refusal.
        Assert.InRange(runden, 9, 11);
    }

    [Fact]
    public void DieFristLaeuftNach180TicksAbAblehnenUndAnnehmenBeendenSofort()
    {
        // A plain Verhandlung with two empty agent contracts is enough to test the deadline.
        Verhandlung frist = new Verhandlung();
        frist.InitVerhandlung(new Beratervertrag(), new Beratervertrag());
        // After 179 ticks the negotiation is still active; the 180th tick refuses it.
        for (int i = 0; i < 179; i++) frist.Tick();
        Assert.Equal(Verhandlung.Verhandlungsstatus.aktiv, frist.getStatus());
        frist.Tick();
        Assert.Equal(Verhandlung.Verhandlungsstatus.abgelehnt, frist.getStatus());

        Verhandlung abgelehnt = new Verhandlung();
        abgelehnt.InitVerhandlung(new Beratervertrag(), new Beratervertrag());
        // Refusing ends the negotiation at once, with no tick needed.
        abgelehnt.VertragAblehnen();
        Assert.True(abgelehnt.istAbgelehnt());

        Verhandlung angenommen = new Verhandlung();
        angenommen.InitVerhandlung(new Beratervertrag(), new Beratervertrag());
        angenommen.VertragAkzeptieren();
        // The enum member is spelled akzteptiert.
        Assert.Equal(Verhandlung.Verhandlungsstatus.akzteptiert, angenommen.getStatus());
    }

    [Fact]
    public void DasGegenangebotDesVereinsZahltAlsHandgeldDasGehaltMalStufePlusZwei()
    {
        // The club must be set on both contracts; the opening copy gets the same Verein again
        // through its initializer.
        Vereinsvertrag ziel = new Vereinsvertrag { m_Verein = new Verein(null) };
        ziel.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, 10000);
        // The club's target: 10000 a month at signing fee level 2.
        ziel.setWert(VertragsWert.VertragsWertTyp.handgeldStufe, 2);
        Vereinsverhandlung verhandlung = new Vereinsverhandlung();
        verhandlung.InitVerhandlung(ziel, new Vereinsvertrag(ziel) { m_Verein = ziel.m_Verein });
        Fordern(verhandlung, 12000);
        // The player demands 12000 at level 4, above the target in both fields.
        verhandlung.getEigenerAngebotsVertrag().setWert(VertragsWert.VertragsWertTyp.handgeldStufe, 4);

        verhandlung.angebotUnterbreiten();

        Vertrag gegenangebot = verhandlung.getVertragspartnerAngebotsVertrag();
        int gehalt = Gehalt(gegenangebot);
        int stufe = gegenangebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
        // Both fields of the counteroffer fall between target and demand; the salary is strictly
        // above 10000.
        Assert.InRange(gehalt, 10001, 12000);
        Assert.InRange(stufe, 2, 4);
        // The signing fee is salary × (level + 2); for example, 11000 at level 3 gives 55000.
        Assert.Equal(gehalt * (stufe + 2), gegenangebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld));
    }

    [Fact]
    public void DieSpannenJederMarktwertklassePassenInDenVereinsvertrag()
    {
        // One empty contract supplies each field's allowed minimum and maximum for the checks.
        Vereinsvertrag vertrag = new Vereinsvertrag();
        void Spanne(VertragsWert.VertragsWertTyp typ, int min, int max, string klasse)
        {
            VertragsWert feld = vertrag.getFeld(typ);
            Assert.True(min <= max, klasse + " " + typ + ": min " + min + " > max " + max);
            // The CSV maximum may exceed the field's maximum by one; for example, a field with
            // maximum 5 accepts a CSV maximum of 6.
            Assert.True(min >= feld.getMinWert() && max <= feld.getMaxWert() + 1, klasse + " " + typ + ": " + min + ".." + max + " liegt nicht in " + feld.getMinWert() + ".." + feld.getMaxWert());
        }
        // The ten market-value classes are numbered 0 to 9.
        for (int klasse = 0; klasse < 10; klasse++)
        {
            // readSpielerCSV overwrites static fields of the reader, so it must run before each
            // class's reads.
            VereinsvertragCSVReader.readSpielerCSV(klasse);
            string k = "Klasse " + klasse;
            Spanne(VertragsWert.VertragsWertTyp.laufzeit, VereinsvertragCSVReader.vereinMinLaufzeit, VereinsvertragCSVReader.vereinMaxLaufzeit, k);
            Spanne(VertragsWert.VertragsWertTyp.monatlicheGSumme, VereinsvertragCSVReader.vereinMinGSumme, VereinsvertragCSVReader.vereinMaxGSumme, k);
            Spanne(VertragsWert.VertragsWertTyp.spielPraemie, VereinsvertragCSVReader.vereinMinSpielPrm, VereinsvertragCSVReader.vereinMaxSpielPrm, k);
            Spanne(VertragsWert.VertragsWertTyp.handgeldStufe, VereinsvertragCSVReader.vereinMinHandgeld, VereinsvertragCSVReader.vereinMaxHandgeld, k);
            Spanne(VertragsWert.VertragsWertTyp.kontPokPraem, VereinsvertragCSVReader.vereinMinKontPokalPrm, VereinsvertragCSVReader.vereinMaxKontPokalPrm, k);
            Spanne(VertragsWert.VertragsWertTyp.aufstiegPraem, VereinsvertragCSVReader.vereinMinAufstiegPrm, VereinsvertragCSVReader.vereinMaxAufstiegPrm, k);
            Spanne(VertragsWert.VertragsWertTyp.freigabeStufe, VereinsvertragCSVReader.vereinMinFreigabeStufe, VereinsvertragCSVReader.vereinMaxFreigabeStufe, k);
        }
    }

    // ---- The jobs through the start ----

    static Nutzer Nutzer => Game.getcurrentPlayer();

    /// <summary>A new career in the office, the side menu open on its private page.</summary>
    static void PrivatmenueImBuero()
    {
        Sitzung.NeueKarriere();
        // The static menu state is reset after the career starts and before the first menu click.
        MenueZuruecksetzen();
        Sitzung.Klick(Sprache.Text(24));                    // Menü
        Sitzung.Befehl("clickat 1100 25");                  // its second page: private
        Sitzung.Befehl("frames 5");
    }

    /// <summary>Clicks the drawn button whose text contains text (a label of the same text may come first).</summary>
    static void KlickeKnopf(string text)
    {
        // Each screen line is split into kind, x, y and further fields; only lines whose kind is
        // button are taken.
        foreach (string zeile in Sitzung.Bildschirm().Split('\n'))
        {
            string[] teile = zeile.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
            // The whole line is searched for the text, so the first button whose line contains it
            // is clicked. More than four parts make sure x and y are present.
            if (teile.Length > 4 && teile[0] == "button" && zeile.Contains(text))
            {
                // A 1×1 rectangle at the button's top-left corner; KlickAuf then clicks 5 px
                // inside it.
                KlickAuf(new UnityEngine.Rect(float.Parse(teile[1]), float.Parse(teile[2]), 1, 1));
                return;
            }
        }
        // The exception message carries the whole screen dump so that a failure shows what was
        // drawn.
        throw new System.InvalidOperationException("no button " + text + "\n" + Sitzung.Bildschirm());
    }

    /// <summary>A new career in the office, the side menu's private page: the first agent offered hired.</summary>
    static void BeraterEinstellen()
    {
        PrivatmenueImBuero();
        Sitzung.Klick(Sprache.Text(468));                   // Personal
        KlickeKnopf(Sprache.Text(346));                     // the agents' page
        // The card's rectangle comes from the page's own Positions, so the click follows the
        // layout.
        KlickAuf(Buero_BeraterAngebote.GetInstance().Positions[1]);   // the first card: its negotiation
        Sitzung.Klick(Sprache.Text(1775));                  // OK: accept
    }

    static void KlickAuf(UnityEngine.Rect r)
    {
        // Clicks 5 px right of and below the rectangle's corner, so the target must be wider and
        // taller than 5 px. Five frames then let the screen redraw.
        Sitzung.Befehl("clickat " + (r.x + 5) + " " + (r.y + 5));
        Sitzung.Befehl("frames 5");
    }

    [Fact]
    public void ZumStartWirdDasAngenommeneVereinsangebotDerVereinsvertrag()
    {
        Sitzung.NeueKarriere();

        // The career's club contract, which was accepted at the start.
        Vereinsvertrag vertrag = (Vereinsvertrag)Nutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
        Assert.Same(Nutzer.m_SpielVerein, vertrag.m_Verein);
        Assert.True(vertrag.istGueltig());
        // At the start, the remaining seasons equal the full term.
        Assert.Equal(vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit), vertrag.m_RestLaufzeitSaisons);
        int gehalt = Gehalt(vertrag);
        int stufe = vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
        // No signing fee at level 0; otherwise salary × (level + 2). For example, 3000 at level 1
        // gives 9000.
        Assert.Equal(stufe == 0 ? 0 : gehalt * (stufe + 2), vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld));
        // The continental cup bonus is always larger than the match bonus.
        Assert.True(vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem) > vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie));
    }

    [Fact]
    public void DieAngeboteZumKarrierestartLiegenInDenSpannenIhrerDateien()
    {
        Sitzung.NeueKarriere();
        Verhandlungen v = Nutzer.m_Verhandlungen;
        // A new career has at least one agent offer and one sponsor offer.
        Assert.True(v.countAktiveBeraterverhandlungen() > 0 && v.countSponsorverhandlungen() > 0);
        // Each agent applies once, at most six of them (the screen shows six cards).
        Assert.InRange(v.countAktiveBeraterverhandlungen(), 1, 6);
        // The agent offers are walked until getBeraterverhandlung returns null.
        for (int i = 0; v.getBeraterverhandlung(i) != null; i++)
        {
            Beraterverhandlung verhandlung = v.getBeraterverhandlung(i);
            Vertrag ziel = verhandlung.getVertragspartnerZielvertrag();
            // Loads the CSV ranges for the agent's competence level into static fields of the
            // reader; they must be loaded before the checks below.
            BeratervertragCSVReader.readBeraterCSV((int)((Beratervertrag)ziel).m_Berater.getKompetenzStufe());
            Assert.InRange(ziel.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit), BeratervertragCSVReader.minLaufzeitBerater, BeratervertragCSVReader.maxLaufzeitBerater);
            Assert.InRange(ziel.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld), BeratervertragCSVReader.minAnteilHandBerater, BeratervertragCSVReader.maxAnteilHandBerater);
            Assert.InRange(ziel.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent), BeratervertragCSVReader.minKuendigungProzentBerater, BeratervertragCSVReader.maxKuendigungProzentBerater);
            // The agent opens above his wish: the negotiation starts from the higher demand.
            Assert.True(Gehalt(verhandlung.getVertragspartnerAngebotsVertrag()) >= Gehalt(ziel));
        }
        for (int i = 0; i < v.countSponsorverhandlungen(); i++)
        {
            Sponsorvertrag angebot = v.getSponsorverhandlung(i).getSponsorvertrag();
            // Sponsor ranges are loaded per offer from the sponsor's Finanzstatus.
            SponsorvertragCSVReader.readSponsorCSV(angebot.m_Sponsor.m_Finanzstatus);
            Assert.InRange(angebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit), SponsorvertragCSVReader.sponsorMinLaufzeit, SponsorvertragCSVReader.sponsorMaxLaufzeit);
            Assert.InRange(angebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine), SponsorvertragCSVReader.sponsorMinZeitFuerTermine, SponsorvertragCSVReader.sponsorMaxZeitFuerTermine);
        }
    }

    [Fact]
    public void EinAngenommenesSponsorangebotBelegtEinenSponsorplatz()
    {
        PrivatmenueImBuero();
        Sitzung.Klick(Sprache.Text(445));                   // Sponsorenangebote
        // Index 1 is the second offer, which is the card at Positions[5].
        Sponsorverhandlung verhandlung = Nutzer.m_Verhandlungen.getSponsorverhandlung(1);
        // The sum is taken before the dialog opens, so it can be compared after acceptance.
        int angebot = Gehalt(verhandlung.getVertragspartnerAngebotsVertrag());

        KlickAuf(Buero_SponsorAngebote.GetInstance().Positions[5]);   // the second card: its negotiation
        Assert.Contains(Sprache.Text(1779) + " " + verhandlung.getVertragsname(), Sitzung.Bildschirm());
        Sitzung.Klick(Sprache.Text(1775));                  // OK: accept

        // A career starts with five free sponsor slots (see the refusal test below); acceptance
        // takes one of them.
        Assert.Equal(4, Nutzer.m_Verhandlungen.getFreieSponsorvertragSlots());
        Assert.Equal(angebot, Gehalt(Nutzer.m_Verhandlungen.getFirstSponsorvertrag()));
        Assert.Equal(Verhandlung.Verhandlungsstatus.akzteptiert, verhandlung.getStatus());
    }

    /// <summary>The sponsor offers in the office, the negotiation with the second card's sponsor open.</summary>
    static Sponsorverhandlung SponsorverhandlungOffen()
    {
        PrivatmenueImBuero();
        Sitzung.Klick(Sprache.Text(445));                   // Sponsorenangebote
        // Index 1 is the second card, the same one as in the accept test above.
        KlickAuf(Buero_SponsorAngebote.GetInstance().Positions[5]);   // the second card: its negotiation
        return Nutzer.m_Verhandlungen.getSponsorverhandlung(1);
    }

    [Fact]
    public void DerBeraterHebtDieGarantiesummeDesSponsorsNurUmSeinenSpielraum()
    {
        // An agent must be hired so that the agent button exists in the sponsor dialog.
        BeraterEinstellen();
        Sitzung.Klick(Sprache.Text(445));                   // Sponsorenangebote
        KlickAuf(Buero_SponsorAngebote.GetInstance().Positions[5]);   // the second card: its negotiation
        Sponsorverhandlung verhandlung = Nutzer.m_Verhandlungen.getSponsorverhandlung(1);
        // The sponsor's target sum before the agent's action, used as the lower bound.
        int ziel = Gehalt(verhandlung.getVertragspartnerZielvertrag());

        Sitzung.Klick(Sprache.Text(1777));                  // the agent negotiates

        // The sponsor's target sum, raised by the agent's margin (a quarter, as the settings give it), his share and bonus.
        int angebot = Gehalt(verhandlung.getVertragspartnerAngebotsVertrag());
        // Integer division gives the upper bound; for example, a target of 10000 allows up to
        // 15000.
        Assert.InRange(angebot, ziel, ziel * 3 / 2);
        Assert.Contains(HF.FormatGTZ(angebot, 0, false) + " €", Sitzung.Bildschirm());
    }

    [Fact]
    public void EineHoehereSponsorforderungBringtEinGegenangebot()
    {
        Sponsorverhandlung verhandlung = SponsorverhandlungOffen();
        int angebot = Gehalt(verhandlung.getVertragspartnerAngebotsVertrag());
        // The demand's salary field: its "more" button right of the shown amount.
        string betrag = HF.FormatGTZ(angebot, 0, false) + " €";
        // Looks for a label at x 1592 that ends with the offered amount.
        foreach (string zeile in Sitzung.Bildschirm().Split('\n'))
        {
            string[] t = zeile.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
            if (t.Length > 4 && t[0] == "label" && t[1] == "1592" && zeile.EndsWith(betrag))
                KlickAuf(new UnityEngine.Rect(float.Parse(t[1]) + float.Parse(t[3]) + 1, float.Parse(t[2]), 1, 1));
        }
        int forderung = Gehalt(verhandlung.getEigenerAngebotsVertrag());
        // The click must have raised the demand above the offer.
        Assert.True(forderung > angebot);

        Sitzung.Klick(Sprache.Text(1776));                  // Unterbreiten

        int gegenangebot = Gehalt(verhandlung.getVertragspartnerAngebotsVertrag());
        // The sponsor's counteroffer lies between its old offer and the player's demand, and is
        // shown on screen.
        Assert.InRange(gegenangebot, angebot, forderung);
        Assert.Contains(HF.FormatGTZ(gegenangebot, 0, false) + " €", Sitzung.Bildschirm());
        Assert.True(verhandlung.getZufriedenheitsProzent() < 100);
    }

    [Fact]
    public void EinAbgelehntesSponsorangebotVerschwindet()
    {
        Sponsorverhandlung verhandlung = SponsorverhandlungOffen();

        Sitzung.Klick(Sprache.Text(272));                   // Ablehnen

        Assert.Equal(Verhandlung.Verhandlungsstatus.abgelehnt, verhandlung.getStatus());
        // After refusal the sponsor's name no longer appears on the screen.
        Assert.DoesNotContain(verhandlung.getVertragsname(), Sitzung.Bildschirm());
        // All five sponsor slots stay free after a refusal.
        Assert.Equal(5, Nutzer.m_Verhandlungen.getFreieSponsorvertragSlots());
    }

    [Fact]
    public void NachDemEndeDesErstenSponsorvertragsZeigtDieMappeDenZweiten()
    {
        // Buero.Oeffnen returns the career's player with the sponsor offers page shown.
        Nutzer n = Buero.Oeffnen(1, 445);                   // Sponsorenangebote
        Verhandlungen v = n.m_Verhandlungen;
        // Both sponsor contracts are set directly, without clicking through the dialogs.
        v.setSponsorVertrag(v.getSponsorverhandlung(0).getSponsorvertrag());
        Sponsorvertrag zweiter = v.getSponsorverhandlung(1).getSponsorvertrag();
        v.setSponsorVertrag(zweiter);
        Buero.Menue(2, 442);                                // the sponsor folder
        Sitzung.KlickMitte(Buero_SponsorVertraege.GetInstance().sponsorWappenButtons[1].m_PosGedreht);   // the second sponsor's tab
        // The string holds a backslash followed by n, not a line break, so it matches within a
        // single line of the screen dump.
        Assert.Contains(Sprache.Text(1984) + "\\n" + zweiter.m_Sponsor.m_Name, Sitzung.Bildschirm());
        Sitzung.KlickMitte(Buero_SponsorVertraege.GetInstance().Positions[1]);   // closed
        ((Sponsorvertrag)v.getSponsorvertrag(0)).m_RestLaufzeitMonate = 1;
        v.SponsorlaufzeitVerkuerzen();                      // the month's end: the first contract runs out

        Buero.Menue(2, 442);                                // the sponsor folder

        // Opening the folder again must raise no new errors.
        Assert.Equal(0, Buero.NeueFehler);
        Assert.Contains(Sprache.Text(1984) + "\\n" + zweiter.m_Sponsor.m_Name, Sitzung.Bildschirm());
    }

    [Fact]
    public void EinAngenommenerBeraterWirdEingestellt()
    {
        PrivatmenueImBuero();
        Sitzung.Klick(Sprache.Text(468));                   // Personal
        KlickeKnopf(Sprache.Text(346));                     // the agents' page
        // The offer is read before the click, so the hired contract can be checked by identity.
        Beraterverhandlung verhandlung = Nutzer.m_Verhandlungen.getBeraterverhandlung(0);
        Beratervertrag angebot = verhandlung.getBeratervertrag();

        KlickAuf(Buero_BeraterAngebote.GetInstance().Positions[1]);   // the first card: its negotiation
        Assert.Contains(Sprache.Text(1779) + " " + verhandlung.getVertragsname(), Sitzung.Bildschirm());
        Sitzung.Klick(Sprache.Text(1775));                  // OK: accept

        Assert.Same(angebot.m_Berater, Nutzer.angestellte.m_Berater);
        Assert.Same(angebot, Nutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.beratervertrag));
        // The term is held in seasons and the agent's remainder in months; for example, a term of
        // 2 gives 24.
        Assert.Equal(angebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12, Nutzer.angestellte.m_Berater.m_RestLaufzeitMonate);
    }

    [Fact]
    public void DieVerlaengerungDesBeratersStelltDenAbgesagtenFitnesstrainerNichtEin()
    {
        PrivatmenueImBuero();
        // The agent is hired directly through setVertrag, with false as its third argument.
        Nutzer.m_Verhandlungen.setVertrag(Vertrag.VertragsTyp.beratervertrag, Nutzer.m_Verhandlungen.getBeraterverhandlung(0).getBeratervertrag(), false);   // an agent hired
        Sitzung.Klick(Sprache.Text(468));                   // Personal
        KlickeKnopf(Sprache.Text(347));                     // the fitness trainers' page
        KlickAuf(Buero_BeraterAngebote.GetInstance().Positions[1]);   // the first card: the offer's question
        // The fitness trainer's question is answered no before the agent's contract is extended;
        // the assertion checks that the later yes does not hire that trainer.
        Sitzung.Klick(Sprache.Text(370));                   // no
        int laufzeit = Nutzer.angestellte.m_Berater.m_RestLaufzeitMonate;
        // The hired agent's card is at Positions[6].
        KlickAuf(Buero_BeraterAngebote.GetInstance().Positions[6]);   // the hired agent
        KlickeKnopf(Sprache.Text(345));                     // extend his contract
        Sitzung.Klick(Sprache.Text(175));                   // yes

        Assert.True(Nutzer.angestellte.m_Berater.m_RestLaufzeitMonate > laufzeit);
        Assert.Null(Nutzer.angestellte.m_FitnessTrainer);
    }

    [Fact]
    public void ZumSaisonstartKommtDasHandgeldEinmalUndDerBeraterNimmtSeinenAnteil()
    {
        BeraterEinstellen();
        Beratervertrag berater = (Beratervertrag)Nutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.beratervertrag);
        int anteil = berater.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld);
        // The two shares differ, so the expected cost shows which one Saisonstart applies.
        Assert.NotEqual(anteil, berater.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme));
        // A contract with another club of the league for the next season, 100000 as signing fee.
        Vereinsvertrag naechster = new Vereinsvertrag();
        // Any club of the player's league other than his own.
        naechster.m_Verein = Nutzer.m_Spielliga.m_Mannschaften.Find(v => v != Nutzer.m_SpielVerein);
        naechster.setWert(VertragsWert.VertragsWertTyp.handgeld, 100000);
        // The next season's contract lives in a private field, so it is set by reflection.
        typeof(Verhandlungen).GetField("m_NextSeasonVereinsvertrag", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(Nutzer.m_Verhandlungen, naechster);
        uint vorher = Nutzer.kalkulation.m_Ausgaben[(int)Kalkulation.Ausgaben.Beraterkosten];
        long konto = Nutzer.m_Konto;

        Nutzer.m_Verhandlungen.Saisonstart();               // on 1 July, in the first transfer window

        Assert.Same(naechster, Nutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag));
        // Integer percentage: with a share of 10, 100000 × 10 / 100 adds 10000 to the agent's
        // costs.
        Assert.Equal(vorher + 100000 * anteil / 100, Nutzer.kalkulation.m_Ausgaben[(int)Kalkulation.Ausgaben.Beraterkosten]);
        // The account gains the fee less the agent's share, 90000 in that example, and only once.
        Assert.Equal(konto + 100000 - 100000 * anteil / 100, Nutzer.m_Konto);   // the fee booked once
    }

    [Fact]
    public void EinVereinsangebotNachDerErstenWocheWirdImBueroZumNeuenVereinsvertrag()
    {
        Sitzung.NeueKarriere();
        Verein alterVerein = Nutzer.m_SpielVerein;
        // The week's end brings a club's offer in the transfer window: a club near the new
        // player's strength (the world's third league).
        Sitzung.ZumTrainingsplatz();
        Sitzung.WocheSpielen();
        // The newest club negotiation is the offer that the week's end produced.
        Vereinsverhandlung verhandlung = Nutzer.m_Verhandlungen.getLatestVereinsverhandlung();
        Verein neuerVerein = ((Vereinsvertrag)verhandlung.getVertragspartnerZielvertrag()).m_Verein;
        Assert.NotSame(alterVerein, neuerVerein);

        Sitzung.Klick(Sprache.Text(55));                    // from the training pitch to the dressing room
        Sitzung.Befehl("frames 60");
        // Returning from the training pitch leaves the side menu's static state set, so it is
        // reset again here.
        MenueZuruecksetzen();
        Sitzung.Klick(Sprache.Text(24));                    // Menü
        Sitzung.Befehl("clickat 1100 25");                  // its private page
        Sitzung.Befehl("frames 5");
        Sitzung.Klick(Sprache.Text(446));                   // Vereinsangebote: the newest offer
        Assert.Contains(neuerVerein.m_Name, Sitzung.Bildschirm());
        Sitzung.Klick(Sprache.Text(1835));                  // negotiate
        Sitzung.Klick(Sprache.Text(1775));                  // OK: accept

        Assert.Same(neuerVerein, Nutzer.m_SpielVerein);
        Assert.Same(neuerVerein, ((Vereinsvertrag)Nutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag)).m_Verein);
        // The player moves from the old club's squad into the new one's.
        Assert.Contains(Nutzer.m_NutzerSpieler, neuerVerein.m_mannschaft.m_Kader);
        Assert.DoesNotContain(Nutzer.m_NutzerSpieler, alterVerein.m_mannschaft.m_Kader);
    }

    [Fact]
    public void EinAngenommenesVereinsangebotLaeuftSeineGanzeLaufzeit()
    {
        Sitzung.NeueKarriere();
        Sitzung.ZumTrainingsplatz();
        Sitzung.WocheSpielen();                             // the week's end brings a club's offer
        Sitzung.Klick(Sprache.Text(55));                    // to the dressing room
        Sitzung.Befehl("frames 60");
        MenueZuruecksetzen();
        Sitzung.Klick(Sprache.Text(24));                    // Menü
        Sitzung.Befehl("clickat 1100 25");                  // its private page
        Sitzung.Befehl("frames 5");
        Sitzung.Klick(Sprache.Text(446));                   // Vereinsangebote
        Sitzung.Klick(Sprache.Text(1835));                  // negotiate
        Sitzung.Klick(Sprache.Text(1775));                  // OK: accept

        Vereinsvertrag vertrag = (Vereinsvertrag)Nutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
        Assert.Same(Nutzer.m_SpielVerein, vertrag.m_Verein);
        // The accepted contract starts with its full term remaining.
        Assert.Equal(vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit), vertrag.m_RestLaufzeitSaisons);
    }

    [Fact]
    public void DieAngebotsuebersichtZeigtAuchDasElfteAngebotDerSaison()
    {
        Sitzung.NeueKarriere();
        Verhandlungen v = Nutzer.m_Verhandlungen;
        // Offers come and go over a season: ten offers, each withdrawn again, then an eleventh.
        for (int i = 0; i < 11; i++)
        {
            // Each key press creates one club offer; two frames let the game handle it.
            Sitzung.Befehl("key LeftShift+LeftControl+V");  // the game's key for a club's offer
            Sitzung.Befehl("frames 2");
            Vereinsverhandlung angebot = v.getLatestVereinsverhandlung();
            angebot.m_bereitsGesehen = true;
            // The first ten are removed by name, so only the eleventh stays in the list.
            if (i < 10) v.entferneVereinsverhandlung(angebot.getVertragsname());
        }
        string verein = v.getLatestVereinsverhandlung().getVertragsname();

        // The overview must list that eleventh offer as a button.
        Buero.Menue(2, 452);                                // Statistik: the offers' overview

        Assert.Contains(UnityEngine.StandIn.Console.LastFrame, d => d.Kind == "button" && d.Text == verein);
    }

    /// <summary>A Bundesliga club chosen, where the player is not good enough: after the first week a
    /// club (of the 3. Liga) offers a loan; its letter on the office's desk (hotspot 17) opened.</summary>
    static void LeihbriefOeffnen()
    {
        // The true argument gives the Bundesliga club that the summary describes.
        Sitzung.NeueKarriere(true);
        Sitzung.ZumTrainingsplatz();
        Sitzung.WocheSpielen();
        Sitzung.Klick(Sprache.Text(55));                    // to the office
        // The office must have finished loading before the letter's place is clicked.
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero && !LoadClass.isLoading);
        Sitzung.Befehl("clickat 1080 750");
        Sitzung.Befehl("frames 30");
    }

    /// <summary>The loan letter opened (LeihbriefOeffnen), its question answered (Zustimmen, Ablehnen or
    /// Abbrechen) and the letter's place on the desk clicked once more: what shows then.</summary>
    static string LeihfrageBeantworten(string antwort)
    {
        // Each answer starts from a fresh career and a freshly opened letter.
        LeihbriefOeffnen();
        Sitzung.Klick(Sprache.Text(1835));                  // the loan's question
        Sitzung.Klick(antwort);
        // The second click on the letter's place shows what remains on the desk.
        Sitzung.Befehl("clickat 1080 750");                 // the letter once more
        Sitzung.Befehl("frames 30");
        return Sitzung.Bildschirm();
    }

    [Fact]
    public void NachAbbrechenDerLeihfrageZeigtDerLeihbriefWiederDasAngebot()
    {
        // Cancelling leaves the offer in place: its question shows again, and the cancel button is
        // gone.
        string schirm = LeihfrageBeantworten("Abbrechen");

        Assert.Contains(Sprache.Text(1835), schirm);
        Assert.DoesNotContain("Abbrechen", schirm);
    }

    [Fact]
    public void NachAblehnenDerLeiheLiegtKeinLeihbriefMehrAufDemSchreibtisch()
    {
        // After refusal, the question no longer shows.
        Assert.DoesNotContain(Sprache.Text(1835), LeihfrageBeantworten("Ablehnen"));
    }

    [Fact]
    public void NachZusageDerLeiheSpieltDerSpielerInDerLigaDesLeihvereins()
    {
        // The loan taken in the letter: the league (and its nation) are the loan club's, as a
        // career loaded during the loan has them, so the match paper finds his match days.
        LeihfrageBeantworten("Zustimmen");

        // The league is looked up from the loan club's ID, and the player's league must be that
        // same object.
        Assert.Same(Welt_Search.getLigaFuerVereinMitUID(Nutzer.m_LeihVerein.m_MannschaftsID), Nutzer.m_Spielliga);
        Assert.Same(Welt_Search.getNationFuerLiga(Nutzer.m_Spielliga), Nutzer.m_Spielnation);
    }

    [Theory]
    [InlineData(347)]   // fitness trainer
    [InlineData(348)]   // personal coach
    [InlineData(349)]   // physio
    public void EinBestaetigtesPersonalangebotWirdEingestellt(int seite)
    {
        PrivatmenueImBuero();
        Sitzung.Klick(Sprache.Text(468));
        KlickeKnopf(Sprache.Text(seite));                   // the staff's page
        // The offer on the first card is read before the click; the page number chooses the
        // matching list.
        Vertrag angebot = seite == 347 ? Nutzer.m_Verhandlungen.getFitnessTrainerAngebot(0)
            : seite == 348 ? Nutzer.m_Verhandlungen.getPersonalCoachAngebot(0) : (Vertrag)Nutzer.m_Verhandlungen.getPhysioAngebot(0);

        KlickAuf(Buero_BeraterAngebote.GetInstance().Positions[1]);   // the first card: the offer's question
        Sitzung.Klick(Sprache.Text(175));                   // yes

        // The same page number chooses the contract type under which the accepted offer is stored.
        Vertrag.VertragsTyp typ = seite == 347 ? Vertrag.VertragsTyp.fitnesstrainervertrag
            : seite == 348 ? Vertrag.VertragsTyp.personalcoachvertrag : Vertrag.VertragsTyp.physiovertrag;
        // The stored contract is the offered object itself, now valid.
        Assert.Same(angebot, Nutzer.m_Verhandlungen.getVertrag(typ));
        Assert.True(angebot.istGueltig());
    }
}
