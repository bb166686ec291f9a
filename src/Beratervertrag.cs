/*
 * Models an advisor contract: a Vertrag subtype that registers its fields when built, can copy
 * them from another contract, and links to a Berater. The advisor is not saved by reference but by
 * an appearance byte and a sex flag. Load uses those two values to find the advisor again in the
 * world's staff list, and keeps them in the base's loaded fields so Save can still write them when
 * no advisor is attached.
 */
using System;
using Enums;
using static Helpers;
using UnityEngine;

public class Beratervertrag : Vertrag
{

    public Berater m_Berater;

    /// <summary>
    /// Registers seven fields: the term, the monthly sum, four share fields and a termination
    /// percentage, each with its own three numbers and two flags.
    /// </summary>
    public Beratervertrag()
    {
        m_Vertragstyp = Vertrag.VertragsTyp.beratervertrag;
        addWert(VertragsWert.VertragsWertTyp.laufzeit, 1, 1, 5, true, false);
        addWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, 1000, 1000, 2000000, true, false);
        addWert(VertragsWert.VertragsWertTyp.anteilHandgeld, 0, 0, 50, true, false);
        addWert(VertragsWert.VertragsWertTyp.anteilGarantiesumme, 0, 0, 50, true, false);
        addWert(VertragsWert.VertragsWertTyp.anteilTitelpraemie, 0, 0, 50, true, false);
        addWert(VertragsWert.VertragsWertTyp.anteilSpielpraemie, 0, 0, 50, true, false);
        addWert(VertragsWert.VertragsWertTyp.kuendigungFuerProzent, 0, 0, 200, true, false);

    }

    /// <summary>
    /// kopierVertrag must be a Beratervertrag; any other Vertrag subtype makes this cast throw
    /// InvalidCastException.
    /// </summary>
    public Beratervertrag(Vertrag kopierVertrag)
        : base(kopierVertrag)
    {

        m_Vertragstyp = Vertrag.VertragsTyp.beratervertrag;
        m_Berater = ((Beratervertrag)kopierVertrag).m_Berater;

    }

    public override void kopiereWerte(Vertrag kopierVertrag)
    {
        base.kopiereWerte(kopierVertrag);
        //alles Werte kopieren ;-)
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.laufzeit));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.anteilHandgeld));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie));
        addWert(kopierVertrag.getFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent));        
    }

    public override void Save(bool ob_alles, int vers = 0)
    {
        base.Save(ob_alles, vers);

        // Save order must mirror Load: base data, then appearance byte, then sex byte; a null
        // advisor writes back the values last loaded.
        SavePerson(m_Berater);
    }

    public override void Load(bool ob_alles, int vers = 0)
    {        
        base.Load(ob_alles, vers);

        // Convert.ToBoolean treats any nonzero byte as true, so only a stored 0 gives weiblich =
        // false.
        byte aussehen = LoadClass.LadeByte("tempBeraterAussehen");
        bool weiblich = Convert.ToBoolean(LoadClass.LadeByte("tempBeraterGeschlecht"));

        m_GeladenAussehen = aussehen;
        m_GeladenWeiblich = weiblich;
        // Unlike the trainer, coach and physio contracts, a failed lookup here is not logged.
        m_Berater = Main.instance.GetSpielewelt().m_weltPersonal.getBerater(aussehen, weiblich);
    }
}
