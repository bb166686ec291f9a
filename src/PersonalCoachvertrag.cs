/*
 * Models a personal coach contract: a term, a monthly sum and a link to a PersonalCoach. Save
 * passes the coach to the base SavePerson. Load reads back an appearance byte and a sex flag,
 * stores them in the base's loaded fields, and resolves the coach through the world's staff list,
 * only logging when no coach matches.
 */
using System;
using Enums;
using static Helpers;
using UnityEngine;

public class PersonalCoachvertrag : Vertrag
{

    public PersonalCoach m_PersonalCoach;

    public PersonalCoachvertrag()
    {
        m_Vertragstyp = Vertrag.VertragsTyp.personalcoachvertrag;
        addWert(VertragsWert.VertragsWertTyp.laufzeit, 1, 1, 5, true, false);
        addWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, 1000, 1000, 2000000, true, false);

    }

    /// <summary>
    /// The cast needs kopierVertrag to be a PersonalCoachvertrag; any other subtype throws
    /// InvalidCastException.
    /// </summary>
    public PersonalCoachvertrag(Vertrag kopierVertrag)
        : base(kopierVertrag)
    {

        m_Vertragstyp = Vertrag.VertragsTyp.personalcoachvertrag;
        m_PersonalCoach = ((PersonalCoachvertrag)kopierVertrag).m_PersonalCoach;
    }

    public override void kopiereWerte(Vertrag kopierVertrag)
    {
        base.kopiereWerte(kopierVertrag);
        //alles Werte kopieren ;-)
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.laufzeit));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme));
    }

    /// <summary>
    /// Cost text: the localized label, the formatted monthly sum and a euro sign; the term does not
    /// appear in it.
    /// </summary>
    public string getVertragsKostenString()
    {
        return Sprache.Text2(68) + ": " + HF.FormatGTZ(getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + " €";
    }

    public override void Save(bool ob_alles, int vers = 0)
    {
        base.Save(ob_alles, vers);

        // Save order must mirror Load; a null coach writes the values read by Load.
        SavePerson(m_PersonalCoach);
    }

    public override void Load(bool ob_alles, int vers = 0)
    {
        base.Load(ob_alles, vers);

        byte aussehen = LoadClass.LadeByte("tempCoachAussehen");
        // Convert.ToBoolean maps 0 to false and every other byte to true.
        bool weiblich = Convert.ToBoolean(LoadClass.LadeByte("tempBeraterGeschlecht"));

        m_GeladenAussehen = aussehen;
        m_GeladenWeiblich = weiblich;
        m_PersonalCoach = Main.instance.GetSpielewelt().m_weltPersonal.getPersonalCoach(aussehen, weiblich);

        // A missing coach is only logged, so the field can stay null and the next Save
        // writes the loaded values.
        if (m_PersonalCoach == null)
        {
            Debug.Log("<color=green>Personal Coach nicht gefunden</color>");
        }
    }

}
