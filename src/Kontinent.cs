/*
 * Models one continent of the game world: its nations, its club cups, its continental tournaments,
 * two qualifying cups and two friendly-match cups. Load and Save stream these in one fixed order
 * as coroutines, with a match-state tail only in full saves, and LoadFill then links each nation
 * back to this continent. Starteinstellungen orders the nations and prepares the tournaments at
 * game start, while the weekly, monthly and season methods pass each event on to the nations in
 * list order. Two rankings, built by a selection sort on nation points, drive qualifier seeding,
 * friendly-match order, table colours and the position lookups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Kontinent
{
	/// <summary>
	/// Indices into m_Nationen ordered by national-team points, best first; filled by
	/// CalcRankingNationalteams and index-aligned with s_RankingNation. Stored as bytes, so an
	/// index can be at most 255.
	/// </summary>
	public System.Collections.Generic.List<byte> s_Ranking = new System.Collections.Generic.List<byte>();

	/// <summary>
	/// Nations in the same order as s_Ranking. The friendly and qualifier builders read it from its
	/// end, so the lowest-ranked nation comes first there.
	/// </summary>
	public System.Collections.Generic.List<Nation> s_RankingNation = new System.Collections.Generic.List<Nation>();

	/// <summary>
	/// Indices into m_Nationen ordered by club points, best first; GetRankingPos(int) returns
	/// positions from this list.
	/// </summary>
	public System.Collections.Generic.List<byte> s_RankingVereinsteams = new System.Collections.Generic.List<byte>();

	/// <summary>
	/// Nation objects parallel to s_RankingVereinsteams, read by GetRankingPos(Nation),
	/// getRankingPositionUEFA and FillFreundschaftsspieleVT.
	/// </summary>
	public System.Collections.Generic.List<Nation> s_RankingNationVerein = new System.Collections.Generic.List<Nation>();

	/// <summary>
	/// Starteinstellungen reorders this list, so any index into it, such as m_EMAusrichter or the
	/// ranking bytes, only holds for the order it was taken from.
	/// </summary>
	public System.Collections.Generic.List<Nation> m_Nationen = new System.Collections.Generic.List<Nation>();

	/// <summary>
	/// Index into m_Nationen of the continental tournament host, set by SetEMAusrichter and stored
	/// only in full saves.
	/// </summary>
	public byte m_EMAusrichter;

	/// <summary>
	/// Holds the two cups added by the constructor; FillEMQuali uses entry 1 for world-cup
	/// qualifying and entry 0 for continental qualifying, and Load and Save address both by index.
	/// </summary>
	public System.Collections.Generic.List<Pokal> m_Qualifikationen = new System.Collections.Generic.List<Pokal>();

	public string m_Name;

	/// <summary>
	/// Club cups of the continent. Their order matters: ObEuropapokalTeilnehmer checks only the
	/// cups before a given one, and SetPlatzFarben stacks their qualifying places in list order.
	/// </summary>
	public System.Collections.Generic.List<Pokal> m_Europapokale = new System.Collections.Generic.List<Pokal>();

	/// <summary>
	/// Up to five players from the last CalcTopSpieler run, strongest first.
	/// </summary>
	public System.Collections.Generic.List<Spieler> m_TopSpieler = new System.Collections.Generic.List<Spieler>();

	/// <summary>
	/// Top scorers from the last CalcGoldenerSchuh run, at most the count passed to it.
	/// </summary>
	public System.Collections.Generic.List<Spieler> m_GoldenerSchuh = new System.Collections.Generic.List<Spieler>();

	/// <summary>
	/// Short association name; Validate builds it from m_Name when it is shorter than two
	/// characters.
	/// </summary>
	private string m_Verbandkurz;

	/// <summary>
	/// National-team continental tournament. With its attribute bit 128 set, the host nation's team
	/// is handled apart from the qualifier in FillEMTeilnehmerzahlenEM and FillEMQuali.
	/// </summary>
	public Pokal m_KonTurnier;

	public Pokal m_NationKonTurnier;

	public Pokal m_U21KonTurnier;

	public Pokal m_U19KonTurnier;

	/// <summary>
	/// National-team friendly cup, rebuilt by both FillFreundschaftsspieleNT and
	/// FillFreundschaftsspieleTurnier.
	/// </summary>
	public Pokal m_NTTests;

	/// <summary>
	/// Club friendly cup, rebuilt by FillFreundschaftsspieleVT.
	/// </summary>
	public Pokal m_VTTests;

	public Pokal m_Supercup;

	/// <summary>
	/// Official's name; Validate fills it through a nation's name generator when it is shorter than
	/// two characters.
	/// </summary>
	private string m_VerbandsPRName;

	private uint m_VerbandsPRGeb;

	/// <summary>
	/// Shared by all continents and raised once per nation in both Load and Save; nothing in this
	/// class resets it, so it keeps counting across calls.
	/// </summary>
	public static int NationenCounter;

	/// <summary>
	/// Creates every fixed cup without an owner and sets its type code; the two qualifiers stay
	/// untyped until FillEMQuali sets them, and the two friendly cups are switched on here.
	/// m_Europapokale and m_Nationen stay empty until Load or other setup fills them.
	/// </summary>
	public Kontinent()
	{
		this.m_Name = "";
		this.m_Verbandkurz = "";
		// Initial value of the official's value field, kept unless Load reads another or the
		// generator call in Validate replaces it.
		this.m_VerbandsPRGeb = 127795457u;
		this.m_VerbandsPRName = "";
		this.m_KonTurnier = new Pokal(null);
		this.m_NationKonTurnier = new Pokal(null);
		this.m_U21KonTurnier = new Pokal(null);
		this.m_U19KonTurnier = new Pokal(null);
		this.m_Supercup = new Pokal(null);
		this.m_Supercup.m_Pokaltyp = 2;
		this.m_KonTurnier.m_Pokaltyp = 5;
		this.m_NationKonTurnier.m_Pokaltyp = 14;
		this.m_U21KonTurnier.m_Pokaltyp = 15;
		this.m_U19KonTurnier.m_Pokaltyp = 16;
		this.m_Qualifikationen.Add(new Pokal(null));
		this.m_Qualifikationen.Add(new Pokal(null));
		this.m_NTTests = new Pokal(null);
		this.m_NTTests.m_Pokaltyp = 19;
		this.m_NTTests.m_Aktiviert = true;
		this.m_VTTests = new Pokal(null);
		this.m_VTTests.m_Pokaltyp = 9;
		this.m_VTTests.m_Aktiviert = true;
	}

	/// <summary>
	/// Load must read fields in exactly the order Save writes them; the host byte is written and
	/// read only when ob_alles is set (read in LoadSpielstand).
	/// </summary>
	public System.Collections.IEnumerator Load(bool ob_alles, int vers = 0)
	{
		// Counts are single bytes. Save writes each count through SaveByteAnzahl and loops to the
		// value it returns, so both sides agree on how many entries follow.
		byte zeile_anzahl = LoadClass.LadeByte("Lade Kontinent - Nationen Anzahl:");
		for (int i = 0; i < (int)zeile_anzahl; i++)
		{
			Kontinent.NationenCounter++;
			Nation tNation = new Nation();
			// Each nested Load is yielded, so the caller's coroutine runs it to the end before the
			// next field is read; any other order would shift every later field.
			yield return tNation.Load(ob_alles, vers);
			this.m_Nationen.Add(tNation);
		}
		zeile_anzahl = LoadClass.LadeByte("Lade Kontinent - Pokal Anzahl:");
		for (int i = 0; i < (int)zeile_anzahl; i++)
		{
			Pokal tPokal = new Pokal(null);
			yield return tPokal.Load(ob_alles, vers);
			this.m_Europapokale.Add(tPokal);
		}
		this.m_Name = LoadClass.LadeString("m_Name");
		// The name read from the save goes through the language table at once, while Save writes
		// m_Name as it is held in memory.
		DBSprache.ReplaceKontiSprache(ref this.m_Name);
		this.m_Verbandkurz = LoadClass.LadeString("m_Verbandkurz");
		yield return this.m_KonTurnier.Load(ob_alles, vers);
		yield return this.m_NationKonTurnier.Load(ob_alles, vers);
		yield return this.m_U21KonTurnier.Load(ob_alles, vers);
		yield return this.m_U19KonTurnier.Load(ob_alles, vers);
		this.m_VerbandsPRName = LoadClass.LadeString("m_VerbandsPRName");
		this.m_VerbandsPRGeb = LoadClass.LadeUInt("m_VerbandsPRGeb");
		yield return this.m_Supercup.Load(ob_alles, vers);
		// Both qualifiers must already exist, as the constructor provides; they are filled in
		// place and not created here.
		Pokal quali = this.m_Qualifikationen.GetAt(0);
		yield return quali.Load(ob_alles, vers);
		quali = this.m_Qualifikationen.GetAt(1);
		yield return quali.Load(ob_alles, vers);
		if (ob_alles)
		{
			yield return this.LoadSpielstand(vers);
		}
		yield return true;
		yield break;
	}

	/// <summary>
	/// Reads the full-save tail: the host byte first, then the two friendly cups, both with
	/// ob_alles true. Save writes the host byte and then calls SaveSpielstand to mirror this order.
	/// </summary>
	private System.Collections.IEnumerator LoadSpielstand(int vers = 0)
	{
		this.m_EMAusrichter = LoadClass.LadeByte("m_EMAusrichter");
		yield return this.m_NTTests.Load(true, vers);
		yield return this.m_VTTests.Load(true, vers);
		yield return true;
		yield break;
	}

	/// <summary>
	/// Mirrors Load step by step: nations and club cups up to the count from SaveByteAnzahl, then
	/// the name fields, the four continental tournaments, the official, the supercup and both
	/// qualifiers. NationenCounter rises once per nation, as in Load.
	/// </summary>
	public System.Collections.IEnumerator Save(bool ob_alles, int vers = 0)
	{
		byte zeile = LoadClass.SaveByteAnzahl(this.m_Nationen.Count);
		for (int i = 0; i < (int)zeile; i++)
		{
			Kontinent.NationenCounter++;
			yield return this.m_Nationen[i].Save(ob_alles, vers);
		}
		zeile = LoadClass.SaveByteAnzahl(this.m_Europapokale.Count);
		for (int i = 0; i < (int)zeile; i++)
		{
			yield return this.m_Europapokale[i].Save(ob_alles, vers);
		}
		LoadClass.SaveString(this.m_Name);
		LoadClass.SaveString(this.m_Verbandkurz);
		yield return this.m_KonTurnier.Save(ob_alles, vers);
		yield return this.m_NationKonTurnier.Save(ob_alles, vers);
		yield return this.m_U21KonTurnier.Save(ob_alles, vers);
		yield return this.m_U19KonTurnier.Save(ob_alles, vers);
		LoadClass.SaveString(this.m_VerbandsPRName);
		LoadClass.SaveUInt(this.m_VerbandsPRGeb);
		yield return this.m_Supercup.Save(ob_alles, vers);
		Pokal tPokal = this.m_Qualifikationen.GetAt(0);
		yield return tPokal.Save(ob_alles, vers);
		tPokal = this.m_Qualifikationen.GetAt(1);
		yield return tPokal.Save(ob_alles, vers);
		if (ob_alles)
		{
			// Written only in full saves, where LoadSpielstand reads it back.
			LoadClass.SaveByte(this.m_EMAusrichter);
			yield return this.SaveSpielstand(vers);
		}
		yield return true;
		yield break;
	}

	/// <summary>
	/// Writes the two friendly cups with ob_alles true. In Save the host byte is written just
	/// before this call, matching the read order of LoadSpielstand.
	/// </summary>
	public System.Collections.IEnumerator SaveSpielstand(int vers = 0)
	{
		Pokal tPokal = this.m_NTTests;
		yield return tPokal.Save(true, vers);
		tPokal = this.m_VTTests;
		yield return tPokal.Save(true, vers);
		yield return true;
		yield break;
	}

	/// <summary>
	/// Returns a new list holding the same Nation references, so callers can add or remove entries
	/// without changing m_Nationen.
	/// </summary>
	public System.Collections.Generic.List<Nation> GetAlleNationen()
	{
		System.Collections.Generic.List<Nation> list = new System.Collections.Generic.List<Nation>();
		for (int i = 0; i < this.m_Nationen.Count; i++)
		{
			list.Add(this.m_Nationen[i]);
		}
		return list;
	}

	/// <summary>
	/// Skips passive nations. With mitLigacheck a nation also needs at least one league, and its
	/// first league must hold more than three teams, so a first league of 3 teams excludes it and
	/// one of 4 includes it.
	/// </summary>
	public System.Collections.Generic.List<Nation> GetAlleAktivenNationen(bool mitLigacheck = false)
	{
		System.Collections.Generic.List<Nation> list = new System.Collections.Generic.List<Nation>();
		for (int i = 0; i < this.m_Nationen.Count; i++)
		{
			if (!this.m_Nationen[i].GetObPassiv())
			{
				if (!mitLigacheck)
				{
					list.Add(this.m_Nationen[i]);
				}
				else if (this.m_Nationen[i].m_Ligen.Count > 0 && this.m_Nationen[i].m_Ligen[0].m_Mannschaften.Count > 3)
				{
					list.Add(this.m_Nationen[i]);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Matches by m_LandID rather than by reference, so any Nation object with the same ID works as
	/// the argument, and every matching entry is passivated, not only the first.
	/// </summary>
	public void passiviereNation(Nation zuPassivierendeNation)
	{
		for (int i = 0; i < this.m_Nationen.Count; i++)
		{
			if (this.m_Nationen[i].m_LandID == zuPassivierendeNation.m_LandID)
			{
				Debug.Log("Passiviere im Kontinent");
				this.m_Nationen[i].Passivieren();
			}
		}
	}

	/// <summary>
	/// Fills in missing data: at least one nation, a short name and an official's name. With an
	/// empty nation list a blank nation is added with a random ID from 0 to 189, because the int
	/// overload of Random.Range excludes its upper bound.
	/// </summary>
	public void Validate()
	{
		int nationIndex = 0;
		if (this.m_Nationen.Count == 0)
		{
			Nation nation = new Nation();
			this.m_Nationen.Add(nation);
			nation.m_LandID = (ushort)UnityEngine.Random.Range(0, 190);
		}
		if (this.m_Verbandkurz.Length < 2)
		{
			if (this.m_Name.Length < 1)
			{
				this.m_Name = "Kont";
			}
			// Two letters of the name plus "H": the name "Europa" gives "EuH", and an empty name
			// is first set to "Kont", giving "KoH".
			this.m_Verbandkurz = this.m_Name.Substring(0, 2) + "H";
		}
		if (this.m_VerbandsPRName.Length < 2)
		{
			byte kompetenz = 0;
			float dsStaerke = 5f;
			// A random nation supplies the name generator; the second ref result comes first in
			// the stored name and the first ref result is appended after a space.
			nationIndex = UnityEngine.Random.Range(0, this.m_Nationen.Count);
			Nation nat = this.m_Nationen[nationIndex];
			string empty = string.Empty;
			nat.namen.GetRandomFunktionaer(ref empty, ref this.m_VerbandsPRName, ref kompetenz, ref this.m_VerbandsPRGeb, ref dsStaerke, false);
			this.m_VerbandsPRName = this.m_VerbandsPRName + " " + empty;
		}
	}

	/// <summary>
	/// Runs game-start setup in a fixed sequence: validation, stable ordering of the nations, each
	/// nation's own setup, then the club cups, the supercup and the continental tournament.
	/// World-wide national teams are filled before the continental tournament's
	/// FillTeilnehmerAltFirst call, and the host is chosen before the nations' tournament is
	/// prepared and filled.
	/// </summary>
	public void Starteinstellungen()
	{
		this.Validate();
		Nation nation;
		int i = 0;
		int count = this.m_Nationen.Count;
		int aktivIndex = 0;
		// Stable partition: active nations are moved to the front in their original order, passive
		// ones follow. Removing at i and inserting at aktivIndex with aktivIndex <= i keeps the nation at index
		// i's following entries in place, so incrementing i still visits each nation once.
		while (i < count)
		{
			nation = this.m_Nationen[i];
			if (!nation.GetObPassiv())
			{
				this.m_Nationen.RemoveAt(i);
				this.m_Nationen.Insert(aktivIndex, nation);
				aktivIndex++;
			}
			i++;
		}
		// Outside tournament mode the first active nation with m_LandID 33 moves to index 0; only
		// the first match moves.
		int j = 0;
		int count2 = this.m_Nationen.Count;
		while (j < count2)
		{
			nation = this.m_Nationen[j];
			if (!nation.GetObPassiv() && nation.m_LandID == 33 && !Game.IstTurnier())
			{
				this.m_Nationen.RemoveAt(j);
				this.m_Nationen.Insert(0, nation);
				break;
			}
			j++;
		}
		// Each nation's setup gets this continent and runs in the new list order.
		int k = this.m_Nationen.Count;
		int l = 0;
		while (l < k)
		{
			nation = this.m_Nationen[l];
			nation.Starteinstellungen(this);
			l++;
		}
		int m = this.m_Europapokale.Count;
		int n = 0;
		while (n < m)
		{
			Pokal pokal = this.m_Europapokale[n];
			pokal.Starteinstellungen();
			pokal.Validate(null, this);
			n++;
		}
		this.m_Supercup.Starteinstellungen();
		this.m_Supercup.Validate(null, this);
		this.m_KonTurnier.Starteinstellungen();
		this.m_KonTurnier.Validate(null, this);
		// World-wide national teams are filled at this point, after the continental tournament is
		// validated and before its participants are placed.
		Main.instance.GetSpielewelt().FillNationalteams(true, false);
		this.m_KonTurnier.FillTeilnehmerAltFirst(null, this);
		this.SetEMAusrichter();
		this.m_NationKonTurnier.Starteinstellungen();
		this.m_NationKonTurnier.Validate(null, this);
		this.m_NationKonTurnier.FillTeilnehmerAltFirst(null, this);
	}

	/// <summary>
	/// Ranks nations by club points. Points are the float value times 10, truncated to ushort, so
	/// 12.37 becomes 123 and differences below 0.1 count as ties.
	/// </summary>
	public void CalcRankingNationVereine()
	{
		this.s_RankingVereinsteams.Clear();
		this.s_RankingNationVerein.Clear();
		System.Collections.Generic.List<ushort> punkte = new System.Collections.Generic.List<ushort>();
		System.Collections.Generic.List<byte> nationIndizes = new System.Collections.Generic.List<byte>();
		int count = this.m_Nationen.Count;
		int i = 0;
		// The indexed writes below need both working lists to already hold count entries.
		ListH.MakeList(punkte, count);
		ListH.MakeList(nationIndizes, count);
		while (i < count)
		{
			Nation nation = this.m_Nationen[i];
			nationIndizes[i] = (byte)i;
			punkte[i] = (ushort)(nation.GetVereinsteamPunkte() * 10f);
			i++;
		}
		int rangAnzahl = punkte.Count;
		ListH.MakeList(this.s_RankingVereinsteams, rangAnzahl);
		this.s_RankingNationVerein.ReSize(rangAnzahl, null);
		int rang = 0;
		// Selection sort on descending points. The strict greater-than keeps the first of equal
		// scores, so ties keep their m_Nationen order. bestePunkte starts at -1 so a score of 0 is still
		// picked.
		while (rang < rangAnzahl)
		{
			int restAnzahl = punkte.Count;
			int suchIndex = 0;
			int bestePunkte = -1;
			int besterIndex = 0;
			while (suchIndex < restAnzahl)
			{
				if ((int)punkte[suchIndex] > bestePunkte)
				{
					bestePunkte = (int)punkte[suchIndex];
					besterIndex = suchIndex;
				}
				suchIndex++;
			}
			// The chosen entry is removed from both working lists, so the next pass finds the next
			// best. Example: points [5, 9, 9] give the ranking indices 1, 2, 0.
			this.s_RankingVereinsteams[rang] = nationIndizes[besterIndex];
			this.s_RankingNationVerein[rang] = this.m_Nationen[(int)this.s_RankingVereinsteams[rang]];
			punkte.RemoveAt(besterIndex);
			nationIndizes.RemoveAt(besterIndex);
			rang++;
		}
	}

	/// <summary>
	/// Same selection sort as CalcRankingNationVereine, but national-team points are converted to
	/// ushort without the factor of 10, and the results go to s_Ranking and s_RankingNation.
	/// </summary>
	public void CalcRankingNationalteams()
	{
		this.s_Ranking.Clear();
		this.s_RankingNation.Clear();
		System.Collections.Generic.List<ushort> punkte = new System.Collections.Generic.List<ushort>();
		System.Collections.Generic.List<byte> nationIndizes = new System.Collections.Generic.List<byte>();
		int count = this.m_Nationen.Count;
		int i = 0;
		ListH.MakeList(punkte, count);
		ListH.MakeList(nationIndizes, count);
		while (i < count)
		{
			Nation nation = this.m_Nationen[i];
			nationIndizes[i] = (byte)i;
			punkte[i] = (ushort)nation.GetNationalteamPunkte();
			i++;
		}
		int rangAnzahl = punkte.Count;
		ListH.MakeList(this.s_Ranking, rangAnzahl);
		this.s_RankingNation.ReSize(rangAnzahl, null);
		int rang = 0;
		while (rang < rangAnzahl)
		{
			int restAnzahl = punkte.Count;
			int suchIndex = 0;
			int bestePunkte = -1;
			int besterIndex = 0;
			while (suchIndex < restAnzahl)
			{
				if ((int)punkte[suchIndex] > bestePunkte)
				{
					bestePunkte = (int)punkte[suchIndex];
					besterIndex = suchIndex;
				}
				suchIndex++;
			}
			this.s_Ranking[rang] = nationIndizes[besterIndex];
			this.s_RankingNation[rang] = this.m_Nationen[(int)this.s_Ranking[rang]];
			punkte.RemoveAt(besterIndex);
			nationIndizes.RemoveAt(besterIndex);
			rang++;
		}
	}

	/// <summary>
	/// Returns the 1-based place of the nation in s_RankingNation, matched by m_LandID. A nation
	/// that is not in the list gets one past the last place, so 11 for 10 ranked nations, and an
	/// empty ranking gives 1. Without neuKalkulation the last computed ranking is used.
	/// </summary>
	public int getRankingPosition(Nation checkNation, bool neuKalkulation = false)
	{
		if (neuKalkulation)
		{
			this.CalcRankingNationalteams();
		}
		int platz = 1;
		foreach (Nation nation in this.s_RankingNation)
		{
			if ((int)nation.m_LandID == (int)checkNation.m_LandID)
			{
				return platz;
			}
			platz++;
		}
		return platz;
	}

	/// <summary>
	/// Same lookup in the club ranking, with the same not-found result of one past the last place.
	/// </summary>
	public int getRankingPositionUEFA(Nation checkNation, bool neuKalkulation = false)
	{
		if (neuKalkulation)
		{
			this.CalcRankingNationVereine();
		}
		int platz = 1;
		foreach (Nation nation in this.s_RankingNationVerein)
		{
			if ((int)nation.m_LandID == (int)checkNation.m_LandID)
			{
				return platz;
			}
			platz++;
		}
		return platz;
	}

	/// <summary>
	/// Walks the host table in order and takes the first entry whose year is the current year or
	/// the year before, provided the nation lookup succeeds; otherwise the host index comes from
	/// RandN over the nation count. The index is stored as a byte.
	/// </summary>
	public void SetEMAusrichter()
	{
		int zufallsIndex = 0;
		int nationIndex = 0;
		int kontinentNummer = 0;
		for (int j = 0; j < Kontinent_H.EM_Jahr.Length; j++)
		{
			if ((long)Main.instance.GetSpielewelt().weltKalender.getaktJahr() == Kontinent_H.EM_Jahr[j] || (long)Main.instance.GetSpielewelt().weltKalender.getaktJahr() == Kontinent_H.EM_Jahr[j] - 1L)
			{
				nationIndex = Welt_H.SucheNationID(Kontinent_H.EM_LandID[j], false, ref kontinentNummer);
				// The host is taken only when the lookup reports no error in kontinentNummer and finds a
				// nation; 9999 is the not-found result of SucheNationID.
				if (kontinentNummer == 0 && nationIndex != 9999)
				{
					this.m_EMAusrichter = (byte)nationIndex;
					return;
				}
			}
		}
		zufallsIndex = RandN.Int(this.m_Nationen.GetSize());
		this.m_EMAusrichter = (byte)zufallsIndex;
	}

	/// <summary>
	/// WM 1 goes to the EM variant and WM 0 to the WM variant; any other value leaves all ref
	/// outputs as they were.
	/// </summary>
	public void FillEMTeilnehmerzahlen(int WM, Welt Welt, ref Verein pMannschaft, ref int EndAnzahl, ref int SeedTeam, ref int AlleTeams)
	{
		if (WM == 1)
		{
			this.FillEMTeilnehmerzahlenEM(WM, Welt, ref pMannschaft, ref EndAnzahl, ref SeedTeam, ref AlleTeams);
			return;
		}
		if (WM == 0)
		{
			this.FillEMTeilnehmerzahlenWM(WM, Welt, ref pMannschaft, ref EndAnzahl, ref SeedTeam, ref AlleTeams);
		}
	}

	/// <summary>
	/// Finds this continent's position in the world list and reads the world-cup slot count at
	/// position + 1; if the continent is not found, position 0 is used. AlleTeams starts at the
	/// nation count. When the host team found below is one of this continent's national teams,
	/// SeedTeam and AlleTeams each drop by one: 13 slots and 55 nations give 12 and 54.
	/// </summary>
	public void FillEMTeilnehmerzahlenWM(int WM, Welt Welt, ref Verein pMannschaft, ref int EndAnzahl, ref int SeedTeam, ref int AlleTeams)
	{
		Welt welt = Welt;
		int kontinentIndex = 0;
		int count = welt.m_Kontinente.Count;
		int[] array = new int[2];
		for (kontinentIndex = 0; kontinentIndex < count; kontinentIndex++)
		{
			if (welt.m_Kontinente.GetAt(kontinentIndex) == this)
			{
				array[0] = kontinentIndex;
				break;
			}
		}
		EndAnzahl = welt.m_Weltmeisterschaft.GetTeilnehmerAnzahl(array[0] + 1);
		AlleTeams = this.m_Nationen.GetSize();
		if (EndAnzahl > 1)
		{
			if ((welt.m_WMAusrichter >> 8) < welt.m_Kontinente.GetSize())
			{
				Kontinent kontinent = welt.m_Kontinente.GetAt(welt.m_WMAusrichter >> 8);
				// The world host value packs the continent index (high byte) and the nation index
				// (low byte); when that nation is not one of the host continent the empty team is used.
				if (kontinent.m_Nationen.GetSize() > (welt.m_WMAusrichter & 255))
				{
					pMannschaft = kontinent.m_Nationen.GetAt(welt.m_WMAusrichter & 255).m_Nationalteam;
				}
				else
				{
					pMannschaft = Verein_H.leerMannschaft;
				}
			}
			else
			{
				pMannschaft = Verein_H.leerMannschaft;
				Deb.Log("KEIN AUSRICHTER " + pMannschaft.m_Name);
			}
			// With bit 128 of the world cup clear, the empty team is used even when a host was
			// found above, so no deduction follows.
			if ((welt.m_Weltmeisterschaft.m_Attribute & 128) == 0)
			{
				pMannschaft = Verein_H.leerMannschaft;
			}
		}
		else
		{
			Deb.Log("KEIN AUSRICHTER " + pMannschaft.m_Name);
			pMannschaft = Verein_H.leerMannschaft;
		}
		SeedTeam = EndAnzahl;
		// ObNationalmannschaft compares references, so only an actual national team of this
		// continent lowers the counts.
		if (this.ObNationalmannschaft(pMannschaft, ref array[1]))
		{
			SeedTeam--;
			AlleTeams--;
		}
	}

	/// <summary>
	/// EndAnzahl and SeedTeam start at the round-1 count, AlleTeams at the nation count. With bit
	/// 128 the host leaves AlleTeams, and if the host is among the first round-0 former
	/// participants all three rise by one. The round-0 count is then subtracted: 24 slots, 55
	/// nations and one former participant who is not the host give 24, 24 and 53.
	/// </summary>
	public void FillEMTeilnehmerzahlenEM(int WM, Welt Welt, ref Verein pMannschaft, ref int EndAnzahl, ref int SeedTeam, ref int AlleTeams)
	{
		int i = 0;
		int anzahlAlt = 0;
		int[] array = new int[2];
		EndAnzahl = this.m_KonTurnier.GetTeilnehmerAnzahl(1);
		SeedTeam = EndAnzahl;
		AlleTeams = this.m_Nationen.GetSize();
		if ((this.m_KonTurnier.m_Attribute & 128) != 0)
		{
			AlleTeams--;
			if ((int)this.m_EMAusrichter < this.m_Nationen.GetSize())
			{
				pMannschaft = this.m_Nationen.GetAt((int)this.m_EMAusrichter).m_Nationalteam;
			}
			else
			{
				pMannschaft = Verein_H.leerMannschaft;
				Deb.Log(this.m_KonTurnier.m_Name + "KEIN AUSRICHTER " + pMannschaft.m_Name);
			}
			anzahlAlt = this.m_KonTurnier.GetTeilnehmerAnzahl(0);
			// Caps the scan at the stored list length so GetAt stays in range.
			if (anzahlAlt > this.m_KonTurnier.m_TeilnehmerAlt.GetSize())
			{
				anzahlAlt = this.m_KonTurnier.m_TeilnehmerAlt.GetSize();
			}
			for (i = 0; i < anzahlAlt; i++)
			{
				if (this.m_KonTurnier.m_TeilnehmerAlt.GetAt(i) == pMannschaft)
				{
					EndAnzahl++;
					SeedTeam++;
					AlleTeams++;
					break;
				}
			}
		}
		AlleTeams -= this.m_KonTurnier.GetTeilnehmerAnzahl(0);
	}

	/// <summary>
	/// Rebuilds the club friendly cup from the clubs of every league with fewer than 40 matchdays,
	/// taking nations from the bottom of the club ranking upward; an empty club ranking gives no
	/// participants. TeamsFreundschaft is cleared even when the cup is inactive. After the
	/// participants are set, the cup is validated, reset to matchday 1, scheduled and passed to the
	/// world calendar.
	/// </summary>
	public void FillFreundschaftsspieleVT(Welt Welt)
	{
		Welt welt = Welt;
		Verein leerMannschaft = Verein_H.leerMannschaft;
		Pokal mVTTests = this.m_VTTests;
		PokalSpielTag.TeamsFreundschaft.Clear();
		if (!mVTTests.GetAktivStatus())
		{
			return;
		}
		Pokal pokal = mVTTests;
		pokal.Rueckstellung();
		int size = this.m_Nationen.GetSize();
		int size2 = this.m_Nationen.GetSize();
		int teilnehmerIndex = 0;
		int spielrunden = 2;
		Liga_H.CreatePokal(null, pokal, true, false, size, (byte)spielrunden, welt.m_Weltmeisterschaft.m_maxKadergroesse);
		pokal.m_Name = Sprache.Text(339) + " " + this.m_Name;
		pokal.m_maxKadergroesse = welt.m_Weltmeisterschaft.m_maxKadergroesse;
		pokal.m_AuswechselMoeglichkeiten = welt.m_Weltmeisterschaft.m_AuswechselMoeglichkeiten;
		pokal.m_Gruppenspielegg = 0;
		pokal.m_Runden = 1;
		pokal.m_Gruppenphase = 0;
		System.Collections.Generic.List<Verein> vereine = new System.Collections.Generic.List<Verein>();
		for (int i = 0; i < this.s_RankingNationVerein.Count; i++)
		{
			Nation nation = this.s_RankingNationVerein[this.s_RankingNationVerein.Count - 1 - i];
			for (int j = 0; j < nation.m_Ligen.Count; j++)
			{
				Liga liga = nation.m_Ligen[j];
				// Leagues with 40 or more matchdays are left out.
				if (liga.GetSpieltageAnzahl(true, true, true) < 40)
				{
					for (int k = 0; k < liga.m_Mannschaften.Count; k++)
					{
						Verein verein = liga.m_Mannschaften[k];
						vereine.Add(verein);
						pokal.m_Herkunft.Add((byte)nation.m_LandID);
						pokal.m_Teilnehmer.Add(verein);
						pokal.m_TeilnehmerID.Add(verein.m_MannschaftsID);
					}
				}
			}
		}
		int count = pokal.m_TeilnehmerID.Count;
		// Groups hold at most 254 teams: 300 clubs give 2 groups of 150, and 254 clubs give 2
		// groups of 127. With an odd total the remainder is dropped from the group size, so 301
		// clubs give 2 groups of 150.
		int gruppenanzahl = 1 + count / 254;
		pokal.m_Gruppenanzahl = (byte)gruppenanzahl;
		count /= (int)pokal.m_Gruppenanzahl;
		pokal.m_Gruppenmannschaften = (byte)count;
		pokal.m_Teilnehmerzahlen.SetSize<ushort>(1, 0);
		pokal.m_Teilnehmerzahlen.SetAt(0, (ushort)pokal.m_TeilnehmerID.Count);
		// Every participant starts in round 1.
		pokal.m_Teilnehmerbeginn.SetSize<byte>(pokal.m_TeilnehmerID.Count, 0);
		int startRunde = 1;
		while (teilnehmerIndex < pokal.m_TeilnehmerID.Count)
		{
			pokal.m_Teilnehmerbeginn.SetAt(teilnehmerIndex, (byte)startRunde);
			teilnehmerIndex++;
		}
		// A failed validation is only logged, and the schedule is built anyway.
		if (!pokal.Validate(null, this))
		{
			Deb.LogFehler("Fehlerhafter Freundschaftsspielpokal " + pokal.m_Name);
		}
		pokal.m_aktSpieltag = 1;
		if (pokal.m_RundenTeilnehmer.GetSize() != 0)
		{
			pokal.ClearRundenTeilnehmer();
		}
		pokal.PokalSpielplan();
		PokalSpielTag.PrepareNextRunde(pokal);
		Main.instance.GetSpielewelt().weltKalender.FuelleAllePokalSpieleListe(pokal);
	}

	/// <summary>
	/// Builds the national friendly cup from Turnier.m_Teams instead of the continent's nations,
	/// with one of two language texts as its name depending on tournament mode. It needs at least
	/// two teams and an active cup, and TeamsFreundschaft is cleared only after both checks. Teams
	/// are copied in list order, and m_Herkunft takes the low byte of each team ID.
	/// </summary>
	public void FillFreundschaftsspieleTurnier(Welt Welt)
	{
		Welt welt = Welt;
		Verein leerMannschaft = Verein_H.leerMannschaft;
		Pokal mNTTests = this.m_NTTests;
		if (Turnier.m_Teams.GetSize() < 2)
		{
			return;
		}
		if (!mNTTests.GetAktivStatus())
		{
			return;
		}
		PokalSpielTag.TeamsFreundschaft.Clear();
		Pokal pokal = mNTTests;
		pokal.Rueckstellung();
		int size = Turnier.m_Teams.GetSize();
		int size2 = Turnier.m_Teams.GetSize();
		int i = 0;
		int anzahl = 0;
		int spielrunden = 2;
		Liga_H.CreatePokal(null, pokal, true, false, size, (byte)spielrunden, welt.m_Weltmeisterschaft.m_maxKadergroesse);
		if (Game.IstTurnier())
		{
			pokal.m_Name = Sprache.Text(494);
		}
		else
		{
			pokal.m_Name = Sprache.Text(495);
		}
		pokal.m_maxKadergroesse = welt.m_Weltmeisterschaft.m_maxKadergroesse;
		pokal.m_AuswechselMoeglichkeiten = welt.m_Weltmeisterschaft.m_AuswechselMoeglichkeiten;
		pokal.m_Gruppenspielegg = 0;
		pokal.m_Runden = 1;
		pokal.m_Gruppenphase = 0;
		if (size < size2 || size2 == 0)
		{
			return;
		}
		pokal.m_Teilnehmerzahlen.SetSize<ushort>(1, 0);
		pokal.m_Teilnehmerzahlen.SetAt(0, (ushort)size);
		pokal.m_Teilnehmerbeginn.SetSize<byte>(size, 0);
		int startRunde = 1;
		while (i < size)
		{
			pokal.m_Teilnehmerbeginn.SetAt(i, (byte)startRunde);
			i++;
		}
		// Participants are assigned only when validation succeeds; the schedule below is built in
		// both cases.
		if (pokal.Validate(null, this))
		{
			System.Collections.Generic.List<ushort> herkunftIDs = new System.Collections.Generic.List<ushort>();
			System.Collections.Generic.List<Verein> kandidaten = new System.Collections.Generic.List<Verein>();
			kandidaten.SetSize(Turnier.m_Teams.GetSize(), Verein_H.leerMannschaft);
			herkunftIDs.SetSize<ushort>(Turnier.m_Teams.GetSize(), 0);
			anzahl = kandidaten.GetSize();
			i = 0;
			while (i < anzahl)
			{
				kandidaten.SetAt(i, Turnier.m_Teams[i]);
				herkunftIDs.SetAt(i, Turnier.m_Teams[i].m_MannschaftsID);
				i++;
			}
			pokal.m_Teilnehmer.SetSize(size, Verein_H.leerMannschaft);
			pokal.m_TeilnehmerID.SetSize<ushort>(size, 0);
			pokal.m_Herkunft.SetSize<byte>(size, 0);
			anzahl = pokal.m_Teilnehmer.GetSize();
			i = 0;
			while (i < anzahl)
			{
				pokal.m_Teilnehmer.SetAt(i, Verein_H.leerMannschaft);
				pokal.m_TeilnehmerID.SetSize<ushort>(size, 0);
				i++;
			}
			i = 0;
			anzahl = kandidaten.GetSize();
			while (i < anzahl)
			{
				leerMannschaft = kandidaten.GetAt(i);
				pokal.m_Teilnehmer.SetAt(i, leerMannschaft);
				pokal.m_TeilnehmerID.SetAt(i, leerMannschaft.m_MannschaftsID);
				pokal.m_Herkunft.SetAt(i, (byte)herkunftIDs.GetAt(i));
				i++;
			}
		}
		pokal.m_aktSpieltag = 1;
		if (pokal.m_RundenTeilnehmer.GetSize() != 0)
		{
			pokal.ClearRundenTeilnehmer();
		}
		pokal.PokalSpielplan();
		PokalSpielTag.PrepareNextRunde(pokal);
		Main.instance.GetSpielewelt().weltKalender.FuelleAllePokalSpieleListe(pokal);
	}

	/// <summary>
	/// Same pattern for the continent's own national teams: it needs two nations and an active cup,
	/// and mitLS raises the round value given to CreatePokal from 2 to 10. After the participants
	/// are set, world-wide national teams are filled again before scheduling.
	/// </summary>
	public void FillFreundschaftsspieleNT(Welt Welt, bool mitLS)
	{
		Welt welt = Welt;
		Verein leerMannschaft = Verein_H.leerMannschaft;
		Pokal mNTTests = this.m_NTTests;
		if (this.m_Nationen.GetSize() < 2)
		{
			return;
		}
		if (!mNTTests.GetAktivStatus())
		{
			return;
		}
		Pokal pokal = mNTTests;
		pokal.Rueckstellung();
		int size = this.m_Nationen.GetSize();
		int size2 = this.m_Nationen.GetSize();
		int i = 0;
		int anzahl = 0;
		int spielrunden = 2;
		if (mitLS)
		{
			spielrunden = 10;
		}
		Liga_H.CreatePokal(null, pokal, true, false, size, (byte)spielrunden, welt.m_Weltmeisterschaft.m_maxKadergroesse);
		pokal.m_Name = Sprache.Text(495) + " " + this.m_Name;
		pokal.m_maxKadergroesse = welt.m_Weltmeisterschaft.m_maxKadergroesse;
		pokal.m_AuswechselMoeglichkeiten = welt.m_Weltmeisterschaft.m_AuswechselMoeglichkeiten;
		pokal.m_Gruppenspielegg = 0;
		pokal.m_Runden = 1;
		pokal.m_Gruppenphase = 0;
		if (size < size2 || size2 == 0)
		{
			return;
		}
		pokal.m_Teilnehmerzahlen.SetSize<ushort>(1, 0);
		pokal.m_Teilnehmerzahlen.SetAt(0, (ushort)size);
		pokal.m_Teilnehmerbeginn.SetSize<byte>(size, 0);
		int startRunde = 1;
		while (i < size)
		{
			pokal.m_Teilnehmerbeginn.SetAt(i, (byte)startRunde);
			i++;
		}
		if (pokal.Validate(null, this))
		{
			System.Collections.Generic.List<ushort> herkunftIDs = new System.Collections.Generic.List<ushort>();
			System.Collections.Generic.List<Verein> kandidaten = new System.Collections.Generic.List<Verein>();
			kandidaten.SetSize(this.m_Nationen.GetSize(), Verein_H.leerMannschaft);
			herkunftIDs.SetSize<ushort>(this.m_Nationen.GetSize(), 0);
			anzahl = kandidaten.GetSize();
			i = 0;
			while (i < anzahl)
			{
				// Reads s_RankingNation from its end, lowest-ranked first; the ranking must hold
				// at least as many entries as m_Nationen, so CalcRankingNationalteams has to run
				// first.
				Nation nation = this.s_RankingNation[this.s_RankingNation.Count - 1 - i];
				kandidaten.SetAt(i, nation.m_Nationalteam);
				herkunftIDs.SetAt(i, nation.m_LandID);
				i++;
			}
			pokal.m_Teilnehmer.SetSize(size, Verein_H.leerMannschaft);
			pokal.m_TeilnehmerID.SetSize<ushort>(size, 0);
			pokal.m_Herkunft.SetSize<byte>(size, 0);
			anzahl = pokal.m_Teilnehmer.GetSize();
			i = 0;
			while (i < anzahl)
			{
				pokal.m_Teilnehmer.SetAt(i, Verein_H.leerMannschaft);
				pokal.m_TeilnehmerID.SetSize<ushort>(size, 0);
				i++;
			}
			i = 0;
			anzahl = kandidaten.GetSize();
			while (i < anzahl)
			{
				leerMannschaft = kandidaten.GetAt(i);
				pokal.m_Teilnehmer.SetAt(i, leerMannschaft);
				pokal.m_TeilnehmerID.SetAt(i, leerMannschaft.m_MannschaftsID);
				pokal.m_Herkunft.SetAt(i, (byte)herkunftIDs.GetAt(i));
				i++;
			}
		}
		Main.instance.GetSpielewelt().FillNationalteams(true, false);
		pokal.m_aktSpieltag = 1;
		if (pokal.m_RundenTeilnehmer.GetSize() != 0)
		{
			pokal.ClearRundenTeilnehmer();
		}
		pokal.PokalSpielplan();
		PokalSpielTag.PrepareNextRunde(pokal);
		Main.instance.GetSpielewelt().weltKalender.FuelleAllePokalSpieleListe(pokal);
	}

	/// <summary>
	/// Builds one qualifying cup: entry 1 for WM 0 and entry 0 for WM 1, with both qualifiers and
	/// the continental tournament reset first. Any other WM value only resets and returns. Slot
	/// counts from FillEMTeilnehmerzahlen decide the groups and preliminary places, then candidates
	/// are taken lowest-ranked first, already qualified teams are removed, and the cup is
	/// scheduled.
	/// </summary>
	public void FillEMQuali(int WM, Welt Welt)
	{
		Welt welt = Welt;
		Verein mannschaft = Verein_H.leerMannschaft;
		if (this.m_Nationen.GetSize() < 2)
		{
			return;
		}
		if (WM == 0)
		{
			if (!welt.m_Weltmeisterschaft.GetAktivStatus())
			{
				return;
			}
		}
		else if (WM == 1)
		{
			if (!this.m_KonTurnier.GetAktivStatus())
			{
				return;
			}
		}
		Pokal pokal;
		if (WM == 0)
		{
			this.m_KonTurnier.Rueckstellung();
			pokal = this.m_Qualifikationen.GetAt(0);
			pokal.Rueckstellung();
			pokal = this.m_Qualifikationen.GetAt(1);
			pokal.Rueckstellung();
			pokal.m_Pokaltyp = 10;
			pokal.m_QualiTyp = 1;
			pokal.m_Name = Sprache.Text(1896) + " " + this.m_Name;
			pokal.m_maxKadergroesse = welt.m_Weltmeisterschaft.m_maxKadergroesse;
		}
		else if (WM == 1)
		{
			this.m_KonTurnier.Rueckstellung();
			pokal = this.m_Qualifikationen.GetAt(1);
			pokal.Rueckstellung();
			pokal = this.m_Qualifikationen.GetAt(0);
			pokal.Rueckstellung();
			pokal.m_Name = this.m_Name + " " + Sprache.Text(1897);
			pokal.m_Pokaltyp = 18;
			pokal.m_QualiTyp = 1;
			pokal.m_maxKadergroesse = this.m_KonTurnier.m_maxKadergroesse;
		}
		else
		{
			this.m_KonTurnier.Rueckstellung();
			pokal = this.m_Qualifikationen.GetAt(0);
			pokal.Rueckstellung();
			pokal = this.m_Qualifikationen.GetAt(1);
			pokal.Rueckstellung();
			return;
		}
		// Both leg settings start at 2; several layouts below lower them to 1.
		pokal.m_Gruppenspielegg = 2;
		pokal.m_Spielegg = 2;
		int endAnzahl = 0;
		int direktPlaetze = 0;
		int teamAnzahl = 0;
		int num3 = 0;
		int anzahl = 0;
		int uebrige = 0;
		int gruppenAnzahl = 0;
		int gruppenGroesse = 0;
		int vorrundenPlaetze = 0;
		int[] array = new int[2];
		this.FillEMTeilnehmerzahlen(WM, Welt, ref mannschaft, ref endAnzahl, ref direktPlaetze, ref teamAnzahl);
		// Nothing is built when all teams fit into the direct places or when there are no direct
		// places, for example 13 places and 13 teams.
		if (teamAnzahl <= direktPlaetze || direktPlaetze == 0)
		{
			return;
		}
		uebrige = teamAnzahl - direktPlaetze;
		// This path is taken only for the continental qualifier (type 18) when fewer teams remain
		// than there are direct places.
		if (uebrige < direktPlaetze && pokal.m_Pokaltyp == 18)
		{
			if (direktPlaetze >= 15 && teamAnzahl >= 21)
			{
				gruppenGroesse = 7;
				// Teams beyond full groups of 7 play a preliminary round, two slots each; for
				// example 23 teams give 3 groups and 2 leftover teams, so vorrundenPlaetze is 4.
				gruppenAnzahl = teamAnzahl / gruppenGroesse;
				uebrige = teamAnzahl % gruppenGroesse;
				vorrundenPlaetze = uebrige * 2;
				pokal.m_QualiTyp = 7;
				pokal.m_Gruppenspielegg = 1;
				pokal.m_Spielegg = 1;
			}
			else if (direktPlaetze >= 6 && teamAnzahl < 24)
			{
				// Reached with at least 6 places and fewer than 24 teams when the groups-of-7 case
				// did not apply: qualifier 0 is switched off and no qualifier is held.
				gruppenAnzahl = 0;
				gruppenGroesse = 0;
				uebrige = teamAnzahl;
				this.m_Qualifikationen[0].m_Aktiviert = false;
				return;
			}
			else
			{
				// Picks groups of 3 or 4 by the smaller remainder, with ties going to 4, and gives
				// leftover teams two preliminary slots each. Example: 22 teams leave remainders 1
				// and 2, so 7 groups of 3 and 2 preliminary places.
				array[0] = teamAnzahl % 3;
				array[1] = teamAnzahl % 4;
				if (array[0] < array[1])
				{
					gruppenGroesse = 3;
					gruppenAnzahl = teamAnzahl / 3;
					vorrundenPlaetze = array[0] << 1;
				}
				else
				{
					gruppenGroesse = 4;
					gruppenAnzahl = teamAnzahl / 4;
					vorrundenPlaetze = array[1] << 1;
				}
			}
			// If no full group fits, the remaining teams form a single group without a preliminary
			// round.
			if (gruppenAnzahl == 0)
			{
				vorrundenPlaetze = 0;
				gruppenGroesse = uebrige;
				gruppenAnzahl = 1;
			}
			// A preliminary round makes two rounds, and the group phase is set to the last round.
			if (vorrundenPlaetze != 0)
			{
				pokal.m_Runden = 2;
			}
			else
			{
				pokal.m_Runden = 1;
			}
			pokal.m_Gruppenmannschaften = (byte)gruppenGroesse;
			pokal.m_Gruppenanzahl = (byte)gruppenAnzahl;
			pokal.m_Gruppenphase = pokal.m_Runden;
		}
		else
		{
			// One group per direct place; teams beyond full groups get two preliminary slots each.
			// Example: 50 teams and 9 places give 9 groups of 5 and 10 preliminary places. The
			// fixed team and place counts below override this split.
			gruppenAnzahl = direktPlaetze;
			gruppenGroesse = teamAnzahl / gruppenAnzahl;
			vorrundenPlaetze = teamAnzahl - gruppenAnzahl * gruppenGroesse;
			vorrundenPlaetze *= 2;
			// 10 teams and 5 places become 2 groups of 4 with 4 preliminary places.
			if (teamAnzahl == 10 && direktPlaetze == 5)
			{
				gruppenAnzahl = 2;
				gruppenGroesse = teamAnzahl / gruppenAnzahl;
				if (gruppenGroesse >= 4)
				{
					gruppenGroesse = 8 / gruppenAnzahl;
					vorrundenPlaetze = 4;
				}
				pokal.m_QualiTyp = 2;
			}
			else if (teamAnzahl == 9 && direktPlaetze == 4)
			{
				gruppenAnzahl = 2;
				gruppenGroesse = teamAnzahl / gruppenAnzahl;
				if (gruppenGroesse >= 4)
				{
					gruppenGroesse = 8 / gruppenAnzahl;
					vorrundenPlaetze = 2;
				}
				pokal.m_QualiTyp = 4;
			}
			else if (gruppenGroesse == 6 && direktPlaetze == 1)
			{
				// Six teams and one place become one group of 4 with 4 preliminary places.
				gruppenAnzahl = 1;
				gruppenGroesse = teamAnzahl / gruppenAnzahl;
				if (gruppenGroesse >= 5)
				{
					gruppenGroesse = 4;
					vorrundenPlaetze = 4;
				}
				pokal.m_QualiTyp = 3;
			}
			else if (teamAnzahl == 24 && direktPlaetze == 4)
			{
				gruppenAnzahl = 4;
				gruppenGroesse = teamAnzahl / gruppenAnzahl;
				if (gruppenGroesse >= 5)
				{
					gruppenGroesse = 4;
					vorrundenPlaetze = 16;
				}
			}
			else if (teamAnzahl == 23 && direktPlaetze == 3)
			{
				gruppenAnzahl = 3;
				gruppenGroesse = teamAnzahl / gruppenAnzahl;
				if (gruppenGroesse >= 5)
				{
					gruppenGroesse = 4;
					vorrundenPlaetze = 22;
				}
			}
			else if (teamAnzahl == 11 && direktPlaetze == 2)
			{
				// 11 teams and 2 places become 2 groups of 4 with 6 preliminary places.
				gruppenAnzahl = 2;
				gruppenGroesse = 4;
				gruppenGroesse = 4;
				vorrundenPlaetze = 6;
			}
			else if (pokal.m_Pokaltyp == 18 && teamAnzahl >= 49)
			{
				// For continental qualifiers of 49 or more teams, groups come from half the places
				// rounded up, and an odd place count selects a different QualiTyp. Groups hold 4,
				// and each team beyond 48 adds two preliminary slots: 55 teams and 13 places give
				// 7 groups and 14 preliminary places.
				gruppenAnzahl = direktPlaetze / 2;
				if (direktPlaetze % 2 != 0)
				{
					gruppenAnzahl++;
					pokal.m_QualiTyp = 6;
				}
				else
				{
					pokal.m_QualiTyp = 5;
				}
				gruppenGroesse = 4;
				if (gruppenGroesse >= 4)
				{
					vorrundenPlaetze = (teamAnzahl - 48) * 2;
				}
			}
			else
			{
				pokal.m_QualiTyp = 1;
			}
			if (gruppenAnzahl == 0)
			{
				vorrundenPlaetze = 0;
				gruppenGroesse = uebrige;
				gruppenAnzahl = 1;
			}
			if (vorrundenPlaetze != 0)
			{
				pokal.m_Runden = 2;
				pokal.m_Gruppenphase = 2;
			}
			else
			{
				pokal.m_Runden = 1;
				pokal.m_Gruppenphase = 1;
			}
			pokal.m_Gruppenmannschaften = (byte)gruppenGroesse;
			pokal.m_Gruppenanzahl = (byte)gruppenAnzahl;
			// More than 8 matchdays in the last round lowers both leg settings to 1.
			if (pokal.GetSpieltageAnzahl((int)pokal.m_Runden) > 8)
			{
				pokal.m_Gruppenspielegg = 1;
			}
			if (pokal.GetSpieltageAnzahl((int)pokal.m_Runden) > 8)
			{
				pokal.m_Spielegg = 1;
			}
		}
		// Entry 0 holds the preliminary places and entry 1 the full team count.
		pokal.m_Teilnehmerzahlen.SetSize<ushort>(2, 0);
		pokal.m_Teilnehmerzahlen.SetAt(0, (ushort)vorrundenPlaetze);
		pokal.m_Teilnehmerzahlen.SetAt(1, (ushort)teamAnzahl);
		pokal.m_Teilnehmerbeginn.SetSize<byte>(teamAnzahl, 0);
		// Without a preliminary round every team starts in round 1; otherwise all start in round 2
		// except the first vorrundenPlaetze entries, which start in round 1.
		if (vorrundenPlaetze == 0)
		{
			array[0] = 1;
		}
		else
		{
			array[0] = 2;
		}
		int teamIndex = 0;
		while (teamIndex < teamAnzahl)
		{
			pokal.m_Teilnehmerbeginn.SetAt(teamIndex, (byte)array[0]);
			teamIndex++;
		}
		teamIndex = 0;
		if (vorrundenPlaetze != 0)
		{
			while (teamIndex < vorrundenPlaetze)
			{
				pokal.m_Teilnehmerbeginn.SetAt(teamIndex, (byte)1);
				teamIndex++;
			}
		}
		// Unlike the friendly cups, a failed validation here skips both the participant assignment
		// and the schedule.
		if (pokal.Validate(null, this))
		{
			System.Collections.Generic.List<ushort> herkunftIDs = new System.Collections.Generic.List<ushort>();
			System.Collections.Generic.List<Verein> kandidaten = new System.Collections.Generic.List<Verein>();
			// Candidates are every nation's national team, lowest-ranked first; s_RankingNation
			// must hold at least as many entries as m_Nationen.
			kandidaten.SetSize(this.m_Nationen.GetSize(), Verein_H.leerMannschaft);
			herkunftIDs.SetSize<ushort>(this.m_Nationen.GetSize(), 0);
			anzahl = kandidaten.GetSize();
			teamIndex = 0;
			while (teamIndex < anzahl)
			{
				Nation nation = this.s_RankingNation[this.s_RankingNation.Count - 1 - teamIndex];
				kandidaten.SetAt(teamIndex, nation.m_Nationalteam);
				herkunftIDs.SetAt(teamIndex, nation.m_LandID);
				teamIndex++;
			}
			if (WM == 1)
			{
				int k = 0;
				int anzahlAlt = this.m_KonTurnier.GetTeilnehmerAnzahl(0);
				// For the continental qualifier, previous qualified teams and, on the last pass,
				// the host are removed from the candidate list; removal stops once only teamAnzahl teams
				// remain.
				while (k <= anzahlAlt)
				{
					if (k == anzahlAlt)
					{
						if ((uint)this.m_Nationen.GetSize() > (uint)this.m_EMAusrichter && (this.m_KonTurnier.m_Attribute & 128) == 128)
						{
							mannschaft = this.m_Nationen.GetAt((int)this.m_EMAusrichter).m_Nationalteam;
						}
						else
						{
							mannschaft = null;
						}
					}
					else if (this.m_KonTurnier.m_TeilnehmerAlt.GetSize() > k)
					{
						mannschaft = this.m_KonTurnier.m_TeilnehmerAlt.GetAt(k);
					}
					else
					{
						mannschaft = Verein_H.leerMannschaft;
					}
					teamIndex = 0;
					anzahl = kandidaten.GetSize();
					while (teamIndex < anzahl)
					{
						if (kandidaten.GetSize() <= teamAnzahl)
						{
							break;
						}
						if (kandidaten.GetAt(teamIndex) == mannschaft)
						{
							kandidaten.RemoveAt(teamIndex);
							herkunftIDs.RemoveAt(teamIndex);
							break;
						}
						teamIndex++;
					}
					k++;
				}
			}
			else if (WM == 0)
			{
				// For world-cup qualifying, the world-cup host's team from FillEMTeilnehmerzahlen
				// is removed first. Then, if round 0 has places, the first former world-cup
				// participant is removed too.
				anzahl = kandidaten.GetSize();
				teamIndex = 0;
				while (teamIndex < anzahl)
				{
					if (kandidaten.GetAt(teamIndex) == mannschaft)
					{
						kandidaten.RemoveAt(teamIndex);
						herkunftIDs.RemoveAt(teamIndex);
						break;
					}
					teamIndex++;
				}
				if (pokal.GetTeilnehmerAnzahl(0) >= 1 && welt.m_Weltmeisterschaft.m_TeilnehmerAlt.GetSize() >= 1)
				{
					mannschaft = welt.m_Weltmeisterschaft.m_TeilnehmerAlt.GetAt(0);
				}
				else
				{
					mannschaft = Verein_H.leerMannschaft;
				}
				anzahl = kandidaten.GetSize();
				teamIndex = 0;
				while (teamIndex < anzahl)
				{
					if (kandidaten.GetAt(teamIndex) == mannschaft)
					{
						kandidaten.RemoveAt(teamIndex);
						herkunftIDs.RemoveAt(teamIndex);
						break;
					}
					teamIndex++;
				}
			}
			// Slots are sized to teamAnzahl and reset to the empty team before the candidates are
			// copied in.
			pokal.m_Teilnehmer.SetSize(teamAnzahl, Verein_H.leerMannschaft);
			pokal.m_TeilnehmerID.SetSize<ushort>(teamAnzahl, 0);
			pokal.m_Herkunft.SetSize<byte>(teamAnzahl, 0);
			anzahl = pokal.m_Teilnehmer.GetSize();
			teamIndex = 0;
			while (teamIndex < anzahl)
			{
				pokal.m_Teilnehmer.SetAt(teamIndex, Verein_H.leerMannschaft);
				pokal.m_TeilnehmerID.SetSize<ushort>(teamAnzahl, 0);
				teamIndex++;
			}
			teamIndex = 0;
			anzahl = kandidaten.GetSize();
			while (teamIndex < anzahl)
			{
				mannschaft = kandidaten.GetAt(teamIndex);
				// Extra candidates beyond teamAnzahl are ignored.
				if (pokal.m_Teilnehmer.Count > teamIndex)
				{
					pokal.m_Teilnehmer.SetAt(teamIndex, mannschaft);
					pokal.m_TeilnehmerID.SetAt(teamIndex, mannschaft.m_MannschaftsID);
					pokal.m_Herkunft.SetAt(teamIndex, (byte)herkunftIDs.GetAt(teamIndex));
				}
				teamIndex++;
			}
			// World-wide national teams are filled before FillTeilnehmerAltFirst and before the
			// schedule is built.
			Main.instance.GetSpielewelt().FillNationalteams(true, false);
			pokal.FillTeilnehmerAltFirst(null, this);
			pokal.m_aktSpieltag = 1;
			if (pokal.m_RundenTeilnehmer.GetSize() != 0)
			{
				pokal.ClearRundenTeilnehmer();
			}
			pokal.PokalSpielplan();
			PokalSpielTag.PrepareNextRunde(pokal);
			Main.instance.GetSpielewelt().weltKalender.FuelleAllePokalSpieleListe(pokal);
		}
	}

	/// <summary>
	/// Reference match against each nation's national team; on success Nummer gets the nation
	/// index, and on failure it is left unchanged.
	/// </summary>
	public bool ObNationalmannschaft(Verein pMannschaft, ref int Nummer)
	{
		int i = 0;
		int size = this.m_Nationen.GetSize();
		while (i < size)
		{
			if (this.m_Nationen.GetAt(i).m_Nationalteam == pMannschaft)
			{
				Nummer = i;
				return true;
			}
			i++;
		}
		return false;
	}

	/// <summary>
	/// Checks only the cups listed before bisPokal; if bisPokal is not in the list, every cup is
	/// checked.
	/// </summary>
	public bool ObEuropapokalTeilnehmer(Verein pMannschaft, Pokal bisPokal)
	{
		int i = 0;
		int size = this.m_Europapokale.GetSize();
		int num = 0;
		while (i < size)
		{
			Pokal pokal = this.m_Europapokale.GetAt(i);
			if (pokal == bisPokal)
			{
				break;
			}
			if (pokal.ObTeilnehmer(pMannschaft, ref num))
			{
				return true;
			}
			i++;
		}
		return false;
	}

	/// <summary>
	/// After loading, each nation is filled and then gets pKontinent set to this continent. Active
	/// cups are filled, except that the continental tournament is reset outside a running
	/// tournament year and the nations' tournament is filled only in its season. Both qualifiers
	/// are filled whether active or not.
	/// </summary>
	public System.Collections.IEnumerator LoadFill()
	{
		int i = 0;
		int anzahl = this.m_Nationen.GetSize();
		i = 0;
		while (i < anzahl)
		{
			Nation nation = this.m_Nationen.GetAt(i);
			yield return nation.LoadFill();
			nation.pKontinent = this;
			i++;
		}
		anzahl = this.m_Europapokale.GetSize();
		i = 0;
		while (i < anzahl)
		{
			Pokal tPokal = this.m_Europapokale.GetAt(i);
			yield return tPokal.LoadFill();
			i++;
		}
		if (this.m_Supercup.m_Aktiviert)
		{
			yield return this.m_Supercup.LoadFill();
		}
		if (this.m_KonTurnier.m_Aktiviert)
		{
			if (Main.instance.GetSpielewelt().istEMJahrLaufend())
			{
				yield return this.m_KonTurnier.LoadFill();
			}
			else
			{
				Deb.Log(this.m_KonTurnier.m_Name + " zurückstellen beim Laden.");
				this.m_KonTurnier.Rueckstellung();
			}
		}
		if (this.m_NationKonTurnier.m_Aktiviert)
		{
			Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
			if (Main.instance.GetSpielewelt().istNationsligaJahrPlus())
			{
				yield return this.m_NationKonTurnier.LoadFill();
			}
		}
		for (int j = 0; j < this.m_Qualifikationen.Count; j++)
		{
			yield return this.m_Qualifikationen[j].LoadFill();
		}
		if (this.m_NTTests.m_Aktiviert)
		{
			yield return this.m_NTTests.LoadFill();
		}
		if (this.m_VTTests.m_Aktiviert)
		{
			yield return this.m_VTTests.LoadFill();
		}
		yield return null;
		yield break;
	}

	public void WochenAbschluss()
	{
		int i = 0;
		int anzahl = 0;
		anzahl = this.m_Nationen.GetSize();
		i = 0;
		while (i < anzahl)
		{
			this.m_Nationen.GetAt(i).WochenAbschluss();
			i++;
		}
	}

	/// <summary>
	/// Both rankings are recomputed before any nation's Saisonende runs; each nation's season end
	/// is yielded in turn.
	/// </summary>
	public System.Collections.IEnumerator Saisonende()
	{
		int timermax = this.m_Nationen.GetSize();
		int timer = 0;
		this.CalcRankingNationalteams();
		this.CalcRankingNationVereine();
		while (timer < timermax)
		{
			Nation pNation = this.m_Nationen.GetAt(timer);
			yield return pNation.Saisonende();
			timer++;
		}
		yield break;
	}

	public void AufAbWertung()
	{
		int i = 0;
		int anzahl = 0;
		anzahl = this.m_Nationen.GetSize();
		i = 0;
		while (i < anzahl)
		{
			this.m_Nationen.GetAt(i).AufAbWertung();
			i++;
		}
	}

	/// <summary>
	/// Runs season start in order: nations, club cups (reset, then started), supercup, table
	/// colours from a fresh club ranking, and then the host. The nations' tournament is started in
	/// the years istNationsligaJahrMinus accepts and reset in all others.
	/// </summary>
	public void Saisonstart(bool Spielbeginn)
	{
		int i = 0;
		int anzahl = 0;
		anzahl = this.m_Nationen.GetSize();
		i = 0;
		while (i < anzahl)
		{
			this.m_Nationen.GetAt(i).Saisonstart(Spielbeginn);
			i++;
		}
		anzahl = this.m_Europapokale.GetSize();
		i = 0;
		while (i < anzahl)
		{
			Pokal pokal = this.m_Europapokale.GetAt(i);
			pokal.Rueckstellung();
			pokal.Saisonstart(null, this, Spielbeginn);
			i++;
		}
		this.m_Supercup.Saisonstart(null, this, Spielbeginn);
		this.SetPlatzFarben();
		this.SetEMAusrichter();
		Nation ausrichterNation = this.m_Nationen.GetAt((int)this.m_EMAusrichter);
		if (this.istNationsligaJahrMinus())
		{
			this.m_NationKonTurnier.Saisonstart(null, this, Spielbeginn);
			return;
		}
		this.m_NationKonTurnier.Rueckstellung();
	}

	/// <summary>
	/// True when the year modulo 4 is 0 or 2, which is every even year except the one hard-coded
	/// year that returns false.
	/// </summary>
	public bool istNationsligaJahrMinus()
	{
		WeltTag aktJahrestag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
		if (aktJahrestag.Jahr == 2022u)
		{
			return false;
		}
		if (aktJahrestag.Jahr % 4u == 0u || aktJahrestag.Jahr % 4u == 2u)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Colours the table places of every league. All colours are first cleared to 0; then, per
	/// nation, the top league gets its cup places from the club ranking, relegation places get 10
	/// or 8, promotion places in lower leagues get 1 or 2, and play-off places get 3. Later steps
	/// overwrite earlier ones.
	/// </summary>
	public void SetPlatzFarben()
	{
		Nation nation;
		int i = 0;
		int nationIndex = 0;
		int nationAnzahl = 0;
		int index = 0;
		int anzahl = 0;
		int num5 = 0;
		int num6 = 0;
		int direktPlaetze = 0;
		System.Collections.Generic.List<byte> ligenProRang = new System.Collections.Generic.List<byte>();
		System.Collections.Generic.List<byte> absteigerProRang = new System.Collections.Generic.List<byte>();
		System.Collections.Generic.List<byte> relegationProRang = new System.Collections.Generic.List<byte>();
		nationAnzahl = this.m_Nationen.GetSize();
		nationIndex = 0;
		while (nationIndex < nationAnzahl)
		{
			nation = this.m_Nationen.GetAt(nationIndex);
			anzahl = nation.m_Ligen.GetSize();
			index = 0;
			while (index < anzahl)
			{
				Liga liga = nation.m_Ligen.GetAt(index);
				num6 = liga.m_TabellenplatzFarbe.GetSize();
				num5 = 0;
				while (num5 < num6)
				{
					liga.m_TabellenplatzFarbe.SetAt(num5, (byte)0);
					num5++;
				}
				index++;
			}
			nationIndex++;
		}
		nationAnzahl = this.m_Nationen.GetSize();
		nationIndex = 0;
		this.CalcRankingNationVereine();
		while (nationIndex < nationAnzahl)
		{
			nation = this.m_Nationen.GetAt(nationIndex);
			ligenProRang.RemoveAll();
			absteigerProRang.RemoveAll();
			i = nation.GetLigenTiefe();
			// Tallies per league rank: leagues, direct relegations and relegation play-off teams,
			// sized to league depth plus one.
			ligenProRang.SetSizeN(i + 1);
			absteigerProRang.SetSizeN(i + 1);
			relegationProRang.SetSizeN(i + 1);
			index = 0;
			anzahl = nation.m_Ligen.GetSize();
			while (index < anzahl)
			{
				Liga liga = nation.m_Ligen.GetAt(index);
				// Leagues whose rank lies outside 0 to the depth are not counted, but they still
				// get a colour list sized to their team count.
				if (liga.m_Rang >= 0 && (int)liga.m_Rang <= i)
				{
					ligenProRang[(int)liga.m_Rang] += 1;
					absteigerProRang[(int)liga.m_Rang] += liga.m_Absteiger;
					if ((liga.m_LigaAttribute & 1) != 0)
					{
						absteigerProRang[(int)liga.m_Rang] -= liga.m_Abs_RG_Teilnehmer;
						relegationProRang[(int)liga.m_Rang] += liga.m_Abs_RG_Teilnehmer;
					}
				}
				liga.m_TabellenplatzFarbe.SetSizeN(liga.m_Mannschaften.GetSize());
				index++;
			}
			index = 0;
			anzahl = ligenProRang.GetSize();
			i = 0;
			// The top rank is the first rank with exactly one league; if a rank with several
			// leagues comes first, rank 0 is used.
			while (index < anzahl)
			{
				if (ligenProRang.GetAt(index) == 1)
				{
					i = index;
					break;
				}
				if (ligenProRang.GetAt(index) > 1)
				{
					i = 0;
					break;
				}
				index++;
			}
			index = 0;
			anzahl = nation.m_Ligen.GetSize();
			while (index < anzahl)
			{
				Liga liga = nation.m_Ligen.GetAt(index);
				if ((int)liga.m_Rang == i)
				{
					// A top league with attribute bit 32 gets no cup colours.
					if ((liga.m_LigaAttribute & 32) != 0)
					{
						break;
					}
					// Cup places stack in cup order, using each cup's count for this nation's
					// club-ranking position. Example with counts 2 and 3: place 0 gets 1 and place
					// 1 gets 3 from cup 0, and places 2 to 4 get 5 from cup 1; colours repeat
					// after every three cups.
					anzahl = this.m_Europapokale.GetSize();
					index = 0;
					i = 0;
					while (index < anzahl)
					{
						num6 = this.m_Europapokale.GetAt(index).GetTeilnehmerAnzahl((int)this.GetRankingPos(nationIndex));
						num5 = 0;
						num6 += i;
						num5 += i;
						i += num6 - num5;
						while (num5 < num6)
						{
							if (num5 == 0)
							{
								liga.m_TabellenplatzFarbe.SetAt(num5, (byte)1);
							}
							else if (num5 < liga.m_TabellenplatzFarbe.Count)
							{
								liga.m_TabellenplatzFarbe.SetAt(num5, (byte)(((index % 3) << 1) + 3));
							}
							num5++;
						}
						index++;
					}
					break;
				}
				index++;
			}
			index = 0;
			anzahl = nation.m_Ligen.GetSize();
			while (index < anzahl)
			{
				Liga liga = nation.m_Ligen.GetAt(index);
				// Skipped for leagues with bit 4 or 64 set. The last m_Absteiger places get 10,
				// and with bit 1 the first m_Abs_RG_Teilnehmer of them get 8: with 18 places, 3
				// relegated and 1 play-off team, places 15 to 17 get 10 and place 15 then gets 8.
				if ((liga.m_LigaAttribute & 68) == 0)
				{
					num6 = liga.m_TabellenplatzFarbe.GetSize();
					num5 = num6 - liga.m_Absteiger;
					i = num5;
					if (num5 >= 0)
					{
						while (num5 < num6)
						{
							liga.m_TabellenplatzFarbe.SetAt(num5, (byte)10);
							num5++;
						}
						if ((liga.m_LigaAttribute & 1) != 0)
						{
							num5 = i;
							num6 = num5 + (int)liga.m_Abs_RG_Teilnehmer;
							while (num5 < num6)
							{
								if (liga.m_TabellenplatzFarbe.Count > num5)
								{
									liga.m_TabellenplatzFarbe.SetAt(num5, (byte)8);
								}
								num5++;
							}
						}
					}
				}
				index++;
			}
			index = 0;
			anzahl = nation.m_Ligen.GetSize();
			while (index < anzahl)
			{
				Liga liga = nation.m_Ligen.GetAt(index);
				// For leagues of rank above 1, the direct promotion places are the relegations of
				// the nearest higher rank that has leagues, divided by the leagues on this rank. A
				// remainder, or play-offs on that rank, colours the next place 2: 4 relegations
				// over 2 leagues give places 0 to 1, and with 5 relegations place 2 gets 2 as
				// well.
				if (liga.m_Rang > 1 && (liga.m_LigaAttribute & 32) == 0)
				{
					i = (int)(liga.m_Rang - 1);
					num5 = (int)liga.m_Rang;
					while (i >= 0)
					{
						if (ligenProRang.GetAt(i) > 0)
						{
							break;
						}
						i--;
					}
					if (i >= 0)
					{
						direktPlaetze = (int)(absteigerProRang.GetAt(i) / ligenProRang.GetAt(num5));
						if ((int)(absteigerProRang.GetAt(i) % ligenProRang.GetAt(num5)) != 0 || relegationProRang.GetAt(i) > 0)
						{
							if (liga.m_TabellenplatzFarbe.GetSize() > direktPlaetze)
							{
								liga.m_TabellenplatzFarbe.SetAt(direktPlaetze, (byte)2);
							}
						}
						num6 = 0;
						while (num6 < direktPlaetze)
						{
							if (liga.m_TabellenplatzFarbe.GetSize() > num6)
							{
								liga.m_TabellenplatzFarbe.SetAt(num6, (byte)1);
							}
							num6++;
						}
					}
				}
				// With bit 32 set, the first m_Auf_PO_Teilnehmer places get 3.
				if ((liga.m_LigaAttribute & 32) != 0)
				{
					num5 = 0;
					num6 = (int)liga.m_Auf_PO_Teilnehmer;
					while (num5 < num6)
					{
						if (liga.m_TabellenplatzFarbe.GetSize() > num5)
						{
							liga.m_TabellenplatzFarbe.SetAt(num5, (byte)3);
						}
						num5++;
					}
				}
				// With bit 4 set, the last m_Abs_PO_Teilnehmer places get 3, counted back from
				// m_AnzahlMannschaften when bit 64 is set and from the colour list length
				// otherwise. Places past the list are skipped.
				if ((liga.m_LigaAttribute & 4) != 0)
				{
					if ((liga.m_LigaAttribute & 64) != 0)
					{
						num6 = liga.m_AnzahlMannschaften;
					}
					else
					{
						num6 = liga.m_TabellenplatzFarbe.GetSize();
					}
					num5 = num6 - (int)liga.m_Abs_PO_Teilnehmer;
					while (num5 < num6)
					{
						if (liga.m_TabellenplatzFarbe.GetSize() > num5)
						{
							liga.m_TabellenplatzFarbe.SetAt(num5, (byte)3);
						}
						num5++;
					}
				}
				index++;
			}
			nationIndex++;
		}
	}

	public void MonatBeginn()
	{
		for (int i = 0; i < this.m_Nationen.Count; i++)
		{
			this.m_Nationen[i].MonatBeginn();
		}
	}

	/// <summary>
	/// Returns the 1-based club-ranking position matched by reference, or -1 if the nation is
	/// absent, unlike getRankingPositionUEFA, which matches by m_LandID and returns one past the
	/// end.
	/// </summary>
	public int GetRankingPos(Nation Nation)
	{
		int i = 0;
		int size = this.s_RankingNationVerein.GetSize();
		while (i < size)
		{
			if (this.s_RankingNationVerein.GetAt(i) == Nation)
			{
				return i + 1;
			}
			i++;
		}
		return -1;
	}

	/// <summary>
	/// Looks up a nation index, not a land ID, in s_RankingVereinsteams; returns the 1-based
	/// position, or -1 if it is absent.
	/// </summary>
	public int GetRankingPos(int Nation)
	{
		int i = 0;
		int size = this.s_RankingVereinsteams.GetSize();
		while (i < size)
		{
			if ((int)this.s_RankingVereinsteams.GetAt(i) == Nation)
			{
				return i + 1;
			}
			i++;
		}
		return -1;
	}

	/// <summary>
	/// Returns the first league found, checking nations in list order, or null if no nation holds
	/// the club.
	/// </summary>
	public Liga getLigaVonVerein(Verein checkVerein)
	{
		int i = 0;
		int count = this.m_Nationen.Count;
		while (i < count)
		{
			Liga ligaVonVerein = this.m_Nationen[i].getLigaVonVerein(checkVerein);
			if (ligaVonVerein != null)
			{
				return ligaVonVerein;
			}
			i++;
		}
		return null;
	}

	public void LigenTrainingsplanErstellen()
	{
		int i = 0;
		int count = this.m_Nationen.Count;
		while (i < count)
		{
			this.m_Nationen[i].LigenTrainingsplanErstellen();
			i++;
		}
	}

	/// <summary>
	/// Collects every squad player of each nation's first league and calls getStaerke on each
	/// before sorting. The list is sorted by strength descending and then by GetNotenschnitt
	/// ascending; LINQ OrderBy is stable, so the earlier Sort decides among players equal on both
	/// keys. Up to five players with positive strength are kept.
	/// </summary>
	public void CalcTopSpieler()
	{
		this.m_TopSpieler.Clear();
		Verein verein;
		Spieler spieler;
		System.Collections.Generic.List<Spieler> alleSpieler = new System.Collections.Generic.List<Spieler>();
		List<Spieler> sortiert;
		for (int i = 0; i < this.m_Nationen.Count; i++)
		{
			if (this.m_Nationen[i].m_Ligen.Count > 0)
			{
				Liga liga = this.m_Nationen[i].m_Ligen[0];
				for (int j = 0; j < liga.m_Mannschaften.Count; j++)
				{
					verein = liga.m_Mannschaften[j];
					for (int k = 0; k < verein.m_mannschaft.m_Kader.Count; k++)
					{
						spieler = verein.m_mannschaft.m_Kader[k];
						spieler.getStaerke();
						alleSpieler.Add(spieler);
					}
				}
			}
		}
		SpielerSortWerte spielerSortWerte = new SpielerSortWerte();
		// SpielerSortWerte.typ is static, so the sort mode is shared by every comparer instance
		// and has to be set right before Sort.
		SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Staerke;
		alleSpieler.Sort(spielerSortWerte);
		sortiert = (from x in alleSpieler
		orderby x.m_Staerke descending, x.stats.GetNotenschnitt()
		select x).ToList<Spieler>();
		int anzahl = 5;
		if (sortiert.Count <= 5)
		{
			anzahl = sortiert.Count;
		}
		for (int l = 0; l < anzahl; l++)
		{
			if (sortiert[l].getStaerke() > 0)
			{
				// Only the top player gets the award: its counter rises, its UID is stored in the
				// world for the current player's continent, and if a user controls the player, the
				// stat, score and career entry are updated. A top player with strength 0 gets
				// nothing.
				if (l == 0)
				{
					sortiert[l].stats.m_EUFussballdesJahres++;
					if (this == Game.getcurrentPlayer().m_Spielkontinent)
					{
						Main.instance.GetSpielewelt().m_TopSpielerUID = sortiert[l].m_spielerUID;
					}
					if (Game.istNutzerSpieler(sortiert[l]))
					{
						Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.EUFussballdesJahres, sortiert[l].stats.m_EUFussballdesJahres);
						Nutzer nutzer = Game.getNutzerFuerSpieler(sortiert[l]);
						if (nutzer != null)
						{
							nutzer.m_Score += SC_SettingScore.m_EUFussballdesJahres;
							nutzer.m_NutzerKarriereHistorie.m_AktSaisonHistorie.auszeichnung(6);
						}
					}
				}
				this.m_TopSpieler.Add(sortiert[l]);
			}
		}
	}

	/// <summary>
	/// Candidates are first-league players with more than 10 season goals, sorted in the comparer's
	/// golden-shoe mode. Up to Anzahl players with positive points are kept, and only with
	/// Preisverleihung does the first of them get the award counter, the world UID and the user
	/// updates.
	/// </summary>
	public void CalcGoldenerSchuh(int Anzahl, bool Preisverleihung = false)
	{
		for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.Count; i++)
		{
			this.CalcRankingNationVereine();
		}
		this.m_GoldenerSchuh.Clear();
		System.Collections.Generic.List<Spieler> kandidaten = new System.Collections.Generic.List<Spieler>();
		for (int j = 0; j < this.m_Nationen.Count; j++)
		{
			Nation nation = this.m_Nationen[j];
			if (nation.m_Ligen.Count > 0)
			{
				Liga liga = nation.m_Ligen[0];
				for (int k = 0; k < liga.m_Mannschaften.Count; k++)
				{
					Verein verein = liga.m_Mannschaften[k];
					for (int l = 0; l < verein.m_mannschaft.m_Kader.Count; l++)
					{
						Spieler spieler = verein.m_mannschaft.m_Kader[l];
						// A player with exactly 10 season goals is not a candidate.
						if (spieler.stats.m_Saisontore > 10)
						{
							kandidaten.Add(spieler);
						}
					}
				}
			}
		}
		SpielerSortWerte spielerSortWerte = new SpielerSortWerte();
		SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.GetGoldeneSchuhPunkte;
		kandidaten.Sort(spielerSortWerte);
		int anzahlSpieler = Anzahl;
		if (kandidaten.Count <= Anzahl)
		{
			anzahlSpieler = kandidaten.Count;
		}
		for (int m = 0; m < anzahlSpieler; m++)
		{
			if (kandidaten[m].GetGoldeneSchuhPunkte() > 0)
			{
				if (m == 0 & Preisverleihung)
				{
					kandidaten[m].stats.m_GoldenerSchuh++;
					if (this == Game.getcurrentPlayer().m_Spielkontinent)
					{
						Main.instance.GetSpielewelt().m_dGoldenerSchuh = kandidaten[m].m_spielerUID;
					}
					if (Game.istNutzerSpieler(kandidaten[m]))
					{
						Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.GoldenerSchuh, kandidaten[m].stats.m_GoldenerSchuh);
						Nutzer nutzer = Game.getNutzerFuerSpieler(kandidaten[m]);
						if (nutzer != null)
						{
							nutzer.m_Score += SC_SettingScore.m_GoldenerSchuh;
							nutzer.m_NutzerKarriereHistorie.m_AktSaisonHistorie.auszeichnung(5);
						}
					}
				}
				this.m_GoldenerSchuh.Add(kandidaten[m]);
			}
		}
	}
}
