/*
 * Holds the player's per-season history in a fixed array of 50 slots and answers career-wide
 * questions from it. The world's 1-based current season picks the active slot, and season start
 * and end events go to that slot only. Title queries either sum over every slot or walk the slots
 * up to the current season, and each NutzerSaisonHistorie formats its own season. Save and Load
 * are coroutines that visit the 50 slots in the same fixed order, from 0 to 49.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

public class NutzerKarriereHistorie
{
	private const int saisonAnzahl = 50;

	/// <summary>
	/// Slot i holds the season with index i; the constructor fills every slot before any other
	/// call.
	/// </summary>
	public NutzerSaisonHistorie[] saisonHistorie = new NutzerSaisonHistorie[50];

	public NutzerSaisonHistorie m_AktSaisonHistorie
	{
		get
		{
			// Current season 1 maps to slot 0 and season 5 to slot 4; zero or less also lands on
			// slot 0. The current season must stay at most 50 for the slot to exist.
			if (Main.instance.GetSpielewelt().aktSaison > 0)
			{
				return saisonHistorie[Main.instance.GetSpielewelt().aktSaison - 1];
			}
			return saisonHistorie[0];
		}
	}

	public NutzerKarriereHistorie()
	{
		initNutzerKarriereHistorie();
	}

	private void initNutzerKarriereHistorie()
	{
		for (int i = 0; i < 50; i++)
		{
			// Keeps existing slots and creates only the missing ones, then resets each so that all
			// 50 start blank.
			if (saisonHistorie[i] == null)
			{
				saisonHistorie[i] = new NutzerSaisonHistorie();
			}
			saisonHistorie[i].Reset();
		}
	}

	public NutzerSaisonHistorie getSaisonHistorie(int chosenSaison)
	{
		// Returns null for an index of 50 or more; a negative index is not guarded.
		if (chosenSaison < saisonHistorie.Length)
		{
			return saisonHistorie[chosenSaison];
		}
		return null;
	}

	public void Saisonende(Nutzer pNutzer)
	{
		m_AktSaisonHistorie.Saisonende(pNutzer);
	}

	public void Spielbeginn(Nutzer pNutzer)
	{
		// A new game goes through the same path as a season start.
		Saisonstart(pNutzer);
	}

	public void Saisonstart(Nutzer pNutzer)
	{
		Main.instance.GetSpielewelt().weltKalender.getaktJahr();
		m_AktSaisonHistorie.Saisonstart(pNutzer);
	}

	public bool warJemalsMeisterErsteLigaDeutschland()
	{
		bool result = false;
		// The scan does not stop at the first match; any qualifying season makes the result true.
		for (int i = 0; i < 50; i++)
		{
			// Only seasons with at least one championship are inspected.
			if (saisonHistorie[i] == null || saisonHistorie[i].m_AuszeichnungenSaisonHistorie.m_Meisterschaften <= 0)
			{
				continue;
			}
			// When a season has two club entries, the second, later club decides; otherwise the
			// single entry must have rank 1 and land ID 33.
			if (saisonHistorie[i].m_VereinsHistorienEintraege.Count > 1)
			{
				if (saisonHistorie[i].m_VereinsHistorienEintraege[1] != null && saisonHistorie[i].m_VereinsHistorienEintraege[1].m_Rang == 1 && saisonHistorie[i].m_VereinsHistorienEintraege[1].landID == 33)
				{
					result = true;
				}
			}
			else if (saisonHistorie[i].m_VereinsHistorienEintraege.Count > 0 && saisonHistorie[i].m_VereinsHistorienEintraege[0] != null && saisonHistorie[i].m_VereinsHistorienEintraege[0].m_Rang == 1 && saisonHistorie[i].m_VereinsHistorienEintraege[0].landID == 33)
			{
				result = true;
			}
		}
		return result;
	}

	public bool warJemalsTorjaegerErsteLigaDeutschland()
	{
		bool result = false;
		for (int i = 0; i < 50; i++)
		{
			// Same club-entry rule as warJemalsMeisterErsteLigaDeutschland, but gated on the
			// top-scorer flag instead of the championship count.
			if (saisonHistorie[i] == null || !saisonHistorie[i].m_AuszeichnungenSaisonHistorie.m_TorKoenig)
			{
				continue;
			}
			if (saisonHistorie[i].m_VereinsHistorienEintraege.Count > 1)
			{
				if (saisonHistorie[i].m_VereinsHistorienEintraege[1] != null && saisonHistorie[i].m_VereinsHistorienEintraege[1].m_Rang == 1 && saisonHistorie[i].m_VereinsHistorienEintraege[1].landID == 33)
				{
					result = true;
				}
			}
			else if (saisonHistorie[i].m_VereinsHistorienEintraege.Count > 0 && saisonHistorie[i].m_VereinsHistorienEintraege[0] != null && saisonHistorie[i].m_VereinsHistorienEintraege[0].m_Rang == 1 && saisonHistorie[i].m_VereinsHistorienEintraege[0].landID == 33)
			{
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Maps title indices 0 to 22 to localised names. Indices 11 and 12 share one text, and any
	/// other index gives an empty string.
	/// </summary>
	public string getTitelName(int welcher)
	{
		string result = "";
		switch (welcher)
		{
		case 0:
			result = Sprache.Text(808);
			break;
		case 1:
			result = Sprache.Text(1370);
			break;
		case 2:
			result = Sprache.Text(1254);
			break;
		case 3:
			result = Sprache.Text(1568);
			break;
		case 4:
			result = Sprache.Text(795);
			break;
		case 5:
			result = Sprache.Text(1572);
			break;
		case 6:
			result = Sprache.Text(2076);
			break;
		case 7:
			result = Sprache.Text(1570);
			break;
		case 8:
			result = Sprache.Text(606);
			break;
		case 9:
			result = Sprache.Text(138);
			break;
		case 10:
			result = Sprache.Text(604);
			break;
		case 11:
		case 12:
			result = Sprache.Text(1797);
			break;
		case 13:
			result = Sprache.Text(742);
			break;
		case 14:
			result = Sprache.Text(814);
			break;
		case 15:
			result = Sprache.Text(1078);
			break;
		case 16:
			result = Sprache.Text(1726);
			break;
		case 17:
			result = Sprache.Text(818);
			break;
		case 18:
			result = Sprache.Text(815);
			break;
		case 19:
			result = Sprache.Text(816);
			break;
		case 20:
			result = Sprache.Text(817);
			break;
		case 21:
			result = Sprache.Text(820);
			break;
		case 22:
			result = Sprache.Text(821);
			break;
		}
		return result;
	}

	public int getVereinFuerSaison(int checkSaison)
	{
		if (checkSaison < saisonHistorie.Length)
		{
			return saisonHistorie[checkSaison].getVereinFuerSaison();
		}
		// -99 marks an index past the 50 slots; negative indices are not guarded.
		return -99;
	}

	/// <summary>
	/// Sums over all 50 slots, including seasons not yet reached.
	/// </summary>
	public int getTitelAnzahl(int welcher)
	{
		int anzahl = 0;
		NutzerSaisonHistorie[] array = saisonHistorie;
		foreach (NutzerSaisonHistorie nutzerSaisonHistorie in array)
		{
			anzahl += nutzerSaisonHistorie.getTitelAnzahl(welcher);
		}
		return anzahl;
	}

	/// <summary>
	/// Walks only the seasons before the current one, numbered from 1 (each season's history takes
	/// its number from 0, as its year counts from the world's start year). Index 12 always yields an
	/// empty string, and a headline request in the first season yields the fixed text instead of
	/// the list.
	/// </summary>
	public string getTitelInfo(int welcher, bool NameOrJahrOderWoertlich = true, bool NochNichtGewonnen = false)
	{
		string text = "";
		int saison = 1;
		NutzerSaisonHistorie[] array = saisonHistorie;
		foreach (NutzerSaisonHistorie nutzerSaisonHistorie in array)
		{
			// With current season 3, slots 0 and 1 are visited and passed on as season indices 0
			// and 1.
			if (saison < Main.instance.GetSpielewelt().aktSaison)
			{
				if (!NochNichtGewonnen)
				{
					text += nutzerSaisonHistorie.getTitelInfo(welcher, saison - 1, NameOrJahrOderWoertlich);
				}
				else
				{
					// With NochNichtGewonnen set, the same seasons give placement strings instead
					// of won titles.
					text += nutzerSaisonHistorie.getPlatzInfoString(welcher, saison - 1, NameOrJahrOderWoertlich);
				}
			}
			saison++;
		}
		if (welcher == 12)
		{
			return "";
		}
		if (Main.instance.GetSpielewelt().aktSaison == 1 && NameOrJahrOderWoertlich)
		{
			return Sprache.Text(1727);
		}
		return text;
	}

	/// <summary>
	/// For indices 0 and 13, returns the text of the season with the best value so far. Every other
	/// index from 1 to 22 returns only its column heading.
	/// </summary>
	public string getBestPlatzierungString(int welcher)
	{
		string result = "";
		int bestWert = 0;
		bool hoeherIstBesser = true;
		bool nurUeberschrift = false;
		switch (welcher)
		{
		case 0:
			result = Sprache.Text(1720);
			hoeherIstBesser = false;
			// The current season seeds the best value and the text, replacing the Sprache heading
			// set just above.
			bestWert = m_AktSaisonHistorie.getPlatzInfoWert(0);
			result = m_AktSaisonHistorie.getBestPlatzierungString(0, Main.instance.GetSpielewelt().aktSaison);
			break;
		case 13:
			result = Sprache.Text(1721);
			hoeherIstBesser = true;
			// Index 13 ranks the other way: a higher value wins.
			bestWert = m_AktSaisonHistorie.getPlatzInfoWert(13);
			result = m_AktSaisonHistorie.getBestPlatzierungString(13, Main.instance.GetSpielewelt().aktSaison);
			break;
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
		case 11:
		case 12:
			result = Sprache.Text(1720);
			nurUeberschrift = true;
			break;
		case 14:
		case 15:
		case 16:
		case 17:
		case 18:
		case 19:
		case 20:
		case 21:
		case 22:
			result = Sprache.Text(1721);
			nurUeberschrift = true;
			break;
		}
		int wert = 0;
		int saison = 0;
		// Indices outside 0 to 22 are not heading-only; they scan with bestWert 0 and an empty
		// starting text.
		if (nurUeberschrift)
		{
			return result;
		}
		NutzerSaisonHistorie[] array = saisonHistorie;
		foreach (NutzerSaisonHistorie nutzerSaisonHistorie in array)
		{
			// Unlike getTitelInfo, this runs from slot 0 up to and including the current slot;
			// current season 3 visits slots 0, 1 and 2.
			if (saison < Main.instance.GetSpielewelt().aktSaison)
			{
				wert = nutzerSaisonHistorie.getPlatzInfoWert(welcher);
				if (hoeherIstBesser)
				{
					// Only a strictly better value replaces the text, so on a tie the current
					// season's text seeded above stays.
					if (wert > bestWert)
					{
						bestWert = wert;
						result = nutzerSaisonHistorie.getBestPlatzierungString(welcher, saison);
					}
				}
				else if (wert < bestWert)
				{
					bestWert = wert;
					result = nutzerSaisonHistorie.getBestPlatzierungString(welcher, saison);
				}
			}
			saison++;
		}
		return result;
	}

	/// <summary>
	/// Yields each slot's save coroutine in slot order, which Load must mirror.
	/// </summary>
	public IEnumerator Save(bool obAlles, int vers = 0)
	{
		for (int i = 0; i < 50; i++)
		{
			yield return saisonHistorie[i].Save(vers);
		}
		yield return null;
	}

	/// <summary>
	/// Reads the slots in the same order as Save and ends by yielding true.
	/// </summary>
	public IEnumerator Load(bool obAlles, int vers = 0)
	{
		for (int i = 0; i < 50; i++)
		{
			yield return saisonHistorie[i].Load(vers);
		}
		yield return true;
	}

	/// <summary>
	/// Slot 0 gets no predecessor. Each later slot is generated from the slot before it, so
	/// generation must run in ascending order.
	/// </summary>
	public void fakeSaisonHistorie(Nutzer pNutzer)
	{
		saisonHistorie[0].fakeSaisonHistorie(pNutzer, 0, null);
		for (int i = 1; i < 50; i++)
		{
			saisonHistorie[i].fakeSaisonHistorie(pNutzer, i, saisonHistorie[i - 1]);
		}
	}
}
