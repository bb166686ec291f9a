using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Zentrale Instanz für alle finanziellen Tätigkeiten Kredite, Anlagen und Versicherungen.
/// </summary>
public class Finanzen
{

    private List<Kredit> kredite = new List<Kredit>();

    private List<Versicherung> versicherungen = new List<Versicherung>();

	public static float ezbZins = 5; // gilt für das Bankensystem
	public static float Inflation = 3; // für ökonomische Einrichtungen und Betriebskosten bzw. Verdienst (bzw Verdienstausfall)
    public ushort EZBStart = 0; //Wann wurde die Vorgabe der EZB zum 1.Mal berücksichtigt?  Steuert den Einfluss in die Kalkulation

    /// <summary>
    /// Liste der Anlagemöglichkeiten, die der Nutzer anklicken kann.
    /// </summary>
    public List<Anlage> anlagenAngebote = new List<Anlage>();

    /// <summary>
    /// Anlagen, die vom Nutzer ausgewählt worden sind und mit Kontostand verrechnet worden sind.
    /// </summary>
    private List<Anlage> angelegteAnlagen = new List<Anlage>();
    public bool anlagenAusfall = false;

    private string ausfallInfoString = "";

    /// <summary>
    /// Info-Text zu den zuletzt ausgefallenen Anlagen und Unternehmen.
    /// </summary>
    public string m_AusfallInfoString
    {
        get { return ausfallInfoString; }
    }

    private Nutzer pNutzer;

    /// <summary>
    /// Konstruktor, benutzt eine Standardinitialisierung des Zinssatzes.
    /// </summary>
    public Finanzen(Nutzer dNutzer)
    {
        pNutzer = dNutzer;
        // Reset clears the lists and fills them with one full set of loans, offers and
        // insurances.
        Reset();
    }

    /// <summary>
    /// Setzt die Finanzen auf die Startwerte zurück.
    /// </summary>
    public void Spielbeginn()
    {
        EZBStart = 0;
        ezbZins = 5;
        Inflation = 3;
    }

    /// <summary>
    /// Wird bei jedem Saisonwechsel aufgerufen und alle Kredite und Anlagen werden neu initialisiert.
    /// </summary>
    public void Saisonstart()
    {
        Reset();
    }

    /// <summary>
    /// Alle Anlagen und Kredite werden auf den Startwert gesetzt.
    /// </summary>
    public void Reset()
    {
        kredite.Clear();
        anlagenAngebote.Clear();
        versicherungen.Clear();
        InitKredite();
        InitAnlagen();
        InitVersicherungen();
    }

    /// <summary>
    /// Hier werden die Kredite definiert. Anpassen, falls neue Kredite hinzugefügt werden sollen.
    /// </summary>
    public void InitKredite()
    {
        // The base rate is the EZB rate plus 4, and each lender gets a multiple of it, cut to a
        // whole ushort. With ezbZins 5 this gives z = 9, so the lenders get 6, 7, 10, 13 and 18.
        float z = ezbZins + 4;
        Kredit eKredit = new Kredit(Sprache.Text(1913), (ushort)(z * 0.7f), 70, 80);
        Kredit bKredit = new Kredit(Sprache.Text(1914), (ushort)(z * 0.8f), 100, 70);
        Kredit sKredit = new Kredit(Sprache.Text(1915), (ushort)(z * 1.2f), 50, 90);
        Kredit dKredit = new Kredit(Sprache.Text(1916), (ushort)(z * 1.5f), 10, 110);
        Kredit iKredit = new Kredit(Sprache.Text(1917), (ushort)(z * 2f), 1, 250);

        kredite.Add(eKredit);
        kredite.Add(bKredit);
        kredite.Add(sKredit);
        kredite.Add(dKredit);
        kredite.Add(iKredit);
    }

