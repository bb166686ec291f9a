/*
 * Holds one league's rules, its clubs, its matchday list and a per-day training plan, and derives
 * tables, awards and statistics from the clubs' squads. Load and Save read and write the fields in
 * one fixed order through LoadClass, so the two methods must stay in step; with ob_alles the
 * matchdays and the current match state follow the settings. Validate clamps the rules to
 * consistent ranges, and StartEinstellungen runs it before it sets the player contracts. Each
 * season, Saisonstart rebuilds the training days and, outside tournament mode, the fixtures.
 * SpieltagBeenden then advances m_aktSpieltag, and Saisonende stores the final order in
 * m_TabellenplatzAlt. Position queries call Liga_H.CalcRangfolge with this league's clubs and then
 * read the static list Liga_H.s_Rangfolge.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Liga
{
	public Point m_LigaBereichBottomRight;

	public Point m_LigaBereichTopLeft;

	public byte m_maxKadergroesse;

	/// <summary>
	/// -1 means no logo number has been resolved yet; Load calls LogoNrzuteilen only while the
	/// value is negative.
	/// </summary>
	public short m_LogoNr = -1;

	/// <summary>
	/// Stored as a count-prefixed byte list in the match-state part of a full save; LoadSpielstand
	/// empties it before refilling it.
	/// </summary>
	public List<byte> m_TabellenplatzFarbe = new List<byte>();

	/// <summary>
	/// GetSpieltageAnzahl uses the first cup in this list as the promotion playoff and the last one
	/// as the relegation playoff; Saisonstart empties the list.
	/// </summary>
	private List<Pokal> m_Playoffs = new List<Pokal>();

	private uint m_LS_MeisteZuschauer;

	private uint[] m_LS_besteSpieler = new uint[11];

	private byte[] m_LS_besteSpielerNote = new byte[11];

	private string m_LS_txtMeisteZuschauer;

	private ushort[] m_Zusatz = new ushort[3];

	public List<Verein> m_Mannschaften = new List<Verein>();

	/// <summary>
	/// Last season's final table: entry k holds the 1-based index into m_Mannschaften of the club
	/// that finished in place k+1. Saisonende fills it, and the non-laufend getters subtract 1
	/// before indexing.
	/// </summary>
	public List<byte> m_TabellenplatzAlt = new List<byte>();

	/// <summary>
	/// One entry per calendar day, filled by JahrestrainingLiga from the world calendar;
	/// MannschaftenTrainieren indexes it with the calendar's current day.
	/// </summary>
	public TrainingsTag[] m_TrainingsTage = new TrainingsTag[366];

	/// <summary>
	/// How many times the full round of pairings is played. GetSpieltageAnzahl multiplies the
	/// per-round matchdays by it; Turniermode sets it to 0 and Validate caps it at 10.
	/// </summary>
	private byte m_Spielrunden;

	public byte m_Abs_RG_Teilnehmer;

	public byte m_Abs_PO_Runden;

	public byte m_Abs_PO_Teilnehmer;

	public byte m_Auf_AP_Teilnehmer;

	public byte m_Auf_PO_Runden;

	public byte m_Auf_PO_Teilnehmer;

	public byte m_Relegations_Sondermodus;

	public byte m_Sondermodus2;

	public byte m_AuswechselMoeglichkeiten;

	/// <summary>
	/// Bit flags. 0x80 is read by ObProfiliga, 0x40 is cleared by Validate, 0x20 and 0x04 enable
	/// the two playoff participant counts, and 0x01 enables m_Abs_RG_Teilnehmer. The default of 128
	/// sets only bit 0x80.
	/// </summary>
	public byte m_LigaAttribute;

	public string m_Name;

	public string m_Logo;

	public byte m_Absteiger;

	public byte m_AnzahlMannschaften;

	/// <summary>
	/// 1-based after Saisonstart. The matchday getters below index Spieltage with it in different
	/// ways, so each has to be read with care.
	/// </summary>
	public byte m_aktSpieltag;

	/// <summary>
	/// League level, with 1 as the top level. Validate turns 0 into 1, and StartEinstellungen and
	/// CalcTopSpieler treat level 1 specially.
	/// </summary>
	public byte m_Rang;

	private byte m_PassivLiga;

	private byte m_frei2;

	private ushort m_frei3;

	public Nation m_Nation;

	public List<LigaSpieltag> Spieltage = new List<LigaSpieltag>();

	public List<Spieler> m_TorjaegerListe = new List<Spieler>();

	public List<Spieler> m_TopSpieler = new List<Spieler>();

	public List<Spieler> m_Allstar = new List<Spieler>();

	public List<Spieler> m_AssistsListe = new List<Spieler>();

	public List<Spieler> m_Statistik = new List<Spieler>();

	public List<Verein> m_TeamStatistik = new List<Verein>();

	/// <summary>
	/// A new league has no clubs, no stored table and no matchdays. StartEinstellungen reads
	/// m_TabellenplatzAlt, so it needs a loaded league or a filled table first.
	/// </summary>
	public Liga(Nation Nat)
	{
		m_Abs_PO_Runden = 2;
		m_Abs_PO_Teilnehmer = 0;
		m_Abs_RG_Teilnehmer = 0;
		m_Absteiger = 2;
		m_aktSpieltag = 1;
		m_AnzahlMannschaften = 0;
		m_AuswechselMoeglichkeiten = 5;
		m_Auf_AP_Teilnehmer = 0;
		m_Auf_PO_Runden = 2;
		m_Auf_PO_Teilnehmer = 0;
		m_LigaAttribute = 128;
		m_LigaBereichBottomRight = default(Point);
		m_LigaBereichTopLeft = default(Point);
		m_maxKadergroesse = 23;
		m_Name = "Liga";
		m_Rang = 1;
		m_Spielrunden = 2;
		m_Logo = "";
		m_Relegations_Sondermodus = 0;
		m_Sondermodus2 = 0;
		m_PassivLiga = 0;
		m_frei2 = 0;
		m_frei3 = 0;
		m_Nation = Nat;
	}

	/// <summary>
	/// With zero rounds, the league part of GetSpieltageAnzahl is 0, so LigaSpielplan would create
	/// no matchdays.
	/// </summary>
	public void Turniermode()
	{
		m_Spielrunden = 0;
	}

	/// <summary>
	/// A coroutine with a single yield at the end, so the whole load runs in its first step. It
	/// appends clubs and table entries to the existing lists and does not clear them, so it expects
	/// a freshly built league.
	/// </summary>
	public IEnumerator Load(bool ob_alles, int vers = 0)
	{
		byte b = 0;
		m_Abs_PO_Runden = LoadClass.LadeByte("m_Abs_PO_Runden");
		m_Abs_PO_Teilnehmer = LoadClass.LadeByte("m_Abs_PO_Teilnehmer");
		m_Abs_RG_Teilnehmer = LoadClass.LadeByte("m_Abs_RG_Teilnehmer");
		m_Absteiger = LoadClass.LadeByte("m_Absteiger");
		m_AnzahlMannschaften = LoadClass.LadeByte("m_AnzahlMannschaften");
		m_AuswechselMoeglichkeiten = LoadClass.LadeByte("m_AuswechselMoeglichkeiten");
		m_Auf_AP_Teilnehmer = LoadClass.LadeByte("m_Auf_AP_Teilnehmer");
		m_Auf_PO_Runden = LoadClass.LadeByte("m_Auf_PO_Runden");
		m_Auf_PO_Teilnehmer = LoadClass.LadeByte("m_Auf_PO_Teilnehmer");
		m_LigaAttribute = LoadClass.LadeByte("m_LigaAttribute");
		m_LigaBereichBottomRight = LoadClass.LadePoint("m_LigaBereichBottomRight");
		m_LigaBereichTopLeft = LoadClass.LadePoint("m_LigaBereichTopLeft");
		// The club count is an unlabelled byte written by SaveByteAnzahl in Save; it is separate
		// from m_AnzahlMannschaften, which was read just above.
		b = LoadClass.LadeByte();
		Deb.LogLaden("Lade Vereine - Verein Anzahl:" + b);
		for (int i = 0; i < b; i++)
		{
			// The static counter is raised once for every club, in Load and in Save alike.
			Liga_H.VereinCounter++;
			Verein verein = new Verein(m_Nation);
			verein.Load(ob_alles, vers);
			m_Mannschaften.Add(verein);
		}
		m_maxKadergroesse = LoadClass.LadeByte("m_maxAnzSpieler");
		m_Name = LoadClass.LadeString("m_Name");
		m_Logo = LoadClass.LadeString("m_Logo");
		// In tournament mode both the name and the logo go through the replacement; otherwise only
		// the name does.
		if (Game.IstTurnier())
		{
			DBSprache.ReplaceTurnierSprache(ref m_Name);
			DBSprache.ReplaceTurnierSprache(ref m_Logo);
		}
		else
		{
			DBSprache.ReplaceTurnierSprache(ref m_Name);
		}
		m_Relegations_Sondermodus = LoadClass.LadeByte("m_Relegations_Sondermodus");
		m_Sondermodus2 = LoadClass.LadeByte("m_Sondermodus2");
		m_PassivLiga = LoadClass.LadeByte("m_PassivLiga");
		m_frei2 = LoadClass.LadeByte("m_frei2");
		m_frei3 = LoadClass.LadeUShort("m_frei3", zaehlen: true);
		m_Rang = LoadClass.LadeByte("m_Rang");
		m_Spielrunden = LoadClass.LadeByte("m_Spielrunden");
		// The previous table follows as a count byte and then one labelled byte for each entry.
		b = LoadClass.LadeByte();
		for (int j = 0; j < b; j++)
		{
			m_TabellenplatzAlt.Add(LoadClass.LadeByte("Tabplatz_Alt" + j));
		}
		// Matchdays and the current state exist only in full saves. After a partial load,
		// Spieltage stays empty, m_aktSpieltag keeps the constructor's 1 and m_TrainingsTage keeps
		// null entries until JahrestrainingLiga runs.
		if (ob_alles)
		{
			LoadSpieltage(ob_alles, vers);
			LoadSpielstand(vers);
		}
		// Runs after m_Logo has been read, because the number is looked up from the normalised
		// file name.
		if (m_LogoNr < 0)
		{
			LogoNrzuteilen();
		}
		yield return true;
	}

	/// <summary>
	/// The training days themselves are not saved; after the state has been read they are rebuilt
	/// from the world calendar with fresh random units.
	/// </summary>
	private void LoadSpielstand(int vers = 0)
	{
		m_TabellenplatzFarbe.RemoveAll((byte _) => true);
		byte b = 0;
		m_aktSpieltag = LoadClass.LadeByte("m_aktSpieltag");
		b = LoadClass.LadeByte();
		for (int i = 0; i < b; i++)
		{
			m_TabellenplatzFarbe.Add(LoadClass.LadeByte("m_TabellenplatzFarbe" + i));
		}
		JahrestrainingLiga();
	}

	/// <summary>
	/// Must run before LoadSpielstand, because Save writes the matchdays before the state. Each
	/// matchday gets this league as its back-reference before it loads itself.
	/// </summary>
	private void LoadSpieltage(bool ob_alles, int vers = 0)
	{
		Spieltage.Clear();
		byte b = LoadClass.LadeByte();
		for (int i = 0; i < b; i++)
		{
			LigaSpieltag ligaSpieltag = new LigaSpieltag(this);
			ligaSpieltag.Load(vers);
			Spieltage.Add(ligaSpieltag);
		}
	}

	/// <summary>
	/// Rewrites .tga and .bmp endings to .png, keeping the case pattern, before the lookup. For
	/// example, "a.TGA" becomes "a.PNG", while a mixed-case ending such as ".Tga" stays as it is.
	/// </summary>
	private void LogoNrzuteilen()
	{
		m_Logo = m_Logo.Replace(".tga", ".png");
		m_Logo = m_Logo.Replace(".TGA", ".PNG");
		m_Logo = m_Logo.Replace(".bmp", ".png");
		m_Logo = m_Logo.Replace(".BMP", ".PNG");
		Wappen_Token instance = Wappen_Token.instance;
		m_LogoNr = instance.GetLigaWappenNr(m_Logo);
	}

	/// <summary>
	/// Mirrors Load field by field. The list loops run to the byte returned by SaveByteAnzahl, so
	/// the number of elements written matches the count written.
	/// </summary>
	public IEnumerator Save(bool ob_alles, int vers = 0)
	{
		byte b = 0;
		LoadClass.SaveByte(m_Abs_PO_Runden);
		LoadClass.SaveByte(m_Abs_PO_Teilnehmer);
		LoadClass.SaveByte(m_Abs_RG_Teilnehmer);
		LoadClass.SaveByte(m_Absteiger);
		LoadClass.SaveByte(m_AnzahlMannschaften);
		LoadClass.SaveByte(m_AuswechselMoeglichkeiten);
		LoadClass.SaveByte(m_Auf_AP_Teilnehmer);
		LoadClass.SaveByte(m_Auf_PO_Runden);
		LoadClass.SaveByte(m_Auf_PO_Teilnehmer);
		LoadClass.SaveByte(m_LigaAttribute);
		LoadClass.SavePoint(m_LigaBereichBottomRight);
		LoadClass.SavePoint(m_LigaBereichTopLeft);
		b = LoadClass.SaveByteAnzahl(m_Mannschaften.Count);
		Deb.LogLaden("Anzahl Mannschaften in Liga:" + b);
		for (int i = 0; i < b; i++)
		{
			Liga_H.VereinCounter++;
			m_Mannschaften[i].Save(ob_alles, vers);
		}
		LoadClass.SaveByte(m_maxKadergroesse);
		LoadClass.SaveString(m_Name);
		LoadClass.SaveString(m_Logo);
		LoadClass.SaveByte(m_Relegations_Sondermodus);
		LoadClass.SaveByte(m_Sondermodus2);
		LoadClass.SaveByte(m_PassivLiga);
		LoadClass.SaveByte(m_frei2);
		LoadClass.SaveUShort(m_frei3);
		LoadClass.SaveByte(m_Rang);
		LoadClass.SaveByte(m_Spielrunden);
		b = LoadClass.SaveByteAnzahl(m_TabellenplatzAlt.Count);
		for (int j = 0; j < b; j++)
		{
			LoadClass.SaveByte(m_TabellenplatzAlt[j]);
		}
		if (ob_alles)
		{
			SaveSpieltage(ob_alles, vers);
			// Same order as Load: matchdays first, then the state.
			SaveSpielstand(vers);
		}
		yield return true;
	}

	private void SaveSpielstand(int vers = 0)
	{
		byte b = 0;
		LoadClass.SaveByte(m_aktSpieltag);
		b = LoadClass.SaveByteAnzahl(m_TabellenplatzFarbe.Count);
		for (int i = 0; i < b; i++)
		{
			LoadClass.SaveByte(m_TabellenplatzFarbe[i]);
		}
	}

	private void SaveSpieltage(bool ob_alles, int vers = 0)
	{
		byte b = LoadClass.SaveByteAnzahl(Spieltage.Count);
		for (int i = 0; i < b; i++)
		{
			Spieltage[i].Save(vers);
		}
	}

	/// <summary>
	/// The mean of the clubs' squad averages. For an empty league the divisor becomes 1 and the
	/// result is 0; for example, averages 60, 70 and 80 give 70.
	/// </summary>
	public float GetStaerkeDurchschnitt()
	{
		int index = 0;
		float summe = 0f;
		int count = m_Mannschaften.Count;
		for (index = 0; index < count; index++)
		{
			Verein verein = m_Mannschaften[index];
			summe += (float)verein.m_mannschaft.GetStaerkeDurchschnitt();
		}
		if (count == 0)
		{
			count = 1;
		}
		return summe /= (float)count;
	}

	/// <summary>
	/// Clamps the settings to ranges that agree with the actual club list. StartEinstellungen calls
	/// it before it uses those settings.
	/// </summary>
	public void Validate()
	{
		if (m_Spielrunden > 10)
		{
			m_Spielrunden = 10;
		}
		// 0xBF keeps every bit except 0x40. Both branches then set the stored team count to the
		// real list size.
		m_LigaAttribute = (byte)(m_LigaAttribute & 0xBFu);
		if ((m_LigaAttribute & 0x40) == 0)
		{
			m_AnzahlMannschaften = (byte)m_Mannschaften.Count;
		}
		else
		{
			m_AnzahlMannschaften = (byte)m_Mannschaften.Count;
		}
		// The number of relegated clubs must stay below the club count; for example, 18 clubs with
		// m_Absteiger 20 give 17.
		if (m_Absteiger >= m_Mannschaften.Count && m_Absteiger > 0)
		{
			m_Absteiger = (byte)(m_Mannschaften.Count - 1);
		}
		// Relegation-round participants can be at most the number relegated; if that leaves 0, bit
		// 0x01 is cleared too.
		if ((m_LigaAttribute & 1) != 0)
		{
			if (m_Abs_RG_Teilnehmer > m_Absteiger)
			{
				m_Abs_RG_Teilnehmer = m_Absteiger;
			}
			if (m_Abs_RG_Teilnehmer == 0)
			{
				m_LigaAttribute &= 254;
			}
		}
		else
		{
			m_Abs_RG_Teilnehmer = 0;
		}
		// When either playoff is enabled, the disabled one's count is zeroed, and an oversized
		// total is trimmed. For 18 clubs, promotion 4 and relegation 16, the excess minus 4 is -2,
		// so promotion drops to 2. With promotion 4 and relegation 20 the value is 2, so
		// relegation drops to 18 and promotion to 0.
		if ((m_LigaAttribute & 0x24) != 0)
		{
			if ((m_LigaAttribute & 0x20) == 0)
			{
				m_Auf_PO_Teilnehmer = 0;
			}
			if ((m_LigaAttribute & 4) == 0)
			{
				m_Abs_PO_Teilnehmer = 0;
			}
			if (m_Auf_PO_Teilnehmer + m_Abs_PO_Teilnehmer > m_Mannschaften.Count)
			{
				int ueberschuss = m_Auf_PO_Teilnehmer + m_Abs_PO_Teilnehmer - m_Mannschaften.Count;
				ueberschuss -= m_Auf_PO_Teilnehmer;
				if (ueberschuss < 0)
				{
					m_Auf_PO_Teilnehmer -= (byte)(ueberschuss + m_Auf_PO_Teilnehmer);
				}
				else
				{
					m_Abs_PO_Teilnehmer -= (byte)ueberschuss;
					m_Auf_PO_Teilnehmer = 0;
				}
			}
		}
		// A playoff needs at least two participants. A count of 0 or 1 disables the playoff: 223
		// clears bit 0x20 and 251 clears bit 0x04.
		if (m_Auf_PO_Teilnehmer <= 1)
		{
			m_Auf_PO_Teilnehmer = 0;
			m_LigaAttribute &= 223;
		}
		if (m_Abs_PO_Teilnehmer <= 1)
		{
			m_Abs_PO_Teilnehmer = 0;
			m_LigaAttribute &= 251;
		}
		if (m_AuswechselMoeglichkeiten > 12)
		{
			m_AuswechselMoeglichkeiten = 12;
		}
		else if ((int)m_AuswechselMoeglichkeiten < 0)
		{
			m_AuswechselMoeglichkeiten = 0;
		}
		// The squad size is held between 12 and 23.
		if (m_maxKadergroesse < 12)
		{
			m_maxKadergroesse = 12;
		}
		else if (m_maxKadergroesse > 23)
		{
			m_maxKadergroesse = 23;
		}
		if (m_Rang == 0)
		{
			m_Rang = 1;
		}
		// An empty name becomes localised text 126 followed by the level; at level 2 it is that
		// text plus " 2".
		if (m_Name.Length < 1)
		{
			m_Name = string.Format(Sprache.Text(126) + " " + m_Rang, Array.Empty<object>());
		}
		if (m_Abs_PO_Runden > 7)
		{
			m_Abs_PO_Runden = 7;
		}
		if (m_Auf_PO_Runden > 7)
		{
			m_Auf_PO_Runden = 7;
		}
		// League play is limited to 46 matchdays by removing one round at a time, down to at least
		// one round. For 20 clubs (19 per round), 3 rounds give 57, so the league drops to 2
		// rounds with 38.
		int spieltageAnzahl = GetSpieltageAnzahl(true, false, false);
		if (spieltageAnzahl <= 46)
		{
			return;
		}
		for (int i = 0; i < 10; i++)
		{
			if (m_Spielrunden > 1 && spieltageAnzahl > 46)
			{
				m_Spielrunden--;
				spieltageAnzahl = GetSpieltageAnzahl(true, false, false);
				Deb.LogFehler("Reduziere Ligaspiele " + spieltageAnzahl + " in " + m_Name + " " + Welt_H.Nationalitaeten[m_Nation.m_LandID].m_Name);
			}
		}
	}

	/// <summary>
	/// Does nothing in tournament mode. It needs m_TabellenplatzAlt to hold valid 1-based entries
	/// for at least as many places as there are clubs.
	/// </summary>
	public void StartEinstellungen()
	{
		if (Game.IstTurnier())
		{
			return;
		}
		Validate();
		int num = 0;
		int spielerIndex = 0;
		int count = m_Mannschaften.Count;
		int value = m_TabellenplatzAlt[0];
		// At the top level, the club flagged as current champion is moved to place 1 by swapping
		// with the value first read from entry 0. For example, [3,1,2] with club 2 flagged at
		// entry 2 becomes [2,1,3].
		if (m_Rang == 1)
		{
			for (num = 1; num < count; num++)
			{
				Verein verein = m_Mannschaften[m_TabellenplatzAlt[num] - 1];
				if (verein.m_aktuMeister)
				{
					m_TabellenplatzAlt[0] = m_TabellenplatzAlt[num];
					m_TabellenplatzAlt[num] = (byte)value;
				}
			}
		}
		num = 0;
		// Each club is set up first; its ticket prices then depend on this league's level.
		for (int count2 = m_Mannschaften.Count; num < count2; num++)
		{
			Verein verein2 = m_Mannschaften[num];
			verein2.StartEinstellung();
			verein2.m_Bilanz.InitKartenPreise(m_Rang, verein2);
		}
		num = 0;
		// These three values are passed by reference and shared across all players, so each call
		// receives the previous player's values as input.
		uint iGehalt = 0u;
		uint iBindungsPraemie = 0u;
		for (int i = 0; i < m_Mannschaften.Count; i++)
		{
			Verein verein3 = m_Mannschaften[i];
			int count3 = verein3.m_mannschaft.m_Kader.Count;
			for (spielerIndex = 0; spielerIndex < count3; spielerIndex++)
			{
				Spieler spieler = verein3.m_mannschaft.m_Kader[spielerIndex];
				// The matchday count passed here includes both playoffs.
				spieler.spielerVertrag.GetGehaltsVorstellung(ref iGehalt, ref iBindungsPraemie, ref num, GetSpieltageAnzahl(true, true, true), Verein_H.obSpielmannschaft(verein3), Spielstart: true);
				// 0 in the first favourite-club slot means unset; the player's current club ID is
				// put there.
				if (spieler.m_Lieblingsvereine[0] == 0)
				{
					spieler.m_Lieblingsvereine[0] = verein3.m_MannschaftsID;
				}
				// Contracts are set at 90% of the demand, with integer division; a demand of
				// 25,000 becomes 22,500 and a demand of 15 becomes 13.
				iGehalt = iGehalt * 9 / 10;
				iBindungsPraemie = iBindungsPraemie * 9 / 10;
				spieler.spielerVertrag.SetVertrag(ref iGehalt, ref iBindungsPraemie, ref num);
			}
		}
	}

	/// <summary>
	/// (n+1) &amp; -2 rounds the club count up to an even number, and one less gives the matchdays
	/// per round, so an odd count includes a bye. For 17 or 18 clubs that is 17 per round, or 34
	/// with two rounds. The two playoffs do not add up; only the longer one counts.
	/// </summary>
	public int GetSpieltageAnzahl(bool Liga, bool Aufstieg, bool Abstieg)
	{
		int ligaSpieltage = 0;
		int playoffSpieltage = 0;
		if (Liga)
		{
			ligaSpieltage += (m_Mannschaften.Count + 1 & -2) - 1;
			ligaSpieltage *= m_Spielrunden;
		}
		if (Aufstieg && (m_LigaAttribute & 0x20u) != 0 && m_Playoffs.Count > 0)
		{
			Pokal pokal = m_Playoffs[0];
			playoffSpieltage += pokal.GetSpieltageAnzahl(pokal.m_Runden);
		}
		if (Abstieg && (m_LigaAttribute & 4u) != 0 && m_Playoffs.Count > 0)
		{
			Pokal pokal2 = m_Playoffs[m_Playoffs.Count - 1];
			if (playoffSpieltage < pokal2.GetSpieltageAnzahl(pokal2.m_Runden))
			{
				playoffSpieltage = pokal2.GetSpieltageAnzahl(pokal2.m_Runden);
			}
		}
		return ligaSpieltage + playoffSpieltage;
	}

	/// <summary>
	/// A linear search with Equals over every match of every matchday; it returns null when no
	/// matchday contains the match.
	/// </summary>
	public LigaSpieltag getSpieltagZumSpiel(LigaSpiel checkSpiel)
	{
		foreach (LigaSpieltag spieltage in Spieltage)
		{
			foreach (LigaSpiel dSpiel in spieltage.m_dSpiele)
			{
				if (dSpiel.Equals(checkSpiel))
				{
					return spieltage;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// The expected place is 1 plus the number of clubs with a strictly higher squad value, so
	/// equal values share a place. For values 90, 80, 80 and 70, either club with 80 gets place 2.
	/// </summary>
	public int GetErwPlatz(Verein pMannschaft)
	{
		int platz = 1;
		int index = 0;
		int anzahl = 0;
		float wert = pMannschaft.m_mannschaft.GetMannschaftsWert();
		index = 0;
		anzahl = m_Mannschaften.GetSize();
		for (; index < anzahl; index++)
		{
			if (m_Mannschaften.GetAt(index).m_mannschaft.GetMannschaftsWert() > wert)
			{
				platz++;
			}
		}
		return platz;
	}

	/// <summary>
	/// Always returns the real club count; when bit 0x40 is set, it also syncs m_AnzahlMannschaften
	/// to that count.
	/// </summary>
	public int GetMaxPos()
	{
		if ((m_LigaAttribute & 0x40) != 0)
		{
			m_AnzahlMannschaften = (byte)m_Mannschaften.GetSize();
			return m_AnzahlMannschaften;
		}
		return m_Mannschaften.GetSize();
	}

	public bool ObProfiliga()
	{
		if (((m_LigaAttribute >> 7) & 1) != 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// (n-1) times the rounds, halved by the shift and rounded down; 18 clubs and 2 rounds give 17.
	/// </summary>
	public int GetHeimspiele()
	{
		return (m_Mannschaften.GetSize() - 1) * m_Spielrunden >> 1;
	}

	/// <summary>
	/// Finds the table slot whose stored index points at the club and returns slot+1. Entries of 0
	/// or above the table length are skipped. If nothing matches, it returns half the club count,
	/// for example 9 for 18 clubs.
	/// </summary>
	public int GetTabellenplatzAlt(Verein pMannschaft)
	{
		int platz = m_Mannschaften.GetSize() / 2;
		int index = 0;
		int size = m_TabellenplatzAlt.GetSize();
		index = 0;
		while (index < size)
		{
			if (m_TabellenplatzAlt.GetAt(index) > size || m_TabellenplatzAlt.GetAt(index) == 0 || m_Mannschaften.GetAt(m_TabellenplatzAlt.GetAt(index) - 1) != pMannschaft)
			{
				index++;
				continue;
			}
			platz = index + 1;
			break;
		}
		return platz;
	}

	/// <summary>
	/// With laufend set, the result comes from the current ranking; otherwise it comes from last
	/// season's stored table. Each of these functions recomputes the ranking for this league before
	/// reading it.
	/// </summary>
	public Verein GetMeister(bool laufend = true)
	{
		// Recalculates a second time only when the first pass leaves the ranking empty.
		Liga_H.CalcRangfolge(m_Mannschaften);
		if (Liga_H.s_Rangfolge.Count == 0)
		{
			Liga_H.CalcRangfolge(m_Mannschaften);
		}
		if (laufend)
		{
			return Liga_H.s_Rangfolge.GetAt(0);
		}
		// The stored table is 1-based, hence the -1 before indexing the club list.
		return m_Mannschaften.GetAt(m_TabellenplatzAlt.GetAt(0) - 1);
	}

	public Verein GetVizeMeister(bool laufend = true)
	{
		Liga_H.CalcRangfolge(m_Mannschaften);
		if (Liga_H.s_Rangfolge.Count == 0)
		{
			Liga_H.CalcRangfolge(m_Mannschaften);
		}
		if (laufend)
		{
			// Index 1 in either list, so at least two ranked clubs or stored places must exist.
			return Liga_H.s_Rangfolge.GetAt(1);
		}
		return m_Mannschaften.GetAt(m_TabellenplatzAlt.GetAt(1) - 1);
	}

	public Verein GetDritter(bool laufend = true)
	{
		Liga_H.CalcRangfolge(m_Mannschaften);
		if (Liga_H.s_Rangfolge.Count == 0)
		{
			Liga_H.CalcRangfolge(m_Mannschaften);
		}
		if (laufend)
		{
			// Index 2, so at least three entries are needed.
			return Liga_H.s_Rangfolge.GetAt(2);
		}
		return m_Mannschaften.GetAt(m_TabellenplatzAlt.GetAt(2) - 1);
	}

	/// <summary>
	/// Takes the last entry in either list, without the retry on an empty ranking.
	/// </summary>
	public Verein GetLetzter(bool laufend = true)
	{
		Liga_H.CalcRangfolge(m_Mannschaften);
		if (laufend)
		{
			return Liga_H.s_Rangfolge.GetAt(Liga_H.s_Rangfolge.Count - 1);
		}
		return m_Mannschaften.GetAt(m_TabellenplatzAlt.GetAt(m_TabellenplatzAlt.Count - 1) - 1);
	}

	/// <summary>
	/// Aufsteigernr is a 0-based place counted from the top, so 0 gives the leader.
	/// </summary>
	public Verein GetAufsteiger(int Aufsteigernr, bool laufend = true)
	{
		Liga_H.CalcRangfolge(m_Mannschaften);
		if (laufend)
		{
			return Liga_H.s_Rangfolge.GetAt(Aufsteigernr);
		}
		return m_Mannschaften.GetAt(m_TabellenplatzAlt.GetAt(Aufsteigernr) - 1);
	}

	/// <summary>
	/// i counts from the bottom starting at 1: i=1 gives the last club and i=2 the second to last.
	/// </summary>
	public Verein GetAbsteiger(int i, bool laufend = true)
	{
		Liga_H.CalcRangfolge(m_Mannschaften);
		if (laufend)
		{
			return Liga_H.s_Rangfolge.GetAt(Liga_H.s_Rangfolge.Count - i);
		}
		return m_Mannschaften.GetAt(m_TabellenplatzAlt.GetAt(m_TabellenplatzAlt.Count - i) - 1);
	}

	/// <summary>
	/// Swaps the two clubs in place, so each takes the other's slot index and both lists keep their
	/// length. Stored indices in m_TabellenplatzAlt now point to the new occupant of each slot.
	/// </summary>
	public void AbstiegAusfuehren(Verein Absteiger, Liga untereLiga, Verein Aufsteiger)
	{
		for (int i = 0; i < m_Mannschaften.Count; i++)
		{
			if (m_Mannschaften[i] == Absteiger)
			{
				m_Mannschaften[i] = Aufsteiger;
				Aufsteiger.Aufstieg();
			}
		}
		for (int j = 0; j < untereLiga.m_Mannschaften.Count; j++)
		{
			if (untereLiga.m_Mannschaften[j] == Aufsteiger)
			{
				untereLiga.m_Mannschaften[j] = Absteiger;
			}
		}
	}

	/// <summary>
	/// Used when there is no lower league object; the relegated club is appended to
	/// RestMannschaften, and this method does not remove the promoted club from that list.
	/// </summary>
	public void AbstiegAusfuehreUntersteLiga(Verein Absteiger, ref List<Verein> RestMannschaften, Verein Aufsteiger)
	{
		for (int i = 0; i < m_Mannschaften.Count; i++)
		{
			if (m_Mannschaften[i] == Absteiger)
			{
				m_Mannschaften[i] = Aufsteiger;
				Aufsteiger.Aufstieg();
			}
		}
		RestMannschaften.Add(Absteiger);
	}

	/// <summary>
	/// Counts back from the bottom by m_Absteiger - i places. With 18 clubs and m_Absteiger 2, i=0
	/// gives index 15 (place 16), and i=2 gives index 17 (place 18).
	/// </summary>
	public Verein GetRelTeilnehmer(int i, bool laufend = true)
	{
		int platzVonUnten = m_Absteiger - i;
		Liga_H.CalcRangfolge(m_Mannschaften);
		if (laufend)
		{
			return Liga_H.s_Rangfolge.GetAt(Liga_H.s_Rangfolge.Count - 1 - platzVonUnten);
		}
		return m_Mannschaften.GetAt(m_TabellenplatzAlt.GetAt(m_TabellenplatzAlt.Count - 1 - platzVonUnten) - 1);
	}

	/// <summary>
	/// Keeps the nearest and second-nearest clubs by GetEntfernung. Because of &lt;=, a later club
	/// at equal distance replaces the earlier one as nearest. The starting value of 1,000,000 is
	/// far above the largest possible distance of 510. Both indices start at 0.
	/// </summary>
	public Verein GetDerbyGegner(Verein pEinstellteam, bool Erster)
	{
		Verein verein = null;
		int index = 0;
		int anzahl = 0;
		anzahl = m_Mannschaften.GetSize();
		int entfernung = 10000000;
		int kleinsteEntfernung = 1000000;
		int zweitkleinsteEntfernung = 1000000;
		int naechsterIndex = 0;
		int zweitnaechsterIndex = 0;
		index = 0;
		while (index < anzahl)
		{
			verein = m_Mannschaften.GetAt(index);
			if (verein != pEinstellteam)
			{
				entfernung = GetEntfernung(pEinstellteam, verein);
				if (entfernung <= kleinsteEntfernung)
				{
					zweitkleinsteEntfernung = kleinsteEntfernung;
					zweitnaechsterIndex = naechsterIndex;
					kleinsteEntfernung = entfernung;
					naechsterIndex = index;
				}
				else if (entfernung <= zweitkleinsteEntfernung)
				{
					zweitkleinsteEntfernung = entfernung;
					zweitnaechsterIndex = index;
				}
			}
			index++;
		}
		if (Erster)
		{
			return m_Mannschaften.GetAt(naechsterIndex);
		}
		return m_Mannschaften.GetAt(zweitnaechsterIndex);
	}

	public int GetEntfernung(Verein pEinstellteam, Verein pMannschaft)
	{
		// m_Position packs X into the low byte and Y into the next byte. The result is the sum of
		// the absolute X and Y differences; for 0x0305 and 0x0102 that is 3+2=5.
		int einstellteamX = pEinstellteam.m_Position & 0xFF;
		int einstellteamY = (pEinstellteam.m_Position >> 8) & 0xFF;
		int mannschaftX = pMannschaft.m_Position & 0xFF;
		int mannschaftY = (pMannschaft.m_Position >> 8) & 0xFF;
		int abstandX = Math.Abs(einstellteamX - mannschaftX);
		int abstandY = Math.Abs(einstellteamY - mannschaftY);
		return abstandX + abstandY;
	}

	/// <summary>
	/// Returns the 1-based place in the freshly computed ranking, or 0 if the club is not in it.
	/// </summary>
	public int GetTabellenplatz(Verein pMannschaft)
	{
		int Nummer = 0;
		int index = 0;
		int anzahl = 0;
		ObTeilnehmer(pMannschaft, ref Nummer);
		Liga_H.CalcRangfolge(m_Mannschaften);
		anzahl = Liga_H.s_Rangfolge.GetSize();
		index = 0;
		while (index < anzahl)
		{
			if (Liga_H.s_Rangfolge.GetAt(index) == pMannschaft)
			{
				return index + 1;
			}
			index++;
		}
		return 0;
	}

	/// <summary>
	/// Gathers every squad player in the league. After the comparer sort, the stable LINQ sort
	/// orders by season goals, then assists, both descending, with the comparer's order breaking
	/// any remaining ties. The top 100 are kept.
	/// </summary>
	public void CalcTorjaeger(bool Preisverleihung = false)
	{
		m_TorjaegerListe.Clear();
		List<Spieler> list = new List<Spieler>();
		for (int i = 0; i < m_Mannschaften.Count; i++)
		{
			Verein verein = m_Mannschaften[i];
			for (int j = 0; j < verein.m_mannschaft.m_Kader.Count; j++)
			{
				Spieler item = verein.m_mannschaft.m_Kader[j];
				list.Add(item);
			}
		}
		SpielerSortWerte comparer = new SpielerSortWerte();
		// The comparer reads this static sort key, so it must be set before Sort.
		SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Saisontore;
		list.Sort(comparer);
		list = list.OrderByDescending((Spieler x) => x.stats.m_Saisontore).ThenByDescending((Spieler x) => x.stats.m_SaisonAssists).ToList();
		int anzahl = 100;
		if (list.Count <= 100)
		{
			anzahl = list.Count;
		}
		for (int k = 0; k < anzahl; k++)
		{
			// Only at award time does the first-placed player gain a top-scorer title. For a
			// user's player, the platform stat, the user score and the season history are updated
			// too.
			if (k == 0 && Preisverleihung)
			{
				list[k].stats.m_TorKoenig++;
				if (Game.istNutzerSpieler(list[k]))
				{
					Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.TorKoenig, list[k].stats.m_TorKoenig);
					Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(list[k]);
					if (nutzerFuerSpieler != null)
					{
						nutzerFuerSpieler.m_Score += SC_SettingScore.m_TorKoenig;
						nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.auszeichnung(0);
					}
				}
			}
			m_TorjaegerListe.Add(list[k]);
		}
	}

	/// <summary>
	/// Builds the same pool as CalcTorjaeger but sorts only with the comparer set to assists, then
	/// keeps the top 100.
	/// </summary>
	public void CalcAssists(bool Preisverleihung = false)
	{
		m_AssistsListe.Clear();
		List<Spieler> list = new List<Spieler>();
		for (int i = 0; i < m_Mannschaften.Count; i++)
		{
			Verein verein = m_Mannschaften[i];
			for (int j = 0; j < verein.m_mannschaft.m_Kader.Count; j++)
			{
				Spieler item = verein.m_mannschaft.m_Kader[j];
				list.Add(item);
			}
		}
		SpielerSortWerte comparer = new SpielerSortWerte();
		SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Assists;
		list.Sort(comparer);
		int anzahl = 100;
		if (list.Count <= 100)
		{
			anzahl = list.Count;
		}
		for (int k = 0; k < anzahl; k++)
		{
			m_AssistsListe.Add(list[k]);
		}
	}

	/// <summary>
	/// Picks an eleven by main position: 1 keeper from position 0, 2 from position 1, 1 each from
	/// positions 2 and 3, 3 from position 4, and 3 from positions 5 to 8. The multi-player picks
	/// are limited to the group size. getStaerke is called on each player first, and its result is
	/// not used here.
	/// </summary>
	public void CalcAllstar(bool mitStateintrag)
	{
		m_Allstar.Clear();
		List<Spieler> torwarte = new List<Spieler>();
		List<Spieler> innenverteidiger = new List<Spieler>();
		List<Spieler> aussenverteidigerLinks = new List<Spieler>();
		List<Spieler> aussenverteidigerRechts = new List<Spieler>();
		List<Spieler> mittelfeld = new List<Spieler>();
		List<Spieler> stuermer = new List<Spieler>();
		for (int i = 0; i < m_Mannschaften.Count; i++)
		{
			Verein verein = m_Mannschaften[i];
			for (int j = 0; j < verein.m_mannschaft.m_Kader.Count; j++)
			{
				Spieler spieler = verein.m_mannschaft.m_Kader[j];
				spieler.getStaerke();
				if (spieler.m_HauptPosition == 0)
				{
					torwarte.Add(spieler);
				}
				if (spieler.m_HauptPosition == 1)
				{
					innenverteidiger.Add(spieler);
				}
				if (spieler.m_HauptPosition == 2)
				{
					aussenverteidigerLinks.Add(spieler);
				}
				if (spieler.m_HauptPosition == 3)
				{
					aussenverteidigerRechts.Add(spieler);
				}
				if (spieler.m_HauptPosition == 4)
				{
					mittelfeld.Add(spieler);
				}
				if (spieler.m_HauptPosition == 7 || spieler.m_HauptPosition == 8 || spieler.m_HauptPosition == 6 || spieler.m_HauptPosition == 5)
				{
					stuermer.Add(spieler);
				}
			}
		}
		m_Allstar.Add(Welt_H.GetAllstar(torwarte));
		int anzahl = 2;
		if (innenverteidiger.Count <= 2)
		{
			anzahl = innenverteidiger.Count;
		}
		m_Allstar.AddRange(Welt_H.GetAllstars(innenverteidiger, anzahl));
		m_Allstar.Add(Welt_H.GetAllstar(aussenverteidigerLinks));
		m_Allstar.Add(Welt_H.GetAllstar(aussenverteidigerRechts));
		anzahl = 3;
		if (mittelfeld.Count <= 3)
		{
			anzahl = mittelfeld.Count;
		}
		m_Allstar.AddRange(Welt_H.GetAllstars(mittelfeld, anzahl));
		anzahl = 3;
		if (stuermer.Count <= 3)
		{
			anzahl = stuermer.Count;
		}
		m_Allstar.AddRange(Welt_H.GetAllstars(stuermer, anzahl));
		// Without mitStateintrag, the list is only built; no counters, scores or history are
		// changed.
		if (!mitStateintrag)
		{
			return;
		}
		for (int k = 0; k < m_Allstar.Count; k++)
		{
			m_Allstar[k].stats.m_Allstar++;
			if (Game.istNutzerSpieler(m_Allstar[k]))
			{
				Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(m_Allstar[k]);
				if (nutzerFuerSpieler != null)
				{
					nutzerFuerSpieler.m_Score += SC_SettingScore.m_Allstar;
					nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.allstar(false);
				}
			}
		}
	}

	/// <summary>
	/// Selects the players for a statistic by GetPosEnum. Stats 2 and 7 to 13 (speed and the
	/// technical values in CalcStatistik) leave out players with enum value 0, stat 15 (strength)
	/// takes only those, and every other stat takes everyone.
	/// </summary>
	public static bool SpielerinStat(int Welche, Spieler pSpieler)
	{
		if ((Welche == 2 || (Welche > 6 && Welche < 14)) && (int)pSpieler.GetPosEnum() == 0)
		{
			return false;
		}
		if (Welche == 15 && (int)pSpieler.GetPosEnum() != 0)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Welche selects the sort key from 0 to 15. For any other value, the static key keeps whatever
	/// value it last had.
	/// </summary>
	public void CalcStatistik(int Welche)
	{
		m_Statistik.Clear();
		List<Spieler> list = new List<Spieler>();
		for (int i = 0; i < m_Mannschaften.Count; i++)
		{
			Verein verein = m_Mannschaften[i];
			for (int j = 0; j < verein.m_mannschaft.m_Kader.Count; j++)
			{
				Spieler spieler = verein.m_mannschaft.m_Kader[j];
				if (SpielerinStat(Welche, spieler))
				{
					list.Add(spieler);
				}
			}
		}
		SpielerSortWerte comparer = new SpielerSortWerte();
		if (Welche == 0)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Alter;
		}
		if (Welche == 1)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.ScorerPunkteLiga;
		}
		if (Welche == 2)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Schnelligkeit;
		}
		if (Welche == 3)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Notenschnitt;
		}
		if (Welche == 4)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Groesse;
		}
		if (Welche == 5)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Follower;
		}
		if (Welche == 6)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Prestige;
		}
		if (Welche == 7)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Kopfball;
		}
		if (Welche == 8)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Torinstinkt;
		}
		if (Welche == 9)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Zweikampf;
		}
		if (Welche == 10)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Schusstaerke;
		}
		if (Welche == 11)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Schusstechnik;
		}
		if (Welche == 12)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.FeistossStaerke;
		}
		if (Welche == 13)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.ElfmeterStaerke;
		}
		if (Welche == 14)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Marktwert;
		}
		if (Welche == 15)
		{
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Staerke;
		}
		list.Sort(comparer);
		List<Spieler> sortiert = list;
		// The average grade is re-sorted ascending, with strength descending as the tie-break. The
		// loop below drops players whose average is 6 or worse, so this list can hold fewer than
		// 100 players.
		if (Welche == 3)
		{
			sortiert = list.OrderBy((Spieler x) => x.stats.GetNotenschnitt()).ThenByDescending((Spieler x) => x.m_Staerke).ToList();
		}
		int anzahl = 100;
		if (sortiert.Count <= 100)
		{
			anzahl = sortiert.Count;
		}
		for (int k = 0; k < anzahl; k++)
		{
			if (Welche != 3 || sortiert[k].stats.GetNotenschnitt() < 6f)
			{
				m_Statistik.Add(sortiert[k]);
			}
		}
	}

	/// <summary>
	/// Ranks all squad players by strength and keeps Wieviele of them. The final order is m_Staerke
	/// descending, then average grade ascending. Players whose getStaerke is 0 or less are skipped,
	/// so fewer may be added. When the first-placed player is skipped, no player-of-the-year award
	/// is given.
	/// </summary>
	public void CalcTopSpieler(int Wieviele, bool Preisverleihung = false)
	{
		m_TopSpieler.Clear();
		List<Spieler> list = new List<Spieler>();
		for (int i = 0; i < m_Mannschaften.Count; i++)
		{
			Verein verein = m_Mannschaften[i];
			for (int j = 0; j < verein.m_mannschaft.m_Kader.Count; j++)
			{
				Spieler spieler = verein.m_mannschaft.m_Kader[j];
				spieler.getStaerke();
				list.Add(spieler);
			}
		}
		SpielerSortWerte comparer = new SpielerSortWerte();
		SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Staerke;
		list.Sort(comparer);
		int anzahl = Wieviele;
		if (list.Count <= Wieviele)
		{
			anzahl = list.Count;
		}
		else
		{
			// Trims the list to the requested size before re-sorting. anzahl keeps this size, so the
			// loop later cannot run past the list.
			list.RemoveRange(anzahl, list.Count - anzahl);
		}
		list.Sort(comparer);
		list = list.OrderByDescending((Spieler x) => x.m_Staerke).ThenBy((Spieler x) => x.stats.GetNotenschnitt()).ToList();
		for (int k = 0; k < anzahl; k++)
		{
			if (list[k].getStaerke() <= 0)
			{
				continue;
			}
			// The award is given only in the top league and only at award time.
			if (m_Rang == 1 && k == 0 && Preisverleihung)
			{
				list[k].stats.m_SpielerdesJahres++;
				if (Game.istNutzerSpieler(list[k]))
				{
					Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.SpielerdesJahres, list[k].stats.m_SpielerdesJahres);
					Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(list[k]);
					if (nutzerFuerSpieler != null)
					{
						nutzerFuerSpieler.m_Score += SC_SettingScore.m_SpielerdesJahres;
						nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.auszeichnung(4);
					}
				}
			}
			m_TopSpieler.Add(list[k]);
		}
	}

	/// <summary>
	/// Compares references. Nummer receives the 0-based index only when the club is found;
	/// otherwise it is left unchanged.
	/// </summary>
	public bool ObTeilnehmer(object pMannschaft, ref int Nummer)
	{
		int index = 0;
		int anzahl = 0;
		index = 0;
		anzahl = m_Mannschaften.GetSize();
		while (index < anzahl)
		{
			if (m_Mannschaften.GetAt(index) == pMannschaft)
			{
				Nummer = index;
				return true;
			}
			index++;
		}
		return false;
	}

	/// <summary>
	/// An integer mean that truncates; budgets of 100 and 101 give 100. An empty league gives 0.
	/// </summary>
	public int GetEtatDurchschnitt()
	{
		int index = 0;
		int anzahl = 0;
		int summe = 0;
		index = 0;
		summe = 0;
		anzahl = m_Mannschaften.GetSize();
		for (; index < anzahl; index++)
		{
			Verein verein = m_Mannschaften.GetAt(index);
			summe += verein.GetEtat();
		}
		if (anzahl == 0)
		{
			anzahl = 1;
		}
		return summe / anzahl;
	}

	/// <summary>
	/// For each human player, adds this league's fixtures for their club to their training
	/// calendar, so Spieltage must already be loaded.
	/// </summary>
	public IEnumerator LoadFill()
	{
		for (int i = 0; i < Game.MitspielerAnzahl; i++)
		{
			FillSpielTermine(Game.nutzer[i].m_SpielVerein, Game.nutzer[i].m_TrainingsSpieler.m_mannschaftsKalender);
		}
		yield return null;
	}

	/// <summary>
	/// First runs each club's season end, then writes the final order into m_TabellenplatzAlt as
	/// 1-based list positions. Null ranking entries are logged and skipped, so the stored table can
	/// end up shorter than the club list. SaisonendeStatsSchreiben receives the 0-based place.
	/// </summary>
	public IEnumerator Saisonende()
	{
		int i = 0;
		for (int maxSchritte = m_Mannschaften.GetSize(); i < maxSchritte; i++)
		{
			Verein verein = m_Mannschaften.GetAt(i);
			yield return verein.Saisonende();
		}
		Liga_H.CalcRangfolge(m_Mannschaften);
		m_TabellenplatzAlt.Clear();
		for (int i2 = 0; i2 < Liga_H.s_Rangfolge.Count; i2++)
		{
			Verein verein2 = Liga_H.s_Rangfolge.GetAt(i2);
			if (verein2 != null)
			{
				int position = Liga_H.getArrayPos(this, verein2);
				m_TabellenplatzAlt.Add((byte)(position + 1));
				verein2.SaisonendeStatsSchreiben(i2);
			}
			else
			{
				Debug.Log("<color=red>Verein an Position " + i2 + " nicht gefunden</color>");
			}
		}
		yield return null;
	}

	/// <summary>
	/// The order is: clear the playoffs, rebuild the training days, run each club's season start,
	/// reset to matchday 1, and then, outside tournament mode, build the fixtures.
	/// </summary>
	public void Saisonstart(bool Spielbeginn)
	{
		if (m_Playoffs.GetSize() > 0)
		{
			m_Playoffs.RemoveAll((Pokal _) => true);
		}
		JahrestrainingLiga();
		Spieltagemischen();
		int index = 0;
		int size = m_Mannschaften.GetSize();
		for (index = 0; index < size; index++)
		{
			m_Mannschaften.GetAt(index).Saisonstart(Spielbeginn);
		}
		m_aktSpieltag = 1;
		if (!Game.IstTurnier())
		{
			LigaSpielplan();
		}
	}

	/// <summary>
	/// Creates one matchday for each league day, numbered from 1 in m_Runde and filled by 0-based
	/// index. The matchdays are then placed in the world calendar.
	/// </summary>
	public void LigaSpielplan()
	{
		Spieltage.Clear();
		int spieltageAnzahl = GetSpieltageAnzahl(true, false, false);
		for (int i = 0; i < spieltageAnzahl; i++)
		{
			LigaSpieltag ligaSpieltag = new LigaSpieltag(this);
			ligaSpieltag.m_Runde = i + 1;
			ligaSpieltag.Fuellen(i);
			Spieltage.Add(ligaSpieltag);
		}
		AddSpieltoKalender(spieltageAnzahl);
	}

	public void AddSpieltoKalender(int SpieltagAnzahl)
	{
		Main.instance.GetSpielewelt().weltKalender.FillLigaSpiele(SpieltagAnzahl, this);
		// Runs after the calendar has assigned dates, so each matchday can order its games by
		// date.
		SortSpieltag();
	}

	public void SortSpieltag()
	{
		if (Spieltage.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < Spieltage.Count; i++)
		{
			Spieltage[i].SortSpieltagDate();
		}
	}

	/// <summary>
	/// With m_aktSpieltag at 3, this returns index 1, GetPrevSpieltag returns index 2 and
	/// GetCurrentSpieltag returns index 3. Out-of-range indices return null.
	/// </summary>
	public LigaSpieltag GetPrevPrevSpieltag()
	{
		if (Spieltage.Count > 0 && m_aktSpieltag - 2 >= 0)
		{
			if ((int)(m_aktSpieltag - 2) >= Spieltage.Count)
			{
				return null;
			}
			return Spieltage[m_aktSpieltag - 2];
		}
		return null;
	}

	public LigaSpieltag GetPrevSpieltag()
	{
		if (Spieltage.Count > 0 && m_aktSpieltag - 1 >= 0)
		{
			if ((int)(m_aktSpieltag - 1) >= Spieltage.Count)
			{
				return null;
			}
			return Spieltage[m_aktSpieltag - 1];
		}
		return null;
	}

	/// <summary>
	/// Returns the same index as GetPrevSpieltag; it gives null when m_aktSpieltag is 0 or larger
	/// than the list.
	/// </summary>
	public LigaSpieltag GetCurrentSpieltagBasisNull()
	{
		if (Spieltage.Count < m_aktSpieltag)
		{
			return null;
		}
		if (Spieltage.Count > 0 && m_aktSpieltag - 1 >= 0)
		{
			return Spieltage[m_aktSpieltag - 1];
		}
		return null;
	}

	/// <summary>
	/// Indexes with m_aktSpieltag directly, so it returns null once the value reaches the list
	/// length.
	/// </summary>
	public LigaSpieltag GetCurrentSpieltag()
	{
		if (m_aktSpieltag >= Spieltage.Count)
		{
			return null;
		}
		if (Spieltage.Count > 0)
		{
			return Spieltage[m_aktSpieltag];
		}
		return null;
	}

	/// <summary>
	/// Requires the matchday at index m_aktSpieltag-1 to exist. It is checked and the ranking is
	/// recomputed with trend before the counter moves. With 34 days, finishing at 34 moves to 35
	/// and also ends the regular season.
	/// </summary>
	public void SpieltagBeenden()
	{
		int spieltageAnzahl = GetSpieltageAnzahl(true, false, false);
		GetPrevSpieltag().CheckGespielt(mitUmstellen: false);
		Liga_H.CalcRangfolge(m_Mannschaften, Pokal: false, mitTendenz: true);
		if (m_aktSpieltag < spieltageAnzahl)
		{
			m_aktSpieltag++;
		}
		else
		{
			m_aktSpieltag++;
			RegulaereSaisonEnde();
		}
	}

	private void RegulaereSaisonEnde()
	{
		// A relegation is generated only when relegation-round participants are configured.
		if (m_Abs_RG_Teilnehmer > 0)
		{
			m_Nation.GenerateRelegation(this);
		}
	}

	/// <summary>
	/// Returns true only when the matchday at m_aktSpieltag-1 is missing or has no played games,
	/// the one before it exists, and its check returns 1.
	/// </summary>
	public bool SpieltagAnzeigen(bool mitUmstellen)
	{
		LigaSpieltag prevSpieltag = GetPrevSpieltag();
		if (prevSpieltag != null && !prevSpieltag.AlleSpieleNichtGespielt())
		{
			return false;
		}
		LigaSpieltag prevPrevSpieltag = GetPrevPrevSpieltag();
		if (prevPrevSpieltag == null)
		{
			return false;
		}
		int status = prevPrevSpieltag.CheckGespielt(mitUmstellen);
		if (status == 2)
		{
			return false;
		}
		if (status == 1)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// welcher is a 0-based index; apart from the non-empty test, no range check is made.
	/// </summary>
	public LigaSpieltag GetSpieltag(int welcher)
	{
		if (Spieltage.Count > 0)
		{
			return Spieltage[welcher];
		}
		return null;
	}

	public void FillSpielTermine(Verein checkVerein, MannschaftsKalender tempMannschaftsKalender)
	{
		foreach (LigaSpieltag spieltage in Spieltage)
		{
			spieltage.MannschaftstermineFuellen(checkVerein, tempMannschaftsKalender);
		}
	}

	/// <summary>
	/// Builds a rotation of the clubs that starts at a random index; with 5 clubs and start 2, the
	/// local order is 2,3,4,0,1. Fewer than two clubs, or a start of 0, end the method early.
	/// </summary>
	public void Spieltagemischen()
	{
		if (m_Mannschaften.Count < 2)
		{
			return;
		}
		List<Verein> list = new List<Verein>();
		list.RemoveAll((Verein _) => true);
		int startIndex = RandN.Int(m_Mannschaften.GetSize());
		Verein item = m_Mannschaften.GetAt(startIndex);
		int i = startIndex;
		list.Add(item);
		if (i < m_Mannschaften.GetSize())
		{
			i++;
			for (; i < m_Mannschaften.GetSize(); i++)
			{
				item = m_Mannschaften.GetAt(i);
				list.Add(item);
			}
		}
		i = 0;
		if (startIndex <= 0)
		{
			return;
		}
		for (; i < startIndex; i++)
		{
			item = m_Mannschaften.GetAt(i);
			list.Add(item);
		}
	}

	public Verein GetRandomVerein()
	{
		if (m_Mannschaften.Count > 0)
		{
			return m_Mannschaften[RandN.GetZufall(m_Mannschaften.Count - 1)];
		}
		// An empty league logs a message and returns null.
		Debug.Log("<color=red>Kein Vereinsangebot, Liga leer</color>");
		return null;
	}

	/// <summary>
	/// Returns the first club with a matching ID, or null.
	/// </summary>
	public Verein GetVereinMitID(ushort checkID)
	{
		foreach (Verein mannschaften in m_Mannschaften)
		{
			if (mannschaften.m_MannschaftsID == checkID)
			{
				return mannschaften;
			}
		}
		return null;
	}

	public void MannschaftsTrainingZuruecksetzen()
	{
		foreach (Verein mannschaften in m_Mannschaften)
		{
			// Only clubs for which Game.CheckVergeben is false get their trained flag reset.
			if (!Game.CheckVergeben(mannschaften))
			{
				mannschaften.m_mannschaft.hatTrainiert = false;
			}
		}
	}

	public void TagEnde()
	{
		foreach (Verein mannschaften in m_Mannschaften)
		{
			mannschaften.TagEnde();
		}
	}

	/// <summary>
	/// A club that has not trained today trains with this league's plan for the current calendar
	/// day, but only once that day is at or past montagsVerschiebung. A club that has already
	/// trained is only logged.
	/// </summary>
	public void MannschaftenTrainieren()
	{
		foreach (Verein mannschaften in m_Mannschaften)
		{
			if (!mannschaften.m_mannschaft.hatTrainiert)
			{
				if (Main.instance.GetSpielewelt().weltKalender.m_aktTag >= Main.instance.GetSpielewelt().weltKalender.montagsVerschiebung)
				{
					mannschaften.m_mannschaft.trainieren(m_TrainingsTage[Main.instance.GetSpielewelt().weltKalender.m_aktTag]);
				}
			}
			else
			{
				Debug.Log(mannschaften.m_Name + " trainiert nicht");
			}
		}
	}

	public void AltersWertVerfall()
	{
		foreach (Verein mannschaften in m_Mannschaften)
		{
			// Uses the same calendar-day gate as the training above.
			if (Main.instance.GetSpielewelt().weltKalender.m_aktTag >= Main.instance.GetSpielewelt().weltKalender.montagsVerschiebung)
			{
				mannschaften.m_mannschaft.AltersWertVerfall();
			}
		}
	}

	/// <summary>
	/// Creates a new training day for every calendar day. Mondays are cleared and filled without
	/// random units; every other day gets a random plan. The weekday number is compared with
	/// DayOfWeek.Monday (1), so GetWochentag must use the same numbering.
	/// </summary>
	public void JahrestrainingLiga(bool Saisonbeginn = false)
	{
		TrainingsTag trainingsTag = new TrainingsTag();
		for (int i = 0; i < Main.instance.GetSpielewelt().weltKalender.Jahrestag.Count; i++)
		{
			trainingsTag = new TrainingsTag();
			if (Main.instance.GetSpielewelt().weltKalender.Jahrestag[i].GetWochentag() == (int)System.DayOfWeek.Monday)
			{
				trainingsTag.TrainingstagBereinigen();
				trainingsTag.TrainingseinheitenAuffuellen();
			}
			else
			{
				planeTrainingstag(trainingsTag);
			}
			m_TrainingsTage[i] = trainingsTag;
		}
	}

	public void WochenAbschluss()
	{
	}

	/// <summary>
	/// Adds a random unit type from 1 to 23 (the upper bound of Next is exclusive). Each further
	/// unit, up to four in all, is added only if the previous one was and a roll from 0 to 9
	/// exceeds its threshold; a threshold of 6 gives a 3 in 10 chance. The day is then filled up.
	/// </summary>
	private void planeTrainingstag(TrainingsTag tempTrainingstag)
	{
		tempTrainingstag.TrainingstagBereinigen();
		int trainingsart = RandN.Randomizer.Next(1, 24);
		tempTrainingstag.AddTrainingseinheit((Trainingseinheit.TrainingsEinheitTyp)trainingsart);
		if (RandN.Randomizer.Next(0, 10) > SC_SettingTraining.wahrscheinlichkeitsGrenzeZweiteTrainingsEinheit)
		{
			trainingsart = RandN.Randomizer.Next(1, 24);
			tempTrainingstag.AddTrainingseinheit((Trainingseinheit.TrainingsEinheitTyp)trainingsart);
			if (RandN.Randomizer.Next(0, 10) > SC_SettingTraining.wahrscheinlichkeitsGrenzeDritteTrainingsEinheit)
			{
				trainingsart = RandN.Randomizer.Next(1, 24);
				tempTrainingstag.AddTrainingseinheit((Trainingseinheit.TrainingsEinheitTyp)trainingsart);
				if (RandN.Randomizer.Next(0, 10) > SC_SettingTraining.wahrscheinlichkeitsGrenzeVierteTrainingsEinheit)
				{
					trainingsart = RandN.Randomizer.Next(1, 24);
					tempTrainingstag.AddTrainingseinheit((Trainingseinheit.TrainingsEinheitTyp)trainingsart);
				}
			}
		}
		tempTrainingstag.TrainingseinheitenAuffuellen();
	}

	public void MonatBeginn()
	{
		for (int i = 0; i < m_Mannschaften.Count; i++)
		{
			m_Mannschaften[i].MonatBeginn();
		}
	}

	/// <summary>
	/// Null clubs are skipped. Welche from 0 to 7 sets the static sort key; any other value keeps
	/// the previous key. At most 100 clubs are kept.
	/// </summary>
	public void CalcMannschaftStatistik(int Welche)
	{
		m_TeamStatistik.Clear();
		List<Verein> list = new List<Verein>();
		for (int i = 0; i < m_Mannschaften.Count; i++)
		{
			Verein verein = m_Mannschaften[i];
			if (verein != null)
			{
				list.Add(verein);
			}
		}
		VereinSortWerte comparer = new VereinSortWerte();
		if (Welche == 0)
		{
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Staerke;
		}
		if (Welche == 1)
		{
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.AbwehrStaerke;
		}
		if (Welche == 2)
		{
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.MittelfeldStaerke;
		}
		if (Welche == 3)
		{
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.SturmStaerke;
		}
		if (Welche == 4)
		{
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.TorwartStaerke;
		}
		if (Welche == 5)
		{
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Alter;
		}
		if (Welche == 6)
		{
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Marktwert;
		}
		if (Welche == 7)
		{
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Follower;
		}
		list.Sort(comparer);
		int anzahl = 100;
		if (list.Count <= 100)
		{
			anzahl = list.Count;
		}
		for (int j = 0; j < anzahl; j++)
		{
			m_TeamStatistik.Add(list[j]);
		}
	}
}
