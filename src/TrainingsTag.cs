/*
 * Models one team training day with four fixed slots for training units. Slots are filled in order
 * and tracked by a counter. Unused slots hold units of the free type. An effort and plan-loyalty
 * bonus is applied to every slot. The slot results are then summed into a day rating, which moves
 * the current user's Aufstellungsbonus with the trainer and fills a TrainingResult. Saving writes
 * either each full unit or just each slot's type byte, and loading rebuilds the day the same way.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TrainingsTag : MannschaftsTermin
{
	public enum TrainingsQualitaet
	{
		miserabel,
		schlecht,
		duerftig,
		nichtDeinTag,
		normal,
		gut,
		super,
		hervorragend,
		weltklasse,
		krank
	}

	private int anzahlEinheiten;

	/// <summary>
	/// The array always holds four entries, and anzahlEinheiten counts how many were filled through
	/// AddTrainingseinheit.
	/// </summary>
	private Trainingseinheit[] trainingsEinheiten = new Trainingseinheit[4];

	public TrainingsTag()
	{
		m_TerminArt = Termin.TerminArt.mannschaftsTraining;
		TrainingstagBereinigen();
	}

	/// <summary>
	/// Each slot is reset to a fresh free unit and the fill counter goes back to zero.
	/// </summary>
	public void TrainingstagBereinigen()
	{
		for (int i = 0; i < 4; i++)
		{
			trainingsEinheiten[i] = new Trainingseinheit(Trainingseinheit.TrainingsEinheitTyp.frei);
		}
		anzahlEinheiten = 0;
	}

	/// <summary>
	/// Once four units are present, further calls are silently ignored.
	/// </summary>
	public void AddTrainingseinheit(Trainingseinheit.TrainingsEinheitTyp newTyp)
	{
		if (anzahlEinheiten < 4)
		{
			trainingsEinheiten[anzahlEinheiten] = Training_H.getTrainingseinheit(newTyp);
			anzahlEinheiten++;
		}
	}

	/// <summary>
	/// Slots from the counter onward get free units, but the counter itself is not advanced.
	/// </summary>
	public void TrainingseinheitenAuffuellen()
	{
		for (int i = anzahlEinheiten; i < 4; i++)
		{
			trainingsEinheiten[i] = Training_H.getTrainingseinheit(Trainingseinheit.TrainingsEinheitTyp.frei);
		}
	}

	public string getTagTrainingString()
	{
		string text = "";
		for (int i = 0; i < 4; i++)
		{
			if (trainingsEinheiten[i].getTyp() != 0)
			{
				text = text + Training_Text.getTrainingsEinheitTypAsString(trainingsEinheiten[i].getTyp()) + "\n";
			}
		}
		return text;
	}

	/// <summary>
	/// The bonus is the effort bonus plus the plan-loyalty bonus, plus the favor bonus if a debtor
	/// is given. The same total is passed to all four slots, free ones included.
	/// </summary>
	public void CalculateTrainingsAuswirkung(Training_H.Einsatz spielerEinsatz = Training_H.Einsatz.normal, Training_H.TrainingsplanTreue trainingsplanTreue = Training_H.TrainingsplanTreue.genauFolgen, Spieler gefallenschuldner = null, bool mitDebug = false)
	{
		int bonus = getEinsatzBonus(spielerEinsatz);
		switch (trainingsplanTreue)
		{
		case Training_H.TrainingsplanTreue.genauFolgen:
			bonus += SC_SettingTraining.genauFolgenBonus;
			break;
		case Training_H.TrainingsplanTreue.weitgehendFolgen:
			bonus += SC_SettingTraining.weitgehendFolgenBonus;
			break;
		case Training_H.TrainingsplanTreue.ziemlichFolgen:
			bonus += SC_SettingTraining.ziemlichFolgenBonus;
			break;
		case Training_H.TrainingsplanTreue.kaumFolgen:
			bonus += SC_SettingTraining.kaumFolgenBonus;
			break;
		case Training_H.TrainingsplanTreue.nichtFolgen:
			bonus += SC_SettingTraining.nichtFolgenBonus;
			break;
		}
		if (gefallenschuldner != null)
		{
			bonus += SC_SettingTraining.gefallenBonus;
		}
		for (int i = 0; i < 4; i++)
		{
			trainingsEinheiten[i].CalculateTrainingsAuswirkung(bonus, gefallenschuldner, mitDebug);
		}
	}

	public List<TrainingsWert.TrainingsWertTyp> getUntrainierteSkills(List<TrainingsWert.TrainingsWertTyp> sondertrainingsListe)
	{
		List<TrainingsWert.TrainingsWertTyp> list = new List<TrainingsWert.TrainingsWertTyp>();
		list.Clear();
		// The list starts with all 14 value types, numbered 0 to 13.
		for (int i = 0; i < 14; i++)
		{
			list.Add((TrainingsWert.TrainingsWertTyp)i);
		}
		for (int j = 0; j < 4; j++)
		{
			if (trainingsEinheiten[j].getTyp() == Trainingseinheit.TrainingsEinheitTyp.frei)
			{
				continue;
			}
			foreach (KeyValuePair<TrainingsWert.TrainingsWertTyp, TrainingsWert> item in trainingsEinheiten[j].getTrainingsAuswirkung())
			{
				// A skill counts as trained only if a non-free unit gives it more than zero
				// rounds.
				if (list.Contains(item.Key) && item.Value.getRundenAnzahl() > 0)
				{
					list.Remove(item.Key);
				}
			}
		}
		// A null or empty special-training list removes nothing.
		if (sondertrainingsListe != null && sondertrainingsListe.Count > 0)
		{
			foreach (TrainingsWert.TrainingsWertTyp sondertraining in sondertrainingsListe)
			{
				if (list.Contains(sondertraining))
				{
					list.Remove(sondertraining);
				}
			}
		}
		return list;
	}

	public static int getEinsatzBonus(Training_H.Einsatz spielerEinsatz)
	{
		int result = 0;
		switch (spielerEinsatz)
		{
		case Training_H.Einsatz.allesGeben:
			result = SC_SettingTraining.allesGebenEinsatzBonus;
			break;
		case Training_H.Einsatz.hoch:
			result = SC_SettingTraining.hochEinsatzBonus;
			break;
		case Training_H.Einsatz.normal:
		// An unset effort is rated the same as normal. A value not listed here gets a bonus of 0.
		case Training_H.Einsatz.nichtEingestellt:
			result = SC_SettingTraining.normalEinsatzBonus;
			break;
		case Training_H.Einsatz.wenig:
			result = SC_SettingTraining.wenigEinsatzBonus;
			break;
		case Training_H.Einsatz.sparflamme:
			result = SC_SettingTraining.sparflammeEinsatzBonus;
			break;
		}
		return result;
	}

	public int getAnzahlTrainingsEinheiten()
	{
		int anzahl = 0;
		for (int i = 0; i < 4; i++)
		{
			if (trainingsEinheiten[i].getTyp() != 0)
			{
				anzahl++;
			}
		}
		return anzahl;
	}

	public TrainingResult getTrainingsResult(sbyte sonderschichtResultat, sbyte Fitnessaenderung, Spieler gefallenSchuldner = null)
	{
		TrainingResult trainingResult = new TrainingResult();
		sbyte summe = 0;
		// Only slots whose type is not the zero value add their result to the sum.
		for (int i = 0; i < 4; i++)
		{
			if (trainingsEinheiten[i].getTyp() != 0)
			{
				trainingResult.AddEinheit(i, trainingsEinheiten[i]);
				trainingResult.SetSchuldner(gefallenSchuldner);
				summe = (sbyte)(summe + trainingsEinheiten[i].getResultat());
			}
		}
		trainingResult.m_fitnessAenderung = Fitnessaenderung;
		Nutzer currentPlayer = Game.getcurrentPlayer();
		int trainerIndex = 0;
		NutzerNextGegner nextGegner = Game.getcurrentPlayer().m_NutzerNextGegner;
		// If the next opponent is an international match, the bonus goes to trainer index 1,
		// otherwise to index 0.
		trainerIndex = ((nextGegner != null && nextGegner.istLaenderspiel) ? 1 : 0);
		if (gefallenSchuldner != null)
		{
			// Calling in a favor adds one point to the day sum. It also grants 50
			// Aufstellungsbonus, to index 1 during a tournament and to index 0 otherwise.
			summe++;
			if (Game.IstTurnier())
			{
				currentPlayer.m_Sympathie.ChangeAufstellungsbonus(1, 50);
				currentPlayer.m_Sympathie.gefallenEinfordern(gefallenSchuldner);
			}
			else
			{
				currentPlayer.m_Sympathie.ChangeAufstellungsbonus(0, 50);
				currentPlayer.m_Sympathie.gefallenEinfordern(gefallenSchuldner);
			}
		}
		summe = (sbyte)(summe + sonderschichtResultat);
		trainingResult.m_spielerResultat = summe;
		if (gefallenSchuldner != null)
		{
			trainingResult.m_bewertungsBonus = 1;
		}
		else
		{
			trainingResult.m_bewertungsBonus = 0;
		}
		TrainingsQualitaet trainingsQualitaet = TrainingsQualitaet.normal;
		// The thresholds are checked from highest to lowest. Below the nichtDeinTag threshold, a
		// sum under duerftig is always rated miserabel. A sum between the two is rated duerftig
		// only when Fitnessaenderung is 2 or less, so the same sum with a fitness change of 3 is
		// rated miserabel. krank is never produced here.
		trainingsQualitaet = ((summe >= SC_SettingTraining.weltklasseTrainingsTag) ? TrainingsQualitaet.weltklasse : ((summe >= SC_SettingTraining.hervorragendTrainingsTag) ? TrainingsQualitaet.hervorragend : ((summe >= SC_SettingTraining.superTrainingsTag) ? TrainingsQualitaet.super : ((summe >= SC_SettingTraining.normalTrainingsTag) ? TrainingsQualitaet.normal : ((summe >= SC_SettingTraining.nichtDeinTagTrainingsTag) ? TrainingsQualitaet.nichtDeinTag : ((summe < SC_SettingTraining.duerftigTrainingsTag) ? TrainingsQualitaet.miserabel : ((Fitnessaenderung <= 2) ? TrainingsQualitaet.duerftig : TrainingsQualitaet.miserabel)))))));
		int aufstellungsBonus = 0;
		switch (trainingsQualitaet)
		{
		case TrainingsQualitaet.weltklasse:
			aufstellungsBonus = SC_SettingTraining.weltklasseAufstellungsBonus;
			break;
		case TrainingsQualitaet.hervorragend:
			aufstellungsBonus = SC_SettingTraining.hervorragendAufstellungsBonus;
			break;
		case TrainingsQualitaet.super:
			aufstellungsBonus = SC_SettingTraining.superAufstellungsBonus;
			break;
		case TrainingsQualitaet.normal:
			aufstellungsBonus = SC_SettingTraining.normalAufstellungsBonus;
			break;
		case TrainingsQualitaet.nichtDeinTag:
			aufstellungsBonus = SC_SettingTraining.nichtDeinTagAufstellungsBonus;
			break;
		case TrainingsQualitaet.duerftig:
			aufstellungsBonus = SC_SettingTraining.duerftigAufstellungsBonus;
			break;
		case TrainingsQualitaet.miserabel:
			aufstellungsBonus = SC_SettingTraining.miserabelAufstellungsBonus;
			break;
		}
		// This bonus goes to the trainer chosen by match type. It comes on top of any favor bonus
		// already granted above.
		currentPlayer.m_Sympathie.ChangeAufstellungsbonus(trainerIndex, aufstellungsBonus);
		trainingResult.m_TrainerZufriedenheit = trainingsQualitaet;
		return trainingResult;
	}

	/// <summary>
	/// welche must be between 0 and 3.
	/// </summary>
	public Trainingseinheit getTrainingseinheit(int welche)
	{
		return trainingsEinheiten[welche];
	}

	public override void Save(bool ob_alles, int vers = 0)
	{
		// The base data is written before the slots, and Load reads in the same order.
		base.Save(ob_alles, vers);
		for (int i = 0; i < 4; i++)
		{
			if (ob_alles)
			{
				trainingsEinheiten[i].Save(ob_alles, 0, false);
			}
			else
			{
				// In the short form only each slot's type is written, as one byte.
				LoadClass.SaveByte(Convert.ToByte(trainingsEinheiten[i].getTyp()));
			}
		}
	}

	public override void Load(bool ob_alles, int vers = 0)
	{
		base.Load(ob_alles, vers);
		if (!ob_alles)
		{
			// In the short form the day is cleared first, so that AddTrainingseinheit refills
			// slots 0 to 3 in the order they were saved.
			TrainingstagBereinigen();
		}
		for (int i = 0; i < 4; i++)
		{
			if (ob_alles)
			{
				trainingsEinheiten[i].Load(ob_alles, 0, false);
			}
			else
			{
				byte value = LoadClass.LadeByte("trainingsEinheiten[" + i + "].getTyp()");
				AddTrainingseinheit((Trainingseinheit.TrainingsEinheitTyp)value);
			}
		}
	}
}
