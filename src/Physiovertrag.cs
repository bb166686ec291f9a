/*
 * Models a physiotherapist contract with a term, a monthly sum and a link to a Physio. Persistence
 * follows the other staff contracts: the base SavePerson writes the person, and Load stores the
 * appearance byte and sex flag before resolving the Physio through the world's staff list. A
 * failed lookup is only logged.
 */
using System;
using Enums;
using static Helpers;
using UnityEngine;

public class Physiovertrag : Vertrag
{

    public Physio m_Physio;

    public Physiovertrag()
    {
        m_Vertragstyp = Vertrag.VertragsTyp.physiovertrag;
        addWert(VertragsWert.VertragsWertTyp.laufzeit, 1, 1, 5, true, false);
        addWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, 1000, 1000, 2000000, true, false);

    }

    /// <summary>
    /// kopierVertrag has to be a Physiovertrag, otherwise this cast throws InvalidCastException.
    /// </summary>
    public Physiovertrag(Vertrag kopierVertrag)
        : base(kopierVertrag)
    {

        m_Vertragstyp = Vertrag.VertragsTyp.physiovertrag;
        m_Physio = ((Physiovertrag)kopierVertrag).m_Physio;
    }

    public override void kopiereWerte(Vertrag kopierVertrag)
    {
        base.kopiereWerte(kopierVertrag);
        //alles Werte kopieren ;-)
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.laufzeit));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme));
    }

    /// <summary>
    /// Shows only the monthly sum, formatted and followed by a euro sign, after the localized
    /// label.
    /// </summary>
    public string getVertragsKostenString()
    {
        return Sprache.Text2(68) + ": " + HF.FormatGTZ(getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + " €";
    }

    public override void Save(bool ob_alles, int vers = 0)
    {
        base.Save(ob_alles, vers);

        // Save order must mirror Load; a null physio writes back the values last loaded.
        SavePerson(m_Physio);
    }

    public override void Load(bool ob_alles, int vers = 0)
    {
        base.Load(ob_alles, vers);

        byte aussehen = LoadClass.LadeByte("tempPhysioAussehen");
        // A stored 0 reads as false, and any other byte reads as true.
        bool weiblich = Convert.ToBoolean(LoadClass.LadeByte("tempBeraterGeschlecht"));
        m_GeladenAussehen = aussehen;
        m_GeladenWeiblich = weiblich;

        m_Physio = Main.instance.GetSpielewelt().m_weltPersonal.getPhysio(aussehen, weiblich);

        // A missing physio is only logged, so the field can stay null; Save then writes the
        // loaded values.
        if (m_Physio == null)
        {
            Debug.Log("<color=green>Physio nicht gefunden</color>");
        }
    }

}
