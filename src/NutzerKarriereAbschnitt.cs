/*
 * Summarises one unbroken stay of the player at a single club across consecutive seasons, built
 * from per-season history records. addFirstSaison must run first: it fixes the club and takes the
 * baseline strength, grade and balance. It then feeds the first season through
 * addSaisonErstVerein. Later seasons are merged through addSaisonErstVerein, which advances the
 * season counter, or through addSaisonZweitVerein, which does not. addSaisonVereinsInfo does the
 * merging: it sums titles and match stats, keeps the latest loan flag and balance, and tracks peak
 * strength, best grade and the running mean grade.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

public class NutzerKarriereAbschnitt
{
	/// <summary>
	/// First season year of this section; the best-strength and best-grade years are counted
	/// forward from it.
	/// </summary>
	private ushort startSaison;

	/// <summary>
	/// Zero while the section is still open; otherwise it holds the year in which the following
	/// section begins, and zeitraumString then shows a closed range.
	/// </summary>
	public ushort endSaison;

	/// <summary>
	/// Number of seasons merged via addSaisonErstVerein; addFirstSaison resets it to 0. It divides
	/// the grade sum and offsets the best-season years.
	/// </summary>
	private int saisonCounter;

	public ushort m_VereinsID;

	private ushort landID;

	/// <summary>
	/// Chooses which club entry of every merged season supplies the club ID and match stats: index
	/// 1 when true, index 0 otherwise.
	/// </summary>
	private bool m_wechselWaehrendDerSaison;

	private byte verliehen;

	public byte m_Europapokal;

	public byte m_ChampLeague;

	public byte m_LigaConference;

	public byte m_Pokale;

	public byte m_Ligapokal;

	public byte m_Meisterschaften;

	public byte m_euroScup;

	public byte m_Scup;

	public ushort m_Saisontore;

	public ushort m_Europapokaltore;

	public ushort m_Pokaltore;

	public ushort m_SaisonAssists;

	public ushort m_AssistsEU;

	public ushort m_PokalAssists;

	public byte m_Einsaetze;

	public byte m_EinsaetzeEU;

	public ushort m_EinsaetzePokal;

	public long m_KontoStart;

	public long m_KontoEnde;

	public byte m_MaxStaerke;

	public int m_MaxStaerkeSaison;

	public float m_BestNotenschnitt;

	public int m_BestNotenSaison;

	public float m_MittelNotenschnitt;

	/// <summary>
	/// Running sum of season grade averages; m_MittelNotenschnitt is this sum divided by
	/// saisonCounter.
	/// </summary>
	private float m_Notensumme;

	public byte m_verliehen
	{
		get
		{
			return verliehen;
		}
		private set
		{
			verliehen = value;
		}
	}

	/// <summary>
	/// Falls back to an empty string when no club with this UID is found.
	/// </summary>
	public string vereinsName
	{
		get
		{
			Verein verein = Welt_Search.getVereinMitUID(m_VereinsID);
			if (verein != null)
			{
				return verein.m_Name;
			}
			return "";
		}
	}

	/// <summary>
	/// Example: a start of 2020 with endSaison 0 gives text 2083 then "2020/2021"; with endSaison
	/// 2023 it gives text 2084 "2020/2021" text 2085 "2023/2024".
	/// </summary>
	public string zeitraumString
	{
		get
		{
			if (endSaison == 0)
			{
				return Sprache.Text(2083) + " " + startSaison.ToString() + "/" + (startSaison + 1).ToString();
			}
			return Sprache.Text(2084) + " " + startSaison.ToString() + "/" + (startSaison + 1).ToString() + " " + Sprache.Text(2085) + " " + endSaison.ToString() + "/" + (endSaison + 1).ToString();
		}
	}

	public void addFirstSaison(NutzerSaisonHistorie newSaison, int newStartSaison, bool wechselWaehrendDerSaison = false)
	{
		saisonCounter = 0;
		m_wechselWaehrendDerSaison = wechselWaehrendDerSaison;
		// A mid-season transfer means the season holds two club entries, and this section belongs
		// to the second one.
		if (!wechselWaehrendDerSaison)
		{
			if (newSaison.m_VereinsHistorienEintraege.Count > 0 && newSaison.m_VereinsHistorienEintraege[0] != null)
			{
				m_VereinsID = newSaison.m_VereinsHistorienEintraege[0].m_VereinsID;
			}
		}
		else if (newSaison.m_VereinsHistorienEintraege.Count > 1 && newSaison.m_VereinsHistorienEintraege[1] != null)
		{
			m_VereinsID = newSaison.m_VereinsHistorienEintraege[1].m_VereinsID;
		}
		// Baselines come from this season alone; later seasons replace them only when strictly
		// better.
		m_MaxStaerke = newSaison.m_PrivatSaisonHistorie.m_staerke;
		m_BestNotenschnitt = newSaison.m_PrivatSaisonHistorie.m_Notenschnitt;
		m_KontoStart = newSaison.m_PrivatSaisonHistorie.kontostand;
		// Merges the first season before startSaison is set; no best-season year is written at
		// that point, because this season's strength and grade equal the baselines just taken.
		addSaisonErstVerein(newSaison);
		startSaison = (ushort)newStartSaison;
		// Both best-season years default to the starting season until a later season beats them.
		m_BestNotenSaison = startSaison;
		m_MaxStaerkeSaison = startSaison;
	}

	public void addSaisonVereinsInfo(NutzerSaisonHistorie newSaison)
	{
		if (newSaison != null)
		{
			// These byte and ushort sums wrap past their maximum when arithmetic is unchecked.
			m_Europapokal += newSaison.m_AuszeichnungenSaisonHistorie.m_Europapokal;
			m_ChampLeague += newSaison.m_AuszeichnungenSaisonHistorie.m_ChampLeague;
			m_LigaConference += newSaison.m_AuszeichnungenSaisonHistorie.m_LigaConference;
			m_Pokale += newSaison.m_AuszeichnungenSaisonHistorie.m_Pokale;
			m_Ligapokal += newSaison.m_AuszeichnungenSaisonHistorie.m_Ligapokal;
			m_Meisterschaften += newSaison.m_AuszeichnungenSaisonHistorie.m_Meisterschaften;
			m_euroScup += newSaison.m_AuszeichnungenSaisonHistorie.m_euroScup;
			m_Scup += newSaison.m_AuszeichnungenSaisonHistorie.m_Scup;
			// Overwritten on each merge, so the section reports the loan state of its last merged
			// season.
			m_verliehen = newSaison.m_verliehen;
			m_KontoEnde = newSaison.m_PrivatSaisonHistorie.kontostand;
			if (newSaison.m_PrivatSaisonHistorie.m_staerke > m_MaxStaerke)
			{
				m_MaxStaerke = newSaison.m_PrivatSaisonHistorie.m_staerke;
				// saisonCounter already includes this season. The third season of a section
				// starting in 2020 gives 2020 + 3 - 1 = 2022.
				m_MaxStaerkeSaison = startSaison + saisonCounter - 1;
			}
			// A lower grade average counts as better here.
			if (newSaison.m_PrivatSaisonHistorie.m_Notenschnitt < m_BestNotenschnitt)
			{
				m_BestNotenschnitt = newSaison.m_PrivatSaisonHistorie.m_Notenschnitt;
				m_BestNotenSaison = startSaison + saisonCounter - 1;
			}
			m_Notensumme += newSaison.m_PrivatSaisonHistorie.m_Notenschnitt;
			// Example: grades of 2.5 and 3.0 over two seasons give 5.5 / 2 = 2.75.
			m_MittelNotenschnitt = m_Notensumme / (float)saisonCounter;
			if (!m_wechselWaehrendDerSaison)
			{
				if (newSaison.m_VereinsHistorienEintraege.Count > 0 && newSaison.m_VereinsHistorienEintraege[0] != null)
				{
					m_Saisontore += newSaison.m_VereinsHistorienEintraege[0].m_Saisontore;
					m_Europapokaltore += newSaison.m_VereinsHistorienEintraege[0].m_Europapokaltore;
					m_Pokaltore += newSaison.m_VereinsHistorienEintraege[0].m_Pokaltore;
					m_SaisonAssists += newSaison.m_VereinsHistorienEintraege[0].m_SaisonAssists;
					m_AssistsEU += newSaison.m_VereinsHistorienEintraege[0].m_AssistsEU;
					m_PokalAssists += newSaison.m_VereinsHistorienEintraege[0].m_PokalAssists;
					m_Einsaetze += newSaison.m_VereinsHistorienEintraege[0].m_Einsaetze;
					m_EinsaetzeEU += newSaison.m_VereinsHistorienEintraege[0].m_EinsaetzeEU;
					m_EinsaetzePokal += newSaison.m_VereinsHistorienEintraege[0].m_EinsaetzePokal;
				}
			}
			else if (newSaison.m_VereinsHistorienEintraege.Count > 1 && newSaison.m_VereinsHistorienEintraege[1] != null)
			{
				m_Saisontore += newSaison.m_VereinsHistorienEintraege[1].m_Saisontore;
				m_Europapokaltore += newSaison.m_VereinsHistorienEintraege[1].m_Europapokaltore;
				m_Pokaltore += newSaison.m_VereinsHistorienEintraege[1].m_Pokaltore;
				m_SaisonAssists += newSaison.m_VereinsHistorienEintraege[1].m_SaisonAssists;
				m_AssistsEU += newSaison.m_VereinsHistorienEintraege[1].m_AssistsEU;
				m_PokalAssists += newSaison.m_VereinsHistorienEintraege[1].m_PokalAssists;
				m_Einsaetze += newSaison.m_VereinsHistorienEintraege[1].m_Einsaetze;
				m_EinsaetzeEU += newSaison.m_VereinsHistorienEintraege[1].m_EinsaetzeEU;
				m_EinsaetzePokal += newSaison.m_VereinsHistorienEintraege[1].m_EinsaetzePokal;
			}
		}
	}

	/// <summary>
	/// Merges without advancing saisonCounter. The season's totals are added, but it neither
	/// enlarges the mean-grade divisor nor shifts the best-season year offset.
	/// </summary>
	public void addSaisonZweitVerein(NutzerSaisonHistorie newSaison)
	{
		addSaisonVereinsInfo(newSaison);
	}

	/// <summary>
	/// The counter goes up before the merge so that the mean and the best-season year already
	/// include this season.
	/// </summary>
	public void addSaisonErstVerein(NutzerSaisonHistorie newSaison)
	{
		saisonCounter++;
		addSaisonVereinsInfo(newSaison);
	}
}
