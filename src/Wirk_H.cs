/*
 * Turns the outcome of an action into changes to the current user's game state. GetResult picks
 * one result from an action by weighted chance. GetWarscheinlichkeiten then draws a value for each
 * effect in that result into the shared list m_WirkungWert. It applies each effect through
 * WirkungAusfuehren and writes the value back into the effect's resultat. WirkungAusfuehren
 * switches on WirkungsArt and changes follower counts, sympathy, training values, money, fame,
 * time budget or contracts. The shared static aktSpieler is the player that player-directed
 * effects target.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Wirk_H
{
	/// <summary>
	/// Puts every effect label into the field and sets its count to the table length, so
	/// feld.m_Text needs room for 39 entries.
	/// </summary>
	public static void SetWirkungsTexte(Selectfeld feld)
	{
		for (int i = 0; i < WirkungsText.Length; i++)
		{
			feld.m_TextAnzahl = WirkungsText.Length;
			feld.m_Text[i] = WirkungsText[i];
		}
	}

	/// <summary>
	/// Unlisted kinds and keine return without any effect. Only KickPCoach leaves the switch and
	/// reaches the code after it.
	/// </summary>
	public static void WirkungAusfuehren(WirkungsArt Art, int Wert)
	{
		Nutzer getNutzer = Game.getNutzer();
		// aktSpieler persists between calls and is set to the user's own player only when empty.
		if (aktSpieler == null)
		{
			aktSpieler = getNutzer.m_NutzerSpieler;
		}
		int num = 0;
		switch (Art)
		{
		default:
			return;
		case WirkungsArt.Follower:
		{
			// Wert is a percentage of the follower count: Wert 5 with 200 gives 10. A result of 0
			// becomes 1.
			num = Wert * (int)getNutzer.m_NutzerSpieler.m_FollowerTSD / 100;
			if (num == 0)
			{
				num = 1;
			}
			if ((long)getNutzer.m_NutzerSpieler.m_FollowerTSD + (long)num < 0L)
			{
				getNutzer.m_NutzerSpieler.m_FollowerTSD = 0u;
				return;
			}
			// A negative num cast to uint wraps in the default unchecked context, so the addition
			// subtracts it. The check above already catches any total below zero.
			getNutzer.m_NutzerSpieler.m_FollowerTSD += (uint)num;
			Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.FollowerTSD, (int)getNutzer.m_NutzerSpieler.m_FollowerTSD);
			return;
		}
		case WirkungsArt.Spielersympahtie:
			// The target is aktSpieler and not the user's own player, unless it was null.
			aktSpieler.ChangeUserSympathie(Wert, Game.currentPlayer - 1);
			return;
		case WirkungsArt.Fansympahtie:
			getNutzer.m_Sympathie.ChangeFanSymphatie(Wert);
			return;
		case WirkungsArt.Mediensympathie:
			getNutzer.m_Sympathie.ChangeMedienSymphatie(Wert);
			return;
		case WirkungsArt.Mannschaftssympathie:
			// Changes sympathy for every squad member except the user's own player.
			for (int i = 0; i < getNutzer.m_SpielVerein.m_mannschaft.m_Kader.Count; i++)
			{
				Spieler kaderSpieler = getNutzer.m_SpielVerein.m_mannschaft.m_Kader[i];
				if (!kaderSpieler.Equals(getNutzer.m_NutzerSpieler))
				{
					kaderSpieler.ChangeUserSympathie(Wert, Game.currentPlayer - 1);
				}
			}
			return;
		case WirkungsArt.Schirisympathie:
			getNutzer.m_Sympathie.ChangeSchiriSymphatie(Wert);
			return;
		case WirkungsArt.Trainersympathie:
			// Trainer sympathy and the lineup bonus below both apply to the trainer held in
			// m_Sympathie.selectedTrainer.
			getNutzer.m_NutzerSpieler.AendereSymphatieTrainer(Wert, getNutzer.m_Sympathie.selectedTrainer);
			return;
		case WirkungsArt.Aufstellungsbonus:
			getNutzer.m_Sympathie.ChangeAufstellungsbonus(getNutzer.m_Sympathie.selectedTrainer, Wert);
			return;
		case WirkungsArt.Managersympathie:
			getNutzer.m_Sympathie.ChangeManagerSymphatie(Wert);
			return;
		case WirkungsArt.Fitness:
			num = getNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness);
			// A sum below 0 is stored as 0, so 3 - 5 gives 0; 95 + 10 stays 105, which the clamp
			// below brings to 100.
			getNutzer.m_NutzerSpieler.setTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness, (byte)Mathf.Max(num + Wert, 0));
			if (getNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness) < 0)
			{
				getNutzer.m_NutzerSpieler.setTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness, 0);
			}
			if (getNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness) > 100)
			{
				getNutzer.m_NutzerSpieler.setTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness, 100);
			}
			return;
		case WirkungsArt.Fame:
			num = Wert;
			// Fame is lowered at most to 0. With fame 10 and Wert -25, num becomes -10 and fame
			// ends at 0.
			if ((int)getNutzer.m_Fame + num < 0)
			{
				num = -getNutzer.m_Fame;
			}
			getNutzer.m_Fame = (ushort)((int)getNutzer.m_Fame + num);
			return;
		case WirkungsArt.Partnerglueck:
			getNutzer.privatLeben.changeLPGlueck(Wert);
			return;
		case WirkungsArt.Glueck:
			getNutzer.privatLeben.changeGlueck(Wert);
			return;
		case WirkungsArt.gesundheitAenderung:
			getNutzer.ChangeNutzerGesundheit(Wert);
			return;
		case WirkungsArt.Geld:
			// The sign of Wert decides whether this is booked as an expense or as income.
			if (Wert < 0)
			{
				getNutzer.AusgabenVerrechnen(Wert, Kalkulation.Kontobewegung.Gewinnausschuettung);
			}
			else
			{
				getNutzer.EinnahmenVerrechnen(Wert, Kalkulation.Kontobewegung.Gewinnausschuettung);
			}
			return;
		case WirkungsArt.SponsorGehalt:
			// Passes Wert as an offset from 100, so Wert 10 gives 110.
			getNutzer.m_Verhandlungen.SponsorGehaelterAendern(100 + Wert);
			return;
		case WirkungsArt.Verletzungszeit:
			if (getNutzer.m_NutzerSpieler.m_Ausfalldauer > 0)
			{
				// Only the size of Wert counts, so a negative value also shortens the absence. A
				// result below 0 ends it at 0, so 3 - 5 gives 0.
				getNutzer.m_NutzerSpieler.m_Ausfalldauer = (ushort)Mathf.Max((int)getNutzer.m_NutzerSpieler.m_Ausfalldauer - Mathf.Abs(Wert), 0);
			}
			return;
		case WirkungsArt.Verletzung:
			getNutzer.m_NutzerSpieler.Verletzung();
			return;
		case WirkungsArt.HierachieBonusVerein:
			getNutzer.m_TrainingsSpieler.m_HierachieBonusVerein += Wert;
			return;
		case WirkungsArt.HierachieBonusNational:
			getNutzer.m_TrainingsSpieler.m_HierachieBonusNational += Wert;
			return;
		case WirkungsArt.anfuehrerSturBonus:
			// Each of the twelve trait cases passes its own enum value and Wert on to
			// CharakterTraining.
			getNutzer.CharakterTraining(WirkungsArt.anfuehrerSturBonus, Wert);
			return;
		case WirkungsArt.selbstbewusstArrogantBonus:
			getNutzer.CharakterTraining(WirkungsArt.selbstbewusstArrogantBonus, Wert);
			return;
		case WirkungsArt.sensibelAengstlichBonus:
			getNutzer.CharakterTraining(WirkungsArt.sensibelAengstlichBonus, Wert);
			return;
		case WirkungsArt.ehrlichUnruheherdBonus:
			getNutzer.CharakterTraining(WirkungsArt.ehrlichUnruheherdBonus, Wert);
			return;
		case WirkungsArt.vereinsidolHeimspielerBonus:
			getNutzer.CharakterTraining(WirkungsArt.vereinsidolHeimspielerBonus, Wert);
			return;
		case WirkungsArt.frohnaturSkandalspielerBonus:
			getNutzer.CharakterTraining(WirkungsArt.frohnaturSkandalspielerBonus, Wert);
			return;
		case WirkungsArt.kaempferHitzkopfBonus:
			getNutzer.CharakterTraining(WirkungsArt.kaempferHitzkopfBonus, Wert);
			return;
		case WirkungsArt.nervenstarkPhlegmatischBonus:
			getNutzer.CharakterTraining(WirkungsArt.nervenstarkPhlegmatischBonus, Wert);
			return;
		case WirkungsArt.kreativspielerEgoistBonus:
			getNutzer.CharakterTraining(WirkungsArt.kreativspielerEgoistBonus, Wert);
			return;
		case WirkungsArt.willensstarkRuecksichtslosBonus:
			getNutzer.CharakterTraining(WirkungsArt.willensstarkRuecksichtslosBonus, Wert);
			return;
		case WirkungsArt.zuverlaessigBerechenbarBonus:
			getNutzer.CharakterTraining(WirkungsArt.zuverlaessigBerechenbarBonus, Wert);
			return;
		case WirkungsArt.ehrgeizigUnzufriedenBonus:
			getNutzer.CharakterTraining(WirkungsArt.ehrgeizigUnzufriedenBonus, Wert);
			return;
		case WirkungsArt.Gefallen:
			if (aktSpieler != null)
			{
				getNutzer.m_Sympathie.gefallenGewaehren(aktSpieler);
			}
			return;
		case WirkungsArt.Trennung:
			getNutzer.privatLeben.Trennung(getNutzer);
			return;
		case WirkungsArt.Zeitbudget:
			// The change is applied only if the new budget is from 1 to 300; otherwise the budget
			// stays as it was, with no clamping. With 290 and Wert 20, nothing happens. A negative
			// Wert is subtracted as its absolute value, because m_Zeitbudget is unsigned.
			if (getNutzer.m_Zeitbudget + Wert > 0 && getNutzer.m_Zeitbudget + Wert <= 300)
			{
				if (Wert < 0)
				{
					getNutzer.m_Zeitbudget -= (uint)Mathf.Abs(Wert);
				}
				else
				{
					getNutzer.m_Zeitbudget += (uint)Wert;
				}
			}
			return;
		case WirkungsArt.Dribbling:
			num = getNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling);
			// Same clamping as Fitness, here keeping the dribbling value between 0 and 100.
			getNutzer.m_NutzerSpieler.setTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling, (byte)Mathf.Max(num + Wert, 0));
			if (getNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling) < 0)
			{
				getNutzer.m_NutzerSpieler.setTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling, 0);
			}
			if (getNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling) > 100)
			{
				getNutzer.m_NutzerSpieler.setTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling, 100);
			}
			return;
		case WirkungsArt.EigentumVerkauf:
		{
			int zufall = RandN.GetZufall(getNutzer.nutzereigentum.m_aktEigentum.Count);
			// The item's name is stored for the message before VerkaufEigentum is given the item.
			NutzerHandy.ExternString = getNutzer.nutzereigentum.m_aktEigentum[zufall].s_Bezeichnung;
			getNutzer.nutzereigentum.VerkaufEigentum(getNutzer.nutzereigentum.m_aktEigentum[zufall], getNutzer);
			return;
		}
		case WirkungsArt.KickPCoach:
			break;
		case WirkungsArt.keine:
			return;
		}
		// Reached only by KickPCoach. The cancellation cost is read before the contract is
		// cancelled, then put into the message with the text that the cancel call returns.
		int kuendigungsKosten = getNutzer.m_Verhandlungen.getKuendigungsKosten(Vertrag.VertragsTyp.personalcoachvertrag);
		string str = getNutzer.m_Verhandlungen.PersonalCoachVertragKuendigen();
		NutzerHandy.ExternString = str + " " + Sprache.Text(2119) + " " + HF.FormatGTZ(kuendigungsKosten) + " €";
	}

	/// <summary>
	/// Returns null when the action has no results. Otherwise it walks a running sum that starts at
	/// 1 and takes the first result whose sum reaches the draw. With weights 30 and 70, the sum is
	/// 100; a draw of 31 picks the first result, and 32 picks the second. If none is reached, it
	/// logs a message and returns the first result.
	/// </summary>
	public static NAktionResult GetResult(NAktionen AkAktion)
	{
		int summe = 0;
		if (AkAktion.m_Results.Count == 0)
		{
			return null;
		}
		for (int i = 0; i < AkAktion.m_Results.Count; i++)
		{
			summe += AkAktion.m_Results[i].m_Wahrscheinlichkeit;
		}
		int zufall = RandN.GetZufall(summe);
		int laufendeSumme = 1;
		for (int j = 0; j < AkAktion.m_Results.Count; j++)
		{
			laufendeSumme += AkAktion.m_Results[j].m_Wahrscheinlichkeit;
			if (laufendeSumme >= zufall)
			{
				return AkAktion.m_Results[j];
			}
		}
		Debug.Log("FEHLER KEIN RESULT");
		return AkAktion.m_Results[0];
	}

	public static void GetWarscheinlichkeiten(NAktionResult AkResult)
	{
		// Cleared first, so the list only ever holds the values of the current result.
		m_WirkungWert.Clear();
		if (AkResult == null)
		{
			WirkungsZufall = 0;
			return;
		}
		AnzahlWirkungen = AkResult.m_Wirkung.Count;
		if (AnzahlWirkungen <= 0)
		{
			WirkungsZufall = 0;
			return;
		}
		WirkungsZufall = RandN.GetZufall(101);
		int zufallsWert = 0;
		int index;
		// First, all values are drawn: an effect whose min equals its max uses that fixed value
		// without consuming a random number. Otherwise the value is drawn between min and max.
		for (index = 0; index < AnzahlWirkungen; index++)
		{
			if (AkResult.m_Wirkung[index].m_WirkungsWertMin == AkResult.m_Wirkung[index].m_WirkungsWertMax)
			{
				m_WirkungWert.Add(AkResult.m_Wirkung[index].m_WirkungsWertMin);
				continue;
			}
			zufallsWert = RandN.GetZufallRange(AkResult.m_Wirkung[index].m_WirkungsWertMin, AkResult.m_Wirkung[index].m_WirkungsWertMax);
			m_WirkungWert.Add(zufallsWert);
		}
		index = 0;
		// Second, each effect is applied in list order with its drawn value, and the value is
		// recorded on the effect.
		while (index < AnzahlWirkungen)
		{
			WirkungAusfuehren(AkResult.m_Wirkung[index].m_WirkungsArtEnum, m_WirkungWert[index]);
			AkResult.m_Wirkung[index].resultat = m_WirkungWert[index];
			index++;
		}
	}

	/// <summary>
	/// The order sets the numbers, and WirkungsText and m_WirkungZusatz follow it: WirkungsText has
	/// one entry for each of the 39 members.
	/// </summary>
	public enum WirkungsArt
	{
		keine,
		Follower,
		Fansympahtie,
		Spielersympahtie,
		Mediensympathie,
		Trainersympathie,
		Mannschaftssympathie,
		Fitness,
		Fame,
		Glueck,
		Geld,
		Managersympathie,
		Schirisympathie,
		Aufstellungsbonus,
		SponsorGehalt,
		Verletzungszeit,
		Partnerglueck,
		Verletzung,
		HierachieBonusVerein,
		HierachieBonusNational,
		anfuehrerSturBonus,
		selbstbewusstArrogantBonus,
		sensibelAengstlichBonus,
		ehrlichUnruheherdBonus,
		vereinsidolHeimspielerBonus,
		frohnaturSkandalspielerBonus,
		kaempferHitzkopfBonus,
		nervenstarkPhlegmatischBonus,
		kreativspielerEgoistBonus,
		willensstarkRuecksichtslosBonus,
		zuverlaessigBerechenbarBonus,
		ehrgeizigUnzufriedenBonus,
		gesundheitAenderung,
		Gefallen,
		Trennung,
		Zeitbudget,
		Dribbling,
		EigentumVerkauf,
		KickPCoach
	}

	public static string[] WirkungsText = new string[39]
	{
		Sprache.Text(67),
		Sprache.Text(184),
		Sprache.Text(200),
		Sprache.Text(670),
		Sprache.Text(199),
		Sprache.Text(178),
		Sprache.Text(643),
		Sprache.Text(86),
		Sprache.Text(204),
		Sprache.Text(186),
		Sprache.Text(671),
		Sprache.Text(672),
		Sprache.Text(673),
		Sprache.Text(644),
		Sprache.Text(674),
		Sprache.Text(675),
		Sprache.Text(203),
		Sprache.Text(280),
		Sprache.Text(676),
		Sprache.Text(677),
		Sprache.Text2(60) + " " + Training_Text.getEigenschaft(0, positiv: true) + "/" + Training_Text.getEigenschaft(0),
		Sprache.Text2(60) + " " + Training_Text.getEigenschaft(1, positiv: true) + "/" + Training_Text.getEigenschaft(1),
		Sprache.Text2(60) + " " + Training_Text.getEigenschaft(2, positiv: true) + "/" + Training_Text.getEigenschaft(2),
		Sprache.Text2(60) + " " + Training_Text.getEigenschaft(3, positiv: true) + "/" + Training_Text.getEigenschaft(3),
		Sprache.Text2(60) + " " + Training_Text.getEigenschaft(4, positiv: true) + "/" + Training_Text.getEigenschaft(4),
		Sprache.Text2(60) + " " + Training_Text.getEigenschaft(5, positiv: true) + "/" + Training_Text.getEigenschaft(5),
		Sprache.Text2(60) + " " + Training_Text.getEigenschaft(6, positiv: true) + "/" + Training_Text.getEigenschaft(6),
		Sprache.Text2(60) + " " + Training_Text.getEigenschaft(7, positiv: true) + "/" + Training_Text.getEigenschaft(7),
		Sprache.Text2(60) + " " + Training_Text.getEigenschaft(8, positiv: true) + "/" + Training_Text.getEigenschaft(8),
		Sprache.Text2(60) + " " + Training_Text.getEigenschaft(9, positiv: true) + "/" + Training_Text.getEigenschaft(9),
		Sprache.Text2(60) + " " + Training_Text.getEigenschaft(10, positiv: true) + "/" + Training_Text.getEigenschaft(10),
		Sprache.Text2(60) + " " + Training_Text.getEigenschaft(11, positiv: true) + "/" + Training_Text.getEigenschaft(11),
		Sprache.Text(467),
		Sprache.Text(273),
		Sprache.Text(2098),
		Sprache.Text(420),
		Sprache.Text(437),
		Sprache.Text(2113),
		Sprache.Text(2118)
	};

	/// <summary>
	/// Unit suffixes by effect number: index 10, Geld, shows the euro sign, and Follower,
	/// SponsorGehalt and Partnerglueck show a percent sign.
	/// </summary>
	public static string[] m_WirkungZusatz = new string[36]
	{
		string.Empty,
		"%",
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		"€",
		string.Empty,
		string.Empty,
		string.Empty,
		"%",
		string.Empty,
		"%",
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty
	};

	/// <summary>
	/// Set to 0 when there is nothing to apply; otherwise drawn once for each call to
	/// GetWarscheinlichkeiten, before the values.
	/// </summary>
	public static int WirkungsZufall = 0;

	/// <summary>
	/// Holds one drawn value for each effect of the last result, at the same index as that effect.
	/// </summary>
	public static List<int> m_WirkungWert = new List<int>();

	public static int AnzahlWirkungen = 0;

	/// <summary>
	/// The player targeted by Spielersympahtie and Gefallen. It keeps its value across calls, and
	/// WirkungAusfuehren fills it with the user's own player when it is null.
	/// </summary>
	public static Spieler aktSpieler = null;
}
