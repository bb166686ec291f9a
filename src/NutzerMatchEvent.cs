/*
 * Tracks one user's state during a match: a stamina value m_Kraft kept between 0 and 100, two
 * one-shot buttons, a substitution request and a 15-slot skill boost table. Matchstart prepares a
 * new match. Match events and time on the pitch drain stamina through ChangeKraftEvent and
 * ChangeKraftaufFeld. Clicking a button moves it from aktiv to verwendet. Every stamina change
 * ends in the same subtract-and-clamp step, so a positive value lowers stamina and a negative
 * value raises it.
 */
using System;
using UnityEngine;

public class NutzerMatchEvent
{
	/// <summary>
	/// Button lifecycle: nichtaktiv means not offered, aktiv means clickable, and verwendet means
	/// already used in this match.
	/// </summary>
	public enum MatchButtonStats
	{
		nichtaktiv,
		aktiv,
		verwendet
	}

	public int m_Kraft = 100;

	public bool Wechselwunsch;

	private Nutzer pNutzer;

	public MatchButtonStats Kampfbutton;

	public MatchButtonStats Wechselwunschbutton;

	public bool Gefallen;

	public int GefallenChancenAnzahl;

	public Spieler GefallenSpieler;

	public byte[] m_SkillBoost = new byte[15];

	public NutzerMatchEvent(Nutzer DNutzer)
	{
		pNutzer = DNutzer;
		Wechselwunsch = false;
	}

	public void Nullstellen()
	{
		Wechselwunsch = false;
		Kampfbutton = MatchButtonStats.nichtaktiv;
		Wechselwunschbutton = MatchButtonStats.nichtaktiv;
		m_Kraft = 100;
		BoostNullstellen();
	}

	public void BoostNullstellen()
	{
		for (int i = 0; (long)i < Convert.ToInt64(m_SkillBoost.Length); i++)
		{
			m_SkillBoost[i] = 0;
		}
	}

	public void Matchstart()
	{
		BoostNullstellen();
		// The fight button is offered only when skill 9 is one of the player's two special skills
		// or has been trained by the user.
		if (pNutzer.m_NutzerSpieler.m_SPSkill == 9 || pNutzer.m_NutzerSpieler.m_SPSkill2 == 9 || pNutzer.NutzerSkilAntrainiert(9))
		{
			Kampfbutton = MatchButtonStats.aktiv;
		}
		else
		{
			Kampfbutton = MatchButtonStats.nichtaktiv;
		}
		Wechselwunsch = false;
		// Only a player on the pitch gets the substitution button; otherwise the button keeps
		// whatever state it already had.
		if (pNutzer.m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld)
		{
			Wechselwunschbutton = MatchButtonStats.aktiv;
		}
		m_Kraft = 100;
		TickerGUI.instance.SetSonderSExtern();
	}

	public void Einwechselung()
	{
	}

	public void Auswechselung()
	{
		Wechselwunsch = false;
		Wechselwunschbutton = MatchButtonStats.nichtaktiv;
	}

	public void WechselwunschKlick()
	{
		Wechselwunsch = true;
		Wechselwunschbutton = MatchButtonStats.verwendet;
	}

	public void KampfschweinKlick()
	{
		// Passing -50 raises stamina by 50, capped at 100, and the trained skill 9 that enabled
		// the button is then reset.
		ChangeKraft(-50);
		Kampfbutton = MatchButtonStats.verwendet;
		pNutzer.NutzerSkillTrainingNullstellen(9);
	}

	public void ChangeKraftEvent(MatchEvent.SpielEventArt Welche)
	{
		int kraftVerlust = 0;
		float verbrauch = 0f;
		int physisKraft = pNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.PhysisKraft);
		if (pNutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.kaempferHitzkopf, true))
		{
			physisKraft += 10;
		}
		// Higher strength divides the cost. With strength 40 the divisor is 1 + 40/20 = 3, so a
		// duel costs 30/3 = 10 stamina after rounding.
		float kraftBonus = (float)physisKraft / 20f;
		float teiler = 1f + kraftBonus;
		switch (Welche)
		{
		case (MatchEvent.SpielEventArt)15:
		case (MatchEvent.SpielEventArt)16:
			verbrauch = 30f / teiler;
			break;
		case MatchEvent.SpielEventArt.Fehlpass:
		case MatchEvent.SpielEventArt.Foul:
		case MatchEvent.SpielEventArt.Wechsel:
			break;
		case MatchEvent.SpielEventArt.Elfmeter:
		case MatchEvent.SpielEventArt.ElfmeterSO:
			verbrauch = 8f / teiler;
			break;
		case MatchEvent.SpielEventArt.Ecke:
			verbrauch = 12f / teiler;
			break;
		case MatchEvent.SpielEventArt.Freistoss:
			verbrauch = 8f / teiler;
			break;
		case MatchEvent.SpielEventArt.Zweikampf:
			verbrauch = 30f / teiler;
			break;
		case MatchEvent.SpielEventArt.Torschuss:
			verbrauch = 20f / teiler;
			break;
		}
		kraftVerlust = Mathf.RoundToInt(verbrauch);
		ChangeKraft(kraftVerlust);
	}

	public void ChangeKraftaufFeld(int Wert)
	{
		byte physisKraft = pNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.PhysisKraft);
		int fitness = pNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness);
		int durchschnitt = (physisKraft + fitness) / 2;
		if (pNutzer.m_NutzerSpieler.spielStats.m_wechsel != Enums.SpielPlatz.aufdemFeld && pNutzer.m_NutzerSpieler.spielStats.m_wechsel != Enums.SpielPlatz.wurdeeingewechselt)
		{
			return;
		}
		Wert += (int)pNutzer.spielverhalten.m_EinsatzEinstellung;
		// A weak player (average below 20) loses one extra point. A stronger player saves points
		// only when the cost is above 2: an average of 75 turns a cost of 3 into 1.
		if (durchschnitt < 20)
		{
			Wert++;
		}
		else if (Wert > 2)
		{
			if (durchschnitt > 70)
			{
				Wert -= 2;
			}
			else if (durchschnitt > 50)
			{
				Wert--;
			}
		}
		int neueKraft = m_Kraft;
		neueKraft -= Wert;
		if (neueKraft < 0)
		{
			neueKraft = 0;
		}
		if (neueKraft > 100)
		{
			neueKraft = 100;
		}
		m_Kraft = neueKraft;
	}

	public void ChangeKraft(int Wert)
	{
		int neueKraft = m_Kraft;
		neueKraft -= Wert;
		if (neueKraft < 0)
		{
			neueKraft = 0;
		}
		if (neueKraft > 100)
		{
			neueKraft = 100;
		}
		m_Kraft = neueKraft;
	}

	public int GetKraft()
	{
		return m_Kraft;
	}
}
