/*
 * Applies a focus training unit: the number of coin flips comes from how closely the plan is
 * followed and from the unit's slot, and each won flip adds one point to the chosen training
 * value. A random focus is drawn when none is set.
 */
using UnityEngine;

public class SchwerpunktTrainingsEinheit : Trainingseinheit
{
	public SchwerpunktTrainingsEinheit(TrainingsEinheitTyp newTyp)
		: base(newTyp)
	{
	}

	public void CalculateSchwerpunktTrainingAuswirkung(Training_H.TrainingsplanTreue trainingsplanTreue, TrainingsWert.TrainingsWertTyp trainingsSchwerpunkt, int slot)
	{
		ClearTrainingsAuswirkungen();
		int anzahlWuerfe = 0;
		switch (trainingsplanTreue)
		{
		case Training_H.TrainingsplanTreue.genauFolgen:
			// Example: nichtFolgen gives 3 flips in slot 0, 2 in slot 1 and 1 in slot 2; any other
			// slot gives 0 and returns with nothing added.
			anzahlWuerfe = ((slot == 0) ? 1 : 0);
			break;
		case Training_H.TrainingsplanTreue.weitgehendFolgen:
			anzahlWuerfe = ((slot == 0) ? 2 : 0);
			break;
		case Training_H.TrainingsplanTreue.ziemlichFolgen:
			anzahlWuerfe = slot switch
			{
				0 => 2, 
				1 => 1, 
				_ => 0, 
			};
			break;
		case Training_H.TrainingsplanTreue.kaumFolgen:
			anzahlWuerfe = slot switch
			{
				0 => 2, 
				1 => 2, 
				_ => 0, 
			};
			break;
		case Training_H.TrainingsplanTreue.nichtFolgen:
			anzahlWuerfe = slot switch
			{
				0 => 3, 
				1 => 2, 
				2 => 1, 
				_ => 0, 
			};
			break;
		}
		if (anzahlWuerfe == 0)
		{
			return;
		}
		sbyte zuwachs = 0;
		for (int i = 0; i < anzahlWuerfe; i++)
		{
			// Values 51 to 99 pass, 49 of 100, so zuwachs ends between 0 and the number of flips.
			if (RandN.Randomizer.Next(0, 100) > 50)
			{
				zuwachs = (sbyte)(zuwachs + 1);
			}
		}
		if (trainingsSchwerpunkt == TrainingsWert.TrainingsWertTyp.Zufaellig)
		{
			trainingsSchwerpunkt = (TrainingsWert.TrainingsWertTyp)RandN.Randomizer.Next(0, 14);
		}
		// If the focus has no entry in m_TrainingsAuswirkungen, auswirkung stays null and nothing
		// is added.
		base.m_TrainingsAuswirkungen.TryGetValue(trainingsSchwerpunkt, out var auswirkung);
		auswirkung?.addToWert(zuwachs, false);
	}
}