    /// <summary>
    /// Berechnet die Kreditzinssätze neu nach Änderung des EZB-Zinssatzes.
    /// </summary>
    public void SKrediteEZB(bool hatBerater = false)
    {
        // On a rate change the base is the EZB rate plus 2, with a floor of 3, and an advisor
        // lowers it by one more point. Only loans that are not taken out (amount 0) get the new
        // rate, so running loans keep the rate they were opened with. For example, ezbZins 5 with
        // an advisor gives z = 6, so lender 0 gets (ushort)4.2 = 4.
        float z = ezbZins + 2;
        if (z < 3)
        {
            z = 3;
        }

        if (hatBerater == true)
        {
            z = z - 1;
        }

        if (kredite[0].m_Betrag == 0)
        {
            kredite[0].m_Zinssatz = (ushort)(z * 0.7f);
        }
        if (kredite[1].m_Betrag == 0)
        {
            kredite[1].m_Zinssatz = (ushort)(z * 0.8f);
        }
        if (kredite[2].m_Betrag == 0)
        {
            kredite[2].m_Zinssatz = (ushort)(z * 1.2f);
        }
        if (kredite[3].m_Betrag == 0)
        {
            kredite[3].m_Zinssatz = (ushort)(z * 1.5f);
        }
        if (kredite[4].m_Betrag == 0)
        {
            kredite[4].m_Zinssatz = (ushort)(z * 2);
        }
    }

    /// <summary>
    /// Passt das verfübgbare KreditLimit beim Erreichen des nächsten Levels an.
    /// </summary>
    public void UpdateKreditlimit(long gesamtKreditrahmen)
    {
        // The five shares add up to 100 %, so the whole credit frame is split across the lenders.
        // For example, a frame of 200000 gives 20000, 25000, 30000, 50000 and 75000.
        kredite[0].m_Kreditrahmen = (long)(gesamtKreditrahmen * 10 / 100f);
        kredite[1].m_Kreditrahmen = (long)(gesamtKreditrahmen * 12.5f / 100f);
        kredite[2].m_Kreditrahmen = (long)(gesamtKreditrahmen * 15 / 100f);
        kredite[3].m_Kreditrahmen = (long)(gesamtKreditrahmen * 25 / 100f);
        kredite[4].m_Kreditrahmen = (long)(gesamtKreditrahmen * 37.5f / 100f);
    }

