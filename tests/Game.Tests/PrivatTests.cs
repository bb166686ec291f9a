using System;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The private life: property and possessions bought, kept and sold over the account.</summary>
public class PrivatTests
{
    static Nutzer NeuerNutzer()
    {
        Sitzung.Starten();
        Nutzer n = new Nutzer();
        n.nutzereigentum.Reset();
        return n;
    }

    [Fact]
    public void EineImmobilieKostenUndBringtMieteBisZumVerkauf()
    {
        Nutzer n = NeuerNutzer();
        Immobilie wohnung = Immobilien_H.AlleImmobilien[0];
        n.EinnahmenVerrechnen(wohnung.s_Kaufpreis - 1, Kalkulation.Kontobewegung.Vereinsgehalt);
        n.nutzereigentum.KaufImmobilie(wohnung, n);
        Assert.Empty(n.nutzereigentum.m_aktImmobilien);

        n.EinnahmenVerrechnen(1, Kalkulation.Kontobewegung.Vereinsgehalt);
        n.nutzereigentum.KaufImmobilie(wohnung, n);
        Assert.Equal(0, n.m_Konto);
        Assert.Single(n.nutzereigentum.m_aktImmobilien);
        Assert.DoesNotContain(n.nutzereigentum.m_nichtImmobilien, i => i.m_IDNummer == wohnung.m_IDNummer);
        Assert.Equal(wohnung.s_Kaufpreis, n.nutzereigentum.getImmobilienWerte());
        Assert.Equal((int)wohnung.s_MonatlicheKosten, n.nutzereigentum.getImmobilienNebenkosten(n));
        Assert.Equal((int)wohnung.s_MonatlicheEinnahmen, n.nutzereigentum.getImmobilienMiete(n));

        // lived in, it brings no rent; sold, the player is a tenant again
        n.privatLeben.Wohnung = wohnung.m_IDNummer;
        Assert.Equal(0, n.nutzereigentum.getImmobilienMiete(n));
        n.nutzereigentum.VerkaufImmobilie(n.nutzereigentum.m_aktImmobilien[0], n);
        Assert.Equal(wohnung.s_Kaufpreis, n.m_Konto);
        Assert.Empty(n.nutzereigentum.m_aktImmobilien);
        Assert.Equal(254, n.privatLeben.Wohnung);
    }

    [Fact]
    public void EigentumKostetUnterhaltUndBringtBeimVerkaufSiebzigProzent()
    {
        Nutzer n = NeuerNutzer();
        Eigentum uhr = Eigentum_H.AllesEigentum[0];
        n.EinnahmenVerrechnen(uhr.s_Kaufpreis, Kalkulation.Kontobewegung.Vereinsgehalt);
        int fame = n.m_Fame;
        n.nutzereigentum.KaufEigentum(uhr, n);
        Assert.Equal(0, n.m_Konto);
        Assert.Equal(fame + uhr.s_FameWert, n.m_Fame);
        Assert.True(n.nutzereigentum.ImBesitzID(uhr.m_IDNummer));
        Assert.Equal(uhr.s_Unterhalt, n.nutzereigentum.MonatKostenBerechnen());

        n.nutzereigentum.VerkaufEigentum(n.nutzereigentum.m_aktEigentum[0], n);
        Assert.Equal((long)(uhr.s_Kaufpreis * 0.7f), n.m_Konto);
        Assert.False(n.nutzereigentum.ImBesitzID(uhr.m_IDNummer));
        Assert.Equal(fame, n.m_Fame);
    }

