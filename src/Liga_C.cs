/*
 * Schedules and ranks league matches. LigaSpieltag holds one matchday for its Liga.
 * GeneriereSpiele turns a season-wide matchday into a pairing round through GetRechenSpieltag,
 * pairs one-based team numbers by their sum, orients each pair with GetHeimAuswTeam and stores it
 * via AddLigaSpiel. Liga_H keeps the table in static parallel lists: CalcRangfolge fills them and
 * CalcTabelle reorders them, so every reader sees only the latest CalcRangfolge call.
 */
using System;
using System.Collections.Generic;
using Enums;
using UnityEngine;

public class LigaSpieltag
{
	public int m_Runde;
	public List<LigaSpiel> m_dSpiele;

	private Liga pLiga;

	/// <summary>
	/// Set to 1 by CheckGespielt and written with the matchday.
	/// </summary>
	private byte m_Angezeigt;

	public LigaSpieltag(Liga dLiga)
	{
		pLiga = dLiga;
		m_Runde = 0;
		m_dSpiele = new List<LigaSpiel>();
		m_Angezeigt = 0;
	}

	public void Nullstellen()
	{
		m_Runde = 0;
		m_dSpiele.RemoveAll();
		m_Angezeigt = 0;
	}

	/// <summary>
	/// Load reads these fields in exactly this order, so the two must change together. m_Runde is
	/// narrowed to a byte.
	/// </summary>
	public void Save(int vers = 0)
	{
		LoadClass.SaveByte((byte)m_Runde);
		LoadClass.SaveByte(Convert.ToByte(m_Angezeigt));
		LoadClass.SaveByteAnzahl(m_dSpiele.Count);
		for (int i = 0; i < m_dSpiele.Count; i++)
		{
			m_dSpiele[i].Save(true, vers);
		}
	}