    /// <summary>
    /// Gibt den Namen des gewählten Kredit zurück
    /// </summary>
    public string getKreditgeberName(int welcher)
    {
        if (welcher < kredite.Count)
        {
            return kredite[welcher].m_Name;
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// gibt den Kredit bei Index zurück.
    /// </summary>
    public Kredit getKredit(int gewaehltesKreditinstitut)
    {
        if (gewaehltesKreditinstitut < kredite.Count)
        {
            return kredite[gewaehltesKreditinstitut];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Gibt den beliehenen Kredit bei Index zurück. Für die Auswahl der Kredite in Kreditgeber abbezahlen, KreditInfo usw..
    /// Bei nur einem belegten Kredit mit kreditNummer = 1 funktioniert das so nicht, weil dann erst der XX1 und dann der Rest aufgelistet würde.
    /// Hier wird ein Zähler aufgebaut und wenn der mit dem Wunsch des Spielers (kreditNummer) stimmt, wird dieser Kredit zurückgegeben.
    /// Ich hoffe, dass so alle Bewegungen bei Aufrufen von Kredit versch. Listen für das spätere Speichern sicher in den richtigen Kredit lenkt.
    /// </summary>
    public Kredit getBeliehenenKredit(int kreditNummer)
    {
        //nur Kredite zurück geben, die nicht 0 sind
        int zaehler = 0;

        // kreditNummer counts from 1 and only over loans with an amount above 0, in list order.
        // Passing 0, or a number higher than the count of such loans, returns null.
        for (int c = 0; c < 5; c++)
        {
            if (kredite[c].m_Betrag > 0)
            {
                zaehler++;
                if (zaehler == kreditNummer)
                {
                    return kredite[c];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Gibt den unbeliehenen Kredit bei Index zurück. Für KreditGeber neu.
    /// Bei nur einem unbelegten Kredit mit kreditNummer = 1 funktioniert das so nicht, weil dann erst der XX1 und dann der Rest aufgelistet würde.
    /// Hier wird ein Zähler aufgebaut und wenn der mit dem Wunsch des Spielers (kreditNummer) stimmt, wird dieser Kredit zurückgegeben.
    /// Ich hoffe, dass so alle Bewegungen bei Aufrufen von Kredit versch. Listen für das spätere Speichern sicher in den richtigen Kredit lenkt.
    /// </summary>
    public Kredit getUnbeliehenenKredit(int kreditNummer)
    {
        //nur Kredite zurück geben, die 0 sind
        int zaehler = 0;

        // Same 1-based counting as above, but only over loans with an amount of 0.
        for (int c = 0; c < 5; c++)
        {
            if (kredite[c].m_Betrag == 0)
            {
                zaehler++;
                if (zaehler == kreditNummer)
                {
                    return kredite[c];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Überprüft ob ein Kredit angenommen worden ist.
    /// </summary>
    public bool istKreditBeliehen(int gewaehltesKreditinstitut)
    {
        if (gewaehltesKreditinstitut < kredite.Count)
        {
            return (kredite[gewaehltesKreditinstitut].m_Betrag != 0);
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Gibt die Anzahl der beliehenen Kredite zurück
    /// </summary>
    public int getBelieheneKreditAnzahl()
    {
        int summe = 0;
        for (int a = 0; a < 5; a++)
        {
            if (kredite[a].m_Betrag > 0)
            {
                summe++;
            }
        }
        return summe;
    }

    /// <summary>
    /// Gibt die gesamte Summe der beliehenen Kredite zurück
    /// </summary>
    public int getKreditSumme()
    {
        int summe = 0;
        for (int a = 0; a < 5; a++)
        {
            if (kredite[a].m_Betrag > 0)
            {
                // The sum is built in int, so totals above int.MaxValue would overflow.
                summe = summe + (int)kredite[a].m_Betrag;
            }
        }
        return summe;
    }

    /// <summary>
    /// Gibt die Anzahl der unbeliehenen Kredite zurück
    /// </summary>
    public int getUnbelieheneKreditAnzahl()
    {
        int summe = 0;
        for (int a = 0; a < 5; a++)
        {
            if (kredite[a].m_Betrag == 0)
            {
                summe++;
            }
        }
        return summe;
    }

    /// <summary>
    /// Kreditrahmen wird eingehalten -> Kredite können nicht beliehen werden.
    /// Das Spiel hört nicht auf, wenn der Kredit nicht bedient werden kann, sondern ist in die Minusbereiche gewechselt.
    /// </summary>
    public void Kreditabrechnung(Nutzer schuldner)
    {
        //rufe die Rate bei jedem kredit ab und verrechne es mit dem Geld im Haushaltsplan.
        for (int a = 0; a < 5; a++)
        {
            if (kredite[a].m_Betrag > 0)
            {
                // Wert_Zinsen = Betrag*Zinssatz/100
                int dabgezogen = (int)((float)kredite[a].m_Betrag * (float)kredite[a].m_Zinssatz / 100f);
                schuldner.AusgabenVerrechnen(dabgezogen, Kalkulation.Kontobewegung.Zinsaufwand, kredite[a].m_Name);

                // In the last month the whole remaining amount is charged in place of the regular
                // rate, so that any rounding leftover is cleared at once. Interest is charged
                // separately, on the balance before this payment.
                int dabgezogen3 = (int)kredite[a].m_Rate;
                if (kredite[a].m_Laufzeit == 1)
                {
                    dabgezogen3 = (int)kredite[a].m_Betrag;
                }
                schuldner.AusgabenVerrechnen(dabgezogen3, Kalkulation.Kontobewegung.Kreditrueckzahlung, kredite[a].m_Name);

                // RateAbzahlen must run after both charges above, because both read m_Betrag and
                // m_Laufzeit before they change.
                kredite[a].RateAbzahlen();
            }
        }
    }

    /// <summary>
    /// Hier werden die Anlagen definiert. Anpassen, falls neue Anlagemöglichkeiten hinzugefügt werden sollen.
    /// </summary>
    public void InitAnlagen()
    {
        Anlage kapitalMarkt = new Anlage(0);
        Anlage staatsAnleihen = new Anlage(1);
        Anlage pfand = new Anlage(2);
        Anlage lotto = new Anlage(3);
        Anlage versand = new Anlage(4);
        Anlage nahrungsmittel = new Anlage(5);
        Unternehmen medienservice = new Unternehmen(6);
        Unternehmen softwareherstellung = new Unternehmen(7);
        Unternehmen pcHardwareKomponenten = new Unternehmen(8);
        Unternehmen pcZubehoer = new Unternehmen(9);
        Unternehmen toner = new Unternehmen(10);
        Unternehmen drucker = new Unternehmen(11);

        anlagenAngebote.Add(kapitalMarkt);
        anlagenAngebote.Add(staatsAnleihen);
        anlagenAngebote.Add(pfand);
        anlagenAngebote.Add(lotto);
        anlagenAngebote.Add(versand);
        anlagenAngebote.Add(nahrungsmittel);
        anlagenAngebote.Add(medienservice);
        anlagenAngebote.Add(softwareherstellung);
        anlagenAngebote.Add(pcHardwareKomponenten);
        anlagenAngebote.Add(pcZubehoer);
        anlagenAngebote.Add(toner);
        anlagenAngebote.Add(drucker);
    }

    public Anlage getAnlageAngebot(int anlageNummer)
    {
        if (anlageNummer >= 0 && anlageNummer < anlagenAngebote.Count)
        {
            return anlagenAngebote[anlageNummer];
        }
        else
        {
            return null;
        }
    }

    public Anlage getInvestierteAnlage(int anlageNummer)
    {
        if (anlageNummer >= 0 && anlageNummer < angelegteAnlagen.Count)
        {
            return angelegteAnlagen[anlageNummer];
        }
        else
        {
            return null;
        }
    }

    public int getInvestierteAnlageSumme()
    {
        int summe = 0;
        for (int a = 0; a < getInvestierteAnlageAnzahl(); a++)
        {
            if (angelegteAnlagen[a].m_Betrag > 0)
            {
                summe = summe + (int)angelegteAnlagen[a].m_Betrag;
            }
        }
        return summe;
    }

    /// <summary>
    /// Wenn die Unternehmensbeteiligung verkauft wird soll diese aus der Liste entfernt werden.
    /// </summary>
    public void EntferneInvestierteAnlage(int anlageNummer)
    {
        if (anlageNummer >= 0 && anlageNummer < angelegteAnlagen.Count)
        {
            angelegteAnlagen.RemoveAt(anlageNummer);
        }
    }

    /// <summary>
    /// Gibt die Anzahl der investierten Anlagen zurück (Inlcude Unternehmen)
    /// </summary>
    public int getInvestierteAnlageAnzahl()
    {
        return angelegteAnlagen.Count;
    }

    public int getUnternehmenAnzahl()
    {
        int unternehmenZaehler = 0;
        foreach (Anlage a in angelegteAnlagen)
        {
            switch (a.m_anlageTyp)
            {
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    unternehmenZaehler++;
                    break;
            }
        }
        return unternehmenZaehler;
    }

    public Anlage getErstesUnternehmen()
    {
        foreach (Anlage a in angelegteAnlagen)
        {
            switch (a.m_anlageTyp)
            {
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    return a;
            }
        }
        return null;
    }

    /// <summary>
    /// Anlagebetrag wird abgezogen und die Anlage dem Nutzer hinzugefügt. Anlage wird wieder neu initialisiert.
    /// </summary>
    public void GeldAnlegen(int anlageNummer)
    {
        // Numbers above the offer count are not checked here and would throw on
        // anlagenAngebote[anlageNummer].
        if (anlageNummer >= 0)
        {
            switch (anlageNummer)
            {
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    {
                        // The offer is copied into a new object, and then the offer itself is
                        // reset on the next lines, so the player's stake is not affected when the
                        // offer is re-rolled. Company types 6–11 must be copied as Unternehmen, so
                        // that the cast in RisikoanlagenPruefen works.
                        Unternehmen a = new Unternehmen(anlagenAngebote[anlageNummer]);
                        angelegteAnlagen.Add(a);
                    }
                    break;
                default:
                    {
                        Anlage a = new Anlage(anlagenAngebote[anlageNummer]);
                        angelegteAnlagen.Add(a);
                    }
                    break;
            }

            anlagenAngebote[anlageNummer].Reset();
        }
    }

    public bool RisikoanlagenPruefen(Nutzer anleger)
    {
        anlagenAusfall = false;
        int zaehlerOptionen = 0;
        int zaehlerUnternehmen = 0;
        string infoString = "";
        string infoStringU = "";
        ausfallInfoString = "";

        List<Anlage> vergangene = new List<Anlage>(); //damit wir ändern dürfen im for each
        vergangene.Clear();

        // Only types 2–5 can fail outright and only types 6–11 can go bankrupt; types 0 and 1 are
        // never checked here. Failed stakes are collected in vergangene and removed after the
        // loop, because removing from angelegteAnlagen while iterating it would throw.
        foreach (Anlage b in angelegteAnlagen)
        {
            switch (b.m_anlageTyp)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                    if (b.pruefeAusfall())
                    {
                        zaehlerOptionen++;
                        // The amount is written into the message before it is cleared on the next
                        // lines, so the text shows what was lost, not zero.
                        infoString = infoString + "\n" + b.m_Name + "\t" + HF.FormatGTZ(b.m_Betrag, 0) + " €";
                        anlagenAusfall = true;
                        Debug.Log("Anleihe fällt aus");
                        b.m_Betrag = 0;
                        vergangene.Add(b);
                    }
                    break;

                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    if (((Unternehmen)b).berechneWertaenderung(anleger))
                    {
                        Unternehmen u = ((Unternehmen)b);
                        zaehlerUnternehmen++;
                        infoStringU = infoStringU + "\n" + b.m_Name + " " + u.m_firmenname + "\t" + HF.FormatGTZ(b.m_Betrag, 0) + " €";
                        anlagenAusfall = true;
                        Debug.Log("Unternehmen geht Pleite");
                        // After a bankruptcy the amount is set to 100000 instead of 0, but the
                        // stake is removed from the list right after, so the value is only visible
                        // to code that already holds this object.
                        b.m_Betrag = 100000;
                        vergangene.Add(b);
                    }
                    break;
                default: break;
            }
        }

        foreach (Anlage a in vergangene)
        {
            angelegteAnlagen.Remove(a);
        }

        bool ret = false;

        if (zaehlerOptionen > 0)
        {
            if (zaehlerOptionen == 1)
            {
                ausfallInfoString = Sprache.Text(1918) + "\n" + infoString;
            }
            else
            {
                ausfallInfoString = Sprache.Text(1919) + "\n" + infoString;
            }
            ret = true;
        }

        if (zaehlerUnternehmen > 0)
        {
            if (zaehlerUnternehmen == 1)
            {
                // Company losses are appended to any option-loss text, so one message can hold
                // both blocks. The singular or plural heading depends on the count of that block.
                ausfallInfoString = ausfallInfoString + "\n" + Sprache.Text(1920) + "\n" + infoStringU;
            }
            else
            {
                ausfallInfoString = ausfallInfoString + "\n" + Sprache.Text(1921) + "\n" + infoStringU;
            }
            ret = true;
        }

        // Returns true if at least one stake failed or went bankrupt. anlagenAusfall carries the
        // same result for callers that read it later.
        return ret;
    }

    /// <summary>
    /// Rufe die getZinsen (monatlich) der Anlage ab und verrechne diese mit des dem Nutzers hinzugefügt.
    /// Verringert die Laufzeit, falls Laufzeit auf 0 gefallen ist -> Geld der Anlage wird dem Nutzer hinzugefügt und die Anlage terminiert wird geschlossen.
    /// </summary>
    public void Anlageabrechnung(Nutzer anleger)
    {
        //wichtig: nur die Bauspar und Zinsanlagen sollen Zinsen auszahlen, nicht die Anlagen, bei denen man mehr bezahlen muss, als man zurückbekommt. 12.2.12

        List<Anlage> vergangene = new List<Anlage>(); //damit wir ändern dürfen im for each
        vergangene.Clear();

        foreach (Anlage a in angelegteAnlagen)
        {

            // Only types 0–4 pay interest, so type 5 and all company stakes (6–11) yield nothing
            // until they mature. The yearly interest is split into twelve monthly payments with
            // integer division, so any remainder is lost; for example 1000 / 12 gives 83 per
            // month.
            if (a.m_anlageTyp < 5) //nur Zinsanlagen bezahlen was (0-4)
            {
                int zinsen = a.getZinsen() / 12; //der Zins kommt pro Monat einmal da an
                anleger.EinnahmenVerrechnen(zinsen, Kalkulation.Kontobewegung.Guthabenzinsen, a.m_Name);
            }

            // Runtime is counted in months. When it reaches 0 or less, the full principal is paid
            // back once and the stake is dropped after the loop.
            a.m_Laufzeit--;
            if (a.m_Laufzeit <= 0)
            {
                anleger.EinnahmenVerrechnen(a.m_Betrag, Kalkulation.Kontobewegung.Anlagenauszahlung, a.m_Name);
                vergangene.Add(a);
            }
        }

        foreach (Anlage a in vergangene)
        {
            angelegteAnlagen.Remove(a);
        }
    }

    /******    Versicherungen     ******/
    /// <summary>
    /// Hier werden die Versicherungen definiert. Anpassen, falls neue Versicherungen hinzugefügt werden sollen.
    /// </summary>
    public void InitVersicherungen()
    {
        Versicherung hausRatVersicherung = new Versicherung(0);
        Versicherung unfallVersicherung = new Versicherung(1);
        Versicherung aftDaVersicherung = new Versicherung(2);
        Versicherung krankenVersicherung = new Versicherung(3);
        Versicherung rentenVersicherung = new Versicherung(4);
        Versicherung gebaeudeVersicherung = new Versicherung(5);
        versicherungen.Add(hausRatVersicherung);
        versicherungen.Add(unfallVersicherung);
        versicherungen.Add(aftDaVersicherung);
        versicherungen.Add(krankenVersicherung);
        versicherungen.Add(rentenVersicherung);
        versicherungen.Add(gebaeudeVersicherung);
    }

    public Versicherung getVersicherung(int versicherungsNummer)
    {
        return versicherungen[versicherungsNummer];
    }

    public Versicherung getAbgeschlosseneVersicherung(int versicherungsNummer, Nutzer versicherter)
    {
        int zaehler = 0;
        for (int c = 0; c < 6; c++)
        {
            if (versicherungen[c].abgeschlossen == 1)
            {
                zaehler++;
                if (zaehler == versicherungsNummer)
                {
                    // The building insurance (type 5) is only listed when the player owns
                    // property, so the counters here must match
                    // getAbgeschlosseneVersicherungAnzahl, or the position chosen in the list
                    // points to the wrong entry.
                    if (versicherungen[c].m_versicherungsTyp == 5)
                    {
                        //nur beim 4 Versicherung müssen ggf. die getrennten werte beachtet werden
                        if (versicherter.nutzereigentum.getImmobilienWerte() > 0)
                        {
                            return versicherungen[c];
                        }
                        else
                        {
                            Debug.Log("Nutzer hat keine Immobilien - hier sollte er nicht reingehen");
                            return null;
                        }
                    }
                    else
                    {
                        return versicherungen[c];
                    }
                }
            }
        }
        return null;
    }

    public int getAbgeschlosseneVersicherungAnzahl(Nutzer versicherter)
    {
        int zaehler = 0;
        for (int c = 0; c < 6; c++)
        {
            if (versicherungen[c].abgeschlossen == 1)
            {
                if (versicherungen[c].m_versicherungsTyp == 5)
                {
                    //nur beim 4 Versicherung müssen ggf. die getrennten werte beachtet werden
                    if (versicherter.nutzereigentum.getImmobilienWerte() > 0)  //achtung: Immobilienwerte am 14.5.. geändert
                    {
                        zaehler++;
                    }
                }
                else
                {
                    zaehler++;
                }
            }
        }
        return zaehler;
    }

    public Versicherung getNichtAbgeschlosseneVersicherung(int versicherungsNummer, Nutzer versicherter)
    {
        int zaehler = 0;
        for (int c = 0; c < 6; c++)
        {
            if (versicherungen[c].abgeschlossen == 0)
            {
                // Type 5 is counted before the property check, so when the player has no property,
                // its position still takes up a number and returns null.
                // getNichtAbgeschlosseneVersicherungAnzahl does not count it in that case.
                if (versicherungen[c].m_versicherungsTyp == 5) //nur bestimmte Versicherungen sind immobilienabhängig
                {
                    zaehler++;
                    if (zaehler == versicherungsNummer)
                    {
                        //nur beim 4 Versicherung müssen ggf. die getrennten werte beachtet werden
                        if (versicherter.nutzereigentum.getImmobilienWerte() > 0) //achtung: Immobilienwerte geändert am 14.5..
                        {
                            return versicherungen[c];
                        }
                        else
                        {
                            Debug.Log("Nutzer hat keine Immobilien - hier sollte er nicht reingehen");
                            return null;
                        }
                    }
                }
                else //Versicherungen, die immer möglich sind
                {
                    zaehler++;
                    if (zaehler == versicherungsNummer)
                    {
                        return versicherungen[c];
                    }
                }
            }
        }
        return null;
    }

    public int getNichtAbgeschlosseneVersicherungAnzahl(Nutzer versicherter)
    {
        int zaehler = 0;
        for (int c = 0; c < 6; c++)
        {
            if (versicherungen[c].abgeschlossen == 0)
            {
                if (versicherungen[c].m_versicherungsTyp == 5)
                {
                    //nur beim 4 Versicherung müssen ggf. die getrennten werte beachtet werden
                    if (versicherter.nutzereigentum.getImmobilienWerte() > 0) //achtung: Immobilienwerte geändert am 14.5..
                    {
                        zaehler++;
                    }
                }
                else
                {
                    zaehler++;
                }
            }
        }
        return zaehler;
    }

    /// <summary>
    /// Rufe die Rate bei jedem abgeschlossenem Vertrag ab, falls kein aktuelles SB Level vom Spieler gewünscht wurde, wird der selbe Wert
    /// neu eingestellt (Bankkaufmannsberater). Verrechne die Beiträge mit den Konto des Nutzers.
    /// </summary>
    public void Versicherungsabrechnung(Nutzer versicherter)
    {
        // The deductible chosen for the next period is applied before the premium is
        // recalculated, so the new rate already uses it.
        for (int a = 0; a < 6; a++)
        {
            if (versicherungen[a].abgeschlossen == 1)
            {
                versicherungen[a].m_selbstbeteiligung = versicherungen[a].m_NextSelbstbeteiligung;
                versicherungen[a].RecalculateVersicherung(versicherter);
                versicherter.AusgabenVerrechnen(versicherungen[a].m_Rate, Kalkulation.Kontobewegung.Versicherungsbeitrag, versicherungen[a].m_Name);
                versicherungen[a].abgerechnet = 1;
            }
        }
    }

    public void Save(int vers = 0)
    {

        // The save order must match Load exactly: loans, the first five offers, the count and type
        // of each stake followed by its data, insurances, then the rates.
        for (int c = 0; c < 5; c++)
        {
            kredite[c].Save();
        }

        for (int c = 0; c < 5; c++)
        {
            anlagenAngebote[c].Save();
        }

        byte zahl = 0;
        // The stake count is stored as a single byte, and the loop runs up to that stored value,
        // so the count and the data written must stay the same.
        zahl = LoadClass.SaveByteAnzahl(angelegteAnlagen.Count);
        for (int c = 0; c < zahl; c++)
        {
            // The type is written before each stake, so that Load can choose between Unternehmen
            // and Anlage before reading that stake's data.
            LoadClass.SaveUShort(angelegteAnlagen[c].m_anlageTyp);
            angelegteAnlagen[c].Save(vers);
        }

        for (int c = 0; c < 6; c++)
        {
            versicherungen[c].Save();
        }

        LoadClass.SaveFloat(ezbZins);
        LoadClass.SaveFloat(Inflation);
        LoadClass.SaveUShort(EZBStart);

    }

    public void Load(int vers = 0)
    {

        for (int c = 0; c < 5; c++)
        {
            kredite[c].Load();
        }
        for (int c = 0; c < 5; c++)
        {
            anlagenAngebote[c].Load();
        }

        byte zahl = 0;
        zahl = LoadClass.LadeByte("");
        // Loaded stakes are appended to angelegteAnlagen without clearing it first, so anything
        // already in the list stays there.
        for (int c = 0; c < zahl; c++)
        {
            ushort m_anlageTyp = LoadClass.LadeUShort("m_anlageTyp", true);

            switch (m_anlageTyp)
            {

                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    {
                        // Companies are built with their type first, because the type is read
                        // ahead of the stake data in the save.
                        Unternehmen tempAnlage = new Unternehmen(m_anlageTyp);
                        tempAnlage.Load(vers);
                        angelegteAnlagen.Add(tempAnlage);
                    }
                    break;
                default:
                    {
                        Anlage tempAnlage = new Anlage();
                        tempAnlage.Load(vers);
                        angelegteAnlagen.Add(tempAnlage);
                    }
                    break;
            }


        }
        for (int c = 0; c < 6; c++)
        {
            versicherungen[c].Load();
        }

        ezbZins = LoadClass.LadeFloat("ezbZins");
        Inflation = LoadClass.LadeFloat("Inflation");
        EZBStart = LoadClass.LadeUShort("EZBStart", true);
    }
}
