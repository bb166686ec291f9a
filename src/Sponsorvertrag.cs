/*
 * Models a sponsor contract: seven negotiable fields, a link to a Sponsor and a counter for the
 * months left in the term. SponsorlaufzeitVerkuerzen counts that term down and reports when it
 * ends. getVertragsInfoString combines the base salary and appointment texts with the term, the
 * signing bonus and the follower data. Save and Load store the sponsor by UID plus the months
 * left, and the UID read at Load is kept so Save can write it even when no sponsor matches.
 */
using System;
using Enums;
using static Helpers;
using UnityEngine;

public class Sponsorvertrag : Vertrag
{

    public Sponsor m_Sponsor;

    /// <summary>
    /// Counted down by SponsorlaufzeitVerkuerzen, and saved and loaded as one byte after the
    /// sponsor UID.
    /// </summary>
    public byte m_RestLaufzeitMonate;

    /// <summary>
    /// The UID read by the last Load; Save falls back to it while m_Sponsor is null.
    /// </summary>
    private uint m_GeladeneSponsorUID;

    public Sponsorvertrag()
    {
        m_Vertragstyp = Vertrag.VertragsTyp.sponsorvertrag;
        // The list starts empty again, whatever the base constructor put into it, before the seven
        // fields below are added.
        vertragsWerte.Clear();
        addWert(VertragsWert.VertragsWertTyp.laufzeit, 1, 1, 5, true, false);
        addWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, 0, 0, 4, true, true);
        addWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, 100, 100, 1000000, true, false);
        addWert(VertragsWert.VertragsWertTyp.handgeldStufe, 0, 0, 10, true, true);
        addWert(VertragsWert.VertragsWertTyp.handgeld, 0, 0, 50000000, false, true);
        addWert(VertragsWert.VertragsWertTyp.followerStufe, 0, 0, 6, true, true);
        addWert(VertragsWert.VertragsWertTyp.followerAnzahl, 0, 0, 10000000, false, true);
    }

    /// <summary>
    /// kopierVertrag must be a Sponsorvertrag, or this cast throws InvalidCastException.
    /// </summary>
    public Sponsorvertrag(Vertrag kopierVertrag)
        : base(kopierVertrag)
    {

        m_Vertragstyp = Vertrag.VertragsTyp.sponsorvertrag;
        m_Sponsor = ((Sponsorvertrag)kopierVertrag).m_Sponsor;
    }

    public override void kopiereWerte(Vertrag kopierVertrag)
    {
        base.kopiereWerte(kopierVertrag);
        //alles Werte kopieren ;-)
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.laufzeit));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.handgeldStufe));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.handgeld));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.followerStufe));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.followerAnzahl));
    }

    /// <summary>
    /// The salary and term parts always appear. With vollstaendig false, the text stops after the
    /// appointment time; with true, it adds the signing bonus and the follower lines, separated the
    /// same way.
    /// </summary>
    public override string getVertragsInfoString(bool mitZeilenumbruch = true, bool vollstaendig = true)
    {        
        String sEinzelheiten = getVertragsGehaltString();
        
        if (mitZeilenumbruch)
            sEinzelheiten += "\n";
        else
            sEinzelheiten += " ";
        
        sEinzelheiten += Sprache.Text(340) + " " + getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit).ToString() +
                    " " + Sprache.Text(385);

        if (mitZeilenumbruch)
            sEinzelheiten += "\n";
        else
            sEinzelheiten += " ";

        sEinzelheiten += getVertragsTerminzeitString();

        if (vollstaendig)
        {
            if (mitZeilenumbruch)
                sEinzelheiten += "\n";
            else
                sEinzelheiten += " ";

            int handgeld = getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld);

            // A bonus of 0 shows a fixed text instead of an amount, so no "0 €" line appears.
            if (handgeld == 0)
                sEinzelheiten += Sprache.Text(1772);
            else
                sEinzelheiten += Sprache.Text(1769) + ": " + HF.FormatGTZ(handgeld, 0, false) + " €";

            if (mitZeilenumbruch)
                sEinzelheiten += "\n";
            else
                sEinzelheiten += " ";

            sEinzelheiten += getVertragsSocialMediaString();

        }

        return sEinzelheiten;
    }

    public string getVertragsSocialMediaString()
    {
        String sFollower = "";
        int anzahl = getIntWertVonFeld(VertragsWert.VertragsWertTyp.followerAnzahl);
        string sAnzahl = HF.FormatGTZ(anzahl, 0, false);

        // The count is formatted before the zero check, but that text is used only when the count
        // is nonzero. For example, 0 gives text 401, while 1200 gives text 402, the formatted
        // count and text 184.
        if (anzahl == 0)
            sFollower += Sprache.Text(401);
        else
            sFollower += Sprache.Text(402) + ": " + sAnzahl + " " + Sprache.Text(184);

        return sFollower;
    }

    /// <summary>
    /// Returns true once the decrement reaches 0: starting at 1 gives 0 and true, starting at 3
    /// gives 2 and false. Because the field is a byte, &lt;= 0 only matches 0. Called at 0, the
    /// field wraps to 255 in C#'s default unchecked arithmetic and false is returned.
    /// </summary>
    public bool SponsorlaufzeitVerkuerzen()
    {
        m_RestLaufzeitMonate--;
        if (m_RestLaufzeitMonate <= 0)
        {
            return true;
        }

        return false;
    }

    public override void Save(bool ob_alles, int vers = 0)
    {
        base.Save(ob_alles, vers);
        // Save order must mirror Load: base data, sponsor UID, months left; a null sponsor writes
        // the UID read at load.
        LoadClass.SaveUInt(m_Sponsor != null ? m_Sponsor.sponsor_uid : m_GeladeneSponsorUID);
        LoadClass.SaveByte(m_RestLaufzeitMonate);
    }

    public override void Load(bool ob_alles, int vers = 0)
    {
        base.Load(ob_alles, vers);

        // The UID and then the months left must be read in the same order Save writes them, before
        // the lookup runs.
        uint suchID = LoadClass.LadeUInt("m_Sponsor.sponsor_uid");
        m_GeladeneSponsorUID = suchID;
        m_RestLaufzeitMonate = LoadClass.LadeByte("m_RestLaufzeitMonate");

        m_Sponsor = Main.instance.GetSpielewelt().m_Firmen.getSponsorMitUID(suchID);

        // A missing sponsor is only logged, so m_Sponsor can stay null and the next Save writes
        // the loaded UID back.
        if (m_Sponsor == null)
        {
            Debug.Log("<color=green>Sponsor nicht gefunden</color>");
        }

    }

}
