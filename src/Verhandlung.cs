/*
 * Runs one contract negotiation between the player and a partner, held as three contracts: the
 * partner's target, the partner's current offer and the player's own demand. A round goes through
 * angebotUnterbreiten. It asks bewerte for a satisfaction change and spends patience. Then it lets
 * Gegenangebotberechnen build a counter-offer and sets the demand equal to the offer, or only
 * takes partial improvements when nothing changed. The protected calculate and Gegenangebot
 * helpers compare one field of the three contracts at a time; the base round logic does not call
 * them, so overrides of bewerte, Gegenangebotberechnen and TeilverbesserungenAnnehmen can combine
 * them. Ending paths stop the countdown and set a reaction code: a countdown advanced by Tick, the
 * player's accept and reject calls, and satisfaction or patience running out. Save and Load
 * persist the scalar state, and the get methods turn satisfaction and remaining time into display
 * text.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The base bewerte only checks for full agreement, and Gegenangebotberechnen,
/// TeilverbesserungenAnnehmen, AngebotEntfernen, getVertragsname, getVertragsKostenString,
/// beraterVerhandlung and GetReactionString are empty here, so contract-specific behaviour comes
/// from overriding them.
/// </summary>
public class Verhandlung : InvokeReceiver
{
    /// <summary>
    /// The partner's target values; the percentage helpers divide by its fields and the
    /// counter-offer helpers derive their refusal limits from them.
    /// </summary>
    protected Vertrag vertragspartnerZielvertrag;
    /// <summary>
    /// The partner's current offer; every evaluation compares the demand against it, and the
    /// counter-offer helpers start from its values.
    /// </summary>
    protected Vertrag vertragspartnerAngebotsVertrag;
    /// <summary>
    /// The player's demand, created per contract type in InitVerhandlung and VerhandlungFortsetzen
    /// and overwritten with the offer's values by VertraegeGleichsetzen after each counter-offer.
    /// </summary>
    protected Vertrag eigenerForderungsVertrag;


    /// <summary>
    /// Satisfaction on a 0 to 1000 scale, shown divided by 10 as a percent; reaching 0 or less
    /// inside angebotUnterbreiten rejects the negotiation.
    /// </summary>
    protected int zufriedenheit = 1000;
    /// <summary>
    /// Decremented once per round that changes satisfaction without ending it; at 1 the reaction
    /// becomes 3, at 0 the negotiation is rejected.
    /// </summary>
    private byte geduld = 10; //Maximal 10 Versuche

    /// <summary>
    /// Reaction code set in this class: 1 accepted, 2 counter-offer, 3 last patience, 5 rejected by
    /// the player, 6 timeout, 7 satisfaction used up, 8 patience used up, 9 guarantee broken.
    /// </summary>
    protected byte letzteReaktion;

    /// <summary>
    /// The only gate for the countdown; StartCountdown and StopCountdown toggle it while the
    /// remaining time is kept.
    /// </summary>
    private bool countdownActive = false;
    /// <summary>
    /// Remaining countdown steps, one per Tick while active; getCountdownString formats them as
    /// minutes and seconds.
    /// </summary>
    private int countdown = 180;
    /// <summary>
    /// Starts as aktiv; each ending path sets abgelehnt or akzteptiert and stops the countdown.
    /// </summary>
    private Verhandlungsstatus verhandlungsStatus = Verhandlungsstatus.aktiv;

    /// <summary>
    /// Player values copied in by InitSpielerWerte and carried through Save and Load; strength
    /// stays schlecht until that call.
    /// </summary>
    protected Enums.StaerkeStufe spielerStaerke = Enums.StaerkeStufe.schlecht;
    protected Enums.PrestigeStufe spielerPrestige;
    protected int spielerFollower;

    /// <summary>
    /// Cleared at the start of every angebotUnterbreiten and read right after bewerte, so only a
    /// bewerte override that sets it during that round triggers the guarantee path.
    /// </summary>
    protected bool garantieGebrochen = false;

    /// <summary>
    /// Cleared by InitVerhandlung and saved and loaded with the rest; nothing else in this class
    /// sets it.
    /// </summary>
    public bool beraterGenutzt = false;

    /// <summary>
    /// Starts a fresh negotiation. The target and entry offer are stored as given, and the demand
    /// is built from the entry offer according to the target's contract type. Satisfaction,
    /// patience, countdown and status are reset before the countdown runs. If the type matches none
    /// of the four cases, the demand from an earlier negotiation on this component stays in place.
    /// </summary>
    public virtual void InitVerhandlung(Vertrag neuervertragspartnerZielvertrag, Vertrag einstiegsVertrag)
    {
        vertragspartnerZielvertrag = neuervertragspartnerZielvertrag;
        vertragspartnerAngebotsVertrag = einstiegsVertrag;
        // Cleared here so the flag from an earlier negotiation on this component does not carry
        // over.
        beraterGenutzt = false;

        // The demand's concrete type follows the target contract, not the entry offer.
        switch (vertragspartnerZielvertrag.m_Vertragstyp)
        {
            case Vertrag.VertragsTyp.vereinsvertrag:
                eigenerForderungsVertrag = new Vereinsvertrag(einstiegsVertrag);
                break;
            case Vertrag.VertragsTyp.beratervertrag:
                eigenerForderungsVertrag = new Beratervertrag(einstiegsVertrag);
                break;
            case Vertrag.VertragsTyp.sponsorvertrag:
                eigenerForderungsVertrag = new Sponsorvertrag(einstiegsVertrag);
                break;
            case Vertrag.VertragsTyp.ehevertrag:
                eigenerForderungsVertrag = new Ehevertrag(einstiegsVertrag);
                break;
        }

        //ZUFRIEDENHEIT 1000 / 10 = 100
        zufriedenheit = 1000;
        // Patience is drawn anew with Helpers.Randomizer.Next(9, 12) on every start, so it can
        // differ from the field's initial 10.
        geduld = (byte)Helpers.Randomizer.Next(9, 12);
        // 180 steps, which getCountdownString shows as 3:00.
        countdown = 180;
        verhandlungsStatus = Verhandlungsstatus.aktiv;

        // Needed last, since StopCountdown from an earlier ending path may have left the countdown
        // inactive.
        StartCountdown();
    }

    /// <summary>
    /// Copies the player's strength stage, prestige stage and follower count into the fields that
    /// Save and Load carry with the negotiation; InitVerhandlung does not touch these, so this is a
    /// separate call.
    /// </summary>
    public void InitSpielerWerte(Spieler tempSpieler)
    {
        spielerStaerke = tempSpieler.GetStaerkeStufe();
        spielerPrestige = tempSpieler.GetPrestigeStufe();
        spielerFollower = (int)tempSpieler.m_FollowerTSD;
    }

    /// <summary>
    /// Resumes a saved negotiation. The demand starts as a typed copy of the loaded offer, so the
    /// two are separate objects. Patience is not reset here and keeps its
    /// current value.
    /// </summary>
    public void VerhandlungFortsetzen(Vertrag ladevertragspartnerZielvertrag, Vertrag ladeVertrag, int grundstimmung, int restzeit)
    {
        // Unlike InitVerhandlung, beraterGenutzt is left as it is, and satisfaction and remaining
        // time come from the caller.
        vertragspartnerZielvertrag = ladevertragspartnerZielvertrag;
        vertragspartnerAngebotsVertrag = ladeVertrag;

        switch (vertragspartnerZielvertrag.m_Vertragstyp)
        {
            case Vertrag.VertragsTyp.vereinsvertrag:
                eigenerForderungsVertrag = new Vereinsvertrag(ladeVertrag);
                break;
            case Vertrag.VertragsTyp.beratervertrag:
                eigenerForderungsVertrag = new Beratervertrag(ladeVertrag);
                break;
            case Vertrag.VertragsTyp.sponsorvertrag:
                eigenerForderungsVertrag = new Sponsorvertrag(ladeVertrag);
                break;
            case Vertrag.VertragsTyp.ehevertrag:
                eigenerForderungsVertrag = new Ehevertrag(ladeVertrag);
                break;
        }

        zufriedenheit = grundstimmung;
        // A restzeit of 0 or less makes the next Tick call TimeOut at once, because
        // UpdateCountdown decrements first and then tests for 0 or less.
        countdown = restzeit;
        verhandlungsStatus = Verhandlungsstatus.aktiv;

        StartCountdown();
    }

    /// <summary>
    /// Empty in the base class; getVertragsInfoString starts its text with this name, so overrides
    /// supply it.
    /// </summary>
    public virtual string getVertragsname()
    {
        return "";
    }

    /// <summary>
    /// Builds three lines: the contract name, then either the localized status or an empty line,
    /// then the satisfaction percent, so the satisfaction stays on the third line in both forms.
    /// </summary>
    public virtual string getVertragsInfoString(bool vollstaendig = true)
    {
        string text = "" + getVertragsname();

        if (vollstaendig)
        {
            text += "\n" + Sprache.Text(1971) + ": " + getStatusString();
        }
        else
        {
            text += "\n";
        }


        // Integer division: a satisfaction of 735 shows as 73.
        text += "\n" + Sprache.Text(1972) + ": " + (zufriedenheit / 10).ToString();

        return text;
    }

    /// <summary>
    /// Empty in the base class; overrides supply the cost text.
    /// </summary>
    public virtual string getVertragsKostenString()
    {
        return "";
    }

    public Verhandlungsstatus getStatus()
    {
        return verhandlungsStatus;
    }

    /// <summary>
    /// The switch covers all three states, so the empty text is returned only for a status byte
    /// outside the enum, as Load can produce from its unchecked cast.
    /// </summary>
    public string getStatusString()
    {
        string tempText = "";

        switch (verhandlungsStatus)
        {
            case Verhandlungsstatus.abgelehnt:
                tempText = Sprache.Text(1973);
                break;
            case Verhandlungsstatus.aktiv:
                tempText = Sprache.Text(1974);
                break;
            case Verhandlungsstatus.akzteptiert:
                tempText = Sprache.Text(1975);
                break;
        }

        return tempText;
    }

    public Vertrag getVertragspartnerZielvertrag()
    {
        return vertragspartnerZielvertrag;
    }

    public Vertrag getVertragspartnerAngebotsVertrag()
    {
        return vertragspartnerAngebotsVertrag;
    }

    public Vertrag getEigenerAngebotsVertrag()
    {
        return eigenerForderungsVertrag;
    }

    /// <summary>
    /// True for every rejection path: player rejection, timeout, satisfaction used up and patience
    /// used up.
    /// </summary>
    public bool istAbgelehnt()
    {
        return (verhandlungsStatus == Verhandlungsstatus.abgelehnt);
    }

    #region Countdown

    public void StartCountdown()
    {
        countdownActive = true;
    }

    public void StopCountdown()
    {
        countdownActive = false;
    }

    /// <summary>
    /// Advances the countdown by one step; the caller decides the rate, and getCountdownString
    /// reads each step as one second.
    /// </summary>
    public void Tick()
    {
        UpdateCountdown();
    }

    /// <summary>
    /// Does nothing while the countdown is stopped, so ticks after acceptance or rejection leave
    /// the remaining time as it was.
    /// </summary>
    private void UpdateCountdown()
    {
        if (countdownActive == true)
        {
            countdown--;

            // TimeOut stops the countdown, so it fires only once even if Tick keeps being called.
            if (countdown <= 0)
            {
                TimeOut();
            }
        }
    }
    #endregion

    /// <summary>
    /// Empty in the base class; beraterGenutzt is not changed here.
    /// </summary>
    public virtual void beraterVerhandlung()
    {

    }

    #region Prozentbewertung

    /// <summary>
    /// Processes one offer round. bewerte returns the satisfaction change, and 0 means the round
    /// brought nothing to react to. A nonzero change is added, patience drops by one, and
    /// satisfaction or patience reaching 0 rejects the negotiation. A nonzero change then leads to
    /// a counter-offer and to the demand being set equal to the offer; a zero change only takes
    /// partial improvements.
    /// </summary>
    public void angebotUnterbreiten()
    {
        garantieGebrochen = false;

        // Example with the base bewerte: any differing field gives -999, so from 1000 satisfaction
        // drops to 1 and a second differing round ends at -998 with reaction 7.
        int zufriedenheitsPlusMinus = bewerte();

        if(garantieGebrochen)
        {
            letzteReaktion = 9;
            // Forcing the change to 0 sends the round to TeilverbesserungenAnnehmen below instead
            // of a counter-offer, and patience is not spent.
            zufriedenheitsPlusMinus = 0;
        }
        else if (zufriedenheitsPlusMinus != 0)
        {
            // Not capped at 1000 here, so positive changes can raise satisfaction further; the
            // mood methods treat anything at or above 1000 as the top band.
            zufriedenheit += zufriedenheitsPlusMinus;
            if (zufriedenheit <= 0)
            {
                letzteReaktion = 7;
                StopCountdown();
                verhandlungsStatus = Verhandlungsstatus.abgelehnt;
            }
            else
            {
                // With patience 10 and no satisfaction loss to 0, the tenth changing round ends
                // the negotiation with reaction 8.
                geduld--;

                if (geduld <= 0)
                {
                    // Set to 0 so the displayed percent reads 0 after patience runs out, as it
                    // does after a timeout.
                    zufriedenheit = 0;
                    letzteReaktion = 8;
                    StopCountdown();
                    verhandlungsStatus = Verhandlungsstatus.abgelehnt;
                }
            }
        }

        // Also runs in a round that just rejected the negotiation, so the counter-offer and the
        // copy into the demand still happen; only the reaction code stays 7 or 8.
        if(zufriedenheitsPlusMinus != 0)
        {
            Gegenangebotberechnen();

            if (verhandlungsStatus == Verhandlungsstatus.aktiv)
            {
                // Patience 1 means the next changing round ends the negotiation, which reaction 3
                // marks instead of the usual counter-offer reaction 2.
                if (geduld == 1)
                {
                    letzteReaktion = 3;
                }
                else
                {
                    letzteReaktion = 2;
                }
            }

            // Must follow Gegenangebotberechnen, so the demand takes the offer's values as they
            // are after the counter-offer and the next round compares against them.
            VertraegeGleichsetzen();
        }
        else
        {
            // Reached when bewerte saw no difference or the guarantee was broken; letzteReaktion
            // keeps its earlier value unless the guarantee path just set 9.
            TeilverbesserungenAnnehmen();//bei aktuellem Volumen (Week 2) laut PL einfach annehmen
        }
    }

    /// <summary>
    /// Base evaluation: walks the demand's vertragsWerte, looks each type up in the offer with
    /// getFeld, and returns 0 when every value matches or -999 at the first difference.
    /// </summary>
    public virtual int bewerte()
    {
        bool akzepiert = true;
        foreach (VertragsWert vertragswert in eigenerForderungsVertrag.vertragsWerte.Values)
        {
            if (vertragswert.getWert() != vertragspartnerAngebotsVertrag.getFeld(vertragswert.wertTyp).getWert())
            {
                akzepiert = false;
                break;
            }
        }

        if (akzepiert == true)
        {
            return 0;
        }
        else
        {
            return -999;
        }
    }

    /// <summary>
    /// Returns a satisfaction change for one numeric field from the gap between demand and offer,
    /// expressed as a percent of the partner's target, or of the field's maximum when the target is
    /// 0. richtung decides which impact factor applies to that gap. sondernull names a special
    /// value with a fixed extra effect, where -123456 means none, and einstellung finally scales
    /// the result.
    /// </summary>
    protected int calculateProzent(VertragsWert.VertragsWertTyp pruefwert, StufenBewertung richtung = StufenBewertung.egal, int auswirkungPositiv = 1, int auswirkungNegativ = -1, int sondernull = -123456, VerhandlungsEinstellung einstellung = VerhandlungsEinstellung.normal)
    {
        int veraenderung = 0;

        int eigenerWert = eigenerForderungsVertrag.getFeld(pruefwert).getWert();
        int angebotsWert = vertragspartnerAngebotsVertrag.getFeld(pruefwert).getWert();
        int gewünschterWert = vertragspartnerZielvertrag.getFeld(pruefwert).getWert();

        // Positive when the demand is above the offer.
        int differenzAngebotEigenWert = eigenerWert - angebotsWert;

        //1 für positiv WP, -1 für negativ WP --> für Boni die Auswirkungen tauschen wenn abwärts gewendet wird
        int wertEinordung = 0;

        switch (richtung)
        {
            case StufenBewertung.absteigend:
            case StufenBewertung.absteigendNullNegativ:
            case StufenBewertung.absteigendNullIdeal:

                // For descending directions both factors flip sign, so the defaults 1 and -1
                // become -1 and 1.
                auswirkungPositiv *= -1;
                auswirkungNegativ *= -1;

                break;
        }

        if (gewünschterWert != 0)
        {
            // Example: demand 120, offer 100, target 200 gives 20 * 100 / 200 = 10; integer
            // division drops any remainder.
            veraenderung = ((differenzAngebotEigenWert * 100) / gewünschterWert);
        }
        else
        {
            veraenderung = ((differenzAngebotEigenWert * 100) / eigenerForderungsVertrag.getFeld(pruefwert).getMaxWert());//maxWert nehmen
        }

        // egal and absteigendNullNegativ have no case here, so their raw percentage is returned
        // with wertEinordung 0 and the attitude step below leaves it unscaled.
        switch (richtung)
        {
            case StufenBewertung.absteigend:
                // A demand above the offer takes the flipped negative factor and counts as worse
                // for the attitude step; an offer equal to sondernull adds ten times that factor
                // on top.
                if (eigenerWert > angebotsWert)
                {
                    veraenderung *= auswirkungNegativ;
                    wertEinordung = -1;

                    if(sondernull != -123456)
                    {
                        if (angebotsWert == sondernull)
                        {
                            veraenderung += auswirkungNegativ * 10;
                        }
                    }
                }
                else if (eigenerWert < angebotsWert)
                {
                    // A demand below the offer takes the flipped positive factor and counts as
                    // better; a demand equal to sondernull subtracts ten times that factor.
                    veraenderung *= auswirkungPositiv;
                    wertEinordung = 1;

                    if(sondernull != -123456)
                    {
                        if(eigenerWert == sondernull)
                        {
                            veraenderung -= auswirkungPositiv * 10;
                        }
                    }
                }

                break;
            case StufenBewertung.absteigendNullIdeal:
                if (eigenerWert > angebotsWert)
                {
                    // Here 0, or sondernull when set, is the ideal: an offer at the ideal under a
                    // higher demand gives a fixed -20 times the flipped positive factor, and other
                    // gaps scale the percentage as in absteigend.
                    if (angebotsWert == 0 || (angebotsWert == sondernull && sondernull != -123456))
                    {
                        veraenderung = (auswirkungPositiv * -20);
                        wertEinordung = 1;
                    }
                    else
                    {
                        veraenderung *= auswirkungNegativ;
                        wertEinordung = -1;
                    }
                }
                else if (eigenerWert == 0 || (eigenerWert == sondernull && sondernull != -123456))
                {
                    veraenderung = (auswirkungPositiv * -10);
                    wertEinordung = 1;
                }
                else
                {
                    veraenderung *= auswirkungPositiv;
                    wertEinordung = 1;
                }

                break;
            case StufenBewertung.aufsteigend:

                // A demand below the offer takes the negative factor and counts as worse; equal or
                // above takes the positive factor, which leaves an equal value at 0.
                if (eigenerWert < angebotsWert)
                {
                    veraenderung *= auswirkungNegativ;
                    wertEinordung = -1;
                }
                else
                {
                    veraenderung *= auswirkungPositiv;
                    wertEinordung = 1;
                }

                break;
            case StufenBewertung.aufsteigendNullIdeal:

                if (eigenerWert < angebotsWert)
                {
                    // With unflipped factors, a demand at 0 or sondernull below the offer gives a
                    // fixed 5 times the positive factor instead of the percentage.
                    if (eigenerWert == 0 || (eigenerWert == sondernull && sondernull != -123456))
                    {
                        veraenderung = (auswirkungPositiv * 5);
                        wertEinordung = 1;
                    }
                    else
                    {
                        veraenderung *= auswirkungNegativ;
                        wertEinordung = -1;
                    }
                }
                else if(angebotsWert == 0 || (angebotsWert == sondernull && sondernull != -123456))
                {
                    veraenderung = (auswirkungNegativ * -10);
                    wertEinordung = -1;
                }
                else
                {
                    veraenderung *= auswirkungPositiv;
                    wertEinordung = 1;
                }

                break;
        }

        // spendabel shrinks worse values to 80 % and grows better ones to 120 %, stur does the
        // reverse; example: 25 counted as better under spendabel becomes 25 * 120 / 100 = 30.
        switch (einstellung)
        {
            case VerhandlungsEinstellung.spendabel:

                switch (wertEinordung)
                {                    
                    case -1:
                        veraenderung = (veraenderung * 80 / 100);
                        break;
                    case 1:
                        veraenderung = (veraenderung * 120 / 100);
                        break;
                }

                break;
            case VerhandlungsEinstellung.stur:

                switch (wertEinordung)
                {
                    case -1:
                        veraenderung = (veraenderung * 120 / 100);
                        break;
                    case 1:
                        veraenderung = (veraenderung * 80 / 100);
                        break;
                }
                break;
        }

        return veraenderung;
    }

    /// <summary>
    /// Satisfaction change for a field holding stage numbers: the stage gap between demand and
    /// offer times an impact factor, 100 for the positive side and 150 for the negative by default,
    /// with no percentage of the target. Equal stages and the direction egal give 0. The zero-stage
    /// variants replace the gap with a fixed two-stage effect when one side is at stage 0.
    /// </summary>
    protected int calculateStufenProzent(VertragsWert.VertragsWertTyp pruefwert, StufenBewertung richtung, int auswirkungPositiv = 100, int auswirkungNegativ = 150)
    {
        int veraenderung = 0;

        int eigenerWert = eigenerForderungsVertrag.getFeld(pruefwert).getWert();
        int angebotsWert = vertragspartnerAngebotsVertrag.getFeld(pruefwert).getWert();
        int gewünschterWert = vertragspartnerZielvertrag.getFeld(pruefwert).getWert();

        if (pruefwert == VertragsWert.VertragsWertTyp.handgeldStufe)
        {//Bei Handgeld muss ich auf die Stufen erst 2 Stufen zum Vergleich aufschlagen, da 0 = < 50 und damit 2 Stufen weniger sind

            if(eigenerWert != 0)
            {
                // Example: demand stage 1 and offer stage 0 become 3 and 0, a gap of 3 instead of
                // 1.
                eigenerWert += 2;
            }
            else
            {
                eigenerWert = 0;
            }

            if (angebotsWert != 0)
            {
                angebotsWert += 2;
            }
            else
            {
                angebotsWert = 0;
            }

            if (gewünschterWert != 0)
            {
                gewünschterWert += 2;
            }
            else
            {
                gewünschterWert = 0;
            }
        }

        // Positive when the demand is the higher stage.
        int differenzAngebotEigenWert = eigenerWert - angebotsWert;

        switch (richtung)
        {
            case StufenBewertung.absteigend:
            case StufenBewertung.absteigendNullNegativ:
            case StufenBewertung.absteigendNullIdeal:

                auswirkungPositiv *= -1;
                auswirkungNegativ *= -1;

                break;
        }

        if (eigenerWert != angebotsWert)
        {

            switch (richtung)
            {
                case StufenBewertung.absteigend:

                    if (eigenerWert > angebotsWert)
                    {
                        // Example with defaults: demand 3, offer 1 gives -150 * 2 = -300; demand
                        // 1, offer 3 gives -100 * -2 = 200.
                        veraenderung = (auswirkungNegativ * differenzAngebotEigenWert);
                    }
                    else
                    {
                        veraenderung = (auswirkungPositiv * differenzAngebotEigenWert);
                    }

                    break;
                case StufenBewertung.absteigendNullNegativ:

                    if (eigenerWert > angebotsWert)
                    {
                        // An offer at stage 0 under a higher demand counts as two stages with the
                        // flipped positive factor, 200 by default; a demand at 0 gives the flipped
                        // negative factor times 2, -300 by default.
                        if (angebotsWert == 0)
                        {
                            veraenderung = (auswirkungPositiv * -2);
                        }
                        else
                        {
                            veraenderung = (auswirkungNegativ * differenzAngebotEigenWert);
                        }
                    }
                    else
                    {
                        if (eigenerWert == 0)
                        {
                            veraenderung = (auswirkungNegativ * 2);
                        }
                        else
                        {
                            veraenderung = (auswirkungPositiv * differenzAngebotEigenWert);
                        }
                    }

                    break;
                case StufenBewertung.absteigendNullIdeal:

                    if (eigenerWert > angebotsWert)
                    {
                        // An offer at stage 0 gives the flipped negative factor times 2, -300 by
                        // default; a demand at 0 gives the flipped positive factor times -2, 200
                        // by default.
                        if (angebotsWert == 0)
                        {
                            veraenderung = (auswirkungNegativ * 2);
                        }
                        else
                        {
                            veraenderung = (auswirkungNegativ * differenzAngebotEigenWert);
                        }
                    }
                    else
                    {
                        if (eigenerWert == 0)
                        {
                            veraenderung = (auswirkungPositiv * -2);
                        }
                        else
                        {
                            veraenderung = (auswirkungPositiv * differenzAngebotEigenWert);
                        }
                    }

                    break;
                case StufenBewertung.aufsteigend:

                    // Example: demand 1, offer 3 gives 150 * -2 = -300; demand 3, offer 1 gives
                    // 100 * 2 = 200.
                    if (eigenerWert < angebotsWert)
                    {
                        veraenderung = (auswirkungNegativ * differenzAngebotEigenWert);
                    }
                    else
                    {
                        veraenderung = (auswirkungPositiv * differenzAngebotEigenWert);
                    }

                    break;
                case StufenBewertung.aufsteigendNullIdeal:

                    if (eigenerWert < angebotsWert)
                    {
                        // A demand at stage 0 below the offer gives a fixed 200 with defaults; an
                        // offer at 0 gives 150 * -2 = -300.
                        if(eigenerWert == 0)
                        {
                            veraenderung = (auswirkungPositiv * 2);
                        }
                        else
                        {
                            veraenderung = (auswirkungNegativ * differenzAngebotEigenWert);
                        }

                    }
                    else
                    {
                        if(angebotsWert == 0)
                        {
                            veraenderung = (auswirkungNegativ * -2);
                        }
                        else
                        {
                            veraenderung = (auswirkungPositiv * differenzAngebotEigenWert);
                        }
                        
                    }

                    break;
            }
        }

        return veraenderung;
    }

    /// <summary>
    /// For fields compared only for equality: 0 when demand and offer agree; otherwise, with
    /// wunschWert given, where -1 means not given, the positive impact if the demand equals
    /// wunschWert and the negative one if not. Without wunschWert a difference also returns 0.
    /// </summary>
    protected int calculateBoolProzent(VertragsWert.VertragsWertTyp pruefwert, int wunschWert = -1, int auswirkungPositiv = 100, int auswirkungNegativ = -150, VerhandlungsEinstellung einstellung = VerhandlungsEinstellung.normal)
    {
        int veraenderung = 0;

        int eigenerWert = eigenerForderungsVertrag.getFeld(pruefwert).getWert();
        int angebotsWert = vertragspartnerAngebotsVertrag.getFeld(pruefwert).getWert();
        int gewünschterWert = vertragspartnerZielvertrag.getFeld(pruefwert).getWert();

        if(eigenerWert == angebotsWert)
        {
            veraenderung = 0;
        }
        else if(wunschWert != -1)
        {
            if(eigenerWert == wunschWert)
            {
                veraenderung = auswirkungPositiv;
            }
            else
            {
                veraenderung = auswirkungNegativ;
            }
        }

        return veraenderung;
    }

    /// <summary>
    /// Classifies one field where reaching or passing the target means going up. At or above the
    /// target the result is besserAlsWunschVerbessert when the demand is not below the offer, else
    /// besserAlsWunschVerschlechtert. Below the target, demand minus offer decides between
    /// verbessert, verschlechtert and gleich. Example: target 100, offer 80, demand 90 gives
    /// verbessert; demand 110 gives besserAlsWunschVerbessert.
    /// </summary>
    protected BewegungsRichtung bewerteEinzelwertAufsteigend(VertragsWert.VertragsWertTyp pruefwert)
    {
        int eigenerWert = eigenerForderungsVertrag.getFeld(pruefwert).getWert();
        int angebotsWert = vertragspartnerAngebotsVertrag.getFeld(pruefwert).getWert();
        int gewünschterWert = vertragspartnerZielvertrag.getFeld(pruefwert).getWert();

        int differenzAngebotEigenWert = eigenerWert - angebotsWert;
        BewegungsRichtung richtung = BewegungsRichtung.gleich;

        if (eigenerWert >= gewünschterWert)
        {
            if (eigenerWert >= angebotsWert)
            {
                richtung = BewegungsRichtung.besserAlsWunschVerbessert;
            }
            else
            {
                richtung = BewegungsRichtung.besserAlsWunschVerschlechtert;
            }
        }
        else
        {
            if (differenzAngebotEigenWert < 0)
            {
                richtung = BewegungsRichtung.verschlechtert;
            }
            else if (differenzAngebotEigenWert > 0)
            {
                richtung = BewegungsRichtung.verbessert;
            }
            else
            {
                richtung = BewegungsRichtung.gleich;
            }
        }

        return richtung;
    }

    /// <summary>
    /// Mirror image for fields where reaching the target means going down. Example: target 50,
    /// offer 70, demand 60 gives verbessert; demand 40 gives besserAlsWunschVerbessert.
    /// </summary>
    protected BewegungsRichtung bewerteEinzelwertAbsteigend(VertragsWert.VertragsWertTyp pruefwert, int sondernull = -123456)
    {
        int eigenerWert = eigenerForderungsVertrag.getFeld(pruefwert).getWert();
        int angebotsWert = vertragspartnerAngebotsVertrag.getFeld(pruefwert).getWert();
        int gewünschterWert = vertragspartnerZielvertrag.getFeld(pruefwert).getWert();

        int differenzAngebotEigenWert = eigenerWert - angebotsWert;
        BewegungsRichtung richtung = BewegungsRichtung.gleich;

        if (eigenerWert <= gewünschterWert)
        {
            if (eigenerWert <= angebotsWert)
            {
                richtung = BewegungsRichtung.besserAlsWunschVerbessert;
            }
            else
            {
                richtung = BewegungsRichtung.besserAlsWunschVerschlechtert;
            }
        }
        else
        {
            if (differenzAngebotEigenWert > 0)
            {
                richtung = BewegungsRichtung.verschlechtert;
            }
            else if (differenzAngebotEigenWert < 0)
            {
                richtung = BewegungsRichtung.verbessert;
            }
            else
            {
                richtung = BewegungsRichtung.gleich;
            }
        }

        return richtung;
    }

    /// <summary>
    /// Returns the partner's next value for a field classified by bewerteEinzelwertAufsteigend. The
    /// step is the gap between offer and demand times the attitude's counter-offer percentage from
    /// VerhandlungsEinstellungenCSVReader. The refusal limit is the target times the attitude's
    /// refusal percentage. A demand beyond the wish that does not fall below the offer is granted.
    /// Otherwise a demand under the limit keeps the offer, and any other case lowers the offer by
    /// the step but never below the demand.
    /// </summary>
    protected int prozentualAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp pruefwert, VerhandlungsEinstellung einstellung = VerhandlungsEinstellung.normal, int sondernull = -123456)
    {
        BewegungsRichtung bewegung = bewerteEinzelwertAufsteigend(pruefwert);

        int eigenerWert = eigenerForderungsVertrag.getFeld(pruefwert).getWert();
        int angebotsWert = vertragspartnerAngebotsVertrag.getFeld(pruefwert).getWert();
        int gewünschterWert = vertragspartnerZielvertrag.getFeld(pruefwert).getWert();

        //-------------->Änderung im Prozess

        int differenzAngebotEigenWert = eigenerWert - angebotsWert;
        int prozentualeAenderung;

        // With a target of 0 the percentage is skipped and only a log line is written; the method
        // carries on normally.
        if (gewünschterWert != 0)
        {
            prozentualeAenderung = ((differenzAngebotEigenWert * 100) / gewünschterWert);
        }
        else
        {
            //ACHTUNG Division durch 0 wird verhindert WENN absichtlich eine Änderung gewünscht ist
            Debug.Log("<color=red><b>KEIN WERT GEWUENSCHT, DIVISION DURCH NULL VERMIEDEN</b></color>");
        }

        // Example: offer 100, demand 80 and a counter-offer percentage of 50 give a step of 10.
        int meineVeraenderung = Mathf.Abs(angebotsWert - eigenerWert);
        int gegenAngebot = angebotsWert;
        int veraenderung = 0;
        int ablehunggrenze = 0;

        switch(einstellung)
        {
            case VerhandlungsEinstellung.normal:
                veraenderung = (meineVeraenderung * VerhandlungsEinstellungenCSVReader.gegenangebotProzentBesserWunschVerschlNormal / 100);
                // Example: target 100 and a refusal percentage of 70 give a limit of 70.
                ablehunggrenze = (gewünschterWert * VerhandlungsEinstellungenCSVReader.ablehnungsProzentNormal / 100);
                break;
            case VerhandlungsEinstellung.spendabel:
                veraenderung = (meineVeraenderung * VerhandlungsEinstellungenCSVReader.gegenangebotProzentBesserWunschVerschlSpendabel / 100);
                ablehunggrenze = (gewünschterWert * VerhandlungsEinstellungenCSVReader.ablehnungsProzentSpendabel / 100);
                break;
            case VerhandlungsEinstellung.stur:
                veraenderung = (meineVeraenderung * VerhandlungsEinstellungenCSVReader.gegenangebotProzentBesserWunschVerschlStur / 100);
                ablehunggrenze = (gewünschterWert * VerhandlungsEinstellungenCSVReader.ablehnungsProzentStur / 100);
                break;
        }

        switch (bewegung)
        {
            case BewegungsRichtung.besserAlsWunschVerbessert:

                gegenAngebot = eigenerWert;//Ausstieg //Angebot annehmen

                break;
            case BewegungsRichtung.besserAlsWunschVerschlechtert:

                // Example: with limit 70, a demand of 60 returns the offer of 100 unchanged.
                if (eigenerWert < ablehunggrenze)
                {
                    gegenAngebot = angebotsWert;//Ausstieg //Angebot annehmen
                    return gegenAngebot;
                }

                //Verbesserung

                if (veraenderung == 0)
                {
                    if(MathHilfen.WithinLimits(Helpers.Randomizer.Next(0,10), 0, 5))
                    {
                        veraenderung = 1;
                    }
                }

                // Example: offer 100, step 10, demand 80 gives 90; a step of 30 would pass the
                // demand and is clamped to 80.
                gegenAngebot = (angebotsWert - veraenderung);

                if(gegenAngebot <= eigenerWert)
                {
                    gegenAngebot = eigenerWert;
                }

                break;
            case BewegungsRichtung.verbessert:


                // Same rule as the case above, but the one-step roll only passes within 0 to 3.
                if (eigenerWert < ablehunggrenze)
                {
                    gegenAngebot = angebotsWert;//Ausstieg //Angebot annehmen
                    return gegenAngebot;
                }

                //Verbesserung

                if (veraenderung == 0)
                {
                    if (MathHilfen.WithinLimits(Helpers.Randomizer.Next(0, 10), 0, 3))
                    {
                        veraenderung = 1;
                    }
                }

                gegenAngebot = (angebotsWert - veraenderung);

                if (gegenAngebot <= eigenerWert)
                {
                    gegenAngebot = eigenerWert;
                }

                break;
            // Same limit and step rule again, with the 0 to 3 roll for the one-step chance.
            case BewegungsRichtung.verschlechtert:

                if (eigenerWert < ablehunggrenze)
                {
                    gegenAngebot = angebotsWert;//Ausstieg //Angebot annehmen
                    return gegenAngebot;
                }
                else
                {
                    //Verbesserung

                    if (veraenderung == 0)
                    {
                        if (MathHilfen.WithinLimits(Helpers.Randomizer.Next(0, 10), 0, 3))
                        {
                            veraenderung = 1;
                        }
                    }

                    gegenAngebot = (angebotsWert - veraenderung);

                    if (gegenAngebot <= eigenerWert)
                    {
                        gegenAngebot = eigenerWert;
                    }
                }

                break;
        }

        // gleich matches no case and returns the offer unchanged.
        return gegenAngebot;
    }

    /// <summary>
    /// Mirror of the ascending version for fields classified by bewerteEinzelwertAbsteigend: the
    /// counter-offer raises the offer toward the demand and never past it, and a demand above the
    /// refusal limit keeps the offer.
    /// </summary>
    protected int prozentualAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp pruefwert, VerhandlungsEinstellung einstellung = VerhandlungsEinstellung.normal, int sondernull = -123456)
    {
        BewegungsRichtung bewegung = bewerteEinzelwertAbsteigend(pruefwert, sondernull);

        int eigenerWert = eigenerForderungsVertrag.getFeld(pruefwert).getWert();
        int angebotsWert = vertragspartnerAngebotsVertrag.getFeld(pruefwert).getWert();
        int gewünschterWert = vertragspartnerZielvertrag.getFeld(pruefwert).getWert();

        //-------------->Änderung im Prozess

        int differenzAngebotEigenWert = eigenerWert - angebotsWert;
        int prozentualeAenderung;

        if (gewünschterWert != 0)
        {
            prozentualeAenderung = ((differenzAngebotEigenWert * 100) / gewünschterWert);
        }
        else
        {
            //ACHTUNG Division durch 0 wird verhindert WENN absichtlich eine Änderung gewünscht ist
            Debug.Log("<color=red><b>KEIN WERT GEWUENSCHT, DIVISION DURCH NULL VERMIEDEN</b></color>");
        }

        int meineVeraenderung = Mathf.Abs(angebotsWert - eigenerWert);
        int gegenAngebot = angebotsWert;
        int veraenderung = 0;
        int ablehunggrenze = 0;

        switch (einstellung)
        {
            case VerhandlungsEinstellung.normal:
                veraenderung = (meineVeraenderung * VerhandlungsEinstellungenCSVReader.gegenangebotProzentBesserWunschVerschlNormal / 100);
                // The limit sits above the target: target 100 and a refusal percentage of 70 give
                // 100 * 130 / 100 = 130.
                ablehunggrenze = (gewünschterWert * ((200 - VerhandlungsEinstellungenCSVReader.ablehnungsProzentNormal)) / 100);
                break;
            case VerhandlungsEinstellung.spendabel:
                veraenderung = (meineVeraenderung * VerhandlungsEinstellungenCSVReader.gegenangebotProzentBesserWunschVerschlSpendabel / 100);
                ablehunggrenze = (gewünschterWert * (200 - VerhandlungsEinstellungenCSVReader.ablehnungsProzentSpendabel) / 100);
                break;
            case VerhandlungsEinstellung.stur:
                veraenderung = (meineVeraenderung * VerhandlungsEinstellungenCSVReader.gegenangebotProzentBesserWunschVerschlStur / 100);
                ablehunggrenze = (gewünschterWert * (200 - VerhandlungsEinstellungenCSVReader.ablehnungsProzentStur) / 100);
                break;
        }

        switch (bewegung)
        {
            case BewegungsRichtung.besserAlsWunschVerbessert:

                gegenAngebot = eigenerWert;//Ausstieg //Angebot annehmen

                break;
            case BewegungsRichtung.besserAlsWunschVerschlechtert:

                if (eigenerWert > ablehunggrenze)
                {
                    gegenAngebot = angebotsWert;//Ausstieg //Angebot annehmen
                    return gegenAngebot;
                }

                //Verbesserung

                if (veraenderung == 0)
                {
                    if (MathHilfen.WithinLimits(Helpers.Randomizer.Next(0, 10), 0, 5))
                    {
                        veraenderung = 1;
                    }
                }

                // Example: offer 50, demand 70, step 10 gives 60; a step of 20 or more is clamped
                // to 70.
                gegenAngebot = (angebotsWert + veraenderung);

                if (gegenAngebot >= eigenerWert)
                {
                    gegenAngebot = eigenerWert;
                }

                break;
            case BewegungsRichtung.verbessert:

                if (eigenerWert > ablehunggrenze)
                {
                    gegenAngebot = angebotsWert;//Ausstieg //Angebot annehmen
                    return gegenAngebot;
                }

                //Verbesserung

                if (veraenderung == 0)
                {
                    if (MathHilfen.WithinLimits(Helpers.Randomizer.Next(0, 10), 0, 3))
                    {
                        veraenderung = 1;
                    }
                }

                gegenAngebot = (angebotsWert + veraenderung);

                if (gegenAngebot >= eigenerWert)
                {
                    gegenAngebot = eigenerWert;
                }

                break;
            case BewegungsRichtung.verschlechtert:

                if (eigenerWert > ablehunggrenze)
                {
                    gegenAngebot = angebotsWert;//Ausstieg //Angebot annehmen
                    return gegenAngebot;
                }

                //Verbesserung

                if (veraenderung == 0)
                {
                    if (MathHilfen.WithinLimits(Helpers.Randomizer.Next(0, 10), 0, 3))
                    {
                        veraenderung = 1;
                    }
                }

                gegenAngebot = (angebotsWert + veraenderung);

                if (gegenAngebot >= eigenerWert)
                {
                    gegenAngebot = eigenerWert;
                }

                break;
        }

        return gegenAngebot;
    }

    /// <summary>
    /// Returns the demand when bewerteEinzelwertAbsteigend calls it verbessert or
    /// besserAlsWunschVerbessert, and the offer in every other case, so only improved fields are
    /// taken over.
    /// </summary>
    protected int prozentualAbsteigendesTeilverbesserungenAnnehmen(VertragsWert.VertragsWertTyp pruefwert, int maxSchritte = 10, int sondernull = -123456)
    {
        BewegungsRichtung bewegung = bewerteEinzelwertAbsteigend(pruefwert);

        int eigenerWert = eigenerForderungsVertrag.getFeld(pruefwert).getWert();
        int angebotsWert = vertragspartnerAngebotsVertrag.getFeld(pruefwert).getWert();

        switch (bewegung)
        {
            case BewegungsRichtung.besserAlsWunschVerbessert:

                angebotsWert = eigenerWert;

                break;
            case BewegungsRichtung.verbessert:

                angebotsWert = eigenerWert;

                break;
        }

        return angebotsWert;
    }

    /// <summary>
    /// Stage-based counter-offer for a descending field: the offer moves up toward the demand by
    /// part of the stage gap, capped at maxSchritte. Random rolls with attitude-dependent
    /// thresholds decide whether a zero step becomes 1 and whether a partial move is kept or the
    /// offer repeated. With nullNegativ, a demand of 0 against a nonzero offer counts as worse, and
    /// a nonzero demand against an offer of 0 as better.
    /// </summary>
    protected int stufenweiseAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp pruefwert, int maxSchritte = 3, bool nullNegativ = false, VerhandlungsEinstellung einstellung = VerhandlungsEinstellung.normal)
    {
        BewegungsRichtung bewegung = bewerteEinzelwertAbsteigend(pruefwert);

        int eigenerWert = eigenerForderungsVertrag.getFeld(pruefwert).getWert();
        int angebotsWert = vertragspartnerAngebotsVertrag.getFeld(pruefwert).getWert();
        int gewünschterWert = vertragspartnerZielvertrag.getFeld(pruefwert).getWert();

        //-------------->Änderung im Prozess

        int wertDifferenz = Mathf.Abs(angebotsWert - eigenerWert);

        int gegenAngebot = angebotsWert;

        if (nullNegativ)
        {
            if (angebotsWert != 0 && eigenerWert == 0)
            {
                bewegung = BewegungsRichtung.verschlechtert;//Verschlechtert wegen "nein"
            }
            else if (angebotsWert == 0 && eigenerWert != 0)
            {
                bewegung = BewegungsRichtung.verbessert;
            }
        }

        int veraenderung = 0;

        switch (bewegung)
        {
            case BewegungsRichtung.besserAlsWunschVerbessert:

                gegenAngebot = eigenerWert;//Ausstieg //Angebot annehmen

                break;
            case BewegungsRichtung.besserAlsWunschVerschlechtert:

                //Verbesserung

                veraenderung = (wertDifferenz / 2);

                // Half the gap truncates to 0 for a gap of 1, and a roll against grenze (15 stur,
                // 50 normal, 80 spendabel) can raise it to 1.
                if(veraenderung == 0)
                {
                    int wuerfel = Helpers.Randomizer.Next(0, 100);
                    int grenze = 50;
                    switch (einstellung)
                    {
                        case VerhandlungsEinstellung.stur:
                            grenze = 15;
                            break;
                        case VerhandlungsEinstellung.normal:
                            grenze = 50;
                            break;
                        case VerhandlungsEinstellung.spendabel:
                            grenze = 80;
                            break;
                    }
                    if (MathHilfen.WithinLimits(wuerfel, 0, grenze))
                    {
                        veraenderung = 1;
                    }
                }

                // Example: a gap of 9 gives 4, cut to the default maxSchritte of 3.
                if (veraenderung > maxSchritte)
                {
                    veraenderung = maxSchritte;
                }

                gegenAngebot = angebotsWert + veraenderung;

                // Reaching or passing the demand grants it outright, with no second roll.
                if (gegenAngebot >= eigenerWert)
                {
                    gegenAngebot = eigenerWert;
                    //Ausstieg //Angebot annehmen
                }
                else
                {
                    int wuerfel = Helpers.Randomizer.Next(0, 100);
                    int grenze = 60;
                    switch (einstellung)
                    {
                        case VerhandlungsEinstellung.stur:
                            grenze = 17;
                            break;
                        case VerhandlungsEinstellung.normal:
                            grenze = 60;
                            break;
                        case VerhandlungsEinstellung.spendabel:
                            grenze = 80;
                            break;
                    }

                    // A partial move is kept only if this second roll passes; otherwise, or when
                    // the step stayed 0, the offer is repeated. Example: offer 2, demand 7 under
                    // normal gives 4 when the roll lands within 0 to 60, else 2.
                    if (!MathHilfen.WithinLimits(wuerfel, 0, grenze) || gegenAngebot == angebotsWert)
                    {
                        gegenAngebot = angebotsWert;
                        //Ausstieg //Angebot annehmen
                    }
                }

                break;
            case BewegungsRichtung.verbessert:

                // A third of the gap, so a gap of 2 or less needs the roll below to move at all.
                veraenderung = (wertDifferenz / 3);

                if (veraenderung == 0)
                {
                    int wuerfel = Helpers.Randomizer.Next(0, 100);
                    int grenze = 30;
                    switch (einstellung)
                    {
                        case VerhandlungsEinstellung.stur:
                            grenze = 10;
                            break;
                        case VerhandlungsEinstellung.normal:
                            grenze = 30;
                            break;
                        case VerhandlungsEinstellung.spendabel:
                            grenze = 70;
                            break;
                    }
                    if (MathHilfen.WithinLimits(wuerfel, 0, grenze))
                    {
                        veraenderung = 1;
                    }
                }

                if (veraenderung > maxSchritte)
                {
                    veraenderung = maxSchritte;
                }

                gegenAngebot = angebotsWert + veraenderung;

                if (gegenAngebot >= eigenerWert)
                {
                    gegenAngebot = eigenerWert;
                    //Ausstieg //Angebot annehmen
                }
                else if(nullNegativ == true && angebotsWert == 0)
                {
                    gegenAngebot = eigenerWert;
                }
                else
                {
                    int wuerfel = Helpers.Randomizer.Next(0, 100);
                    int grenze = 40;
                    switch (einstellung)
                    {
                        case VerhandlungsEinstellung.stur:
                            grenze = 20;
                            break;
                        case VerhandlungsEinstellung.normal:
                            grenze = 40;
                            break;
                        case VerhandlungsEinstellung.spendabel:
                            grenze = 80;
                            break;
                    }

                    if (!MathHilfen.WithinLimits(wuerfel, 0, grenze) || gegenAngebot == angebotsWert)
                    {
                        gegenAngebot = angebotsWert;
                        //Ausstieg //Angebot annehmen
                    }
                }

                break;
            case BewegungsRichtung.verschlechtert:

                // A worse demand moves the offer only if this first roll passes, by a third of the
                // gap and at least 1; its second-roll thresholds of 5, 20 and 50 are the lowest of
                // the three cases.
                veraenderung = 0;
                int wuerfel2 = Helpers.Randomizer.Next(0, 100);
                int grenze2 = 30;
                switch (einstellung)
                {
                    case VerhandlungsEinstellung.stur:
                        grenze2 = 15;
                        break;
                    case VerhandlungsEinstellung.normal:
                        grenze2 = 40;
                        break;
                    case VerhandlungsEinstellung.spendabel:
                        grenze2 = 70;
                        break;
                }
                if (MathHilfen.WithinLimits(wuerfel2, 0, grenze2))
                {
                    veraenderung = (wertDifferenz / 3);
                    if (veraenderung < 1)
                    {
                        veraenderung = 1;
                    }
                }

                if (veraenderung > maxSchritte)
                {
                    veraenderung = maxSchritte;
                }

                gegenAngebot = angebotsWert + veraenderung;

                if (gegenAngebot >= eigenerWert)
                {
                    gegenAngebot = eigenerWert;
                    //Ausstieg //Angebot annehmen
                }
                else
                {
                    int wuerfel = Helpers.Randomizer.Next(0, 100);
                    int grenze = 10;
                    switch (einstellung)
                    {
                        case VerhandlungsEinstellung.stur:
                            grenze = 5;
                            break;
                        case VerhandlungsEinstellung.normal:
                            grenze = 20;
                            break;
                        case VerhandlungsEinstellung.spendabel:
                            grenze = 50;
                            break;
                    }
                    if (!MathHilfen.WithinLimits(wuerfel, 0, grenze) || gegenAngebot == angebotsWert)
                    {
                        gegenAngebot = angebotsWert;
                        //Ausstieg //Angebot annehmen
                    }
                }

                break;
        }

        return gegenAngebot;
    }

    /// <summary>
    /// Ascending counterpart: the offer moves down toward the demand. Beyond-wish demands use half
    /// the gap, improved ones a third and worse ones a fixed step of 1, each capped at maxSchritte
    /// and gated by attitude-dependent rolls. With nullPositiv, a demand of 0 against a nonzero
    /// offer is granted at the end.
    /// </summary>
    protected int stufenweiseAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp pruefwert, int maxSchritte = 3, bool nullPositiv = false, VerhandlungsEinstellung einstellung = VerhandlungsEinstellung.normal)
    {
        BewegungsRichtung bewegung = bewerteEinzelwertAufsteigend(pruefwert);

        int eigenerWert = eigenerForderungsVertrag.getFeld(pruefwert).getWert();
        int angebotsWert = vertragspartnerAngebotsVertrag.getFeld(pruefwert).getWert();
        int gewünschterWert = vertragspartnerZielvertrag.getFeld(pruefwert).getWert();

        //-------------->Änderung im Prozess

        int wertDifferenz = Mathf.Abs(angebotsWert - eigenerWert);

        int gegenAngebot = angebotsWert;
        int veraenderung = 0;

        switch (bewegung)
        {
            case BewegungsRichtung.besserAlsWunschVerbessert:

                gegenAngebot = eigenerWert;//Ausstieg //Angebot annehmen

                break;
            case BewegungsRichtung.besserAlsWunschVerschlechtert:

                //Verbesserung

                veraenderung = (wertDifferenz / 2);

                if (veraenderung == 0)
                {
                    int wuerfel = Helpers.Randomizer.Next(0, 100);
                    int grenze = 50;
                    switch (einstellung)
                    {
                        case VerhandlungsEinstellung.normal:
                            grenze = 50;
                            break;
                        case VerhandlungsEinstellung.spendabel:
                            grenze = 70;
                            break;
                        case VerhandlungsEinstellung.stur:
                            grenze = 10;
                            break;
                    }
                    if (MathHilfen.WithinLimits(wuerfel, 0, grenze))
                    {
                        veraenderung = 1;
                    }
                }

                if (veraenderung > maxSchritte)
                {
                    veraenderung = maxSchritte;
                }

                gegenAngebot = angebotsWert - veraenderung;

                if (gegenAngebot <= eigenerWert)
                {
                    gegenAngebot = eigenerWert;
                    //Ausstieg //Angebot annehmen
                }
                else
                {
                    int wuerfel = Helpers.Randomizer.Next(0, 100);
                    int grenze = 60;
                    switch (einstellung)
                    {
                        case VerhandlungsEinstellung.normal:
                            grenze = 60;
                            break;
                        case VerhandlungsEinstellung.spendabel:
                            grenze = 80;
                            break;
                        case VerhandlungsEinstellung.stur:
                            grenze = 20;
                            break;
                    }

                    if (!MathHilfen.WithinLimits(wuerfel, 0, grenze) || gegenAngebot == angebotsWert)
                    {
                        gegenAngebot = angebotsWert;

                        //Ausstieg //Angebot annehmen
                    }
                }

                break;
            case BewegungsRichtung.verbessert:

                veraenderung = (wertDifferenz / 3);

                if (veraenderung == 0)
                {
                    // This roll draws from Next(0, 30) and is checked against grenze 30, 70 or 0
                    // for normal, spendabel and stur.
                    int wuerfel = Helpers.Randomizer.Next(0, 30);
                    int grenze = 30;
                    switch (einstellung)
                    {
                        case VerhandlungsEinstellung.normal:
                            grenze = 30;
                            break;
                        case VerhandlungsEinstellung.spendabel:
                            grenze = 70;
                            break;
                        case VerhandlungsEinstellung.stur:
                            grenze = 0;
                            break;
                    }
                    if (MathHilfen.WithinLimits(wuerfel, 0, grenze))
                    {
                        veraenderung = 1;
                    }
                }

                if (veraenderung > maxSchritte)
                {
                    veraenderung = maxSchritte;
                }

                gegenAngebot = angebotsWert - veraenderung;

                if (gegenAngebot <= eigenerWert)
                {
                    gegenAngebot = eigenerWert;
                    //Ausstieg //Angebot annehmen
                }
                else
                {
                    int wuerfel = Helpers.Randomizer.Next(0, 100);
                    int grenze = 40;
                    switch (einstellung)
                    {
                        case VerhandlungsEinstellung.normal:
                            grenze = 40;
                            break;
                        case VerhandlungsEinstellung.spendabel:
                            grenze = 70;
                            break;
                        case VerhandlungsEinstellung.stur:
                            grenze = 10;
                            break;
                    }
                    if (!MathHilfen.WithinLimits(wuerfel, 0, grenze) || gegenAngebot == angebotsWert)
                    {
                        gegenAngebot = angebotsWert;
                        //Ausstieg //Angebot annehmen
                    }
                }

                break;
            case BewegungsRichtung.verschlechtert:

                // A worse demand always gets a one-stage step before the second roll decides; a
                // maxSchritte below 1 cuts it.
                veraenderung = 1;

                if (veraenderung > maxSchritte)
                {
                    veraenderung = maxSchritte;
                }

                gegenAngebot = angebotsWert - veraenderung;

                if (gegenAngebot <= eigenerWert)
                {
                    gegenAngebot = eigenerWert;
                    //Ausstieg //Angebot annehmen
                }
                else
                {
                    int wuerfel = Helpers.Randomizer.Next(0, 100);
                    int grenze = 40;
                    switch (einstellung)
                    {
                        case VerhandlungsEinstellung.normal:
                            grenze = 10;
                            break;
                        case VerhandlungsEinstellung.spendabel:
                            grenze = 60;
                            break;
                        case VerhandlungsEinstellung.stur:
                            grenze = 0;
                            break;
                    }
                    if (!MathHilfen.WithinLimits(wuerfel, 0, grenze) || gegenAngebot == angebotsWert)
                    {
                        gegenAngebot = angebotsWert;
                        //Ausstieg //Angebot annehmen
                    }
                }

                break;
        }

        // Applied after the switch, so it overrides whatever any case chose.
        if (nullPositiv == true)
        {
            if (angebotsWert != 0 && eigenerWert == 0)
            {
                gegenAngebot = eigenerWert;
            }
        }

        return gegenAngebot;
    }

    /// <summary>
    /// Counter-offer for a field compared only for equality. Under normal and spendabel, a
    /// differing demand that equals wunschWert is granted. Any other differing demand is granted on
    /// a Next(0, 100) roll within 30, or 70 for spendabel; otherwise the offer stays. With
    /// wunschWert -1 these attitudes leave the offer as it is.
    /// </summary>
    protected int boolGegenangebotBerechnen(VertragsWert.VertragsWertTyp pruefwert, int wunschWert = -1, VerhandlungsEinstellung einstellung = VerhandlungsEinstellung.normal)
    {
        int eigenerWert = eigenerForderungsVertrag.getFeld(pruefwert).getWert();
        int angebotsWert = vertragspartnerAngebotsVertrag.getFeld(pruefwert).getWert();

        int gegenAngebot = angebotsWert;

        //kein Ergebnis, da kann man nichts rumprozentieren

        switch (einstellung)
        {
            // default is written first but still catches every attitude except stur.
            default:

                if (eigenerWert != angebotsWert && wunschWert != -1)
                {
                    if (eigenerWert == wunschWert)
                    {
                        gegenAngebot = wunschWert;//Ausstieg //Angebot annehmen
                    }
                    else
                    {
                        int wuerfel = Helpers.Randomizer.Next(0, 100);
                        int grenze = 30;
                        if(einstellung == VerhandlungsEinstellung.spendabel)
                        {
                            grenze = 70;
                        }

                        if (MathHilfen.WithinLimits(wuerfel, 0, grenze))
                        {
                            gegenAngebot = eigenerWert;
                            //Ausstieg //Angebot annehmen
                        }
                    }
                }
                break;
            case VerhandlungsEinstellung.stur:

                // stur settles every difference without a roll: the demand if it equals
                // wunschWert, otherwise wunschWert itself.
                if (eigenerWert != angebotsWert)
                {
                    if (eigenerWert == wunschWert)
                    {
                        gegenAngebot = eigenerWert;//Ausstieg //Angebot annehmen
                    }
                    else
                    {
                        gegenAngebot = wunschWert;
                        //Ausstieg //Angebot annehmen
                    }
                }

                break;
        }

        return gegenAngebot;
    }

    /// <summary>
    /// Empty in the base class; angebotUnterbreiten calls it before VertraegeGleichsetzen, so the
    /// demand takes over whatever counter-offer is written into vertragspartnerAngebotsVertrag
    /// here.
    /// </summary>
    public virtual void Gegenangebotberechnen()
    {

    }

    /// <summary>
    /// Empty in the base class; angebotUnterbreiten calls it when the round brought no satisfaction
    /// change or the guarantee was broken.
    /// </summary>
    public virtual void TeilverbesserungenAnnehmen()
    {

    }

    /// <summary>
    /// Calls kopiereWerte on the demand with the partner's offer; angebotUnterbreiten runs it after
    /// each counter-offer, so the following bewerte starts from matching contracts.
    /// </summary>
    protected void VertraegeGleichsetzen()
    {
        eigenerForderungsVertrag.kopiereWerte(vertragspartnerAngebotsVertrag);
    }

    #endregion

    /// <summary>
    /// The countdown is stopped here, like in the other ending paths.
    /// </summary>
    public void VertragAkzeptieren()
    {
        StopCountdown();
        verhandlungsStatus = Verhandlungsstatus.akzteptiert;
        // Reaction 1; AngebotEntfernen runs after the status is already final.
        letzteReaktion = 1;

        AngebotEntfernen();
    }

    public void VertragAblehnen()
    {
        // Reaction 5; unlike TimeOut, satisfaction and remaining time are kept.
        letzteReaktion = 5;
        StopCountdown();
        verhandlungsStatus = Verhandlungsstatus.abgelehnt;
        AngebotEntfernen();
    }

    /// <summary>
    /// Empty in the base class; acceptance, player rejection and timeout call it, while the
    /// rejections inside angebotUnterbreiten do not.
    /// </summary>
    protected virtual void AngebotEntfernen()
    {

    }

    /// <summary>
    /// Called by UpdateCountdown when time runs out and also public. Sets countdown and
    /// satisfaction to 0, so getCountdownString shows its expired text and the percent reads 0, and
    /// records reaction 6.
    /// </summary>
    public void TimeOut()
    {
        StopCountdown();
        countdown = 0;
        verhandlungsStatus = Verhandlungsstatus.abgelehnt;
        zufriedenheit = 0;
        letzteReaktion = 6;

        AngebotEntfernen();
    }

    /// <summary>
    /// Empty in the base class; overrides can turn letzteReaktion into text.
    /// </summary>
    public virtual string GetReactionString()
    {
        return "";
    }

    #region Get-Methods
    /// <summary>
    /// Example: satisfaction 875 gives its band text followed by (87%).
    /// </summary>
    public string getStimmungstextMitProzent()
    {
        return (getStimmungstext() + " (" + (zufriedenheit / 10).ToString() + "%)");
    }

    /// <summary>
    /// Integer division by 10: 999 gives 99, 1000 gives 100, and larger values give more than 100.
    /// </summary>
    public int getZufriedenheitsProzent()
    {
        return zufriedenheit / 10;
    }

    /// <summary>
    /// Formats the remaining steps as m:ss: 125 gives 2:05, 45 gives 0:45, 600 gives 10:00, and 0
    /// or less gives a localized text instead.
    /// </summary>
    public string getCountdownString()
    {
        string tempCountdownString = "";

        string Minute = "0";
        string Sekunde = "0";
        int saveSekunde = 0;

        if (countdown <= 0)
        {
            tempCountdownString = Sprache.Text(1976);
        }
        else
        {
            if (countdown >= 60)
            {
                saveSekunde = countdown % 60;
                Minute = (countdown / 60).ToString() + ":";
            }
            else
            {
                Minute = "0:";
                saveSekunde = countdown;
            }

            if (saveSekunde < 10)
            {
                Sekunde = "0" + saveSekunde.ToString();
            }
            else
            {
                Sekunde = saveSekunde.ToString() + "";
            }

            tempCountdownString = Minute + Sekunde;
        }



        return tempCountdownString;
    }

    /// <summary>
    /// Picks a localized mood from satisfaction bands tested from the top, so where two bands share
    /// a bound the higher one wins; values at or above 1000 always land in the top band.
    /// </summary>
    public string getStimmungstext()
    {
        //"Verzweifelt", "Zornig", "Enttäuscht", "Neutral", "Entspannt", "Zufrieden" und "Begeistert".

        string stimmung = "";

        if (MathHilfen.WithinLimits(zufriedenheit, 900, 1000) || zufriedenheit >= 1000)
        {
            stimmung = Sprache.Text(1977);
        }
        else if (MathHilfen.WithinLimits(zufriedenheit, 800, 890))
        {
            stimmung = Sprache.Text(1595);
        }
        else if (MathHilfen.WithinLimits(zufriedenheit, 500, 800))
        {
            stimmung = Sprache.Text(1592);
        }
        else if (MathHilfen.WithinLimits(zufriedenheit, 400, 500))
        {
            stimmung = Sprache.Text(734);
        }
        else if (MathHilfen.WithinLimits(zufriedenheit, 200, 400))
        {
            stimmung = Sprache.Text(1978);
        }
        else if (MathHilfen.WithinLimits(zufriedenheit, 100, 200))
        {
            stimmung = Sprache.Text(1979);
        }
        else if (MathHilfen.WithinLimits(zufriedenheit, 0, 100))
        {
            stimmung = Sprache.Text(1980);
        }

        return stimmung;
    }
    #endregion

    /// <summary>
    /// Numeric counterpart of getStimmungstext: 0 for the top band and rising as satisfaction
    /// falls, up to 6 for the lowest band; stimmung_typ starts at 4, which is returned when no band
    /// matches.
    /// </summary>
    public int GetStimmung()
    {
        //"Verzweifelt", "Zornig", "Enttäuscht", "Neutral", "Entspannt", "Zufrieden" und "Begeistert".

        int stimmung_typ = 4;

        if (MathHilfen.WithinLimits(zufriedenheit, 900, 1000) || zufriedenheit >= 1000)
        {
            stimmung_typ = 0;
        }
        else if (MathHilfen.WithinLimits(zufriedenheit, 800, 890))
        {
            stimmung_typ = 1;
        }
        else if (MathHilfen.WithinLimits(zufriedenheit, 500, 790))
        {
            stimmung_typ = 2;
        }
        else if (MathHilfen.WithinLimits(zufriedenheit, 400, 490))
        {
            stimmung_typ = 3;
        }
        else if (MathHilfen.WithinLimits(zufriedenheit, 200, 390))
        {
            stimmung_typ = 4;
        }
        else if (MathHilfen.WithinLimits(zufriedenheit, 100, 190))
        {
            stimmung_typ = 5;
        }
        else if (MathHilfen.WithinLimits(zufriedenheit, 0, 90))
        {
            stimmung_typ = 6;
        }

        return stimmung_typ;
    }

    #region Save-Load

    /// <summary>
    /// Writes the three contracts first, then the scalar state in a fixed order. Load here reads
    /// only the scalar values, so their order and widths must stay in step: int, five bytes, int,
    /// four bytes, int.
    /// </summary>
    public virtual void Save(bool ob_alles, int vers = 0)
    {
        vertragspartnerZielvertrag.Save(ob_alles, vers);

        vertragspartnerAngebotsVertrag.Save(ob_alles, vers);
        eigenerForderungsVertrag.Save(ob_alles, vers);

        LoadClass.SaveInt(zufriedenheit);
        LoadClass.SaveByte(geduld);
        LoadClass.SaveByte(letzteReaktion);
        // Booleans are written as a byte 0 or 1 through Convert.ToByte.
        LoadClass.SaveByte(Convert.ToByte(countdownActive));
        LoadClass.SaveInt(countdown);
        LoadClass.SaveByte((byte)verhandlungsStatus);

        LoadClass.SaveByte(Convert.ToByte(garantieGebrochen));

        LoadClass.SaveByte(Convert.ToByte(beraterGenutzt));

        // The enums are written as single bytes, so their values must fit into a byte.
        LoadClass.SaveByte((byte)spielerStaerke);
        LoadClass.SaveByte((byte)spielerPrestige);
        LoadClass.SaveInt(spielerFollower);
    }

    /// <summary>
    /// Coroutine that restores the scalar fields in the order Save writes them and yields once at
    /// the end; the three contracts are not read here.
    /// </summary>
    public virtual IEnumerator Load(bool ob_alles, int vers = 0)
    {
        zufriedenheit = LoadClass.LadeInt("zufriedenheit");
        geduld = LoadClass.LadeByte("geduld");
        letzteReaktion = LoadClass.LadeByte("letzteReaktion");
        countdownActive = Convert.ToBoolean(LoadClass.LadeByte("countdownActive"));
        countdown = LoadClass.LadeInt("countdown");
        // The byte is cast straight to the enum, with no check that it lies within 0 to 2.
        verhandlungsStatus = (Verhandlungsstatus)LoadClass.LadeByte("verhandlungsStatus");

        garantieGebrochen = Convert.ToBoolean(LoadClass.LadeByte("garantieGebrochen"));

        beraterGenutzt = Convert.ToBoolean(LoadClass.LadeByte("beraterGenutzt"));

        spielerStaerke = (Enums.StaerkeStufe)LoadClass.LadeByte("spielerStaerke");
        spielerPrestige = (Enums.PrestigeStufe)LoadClass.LadeByte("spielerPrestige");
        spielerFollower = LoadClass.LadeInt("spielerFollower");

        yield return true;
    }

    #endregion

    /// <summary>
    /// Result of the bewerteEinzelwert methods: past the target with or without matching the offer,
    /// or, short of it, better, worse or equal compared with the offer.
    /// </summary>
    public enum BewegungsRichtung
    {
        besserAlsWunschVerbessert = 0,
        besserAlsWunschVerschlechtert = 1,
        verbessert = 2,
        verschlechtert = 3,
        gleich = 4
    }

    /// <summary>
    /// Direction rule for calculateProzent and calculateStufenProzent; the absteigend variants flip
    /// both impact factors, the NullIdeal and NullNegativ variants treat 0 specially, and egal
    /// matches no direction case.
    /// </summary>
    public enum StufenBewertung
    {
        aufsteigend = 0,
        absteigend = 1,
        aufsteigendNullIdeal = 2,
        absteigendNullNegativ = 3,
        absteigendNullIdeal = 4,
        egal = 5
    }

    /// <summary>
    /// Partner attitude: spendabel raises the concession rolls and scales better values up, stur
    /// does the reverse, and normal sits between.
    /// </summary>
    public enum VerhandlungsEinstellung
    {
        normal = 0,
        spendabel = 1,
        stur = 2
    }

    /// <summary>
    /// Saved as its byte value, so the numbers must stay stable for saved negotiations.
    /// </summary>
    public enum Verhandlungsstatus
    {
        aktiv = 0,
        abgelehnt = 1,
        akzteptiert = 2
    }
}
