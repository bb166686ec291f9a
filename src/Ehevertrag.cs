/*
 * Models a marriage contract with three fields: a monthly maintenance percent, a social media
 * support level and a settlement percent. SetStandardEhevertrag overwrites them with fixed
 * standard terms, and getVertragsInfoString turns them into localized display text. Unlike the
 * staff contracts, it holds no linked person and adds no Save or Load logic of its own.
 */
using System;
using Enums;
using static Helpers;
using UnityEngine;

public class Ehevertrag : Vertrag
{

    public Ehevertrag()
    {
        m_Vertragstyp = Vertrag.VertragsTyp.ehevertrag;
        addWert(VertragsWert.VertragsWertTyp.unterhaltMonat, 50, 0, 70, true, false);
        addWert(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz, 2, 0, 5, true, true);
        addWert(VertragsWert.VertragsWertTyp.ausgleichRegelung, 50, 0, 70, true, false);
    }

    /// <summary>
    /// Only the contract type is set in this body; it registers no fields of its own.
    /// </summary>
    public Ehevertrag(Vertrag kopierVertrag)
        : base(kopierVertrag)
    {
        m_Vertragstyp = Vertrag.VertragsTyp.ehevertrag;
    }

    public override void kopiereWerte(Vertrag kopierVertrag)
    {
        base.kopiereWerte(kopierVertrag);
        //alles Werte kopieren ;-)
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.unterhaltMonat));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung));
    }

    /// <summary>
    /// Puts fixed standard terms into the three fields: maintenance 22, social media level 2 and
    /// settlement 35.
    /// </summary>
    public void SetStandardEhevertrag()
    {
        setWert(VertragsWert.VertragsWertTyp.unterhaltMonat, 22);
        setWert(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz, 2);
        setWert(VertragsWert.VertragsWertTyp.ausgleichRegelung, 35);
    }    

    /// <summary>
    /// Builds three parts: the maintenance percent, the settlement percent, and then the social
    /// media level as text. mitZeilenumbruch chooses a newline or a space as the separator, and
    /// nothing follows the last part.
    /// </summary>
    public override string getVertragsInfoString(bool mitZeilenumbruch = true, bool vollstaendig = true)
    {
        String sVertragsInfo = "";

        sVertragsInfo += Sprache.Text(2048) + ": " +  getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat).ToString() + " %";
        if (mitZeilenumbruch)
            sVertragsInfo += "\n";
        else
            sVertragsInfo += " ";

        sVertragsInfo += Sprache.Text(2049) + ": " + getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung).ToString() + " %";
        if (mitZeilenumbruch)
            sVertragsInfo += "\n";
        else
            sVertragsInfo += " ";

        int wert = getIntWertVonFeld(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz);
        string tmp = Sprache.Text(67);
        // Levels 0 to 5 each map to their own text; any other value keeps text 67, the same text
        // as level 0. For example, level 3 gives text 390.
        switch (wert)
        {
            case 0: tmp = Sprache.Text(67); break;
            case 1: tmp = Sprache.Text(259); break;
            case 2: tmp = Sprache.Text(260); break;
            case 3: tmp = Sprache.Text(390); break;
            case 4: tmp = Sprache.Text(391); break;
            case 5: tmp = Sprache.Text(1763); break;
        }
        sVertragsInfo += Sprache.Text(183) + ": " + tmp;

        return sVertragsInfo;
    }

}
