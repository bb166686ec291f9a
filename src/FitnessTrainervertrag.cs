/*
 * Models a fitness trainer contract with only a term and a monthly sum, plus a link to a
 * FitnessTrainer. The trainer is written through the base SavePerson. Load restores it by looking
 * up the appearance byte and sex flag in the world's staff list, and keeps those values in the
 * base fields so a failed lookup does not lose them.
 */
using System;
using Enums;
using static Helpers;
using UnityEngine;

public class FitnessTrainervertrag : Vertrag
{

    public FitnessTrainer m_Trainer;

    public FitnessTrainervertrag()
    {
        m_Vertragstyp = Vertrag.VertragsTyp.fitnesstrainervertrag;
        addWert(VertragsWert.VertragsWertTyp.laufzeit, 1, 1, 5, true, false);
        addWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, 1000, 1000, 2000000, true, false);

    }

    /// <summary>
    /// kopierVertrag must be a FitnessTrainervertrag, or this cast throws InvalidCastException.
    /// </summary>
    public FitnessTrainervertrag(Vertrag kopierVertrag)
        : base(kopierVertrag)
    {

        m_Vertragstyp = Vertrag.VertragsTyp.fitnesstrainervertrag;
        m_Trainer = ((FitnessTrainervertrag)kopierVertrag).m_Trainer;
    }

    public override void kopiereWerte(Vertrag kopierVertrag)
    {
        base.kopiereWerte(kopierVertrag);
        //alles Werte kopieren ;-)
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.laufzeit));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme));
    }

    /// <summary>
    /// Only monatlicheGSumme feeds the cost text; the term is left out. The result is the localized
    /// label, the formatted sum and a euro sign.
    /// </summary>
    public string getVertragsKostenString()
    {
        return Sprache.Text2(68) + ": " + HF.FormatGTZ(getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + " €";
    }

    public override void Save(bool ob_alles, int vers = 0)
    {
        base.Save(ob_alles, vers);

        // Save order must mirror Load; a null trainer writes back the values last loaded.
        SavePerson(m_Trainer);
    }

    public override void Load(bool ob_alles, int vers = 0)
    {
        base.Load(ob_alles, vers);

        byte aussehen = LoadClass.LadeByte("tempTrainerAussehen");
        // Any nonzero byte reads as true. The key name is the same one the advisor contract uses
        // for its sex flag.
        bool weiblich = Convert.ToBoolean(LoadClass.LadeByte("tempBeraterGeschlecht"));

        m_GeladenAussehen = aussehen;
        m_GeladenWeiblich = weiblich;
        m_Trainer = Main.instance.GetSpielewelt().m_weltPersonal.getFitnessTrainer(aussehen, weiblich);

        // A missing trainer is only logged, so m_Trainer can stay null; the next Save writes the
        // loaded values.
        if (m_Trainer == null)
        {
            Debug.Log("<color=green>Fitness Trainer nicht gefunden</color>");
        }
    }

}
