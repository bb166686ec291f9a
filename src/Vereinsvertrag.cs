/*
 * Models a club contract for a player: fifteen negotiable fields, a link to the Verein and a
 * counter for the seasons left. VereinsvertragInitialisieren fills every field as an offer. It
 * loads CSV bounds for the player's market value tier and adjusts the salary bounds by the
 * player's strength. It then picks midpoints or random values, scales the money values by the
 * club's financial status, and cuts them when the offer is a rescue offer. LaufzeitVerkuerzen and
 * verlaengern move the season counter, and Save and Load keep the club by its team ID plus the
 * seasons left.
 */
using Enums;
using static Helpers;
using UnityEngine;

public class Vereinsvertrag : Vertrag
{

    /// <summary>
    /// Load sets this from the saved team ID. Save writes that ID back, or 0 when the field is
    /// null.
    /// </summary>
    public Verein m_Verein;

    /// <summary>
    /// LaufzeitVerkuerzen lowers this counter and verlaengern raises it.
    /// VereinsvertragInitialisieren never sets it, so building an offer leaves it unchanged.
    /// </summary>
    public byte m_RestLaufzeitSaisons;

    public Vereinsvertrag()
    {        
        m_Vertragstyp = Vertrag.VertragsTyp.vereinsvertrag;
        // Clearing first leaves only the fifteen fields added below in the list.
        vertragsWerte.Clear();
        addWert(VertragsWert.VertragsWertTyp.laufzeit, 1, 1, 5, true, false);
        addWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, 0, 0, 1, true, true);
        addWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, 1000, 1000, 2000000, true, false);
        addWert(VertragsWert.VertragsWertTyp.spielPraemie, 0, 0, 50000, true, false);
        addWert(VertragsWert.VertragsWertTyp.punktPraemie, 0, 0, 50000, true, false);
        addWert(VertragsWert.VertragsWertTyp.torPraemie, 0, 0, 50000, true, false);
        addWert(VertragsWert.VertragsWertTyp.handgeldStufe, 0, 0, 10, true, true);
        addWert(VertragsWert.VertragsWertTyp.handgeld, 0, 0, 50000000, true, false);
        addWert(VertragsWert.VertragsWertTyp.kontPokPraem, 5000, 5000, 2000000, true, false);
        addWert(VertragsWert.VertragsWertTyp.aufstiegPraem, 5000, 5000, 2000000, true, false);
        addWert(VertragsWert.VertragsWertTyp.pokalsiegPraem, 5000, 5000, 2000000, true, false);
        addWert(VertragsWert.VertragsWertTyp.sonstTitelPraem, 5000, 5000, 2000000, true, false);
        addWert(VertragsWert.VertragsWertTyp.verlOptSpieler, 0, 0, 1, true, true);
        addWert(VertragsWert.VertragsWertTyp.freigabeStufe, 0, 0, 15, true, true);
        addWert(VertragsWert.VertragsWertTyp.freigabeFuerXEur, 0, 0, 500000000, true, false);
    }

    /// <summary>
    /// No cast is made, so any Vertrag subtype is accepted. The club link and the season counter
    /// keep their default values, null and 0.
    /// </summary>
    public Vereinsvertrag(Vertrag kopierVertrag)
        : base(kopierVertrag)
    {

        m_Vertragstyp = Vertrag.VertragsTyp.vereinsvertrag;                
    }

    public override void kopiereWerte(Vertrag kopierVertrag)
    {
        base.kopiereWerte(kopierVertrag);
        //alles Werte kopieren ;-)
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.laufzeit));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.spielPraemie));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.punktPraemie));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.torPraemie));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.handgeldStufe));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.handgeld));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.kontPokPraem));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.aufstiegPraem));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.verlOptSpieler));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.freigabeStufe));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.freigabeFuerXEur));
    }

    /// <summary>
    /// Returns true once the decrement reaches 0, and logs either the expiry or the seasons left.
    /// For example, 2 becomes 1, "1 Saisons" is logged and false is returned. A call at 0 wraps the
    /// byte to 255.
    /// </summary>
    public bool LaufzeitVerkuerzen()
    {
        m_RestLaufzeitSaisons--;
        if (m_RestLaufzeitSaisons <= 0)
        {
            Debug.Log("Vereinsvertrag abgelaufen");
            return true;
        }

        Debug.Log("Vereinsvertrag laeuft noch " + m_RestLaufzeitSaisons + " Saisons");
        return false;
    }

    /// <summary>
    /// Fills every field of this contract as an offer from neuVerein to vertragsSpieler.
    /// mindestlaufzeit raises the CSV minimum term. rettungsangebot cuts the money values to 60 %.
    /// zufallsAngebote false replaces most random draws with the midpoints of the CSV ranges and
    /// logs a warning on every call.
    /// </summary>
    public void VereinsvertragInitialisieren(Spieler vertragsSpieler, Verein neuVerein, int mindestlaufzeit = 1, bool rettungsangebot = false, bool zufallsAngebote = true)
    {
        if (zufallsAngebote == false)
            Debug.Log("<color=red><b>Zufallsvertraege sind abgeschaltet, unbedingt wieder anschalten!</b></color>");


        // The percent kept in a rescue offer: 60 means each affected value loses 40 %.
        int prozentSatzdeckel = 60;

        // This call comes before any VereinsvertragCSVReader bound is read below, and is keyed by
        // the player's market value tier.
        VereinsvertragCSVReader.readSpielerCSV((int)vertragsSpieler.GetMarktwertStufe());

        //umrechnungsdaten zusammentragen
        Finanzstatus finanzstatus_Club = neuVerein.getFinanzstatus();

        //Stufe bestimmen in der der Spieler rangiert
        int statMin = VereinsvertragCSVReader.spielerStaerkeMin;
        int statMax = VereinsvertragCSVReader.spielerStaerkeMax;
        byte ovr = vertragsSpieler.getStaerke();


        // Both factors stay 1 for a player strictly between statMin and statMax. They become 0.75
        // at or below statMin and 1.25 at or above statMax. If statMin >= statMax, a player can
        // pass both tests, and the second one, 1.25, wins.
        float fGehaltsfaktorRelativ_Spieler = 1f;
        float prozentFaktorMinimum = 1f;

        //Faktoren, um stärkere Spieler noch rauszuheben
        if (ovr <= statMin)
        {
            prozentFaktorMinimum = 0.75f;
            fGehaltsfaktorRelativ_Spieler = 0.75f;
        }
        if (ovr >= statMax)
        {
            prozentFaktorMinimum = 1.25f;
            fGehaltsfaktorRelativ_Spieler = 1.25f;
        }



        //je nach dem zufällig durchwürfeln!
        int vertragsRand = 0;

        // The term range is the CSV min to max. The min is raised to mindestlaufzeit when that is
        // larger, and the max is raised to match the min. For example, CSV 1..3 with
        // mindestlaufzeit 4 gives 4..4.
        int vertragsMinLaufzeit = VereinsvertragCSVReader.vereinMinLaufzeit;
        //wenn mindestlaufzeit größer ist als csvmindestlaufzeit: vertragsmindestlaufzeit = mindestlaufzeit
        if (vertragsMinLaufzeit < mindestlaufzeit)
        {
            vertragsMinLaufzeit = mindestlaufzeit;
            // This log fires whenever the caller's minimum is above the CSV minimum, not only when
            // a term is actually too short.
            Debug.Log("Mindestlaufzeit von " + mindestlaufzeit + " Saisons unterschritten");
        }

        int vertragsMaxLaufzeit = VereinsvertragCSVReader.vereinMaxLaufzeit;
        if (vertragsMaxLaufzeit < vertragsMinLaufzeit)
            vertragsMaxLaufzeit = vertragsMinLaufzeit;

        if (!zufallsAngebote)
        {
            // Integer midpoint: 2 and 5 give 3, because the division truncates.
            vertragsRand = (vertragsMinLaufzeit + vertragsMaxLaufzeit) / 2;
        }
        else
        {
            vertragsRand = Randomizer.Next(vertragsMinLaufzeit, vertragsMaxLaufzeit);
        }
        this.setWert(VertragsWert.VertragsWertTyp.laufzeit, vertragsRand);

        //zeit für Termine, 0h bei Spielern wegen Einsatzpflicht...
        vertragsRand = 0;
        // Appointment time is always 0 in a club offer, whatever the flags.
        setWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, vertragsRand);


        //Monatliche Gehaltssumme--------------------------------------------------------
        //Markstufe SPIELER bestimmter Minimum-/Maximum-Vertrag
        int gMinAbsolut = (int)(VereinsvertragCSVReader.vereinMinGSumme * prozentFaktorMinimum);
        int gMaxAbsolut = (int)(VereinsvertragCSVReader.vereinMaxGSumme * fGehaltsfaktorRelativ_Spieler);

        if (!zufallsAngebote)
        {
            vertragsRand = (gMinAbsolut + gMaxAbsolut) / 2;
        }
        else
        {
            // The draw uses the strength-adjusted bounds; the finance percent is applied only
            // afterwards.
            vertragsRand = Randomizer.Next(gMinAbsolut, gMaxAbsolut);
        }

        //faktor nach VEREINSFINANZLAGE bestimmen und in Prozent umrechnen
        int prozentSatzFinanzen = 100;


        // Statuses not listed keep 100 %. The table rises from 70 % for einzelhaendler to 140 %
        // for globalPlayer.
        switch (finanzstatus_Club)
        {
            case Finanzstatus.einzelhaendler:
                prozentSatzFinanzen = 70;
                break;
            case Finanzstatus.lokalesUnternehmen:
                prozentSatzFinanzen = 75;
                break;
            case Finanzstatus.regionalesUnternehmen:
                prozentSatzFinanzen = 80;
                break;
            case Finanzstatus.mittelstaendler:
                prozentSatzFinanzen = 90;
                break;
            case Finanzstatus.grosserMittelstaendler:
                prozentSatzFinanzen = 100;
                break;
            case Finanzstatus.grossesUnternehmen:
                prozentSatzFinanzen = 105;
                break;
            case Finanzstatus.Konzern:
                prozentSatzFinanzen = 110;
                break;
            case Finanzstatus.grosserKonzern:
                prozentSatzFinanzen = 120;
                break;
            case Finanzstatus.weltweiterKonzern:
                prozentSatzFinanzen = 130;
                break;
            case Finanzstatus.globalPlayer:
                prozentSatzFinanzen = 140;
                break;
        }
        // Multiplying before dividing makes the integer division truncate only once. For example,
        // 18750 at Konzern (110 %) gives 20625, and a rescue offer then turns that into 12375.
        vertragsRand = vertragsRand * prozentSatzFinanzen / 100;

        if (rettungsangebot)  //abschlag, wenn notverpflichtung und spieler den unbedingt haben will! ;-)
            vertragsRand = (vertragsRand * prozentSatzdeckel) / 100;

        setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, vertragsRand);

        // maxAbschlag keeps the final monthly salary, already scaled and possibly cut, as the base
        // for the signing bonus below.
        int maxAbschlag = vertragsRand;        

        //Spielprämie--------------------------------------------------------------------      
        if (!zufallsAngebote)
        {
            // This game premium and the premiums after it follow the salary pattern without the
            // strength factor: midpoint or draw within the CSV range, then the finance percent,
            // then the rescue cut. For example, a range of 1000..2000 at mittelstaendler (90 %)
            // gives 1500, then 1350.
            vertragsRand = (VereinsvertragCSVReader.vereinMinSpielPrm + VereinsvertragCSVReader.vereinMaxSpielPrm) / 2;
        }
        else
        {
            vertragsRand = Randomizer.Next(VereinsvertragCSVReader.vereinMinSpielPrm, VereinsvertragCSVReader.vereinMaxSpielPrm);
        }

        //faktor nach VEREINSFINANZLAGE bestimmen und in Prozent umrechnen
        vertragsRand = prozentSatzFinanzen * vertragsRand / 100;

        if (rettungsangebot)  //abschlag, wenn notverpflichtung und spieler den unbedingt haben will! ;-)
            vertragsRand = (vertragsRand * prozentSatzdeckel) / 100;

        setWert(VertragsWert.VertragsWertTyp.spielPraemie, vertragsRand);

        //Punktprämie--------------------------------------------------------------------  
        if (!zufallsAngebote)
        {
            vertragsRand = (VereinsvertragCSVReader.vereinMinPunktPrm + VereinsvertragCSVReader.vereinMaxPunktPrm) / 2;
        }
        else
        {
            vertragsRand = Randomizer.Next(VereinsvertragCSVReader.vereinMinPunktPrm, VereinsvertragCSVReader.vereinMaxPunktPrm);
        }

        //faktor nach VEREINSFINANZLAGE bestimmen und in Prozent umrechnen
        vertragsRand = prozentSatzFinanzen * vertragsRand / 100;

        if (rettungsangebot)  //abschlag, wenn notverpflichtung und spieler den unbedingt haben will! ;-)
            vertragsRand = (vertragsRand * prozentSatzdeckel) / 100;

        setWert(VertragsWert.VertragsWertTyp.punktPraemie, vertragsRand);

        //torPraemie--------------------------------------------------------------------
        if (!zufallsAngebote)
        {
            vertragsRand = (VereinsvertragCSVReader.vereinMinTorPrm + VereinsvertragCSVReader.vereinMaxTorPrm) / 2;
        }
        else
        {
            vertragsRand = Randomizer.Next(VereinsvertragCSVReader.vereinMinTorPrm, VereinsvertragCSVReader.vereinMaxTorPrm);
        }

        //faktor nach VEREINSFINANZLAGE bestimmen und in Prozent umrechnen
        vertragsRand = prozentSatzFinanzen * vertragsRand / 100;

        if (rettungsangebot)  //abschlag, wenn notverpflichtung und spieler den unbedingt haben will! ;-)
            vertragsRand = (vertragsRand * prozentSatzdeckel) / 100;

        setWert(VertragsWert.VertragsWertTyp.torPraemie, vertragsRand);

        //handgeld-----------------------------------------------------------------------
        if (!zufallsAngebote)
        {
            // The handgeld CSV range gives a level, not an amount; the amount is worked out from
            // the salary further down.
            vertragsRand = (VereinsvertragCSVReader.vereinMinHandgeld + VereinsvertragCSVReader.vereinMaxHandgeld) / 2;
        }
        else
        {
            vertragsRand = Randomizer.Next(VereinsvertragCSVReader.vereinMinHandgeld, VereinsvertragCSVReader.vereinMaxHandgeld);
        }

        // zufall starts at 100, so without random offers the bonus survives only when
        // vereinHandgeldWahrscheinlichkeit is at least 100. With random offers, any draw above
        // that probability drops the bonus.
        int zufall = 100;

        if (zufallsAngebote)
        {
            zufall = Randomizer.Next(0, 100);
        }

        if (zufall > VereinsvertragCSVReader.vereinHandgeldWahrscheinlichkeit)
        { //wahrscheinlichkeit
            vertragsRand = 0;
        }

        // Level 0, whether drawn or forced by the probability test, clears both the level and the
        // amount.
        if (vertragsRand == 0)
        {
            setWert(VertragsWert.VertragsWertTyp.handgeldStufe, 0);
            setWert(VertragsWert.VertragsWertTyp.handgeld, 0);
        }
        else
        {
            setWert(VertragsWert.VertragsWertTyp.handgeldStufe, vertragsRand);

            //ausrechnen, wie hoch das handgeld ist, bzgl auf stufe bezogen, 
            //stufe 0 : gehalt * 2  (beispielbasis monatsgehalt 1.000.000 €)
            //faktor = stufe+2 sonst also zb stufe 1: gehalt * 3 (ergibt 3.000.000 €)
            //nur ausnahme, stufe 11(wie 10) bringt 24 Monatsgehalter, also gehalt * 24 (ergibt 24.000.000 €)
            int prozentzahl = 0;
            // The amount is salary × (level + 2), or salary × 24 at level 11. For example, a
            // salary of 20625 at level 3 gives 103125. In a rescue offer maxAbschlag is already
            // cut, so the 60 % applies a second time here: 12375 × 5 = 61875, which becomes 37125.
            if (vertragsRand != 11)
                prozentzahl = maxAbschlag * (vertragsRand + 2);
            else
                prozentzahl = maxAbschlag * 24;

            if (rettungsangebot)  //abschlag, wenn notverpflichtung und spieler den unbedingt haben will! ;-)
                prozentzahl = (prozentzahl * prozentSatzdeckel) / 100;

            setWert(VertragsWert.VertragsWertTyp.handgeld, prozentzahl);
        }

        //Kontinentalpokalprämien--------------------------------------------------------
        if (!zufallsAngebote)
        {
            // The continental cup, promotion, cup win and other title premiums each repeat the
            // same steps: midpoint or draw, then the finance percent, then the rescue cut.
            vertragsRand = (VereinsvertragCSVReader.vereinMinKontPokalPrm + VereinsvertragCSVReader.vereinMaxKontPokalPrm) / 2;
        }
        else
        {
            vertragsRand = Randomizer.Next(VereinsvertragCSVReader.vereinMinKontPokalPrm, VereinsvertragCSVReader.vereinMaxKontPokalPrm);
        }

        //faktor nach VEREINSFINANZLAGE bestimmen und in Prozent umrechnen
        vertragsRand = prozentSatzFinanzen * vertragsRand / 100;

        if (rettungsangebot)  //abschlag, wenn notverpflichtung und spieler den unbedingt haben will! ;-)
            vertragsRand = (vertragsRand * prozentSatzdeckel) / 100;

        setWert(VertragsWert.VertragsWertTyp.kontPokPraem, vertragsRand);

        //Aufstiegsprämie--------------------------------------------------------     
        if (!zufallsAngebote)
        {
            vertragsRand = (VereinsvertragCSVReader.vereinMinAufstiegPrm + VereinsvertragCSVReader.vereinMaxAufstiegPrm) / 2;
        }
        else
        {
            vertragsRand = Randomizer.Next(VereinsvertragCSVReader.vereinMinAufstiegPrm, VereinsvertragCSVReader.vereinMaxAufstiegPrm);
        }

        //faktor nach VEREINSFINANZLAGE bestimmen und in Prozent umrechnen
        vertragsRand = prozentSatzFinanzen * vertragsRand / 100;

        if (rettungsangebot)  //abschlag, wenn notverpflichtung und spieler den unbedingt haben will! ;-)
            vertragsRand = (vertragsRand * prozentSatzdeckel) / 100;

        setWert(VertragsWert.VertragsWertTyp.aufstiegPraem, vertragsRand);

        //Pokalsiegprämie--------------------------------------------------------  
        if (!zufallsAngebote)
        {
            vertragsRand = (VereinsvertragCSVReader.vereinMinPokalsiegPrm + VereinsvertragCSVReader.vereinMaxPokalsiegPrm) / 2;
        }
        else
        {
            vertragsRand = Randomizer.Next(VereinsvertragCSVReader.vereinMinPokalsiegPrm, VereinsvertragCSVReader.vereinMaxPokalsiegPrm);
        }

        //faktor nach VEREINSFINANZLAGE bestimmen und in Prozent umrechnen
        vertragsRand = prozentSatzFinanzen * vertragsRand / 100;

        if (rettungsangebot)  //abschlag, wenn notverpflichtung und spieler den unbedingt haben will! ;-)
            vertragsRand = (vertragsRand * prozentSatzdeckel) / 100;

        setWert(VertragsWert.VertragsWertTyp.pokalsiegPraem, vertragsRand);

        //Sonstige Titelprämie--------------------------------------------------------     
        if (!zufallsAngebote)
        {
            vertragsRand = (VereinsvertragCSVReader.vereinMinSonstPrm + VereinsvertragCSVReader.vereinMaxSonstPrm) / 2;
        }
        else
        {
            vertragsRand = Randomizer.Next(VereinsvertragCSVReader.vereinMinSonstPrm, VereinsvertragCSVReader.vereinMaxSonstPrm);
        }

        //faktor nach VEREINSFINANZLAGE bestimmen und in Prozent umrechnen
        vertragsRand = prozentSatzFinanzen * vertragsRand / 100;

        if (rettungsangebot)  //abschlag, wenn notverpflichtung und spieler den unbedingt haben will! ;-)
            vertragsRand = (vertragsRand * prozentSatzdeckel) / 100;

        setWert(VertragsWert.VertragsWertTyp.sonstTitelPraem, vertragsRand);

        //Option für Verein, um den Spieler zu verlängern bzw abzulösen
        if (!zufallsAngebote)
        {
            vertragsRand = 0;
        }
        else
        {
            vertragsRand = Randomizer.Next(0, 2);
        }

        // The extension option is always 0 without random offers; with random offers it is drawn
        // by Randomizer.Next(0, 2).
        setWert(VertragsWert.VertragsWertTyp.verlOptSpieler, vertragsRand);

        //freigabeklausel
        int stufe = Randomizer.Next(VereinsvertragCSVReader.vereinMinFreigabeStufe, VereinsvertragCSVReader.vereinMaxFreigabeStufe);
        // The release level is drawn from Randomizer even when zufallsAngebote is false, so this
        // part of an offer is never fixed by that flag.
        setWert(VertragsWert.VertragsWertTyp.freigabeStufe, stufe);
        // The release fee is market value × 0.25 × level, truncated to int. For example, a market
        // value of 4,000,000 at level 6 gives 6,000,000.
        vertragsRand = (int)(vertragsSpieler.GetMarktWert() * (0.25f * stufe));
        setWert(VertragsWert.VertragsWertTyp.freigabeFuerXEur, vertragsRand);

    }

    /// <summary>
    /// Adds one season and sets laufzeit to the new remaining count, so 2 seasons left becomes 3
    /// and laufzeit becomes 3. The extension option is used up, and the user is marked as already
    /// switched.
    /// </summary>
    public void verlaengern(Nutzer tempNutzer)
    {
        m_RestLaufzeitSaisons++;
        setWert(VertragsWert.VertragsWertTyp.laufzeit, m_RestLaufzeitSaisons);
        setWert(VertragsWert.VertragsWertTyp.verlOptSpieler, 0);
        tempNutzer.m_BereitsGewechselt = true;
    }

    public override void Save(bool ob_alles, int vers = 0)
    {
        base.Save(ob_alles, vers);
        // Save order must mirror Load: base data, club ID, seasons left; a null club is written as ID 0.
        if (m_Verein != null)
            LoadClass.SaveUShort(m_Verein.m_MannschaftsID);
        else
            LoadClass.SaveUShort(0);
        LoadClass.SaveByte(m_RestLaufzeitSaisons);
    }

    public override void Load(bool ob_alles, int vers = 0)
    {
        base.Load(ob_alles, vers);

        // Read as a ushort to match Save, then widened to uint for the lookup. A club saved as
        // null comes back as ID 0 and goes to the lookup like any other ID.
        uint suchID = LoadClass.LadeUShort("m_Verein.m_MannschaftsID", true);
        
        m_Verein = Welt_Search.getVereinMitUID(suchID);
        
        if (m_Verein == null)
        {
            Debug.Log("<color=red>Verein nicht gefunden</color>");
        }

        // Read after the club ID, in the same order Save writes them.
        m_RestLaufzeitSaisons = LoadClass.LadeByte("m_RestLaufzeitSaisons");
    }

}
