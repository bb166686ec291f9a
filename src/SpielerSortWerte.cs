/*
 * Orders players by one chosen value, picked through the static typ that every instance reads, so
 * callers set typ before handing a comparer to a sort. Each case compares c2's value against c1's,
 * which reverses the usual order and puts larger values first: a player with Staerke 80 goes ahead
 * of one with 70, because 70.CompareTo(80) is negative when c1 holds 80. Values come from plain
 * fields, from the stats object, or from Spieler methods called on both players in every
 * comparison. Equal values give 0, which leaves ties to the sort algorithm.
 */
using System;
using System.Collections.Generic;

internal class SpielerSortWerte : IComparer<Spieler>
{
	/// <summary>
	/// Because this field is static, setting it changes the order produced by every
	/// SpielerSortWerte instance until it is set again.
	/// </summary>
	public static SpielerSortWerte.SpielerwerteTyp typ;

	/// <summary>
	/// Returns a negative number when c1 has the larger chosen value and so belongs before c2.
	/// </summary>
	public int Compare(Spieler c1, Spieler c2)
	{
		int vergleich = 0;
		// A typ with no case here leaves vergleich at 0, so all players compare equal and the list order
		// depends on the sort algorithm.
		switch (SpielerSortWerte.typ)
		{
			case SpielerSortWerte.SpielerwerteTyp.Talent:
				{
					// Talent sorts on the m_Staerke field, not on the getStaerke() result that the
					// Staerke case uses.
					vergleich = c2.m_Staerke.CompareTo(c1.m_Staerke);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Assists:
				{
					vergleich = c2.stats.m_SaisonAssists.CompareTo(c1.stats.m_SaisonAssists);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.AssistsEU:
				{
					vergleich = c2.stats.m_AssistsEU.CompareTo(c1.stats.m_AssistsEU);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.PokalAssists:
				{
					vergleich = c2.stats.m_PokalAssists.CompareTo(c1.stats.m_PokalAssists);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.LigaPokalAssists:
				{
					vergleich = c2.stats.m_LigaPokalAssists.CompareTo(c1.stats.m_LigaPokalAssists);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.LaenderspielAssists:
				{
					vergleich = c2.stats.m_LaenderspielAssists.CompareTo(c1.stats.m_LaenderspielAssists);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.ToreGes:
				{
					// ToreGes sorts on m_LigaToreGesamt, which is a separate counter from the
					// m_Saisontore used by the Saisontore case.
					vergleich = c2.stats.m_LigaToreGesamt.CompareTo(c1.stats.m_LigaToreGesamt);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Europapokaltore:
				{
					vergleich = c2.stats.m_Europapokaltore.CompareTo(c1.stats.m_Europapokaltore);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Pokaltore:
				{
					vergleich = c2.stats.m_Pokaltore.CompareTo(c1.stats.m_Pokaltore);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.LigaPokaltore:
				{
					vergleich = c2.stats.m_LigaPokaltore.CompareTo(c1.stats.m_LigaPokaltore);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.GetGoldeneSchuhPunkte:
				{
					// GetGoldeneSchuhPunkte() is recomputed for both players on every comparison
					// instead of being read from a stored field.
					vergleich = c2.GetGoldeneSchuhPunkte().CompareTo(c1.GetGoldeneSchuhPunkte());
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Saisontore:
				{
					vergleich = c2.stats.m_Saisontore.CompareTo(c1.stats.m_Saisontore);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Laenderspieltore:
				{
					vergleich = c2.stats.m_Laenderspieltore.CompareTo(c1.stats.m_Laenderspieltore);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Position:
				{
					// Sorts in descending order, in whatever order the CompareTo of
					// m_HauptPosition defines.
					vergleich = c2.m_HauptPosition.CompareTo(c1.m_HauptPosition);
					break;
				}
			case	SpielerSortWerte.SpielerwerteTyp.Staerke:
				{
					vergleich = c2.getStaerke().CompareTo(c1.getStaerke());
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Alter:
				{
					// Descending, so the oldest player comes first: players aged 24 and 31 end up
					// in the order 31, 24.
					vergleich = c2.GetAlter().CompareTo(c1.GetAlter());
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Sympathie:
				{
					vergleich = c2.getCurrentUserSympathie().CompareTo(c1.getCurrentUserSympathie());
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.MannschaftsratPunkte:
				{
					// Passes false to both calls so that the two players' points are computed with
					// the same argument.
					vergleich = c2.getMannschaftsratPunkte(false).CompareTo(c1.getMannschaftsratPunkte(false));
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Follower:
				{
					vergleich = c2.m_FollowerTSD.CompareTo(c1.m_FollowerTSD);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Prestige:
				{
					vergleich = c2.m_Prestige.CompareTo(c1.m_Prestige);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.ElfmeterStaerke:
				{
					// The skill cases all call getTrainingswert and differ only in the
					// TrainingsWertTyp they pass; FeistossStaerke maps to Freistoesse.
					vergleich = c2.getTrainingswert(TrainingsWert.TrainingsWertTyp.Elfmeter).CompareTo(c1.getTrainingswert(TrainingsWert.TrainingsWertTyp.Elfmeter));
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.FeistossStaerke:
				{
					vergleich = c2.getTrainingswert(TrainingsWert.TrainingsWertTyp.Freistoesse).CompareTo(c1.getTrainingswert(TrainingsWert.TrainingsWertTyp.Freistoesse));
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Notenschnitt:
				{
					// Compares the integer returned by GetNotenschnittInt, so the higher integer
					// comes first: 250 sorts before 180.
					vergleich = c2.stats.GetNotenschnittInt().CompareTo(c1.stats.GetNotenschnittInt());
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.ScorerPunkteLiga:
				{
					// GetScorerPunkte receives 0 here and 1 in the ScorerPunktePokal case, and
					// that argument is the only difference between the two cases.
					vergleich = c2.stats.GetScorerPunkte(0).CompareTo(c1.stats.GetScorerPunkte(0));
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.ScorerPunktePokal:
				{
					vergleich = c2.stats.GetScorerPunkte(1).CompareTo(c1.stats.GetScorerPunkte(1));
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Schnelligkeit:
				{
					vergleich = c2.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schnelligkeit).CompareTo(c1.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schnelligkeit));
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Groesse:
				{
					vergleich = c2.m_Koerpergroesse.CompareTo(c1.m_Koerpergroesse);
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Torinstinkt:
				{
					vergleich = c2.getTrainingswert(TrainingsWert.TrainingsWertTyp.Torinstinkt).CompareTo(c1.getTrainingswert(TrainingsWert.TrainingsWertTyp.Torinstinkt));
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Schusstaerke:
				{
					vergleich = c2.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schusstaerke).CompareTo(c1.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schusstaerke));
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Schusstechnik:
				{
					vergleich = c2.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schusstechnik).CompareTo(c1.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schusstechnik));
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Kopfball:
				{
					vergleich = c2.getTrainingswert(TrainingsWert.TrainingsWertTyp.Kopfball).CompareTo(c1.getTrainingswert(TrainingsWert.TrainingsWertTyp.Kopfball));
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Zweikampf:
				{
					// Zweikampf maps to the ZweikampfDribbling training value.
					vergleich = c2.getTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling).CompareTo(c1.getTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling));
					break;
				}
			case SpielerSortWerte.SpielerwerteTyp.Marktwert:
				{
					// GetMarktWert is called on both players in every comparison, and the player
					// with the highest result comes first.
					vergleich = c2.GetMarktWert().CompareTo(c1.GetMarktWert());
					break;
				}
		}
		return vergleich;
	}

	/// <summary>
	/// The switch matches members by name, so the order in which they are listed here does not
	/// affect sorting; because Talent is listed first, it is the value typ holds before any
	/// assignment.
	/// </summary>
	public enum SpielerwerteTyp
	{
		Talent,
		Position,
		ToreGes,
		Staerke,
		Saisontore,
		Europapokaltore,
		Pokaltore,
		LigaPokaltore,
		Laenderspieltore,
		Alter,
		Sympathie,
		MannschaftsratPunkte,
		Follower,
		Prestige,
		Assists,
		AssistsEU,
		PokalAssists,
		LigaPokalAssists,
		LaenderspielAssists,
		ElfmeterStaerke,
		FeistossStaerke,
		Notenschnitt,
		ScorerPunkteLiga,
		ScorerPunktePokal,
		Schnelligkeit,
		Groesse,
		Torinstinkt,
		Schusstaerke,
		Schusstechnik,
		Kopfball,
		Zweikampf,
		Marktwert,
		GetGoldeneSchuhPunkte
	}
}