	/// <summary>
	/// Finished matches and byes both count as played, and an empty matchday returns true.
	/// </summary>
	public bool AlleSpieleGespielt()
	{
		for (int i = 0; i < m_dSpiele.Count; i++)
		{
			if (m_dSpiele[i].m_ArtEnum != LigaSpiel.Spielart.fertig && m_dSpiele[i].m_ArtEnum != LigaSpiel.Spielart.spielfrei)
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Only a finished match makes this false. Byes count as unplayed, and an empty matchday
	/// returns true.
	/// </summary>
	public bool AlleSpieleNichtGespielt()
	{
		bool result = true;
		for (int i = 0; i < m_dSpiele.Count; i++)
		{
			if (m_dSpiele[i].m_ArtEnum == LigaSpiel.Spielart.fertig)
			{
				result = false;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns 2 once the matchday is flagged. It returns 1 when every match is played, setting the
	/// flag if mitUmstellen is true so the next call returns 2, and 0 otherwise.
	/// </summary>
	public int CheckGespielt(bool mitUmstellen)
	{
		if (m_Angezeigt == 1)
		{
			return 2;
		}
		if (AlleSpieleGespielt())
		{
			if (mitUmstellen)
			{
				m_Angezeigt = 1;
			}
			return 1;
		}
		return 0;
	}

	public void Fuellen(int Spieltag)
	{
		m_dSpiele.Clear();
		int dAnzahlTeams = pLiga.m_Mannschaften.Count;
		GeneriereSpiele(dAnzahlTeams, Spieltag);
	}

	public static void FuellenTest(int Spieltag)
	{
		GeneriereSpieleTest(18, Spieltag);
	}

	/// <summary>
	/// Maps the matchday directly: a value above AnzahlTeams minus 2 is reduced by AnzahlTeams
	/// minus 1 and marks the return leg. Example: 18 teams at matchday 20 give round 3.
	/// </summary>
	public static void GeneriereSpieleTest(int AnzahlTeams, int Spieltag)
	{
		bool ungeradeAnzahl = false;
		if (AnzahlTeams % 2 != 0)
		{
			AnzahlTeams++;
			ungeradeAnzahl = true;
		}
		int letztesTeam = AnzahlTeams;
		bool gefunden = false;
		List<int> verplant = new List<int>();
		verplant.Clear();
		int HeimTeam = 0;
		int AuswTeam = 0;
		bool Hinrunde = true;
		if (Spieltag > AnzahlTeams - 2)
		{
			Hinrunde = false;
		}
		if (!Hinrunde)
		{
			Spieltag -= AnzahlTeams;
			Spieltag++;
		}
		for (int i = 1; i < AnzahlTeams; i++)
		{
			if (verplant.Contains(i))
			{
				continue;
			}
			gefunden = false;
			for (int j = 1; j < AnzahlTeams; j++)
			{
				if (j != i && j != letztesTeam)
				{
					int summe = j + i;
					if (Spieltag != AnzahlTeams - 1 && summe % (AnzahlTeams - 1) == Spieltag)
					{
						GetHeimAuswTeam(ref HeimTeam, ref AuswTeam, j, i, Hinrunde);
						gefunden = true;
						verplant.Add(i);
						verplant.Add(j);
					}
				}
			}
			if (gefunden)
			{
				continue;
			}
			if (ungeradeAnzahl)
			{
				HeimTeam = i;
				AuswTeam = -1;
			}
			else
			{
				GetHeimAuswTeam(ref HeimTeam, ref AuswTeam, letztesTeam, i, Hinrunde);
			}
		}
	}

	/// <summary>
	/// Reduces a season-wide matchday to a round within cycles of AnzahlTeams minus 1, and odd
	/// cycle numbers are return legs. RechenSpieltag must enter equal to Spieltag. Hinrunde keeps
	/// its incoming value when no band matches, which covers the first cycle. Example: with 18
	/// teams, matchday 20 gives 21 in (17, 34], so the round is 3 and Hinrunde becomes false.
	/// </summary>
	public static void GetRechenSpieltag(int Spieltag, int AnzahlTeams, ref bool Hinrunde, ref int RechenSpieltag)
	{
		for (int i = 1; i < 11; i++)
		{
			if (Spieltag + 1 > (AnzahlTeams - 1) * i && Spieltag + 1 <= (AnzahlTeams - 1) * (i + 1))
			{
				if (i % 2 != 0)
				{
					Hinrunde = false;
				}
				else
				{
					Hinrunde = true;
				}
				RechenSpieltag -= (AnzahlTeams - 1) * i;
			}
		}
	}

	/// <summary>
	/// An odd team count is padded with a virtual last team. In round s each unpaired team i meets
	/// the j with (i + j) mod (AnzahlTeams - 1) equal to s. When that j is i itself, i meets the
	/// last team, or gets a bye if that team is virtual. Example: with 4 teams in round 1, 1 meets
	/// 3, while 2 pairs with itself and meets 4.
	/// </summary>
	public void GeneriereSpiele(int AnzahlTeams, int Spieltag)
	{
		bool ungeradeAnzahl = false;
		if (AnzahlTeams % 2 != 0)
		{
			AnzahlTeams++;
			ungeradeAnzahl = true;
		}
		int letztesTeam = AnzahlTeams;
		bool gefunden = false;
		List<int> verplant = new List<int>();
		verplant.Clear();
		int HeimTeam = 0;
		int AuswTeam = 0;
		bool Hinrunde = true;
		int RechenSpieltag = Spieltag;
		GetRechenSpieltag(Spieltag, AnzahlTeams, ref Hinrunde, ref RechenSpieltag);
		Spieltag = RechenSpieltag;
		for (int i = 1; i < AnzahlTeams; i++)
		{
			if (verplant.Contains(i))
			{
				continue;
			}
			gefunden = false;
			// For a fixed i exactly one j in this range has the required remainder, so no team is
			// placed twice.
			for (int j = 1; j < AnzahlTeams; j++)
			{
				if (j != i && j != letztesTeam)
				{
					int summe = j + i;
					if (Spieltag != AnzahlTeams - 1 && summe % (AnzahlTeams - 1) == Spieltag)
					{
						GetHeimAuswTeam(ref HeimTeam, ref AuswTeam, j, i, Hinrunde);
						AddLigaSpiel(HeimTeam, AuswTeam);
						gefunden = true;
						verplant.Add(i);
						verplant.Add(j);
					}
				}
			}
			if (!gefunden)
			{
				if (ungeradeAnzahl)
				{
					HeimTeam = i;
					AuswTeam = -1;
					// A bye is stored as a team playing itself, marked spielfrei.
					AddLigaSpiel(HeimTeam, HeimTeam, spielfrei: true);
				}
				else
				{
					GetHeimAuswTeam(ref HeimTeam, ref AuswTeam, letztesTeam, i, Hinrunde);
					AddLigaSpiel(HeimTeam, AuswTeam);
				}
			}
		}
	}

	/// <summary>
	/// Players are not deduplicated.
	/// </summary>
	public List<Spieler> getSpieltagsSpieler()
	{
		List<Spieler> spielerListe = new List<Spieler>();
		spielerListe.Clear();
		foreach (LigaSpiel dSpiel in m_dSpiele)
		{
			Mannschaft heimMannschaft = dSpiel.getHeimMannschaft();
			Mannschaft auswaertsMannschaft = dSpiel.getAuswaertsMannschaft();
			if (heimMannschaft != null)
			{
				foreach (Spieler item in heimMannschaft.m_mannschaftsAufstellung.getKaderSpieler())
				{
					spielerListe.Add(item);
				}
			}
			if (auswaertsMannschaft != null)
			{
				foreach (Spieler item2 in auswaertsMannschaft.m_mannschaftsAufstellung.getKaderSpieler())
				{
					spielerListe.Add(item2);
				}
			}
		}
		return spielerListe;
	}

	/// <summary>
	/// Team numbers are one-based indexes into pLiga.m_Mannschaften.
	/// </summary>
	public void AddLigaSpiel(int HeimTeam, int AuswTeam, bool spielfrei = false)
	{
		LigaSpiel ligaSpiel = new LigaSpiel(pLiga);
		ligaSpiel.m_Runde = (byte)m_Runde;
		m_dSpiele.Add(ligaSpiel);
		ligaSpiel.SetVereine(pLiga.m_Mannschaften[HeimTeam - 1], pLiga.m_Mannschaften[AuswTeam - 1]);
		ligaSpiel.m_ArtEnum = LigaSpiel.Spielart.grobtermin;
		ligaSpiel.m_TerminArt = Termin.TerminArt.ligaspiel;
		if (spielfrei)
		{
			ligaSpiel.m_ArtEnum = LigaSpiel.Spielart.spielfrei;
		}
	}

	/// <summary>
	/// Keeps the matches on the earliest jahresTag and the two following days, ordered by day and
	/// then by list position. Matches on any later day are dropped from the list.
	/// </summary>
	public void SortSpieltagDate()
	{
		List<LigaSpiel> sortiert = new List<LigaSpiel>();
		int termin = GetTermin(399);
		for (int i = 0; i < 3; i++)
		{
			for (int j = 0; j < m_dSpiele.Count; j++)
			{
				if (termin == m_dSpiele[j].jahresTag)
				{
					sortiert.Add(m_dSpiele[j]);
				}
			}
			termin++;
		}
		m_dSpiele = sortiert;
	}

	/// <summary>
	/// Returns the smallest jahresTag, or 399 when the list is empty or no day is below 399.
	/// </summary>
	private int GetTermin(int Start)
	{
		int minTag = 399;
		for (int i = 0; i < m_dSpiele.Count; i++)
		{
			if (minTag > m_dSpiele[i].jahresTag)
			{
				minTag = m_dSpiele[i].jahresTag;
			}
		}
		return minTag;
	}

	/// <summary>
	/// In the Hinrunde an even k + i puts the higher number at home and an odd sum puts the lower
	/// one at home. The return leg swaps this, so a pair's venue reverses between cycles. Example:
	/// k 2 and i 5 put 2 at home first and 5 later. With Joker, an i from 8 to 16 decides instead.
	/// </summary>
	public static void GetHeimAuswTeam(ref int HeimTeam, ref int AuswTeam, int k, int i, bool Hinrunde, bool Joker = false)
	{
		if (Hinrunde)
		{
			if (Joker)
			{
				if (i > 7 && i < 17)
				{
					HeimTeam = k;
					AuswTeam = i;
				}
				else
				{
					AuswTeam = k;
					HeimTeam = i;
				}
				return;
			}
			if ((k + i) % 2 == 0)
			{
				if (i > k)
				{
					HeimTeam = i;
					AuswTeam = k;
				}
				else
				{
					HeimTeam = k;
					AuswTeam = i;
				}
			}
			else if (i < k)
			{
				HeimTeam = i;
				AuswTeam = k;
			}
			else
			{
				HeimTeam = k;
				AuswTeam = i;
			}
			return;
		}
		if (Joker)
		{
			if (i > 7 && i < 17)
			{
				AuswTeam = k;
				HeimTeam = i;
			}
			else
			{
				HeimTeam = k;
				AuswTeam = i;
			}
			return;
		}
		if ((k + i) % 2 == 0)
		{
			if (i > k)
			{
				AuswTeam = i;
				HeimTeam = k;
			}
			else
			{
				AuswTeam = k;
				HeimTeam = i;
			}
		}
		else if (i < k)
		{
			AuswTeam = i;
			HeimTeam = k;
		}
		else
		{
			AuswTeam = k;
			HeimTeam = i;
		}
	}

	public void MannschaftstermineFuellen(Verein checkVerein, MannschaftsKalender tempMannschaftsKalender)
	{
		for (int i = 0; i < m_dSpiele.Count; i++)
		{
			if (m_dSpiele[i].istVereinBetroffen(checkVerein))
			{
				tempMannschaftsKalender.SetTermin(m_dSpiele[i], m_dSpiele[i].jahresTag);
			}
		}
	}

	/// <summary>
	/// Clearing first makes a reload replace the matches rather than append to them.
	/// </summary>
	public void Load(int vers = 0)
	{
		m_dSpiele.Clear();
		m_Runde = LoadClass.LadeByte("m_Runde");
		byte angezeigt = LoadClass.LadeByte("m_gespielt");
		m_Angezeigt = angezeigt;
		int anzahl = LoadClass.LadeByte("");
		for (int i = 0; i < anzahl; i++)
		{
			LigaSpiel ligaSpiel = new LigaSpiel(pLiga);
			ligaSpiel.Load(true, vers);
			m_dSpiele.Add(ligaSpiel);
		}
	}
}
/// <summary>
/// Index n in s_Rangfolge, s_Punkte, s_TorVerhaeltnis and s_Spiele describes the same club, so any
/// removal or reordering must touch all four together.
/// </summary>
public class Liga_H
{
	public static List<int> s_Spiele = new List<int>();

	public static int VereinCounter = 0;

	public static List<Verein> s_Rangfolge = new List<Verein>();

	public static List<byte> s_Punkte = new List<byte>();

	public static List<int> s_TorVerhaeltnis = new List<int>();

	public static List<int> s_Tendenz = new List<int>();

	/// <summary>
	/// Returns the one-based place in the last computed table, or 0 if the club is absent.
	/// </summary>
	public static int getTabellenplatzFuerVereinMitUID(uint pruefVereinID)
	{
		int result = 0;
		int pos = 0;
		int size = s_Rangfolge.GetSize();
		Verein verein = null;
		while (pos < size)
		{
			verein = s_Rangfolge.GetAt(pos);
			if (verein != null && verein.m_MannschaftsID == pruefVereinID)
			{
				return pos + 1;
			}
			pos++;
		}
		return result;
	}

	public static int getArrayPos(Liga pLiga, Verein checkVerein)
	{
		for (int i = 0; i < pLiga.m_Mannschaften.Count; i++)
		{
			if (checkVerein == pLiga.m_Mannschaften[i])
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Addition binds tighter than &amp;, so (Mannschaften + 1) &amp; -2 rounds an odd count up to
	/// even. Example: 17 or 18 teams with 2 Spielrunden give 17 × 2 = 34.
	/// </summary>
	public static int LigaGetSpieltage(int Mannschaften, int Spielrunden)
	{
		return 0 + ((Mannschaften + 1 & -2) - 1) * Spielrunden;
	}

	/// <summary>
	/// If neither Gruppe nor KO is set, only squad size and name are set before Validate.
	/// </summary>
	public static void CreatePokal(Nation pNation, Pokal pPokal, bool KO, bool Gruppe, int Teilnehmer, int Spielrunden, int maxAnzSpieler)
	{
		int i = 0;
		int maxRunden = 0;
		int runden = 0;
		int ersteRundeTeams = 0;
		int startRunde = 0;
		pPokal.m_maxKadergroesse = (byte)maxAnzSpieler;
		pPokal.m_Name = "Playoff";
		if (Gruppe)
		{
			pPokal.m_Gruppenanzahl = 1;
			pPokal.m_Gruppenmannschaften = (byte)Teilnehmer;
			pPokal.m_Gruppenphase = 1;
			pPokal.m_Gruppenspielegg = (byte)Spielrunden;
			pPokal.m_Runden = 1;
			pPokal.m_Spielegg = (byte)Spielrunden;
			pPokal.m_Teilnehmerbeginn.SetSizeN(Teilnehmer);
			for (i = 0; i < Teilnehmer; i++)
			{
				pPokal.m_Teilnehmerbeginn.SetAt(i, (byte)1);
			}
			pPokal.m_Teilnehmerzahlen.SetSizeN(1);
			pPokal.m_Teilnehmerzahlen.SetAt(0, (ushort)Teilnehmer);
		}
		else if (KO)
		{
			i = 0;
			maxRunden = 10;
			// Finds the exponent of the largest power of two not above Teilnehmer. Example: 12
			// stops at i = 3 because 12 < 16. Then 12 mod 8 is 4, so the last 8 entries play a
			// first round while the first 4 start in round 2, and runden becomes 4.
			while (i < maxRunden)
			{
				if (Teilnehmer < 2 << i)
				{
					runden = i;
					break;
				}
				i++;
			}
			if (Teilnehmer % (1 << runden) != 0)
			{
				ersteRundeTeams = Teilnehmer % (1 << runden) << 1;
				runden++;
				startRunde = 2;
			}
			else
			{
				ersteRundeTeams = 0;
				startRunde = 1;
			}
			pPokal.m_Gruppenphase = 0;
			pPokal.m_Spielegg = (byte)Spielrunden;
			pPokal.m_Runden = (byte)runden;
			pPokal.m_Teilnehmerbeginn.SetSizeN(Teilnehmer);
			for (i = 0; i < Teilnehmer; i++)
			{
				pPokal.m_Teilnehmerbeginn.SetAt(i, (byte)startRunde);
			}
			i = 0;
			while (i < ersteRundeTeams)
			{
				pPokal.m_Teilnehmerbeginn.SetAt(Teilnehmer - 1 - i, (byte)1);
				i++;
			}
			pPokal.m_Teilnehmerzahlen.SetSizeN(1);
			pPokal.m_Teilnehmerzahlen.SetAt(0, (ushort)Teilnehmer);
		}
		pPokal.Validate(pNation, pNation?.pKontinent);
	}

	/// <summary>
	/// Points are 3 per win plus 1 per draw, stored as a byte. For cups pPokal must be non-null,
	/// and Pokaltyp 10 or 18 reads the qualifying statistics.
	/// </summary>
	public static void CalcRangfolge(List<Verein> dMannschaften, bool Pokal = false, bool mitTendenz = false, Pokal pPokal = null)
	{
		List<byte> punkte = new List<byte>();
		List<int> torDifferenz = new List<int>();
		List<Verein> mannschaften = new List<Verein>();
		int i = 0;
		int anzahl = 0;
		anzahl = dMannschaften.GetSize();
		i = 0;
		punkte.SetSizeN(anzahl);
		torDifferenz.SetSizeN(anzahl);
		mannschaften.RemoveAll();
		s_Rangfolge.RemoveAll();
		s_Punkte.RemoveAll();
		s_Punkte.SetSizeN(anzahl);
		s_TorVerhaeltnis.RemoveAll();
		s_TorVerhaeltnis.SetSizeN(anzahl);
		s_Spiele.RemoveAll();
		if (!Pokal)
		{
			while (i < anzahl)
			{
				Verein verein = dMannschaften[i];
				mannschaften.Add(verein);
				punkte[i] += (byte)(verein.m_vereinsStatistik.m_Siege * 3 + verein.m_vereinsStatistik.m_Unentschieden);
				torDifferenz[i] += verein.m_vereinsStatistik.m_Tore - verein.m_vereinsStatistik.m_GTore;
				s_TorVerhaeltnis.SetAt(i, torDifferenz[i]);
				s_Punkte.SetAt(i, punkte[i]);
				s_Rangfolge.Add(verein);
				// The old place is kept before the sort. After CalcTabelle each club gets its new
				// zero-based index.
				if (mitTendenz)
				{
					verein.m_vereinsStatistik.m_TabellenplatzVorSpieltag = verein.m_vereinsStatistik.m_TabellenplatzSpieltag;
				}
				int spiele = verein.m_vereinsStatistik.m_Siege + verein.m_vereinsStatistik.m_Niederlagen + verein.m_vereinsStatistik.m_Unentschieden;
				s_Spiele.Add(spiele);
				i++;
			}
		}
		else
		{
			while (i < anzahl)
			{
				Verein verein2 = dMannschaften[i];
				mannschaften.Add(verein2);
				if (pPokal.m_Pokaltyp != 10 && pPokal.m_Pokaltyp != 18)
				{
					punkte[i] += (byte)(verein2.m_vereinsStatistik.m_Pokal_Siege * 3 + verein2.m_vereinsStatistik.m_Pokal_Unentschieden);
					torDifferenz[i] += verein2.m_vereinsStatistik.m_Pokal_Tore - verein2.m_vereinsStatistik.m_Pokal_GTore;
					s_TorVerhaeltnis.SetAt(i, torDifferenz[i]);
					s_Punkte.SetAt(i, punkte[i]);
					s_Rangfolge.Add(verein2);
					int pokalSpiele = verein2.m_vereinsStatistik.m_Pokal_Siege + verein2.m_vereinsStatistik.m_PokalNiederlagen + verein2.m_vereinsStatistik.m_Pokal_Unentschieden;
					s_Spiele.Add(pokalSpiele);
				}
				else
				{
					punkte[i] += (byte)(verein2.m_vereinsStatistik.m_PokalQuali_Siege * 3 + verein2.m_vereinsStatistik.m_PokalQuali_Unentschieden);
					torDifferenz[i] += verein2.m_vereinsStatistik.m_PokalQuali_Tore - verein2.m_vereinsStatistik.m_PokalQuali_GTore;
					s_TorVerhaeltnis.SetAt(i, torDifferenz[i]);
					s_Punkte.SetAt(i, punkte[i]);
					s_Rangfolge.Add(verein2);
					int qualiSpiele = verein2.m_vereinsStatistik.m_PokalQuali_Siege + verein2.m_vereinsStatistik.m_PokalQualiNiederlagen + verein2.m_vereinsStatistik.m_PokalQuali_Unentschieden;
					s_Spiele.Add(qualiSpiele);
				}
				i++;
			}
		}
		CalcTabelle();
		if (!mitTendenz)
		{
			return;
		}
		for (int j = 0; j < s_Rangfolge.Count; j++)
		{
			s_Rangfolge[j].m_vereinsStatistik.m_TabellenplatzSpieltag = (byte)j;
		}
	}

	/// <summary>
	/// Each pass finds the top points and the best goal difference among them, then moves every
	/// club matching both into the new lists. Ties on both keep their input order. Example: A 10
	/// +3, B 10 +5 and C 12 -1 rank as C, B, A.
	/// </summary>
	private static void CalcTabelle()
	{
		List<byte> punkte = new List<byte>();
		List<int> torVerhaeltnis = new List<int>();
		List<int> spiele = new List<int>();
		List<Verein> rangfolge = new List<Verein>();
		while (s_Punkte.Count > 0)
		{
			int maxPunkte = -1;
			int maxTore = -1000;
			for (int i = 0; i < s_Punkte.Count; i++)
			{
				if (s_Punkte[i] >= maxPunkte)
				{
					// A strictly higher score resets the goal-difference search so that a
					// lower-scored club's difference cannot count.
					if (maxPunkte < s_Punkte[i])
					{
						maxTore = -1000;
					}
					maxPunkte = s_Punkte[i];
					if (s_TorVerhaeltnis[i] >= maxTore)
					{
						maxTore = s_TorVerhaeltnis[i];
					}
				}
			}
			for (int j = 0; j < s_Punkte.Count; j++)
			{
				if (s_Punkte[j] == maxPunkte && s_TorVerhaeltnis[j] == maxTore)
				{
					punkte.Add(s_Punkte[j]);
					torVerhaeltnis.Add(s_TorVerhaeltnis[j]);
					rangfolge.Add(s_Rangfolge[j]);
					spiele.Add(s_Spiele[j]);
					s_Punkte.RemoveAt(j);
					s_TorVerhaeltnis.RemoveAt(j);
					s_Rangfolge.RemoveAt(j);
					s_Spiele.RemoveAt(j);
					// Steps back because RemoveAt shifts the next entry into position j.
					j--;
				}
			}
		}
		s_Punkte = punkte;
		s_TorVerhaeltnis = torVerhaeltnis;
		s_Rangfolge = rangfolge;
		s_Spiele = spiele;
	}
}