    [Fact]
    public void EineImmobilieWirdAufDemTabletGekauft()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        Immobilie wohnung = Immobilien_H.AlleImmobilien[0];
        n.EinnahmenVerrechnen(wohnung.s_Kaufpreis, Kalkulation.Kontobewegung.Vereinsgehalt);   // a season's pay
        long konto = n.m_Konto;
        Menue(1, Sprache.Text(459));                        // Tablet
        Knopf(Sprache.Text(680));                           // its property page
        Knopf(Sprache.Text2(35));                           // the properties on offer, the first shown
        Assert.Contains(wohnung.s_Bezeichnung, Sitzung.Bildschirm());
        KlickIn(iPadDialog.Positions[35]);                  // buy
        Assert.Equal(konto - wohnung.s_Kaufpreis, n.m_Konto);
        Assert.Contains(n.nutzereigentum.m_aktImmobilien, i => i.m_IDNummer == wohnung.m_IDNummer);
    }

    [Fact]
    public void DieSocialMediaSeiteZeigtDasGuthabenNachDemImmobilienkauf()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        n.EinnahmenVerrechnen(Immobilien_H.AlleImmobilien[0].s_Kaufpreis, Kalkulation.Kontobewegung.Vereinsgehalt);
        Menue(1, Sprache.Text(459));                        // Tablet
        Knopf(Sprache.Text(680));                           // its property page
        Knopf(Sprache.Text2(35));                           // the properties on offer, the first shown
        KlickIn(iPadDialog.Positions[35]);                  // buy
        Knopf(Sprache.Text(183));                           // the social media page
        Assert.Contains(Sprache.Text2(1) + ": " + HF.FormatGTZ((int)n.m_Konto, 0, false) + " €", Sitzung.Bildschirm());
    }

    [Fact]
    public void EinAutoWirdAmLaptopGekauftUndVerkauft()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        long konto = n.m_Konto;
        Menue(1, Sprache.Text(476));                        // Laptop: the car dealer, the first car shown
        Knopf(Sprache.Text(1426));                          // buy
        Assert.Equal(konto - NutzerAuto.Kaufpreis[1], n.m_Konto);
        Assert.Equal(1, n.m_Garage[0].m_AutoTyp);
        Assert.Equal(Main_Grafik.PopSchirme.Keiner, Main_Grafik.instance.currentPopSchirm);

        long wert = n.m_Garage[0].m_Wert;
        Assert.True(wert < NutzerAuto.Kaufpreis[1]);
        Menue(1, Sprache.Text(476));
        Knopf(Sprache.Text(1390));                          // sell: the first car in the garage
        Knopf(Sprache.Text(1439));
        Assert.Equal(konto - NutzerAuto.Kaufpreis[1] + wert, n.m_Konto);
        Assert.Equal(0, n.m_Garage[0].m_AutoTyp);
    }

    [Fact]
    public void DieFahrseiteDesLaptopsNenntDenFuehrerschein()
    {
        Sitzung.NeueKarriere();
        Menue(1, Sprache.Text(476));                        // Laptop
        KlickIn(LaptopDialog.GetInstance().TopNavi.button[4].m_Pos);   // its driving page: no licence yet, its lessons
        string schirm = Sitzung.Bildschirm();
        Assert.Contains("Führerschein", schirm);
        Assert.DoesNotContain("Seminar", schirm);
    }

    [Fact]
    public void OhneFuehrerscheinKostenDieFahrtenDesMonatsZeit()
    {
        Nutzer n = NeuerNutzer();
        n.calculateMonatsZeitbudget(false);
        uint wenigFahren = n.m_Zeitbudget;
        n.m_FuehrerscheinEinsatz = 3;                       // the driving page's slider at its top
        n.calculateMonatsZeitbudget(false);
        // without a licence the trips cost 1 hour a month at the least use, 5 at the most
        Assert.Equal(wenigFahren - 4, n.m_Zeitbudget);
    }

    [Fact]
    public void EinUrlaubWirdNachDenSommerferienGebucht()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        Menue(1, Sprache.Text(221));                        // holidays, in the summer holiday: none to book
        Assert.Contains(Sprache.Text(222), Sitzung.Bildschirm());
        Knopf(Sprache.Text(175));
        NachDenSommerferien();

        long konto = n.m_Konto;
        Menue(1, Sprache.Text(221));                        // holidays: next summer's, as offered
        Knopf(Sprache.Text(225));                           // book
        Assert.NotEqual(0, n.getGebuchterUrlaub(0));
        Assert.Equal(konto - Urlaub_H.s_Kosten[n.getGebuchterUrlaub(0) - 1], n.m_Konto);
    }

    [Fact]
    public void DerPartnerreiterZeigtDasGlueckDerPartnerin()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        n.privatLeben.LP_Nummer = 1;                        // a girlfriend, happier than the player
        n.privatLeben.LP_verheiratet = 1;
        n.privatLeben.setLPGlueck(90);
        Menue(1, Sprache.Text(202));                        // the family
        Sitzung.Befehl("clickat 1000 125");                 // her tab
        Sitzung.Befehl("frames 5");
        int prozent = 0;
        Assert.Contains(Nutzer_H.GetGlueckslevel(n, ref prozent, true) + "\\n90\n", Sitzung.Bildschirm());
        Assert.Contains(Sprache.Text(1685), Sitzung.Bildschirm());   // so happy, she is offered the next step
    }

    [Fact]
    public void DerPartnerreiterNenntDiePartnerzeit()
    {
        Sitzung.NeueKarriere();
        IhrReiter(Game.getcurrentPlayer(), 1, 50);          // a girlfriend: her tab shows the partner time's slider
        string schirm = Sitzung.Bildschirm();
        Assert.Contains("Partnerzeit", schirm);
        Assert.DoesNotContain("Twitter", schirm);
    }

    [Fact]
    public void EineGluecklicheEheHaeltUeberDenZweitenDesMonats()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        Heiraten(n);
        n.privatLeben.setLPGlueck(90);                      // a happy wife
        KlickIn(FamilieDialog.GetInstance().ExitButton.m_Pos);
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        SpielenBis(() => kalender.getAktJahrestag().Monat == 8 && kalender.getAktJahrestag().Tag > 2);
        Assert.NotEqual(19, n.m_NutzerHandy.currentSMS);    // no leaving call
        Assert.Equal(3, n.privatLeben.LP_verheiratet);
    }

    [Fact]
    public void DieExfrauBekommtIhrenProzentsatzDesEinkommensAlsUnterhalt()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        Heiraten(n);                                        // the standard contract: 22 % of the income as alimony
        KlickIn(FamilieDialog_Partner.GetInstance().TrennungsButton.m_Pos);   // the divorce
        Knopf(Sprache.Text(1691));
        Assert.Equal(1, n.privatLeben.getExfrauCount());
        KlickIn(FamilieDialog.GetInstance().ExitButton.m_Pos);
        long unterhalt = n.m_Verhandlungen.getMonatlicheEinnahmen() * 22 / 100;
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        SpielenBis(() => kalender.getAktJahrestag().Monat == 7 && kalender.getAktJahrestag().Tag > 11);
        int zeile = -1;
        for (int i = 0; i < n.kalkulation.getKontoauszugEintragAnzahl(); i++)
            if (n.kalkulation.getKontoauszugString(i, 2).StartsWith(Sprache.Text(1683))) zeile = i;
        Assert.True(zeile >= 0);                            // the 11th's alimony on the statement
        Assert.StartsWith(HF.FormatGTZ(-unterhalt, 0, false) + " ", n.kalkulation.getKontoauszugString(zeile, 1));
    }

    [Fact]
    public void AmEinundzwanzigstenKommtDieGehaltsabrechnungUndIhreMail()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        SpielenBis(() => kalender.getAktJahrestag().Monat == 7 && kalender.getAktJahrestag().Tag > 21);
        // The 21st's salary popup, answered with OK, leaves its mail (the salary heading).
        bool mail = false;
        for (int i = 0; i < n.m_Mailbox.getMailCount(); i++)
            mail |= n.m_Mailbox.getMailAt(i).m_MailType == 11 && n.m_Mailbox.getMailAt(i).getAdditionalInfo()[0] == Sprache.Text(282);
        Assert.True(mail);
    }

    [Fact]
    public void DieUnterhaltszeileNenntDieExfrau()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        Heiraten(n);
        KlickIn(FamilieDialog_Partner.GetInstance().TrennungsButton.m_Pos);   // the divorce
        Knopf(Sprache.Text(1691));
        KlickIn(FamilieDialog.GetInstance().ExitButton.m_Pos);
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        SpielenBis(() => kalender.getAktJahrestag().Monat == 7 && kalender.getAktJahrestag().Tag > 11);
        string auszug = "";
        for (int i = 0; i < n.kalkulation.getKontoauszugEintragAnzahl(); i++) auszug += n.kalkulation.getKontoauszugString(i, 2) + "\n";
        Assert.Contains(Sprache.Text(1683) + " Tanja Thalberg\n", auszug);   // the 11th's alimony, to her
    }

    [Fact]
    public void DerStandardEhevertragBleibtNachDemLaden()
    {
        Sitzung.NeueKarriere();
        TutorialDialog.SchirmBlocked = 0;
        Heiraten(Game.getcurrentPlayer());                  // the standard contract: 22 % alimony, 35 % settlement
        KlickIn(FamilieDialog.GetInstance().ExitButton.m_Pos);
        string name = "Ehe" + Guid.NewGuid().ToString("N").Substring(0, 8);
        string datei = SpeichernTests.Speichern(name);
        try
        {
            SpeichernTests.Laden(name);
            Einstellungen.instance.TTutorial = 99;
            TutorialDialog.SchirmBlocked = 0;
            Menue(1, Sprache.Text(202));                    // the family
            Sitzung.Befehl("clickat 1000 125");             // her tab: the wedding day and the contract
            Sitzung.Befehl("frames 5");
            string schirm = Sitzung.Bildschirm();
            Assert.Contains(Sprache.Text(2048) + ": 22 %", schirm);
        }
        finally
        {
            System.IO.File.Delete(datei);
        }
    }

    /// <summary>From the office: a fiancée married in the family dialog (her tab's wedding, without a
    /// marriage contract's talks, so the standard contract); the dialog stays on her tab.</summary>
    static void Heiraten(Nutzer n)
    {
        IhrReiter(n, 2, 90);                                // a happy fiancée: her tab offers the wedding
        KlickIn(FamilieDialog_Partner.GetInstance().BeziehungsButton.m_Pos);   // the wedding
        Knopf(Sprache.Text(1700));                          // without a marriage contract's talks
        Assert.Equal(3, n.privatLeben.LP_verheiratet);
    }

    /// <summary>From the office: girlfriend 1 at the given step and happiness, the family dialog on her tab.</summary>
    static void IhrReiter(Nutzer n, byte schritt, int glueck)
    {
        n.privatLeben.LP_Nummer = 1;
        n.privatLeben.LP_verheiratet = schritt;
        n.privatLeben.setLPGlueck(glueck);
        Menue(1, Sprache.Text(202));                        // the family
        Sitzung.Befehl("clickat 1000 125");                 // her tab
        Sitzung.Befehl("frames 5");
    }

    /// <summary>From the office through the weeks (the plan set, the club's match days played by the
    /// ticker) until bis holds.</summary>
    static void SpielenBis(Func<bool> bis)
    {
        Nutzer n = Game.getcurrentPlayer();
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        Func<bool> vorspiel = () => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel;
        Sitzung.ZumTrainingsplatz();
        for (int woche = 0; woche < 8 && !bis(); woche++)
        {
            Sitzung.Warten(() => !LoadClass.isLoading);
            Sitzung.Befehl("frames 5");
            if (Sitzung.Bildschirm().Contains(Sprache.Text(175))) Sitzung.Klick(Sprache.Text(175));
            if (n.m_TrainingsSpieler.checkKeinEinsatzEingestellt()) Sitzung.TrainingsplanSetzen(260);
            Sitzung.WocheSpielen(() => vorspiel() || bis());
            while (vorspiel() && !bis())
            {
                Sitzung.TickerSpieltag();
                Sitzung.WocheSpielen(() => vorspiel() || bis(), true);
            }
        }
        Assert.True(bis());
    }

    [Fact]
    public void DieEhefrauDieAnruftUmZuGehenZaehltEinmalUnterDenExfreundinnen()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        Heiraten(n);
        KlickIn(FamilieDialog.GetInstance().ExitButton.m_Pos);
        n.m_NutzerHandy.VerlassenNachricht();               // what the 2nd of a month brings to an unhappy wife
        Menue(1, Sprache.Text(460));
        Sitzung.Klick(HandyManager.instance.sms[n.m_NutzerHandy.currentSMS].m_Antw1);
        Sitzung.Klick("Schließen");
        Assert.Equal(0, n.privatLeben.LP_Nummer);
        Assert.Equal(1, n.privatLeben.getExfrauCount());
        Assert.Equal(new byte[] { 1 }, n.privatLeben.ExFreundin_Nummer);
    }

    [Fact]
    public void DerKinderwunschWirdAnJederStelleSeinesKnopfsGeaeussert()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        n.privatLeben.LP_Nummer = 1;                        // married to a happy wife: her tab offers the wish for children
        n.privatLeben.LP_verheiratet = 3;
        n.privatLeben.setLPGlueck(90);
        Menue(1, Sprache.Text(202));                        // the family
        Sitzung.Befehl("clickat 1000 125");                 // her tab
        Sitzung.Befehl("frames 5");
        Assert.Contains(Sprache.Text(1689), Sitzung.Bildschirm());
        Rect knopf = FamilieDialog_Partner.GetInstance().BeziehungsButton.m_Pos;
        Sitzung.Befehl("clickat " + (knopf.xMin + 20) + " " + knopf.center.y);   // near its left edge
        Sitzung.Befehl("frames 5");
        Assert.Equal(Enums.Familietopmenu.Partner, FamilieDialog.GetInstance().ButtonSelektiert);
        Assert.Equal(1, n.privatLeben.LP_Kinderwunsch);
    }

    [Fact]
    public void DieKinderzeitEherWenigZeigtIhreWirkungAufDieFreizeit()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        n.privatLeben.LP_AnzahlKinder = 1;                  // one child, with little time for it (level 1)
        n.privatLeben.LP_Kindernamen[0] = "Lena";
        n.privatLeben.LP_KindGeburtsdatum[0] = Zeit.GetDatum(new DateTime(2023, 7, 1));
        n.privatLeben.LP_kinderzeit = 1;
        Menue(1, Sprache.Text(202));                        // the family
        KlickIn(FamilieDialog.GetInstance().TopNavi.button[(int)Enums.Familietopmenu.Kinder].m_Pos);

        // The third effect: the free time, better than at level 2, less so than at level 0.
        Rect feld = FamilieDialog_Kinder.GetInstance().WFeld[2].m_Pos;
        var bild = UnityEngine.StandIn.Console.LastFrame;
        Assert.Contains(bild, d => d.Rect == feld && d.Image == "m_ButtonTendenz" + (int)Enums.Tendenz.vielbesser);
        Assert.Contains(bild, d => d.Text == Sprache.Text(1543) && d.Rect.y == feld.y && d.Rect.xMax == feld.xMax);
    }

    [Fact]
    public void EinGebuchterUrlaubWirdZuSeinerKomfortstufeStorniert()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        NachDenSommerferien();
        long konto = n.m_Konto;
        Menue(1, Sprache.Text(221));                        // holidays: next summer's, as offered
        Knopf(Sprache.Text(227));                           // the lowest comfort
        Knopf(Sprache.Text(225));                           // book
        int preis = Urlaub_H.s_Kosten[n.getGebuchterUrlaub(0) - 1];
        Assert.Equal(konto - (long)(preis * 0.75f), n.m_Konto);
        Knopf(Sprache.Text(220));                           // winter: the highest comfort picked, then back to summer
        Knopf(Sprache.Text(230));
        Knopf(Sprache.Text(219));
        Knopf(Sprache.Text(226));                           // cancel: half the price paid comes back
        Assert.Equal(0, n.getGebuchterUrlaub(0));
        Assert.Equal(konto - (long)(preis * 0.75f) + (long)(preis * 0.75f * 0.5f), n.m_Konto);
    }

    [Fact]
    public void EinGebuchterUrlaubWirdNachDemLadenZuSeinerKomfortstufeStorniert()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        NachDenSommerferien();
        TutorialDialog.SchirmBlocked = 0;
        Menue(1, Sprache.Text(221));                        // holidays: next summer's, as offered
        Knopf(Sprache.Text(227));                           // the lowest comfort
        Knopf(Sprache.Text(225));                           // book
        Sitzung.Befehl("clickat 723 125");                  // its exit button (layout row 1)
        Sitzung.Befehl("frames 5");
        int preis = Urlaub_H.s_Kosten[n.getGebuchterUrlaub(0) - 1];
        string name = "Urlaub" + Guid.NewGuid().ToString("N").Substring(0, 8);
        string datei = SpeichernTests.Speichern(name);
        try
        {
            SpeichernTests.Laden(name);
            Einstellungen.instance.TTutorial = 99;
            TutorialDialog.SchirmBlocked = 0;
            n = Game.getcurrentPlayer();
            long konto = n.m_Konto;
            Menue(1, Sprache.Text(221));                    // holidays: the booked one
            Knopf(Sprache.Text(226));                       // cancel: half the price paid comes back
            Assert.Equal(0, n.getGebuchterUrlaub(0));
            Assert.Equal(konto + (long)(preis * 0.75f * 0.5f), n.m_Konto);
        }
        finally
        {
            System.IO.File.Delete(datei);
        }
    }

    /// <summary>From the office in the summer holiday (a new career's start) through the first week,
    /// which ends it on 7 July, to the next Monday and back to the office.</summary>
    static void NachDenSommerferien()
    {
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        int erster = kalender.m_aktTag;
        Sitzung.Warten(() => { if (Main_Grafik.MenueOpen) Sitzung.Befehl("click " + Sprache.Text(24)); return !Main_Grafik.MenueOpen; }, 100);
        Sitzung.Klick(Sprache.Text(31));                    // Weiter: the dressing room
        Sitzung.Befehl("frames 60");
        Sitzung.Klick(Sprache.Text(31));                    // Weiter: the training pitch
        Sitzung.Befehl("frames 60");
        Sitzung.Klick(Sprache.Text(288));                   // the week starts
        Sitzung.Warten(() =>
        {
            Sitzung.Befehl("frames 20");
            string schirm = Sitzung.Bildschirm();
            if (schirm.Contains(Sprache.Text(175))) Sitzung.Klick(Sprache.Text(175));           // the notices: OK
            else if (kalender.m_aktTag > erster && !kalender.weekStateMachine.isRunning() && schirm.Contains(Sprache.Text(55))) return true;
            else if (kalender.m_aktTag > erster && !kalender.weekStateMachine.isRunning() && schirm.Contains(Sprache.Text(288))) Sitzung.Klick(Sprache.Text(288));
            return false;
        }, 500);
        Sitzung.Klick(Sprache.Text(55));                    // to the office
        Sitzung.Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero && !LoadClass.isLoading);
        Assert.Equal(erster + 7, kalender.m_aktTag);
    }

    /// <summary>Opens the side menu (the HUD's menu label), picks its group (0 sport, 1 private) and
    /// clicks the entry.</summary>
    internal static void Menue(int gruppe, string eintrag)
    {
        Sitzung.Warten(() => { if (!Main_Grafik.MenueOpen) Sitzung.Befehl("click " + Sprache.Text(24)); return Main_Grafik.MenueOpen; }, 100);
        KlickIn(Main_Grafik.instance.sideMenue.TopNavi.button[gruppe].m_Pos);
        Knopf(eintrag);
    }

    /// <summary>Clicks the button that shows text: a button drawn with it, else the button that holds
    /// a caption with it or, for a caption under its picture button, the next button drawn.</summary>
    internal static void Knopf(string text)
    {
        string[] zeilen = Sitzung.Bildschirm().Split('\n');
        Rect[] rects = new Rect[zeilen.Length];
        for (int i = 0; i < zeilen.Length; i++)
        {
            Match m = Regex.Match(zeilen[i], @"^\S+\s+(-?[\d.]+)\s+(-?[\d.]+)\s+([\d.]+)\s+([\d.]+)  ");
            if (m.Success) rects[i] = new Rect(Zahl(m.Groups[1].Value), Zahl(m.Groups[2].Value), Zahl(m.Groups[3].Value), Zahl(m.Groups[4].Value));
        }
        bool Zeigt(int i, string art) => zeilen[i].StartsWith(art) && zeilen[i].Contains("  " + text) && rects[i].width > 0;
        int treffer = -1;
        for (int i = 0; i < zeilen.Length && treffer < 0; i++)
            if (Zeigt(i, "button")) treffer = i;
        for (int i = 0; i < zeilen.Length && treffer < 0; i++)
        {
            if (!Zeigt(i, "label")) continue;
            for (int j = 0; j < zeilen.Length && treffer < 0; j++)
                if (zeilen[j].StartsWith("button") && rects[j].Contains(rects[i].center)) treffer = j;
            for (int j = i + 1; j < zeilen.Length && treffer < 0; j++)
                if (zeilen[j].StartsWith("button")) treffer = j;
        }
        if (treffer < 0) throw new InvalidOperationException("no button " + text + "\n" + string.Join("\n", zeilen));
        KlickIn(rects[treffer]);
    }

    /// <summary>Clicks into the rectangle (into its part on the screen) and runs a few frames.</summary>
    internal static void KlickIn(Rect r)
    {
        float x = Mathf.Min(r.center.x, (r.xMin + Screen.width) / 2f);
        Sitzung.Befehl("clickat " + x.ToString(CultureInfo.InvariantCulture) + " " + r.center.y.ToString(CultureInfo.InvariantCulture));
        Sitzung.Befehl("frames 5");
    }

    static float Zahl(string s) => float.Parse(s, CultureInfo.InvariantCulture);
}
