/*
 * Models one cup competition: its round structure (knockout rounds, legs, an optional group
 * phase), where its entrant slots come from, the matchdays it plays and statistics drawn from
 * entrant squads. Load reads and Save writes its fields in one fixed order; after loading,
 * LoadFill must run so FillVereine turns stored team IDs back into Verein objects. Each season
 * Validate normalises and checks the configuration, Saisonstart picks entrants by cup type and
 * builds the schedule, and SpieltagBeenden advances matchdays and opens each next round. After the
 * last matchday FillTeilnehmerAlt stores the final ranking, which other cups read when choosing
 * their entrants.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Pokal
{
	/// <summary>
	/// 1-based number of the matchday being played. Saisonstart sets it to 1, SpieltagBeenden adds
	/// one, and GetCurrentSpieltag reads Pokalpieltage[m_aktSpieltag - 1]. Reaching
	/// GetSpieltageAnzahl(m_Runden) + 1 makes SpieltagBeenden record the final ranking.
	/// </summary>
	public byte				    m_aktSpieltag;              // aktueller Spieltag
	/// <summary>
	/// The constructor sets 23; Load and Save carry it as a single byte.
	/// </summary>
	public byte				    m_maxKadergroesse;
	public string				m_Name;                     // Name Kontinent­/Länder­/Europacup
	/// <summary>
	/// Number of rounds, including a group-phase round. Round m_Runden is treated as the final by
	/// GetSpieltageAnzahl, GetTeilnehmer, IstEinEndspiel and GetRundenName.
	/// </summary>
	public byte					m_Runden = 5;				// Wie viele Runden
	/// <summary>
	/// Matchdays per knockout round, 1 or 2 legs. Knockout matchday positions are the round number
	/// times this value, so with 2 legs round 3 starts at 0-based matchday 4.
	/// </summary>
	public byte					m_Spielegg = 2;				// 1 Spiel pro Runde 2 hin und Rück.
	/// <summary>
	/// 1-based round that is played as a group phase, or 0 for none. That round uses league-style
	/// matchdays instead of m_Spielegg, which shifts the index of every later matchday.
	/// </summary>
	public byte					m_Gruppenphase = 0;			// In welche Runde beginnt Gruppenphase 0 keine
	/// <summary>
	/// The group phase holds m_Gruppenanzahl * m_Gruppenmannschaften teams; GetTeilnehmer and
	/// GruppenphaseValidate both start from this product.
	/// </summary>
	public byte					m_Gruppenanzahl = 1;
	public byte					m_Gruppenmannschaften = 4;	// Mannschaften in Gruppenphase
	/// <summary>
	/// Legs per group pairing. An even group of n teams takes (n - 1) * legs matchdays and an odd
	/// group takes n * legs, as computed in GetRundenSiegerTeams, VerteileRundenPunkte and
	/// GetRundevomGruppenSpieltag.
	/// </summary>
	public byte					m_Gruppenspielegg = 2;		// 1 Spiel pro Runde 2 hin und Rück.
	/// <summary>
	/// Holds a Pokaltyp value stored as a byte; the default 7 is PokalSuperCup. Nearly every method
	/// branches on it.
	/// </summary>
	public byte					m_Pokaltyp = 7;
	/// <summary>
	/// Only bit 7 (value 128) is read in this class. It adds one slot after the last running total
	/// in TeilnehmerFestlegen, and the selection routines fill that slot with the previous winner
	/// or the host. ErmittleTeilnehmerEuropa resets it to 0 for Europapokal.
	/// </summary>
	public byte					m_Attribute = 0;
	public bool					m_Aktiviert = false;		// ob der Pokal im Spiel ist oder nicht
	public string				m_Logo = "";				// Logo für Interface
	/// <summary>
	/// A nonzero value makes GetSpieltageAnzahl drop m_Spielegg - 1 matchdays from the semi-final
	/// round and twice that from the final round. Validate clears it when there are fewer than 2
	/// rounds.
	/// </summary>
	public byte					m_SpielPlatz3 = 0;			// Kleines Finale.
	/// <summary>
	/// Any value above 0 makes PokalValidate deactivate the cup before any other check runs.
	/// </summary>
	public byte					m_istInaktiv = 0;
	public byte					m_Sondermode = 0;
	public byte					m_QualiTyp = 0;
	public ushort				m_AuswechselMoeglichkeiten = 0;

	/// <summary>
	/// Entrant objects, index-aligned with m_TeilnehmerID and m_Herkunft. The index is the team
	/// number that TeamRunde and FillTeilnehmerAlt work with. Only the IDs are saved, so after a
	/// load this list stays empty until FillVereine rebuilds it.
	/// </summary>
	public List<Verein>			m_Teilnehmer = new List<Verein>();		// Teilnehmer des Pokals
	public List<ushort>			m_TeilnehmerID = new List<ushort>();    // Teilnehmer des Pokals
	/// <summary>
	/// Origin of each entrant slot, aligned with m_Teilnehmer. National cups store the league rank,
	/// or 0 for rest teams, earlier winners and generated teams. Continental cups store the
	/// nation's m_LandID.
	/// </summary>
	public List<byte>			m_Herkunft = new List<byte>();
	/// <summary>
	/// Final ranking of the last completed edition. Supercups, title awards and other cups' entrant
	/// selection treat index 0 as the winner. FillTeilnehmerAlt writes it after the final matchday,
	/// and FillTeilnehmerAltFirst seeds it when it is empty.
	/// </summary>
	public List<Verein>			m_TeilnehmerAlt = new List<Verein>();	// Teilnehmer der Vorrunde für die Auslosung
	public List<ushort>			m_TeilnehmerAltID = new List<ushort>(); // Teilnehmer der Vorrunde für die Auslosung
	/// <summary>
	/// Group-table columns. Each one is saved and loaded behind a single-byte count.
	/// </summary>
	public List<byte>			m_GrSiege = new List<byte>();
	public List<byte>			m_GrUnentschieden = new List<byte>();
	public List<byte>			m_GrNiederlagen = new List<byte>();
	public List<ushort>			m_GrTorVerhaeltnis = new List<ushort>();
	/// <summary>
	/// One TeamRunde for each round that has been prepared. Its Count is the current round
	/// (GetAktuelleRunde), so round r is stored at index r - 1.
	/// </summary>
	public List<TeamRunde>		m_RundenTeilnehmer = new List<TeamRunde>(); 
	/// <summary>
	/// Running totals of entrant slots per source. Source i supplies entry i minus entry i - 1
	/// slots (GetTeilnehmerAnzahl). Example {2, 6, 10}: source 0 gives 2, source 1 gives 4 and
	/// source 2 gives 4. TeilnehmerFestlegen keeps the list non-decreasing.
	/// </summary>
	public List<ushort>			m_Teilnehmerzahlen = new List<ushort>(); // Die Teilnehmerzahlen im Pokal
	/// <summary>
	/// One start round per entrant slot, each in 1..m_Runden. Its Count is the total entrant count
	/// (GetGesamtTeilnehmer), and GetStartTeams counts the entries that equal a given round.
	/// </summary>
	public List<byte>			m_Teilnehmerbeginn = new List<byte>();  // Runde wann die Verein beginnen
	/// <summary>
	/// For each round, the target European cup index plus 1 for forwarded teams, or 0 for none;
	/// GetWeiterTeams reads it. PokalValidate empties it for every type except Europapokal.
	/// </summary>
	public List<byte>			m_EPWeiterleitung = new List<byte>();   // welche Mannschaften weitergeleitet werden

	/// <summary>
	/// One PokalSpielTag per matchday, stored at index matchday - 1. PokalSpielplan creates
	/// GetSpieltageAnzahl(m_Runden) of them.
	/// </summary>
	public List<PokalSpielTag>	Pokalpieltage = new List<PokalSpielTag>();
	/// <summary>
	/// Owning nation of a national cup, used by GetSchiri. ErmittleTeilnehmerEuropa assigns this
	/// field for each ranked nation it processes, so afterwards it holds the last nation processed.
	/// </summary>
	public Nation				pNation;
	/// <summary>
	/// A value of 1 turns the final into a single match. GetSpieltageAnzahl then drops m_Spielegg -
	/// 1 matchdays, and VerteileRundenPunkte reads only one matchday for the final.
	/// </summary>
	public byte					m_EinEndspiel = 0;	// ein Spiel statt Hin/Rueck
	
	/// <summary>
	/// Statistic lists rebuilt by the Calc methods from all entrants' squads. Each holds at most
	/// 100 entries, and m_TopSpieler holds at most the requested count.
	/// </summary>
	public List<Spieler>		m_TorjaegerListe = new List<Spieler>();
	public List<Spieler>		m_AssistsListe = new List<Spieler>();
	public List<Spieler>		m_TopSpieler = new List<Spieler>();
	public List<Spieler>		m_Allstar = new List<Spieler>();
	public List<Spieler>		m_Statistik = new List<Spieler>();
	public List<Verein>			m_TeamStatistik = new List<Verein>();

	/// <summary>
	/// Sets the same defaults as the field initialisers, plus a squad limit of 23. dNation may be
	/// null for cups that have no owning nation.
	/// </summary>
	public Pokal(Nation dNation = null)
	{
		m_Attribute = 0;
		m_Name = "";
		m_Runden = 5;
		m_Spielegg = 2;
		m_Gruppenphase = 0;
		m_Gruppenanzahl = 1;
		m_Gruppenmannschaften = 4;
		m_Gruppenspielegg = 2;
		m_maxKadergroesse = 23;
		m_Pokaltyp = (byte)7;
		m_Aktiviert = false;
		m_Logo = "";
		m_SpielPlatz3 = 0;
		m_EinEndspiel = 0;
		m_istInaktiv = 0;
		m_Sondermode = 0;
		m_QualiTyp = 0;
		m_AuswechselMoeglichkeiten = 0;
		pNation = dNation;
	}

	/// <summary>
	/// Reads the fields in exactly the order Save writes them, so adding, removing or moving a
	/// field means changing both methods together. With ob_alles the progress state and the
	/// matchdays follow. Without it only the configuration is read, and the progress lists keep
	/// their current contents.
	/// </summary>
	public IEnumerator Load(bool ob_alles, int vers=0)
	{
		ushort anzahl = 0;
		m_Name = LoadClass.LadeString ("m_Name");
		// The stored name passes through both DBSprache replacement calls before use, and Save
		// later writes back m_Name as it is after them.
		DBSprache.ReplaceTurnierSprache (ref m_Name);
		DBSprache.ReplacePokalSprache (ref m_Name);
		m_Runden		= LoadClass.LadeByte ("m_Runden");
		m_Spielegg		= LoadClass.LadeByte ("m_Spielegg");
		m_Gruppenphase = LoadClass.LadeByte("m_Gruppenphase");
		m_Gruppenanzahl = LoadClass.LadeByte("m_Gruppenanzahl");
		m_Gruppenmannschaften = LoadClass.LadeByte("m_Gruppenmannschaften");
		m_Gruppenspielegg = LoadClass.LadeByte("m_Gruppenspielegg");
		m_Logo			= LoadClass.LadeString("m_Logo");
		m_SpielPlatz3	= LoadClass.LadeByte ("m_SpielPlatz3");
		m_EinEndspiel	= LoadClass.LadeByte ("m_EinEndspiel");
		m_istInaktiv	= LoadClass.LadeByte ("m_istInaktiv");
		m_Sondermode	= LoadClass.LadeByte ("m_Sondermode");
		m_QualiTyp		= LoadClass.LadeByte ("m_QualiTyp");
        m_AuswechselMoeglichkeiten = LoadClass.LadeUShort("m_AuswechselMoeglichkeiten", true);

        // Each list is preceded by its ushort count, matching the counts that SaveByteAnzahlLang
        // records in Save.
        anzahl			= LoadClass.LadeUShort ("TeilnehmerAnzahlen:", true);
		for (int i = 0; i < anzahl; i++) 
		{
			m_Teilnehmerzahlen.Add( LoadClass.LadeUShort ("m_Teilnehmerzahlen " + i, true));
		}

		anzahl			= LoadClass.LadeUShort ("m_TeilnehmerbeginnAnzahlen:", true);
		for (int i = 0; i < anzahl; i++) 
		{
			m_Teilnehmerbeginn.Add( LoadClass.LadeByte ("m_Teilnehmerbeginn " + i));
		}

		// m_Pokaltyp and m_Attribute sit between the list blocks in the stream, not with the other
		// scalars, because Save writes them at this point.
		m_Pokaltyp = (byte)LoadClass.LadeByte ("m_Pokaltyp");
		m_Attribute = (byte)LoadClass.LadeByte ("m_Attribute");

		anzahl			= LoadClass.LadeUShort ("m_EPWeiterleitungAnzahlen:", true);
		for (int i = 0; i < anzahl; i++) 
		{
			m_EPWeiterleitung.Add( LoadClass.LadeByte ("m_EPWeiterleitung" + i));
		}
		m_maxKadergroesse = LoadClass.LadeByte ("m_maxKadergroesse");
		if (ob_alles) 
		{
			// der Spielstand ob aktiv , Teilnehmer , Tabelle, Teilnehmer Runde ist hier geladen
			yield return LoadSpielstand (vers);
			// Must come after LoadSpielstand, because Save writes the progress block before the
			// matchdays.
			yield return LoadSpieltage (ob_alles, vers);
		}

		yield return true;
	}

	/// <summary>
	/// Replaces all matchdays. The count is a single byte, matching SaveByteAnzahl in
	/// SaveSpieltage. Each PokalSpielTag is created with this cup as its owner before its own Load
	/// runs.
	/// </summary>
	IEnumerator LoadSpieltage(bool ob_alles, int vers = 0)
	{
		Pokalpieltage.Clear ();

		byte zeile_anzahl = LoadClass.LadeByte ("");
		for(int i=0; i < zeile_anzahl; i++)
		{
			PokalSpielTag nespieltag = new PokalSpielTag (this);

			yield return nespieltag.Load (vers);
			Pokalpieltage.Add (nespieltag);
		}

		yield return true;
	}

	/// <summary>
	/// Writes the configuration and the entrant names to the debug log; it only reads state.
	/// </summary>
	public void DebugPrintPokal()
	{
		Deb.Log("Pokal " + m_Name + " geladen");
		Deb.Log("Pokaltyp " + Pokal_H.PokaltypString(m_Pokaltyp));
        Deb.Log("m_Runden " + m_Runden);
        Deb.Log("m_Spielegg " + m_Spielegg);
		Deb.Log("m_SpielPlatz3 " + m_SpielPlatz3);
        Deb.Log("m_EinEndspiel " + m_EinEndspiel);
        Deb.Log("m_istInaktiv " + m_istInaktiv);
        Deb.Log("m_Sondermode " + m_Sondermode);
        Deb.Log("m_maxKadergroesse " + m_maxKadergroesse);
        Deb.Log("m_Attribute " + m_Attribute);
		Deb.Log ("m_AuswechselMoeglichkeiten " + m_AuswechselMoeglichkeiten);

		Deb.Log("Teilnehmerzahlen Groesse " + m_Teilnehmerzahlen.Count);
		Deb.Log("m_Gruppenphase "+m_Gruppenphase);
		Deb.Log("m_Gruppenspielegg "+m_Gruppenspielegg);
		Deb.Log("m_Gruppenanzahl "+m_Gruppenanzahl);
		Deb.Log("m_Gruppenmannschaften "+m_Gruppenmannschaften);

		for (int i = 0; i < m_Teilnehmerzahlen.Count; i++) {
			Deb.Log("m_Teilnehmerzahlen "+i+" "+GetTeilnehmerAnzahl(i));
		}

		for (int i = 0; i < m_Teilnehmerbeginn.Count; i++) {
			Deb.Log("m_Teilnehmerbeginn "+i+" "+m_Teilnehmerbeginn[i]);
		}
		Deb.Log("------------Teilnehmer alt--------------------");
		if (m_TeilnehmerAlt.Count > 0)
		{
			for (int i = 0; i < m_TeilnehmerAlt.Count; i++)
			{
				Deb.Log(""+i + " " + m_TeilnehmerAlt[i].GetNamen());
			}
		}
		Deb.Log("------------Teilnehmer neu--------------------");
		if (m_Teilnehmer.Count > 0)
		{
			for (int i = 0; i < m_Teilnehmer.Count; i++)
			{
				Deb.Log("" + i + " " + m_Teilnehmer[i].GetNamen());
			}
		}
	}

	/// <summary>
	/// Restores progress in the order SaveSpielstand writes it: active flag, current matchday,
	/// entrant IDs, previous-ranking IDs, one TeamRunde per played round, origins, then the group
	/// table. Only IDs are read here, so m_Teilnehmer and m_TeilnehmerAlt stay empty until
	/// FillVereine runs.
	/// </summary>
	IEnumerator LoadSpielstand(int vers=0)
	{
		byte ob_aktiv = LoadClass.LadeByte ("m_Aktiviert");
		// Any nonzero byte counts as active.
		m_Aktiviert = Convert.ToBoolean(ob_aktiv);

		m_aktSpieltag = (byte)LoadClass.LadeByte ("m_aktSpieltag");
		ushort ID = 0;

		m_Teilnehmer.Clear ();
		m_TeilnehmerID.Clear ();

		int anzahllang2 = (int)LoadClass.LadeUShort ("Teilnehmer ID Cpimt:", true);
		for (int i = 0; i < anzahllang2; i++)
		{
			ID = (ushort)LoadClass.LadeUShort ("Teilnehmer ID", true);
			m_TeilnehmerID.Add (ID);
		}

		m_TeilnehmerAlt.Clear ();
		m_TeilnehmerAltID.Clear ();

		anzahllang2 = (int)LoadClass.LadeUShort ("m_TeilnehmerAlt:", true);
		for (int i = 0; i < anzahllang2; i++)
		{
			m_TeilnehmerAltID.Add (LoadClass.LadeUShort ("m_TeilnehmerAlt ID", true));
		}

		m_RundenTeilnehmer.Clear ();
		anzahllang2 = LoadClass.LadeUShort ("m_RundenTeilnehmer:", true);
		for (int i = 0; i < anzahllang2; i++) 
		{
			TeamRunde Runde = new TeamRunde ();
			yield return Runde.Load (vers);
			m_RundenTeilnehmer.Add (Runde);
		}

		anzahllang2 = LoadClass.LadeUShort ("m_Herkunft:", true);
		// The list is sized first so the loop can assign each entry by index.
		m_Herkunft.SetSize (anzahllang2, (byte)0);
		for (int i = 0; i < anzahllang2; i++) 
		{
			m_Herkunft[i] = (byte)LoadClass.LadeByte ("m_Herkunft");
		}

		// Read last, matching the call to SaveTabelle at the end of SaveSpielstand.
		yield return LoadTabelle ();

		yield return null;
	}

	/// <summary>
	/// Turns the loaded IDs into Verein objects through Welt_Search, then lets each TeamRunde
	/// resolve its teams against the rebuilt list. It must run after LoadSpielstand and before any
	/// round logic. A zero entrant ID is logged and adds no entry, and zero IDs in the previous
	/// ranking are skipped without a log.
	/// </summary>
	public IEnumerator FillVereine()
	{
		m_Teilnehmer.Clear ();
		Verein pMannschaft;
		for (int i = 0; i < m_TeilnehmerID.Count; i++) {
			ushort xxx = (ushort)m_TeilnehmerID [i];
			if (xxx != 0) {
				pMannschaft = Welt_Search.getVereinMitUID (xxx);
				m_Teilnehmer.Add (pMannschaft);
			} else {
				Deb.Log ("BUG " + m_Name + " Herkunft " + m_Herkunft [i] + " i=" + i);
			}
		}

		m_TeilnehmerAlt.Clear ();

		for (int i = 0; i < m_TeilnehmerAltID.Count; i++) 
		{
			if (m_TeilnehmerAltID [i] > 0) {
				ushort ti = (ushort)m_TeilnehmerAltID [i];
				pMannschaft = Welt_Search.getVereinMitUID (ti);
				m_TeilnehmerAlt.Add (pMannschaft);
			}
		}

		// Runs only after both lists are rebuilt, because TeamRunde.FillTeams reads this cup's
		// entrants.
		for (int i = 0; i < m_RundenTeilnehmer.Count; i++) {
			yield return m_RundenTeilnehmer[i].FillTeams(this);
		}

		yield return null;
	}

	/// <summary>
	/// Reads the four group-table columns, each behind a byte count, in the same order SaveTabelle
	/// writes them.
	/// </summary>
	public IEnumerator LoadTabelle()
	{
		byte anzahl;

		anzahl = LoadClass.LadeByte("");
		m_GrSiege.Clear ();
		for (int i = 0; i < anzahl; i++) 
		{
			m_GrSiege.Add (LoadClass.LadeByte ("m_GrSiege"));
		}

		anzahl = LoadClass.LadeByte("");
		m_GrUnentschieden.Clear ();
		for (int i = 0; i < anzahl; i++) 
		{
			m_GrUnentschieden.Add (LoadClass.LadeByte ("m_GrUnentschieden"));
		}

		anzahl = LoadClass.LadeByte("");
		m_GrNiederlagen.Clear ();
		for (int i = 0; i < anzahl; i++) 
		{
			m_GrNiederlagen.Add (LoadClass.LadeByte ("m_GrNiederlagen"));
		}

		anzahl = LoadClass.LadeByte("");
		m_GrTorVerhaeltnis.Clear ();
		for (int i = 0; i < anzahl; i++) 
		{
			m_GrTorVerhaeltnis.Add (LoadClass.LadeUShort ("m_GrTorVerhaeltnis", true));
		}

		yield return null;
	}

	/// <summary>
	/// Save Pokal
	/// </summary>
	public IEnumerator Save(bool ob_alles, int vers = 0)
	{
		// Writes in exactly the order Load reads. SaveByteAnzahlLang returns the count it records,
		// and each loop writes that many entries, so reader and writer use the same count.
		ushort anzahl = 0;
		LoadClass.SaveString (m_Name);
		LoadClass.SaveByte (m_Runden);
		LoadClass.SaveByte (m_Spielegg);
		LoadClass.SaveByte (m_Gruppenphase);
		LoadClass.SaveByte (m_Gruppenanzahl);
		LoadClass.SaveByte (m_Gruppenmannschaften);
		LoadClass.SaveByte (m_Gruppenspielegg);
		LoadClass.SaveString (m_Logo);
		LoadClass.SaveByte (m_SpielPlatz3);
		LoadClass.SaveByte (m_EinEndspiel);
		LoadClass.SaveByte (m_istInaktiv);
		LoadClass.SaveByte (m_Sondermode);
		LoadClass.SaveByte (m_QualiTyp);
		LoadClass.SaveUShort(m_AuswechselMoeglichkeiten);

		anzahl = LoadClass.SaveByteAnzahlLang (m_Teilnehmerzahlen.Count);
		for (int i = 0; i < anzahl; i++) 
		{
			LoadClass.SaveUShort (m_Teilnehmerzahlen [i]);
		}

		anzahl = LoadClass.SaveByteAnzahlLang (m_Teilnehmerbeginn.Count);
		for (int i = 0; i < anzahl; i++) 
		{
			LoadClass.SaveByte (m_Teilnehmerbeginn [i]);
		}

		LoadClass.SaveByte (m_Pokaltyp);
		LoadClass.SaveByte (m_Attribute);

		anzahl = LoadClass.SaveByteAnzahlLang (m_EPWeiterleitung.Count);
		for (int i = 0; i < anzahl; i++) 
		{
			LoadClass.SaveByte (m_EPWeiterleitung [i]);
		}

		LoadClass.SaveByte (m_maxKadergroesse);
		// SaveSpielstand and SaveSpieltage run synchronously inside this coroutine. The progress
		// block must come before the matchdays, as LoadSpielstand and LoadSpieltage expect.
		if (ob_alles) 
		{
			SaveSpielstand (vers);
			SaveSpieltage (ob_alles, vers);
		}

		yield return true;
	}

	/// <summary>
	/// Writes a one-byte matchday count and then each PokalSpielTag, in the form LoadSpieltage
	/// reads back.
	/// </summary>
	void SaveSpieltage(bool ob_alles, int vers = 0)
	{
		byte anzahl = LoadClass.SaveByteAnzahl (Pokalpieltage.Count);
		for (int i = 0; i < anzahl; i++)
		{
			Pokalpieltage [i].Save(vers);
        }
    }

	/// <summary>
	/// Mirrors LoadSpielstand field for field; the active flag is written as 0 or 1.
	/// </summary>
	void SaveSpielstand(int vers = 0)
	{
		byte ob_aktiv = Convert.ToByte (m_Aktiviert);
		LoadClass.SaveByte (ob_aktiv);
		LoadClass.SaveByte (m_aktSpieltag);
		ushort anzahl = LoadClass.SaveByteAnzahlLang (m_TeilnehmerID.Count);
		for (int i = 0; i < anzahl; i++) {
			LoadClass.SaveUShort (m_TeilnehmerID [i]);
		}

		anzahl = LoadClass.SaveByteAnzahlLang (m_TeilnehmerAltID.Count);
		for (int i = 0; i < anzahl; i++)
		{
			LoadClass.SaveUShort (m_TeilnehmerAltID [i]);
		}
		anzahl = LoadClass.SaveByteAnzahlLang (m_RundenTeilnehmer.Count);
		for(int i=0; i < anzahl; i++)
		{
			m_RundenTeilnehmer [i].Save (vers);
		}

		anzahl = LoadClass.SaveByteAnzahlLang (m_Herkunft.Count);
		for (int i = 0; i < anzahl; i++) 
		{
			LoadClass.SaveByte (m_Herkunft [i]);
		}

		SaveTabelle ();
	}

	/// <summary>
	/// Writes the four group-table columns, each behind a byte count, for LoadTabelle.
	/// </summary>
	public void SaveTabelle()
	{
		byte anzahl;

		anzahl = LoadClass.SaveByteAnzahl (m_GrSiege.GetSize());
		for (int i = 0; i < anzahl; i++) 
		{
			LoadClass.SaveByte (m_GrSiege [i]);
		}

		anzahl = LoadClass.SaveByteAnzahl (m_GrUnentschieden.GetSize ());
		for (int i = 0; i < anzahl; i++) 
		{
			LoadClass.SaveByte (m_GrUnentschieden [i]);
		}

		anzahl = LoadClass.SaveByteAnzahl (m_GrNiederlagen.GetSize ());
		for (int i = 0; i < anzahl; i++) 
		{
			LoadClass.SaveByte (m_GrNiederlagen [i]);
		}

		anzahl = LoadClass.SaveByteAnzahl (m_GrTorVerhaeltnis.GetSize ());
		for (int i = 0; i < anzahl; i++) 
		{
			LoadClass.SaveUShort (m_GrTorVerhaeltnis [i]);
		}
	}

    /// <summary>
    /// nach Sieger
    /// Gruppensieger
    /// 2. Platz 
    /// 3. Platz
    /// 4. Platz
    /// </summary>
    public void GetRundenSiegerTeams(int aktRunde, ref List<ushort> WeiterTeams)
    {
        // Appends, in match order, the team number of each pairing's winner for round aktRunde.
        // Pairings come from the round's first matchday, and TeamRunde picks the winner from both
        // sides. After the group phase, the first matchday is the group-phase length plus
        // (aktRunde - 2) * m_Spielegg: with groups of 4, 2 legs and m_Spielegg 2, round 3 starts
        // at index 6 + 2 = 8. Otherwise it is (aktRunde - 1) * m_Spielegg, so round 3 with two
        // legs uses index 4.
        TeamRunde teamRunde = m_RundenTeilnehmer[aktRunde-1];
		// es kann Freilose enthalten
		int spieltag=0;
		// Gruppenphase
		if (m_Gruppenphase != 0 && aktRunde > m_Gruppenphase) 
		{
			if (aktRunde == m_Gruppenphase) {
				Deb.LogFehler (m_Name + "Kommt nicht vor da kein Aufruf in Gruppenphase");
				return;
			}
			// aktSpieltag, der Beginn des Spieltags
			if (m_Gruppenmannschaften % 2 == 0) {
				spieltag = (m_Gruppenmannschaften - 1) * m_Gruppenspielegg;
			} else {
				spieltag = m_Gruppenmannschaften * m_Gruppenspielegg;
			}
			// Wo man sich befindet
			spieltag = spieltag + (aktRunde - 2) * m_Spielegg;


			for(int i=0; i < Pokalpieltage[spieltag].m_dSpiele.Count; i++)
			{
				PokalSpiel pSpiel = Pokalpieltage [spieltag].m_dSpiele [i];

				WeiterTeams.Add(teamRunde.GetRundenSiegerDarstellung(pSpiel.getHeimVerein(), pSpiel.getAuswaertsVerein()));
			}
			return;
		}

		// Plain knockout: round r starts at 0-based matchday (r - 1) * m_Spielegg.
		spieltag = (aktRunde-1)*m_Spielegg;
		for(int i=0; i < Pokalpieltage [spieltag].m_dSpiele.Count; i++)
		{
			PokalSpiel pSpiel = Pokalpieltage [spieltag].m_dSpiele [i];
			WeiterTeams.Add(teamRunde.GetRundenSiegerDarstellung(pSpiel.getHeimVerein(), pSpiel.getAuswaertsVerein()));
		}
	}

	/// <summary>
	/// True from round m_Runden onward, except for PokalSuperCup, the two qualification types and
	/// PokaldesPokals, which never report a final.
	/// </summary>
	public bool IstFinaleSpiel(int aktRunde)
	{
		if (m_Pokaltyp != (byte)Pokal.Pokaltyp.PokalSuperCup && m_Pokaltyp != (byte)Pokal.Pokaltyp.WMQualifikation
			&& m_Pokaltyp != (byte)Pokal.Pokaltyp.EMQualifikation && m_Pokaltyp != (byte)Pokal.Pokaltyp.PokaldesPokals &&
			aktRunde >= m_Runden)
			return true;
		return false;
	}

	/// <summary>
	/// True only for the last round, and only when m_EinEndspiel is 1.
	/// </summary>
	public bool IstEinEndspiel(int aktRunde)
	{
		if (m_EinEndspiel == 1 && aktRunde == m_Runden)
			return true;
		return false;
	}

	/// <summary>
	/// Rebuilds the tally of round aktRunde. It finds the round's first 0-based matchday and resets
	/// the TeamRunde. Then every match on the round's matchdays adds its result for each team in
	/// the round, with i passed as the team's position in that round.
	/// </summary>
	public void VerteileRundenPunkte(int aktRunde)
	{
		int aktSpielertag = (aktRunde-1) * m_Spielegg;
		int i;

		// A round after the group phase starts once the knockout rounds before the group phase and
		// the whole group phase are done. Example: group round 2, m_Spielegg 2, groups of 4, 2
		// legs, aktRunde 3. This gives (2 - 1) * 2 = 2, plus 3 * 2 = 6 for 8, plus (3 - 2 - 1) * 2
		// = 0, so matchday index 8. The group round itself keeps (aktRunde - 1) * m_Spielegg.
		if (m_Gruppenphase > 0 && m_Gruppenphase <= aktRunde) {
			if (m_Gruppenphase != aktRunde) {
				int tt = 0;
				tt = (m_Gruppenphase -1) * m_Spielegg;
				if (m_Gruppenmannschaften % 2 == 0) {
					tt = tt + ((m_Gruppenmannschaften-1) * m_Gruppenspielegg);
				} else {
					tt = tt + (m_Gruppenmannschaften * m_Gruppenspielegg);
				}

				aktSpielertag = tt + ((aktRunde - m_Gruppenphase-1)*m_Spielegg);
			}
		}

		// A round spans m_Spielegg matchdays; a single final spans only one.
		int abstand = m_Spielegg;
		if (IstEinEndspiel (aktRunde))
			abstand = 1;
		
		// A round that has no TeamRunde yet is only logged.
		if (aktRunde - 1 < m_RundenTeilnehmer.Count) {
			TeamRunde teamRunde = m_RundenTeilnehmer [aktRunde - 1];
			teamRunde.RundeNullstellen ();

			for(i = 0; i < teamRunde.dVerein.Count; i++)
			{
				Verein pVerein = teamRunde.dVerein[i];

				for(int j = aktSpielertag ; j < aktSpielertag + abstand; j++)
				{
					for (int q = 0; q < Pokalpieltage [j].m_dSpiele.Count; q++) {
						Pokalpieltage [j].m_dSpiele [q].GetVereinResult (pVerein, teamRunde, i);
					}
				}
			}
		}
		else
			Deb.LogFehler ("FEHLER "+m_Name + " " +aktRunde+" RundenTeiln."+m_RundenTeilnehmer.Count);
	}

	/// <summary>
	/// Appends the winners of round aktRunde to RTeilnehmer without clearing it first.
	/// VerteileRundenPunkte rebuilds the tallies first because GetRundenSiegerTeams reads them.
	/// </summary>
	public void GetRundenSieger(int aktRunde, ref List<ushort> RTeilnehmer)
	{
		if (aktRunde < 1) {
			Deb.LogFehler ("Kein Runden Sieger in erste Runde" + aktRunde);
			return;
		}
		int i, laenge;
		
		VerteileRundenPunkte (aktRunde);
		List<ushort> WeiterTeams = new List<ushort> ();

		GetRundenSiegerTeams (aktRunde, ref WeiterTeams);

		laenge = WeiterTeams.Count;
		for (i = 0; i < laenge; i++)
			RTeilnehmer.Add (WeiterTeams [i]);
	}

	/// <summary>
	/// Counts matchdays up to the last one that exists and holds matches. Trailing null or empty
	/// matchdays are dropped, and the first filled one found from the end stops the scan. Example:
	/// 6 matchdays with the last two empty give 4.
	/// </summary>
	public int GetSpieltageTerminiert(int bisRunde)
	{
		int spieltage = Pokalpieltage.Count;
		for (int i = spieltage; i > 0; i--) {
			if (Pokalpieltage [i - 1] == null) {
				spieltage--;
			} else if (Pokalpieltage [i - 1].m_dSpiele.Count <= 0) {
				spieltage--;
			}
			else {
				return spieltage;
			}
		}

		return spieltage;
	}

	/// <param name="bisRunde">bis Runde.</param>
	public int GetSpieltageAnzahl(int bisRunde)
	{
		// Cumulative matchday count through round bisRunde, or 0 outside 1..m_Runden. It starts
		// from bisRunde * m_Spielegg and, once the group round is reached, replaces one knockout
		// round with the group phase's league matchday count. It then trims single matches. With a
		// third-place match, the final round loses 2 * (m_Spielegg - 1) and the semi-final round
		// loses m_Spielegg - 1. A single final loses a further m_Spielegg - 1. Example: 5 rounds,
		// 2 legs, single final, no group phase: bisRunde 5 gives 10 - 1 = 9.
		if (bisRunde < 1 || bisRunde > m_Runden)
			return 0;
		int spieltage = bisRunde * m_Spielegg;
		if (m_Gruppenphase != 0 && m_Gruppenphase <= bisRunde)
		{
			spieltage = spieltage - m_Spielegg;
			spieltage = spieltage + Liga_H.LigaGetSpieltage(m_Gruppenmannschaften, m_Gruppenspielegg);
		}
		// nur wenn hin und Rueckspiel notwendig.
		if (m_SpielPlatz3 != 0) 
		{
			if (bisRunde == m_Runden)
				spieltage = spieltage - (((m_Spielegg - 1) << 1));
			else if (bisRunde == m_Runden - 1) {
				spieltage -= m_Spielegg - 1;
			}
		}
		if (m_EinEndspiel > 0 && bisRunde >= m_Runden && m_Spielegg > 1)
			spieltage -= m_Spielegg-1;
		return spieltage;
	}

	public void Starteinstellungen()
	{
	}

	/// <summary>
	/// true deaktiviert !
	/// </summary>
	/// <returns>The validate runden.</returns>
	/// <param name="dPokaltyp">D pokaltyp.</param>
	public bool PokalValidateRunden(int dPokaltyp, Nation pNat, Kontinent pKonti)
	{
		// Returns true, meaning too many matchdays, and deactivates the cup when the total
		// matchday count exceeds its type's limit. The limits are Landespokal 8, LigaPokal 6,
		// NationalerCup and KontinentalSuperCup 2, PokalSuperCup 4, Europapokal 18 and ClubWM 3.
		// Every failing type except Landespokal also has m_Runden reset to a fixed count. Types
		// not listed always pass.
		switch (dPokaltyp) 
		{
		case 3:
			if (GetSpieltageAnzahl (m_Runden) > 8) {
				m_Aktiviert = false;
				return true;
			}
			break;
        case 17: // LigaPokal
			if (GetSpieltageAnzahl (m_Runden) > 6) {
				m_Aktiviert = false;
				m_Runden = 5;
				return true;
			}
			break;
		case 4:
			if (GetSpieltageAnzahl (m_Runden) > 2) {
				m_Aktiviert = false;
				m_Runden = 2;
				return true;
			}
			break;
		case 7:		// Supercup
			if (GetSpieltageAnzahl (m_Runden) > 4) {
				m_Aktiviert = false;
				m_Runden = 2;
				return true;
			}
			break;
		case 1:
			if (GetSpieltageAnzahl (m_Runden) > 18) {
				m_Aktiviert = false;
				m_Runden = 2;
				return true;
			}
			break;
		case 2:
			if (GetSpieltageAnzahl (m_Runden) > 2) {
				m_Aktiviert = false;
				m_Runden = 2;
				return true;
			}
			break;
		case 13:
			if (GetSpieltageAnzahl (m_Runden) > 3) {
				m_Aktiviert = false;
				m_Runden = 3;
				return true;
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// Validates the pokal
	/// </summary>
	/// <returns>The pokal.</returns>
	/// <param name="dPokaltyp">D pokaltyp.</param>
	public bool PokalValidate(int dPokaltyp, Nation pNat, Kontinent pKonti)
	{
		// Returns true when the cup cannot run with the current world, clearing m_Aktiviert in
		// most branches. Landespokal, LigaPokal and NationalerCup need a non-passive nation, and
		// no league may be asked for more teams than it has both now and by configuration.
		// Continental tournaments and qualifiers need no more slots than the continent has
		// nations. WM and ClubWM may not exceed all nations worldwide, and Olympiade may not
		// exceed the last WM ranking. PokaldesPokals and LaenderSuperCup return true here.
		int i = 0;
		int Anfang = 0;
		int teiln = 0;
		bool Fehler = false;

		// Forward targets only apply to Europapokal, so every other type drops them first.
		if (dPokaltyp != 1) {
			m_EPWeiterleitung.RemoveAll ();
		}

		if (m_istInaktiv > 0) {
			m_Aktiviert = false;
			Fehler = true;
			return Fehler;
		}
		Welt world = Main.instance.GetSpielewelt ();
		Liga gr = null;

		switch (dPokaltyp) {
		case (byte)Pokal.Pokaltyp.PokaldesPokals:
		case (byte)Pokal.Pokaltyp.LaenderSuperCup:
			Fehler = true;
			break;
		case (byte)Pokal.Pokaltyp.Europapokal:
			break;
		case (byte)Pokal.Pokaltyp.KontinentalSuperCup:
			Anfang = pKonti.m_Europapokale.Count;
			for (i = 0; i < Anfang; i++) {
				// Fails when European cup i is inactive while the running total at index i is
				// nonzero. m_Teilnehmerzahlen therefore needs at least one entry per European cup.
				if (!pKonti.m_Europapokale [i].GetAktivStatus () && m_Teilnehmerzahlen [i] != 0) {
					m_Aktiviert = false;
					Fehler = true;
					return Fehler;
				}
			}
			break;
		case (byte)Pokal.Pokaltyp.Landespokal:
		case (byte)Pokal.Pokaltyp.LigaPokal:
			if (pNat.GetObPassiv ()) {
				m_Aktiviert = false;
				Fehler = true;
				return Fehler;
			}
			Anfang = pNat.m_Ligen.Count;
			for (i = 0; i < Anfang; i++) {
				gr = pNat.m_Ligen [i];
				// League i supplies entry i + 1 minus entry i, because entry 0 counts the
				// rest-team slots. Example {8, 26, 44}: the first league supplies 18. It fails
				// only when that exceeds both the current team list and the configured team count.
				teiln = m_Teilnehmerzahlen [i + 1] - m_Teilnehmerzahlen [i];
				if (teiln > gr.m_Mannschaften.Count && teiln > gr.m_AnzahlMannschaften) {
					m_Aktiviert = false;
					Fehler = true;
					return Fehler;
				}
			}
			break;
		case (byte)Pokal.Pokaltyp.NationalerCup:
			if (pNat.GetObPassiv ()) {
				m_Aktiviert = false;
				Fehler = true;
				return Fehler;
			}
			Anfang = pNat.m_Ligen.Count;
			for (i = 0; i < Anfang; i++) {
				gr = pNat.m_Ligen [i];
				teiln = m_Teilnehmerzahlen [i + 1] - m_Teilnehmerzahlen [i];
				if (teiln > gr.m_Mannschaften.Count && teiln > gr.m_AnzahlMannschaften) {
					m_Aktiviert = false;
					Fehler = true;
					return Fehler;
				}
			}
			break;
		case (byte)Pokal.Pokaltyp.Kontinentalmeisterschaft:
		case (byte)Pokal.Pokaltyp.KontinentalCup:
			teiln = m_Teilnehmerbeginn.Count;
			if (teiln > pKonti.m_Nationen.Count) {
				m_Aktiviert = false;
				Fehler = true;
				return Fehler;
			}
			break;
		case (byte)Pokal.Pokaltyp.EMQualifikation:
		case (byte)Pokal.Pokaltyp.WMQualifikation:
			teiln = m_Teilnehmerbeginn.Count;
			if (teiln > pKonti.m_Nationen.Count) {
				m_Aktiviert = false;
				Fehler = true;
				return Fehler;
			}
			break;
		case (byte)Pokal.Pokaltyp.Weltmeisterschaft:
		case (byte)Pokal.Pokaltyp.ClubWM:
			teiln = m_Teilnehmerbeginn.Count;
			Anfang = world.m_Kontinente.Count;
			for (i = 0; i < Anfang; i++) {
				pKonti = world.m_Kontinente [i];
				// Subtracts every continent's nation count; any remainder above 0 means there are
				// more slots than nations worldwide.
				teiln -= pKonti.m_Nationen.Count;
			}
			if (teiln > 0) {
				m_Aktiviert = false;
				Fehler = true;
				return Fehler;
			}
			break;
		case (byte)Pokal.Pokaltyp.PokalSuperCup:
			// A PokalSuperCup needs a nation, and that nation must not be passive.
			if (pNat == null) {
				m_Aktiviert = false;
				Fehler = true;
				return Fehler;
			}
			if (pNat.GetObPassiv ()) {
				m_Aktiviert = false;
				Fehler = true;
				return Fehler;
			}
			break;
		case (byte)Pokal.Pokaltyp.Olympiade:
			teiln = m_Teilnehmerbeginn.Count;
			if (teiln > world.m_Weltmeisterschaft.m_TeilnehmerAlt.Count) {
				m_Aktiviert = false;
				Fehler = true;
				return Fehler;
			}
			break;
		}
		return Fehler;
	}

	/// <summary>
	/// Gruppenphasel die falsch gesetzt ist kommt true == ungültig
	/// </summary>
	/// <returns>The phasel Valoidate.</returns>
	/// <param name="pNat">P nat.</param>
	/// <param name="pKonti">P konti.</param>
	public bool GruppenphaseValidate( Nation pNat, Kontinent pKonti)
	{
		// Returns true, deactivating the cup, when the slot plan does not add up. tmpArray holds,
		// per round, the teams forwarded into this cup from other European cups. The first check
		// weighs every entrant by the round it enters and compares the sum with what round 1 or
		// the group phase needs. The second checks that the knockout rounds after the group phase
		// need no more teams than the group phase holds.
		List<ushort> tmpArray = new List<ushort> ();

		int i = 0;
		int qVon = 0;
		int qBis = 0;
		int quali = 0;
		int EPos = 0;
		bool Fehler = false;

		ListH.MakeList (tmpArray, m_Runden);
		for (i = 0 ; i < m_Runden; i++)
			tmpArray [i] = 0;

		// hier prüfen ob bei dieser Gruppenphase auch noch weitere Schritte kommen !
		if (m_Pokaltyp == (byte)Pokal.Pokaltyp.Europapokal) 
		{
			int OwnPos = 0;
			int PosMax = 0;
			int weiter = 0;
			Pokal pok = null;

			qVon = pKonti.m_Europapokale.Count;
			
			// Realen Platz in der Verteilung bestimmen
			for(EPos = 0; EPos < qVon; EPos++)
			{
				pok = pKonti.m_Europapokale[EPos];
				if (pok == this)
					OwnPos = EPos;
			}
			// For every other cup and each of its rounds, GetWeiterTeams gives how many teams it
			// forwards into this cup at OwnPos. That count is booked on an own round whose
			// cumulative matchday count exceeds that of the sending round. Setting i to 10 ends
			// the scan whenever m_Runden is 10 or less.
			for(EPos = 0; EPos < qVon; EPos++)
			{
				if (EPos != OwnPos) {
					pok = pKonti.m_Europapokale [EPos];
					for (qBis = 0; qBis < pok.m_Runden; qBis++) {
						weiter = pok.GetWeiterTeams (OwnPos, qBis + 1);
						if (weiter > 0) {
							PosMax = pok.GetSpieltageAnzahl (qBis + 1);
							for (i = 0;
							i < m_Runden;
							i++) {
								if (GetSpieltageAnzahl (i + 1) > PosMax) {
									tmpArray [i] = (ushort)weiter;
									i = 10;
								}
							}

						}
					}

				}
			}
				
		}

		// With a group phase, quali starts at groups * teams << (m_Gruppenphase - 1), and only
		// rounds up to the group phase are counted. Without one it starts at 2 to the power
		// m_Runden and counts all rounds.
		if (m_Gruppenphase > 0) {
			qVon = m_Gruppenanzahl * m_Gruppenmannschaften;
			int p = m_Gruppenphase-1;
			quali = qVon << p;
			qVon = m_Gruppenphase;

		} else {
			quali = 2 << (m_Runden-1);
			qVon = m_Runden;
		}

		// A team entering round i + 1 stands for 2^i round-1 places. Example without groups, 3
		// rounds: 8 - 4 for four round-1 entrants - (2 << 1) for two round-2 entrants = 0, which
		// is valid. Any nonzero remainder fails unless the type is exempt.
		for(i=0;i < qVon; i++)
			quali = quali - ((GetStartTeams(i+1)+tmpArray[i]) << i);

		if (quali != 0 && m_Pokaltyp != (byte)Pokal.Pokaltyp.EMQualifikation && 
			m_Pokaltyp != (byte)Pokal.Pokaltyp.WMQualifikation &&
			m_Pokaltyp != (byte)Pokal.Pokaltyp.PokaldesPokals &&
			m_Pokaltyp != (byte)Pokal.Pokaltyp.LaenderSuperCup) {
			m_Aktiviert = false;
			Fehler = true;
		}
		// Second check, for a group phase before the final. quali = 2^(m_Runden - m_Gruppenphase),
		// minus each later entrant count divided by its distance from the group round. The
		// remainder must come from the group phase, so it may not exceed
		// GetTeilnehmer(m_Gruppenphase). Example: 4 rounds, group round 2, no later entrants gives
		// 4.
		if (m_Gruppenphase > 0 && m_Gruppenphase < m_Runden) {
			
			quali = 2 << (m_Runden-(m_Gruppenphase + 1));
			qVon = m_Gruppenphase;
			qBis = m_Runden;

			for(i=qVon;i < qBis; i++)
				quali = quali - ((GetStartTeams(i+1) + tmpArray[i])/((i+1)-m_Gruppenphase));

			if (quali > GetTeilnehmer (m_Gruppenphase)) {
				m_Aktiviert = false;
				Fehler = true;
			}
		}

		return Fehler;
	}

	/// <summary>
	/// prüfen ob evntl. Auffüllungen notwendig sind.
	/// </summary>
	/// <param name="dPokaltyp">Pokaltyp.</param>
	/// <param name="pKonti">Kontinent.</param>
	/// <param name="pNat">Nation.</param>
	public void TeilnehmerFestlegen(int dPokaltyp, Kontinent pKonti, Nation pNat)
	{
		// Normalises the slot configuration before validation. teilneumax is the number of sources
		// per type. It is one per nation for Europapokal, one per league plus one for national
		// cups, and one more than the number of European cups for KontinentalSuperCup. It is one
		// per continent plus one for WM and ClubWM, 2 for the continental tournaments and 1 for
		// Olympiade. The remaining types keep their current count.
		int teilneumax = 0;
		int i = 0;
		int qAnz = 0;
		int road = 0;
		Welt world = Main.instance.GetSpielewelt();

		switch(dPokaltyp)
		{
		case (byte)Pokal.Pokaltyp.Europapokal:
			teilneumax = pKonti.m_Nationen.Count;
			break;
		case (byte)Pokal.Pokaltyp.KontinentalSuperCup:
			teilneumax = 1 + pKonti.m_Europapokale.Count;
			break;
		case (byte)Pokal.Pokaltyp.Landespokal:
		case (byte)Pokal.Pokaltyp.LigaPokal:
			teilneumax = 1 + pNat.m_Ligen.Count;
			break;
		case (byte)Pokal.Pokaltyp.NationalerCup:
			teilneumax = 1 + pNat.m_Ligen.Count;
			break;
		case (byte)Pokal.Pokaltyp.Kontinentalmeisterschaft:
		case (byte)Pokal.Pokaltyp.KontinentalCup:
			teilneumax = 2;
			break;
		case (byte)Pokal.Pokaltyp.Weltmeisterschaft:
		case (byte)Pokal.Pokaltyp.ClubWM:
			teilneumax = 1 + world.m_Kontinente.Count;
			break;
		case (byte)Pokal.Pokaltyp.Olympiade:
			teilneumax = 1;
			break;
		case (byte)Pokal.Pokaltyp.PokalSuperCup:
		case (byte)Pokal.Pokaltyp.PokaldesPokals:
		case (byte)Pokal.Pokaltyp.EMQualifikation:
		case (byte)Pokal.Pokaltyp.WMQualifikation:
		case (byte)Pokal.Pokaltyp.LaenderSuperCup:
			teilneumax = m_Teilnehmerzahlen.Count;
			break;
		}

		// The running totals are resized to the source count, except for KontinentalSuperCup,
		// whose list keeps its length.
		if (m_Teilnehmerzahlen.Count != teilneumax) {
			if (m_Pokaltyp != (byte)Pokal.Pokaltyp.KontinentalSuperCup)
				ListH.MakeList (m_Teilnehmerzahlen, teilneumax);
		}
		qAnz = m_Teilnehmerzahlen.Count;
		i = 0;
		road = 0;
		// Forces the totals to be non-decreasing, so every per-source difference is 0 or more.
		// Example: {4, 2, 9} becomes {4, 4, 9}.
		for (; i < qAnz; i++) {
			if (m_Teilnehmerzahlen [i] <= road)
				m_Teilnehmerzahlen [i] = (ushort)road;
			road = m_Teilnehmerzahlen [i];
		}
		qAnz = m_Teilnehmerzahlen.Count;
		if (qAnz > 0) {
			// One start round per slot: the last running total, plus one more slot when bit 7 of
			// m_Attribute is set. Example: a last total of 10 with the bit set gives 11 slots.
			qAnz = m_Teilnehmerzahlen [qAnz - 1] + ((m_Attribute >> 7) & 1);
			if (qAnz != m_Teilnehmerbeginn.Count)
				ListH.MakeList (m_Teilnehmerbeginn, qAnz);
		}
		qAnz = m_Teilnehmerbeginn.Count;
		i = 0;
		for (; i < qAnz; i++) {
			// Start rounds outside 1..m_Runden fall back to round 1.
			if (m_Teilnehmerbeginn [i] == 0 || m_Teilnehmerbeginn [i] > m_Runden) {
				m_Teilnehmerbeginn [i] = 1;
			}
		}
	}

	/// <summary>
	/// prüft evntl Fehler des Pokals
	/// </summary>
	/// <returns><c>true</c>, if validate was obed, <c>false</c> otherwise.</returns>
	/// <param name="pNat">P nat.</param>
	/// <param name="pKonti">P konti.</param>
	public bool Validate(Nation pNat, Kontinent pKonti)
	{
		// Prepares and checks the cup for a season, and returns whether it ends up active.
		// PokaldesPokals and LaenderSuperCup are activated without checks. For other types the
		// slot lists are normalised first (except for PokalSuperCup), because all three checks
		// read them. PokalValidate, GruppenphaseValidate and PokalValidateRunden then run in that
		// order. The first failure logs the cup with its nation and continent and returns
		// m_Aktiviert as that check left it.
		Welt world = Main.instance.GetSpielewelt();
		string ausgestring = "";
		byte dPokaltyp = m_Pokaltyp;
		// A third-place match needs at least two rounds.
		if (m_Runden < 2) {
			m_SpielPlatz3 = 0;
		}

		if (dPokaltyp == (byte)Pokal.Pokaltyp.PokaldesPokals || dPokaltyp == (byte)Pokal.Pokaltyp.LaenderSuperCup) {
			m_Aktiviert = true;
			return m_Aktiviert;
		}

		if (dPokaltyp != (byte)Pokal.Pokaltyp.PokalSuperCup) {
			TeilnehmerFestlegen (dPokaltyp, pKonti, pNat);
		}

		if (PokalValidate (dPokaltyp, pNat, pKonti)) {
			ausgestring = "Unegeultig Pokal " + dPokaltyp + " Name " + m_Name;
			if (pNat != null) {
				ausgestring = ausgestring + " Nation " + Welt_H.Nationalitaeten [pNat.m_LandID].m_Name;
			}
			if (pKonti != null) {
				ausgestring = ausgestring + " Kontinent " + pKonti.m_Name;
			}
			Deb.LogFehler (ausgestring);
			return m_Aktiviert;
		}

		if (GruppenphaseValidate (pNat, pKonti)) {
			ausgestring = "Unegeultig Gruppenphasel " + dPokaltyp + " Name " + m_Name;
			if (pNat != null) {
				ausgestring = ausgestring + " Nation " + Welt_H.Nationalitaeten [pNat.m_LandID].m_Name;
			}
			if (pKonti != null) {
				ausgestring = ausgestring + " Kontinent " + pKonti.m_Name;
			}
			Deb.LogFehler (ausgestring);
			return m_Aktiviert;
		}

		if (PokalValidateRunden (dPokaltyp, pNat, pKonti)) {
			ausgestring = "Unegeultig Pokal zu viel Spiele" + dPokaltyp + " Name " + m_Name;
			if (pNat != null) {
				ausgestring = ausgestring + " Nation " + Welt_H.Nationalitaeten [pNat.m_LandID].m_Name;
			}
			if (pKonti != null) {
				ausgestring = ausgestring + " Kontinent " + pKonti.m_Name;
			}
			Deb.LogFehler (ausgestring);
			return m_Aktiviert;
		}

		ausgestring = "Gueltiger Pokal" + dPokaltyp + " Name " + m_Name;
		if (pNat != null) {
			ausgestring = ausgestring + " Nation " + Welt_H.Nationalitaeten [pNat.m_LandID].m_Name;
		}
		if (pKonti != null) {
			ausgestring = ausgestring + " Kontinent " + pKonti.m_Name;
		}
		// Only a cup that passes every check is activated here.
		m_Aktiviert = true;
		return m_Aktiviert;
	}

	/// <summary>
	/// Number of slots from source Listenplatz, taken from the running totals; an index outside the
	/// list gives 0. Example {2, 6, 10}: index 0 gives 2, and index 2 gives 10 - 6 = 4.
	/// </summary>
	public int GetTeilnehmerAnzahl(int Listenplatz)
	{
		if (Listenplatz >= m_Teilnehmerzahlen.GetSize () || Listenplatz < 0)
			return 0;
		return (Listenplatz == 0) ? m_Teilnehmerzahlen.GetAt (0) : 
			(m_Teilnehmerzahlen.GetAt (Listenplatz) - m_Teilnehmerzahlen.GetAt (Listenplatz - 1));
	}

	/// <summary>
	/// Lösgt gef bei der WM einen Fehler
	/// </summary>
	/// <returns><c>true</c>, if validate was obed, <c>false</c> otherwise.</returns>
	private bool ErmittleTeilnehmerClubWM()
	{
		// Fills the ClubWM entrants from the first European cup of each continent, and returns
		// true only when one of those cups is null. The lists are cleared first, so entries are
		// appended rather than assigned by slot. Pass one takes each active cup's winner. If that
		// leaves fewer than GetGesamtTeilnehmer entries, pass two takes each cup's runner-up. When
		// a cup has no runner-up, pass two takes that cup's first entrant if it is not yet
		// present. Pass two returns as soon as the target is reached.
		int i = 0;
		int Gesamt = 0;
		Verein pMannschaft = Verein_H.leerMannschaft;
		Pokal pPokal;
		bool Fehler = false;
		Verein pBest = Verein_H.leerMannschaft;
		Welt world = Main.instance.GetSpielewelt();

		m_Teilnehmer.Clear ();
		m_TeilnehmerID.Clear ();
		i = 0;
		Gesamt = world.m_Kontinente.Count;
		int cnt = GetGesamtTeilnehmer();

		//Ermittel Teilnehmer der CLSiege der Kontinente
		i = 0;
		if (m_Teilnehmer.GetSize () < cnt) {
			for (; i < Gesamt; i++) {
				if (world.m_Kontinente[i].m_Europapokale.GetSize() > 0)
				{
					pPokal = world.m_Kontinente [i].m_Europapokale.GetAt (0);
					if (pPokal != null) {
						if (pPokal.m_Aktiviert && pPokal.m_TeilnehmerAlt.Count > 0) {
							pMannschaft = pPokal.m_TeilnehmerAlt [0];
							m_Teilnehmer.Add (pMannschaft);
							m_TeilnehmerID.Add (pMannschaft.m_MannschaftsID);
						}
					} else {
						Deb.LogFehler (m_Name + " Pokal ist null");
						Fehler = true;
					}
				}
			}
		}

		if (m_Teilnehmer.GetSize () < cnt) {
			Gesamt = world.m_Kontinente.Count;
			i = 0;
			for (; i < Gesamt; i++) {
				if (world.m_Kontinente[i].m_Europapokale.GetSize() > 0)
				{
					pPokal = world.m_Kontinente [i].m_Europapokale.GetAt (0);
					if (pPokal != null) {
						if (pPokal.m_Aktiviert) {
							if (pPokal.m_TeilnehmerAlt.Count > 1) {
								pMannschaft = pPokal.m_TeilnehmerAlt [1];
								m_Teilnehmer.Add (pMannschaft);
								m_TeilnehmerID.Add (pMannschaft.m_MannschaftsID);
								if (m_Teilnehmer.GetSize() >= cnt)
									return false;
							} else {
								//  EUpokal hat keinen 2. oder UEFA hat keinen Zweiten dann weiterleiten
								if (pPokal.m_Teilnehmer.Count > 0) {
									pBest = pPokal.m_Teilnehmer [0];
									int bestqual = 0;
									if (ObTeilnehmer (pBest, ref bestqual) == false) {
										m_Teilnehmer.Add (pBest);
										m_TeilnehmerID.Add (pBest.m_MannschaftsID);
										if (m_Teilnehmer.GetSize() >= cnt)
											return false;
									}
								}
							}
						}
					} else {
						Deb.LogFehler (m_Name + " Pokal ist null");
						Fehler = true;
					}
				}
			}
		}

		return Fehler;
	}

	/// <summary>
	/// Puts the nation's domestic cup winner into a European cup by swapping it for that nation's
	/// last-listed entrant. With two or more European cups, it only acts when this is the second
	/// cup, the nation's first national cup is active, and its winner plays in neither of the first
	/// two cups. With exactly one European cup, this must be that cup and the nation needs at least
	/// two entrants in it.
	/// </summary>
	void SetPokalsiegerinEuro(Kontinent pKontinent, Nation tNation)
	{
		Pokal PokalNeu = null;
		Pokal PokalAlt = null;
		List<Verein> EuroTeilnehmer = new List<Verein> ();
		Verein eVerein;
		int zahlen = 0;

		if (pKontinent.m_Europapokale.Count > 1) {
			PokalNeu = pKontinent.m_Europapokale.GetAt (1);

			if (PokalNeu == this) {
				// This branch reads tNation, while the single-cup branch reads the field pNation.
				// ErmittleTeilnehmerEuropa passes that field, so both name the same nation there.
				if (tNation.m_natPokale [0].m_Aktiviert)
					PokalAlt = tNation.m_natPokale [0];
				else
					return;

				if (PokalNeu.ObTeilnehmer (PokalAlt.m_TeilnehmerAlt [0], ref zahlen))
					return;

				if (pKontinent.m_Europapokale.GetAt (0).ObTeilnehmer (PokalAlt.m_TeilnehmerAlt [0], ref zahlen))
					return;

				PokalNeu.GetTeilnehmerListe (pNation, ref EuroTeilnehmer);
				if (EuroTeilnehmer.Count <= 0)
					return;

			} else
				return;
		} else if (pKontinent.m_Europapokale.Count > 0) {
			PokalNeu = pKontinent.m_Europapokale.GetAt (0);
			if (PokalNeu == this) {
				PokalAlt = pNation.m_natPokale [0];
			} else
				return;
			if (PokalNeu.ObTeilnehmer (PokalAlt.m_TeilnehmerAlt [0], ref zahlen))
				return;

			PokalNeu.GetTeilnehmerListe (pNation, ref EuroTeilnehmer);
			if (EuroTeilnehmer.Count <= 1)
				return;
		} else
			return;

		// The displaced team is the last of the nation's entrants in the order GetTeilnehmerListe
		// uses: all leagues first, then rest teams.
		eVerein = EuroTeilnehmer.GetAt (EuroTeilnehmer.Count - 1);
		ReplaceTeilnehmer (PokalNeu, eVerein, PokalAlt.m_TeilnehmerAlt [0]);
		// With a third European cup that is active and already holds teams of this nation, the
		// displaced team is parked in tReplaceVerein. The last cup's ErmittleTeilnehmerEuropa
		// later swaps it in.
		if (pKontinent.m_Europapokale.Count > 2) {
			if (pKontinent.m_Europapokale.Count > 2) {
				PokalNeu = pKontinent.m_Europapokale [2];
				EuroTeilnehmer.Clear ();
				if (PokalNeu.m_Aktiviert) {
					PokalNeu.GetTeilnehmerListe (pNation, ref EuroTeilnehmer);
					if (EuroTeilnehmer.Count <= 0)
						return;
					pNation.tReplaceVerein = eVerein;
				}
			}
		}
	}

	/// <summary>
	/// Overwrites the slot of ReplaceVerein in pPokal with PasteVerein, keeping m_Teilnehmer and
	/// m_TeilnehmerID aligned; m_Herkunft is left unchanged. ReplaceVerein must be an entrant of
	/// pPokal, because ArrayPosmitVerein returns -1 otherwise and the List indexer throws on that.
	/// </summary>
	void ReplaceTeilnehmer(Pokal pPokal, Verein ReplaceVerein, Verein PasteVerein)
	{
		int Geta = pPokal.ArrayPosmitVerein (ReplaceVerein);
		pPokal.m_Teilnehmer [Geta] = PasteVerein;
		pPokal.m_TeilnehmerID.SetAt (Geta, PasteVerein.m_MannschaftsID);
	}

	/// <returns><c>true</c>, if teilnehmer euro was obed, <c>false</c> otherwise.</returns>
	/// <param name="pKontinent">P kontinent.</param>
	private bool ErmittleTeilnehmerEuropa(Kontinent pKontinent)
	{
		// Fills the pre-sized slot lists for Europapokal and KontinentalSuperCup, and returns true
		// on failure. A Europapokal takes, for each position i of the continent's club ranking,
		// GetTeilnehmerAnzahl(i) teams of that nation. It skips the teams that earlier European
		// cups take from the same position. A KontinentalSuperCup takes, for each European cup i,
		// that many entries from the cup's previous ranking that are not yet present.
		int i = 0;
		int kCount = 0;
		int ll = 0;
		int ln = 0;
		int v = 0;
		int proQuali = 0;
		int proCnt = 0;
		int TeilnAnzahlQuali = 0;
		Pokal pPoka;
		bool Fehler = false;
		Verein pVerein = Verein_H.leerMannschaft;
		Welt world = Main.instance.GetSpielewelt();
		List<byte> Ranking = new List<byte> ();

		switch (m_Pokaltyp) {
		case ((byte)Pokal.Pokaltyp.Europapokal):
			// Ranking[v] counts the slots that earlier European cups take from ranking position v,
			// and serves as the starting offset into that nation's teams. Example: two earlier
			// cups taking 3 and 5 from position 0 give this cup an offset of 8 there.
			Ranking.SetSize (m_Teilnehmerzahlen.GetSize (), (byte)0);

			kCount = pKontinent.m_Europapokale.GetSize();
			m_Attribute = 0;	// attribut löschen
			for (i = 0; i < kCount; i++) {
				pPoka = pKontinent.m_Europapokale.GetAt (i);
				if (pPoka == this)
					break;
				for (v = 0; v < m_Teilnehmerzahlen.GetSize(); v++) {
					Ranking[v] += (byte)pPoka.GetTeilnehmerAnzahl (v);
				}
			}

			// The club ranking is recomputed before s_RankingVereinsteams is read.
			pKontinent.CalcRankingNationVereine ();
			kCount = m_Teilnehmerzahlen.GetSize();
			i = 0;
			ln = 0;
			for (; i < kCount; i++) {
				TeilnAnzahlQuali = GetTeilnehmerAnzahl (i);
				pNation = pKontinent.m_Nationen.GetAt (pKontinent.s_RankingVereinsteams.GetAt (i));

				// GetEPTeilnehmer writes TeilnAnzahlQuali teams, starting at offset Ranking[i],
				// into the slots from ln onward. A failure stops the fill and marks the cup for
				// deactivation.
				if (!pNation.GetEPTeilnehmer ((byte)Ranking [i], TeilnAnzahlQuali, ln, m_Teilnehmer, m_TeilnehmerID)) {
					Fehler = true;
					break;
				}
				// Herkunft auch noch einfügen
				v = ln;
				proQuali = v + TeilnAnzahlQuali;
				for (; v < proQuali; v++)
					m_Herkunft [v] = (byte)pNation.m_LandID;
				
				v = ln;
				// The offset moves past the teams just taken, so replacements come from further
				// down the nation's list.
				Ranking [i]+= (byte)TeilnAnzahlQuali;
				// A team already playing in another European cup is swapped for the nation's next
				// team. v-- checks the same slot again with the new team. Setting v to proQuali on a
				// failure ends the loop.
				for (; v < proQuali; v++) {
					if (pKontinent.ObEuropapokalTeilnehmer (m_Teilnehmer.GetAt (v), this)) {
						if (!pNation.GetEPTeilnehmer ((byte)Ranking [i], 1, v, m_Teilnehmer, m_TeilnehmerID)) {
							Fehler = true;
							v = proQuali;
						}
						Ranking [i]++;
						v--;
					}
				}

				// Runs once per nation, so a domestic cup winner can replace that nation's last
				// entrant.
				SetPokalsiegerinEuro (pKontinent, pNation);

				ln += (ushort)TeilnAnzahlQuali;
			}

			// Wenn UEFA Pokal sieger vorhanden dann evlt UEFA superpokal ranlassen
			if (pKontinent.m_Europapokale.Count > 2) {
				// Only the last of more than two European cups collects the parked teams. For each
				// nation with tReplaceVerein set, that team replaces the nation's last entrant
				// here, and the marker is cleared.
				if (pKontinent.m_Europapokale [pKontinent.m_Europapokale.Count - 1] == this) {
					kCount = m_Teilnehmerzahlen.GetSize();
					i = 0;
					for (; i < kCount; i++) {
						TeilnAnzahlQuali = GetTeilnehmerAnzahl (i);
						pNation = pKontinent.m_Nationen.GetAt (pKontinent.s_RankingVereinsteams.GetAt (i));
						if (pNation.tReplaceVerein != null) {
							List<Verein> EuroTeilnehmer = new List<Verein> ();
							GetTeilnehmerListe (pNation, ref EuroTeilnehmer);

							Verein eVerein;
							eVerein = EuroTeilnehmer.GetAt (EuroTeilnehmer.Count - 1);
							ReplaceTeilnehmer (this, eVerein, pNation.tReplaceVerein);
							pNation.tReplaceVerein = null;
						}
					}
				}
			}
			break;
		case ((byte)Pokal.Pokaltyp.KontinentalSuperCup):
			// With bit 7 set, the last slot goes to this cup's previous winner, with the winner's
			// nation as origin. Without a previous ranking the cup fails.
			if ((m_Attribute & 128) != 0)
			{
				// das letzte Element aus EL/CC wird mit Sieger Pokal getestet
				proCnt = m_Teilnehmer.GetSize() - 1;

				if (m_TeilnehmerAlt.GetSize () > 0) {
					pVerein = m_TeilnehmerAlt.GetAt (0);
					m_Teilnehmer.SetAt (proCnt, pVerein);
					m_TeilnehmerID.SetAt (proCnt, pVerein.m_MannschaftsID);
					uint dMID = world.GetMID(m_Teilnehmer.GetAt (proCnt));

					pNation = (Nation)world.GetFromMID (dMID, false, true, false);
					m_Herkunft [proCnt] = (byte)pNation.m_LandID;
				} else {
					Fehler = true;
					break;
				}
			}
			// Alle Pokale werden evtl gefüllt.
			kCount = m_Teilnehmerzahlen.GetSize();
			i = 0;
			ll = 0;
			// Source i is European cup i. An entry that is already present is skipped and proCnt
			// grows by one, so the next ranked team fills the slot. Running out of ranked teams
			// fails and sets i to kCount, which ends the outer loop after this pass.
			for (; i < kCount; i++) {
				pPoka = pKontinent.m_Europapokale.GetAt (i);

				v = 0;
				proCnt = GetTeilnehmerAnzahl (i);
				for (; v < proCnt; v++) {
					if (pPoka.m_TeilnehmerAlt.GetSize () <= v) {
						Fehler = true;
						i = kCount;
					} else if (!ObTeilnehmer (pPoka.m_TeilnehmerAlt.GetAt (v), ref proQuali)) {
						pVerein = pPoka.m_TeilnehmerAlt.GetAt (v);
						m_Teilnehmer.SetAt (ll, pVerein);
						m_TeilnehmerID.SetAt (ll, pVerein.m_MannschaftsID);
						pNation = (Nation)world.GetFromMID (world.GetMID (pPoka.m_TeilnehmerAlt.GetAt (v)), false, true, false);
						m_Herkunft.SetAt (ll, (byte)pNation.m_LandID);
						ll++;
					} else {
						proCnt++;
					}
				}
			}
			break;
		}
		return Fehler;
	}

	/// <summary>
	/// Fills national cups and returns true on failure. Source-0 slots come from the nation's rest
	/// teams (Landespokal, LigaPokal) or from the first national cup's last ranking
	/// (NationalerCup). Slots from source i + 1 come from league i by last season's table, with
	/// generated teams when a table is too short. The bit-7 block then places the previous winner
	/// in proRest, the extra slot after the last running total.
	/// </summary>
	private bool ErmittleTeilnehmerNational(Nation pNation, Kontinent pKontinent)
	{
		int i = 0;
		int LigaAnzahl = 0;
		int LigaCnt = 0;
		int proQuali = 0;
		int proCnt = 0;
		int proMax = 0;
		int proRest = 0;
		int proPos = 0;
		Liga pLiga;
		Verein pMannschaft = Verein_H.leerMannschaft;
		Pokal pPokal;
		bool Fehler = false;

		Verein pVerein=Verein_H.leerMannschaft;
		switch (m_Pokaltyp) {
		case ((byte)Pokal.Pokaltyp.LigaPokal):
		case ((byte)Pokal.Pokaltyp.Landespokal):
			LigaAnzahl = GetTeilnehmerAnzahl (0);
			i = 0;
			// Generates rest teams until there are more than LigaAnzahl of them, so indexes
			// 0..LigaAnzahl - 1 exist for the loop below.
			for(proQuali = pNation.m_RestMannschaften.GetSize(); proQuali <= LigaAnzahl; proQuali = pNation.m_RestMannschaften.GetSize())
				if (pNation.CreateRandomMannschaft (pNation.GetLigenTiefe(), 80, 110, false) == false)
					Fehler = true;

			for (; i < LigaAnzahl; i++) {
				pVerein = pNation.m_RestMannschaften.GetAt (i);
				m_Teilnehmer.SetAt (i,pVerein);
				m_TeilnehmerID.SetAt (i,pVerein.m_MannschaftsID);
				m_Herkunft.SetAt (i, (byte)0);
			}
			proRest = LigaAnzahl;
			i = 0;
			LigaCnt = pNation.m_Ligen.GetSize ();
			for (; i < LigaCnt; i++) {
				pLiga = pNation.m_Ligen.GetAt (i);
				proCnt = 0;
				proMax = GetTeilnehmerAnzahl (i + 1);
				for (; proCnt < proMax; proCnt++) {
					if (pLiga.m_TabellenplatzAlt.GetSize () > proCnt) {
						// m_TabellenplatzAlt holds 1-based positions into m_Mannschaften, hence
						// the - 1.
						pVerein = pLiga.m_Mannschaften.GetAt(pLiga.m_TabellenplatzAlt.GetAt (proCnt)-1);
						m_Teilnehmer.SetAt (proRest,pVerein);
						m_TeilnehmerID.SetAt (proRest,pVerein.m_MannschaftsID);
						m_Herkunft.SetAt(proRest,pLiga.m_Rang);
						proRest++;
					} else {
						// When the table has fewer entries than slots, a generated team of that
						// league's rank is used, read back as the last rest team.
						if (pNation.CreateRandomMannschaft (pLiga.m_Rang, 90, 60, false) == false)
							Fehler = true;
						pVerein = pNation.m_RestMannschaften.GetAt(pNation.m_RestMannschaften.GetSize()-1);
						m_Teilnehmer.SetAt (proRest,pVerein);
						m_TeilnehmerID.SetAt (proRest,pVerein.m_MannschaftsID);
						m_Herkunft.SetAt(proRest,pLiga.m_Rang);
						proRest++;
					}
				}
			}
			// Bit 7 reserves slot proRest for the previous winner m_TeilnehmerAlt[0]; a winner
			// that has not entered yet simply takes that slot.
			if ((m_Attribute & 128) != 0) {
				if (ObTeilnehmer (m_TeilnehmerAlt.GetAt (0), ref proQuali)) {
					// A winner that already entered through a league is replaced by the first
					// not-yet-entered team of a league with the same rank. i = LigaCnt ends the
					// search, and the slot keeps that rank as its origin. A search without result
					// sets the slot's origin to 0.
					if (m_Herkunft [proQuali] > 0) {
						i = 0;
						LigaCnt = pNation.m_Ligen.GetSize();
						while (i < LigaCnt)
						{
							pLiga = pNation.m_Ligen.GetAt (i);
							if (pLiga.m_Rang == m_Herkunft [proQuali]) {
								proMax = pLiga.m_Mannschaften.GetSize ();
								proCnt = 0;
								for (; proCnt < proMax; proCnt++) {
									pMannschaft = pLiga.m_Mannschaften.GetAt (proCnt);
									if (!ObTeilnehmer (pMannschaft, ref proPos)) {
										m_Teilnehmer.SetAt (proRest, pMannschaft);
										m_TeilnehmerID.SetAt (proRest, pMannschaft.m_MannschaftsID);
										m_Herkunft.SetAt (proRest, pLiga.m_Rang);
										proCnt = proMax;
										i = LigaCnt;
									}
								}
							}
							i++;
							// alles gecheckt darf kein evtl Supercup dabei sein.
							if (i == LigaCnt) {
								m_Herkunft [proRest] = 0;
							}
						}
					}

					// If the winner came from a rest-team slot, or the search found nothing, the
					// extra slot goes to a team newly generated at GetLigenTiefe(), with origin 0.
					if (m_Herkunft [proQuali] == 0 || m_Herkunft [proRest] == 0) {
						if (pNation.CreateRandomMannschaft (pNation.GetLigenTiefe(), 75, 140, false) == false)
							Fehler = true;
						pVerein = pNation.m_RestMannschaften.GetAt (pNation.m_RestMannschaften.GetSize () - 1);
						m_Teilnehmer.SetAt (proRest, pVerein);
						m_TeilnehmerID.SetAt (proRest, pVerein.m_MannschaftsID);
						m_Herkunft [proRest] = 0;
					}
				} else {
					pVerein = m_TeilnehmerAlt.GetAt (0);
					m_Teilnehmer.SetAt (proRest, pVerein);
					m_TeilnehmerID.SetAt (proRest, pVerein.m_MannschaftsID);
				}
			}
			if (Fehler)
				pNation.ClearRestmannschaften (proQuali);
			break;
		case ((byte)Pokal.Pokaltyp.NationalerCup):
			LigaAnzahl = GetTeilnehmerAnzahl (0);
			i = 0;
			pPokal = pNation.m_natPokale.GetAt (0);
			// NationalerCup takes its source-0 teams from the first national cup's last ranking,
			// and fails when that ranking is too short.
			if (LigaAnzahl > pPokal.m_TeilnehmerAlt.GetSize ()) {
				Fehler = true;
				break;
			}

			for (; i < LigaAnzahl; i++) 
			{
				pVerein = pPokal.m_TeilnehmerAlt.GetAt (i);
				m_Teilnehmer.SetAt (i,pVerein);
				m_TeilnehmerID.SetAt (i,pVerein.m_MannschaftsID);
				m_Herkunft.SetAt (i, (byte)0);
			}
			proRest = LigaAnzahl;
			proCnt =0;
			LigaCnt = pNation.m_Ligen.GetSize ();
			// Rest-team count before any generation here, so a failed generation can roll back to
			// it.
			proQuali = pNation.m_RestMannschaften.GetSize ();
			i = 0;
			for (; i < LigaCnt; i++) {
				pLiga = pNation.m_Ligen.GetAt (i);
				proCnt = 0;
				proMax = GetTeilnehmerAnzahl (i + 1);
				for (; proCnt < proMax; proCnt++) 
				{
					if (proCnt >= pLiga.m_TabellenplatzAlt.GetSize()) 
					{
						if (pNation.CreateRandomMannschaft (pLiga.m_Rang, 80, 100, false) == false)
						{
							Fehler = true;
							pNation.ClearRestmannschaften (proQuali);
							proCnt = proMax;
							i = LigaCnt;
						} else {
							pVerein = pNation.m_RestMannschaften.GetAt (pNation.m_RestMannschaften.GetSize () - 1);
							m_Teilnehmer.SetAt (proRest, pVerein);
							m_TeilnehmerID.SetAt (proRest, pVerein.m_MannschaftsID);
							m_Herkunft [proRest] = pLiga.m_Rang;
							proRest++;
						}
					} else {
						pVerein = pLiga.m_Mannschaften.GetAt(pLiga.m_TabellenplatzAlt.GetAt (proCnt)-1);
						// An entrant that is already present is skipped and proMax grows, so the
						// next table position fills the slot. If second place is already in, the
						// league sends first, third, fourth and so on.
						if (!ObTeilnehmer (pVerein, ref proPos)) {
							m_Teilnehmer.SetAt (proRest, pVerein);
							m_TeilnehmerID.SetAt (proRest, pVerein.m_MannschaftsID);
							m_Herkunft [proRest] = pLiga.m_Rang;
							proRest++;
						} else {
							proMax++;
						}
					}
				}
			}
			// Previous-winner handling for the extra slot, searching the league that has the
			// winner's origin rank for teams not yet entered.
			if ((m_Attribute & 128) != 0) {
				if (ObTeilnehmer (m_TeilnehmerAlt.GetAt (0), ref proQuali)) {
					if (m_Herkunft [proQuali] > 0) {
						i = 0;
						LigaCnt = pNation.m_Ligen.GetSize();
						while (i < LigaCnt)
						{
							pLiga = pNation.m_Ligen.GetAt (i);
							if (pLiga.m_Rang == m_Herkunft [proQuali]) {
								proMax = pLiga.m_Mannschaften.GetSize ();
								proCnt = 0;
								for (; proCnt < proMax; proCnt++) {
									pMannschaft = pLiga.m_Mannschaften.GetAt (proCnt);
									if (!ObTeilnehmer (pMannschaft, ref proPos)) {
										m_Teilnehmer.SetAt (proRest, pMannschaft);
										m_TeilnehmerID.SetAt (proRest, pMannschaft.m_MannschaftsID);
										m_Herkunft.SetAt (proRest, pLiga.m_Rang);
									}
								}
							}
							i++;
							// alles gecheckt darf kein evtl Supercup dabei sein.
							if (i == LigaCnt) {
								m_Herkunft [proRest] = 0;
							}
						}
					}

					if (m_Herkunft [proQuali] == 0 || m_Herkunft [proRest] == 0) {
						if (pNation.CreateRandomMannschaft (pNation.GetLigenTiefe(), 75, 140, false) == false)
							Fehler = true;
						pVerein = pNation.m_RestMannschaften.GetAt (pNation.m_RestMannschaften.GetSize () - 1);
						m_Teilnehmer.SetAt (proRest, pVerein);
						m_TeilnehmerID.SetAt (proRest, pVerein.m_MannschaftsID);
						m_Herkunft [proRest] = 0;
					}
				} else {
					pVerein = m_TeilnehmerAlt.GetAt (0);
					m_Teilnehmer.SetAt (proRest, pVerein);
					m_TeilnehmerID.SetAt (proRest, pVerein.m_MannschaftsID);
				}
			}

			break;
		}

		return Fehler;
	}

	/// <summary>
	/// Drops the rounds, entrants and matchdays, clearing each matchday before the list is emptied,
	/// and marks the cup inactive. Saisonstart calls it when entrant selection fails.
	/// </summary>
	public void Deaktivieren()
	{
		ClearRundenTeilnehmer ();
		m_Teilnehmer.RemoveAll ();
		m_TeilnehmerID.RemoveAll ();
		for (int i = 0; i < Pokalpieltage.Count; i++) 
		{
			Pokalpieltage [i].Nullstellen ();
		}
		Pokalpieltage.RemoveAll ();
		m_Aktiviert = false;
	}

	/// <summary>
	/// Total slot count as set up by TeilnehmerFestlegen: the last running total plus the bit-7
	/// slot.
	/// </summary>
	public int GetGesamtTeilnehmer()
	{
		return m_Teilnehmerbeginn.GetSize ();
    }

    /// <summary>
    /// Starts a season. For an active cup it seeds an empty previous ranking and resets matchday
    /// and rounds. It resizes the three aligned slot lists to GetGesamtTeilnehmer with
    /// placeholders, fills them by cup type, deactivates the cup on failure, then builds the
    /// schedule. PokalSuperCup, PokaldesPokals and LaenderSuperCup return before selection and
    /// scheduling. Inactive cups of the listed types still get a seeded previous ranking.
    /// </summary>
    public void Saisonstart(Nation pNation, Kontinent pKontinent, bool Spielbeginn)
	{
		int i = 0;
		int cnt = 0;
		int j = 0;
		int l = 0;
		int k = 0;
		int pscnt = 0;
		uint did = 0;

		if (m_Aktiviert) {
			if (m_TeilnehmerAlt.GetSize () == 0)
				FillTeilnehmerAltFirst(pNation, pKontinent);
			m_aktSpieltag = 1;

			bool LFehler = false;

			if (m_RundenTeilnehmer.GetSize () != 0)
				ClearRundenTeilnehmer ();
			// Every selection routine writes by slot index, so the lists need their full length
			// with placeholder values first.
			m_Teilnehmer.ReSize (GetGesamtTeilnehmer (), Verein_H.leerMannschaft);
			m_TeilnehmerID.ReSize (GetGesamtTeilnehmer (), (ushort)0);
			m_Herkunft.ReSize (GetGesamtTeilnehmer (), (byte)0);
			Welt world = Main.instance.GetSpielewelt ();
			Verein pMannschaft = Verein_H.leerMannschaft;
			Verein pNatMannschaft = Verein_H.leerMannschaft;

			switch (m_Pokaltyp) {
			case (byte)Pokal.Pokaltyp.PokalSuperCup:
				return;
			case ((byte)Pokal.Pokaltyp.PokaldesPokals):
			case ((byte)Pokal.Pokaltyp.LaenderSuperCup):
				return;
			case ((byte)Pokal.Pokaltyp.NationalerCup):
			case ((byte)Pokal.Pokaltyp.LigaPokal):
			case ((byte)Pokal.Pokaltyp.Landespokal):
				LFehler = ErmittleTeilnehmerNational(pNation, pKontinent);
				break;
			case ((byte)Pokal.Pokaltyp.Europapokal):
			case ((byte)Pokal.Pokaltyp.KontinentalSuperCup):
				LFehler = ErmittleTeilnehmerEuropa(pKontinent);
				break;
			case (byte)Pokal.Pokaltyp.ClubWM:
				LFehler = ErmittleTeilnehmerClubWM ();
				break;
			case (byte)Pokal.Pokaltyp.Kontinentalmeisterschaft:
				// Kontinentalmeisterschaft: source 0 comes from the previous edition's ranking,
				// and source 1 from the host (bit 7) plus the first qualification cup. Whenever a
				// candidate is already entered, cnt grows by one so the next candidate fills the
				// slot.
				cnt = GetTeilnehmerAnzahl (0);
				i = 0;
				j = 0;
				if (cnt > pKontinent.m_KonTurnier.m_TeilnehmerAlt.GetSize ()) {
					LFehler = true;
					break;
				}

				while (i < cnt) {
					// Pokalsieger
					if (pKontinent.m_KonTurnier.m_TeilnehmerAlt.GetSize () < cnt) {
						pKontinent.CalcRankingNationalteams ();
						if (pKontinent.m_Nationen.GetSize () < cnt) {
							LFehler = true;
							break;
						}
						pMannschaft = pKontinent.m_Nationen [pKontinent.s_Ranking [i]].m_Nationalteam;

						if (ObTeilnehmer (pMannschaft, ref k) == false) {
							m_Teilnehmer.SetAt (j, pMannschaft);
							m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
							did = world.GetMID (pMannschaft);
							pNation = (Nation)world.GetFromMID (did, false, true, false);
							m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
							j++;
						} else {
							cnt++;
						}
						i = i + 1;
					} else {
						pMannschaft = pKontinent.m_KonTurnier.m_TeilnehmerAlt.GetAt (j);
						m_Teilnehmer.SetAt (j, pMannschaft);
						m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
						did = world.GetMID (pMannschaft);
						pNation = (Nation)world.GetFromMID (did, false, true, false);
						m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
						i = i + 1;
						j++;
					}
				}
				cnt = GetTeilnehmerAnzahl (1);
				i = 0;
				// Gastgeber
				if ((m_Attribute & 128) != 0) {
					// If the host index is invalid or the host is already entered, one extra
					// qualifier place is taken instead.
					if (pKontinent.m_Nationen.GetSize () > pKontinent.m_EMAusrichter) {
						pNation = pKontinent.m_Nationen.GetAt ((int)pKontinent.m_EMAusrichter);
						if (ObTeilnehmer (pNation.m_Nationalteam, ref l)) {
							cnt++;
						} else {
							pMannschaft = pNation.m_Nationalteam;
							m_Teilnehmer.SetAt (j, pMannschaft);
							m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
							m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
							j++;
						}
					} else {
						cnt++;
					}
				}

				Pokal pPokal = pKontinent.m_Qualifikationen.GetAt (0);
				// An active qualification cup supplies its ranking, or the continent's
				// national-team ranking when its ranking is shorter than the places. With no
				// active cup, nations are taken in list order, and the cup fails if fewer than cnt
				// of them are free.
				if (pPokal.GetAktivStatus ()) {
					// wenn es einen Pokal gibt gilt der Sieger
					if (cnt > pPokal.m_TeilnehmerAlt.GetSize ()) {
						pKontinent.CalcRankingNationalteams ();
						if (pKontinent.m_Nationen.GetSize () < cnt) {
							LFehler = true;
							break;
						}
						while (i < cnt) {
							pMannschaft = pKontinent.m_Nationen [pKontinent.s_Ranking [i]].m_Nationalteam;
							if (ObTeilnehmer (pMannschaft, ref l) == false) {
								m_Teilnehmer.SetAt (j, pMannschaft);
								m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
								did = world.GetMID (pMannschaft);
								pNation = (Nation)world.GetFromMID (did, false, true, false);
								m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
								j++;
							} else {
								cnt++;
							}
							i = i + 1;
						}
					} else {
						while (i < cnt) {
							// Pokalsieger
							pMannschaft = pPokal.m_TeilnehmerAlt.GetAt (i);
							if (ObTeilnehmer (pMannschaft, ref l) == false) {
								m_Teilnehmer.SetAt (j, pMannschaft);
								m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
								did = world.GetMID (pMannschaft);
								pNation = (Nation)world.GetFromMID (did, false, true, false);
								m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
								j++;
							} else {
								cnt++;
							}
							i = i + 1;
						}
					}

				} else {
					// rest
					i = 0;
					int regl = pKontinent.m_Nationen.GetSize ();
					for (int nat = 0; nat < regl; nat++) {
						pNation = pKontinent.m_Nationen.GetAt (nat);
						if (ObTeilnehmer (pNation.m_Nationalteam, ref l) == false) {
							pMannschaft = pNation.m_Nationalteam;
							m_Teilnehmer.SetAt (j, pMannschaft);
							m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
							m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
							j++;
							i = i + 1;
						}
						if (i == cnt)
							break;
					}
					if (i != cnt) {
						LFehler = true;
					}
				}
				break;
			case ((byte)Pokal.Pokaltyp.KontinentalCup):

				// KontinentalCup takes the top source-1 count of the national-team ranking, and
				// fails when the continent has fewer nations than that.
				cnt = GetTeilnehmerAnzahl (1);
				i = 0;
				j = 0;
				while (i < cnt) {
					pKontinent.CalcRankingNationalteams ();
					if (pKontinent.m_Nationen.GetSize () < cnt) {
						LFehler = true;
						break;
					}
					pMannschaft = pKontinent.m_Nationen [pKontinent.s_Ranking [i]].m_Nationalteam;
					m_Teilnehmer.SetAt (j, pMannschaft);
					m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
					did = world.GetMID (pMannschaft);
					pNation = (Nation)world.GetFromMID (did, false, true, false);
					m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
					i = i + 1;
					j++;
				}
				break;

			case (byte)Pokal.Pokaltyp.Weltmeisterschaft:
				SaisonstartWM (ref LFehler, pNation, pKontinent);
				break;
			case (byte)Pokal.Pokaltyp.Olympiade:
				j = 0;
				pscnt = m_Teilnehmerzahlen.GetAt(0);
				// m_OlAusrichter packs the continent index in bits 8-15 and the nation index in
				// bits 0-7; for example, 0x0203 gives continent 2, nation 3. With bit 7 set one
				// extra place is counted either way. A valid host fills it directly, otherwise one
				// more WM team is taken.
				if ((m_Attribute & 128) != 0) {
					if (world.m_Kontinente.GetSize () > ((world.m_OlAusrichter >> 8) & 255)) {
						pKontinent = world.m_Kontinente.GetAt ((world.m_OlAusrichter >> 8) & 255);
						if (pKontinent.m_Nationen.GetSize () > (world.m_OlAusrichter & 255)) {
							pNation = pKontinent.m_Nationen.GetAt (world.m_OlAusrichter & 255);
							m_Teilnehmer.SetAt (j, pNation.m_Nationalteam);
							m_TeilnehmerID.SetAt (j, pNation.m_Nationalteam.m_MannschaftsID);
							m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
							pscnt++;
							j++;
						} else {
							pscnt++;
						}
					} else {
						pscnt++;
					}
				}
				// The remaining places come from the last WM ranking in order; a team already
				// entered is skipped and the next one is taken.
				if (world.m_Weltmeisterschaft.m_TeilnehmerAlt.GetSize () < pscnt) {
					LFehler = true;
					break;
				}
				i = 0;
				cnt = pscnt - j;
				while (i < cnt) 
				{
					pMannschaft = world.m_Weltmeisterschaft.m_TeilnehmerAlt.GetAt (i);

					if (ObTeilnehmer (pMannschaft, ref k) == false) {
						m_Teilnehmer.SetAt (j, pMannschaft);
						m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
						did = world.GetMID (pMannschaft);
						pNation = (Nation)world.GetFromMID(did, false, true, false);
						m_Herkunft.SetAt(j, (byte)pNation.m_LandID);
						j++;
					} else {
						cnt++;
					}
					i = i + 1;
				}
				break;
			}

			if (LFehler) {
				Deb.LogFehler ("Pokal am Saisonstart deaktiviert " + m_Name);
				Deaktivieren ();
			}
		} 
		else if ( m_Pokaltyp == (byte)Pokal.Pokaltyp.Weltmeisterschaft || 
			m_Pokaltyp == (byte)Pokal.Pokaltyp.EMQualifikation || 
			m_Pokaltyp == (byte)Pokal.Pokaltyp.WMQualifikation || 
			m_Pokaltyp == (byte)Pokal.Pokaltyp.Kontinentalmeisterschaft || 
			m_Pokaltyp == (byte)Pokal.Pokaltyp.KontinentalCup || 
			m_Pokaltyp == (byte)Pokal.Pokaltyp.Landespokal ||
			m_Pokaltyp == (byte)Pokal.Pokaltyp.LigaPokal ||
			m_Pokaltyp == (byte)Pokal.Pokaltyp.ClubWM) 
		{
			if (m_TeilnehmerAlt.GetSize () == 0)
				FillTeilnehmerAltFirst(pNation, pKontinent);
		}

		// Weltmeisterschaft and Kontinentalmeisterschaft get no schedule here. Every other active
		// cup gets its matchdays created, its first round prepared and its calendar entries
		// filled.
		if (this.m_Aktiviert && m_Pokaltyp != (byte)Pokal.Pokaltyp.Weltmeisterschaft
			&& m_Pokaltyp != (byte)Pokal.Pokaltyp.Kontinentalmeisterschaft)
		{
			PokalSpielplan ();
			PokalSpielTag.PrepareNextRunde (this);	
			Main.instance.GetSpielewelt ().weltKalender.FuelleAllePokalSpieleListe (this);
		}
	}

	/// <summary>
	/// Selects the WM entrants. The previous winner enters directly. Each further source-0 place
	/// goes to the continent of the previous edition's next-ranked team, and source k adds its slot
	/// count to continent k - 1. Each continent's places are filled from its second qualification
	/// cup's ranking or, when that is too short, its national-team ranking, skipping teams already
	/// in. Leftover slots get placeholders. Example {3, 7, 12}: winner direct, two places by
	/// ranking, continent 0 gets 4 and continent 1 gets 5.
	/// </summary>
	void SaisonstartWM(ref bool Fehler, Nation pNation, Kontinent pKontinent)
	{
		// für die Nachsaison wg. Laden nicht für automatischen durchlauf im Fastdurchlauf
		if (Game.IstTurnier ())
			return;

		int j = 0;
		int l = 0;
		int nr = 0;
		int cnt = 0;
		int regl = 0;
		Verein pMannschaft = Verein_H.leerMannschaft;
		Verein pNatMannschaft = Verein_H.leerMannschaft;
		uint did = 0;
		Welt world = Main.instance.GetSpielewelt();
		List<byte> tPlaces = new List<byte> ();

		cnt = GetTeilnehmerAnzahl (0) ;	// Plätze für nicht Nat.

		if (cnt > 0) {
			if (m_TeilnehmerAlt.GetSize () > 0) {
				pNatMannschaft = m_TeilnehmerAlt.GetAt (0);
				m_Teilnehmer.SetAt (j, pNatMannschaft);
				m_TeilnehmerID.SetAt (j, pNatMannschaft.m_MannschaftsID);
				did = world.GetMID (pNatMannschaft);
				pNation = (Nation)world.GetFromMID (did, false, true, false);
				m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
				j++;
			} else {
				Fehler = true;
				return;
			}
		}

		tPlaces.SetSize (world.m_Kontinente.GetSize (), (byte)0);
		if (tPlaces.GetSize () == 0) {
			Fehler = true;
			return;
		}
		// The host is read as in the Olympiade: continent index in bits 8-15 and nation index in
		// bits 0-7 of m_WMAusrichter. A host already entered gives its continent an extra place,
		// and an invalid host gives continent 0 one.
		if ((m_Attribute & 128) != 0) {
			if (world.m_Kontinente.GetSize () > ((world.m_WMAusrichter >> 8) & 255)) {
				pKontinent = world.m_Kontinente.GetAt ((world.m_WMAusrichter >> 8) & 255);
				if (pKontinent.m_Nationen.GetSize () > (world.m_WMAusrichter & 255)) {
					pNation = pKontinent.m_Nationen.GetAt (world.m_WMAusrichter & 255);
					if (ObTeilnehmer (pNation.m_Nationalteam, ref nr) == false) {
						pMannschaft = pNation.m_Nationalteam;
						m_Teilnehmer.SetAt (j, pMannschaft);
						m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
						m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
						j++;
					} else {
						tPlaces.SetAt ((world.m_WMAusrichter >> 8) & 255, (byte)1);
					}
				} else {
					tPlaces.SetAt (0, (byte)1);
				}
			} else {
				tPlaces.SetAt (0, (byte)1);
			}
		}
		Pokal pPokal;
		int WMTeilnehmer = 1;
		cnt = GetTeilnehmerAnzahl (0);
		// cnt is read again after the host step and must not exceed the length of the previous
		// ranking.
		if (cnt > m_TeilnehmerAlt.GetSize ()) {
			Fehler = true;
			return;
		}
		regl = world.m_Kontinente.GetSize ();
		while (WMTeilnehmer < cnt) {
			pMannschaft = m_TeilnehmerAlt.GetAt (WMTeilnehmer);
			for(int co = 0; co < regl; co++)
			{
				pKontinent = world.m_Kontinente.GetAt (co);
				if (pKontinent.ObNationalmannschaft (pMannschaft, ref nr)) {
					tPlaces [co]++;
					break;
				}
			}
			WMTeilnehmer++;
		}

		WMTeilnehmer = 1;
		cnt = m_Teilnehmerzahlen.GetSize ();
		while (WMTeilnehmer < cnt) {
			tPlaces [WMTeilnehmer - 1]+=(byte)GetTeilnehmerAnzahl (WMTeilnehmer);
			WMTeilnehmer++;
		}
		cnt = world.m_Kontinente.GetSize ();
		for (WMTeilnehmer = 0; WMTeilnehmer < cnt; WMTeilnehmer++) {
			pKontinent = world.m_Kontinente.GetAt (WMTeilnehmer);
			pPokal = pKontinent.m_Qualifikationen.GetAt (1);
			l = 0;
			if (pPokal.GetAktivStatus () == false) {
				int kontilPl = tPlaces.GetAt (WMTeilnehmer);
				// With an inactive qualification cup, its stored ranking is still used when it is
				// long enough, taken in order without checking for teams already entered.
				if (pPokal.m_TeilnehmerAlt.GetSize () < kontilPl) {
					if (pKontinent.m_Nationen.GetSize () < kontilPl) {
						Fehler = true;
						break;
					}
					while (l < kontilPl) 
					{
						pKontinent.CalcRankingNationalteams ();
						pMannschaft = pKontinent.m_Nationen [pKontinent.s_Ranking [l]].m_Nationalteam;

						if (ObTeilnehmer (pMannschaft, ref nr) == false) {
							m_Teilnehmer.SetAt (j, pMannschaft);
							m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
							did = world.GetMID (pMannschaft);
							pNation = (Nation)world.GetFromMID (did, false, true, false);
							m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
							j++;
						} else {
							kontilPl++;
						}
						l = l + 1;
					}
				} else {
					while (l < kontilPl) 
					{
						pMannschaft = pPokal.m_TeilnehmerAlt.GetAt (l);
						m_Teilnehmer.SetAt (j, pMannschaft);
						m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
						did = world.GetMID (pMannschaft);
						pNation = (Nation)world.GetFromMID (did, false, true, false);
						m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
						l = l + 1;
						j++;
					}
				}
			}
			else if(tPlaces [WMTeilnehmer] > pPokal.m_TeilnehmerAlt.GetSize ())
			{
				pKontinent.CalcRankingNationalteams ();
				if (pKontinent.m_Nationen.GetSize () < tPlaces [WMTeilnehmer]) {
					Fehler = true;
				} else {
					int platz = tPlaces [WMTeilnehmer];
					while (l < platz) 
					{
						pMannschaft = pKontinent.m_Nationen [pKontinent.s_Ranking [l]].m_Nationalteam;
						if (ObTeilnehmer (pMannschaft, ref nr) == false) {
							m_Teilnehmer.SetAt (j, pMannschaft);
							m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
							did = world.GetMID (pMannschaft);
							pNation = (Nation)world.GetFromMID (did, false, true, false);
							m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
							j++;
						} else {
							platz++;
						}
						l = l + 1;
					}
				}
			}
			else
			{
				int platz = tPlaces [WMTeilnehmer];
				while (l < platz) 
				{
					// Pokalsieger
					pMannschaft = pPokal.m_TeilnehmerAlt.GetAt (l);
					if (ObTeilnehmer (pMannschaft, ref nr) == false) {
						m_Teilnehmer.SetAt (j, pMannschaft);
						m_TeilnehmerID.SetAt (j, pMannschaft.m_MannschaftsID);
						did = world.GetMID (pMannschaft);
						pNation = (Nation)world.GetFromMID (did, false, true, false);
						m_Herkunft.SetAt (j, (byte)pNation.m_LandID);
						j++;
					} else {
						platz++;
					}
					l = l + 1;
				}

			}
		}
		// Unfilled slots get the placeholder team, ID 0 and origin 1.
		l = j;
		cnt = m_Teilnehmer.GetSize ();
		while (l < cnt) {
			m_Teilnehmer.SetAt (l, Verein_H.leerMannschaft);
			m_TeilnehmerID.SetAt (l, (ushort)0);
			m_Herkunft.SetAt (l, (byte)1);
			l++;
		}
	}

	/// <summary>
	/// beim Neustart Pokalinformationen hinzufügen
	/// </summary>
	/// <returns>The fill.</returns>
	public IEnumerator LoadFill()
	{
		// Completes a loaded save for an active cup: entrants from their IDs, then match objects,
		// then each human player's dates. Yielding null when there are no matchdays does not end
		// the coroutine, and PokalSpielplanFuellen then finds too few matchdays and fills nothing.
		// For national-team cups the dates are filled for the player's national team.
		if (m_Aktiviert) {
			yield return FillVereine ();
			if (Pokalpieltage.Count == 0) {
				yield return null;
			}
			yield return PokalSpielplanFuellen ();
			for(int i = 0; i < Game.MitspielerAnzahl; i++)
			{
				if (Pokal_H.istLaenderSpiel(this))
					FillSpielTermine (Game.nutzer [i], 1);
				else
					FillSpielTermine (Game.nutzer [i], 0);
			}
		}
		yield return null;
	}

	/// <summary>
	/// Builds the scorer list from every squad player of every entrant, so every entrant must be
	/// non-null. Players are sorted by this cup type's goal counter. Among the first 100, those
	/// with at least one such goal are kept, so fewer than 100 can result. SpielerSortWerte.typ is
	/// static and is set before sorting. NationalerCup, Olympiade, ClubWM, PokalSuperCup,
	/// KontinentalSuperCup and PokaldesPokals have no case and leave the list empty.
	/// </summary>
	public void CalcTorjaeger()
	{
		m_TorjaegerListe.Clear ();
		Verein pMannschaft;
        Spieler SinPool;
        List<Spieler> AllSpieler = new List<Spieler> ();
		int i, j, cnt;
		for (i = 0; i < m_Teilnehmer.Count; i++) {
			pMannschaft = m_Teilnehmer [i];
			for (j = 0; j < pMannschaft.m_mannschaft.m_Kader.Count; j++) {
				SinPool = pMannschaft.m_mannschaft.m_Kader [j];
				AllSpieler.Add (SinPool);
			}
		}

		SpielerSortWerte SortWerte = new SpielerSortWerte();

		switch (m_Pokaltyp) {
		    case (byte)Pokal.Pokaltyp.Europapokal:
			    SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Europapokaltore;
				AllSpieler.Sort (SortWerte);
			    AllSpieler = AllSpieler.OrderByDescending(x=>x.stats.m_Europapokaltore).ThenByDescending(x=>x.stats.m_AssistsEU).ToList();
			    break;
		    case (byte)Pokal.Pokaltyp.Landespokal:
			    SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Pokaltore;
				AllSpieler.Sort (SortWerte);
			    AllSpieler = AllSpieler.OrderByDescending(x=>x.stats.m_Pokaltore).ThenByDescending(x=>x.stats.m_PokalAssists).ToList();
			    break;
			case (byte)Pokal.Pokaltyp.LigaPokal:
				SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.LigaPokaltore;
				AllSpieler.Sort (SortWerte);
				AllSpieler = AllSpieler.OrderByDescending(x=>x.stats.m_LigaPokaltore).ThenByDescending(x=>x.stats.m_LigaPokalAssists).ToList();
				break;
		    case (byte)Pokal.Pokaltyp.Kontinentalmeisterschaft:
		    case (byte)Pokal.Pokaltyp.Weltmeisterschaft:
            case (byte)Pokal.Pokaltyp.EMQualifikation:
            case (byte)Pokal.Pokaltyp.KontinentalCup:
            case (byte)Pokal.Pokaltyp.WMQualifikation:
		    case (byte)Pokal.Pokaltyp.LaenderSuperCup:
			    SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Laenderspieltore;
				AllSpieler.Sort (SortWerte);
			    AllSpieler = AllSpieler.OrderByDescending(x=>x.stats.m_Laenderspieltore).ThenByDescending(x=>x.stats.m_LaenderspielAssists).ToList();
			    break;
		}


		AllSpieler.Sort (SortWerte);
		cnt = 100;
		if (AllSpieler.Count <= 100)
			cnt = AllSpieler.Count;
		for (i = 0; i < cnt; i++) 
		{
			switch (m_Pokaltyp) {
            case (byte)Pokal.Pokaltyp.Europapokal:
				if (AllSpieler [i].stats.m_Europapokaltore > 0) {
					m_TorjaegerListe.Add (AllSpieler [i]);
				}
				break;
            case (byte)Pokal.Pokaltyp.Landespokal:
				if (AllSpieler [i].stats.m_Pokaltore > 0) {
					m_TorjaegerListe.Add (AllSpieler [i]);
				}
				break;
			case (byte)Pokal.Pokaltyp.LigaPokal:
                if (AllSpieler[i].stats.m_LigaPokaltore > 0)
                {
                    m_TorjaegerListe.Add(AllSpieler[i]);
                }
				break;

			case (byte)Pokal.Pokaltyp.Kontinentalmeisterschaft:
			case (byte)Pokal.Pokaltyp.Weltmeisterschaft:
			case (byte)Pokal.Pokaltyp.EMQualifikation:
			case (byte)Pokal.Pokaltyp.KontinentalCup:
			case (byte)Pokal.Pokaltyp.WMQualifikation:
			case (byte)Pokal.Pokaltyp.LaenderSuperCup:
				if (AllSpieler [i].stats.m_Laenderspieltore > 0) {
					m_TorjaegerListe.Add (AllSpieler [i]);
				}
				break;
			}
		}
	}

	/// <summary>
	/// Same scheme for assists. The static sort type selects this cup type's assist counter, and
	/// among the first 100 sorted players those with at least one assist are kept. Types without a
	/// case leave the list empty.
	/// </summary>
	public void CalcAssists()
	{
        m_AssistsListe.Clear();
		Verein pMannschaft;
		 Spieler SinPool;
        List<Spieler> AllSpieler = new List<Spieler>();
		int i, j, cnt;
		for (i = 0; i < m_Teilnehmer.Count; i++) {
			pMannschaft = m_Teilnehmer [i];
			for (j = 0; j < pMannschaft.m_mannschaft.m_Kader.Count; j++) {
				SinPool = pMannschaft.m_mannschaft.m_Kader [j];
				AllSpieler.Add (SinPool);
			}
		}

		SpielerSortWerte SortWerte = new SpielerSortWerte();

		switch (m_Pokaltyp) {
		    case (byte)Pokal.Pokaltyp.Europapokal:
			    SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.AssistsEU;
			    break;
		    case (byte)Pokal.Pokaltyp.Landespokal:
			    SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.PokalAssists;
			    break;
			case (byte)Pokal.Pokaltyp.LigaPokal:
				SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.LigaPokalAssists;
				break;
		    case (byte)Pokal.Pokaltyp.Kontinentalmeisterschaft:
		    case (byte)Pokal.Pokaltyp.Weltmeisterschaft:
            case (byte)Pokal.Pokaltyp.EMQualifikation:
            case (byte)Pokal.Pokaltyp.KontinentalCup:
            case (byte)Pokal.Pokaltyp.WMQualifikation:
		    case (byte)Pokal.Pokaltyp.LaenderSuperCup:
			    SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.LaenderspielAssists;
			    break;
		}

		AllSpieler.Sort (SortWerte);
        cnt = 100;
        if (AllSpieler.Count <= 100)
            cnt = AllSpieler.Count;
		for (i = 0; i < cnt; i++) {
			switch (m_Pokaltyp) {
            case (byte)Pokal.Pokaltyp.Europapokal:
				if (AllSpieler [i].stats.m_AssistsEU > 0) {
					m_AssistsListe.Add (AllSpieler [i]);
				}
				break;
            case (byte)Pokal.Pokaltyp.Landespokal:
				if (AllSpieler [i].stats.m_PokalAssists > 0) {
					m_AssistsListe.Add (AllSpieler [i]);
				}
				break;
			case (byte)Pokal.Pokaltyp.LigaPokal:
                if (AllSpieler[i].stats.m_LigaPokalAssists > 0)
                {
                    m_AssistsListe.Add(AllSpieler[i]);
                }
				break;

			case (byte)Pokal.Pokaltyp.Kontinentalmeisterschaft:
			case (byte)Pokal.Pokaltyp.Weltmeisterschaft:
			case (byte)Pokal.Pokaltyp.EMQualifikation:
			case (byte)Pokal.Pokaltyp.KontinentalCup:
			case (byte)Pokal.Pokaltyp.WMQualifikation:
			case (byte)Pokal.Pokaltyp.LaenderSuperCup:
				if (AllSpieler [i].stats.m_LaenderspielAssists > 0) {
					m_AssistsListe.Add (AllSpieler [i]);
				}
				break;
			}
		}
	}

	/// <summary>
	/// Keeps up to Wieviele players from all entrant squads. The final LINQ order puts the
	/// strongest first and, at equal strength, the lower Notenschnitt first. Players with strength
	/// 0 are left out, so the list can be shorter.
	/// </summary>
	public void CalcTopSpieler(int Wieviele)
	{
		m_TopSpieler.Clear ();
		Verein pMannschaft;
		Spieler SinPool;
		List<Spieler> AllSpieler = new List<Spieler> ();
		int i, j, cnt;
		for (i = 0; i < m_Teilnehmer.Count; i++) {
			pMannschaft = m_Teilnehmer [i];
			for (j = 0; j < pMannschaft.m_mannschaft.m_Kader.Count; j++) {
				SinPool = pMannschaft.m_mannschaft.m_Kader [j];
				AllSpieler.Add (SinPool);
			}
		}

		SpielerSortWerte SortWerte = new SpielerSortWerte();
		SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Staerke;
		AllSpieler.Sort (SortWerte);
		AllSpieler = AllSpieler.OrderByDescending (x => x.m_Staerke).ThenBy (x => x.stats.GetNotenschnitt ()).ToList ();
		cnt = Wieviele;
		if (AllSpieler.Count <= Wieviele)
			cnt = AllSpieler.Count;
		for (i = 0; i < cnt; i++) 
		{
			if (AllSpieler [i].getStaerke () > 0) {
				m_TopSpieler.Add (AllSpieler [i]);
			}
		}
	}

	/// <summary>
	/// Sorts the non-null entrants by the key chosen with Welche (0 strength through 7 followers)
	/// and keeps up to 100. Any other Welche value leaves the static sort type as it was last set.
	/// </summary>
	public void CalcMannschaftStatistik(int Welche)
	{
		m_TeamStatistik.Clear ();
		Verein pMannschaft;
		List<Verein> AllMannschaft = new List<Verein> ();
		int j, cnt;
		for (j = 0; j < m_Teilnehmer.Count; j++) {
			pMannschaft = m_Teilnehmer [j];
			if (pMannschaft != null)
				AllMannschaft.Add (pMannschaft);
		}

		VereinSortWerte SortWerte = new VereinSortWerte();
		if(Welche==0)
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Staerke;
		else if(Welche==1)
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.AbwehrStaerke;
		else if(Welche==2)
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.MittelfeldStaerke;
		else if(Welche==3)
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.SturmStaerke;
		else if(Welche==4)
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.TorwartStaerke;
		else if(Welche==5)
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Alter;
		else if(Welche==6)
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Marktwert;
		else if(Welche==7)
			VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Follower;

		AllMannschaft.Sort (SortWerte);
		cnt = 100;
		if (AllMannschaft.Count <= 100)
			cnt = AllMannschaft.Count;
		for (j = 0; j < cnt; j++) 
		{
			m_TeamStatistik.Add (AllMannschaft [j]);
		}
	}

	/// <summary>
	/// Collects entrants' players that Liga.SpielerinStat admits for key Welche, sorts them by the
	/// matching key (0 age through 15 strength) and keeps up to 100.
	/// </summary>
	public void CalcStatistik(int Welche)
	{
		m_Statistik.Clear ();
		Verein pMannschaft;
		Spieler pSpieler;
		List<Spieler> dSpielerListe = new List<Spieler> ();
		int i, j;
		for (i = 0; i < m_Teilnehmer.Count; i++) {
			pMannschaft = m_Teilnehmer [i];
			for (j = 0; j < pMannschaft.m_mannschaft.m_Kader.Count; j++) {
				pSpieler = pMannschaft.m_mannschaft.m_Kader [j];
				if (Liga.SpielerinStat (Welche, pSpieler)) {
					dSpielerListe.Add (pSpieler);
				}
			}
		}
		SpielerSortWerte SpielerWerte = new SpielerSortWerte();
		if (Welche == 0)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Alter;
		else if (Welche == 1)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.ScorerPunktePokal;
		else if (Welche == 2)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Schnelligkeit;
		else if (Welche == 3)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Notenschnitt;
		else if (Welche == 4)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Groesse;
		else if (Welche == 5)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Follower;
		else if (Welche == 6)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Prestige;
		else if (Welche == 7)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Kopfball;
		else if (Welche == 8)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Torinstinkt;
		else if (Welche == 9)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Zweikampf;
		else if (Welche == 10)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Schusstaerke;
		else if (Welche == 11)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Schusstechnik;
		else if (Welche == 12)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.FeistossStaerke;
		else if (Welche == 13)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.ElfmeterStaerke;
		else if (Welche == 14)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Marktwert;
		else if (Welche == 15)
			SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Staerke;

		dSpielerListe.Sort (SpielerWerte);
		int cnt = 100;
		if (dSpielerListe.Count <= 100)
			cnt = dSpielerListe.Count;
		for (i = 0; i < cnt; i++) 
		{
			m_Statistik.Add (dSpielerListe [i]);
		}
	}

	/// <summary>
	/// Refills the match objects of every matchday after a load, but only when at least
	/// GetSpieltageAnzahl(m_Runden) matchdays exist.
	/// </summary>
	public IEnumerator PokalSpielplanFuellen()
	{
		int SpieltagAnzahl = GetSpieltageAnzahl (m_Runden);
		if (Pokalpieltage.Count >= SpieltagAnzahl) {
			for (int i = 0; i < SpieltagAnzahl; i++) 
			{
				yield return Pokalpieltage [i].FuelleSpiele_nachLaden ();
			}
		}
		yield return null;
	}

	/// <summary>
	/// Rebuilds the whole matchday list, numbering each with m_Runde = position + 1, and hands it
	/// to the world calendar for dates.
	/// </summary>
	public void PokalSpielplan()
	{
		Pokalpieltage.Clear ();
		PokalSpielTag pokserientag;
		int woSpieltagsAnzahl = GetSpieltageAnzahl (m_Runden);
		int j;
		for (j = 0; j < woSpieltagsAnzahl; j++) 
		{
			pokserientag = new PokalSpielTag(this);
			pokserientag.m_Runde = j + 1;
			Pokalpieltage.Add(pokserientag);
		}

		AddSpieltagetoKalender (woSpieltagsAnzahl);
	}

	/// <summary>
	/// Spieltag in die Kalender Spielplan einbauen
	/// </summary>
	/// <param name="SpieltagAnzahl">Spieltag anzahl.</param>
	public void AddSpieltagetoKalender(int SpieltagAnzahl)
	{
		// The calendar assigns dates first; only after that can each matchday sort its matches by
		// date.
		Main.instance.GetSpielewelt ().weltKalender.FillPokalpiele (SpieltagAnzahl, this);
		SortSpieltag ();
	}

	public void SortSpieltag()
	{
		if (Pokalpieltage.Count > 0) {
			for (int j = 0; j < Pokalpieltage.Count; j++) {
				Pokalpieltage [j].SortSpieltagDate ();
			}
		}
	}

	/// <summary>
	/// Returns the matchday before the current one, at index m_aktSpieltag - 2, or null on the
	/// first matchday or when there are no matchdays. Example: m_aktSpieltag 3 gives
	/// Pokalpieltage[1], which is matchday 2.
	/// </summary>
	public PokalSpielTag GetPrevSpieltag()
	{
		if (Pokalpieltage.Count > 0)
        {
            if (m_aktSpieltag - 2 >= 0)
        	    return Pokalpieltage[m_aktSpieltag - 2];
        }
		return null;
	}

	public bool GetAktivStatus()
	{
		return m_Aktiviert;
	}

	/// <summary>
	/// Entrant at slot Pos; a position at or beyond the count is logged and gives null.
	/// </summary>
	public Verein GetVereinMitArrayPos(int Pos)
	{
		if (Pos < m_Teilnehmer.Count) 
		{
			return m_Teilnehmer [Pos];
		}
		Deb.Log("Fehler");
		return null;
	}

    /// <param name="checkVerein">Check verein.</param>
    public int ArrayPosmitVerein(Verein checkVerein)
	{
		// Slot index of checkVerein by reference comparison, or -1 when absent; pri always equals
		// i.
		int pri = 0;
		for (int i = 0; i < m_Teilnehmer.Count; i++) 
		{
			if (checkVerein == m_Teilnehmer [i]) {
				return pri;
			}
			pri++;
		}
		return -1;
	}

	/// <summary>
	/// First non-null entrant with that ID; null entries are skipped, and a miss is logged and
	/// gives null.
	/// </summary>
	public Verein GetVereinMitID (ushort checkID)
    	{
    		int ind = 0;
    		foreach (Verein a in m_Teilnehmer)
    		{
    			if (a != null)
    			{
    				if (a.m_MannschaftsID == checkID)
    				{
    					return a;
    				}
    			}
    			ind += 1;
    		}
    		Deb.Log ("Kein Teilnehmer gefunden " + m_Teilnehmer.Count);
    		return null;
    	}


	/// <summary>
	/// für den GetLadeWert
	/// </summary>
	/// <param name="pNat">P nat.</param>
	/// <param name="pKonti">P konti.</param>
	public bool FillTeilnehmerAltFirst(Nation pNat, Kontinent pKonti)
	{
		Welt world = Main.instance.GetSpielewelt ();
		Nation pNation = pNat;
		Kontinent pKontinent = pKonti;
		Liga pLiga = null;
		Pokal pPokal = null;
		Verein pTeilnehmer = null;
		List<ushort> Mannschaften = new List<ushort> ();
		int anzahl, kk, kg, ji, kl, pb, we, kn, jl, ll, ki, qq, ra;
		switch (m_Pokaltyp) {
		case (byte)Pokal.Pokaltyp.NationalerCup:
		case (byte)Pokal.Pokaltyp.Landespokal:
		case (byte)Pokal.Pokaltyp.LigaPokal:
			ListH.MakeList (m_TeilnehmerAlt, 8);
			ListH.MakeList (m_TeilnehmerAltID, 8);

			kg = 1;
			kn = pNation.m_Ligen.Count;

			jl = 0;

			ll = pNation.GetLigenTiefe ();
			// Walks league ranks 1..depth and, within each league of that rank, draws its teams in
			// random order until 8 entries exist. Setting kk and kg past their bounds leaves both
			// loops.
			for (; kg <= ll; kg++) {
				kk = 0;
				for (;kk < kn; kk++) 
				{
					pLiga = pNation.m_Ligen [kk];
					if (pLiga.m_Rang == kg) {
						kl = pLiga.m_Mannschaften.Count;
						ListH.MakeList (Mannschaften, kl);
						for (ki = 0; ki < kl; ki++) {
							Mannschaften [ki] = (ushort)ki;
						}
						ki = 0;
						for (; ki < kl; ki++) {
							pb = RandN.Int (Mannschaften.Count);
							m_TeilnehmerAlt [jl] = pLiga.m_Mannschaften [Mannschaften [pb]]; 
							m_TeilnehmerAltID [jl] = pLiga.m_Mannschaften [Mannschaften [pb]].m_MannschaftsID;
							Mannschaften.RemoveAt (pb);
							jl++;
							if (jl >= 8) {
								kk = kn;
								kg = ll + 1;
								break;
							}
						}
					}
				}
			}
			// The nation's starting cup winner moves to index 0. If it was drawn at another index
			// the two entries swap; otherwise the previous first entry is dropped.
			if (jl > 1) {
				Verein pFristTeilnehmer = m_TeilnehmerAlt [0];
				pTeilnehmer = pNation.GetPokalsiegerStart ();
				pNation.GetMeisterStart ();
				if (pTeilnehmer != m_TeilnehmerAlt [0] && pTeilnehmer != Verein_H.leerMannschaft) {
					m_TeilnehmerAlt [0] = pTeilnehmer;
					m_TeilnehmerAltID [0] = pTeilnehmer.m_MannschaftsID;
					Verein pMann;
					for (int i = 1; i < jl; i++) {
						pMann = m_TeilnehmerAlt [i];
						if (pTeilnehmer == pMann) {
							m_TeilnehmerAlt [i] = pFristTeilnehmer;
							m_TeilnehmerAltID [i] = pFristTeilnehmer.m_MannschaftsID;
						}
					}
				}
			}
			break;
		case (byte)Pokal.Pokaltyp.ClubWM:

			m_TeilnehmerAlt.Clear ();
			m_TeilnehmerAltID.Clear ();
			we = 0;
			kk = 0;
			anzahl = world.m_Kontinente.Count;
			if (anzahl > 8)
				anzahl = 8;
			// In passes ji = 0..7, takes the ji-th ranked club of each continent's first active
			// European cup, checking before each pass that fewer than 8 entries exist.
			for (ji = 0; ji < 8; ji++) {
				if (m_TeilnehmerAlt.Count < 8) {
					for (kg = 0; kg < anzahl; kg++) {
						pKontinent = world.m_Kontinente [kg];
						pKontinent.CalcRankingNationVereine ();
						if (pKontinent.m_Europapokale.Count > 0) {
							pPokal = pKontinent.m_Europapokale [0];
							if (pPokal.m_Aktiviert) {
								if (pPokal.m_TeilnehmerAlt.Count > ji) {
									pTeilnehmer = pPokal.m_TeilnehmerAlt [ji];
									m_TeilnehmerAlt.Add (pTeilnehmer);
									m_TeilnehmerAltID.Add (pTeilnehmer.m_MannschaftsID);
								}
							}
						}
					}
				}
			}
			pb = m_TeilnehmerAlt.Count;
			if (pb > 3)
				pb = 3;
			if (pb > 0) {
				ji = RandN.Int (pb);
				pTeilnehmer = m_TeilnehmerAlt [ji];
				m_TeilnehmerAlt [ji] = m_TeilnehmerAlt [0];
				m_TeilnehmerAltID [ji] = m_TeilnehmerAltID [0];
				m_TeilnehmerAlt [0] = pTeilnehmer;
				m_TeilnehmerAltID [0] = pTeilnehmer.m_MannschaftsID;
			}
		
			break;
		case (byte)Pokal.Pokaltyp.Europapokal:
			kk = 0;
			kg = pKontinent.m_Europapokale.Count;
			qq = -1;
			for (; kk < kg; kk++)
				if (pKontinent.m_Europapokale [kk] == this)
					qq = kk;
			if (qq == -1)
				qq = kg;
			
			// qq becomes this cup's position in the continent's list plus one, or the list length
			// plus one if absent. qq - 1 is passed to GetEPTeilnehmer as the offset, so each
			// nation gives its first team to the first cup, its second to the second, and so on.
			qq++;	// anzahl der Pokale bis zu mir
			pKontinent.CalcRankingNationVereine ();
			kg = pKontinent.s_RankingVereinsteams.Count;
			kk = 0;
			if (kg > 8)
				kg = 8;

			ListH.MakeList (m_TeilnehmerAlt, kg);
			ListH.MakeList (m_TeilnehmerAltID, kg);

			for (; kk < kg; kk++) {
				pNation = pKontinent.m_Nationen [pKontinent.s_RankingVereinsteams [kk]];

				// On failure kk stays where it is while kg shrinks and the last slot is removed,
				// so the same ranking position is asked again until it succeeds or kg reaches kk.
				if (!pNation.GetEPTeilnehmer (qq - 1, 1, kk, m_TeilnehmerAlt, m_TeilnehmerAltID)) {
					kk--;
					kg--;
					m_TeilnehmerAlt.RemoveAt (kg);
					m_TeilnehmerAltID.RemoveAt (kg);
				}
			}
			pb = m_TeilnehmerAlt.Count;
			if (pb > 3)
				pb = 3;
			if (pb > 0) {
				ji = RandN.Int (pb);
				pTeilnehmer = m_TeilnehmerAlt [ji];
				m_TeilnehmerAlt [ji] = m_TeilnehmerAlt [0];
				m_TeilnehmerAltID [ji] = m_TeilnehmerAltID [0];
				m_TeilnehmerAlt [0] = pTeilnehmer;
				m_TeilnehmerAltID [0] = pTeilnehmer.m_MannschaftsID;
			}
			break;
		case (byte)Pokal.Pokaltyp.KontinentalSuperCup:
			kk = 0;
			kg = pKontinent.m_Europapokale.Count;
			for (; kk < kg; kk++) {
				pPokal = pKontinent.m_Europapokale [kk];
				if (pPokal.GetAktivStatus () && pPokal.m_TeilnehmerAlt.Count > 0) {
					m_TeilnehmerAlt.Add (pPokal.m_TeilnehmerAlt [0]);
					m_TeilnehmerAltID.Add (pPokal.m_TeilnehmerAlt [0].m_MannschaftsID);
				}
			}
			break;
		case (byte)Pokal.Pokaltyp.Kontinentalmeisterschaft:
		case (byte)Pokal.Pokaltyp.KontinentalCup:
			// Takes the top nations by national-team ranking, source-0 count plus one, capped by
			// the ranking length, then makes three random swaps; a swap may pick the same index
			// twice.
			kl = m_Teilnehmerzahlen [0] + 1;
			pKontinent.CalcRankingNationalteams ();
			kk = 0;
			kg = kl;
			if (pKontinent.s_Ranking.Count < kg)
				kg = pKontinent.s_Ranking.Count;
			ListH.MakeList (m_TeilnehmerAlt, kg);
			ListH.MakeList (m_TeilnehmerAltID, kg);
			for (; kk < kg; kk++) {
				pNation = pKontinent.m_Nationen [pKontinent.s_Ranking [kk]];
				m_TeilnehmerAlt [kk] = pNation.m_Nationalteam;
				m_TeilnehmerAltID [kk] = pNation.m_Nationalteam.m_MannschaftsID;
			}

			// mix
			kk = 0;
			pb = m_TeilnehmerAlt.Count;
			if (pb > 0) {
				for (; kk < 3; kk++) {
					qq = RandN.Int (pb);
					ji = RandN.Int (pb);
					pTeilnehmer = m_TeilnehmerAlt [qq];
					m_TeilnehmerAlt [qq] = m_TeilnehmerAlt [ji];
					m_TeilnehmerAltID [qq] = m_TeilnehmerAltID [ji];
					m_TeilnehmerAlt [ji] = pTeilnehmer;
					m_TeilnehmerAltID [ji] = pTeilnehmer.m_MannschaftsID;
				}		
			}
			break;
		case (byte)Pokal.Pokaltyp.Weltmeisterschaft:
			// The list length is the larger of this cup's and the world WM's source-0 count, plus
			// one.
			kl = m_Teilnehmerzahlen [0];
			we = world.m_Weltmeisterschaft.m_Teilnehmerzahlen [0];
			if (we > kl)
				kl = we;
			kl = kl + 1;

			ListH.MakeList (Mannschaften, kl);

			ListH.MakeList (m_TeilnehmerAlt, kl);
			ListH.MakeList (m_TeilnehmerAltID, kl);

			kk = 0;
			kg = world.m_Kontinente.Count;

			for (; kk < kg; kk++) {
				pKontinent = world.m_Kontinente [kk];

				kl = 0;
				kn = pKontinent.m_Nationen.Count; 
				for (; kl < kn; kl++) {
					pNation = pKontinent.m_Nationen [kl];
					// Team value times 100, plus 1 so a value of 0 still ranks above the 0 of an
					// unfilled slot. The insertion keeps the list sorted from high to low,
					// shifting lower entries down and dropping the last.
					we = (int)(pNation.m_Nationalteam.m_mannschaft.GetMannschaftsWert () * 100f+1f);
					pb = Mannschaften.Count;
					ji = 0;
					for (; ji < pb; ji++) {
						if (we > Mannschaften [ji]) {
							ra = pb - 1;
							for (; ra > ji; ra--) {
								Mannschaften [ra] = Mannschaften [ra - 1];
								m_TeilnehmerAlt [ra] = m_TeilnehmerAlt [ra - 1];
								m_TeilnehmerAltID [ra] = m_TeilnehmerAltID [ra - 1];
							}
							Mannschaften [ji] = (ushort)we;
							m_TeilnehmerAlt [ji] = pNation.m_Nationalteam;
							m_TeilnehmerAltID [ji] = pNation.m_Nationalteam.m_MannschaftsID;
							break;
						}
					}
				}
			}
			// Trailing unfilled entries are cut, and if even the first entry is unfilled the
			// ranking is cleared.
			kk = Mannschaften.Count - 1;
			for (; kk >= 0; kk--) {
				if (Mannschaften [kk] != 0) {
					ListH.MakeList (m_TeilnehmerAlt, kk + 1);
					ListH.MakeList (m_TeilnehmerAltID, kk + 1);
					break;
				}
			}
			if (Mannschaften.Count > 0 && Mannschaften [0] == 0) {
				m_TeilnehmerAlt.Clear ();
				m_TeilnehmerAltID.Clear ();
			}
			pb = m_TeilnehmerAlt.Count;
			if (pb > 0) {
				for (kk = 0; kk < 3; kk++) {
					qq = RandN.Int (pb);
					ji = RandN.Int (pb);
					pTeilnehmer = m_TeilnehmerAlt [qq];
					m_TeilnehmerAlt [qq] = m_TeilnehmerAlt [ji];
					m_TeilnehmerAltID [qq] = m_TeilnehmerAltID [ji];
					m_TeilnehmerAlt [ji] = pTeilnehmer;
					m_TeilnehmerAltID [ji] = pTeilnehmer.m_MannschaftsID;
				}		
			}
			break;
		case (byte)Pokal.Pokaltyp.Olympiade:
			kk = 0;
			kg = world.m_Kontinente.Count;

			{
				// A single entry: the first nation of the first continent that has nations. kk =
				// kg together with the break leaves both loops.
				ListH.MakeList (m_TeilnehmerAlt, 1);
				ListH.MakeList (m_TeilnehmerAltID, 1);
				for (; kk < kg; kk++) {
					pKontinent = world.m_Kontinente [kk];
					pb = pKontinent.m_Nationen.Count; 
					kl = 0;
					while (kl < pb) {
						pNation = pKontinent.m_Nationen [kl];
						m_TeilnehmerAlt [0] = pNation.m_Nationalteam;
						m_TeilnehmerAltID [0] = pNation.m_Nationalteam.m_MannschaftsID;
						kk = kg;
						break;
					}
				}
			}
			break;
		case (byte)Pokal.Pokaltyp.WMQualifikation:
		case (byte)Pokal.Pokaltyp.LaenderSuperCup:
			break;
		}

		return true;
	}

	/// <summary>
	/// Detaches each TeamRunde's team array and round number before removing them all, so the
	/// current round drops to 0.
	/// </summary>
	public void ClearRundenTeilnehmer()
	{
		int i = 0;
		int j = m_RundenTeilnehmer.GetSize ();
		for (i = 0; i < j; i++) {
			TeamRunde team = m_RundenTeilnehmer.GetAt (i);
			team.TeamArrayID = null;
			team.m_Runde = 0;
		}
		m_RundenTeilnehmer.RemoveAll ();
	}

	/// <summary>
	/// For every matchday, adds this cup's matches of the user's club to the user's calendar, using
	/// the national team instead when Team is 1 outside tournament mode. It then refreshes the next
	/// opponent.
	/// </summary>
	public void FillSpielTermine(Nutzer pNutzer, int Team)
	{
		Verein pVerein = pNutzer.m_SpielVerein;
		if (Team == 1)
			if (Game.IstTurnier () == false)
				pVerein = pNutzer.m_Nationalteam;
		for (int i = 0; i < Pokalpieltage.Count; i++) {
			Pokalpieltage[i].MannschaftstermineFuellen(pVerein, pNutzer.m_TrainingsSpieler.m_mannschaftsKalender);
		}
		// Aktuelles Spiel
		pNutzer.m_NutzerNextGegner.AktuellesSpiel ();
	}

	/// <summary>
	/// wieviele Teams starteen in der Runde
	/// </summary>
	/// <returns>The teams.</returns>
	/// <param name="Runde">Runde.</param>
	public int GetStartTeams(int Runde)
	{
		// Counts the slots whose start round equals Runde.
		int l;
		int j = 0;
		int anzahl = 0;
		for (j = 0, l = m_Teilnehmerbeginn.Count; j < l; j++) {
			if (m_Teilnehmerbeginn [j] == Runde)
				anzahl++;
		}
		return anzahl;
	}

	/// <summary>
	/// Wie viele Teams kommen von überge4ordeten Pokalen in die Liga bzw. umgekehrt.
	/// so werden die Quali berechnet
	/// </summary>
	/// <returns>The weiter teams.</returns>
	/// <param name="Pokal">Pokal.</param>
	/// <param name="Runde">Runde.</param>
	public int GetWeiterTeams(int Pokal, int Runde)
	{
		// Teams this cup forwards to cup index Pokal after round Runde. This is half of
		// GetTeilnehmer(Runde) when m_EPWeiterleitung[Runde - 1] equals Pokal + 1, otherwise 0.
		// Runde must be at least 1 and below the list length. Example: a round with 16 teams gives
		// 8.
		int i=0;
		if (Runde < 1 || Runde >= m_EPWeiterleitung.Count)
			return 0;
		if (m_EPWeiterleitung [Runde - 1] == Pokal + 1) {
			if (Runde == m_Gruppenphase) {
				i = GetTeilnehmer (Runde) / 2;
			}
			else
				i = GetTeilnehmer (Runde) / 2;
		}
		if (i < 0 ){ i=0;Deb.Log("Teams < 0");}
		return i;
	}

	/// <summary>
	/// Returns the first index at which the running total in m_Teilnehmerzahlen is greater than
	/// Mannschaftsnummer, or the list length if there is none.
	/// </summary>
	public int GetQuelle(int Mannschaftsnummer)
	{
		// Example {2, 6, 10}: team 1 gives 0, team 5 gives 1 and team 10 gives 3.
		int i, cnt;
		int wieviel = 0;
		cnt = m_Teilnehmerzahlen.GetSize ();
		for (i = 0; i < cnt; i++) {
			wieviel = m_Teilnehmerzahlen.GetAt (i);
			if (Mannschaftsnummer < wieviel)
				return i;
		}
		return cnt;
	}

	// der aktelle Verein betrifft den Spieltag
	public bool FuerSpielerRelevant(Verein Spielerverein, PokalSpielTag SpielTag)
	{
		// Delegates the check to the matchday.
		if (SpielTag.FuerSpielerRelevant (Spielerverein))
			return true;
		return false;
	}

	/// <summary>
	/// Works like Deaktivieren, but also clears the origins and leaves m_Aktiviert unchanged.
	/// </summary>
	public void Rueckstellung()
	{
		ClearRundenTeilnehmer ();
		m_Teilnehmer.RemoveAll ();
		m_TeilnehmerID.RemoveAll ();
		m_Herkunft.RemoveAll ();

		for (int i = 0; i < Pokalpieltage.Count; i++) 
		{
			Pokalpieltage [i].Nullstellen ();
		}
		Pokalpieltage.Clear ();
	}

	/// <summary>
	/// nach dem Spieltag konnte aufgerufen werden. um nicht
	/// Spielstände jeden Tag auszulesen, ob der akt Pokal weiter gespielt wird.
	/// </summary>
	public bool obRundeVorbei()
	{
		// True once the current matchday has passed the cumulative matchday count of the current
		// round, unless that round is the final or the cup is inactive. Example: 2 legs, round 1,
		// m_aktSpieltag 3: 2 < 3, so true.
		int akt = GetAktuelleRunde ();
		if (m_Aktiviert == false)
			return false;
		if (GetSpieltageAnzahl (akt) >= m_aktSpieltag)
			return false;
		if (akt == m_Runden)
			return false;
		return true;
	}

	/// <summary>
	/// True when the current matchday has reached the cumulative count of aktRunde, as long as
	/// aktRunde is not the group round.
	/// </summary>
	public bool obLetzterSpieltag (int aktRunde)
    {
		// wenn Gruppenphasel auf letzter Spieltag nie aufrufen da Gruppenphasel über mehrere Spieltage geht.
		// also nicht m_Runden benutzen bei Gruppenphasel !!
		if (m_Aktiviert == false)
			return false;
		if (m_aktSpieltag >= GetSpieltageAnzahl (aktRunde) && aktRunde != m_Gruppenphase) 
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Round of a 1-based matchday: ceil(Spieltag / m_Spielegg) without a group phase, so matchday
	/// 5 with 2 legs is round 3.
	/// </summary>
	public int GetRundevomSpieltag(int Spieltag)
	{
		decimal rr = 0;
		if (m_Gruppenphase <= 0) {
			rr = System.Math.Ceiling ((decimal)Spieltag / m_Spielegg);
		} else {
			return GetRundevomGruppenSpieltag (Spieltag);
		}
		return (int)rr;
	}

	/// <summary>
	/// True on the last matchday of the group phase, where this matchday is in the group round and
	/// the next one is not.
	/// </summary>
	public bool istLetztePokalRunde(int Spieltag)
	{
		if (m_Gruppenphase != 0 && GetRundevomSpieltag (Spieltag) == m_Gruppenphase &&
			GetRundevomSpieltag (Spieltag + 1) != m_Gruppenphase)
			return true;
		return false;
	}

	public bool istPokalRunde(int Spieltag)
	{
		if (m_Gruppenphase != 0 && GetRundevomSpieltag (Spieltag) == m_Gruppenphase)
			return true;
		return false;
	}

	/// <summary>
	/// alle m_Gruppenphase Pokale dazwischen
	/// </summary>
	/// <returns>The rundevom gruppen spieltag.</returns>
	/// <param name="Spieltag">Spieltag.</param>
	public int GetRundevomGruppenSpieltag(int Spieltag)
	{
		// Round of a matchday when a group phase exists. Example: group round 2, m_Spielegg 2,
		// groups of 4, 2 legs gives Anfang 2 and Ende 8. Matchdays 1-2 are round 1 and matchdays
		// 3-8 are round 2. Matchday 9 becomes 9 - 6 = 3, and ceil(3 / 2) + 1 = 3.
		decimal rr = 0;
		int Anfang = 0;
		Anfang = (m_Gruppenphase - 1) * m_Spielegg;

		int Ende = 0;
		Ende = Anfang + ((m_Gruppenmannschaften-1) * m_Gruppenspielegg);
		if (m_Gruppenmannschaften % 2 != 0)
			Ende = Ende + m_Gruppenspielegg;

		if (Spieltag <= Anfang) {
			rr = Math.Ceiling ((decimal)Spieltag / m_Spielegg);
			if (rr == 0)
				rr = 1;
		} else if (Spieltag - 1 >= Ende) {// wir sind hinter der runde, Ende Ketzter Spieltag der Gruppenphasel minus Anfang der Gruppenphasel
			int Abziehen = (m_Gruppenmannschaften - 1) * m_Gruppenspielegg;
			if (m_Gruppenmannschaften % 2 != 0)
				Abziehen = Abziehen + m_Gruppenspielegg;
			Spieltag -= Abziehen;
			rr = Math.Ceiling ((decimal)Spieltag / m_Spielegg);
			rr += 1;
		}
		else 
		{
			rr = m_Gruppenphase;
		}
		return (int)rr;
	}

	/// <summary>
	/// wird in der aktuellen Runde noch gespielt ?
	/// </summary>
	/// <returns><c>true</c>, if rundevorbei was obed, <c>false</c> otherwise.</returns>
	public bool obRundevorbei(int Spieltag, int Runde)
	{
		// True once Spieltag reaches the cumulative matchday count of Runde; a Runde of 0 or below
		// counts as 1.
		decimal d = Runde;
		if (d <= 0)
			d = 1;
		int pokalrundenanzahl = GetSpieltageAnzahl ((int)d);
		if (Spieltag >= pokalrundenanzahl)	// genau anzahl an dem aktuell der spieltag gespielt wird.
			return true;
		return false;
	}

	/// <summary>
	/// Finishes a matchday. It advances m_aktSpieltag and, while matchdays remain and the current
	/// round is over, prepares the next round and refreshes the calendar and user dates. After the
	/// last matchday FillTeilnehmerAlt records the final ranking. In tournament mode it also flags
	/// the tournament as ended, except for PokaldesPokals and LaenderSuperCup. Inactive cups and
	/// cups without entrants do nothing.
	/// </summary>
	public void SpieltagBeenden()
	{
		if (m_Aktiviert == false || m_Teilnehmer.GetSize() == 0)
			return;
		int aktSpieltag = 0;
		this.m_aktSpieltag += 1;
		aktSpieltag = GetSpieltageAnzahl (m_Runden) + 1;

		int Spieltage = 0;
		if (m_aktSpieltag < aktSpieltag) 
		{
			if (obRundeVorbei ()) {
				PokalSpielTag.PrepareNextRunde (this);
				Main.instance.GetSpielewelt ().weltKalender.FuelleAllePokalSpieleListe (this);

				for (int i = 0; i < Game.MitspielerAnzahl; i++) {
						if (Pokal_H.istLaenderSpiel (this))
							FillSpielTermine (Game.nutzer [i], 1);
						else
							FillSpielTermine (Game.nutzer [i], 0);

				}
			}
		}

		Spieltage = GetSpieltageAnzahl (m_Runden);
		// Fires exactly one step past the last matchday.
		if (m_aktSpieltag == Spieltage + 1) {
			Deb.Log("FillTeilnehmerAlt"+m_Name);
			FillTeilnehmerAlt ();
			if (Game.IstTurnier () && m_Pokaltyp != (byte)Pokal.Pokaltyp.PokaldesPokals 
				&& m_Pokaltyp != (byte)Pokal.Pokaltyp.LaenderSuperCup)
				Turnier.TurnierBeendet = true;
		}
	}

	/// <summary>
	/// welcher is 1-based; the result is null when welcher exceeds the count or there are no
	/// matchdays.
	/// </summary>
	public PokalSpielTag GetSpieltag(int welcher)
	{
		if (Pokalpieltage.Count < welcher)
			return null;
		if (Pokalpieltage.Count > 0) {
			return Pokalpieltage [welcher - 1];
		}
		return null;
	}

	/// <summary>
	/// Same lookup as GetSpieltag, for the current matchday.
	/// </summary>
	public PokalSpielTag GetCurrentSpieltag()
	{
		if (Pokalpieltage.Count < m_aktSpieltag)
			return null;
		if (Pokalpieltage.Count > 0) {
			return Pokalpieltage [m_aktSpieltag - 1];
		}
		return null;
	}

	/// <summary>
	/// Decides from the previous matchday whether its result view applies to Spielverein. The team
	/// must be involved, the cup must be neither LaenderSuperCup nor PokaldesPokals, and
	/// CheckGespielt(true) must return 1. A missing matchday is logged and gives false.
	/// </summary>
	public bool SpieltagAnzeigen(Verein Spielverein)
	{
		PokalSpielTag Spieltag = GetPrevSpieltag ();
		if (Spieltag == null) {
			Deb.LogFehler ("Kein Spieltag");
			return false;
		}
		int otherrunde = Spieltag.CheckGespielt (true);

		if (FuerSpielerRelevant (Spielverein, Spieltag) == false)
			return false;
		if (Spieltag.pPokal.m_Pokaltyp == (byte)Pokal.Pokaltyp.LaenderSuperCup || 
		    Spieltag.pPokal.m_Pokaltyp == (byte)Pokal.Pokaltyp.PokaldesPokals)
			return false;
		if (otherrunde == 2)
			return false;
		// bei anderen ist man nicht involviert
		if (otherrunde == 1)
			return true;
		return false;
	}

	/// <summary>
	/// Fuer die Tabellen in TeilnehmerAlt die Teilnehmer eintragen
	/// Finale im selben Spieltag kriegt die Ehre als 2.
	/// Bitte vorher ein Überblick über den aktuell gelaufenen Spieltag gewinnen
	/// </summary>
	public bool FillTeilnehmerAlt()
	{
		// Records this edition's ranking as team numbers in temp, copies those teams into
		// m_TeilnehmerAlt, then credits index 0 with the title. Qualifiers take the full
		// qualification ranking. A cup whose final is a knockout round keeps only the final's
		// winners. A cup that ends in its group phase takes the group ranking without duplicates.
		// The size is the old ranking's size, or the entrant count for PokalSuperCup and
		// qualifiers, cut to the ranking length, or the full length when it was 0.
		int i = 0;
		int j = 0;
		List<ushort> Rangfolge = new List<ushort> ();
		List<ushort> temp = new List<ushort> ();
		i = 0;

		int TeilnehmerAnz = m_TeilnehmerAlt.GetSize();
		if(m_Pokaltyp == (byte)Pokal.Pokaltyp.PokaldesPokals || m_Pokaltyp == (byte)Pokal.Pokaltyp.LaenderSuperCup)
			return false;
		if (m_Pokaltyp == (int)Pokal.Pokaltyp.PokalSuperCup) {
			TeilnehmerAnz = m_Teilnehmer.GetSize ();
		}
		if (m_Pokaltyp == (byte)Pokal.Pokaltyp.EMQualifikation || m_Pokaltyp == (byte)Pokal.Pokaltyp.WMQualifikation) // Rangfolge gefragt
		{
			GetRangfolgefuerTeilneherAlt (m_Runden, Rangfolge); 
			temp.InsertRange (0, Rangfolge );
			TeilnehmerAnz = m_Teilnehmer.GetSize ();
		} else if (m_Runden != m_Gruppenphase) {
			// nur die Siegerteams
			GetRundenSieger (m_Runden, ref Rangfolge);
			temp.InsertRange (0, Rangfolge );
		} else {
			// und dann zugrndeliegenden Teilnehmer
			// Rangfolge holen und dann entsprechend die Teilnehmer
			GetRangfolgefuerTeilneherAlt(m_Runden , Rangfolge); 
			temp.InsertRange (0, Rangfolge );
			// For each team number i, every occurrence after the first is removed from temp.
			i = 0;
			j = m_Teilnehmer.GetSize ();
			// doppelte Teams entfernen.
			while(i < j)
			{
				int k = 0;
				int l2 = temp.GetSize ();
				bool isant = false;
				for(;k < l2; k++)
				{
					if (temp.GetAt (k) == i) {
						if (isant == false) {
							isant = true;
						} else {
							temp.RemoveAt (k);
							k--;
							l2--;
						}
					}
				}
				i++;
			}

		}

		// jetzt bei diesem Pokal Teilnehmer finden
		i = 0;
		if (TeilnehmerAnz > temp.GetSize ())
			TeilnehmerAnz = temp.GetSize ();

		if (TeilnehmerAnz == 0 && temp.GetSize() > 0)
			TeilnehmerAnz = temp.GetSize ();

		m_TeilnehmerAlt.SetSize (TeilnehmerAnz, Verein_H.leerMannschaft);
		m_TeilnehmerAltID.SetSize (TeilnehmerAnz, (ushort)0);
		for (; i < TeilnehmerAnz; i++) 
		{
			// temp holds team numbers, so each one is turned into m_Teilnehmer[number].
			Verein verPl = m_Teilnehmer.GetAt (temp.GetAt(i));
			m_TeilnehmerAlt.SetAt (i ,verPl);
			m_TeilnehmerAltID.SetAt (i, verPl.m_MannschaftsID);
		}

		Verein pMannschaft = Verein_H.leerMannschaft;
		// Titles and rewards go to index 0, except for PokalSuperCup and the qualifiers. The
		// reward level passed to AddBelohnung differs by type, and a reward is only added when
		// obSpielmannschaftNutzer finds a user for the team.
		if (m_TeilnehmerAlt.GetSize () > 0 && m_Pokaltyp != (byte)Pokal.Pokaltyp.PokalSuperCup && 
			m_Pokaltyp != (byte)Pokal.Pokaltyp.EMQualifikation && m_Pokaltyp != (byte)Pokal.Pokaltyp.WMQualifikation) {
			pMannschaft = m_TeilnehmerAlt.GetAt (0);

			Nutzer pNutzer = null; 
			bool vTeiln = Verein_H.obSpielmannschaftNutzer (pMannschaft, ref pNutzer, false);

			switch (m_Pokaltyp) {
				case (byte)Pokal.Pokaltyp.WMQualifikation:
					break;
				case (int)Pokal.Pokaltyp.Europapokal:
					pMannschaft.m_Bilanz.Titelgewinn (pMannschaft, m_Name);
					Kontinent pKontinent = Welt_Search.getKontinentFuerVereinMitUID(pMannschaft.m_MannschaftsID);
					if (pKontinent != null) {
						for (i = 0; i < pKontinent.m_Europapokale.Count; i++) {
							// The title level is this cup's position among the continent's
							// European cups, 0 to 2, or 99 beyond that; a club without a continent
							// gets level 0.
							if (pKontinent.m_Europapokale [i].m_Aktiviert && pKontinent.m_Europapokale [i] == this) {
								if (i == 0)
									pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.Europapokal, 0);
								else if (i == 1)
									pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.Europapokal, 1);
								else if (i == 2)
									pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.Europapokal, 2);
								else
									pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.Europapokal, 99);
							}
						}
					} else {
						pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.Europapokal, 0);
					}

					if (vTeiln)
						pNutzer.AddBelohnung (m_Name, 4, false, false);
					pMannschaft.m_Fans.PrestigeAendern (8);
					break;
				case (byte)Pokal.Pokaltyp.Weltmeisterschaft:
					pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.Weltmeisterschaft, -1);
					if (vTeiln)
						pNutzer.AddBelohnung (m_Name, 4, false, false);
					break;
				case (byte)Pokal.Pokaltyp.Kontinentalmeisterschaft:
					pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.Kontinentalmeisterschaft, -1);
					if (vTeiln)
						pNutzer.AddBelohnung (m_Name, 3, false, false);
					break;
				case (byte)Pokal.Pokaltyp.KontinentalCup:
					pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.KontinentalCup, -1);
					if (vTeiln)
						pNutzer.AddBelohnung (m_Name, 3, false, false);
					break;
				case (byte)Pokal.Pokaltyp.LigaPokal:
					pMannschaft.m_Bilanz.Titelgewinn (pMannschaft, m_Name);
					pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.LigaPokal, -1);
					if (vTeiln)
						pNutzer.AddBelohnung (m_Name, 2, false, false);
					break;
				case (byte)Pokal.Pokaltyp.Landespokal:
					pMannschaft.m_Bilanz.Titelgewinn (pMannschaft, m_Name);
					pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.Landespokal, -1);
					if (vTeiln)
						pNutzer.AddBelohnung (m_Name, 2, false, false);
					break;
				case (byte)Pokal.Pokaltyp.NationalerCup:
					pMannschaft.m_Bilanz.Titelgewinn (pMannschaft, m_Name);
					pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.NationalerCup, -1);
					if (vTeiln)
						pNutzer.AddBelohnung (m_Name, 1, false, false);
					break;
				case (byte)Pokal.Pokaltyp.Olympiade:	// Nationalmannschaft olympischer Sieger
					pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.Olympiade, -1);
					break;	
				case (byte)Pokal.Pokaltyp.KontinentalSuperCup:
					pMannschaft.m_Bilanz.Titelgewinn (pMannschaft, m_Name);
					pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.KontinentalSuperCup, -1);
					if (vTeiln)
						pNutzer.AddBelohnung (m_Name, 2, false, false);
					break;	
				case (byte)Pokal.Pokaltyp.ClubWM:
					pMannschaft.m_Bilanz.Titelgewinn (pMannschaft, m_Name);
					pMannschaft.Titelgewinn ((int)Pokal.Pokaltyp.ClubWM, -1);
					if (vTeiln)
						pNutzer.AddBelohnung (m_Name, 2, false, false);
					break;	
			}
		}

		if (pMannschaft == null) 
		{
			if (m_TeilnehmerAlt.Count > 0) {
				pMannschaft = m_TeilnehmerAlt.GetAt (0);
			}
			else
				Deb.LogFehler ("Teilnehmer Alt nicht gefüllt");
		}
		return true;
	}

	/// <returns>The gruppen.</returns>
	/// <param name="Runde">Runde.</param>
	public int GetTeilnehmer(int Runde)
	{
		// Number of teams playing in round Runde, or 0 outside 1..m_Runden. A knockout round holds
		// 2^(m_Runden - Runde + 1) teams, minus each later entrant weighted by 2 to the power of
		// its distance. Up to the group phase the same is done starting from the group size.
		// Example: 4 rounds with 4 teams starting in round 2 gives round 1 16 - 4 * 2 = 8 teams.
		// With 8 groups of 4 in round 3, round 3 has 32.
		if (Runde < 1 || Runde > m_Runden)
			return 0;
		int i, j;
		int Teilnehmer = 0;
		List<byte> Teilnehmers = new List<byte> ();
		ListH.MakeList (Teilnehmers, m_Runden);
		for (j = 0, i = m_Teilnehmerbeginn.Count; j < i; j++) {
			int pokalrunde = m_Teilnehmerbeginn [j]-1;
			if (pokalrunde >= 0 && pokalrunde < m_Runden) {
				Teilnehmers [pokalrunde]++;
			}
		}
		// Gruppenphasel ignorieren and ggf ändern auf Gruppenphasel
		if (m_Gruppenphase == 0 || m_Gruppenphase < Runde) {
			Teilnehmer = 2 << (m_Runden - Runde);
			for (j = Runde+1; j <= m_Runden; j++) {
				Teilnehmer -=  Teilnehmers [j-1] << (j - Runde);
			}

		} else {
			Teilnehmer = m_Gruppenanzahl * m_Gruppenmannschaften;
			Teilnehmer = Teilnehmer << (m_Gruppenphase - Runde);	// wenn Runde der Gruppenphasel dann fasst gleich !
			if (m_Gruppenphase > Runde) {
				for (j = Runde+1; j <= m_Gruppenphase; j++) {
					Teilnehmer -=  Teilnehmers [j-1] << (j - Runde);
				}
			}
		}
		return Teilnehmer;
	}


	/// <summary>
	/// Looks up pMannschaft by reference and writes its slot index to Nummer; Nummer is left
	/// unchanged when the team is absent.
	/// </summary>
	public bool ObTeilnehmer(Verein pMannschaft, ref int Nummer)
	{
		int i = 0;
		int anzahl = m_Teilnehmer.GetSize ();
		for (i = 0; i < anzahl; i++) {
			if (m_Teilnehmer.GetAt (i) == pMannschaft) {
				Nummer = i;
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Gibt genau an, wann der erste Gruppenphasenmensch dabei ist, Also keine Qualianwärter
	/// fass mit obTeilnehmer() identisch, aber das Attribut  128 ( DFB Pokal osr WeltPokal ) beachtet
	/// DFBPokalSuperCup der erstplatzierte ist dabei. (Bei den anderen Pokalen 0
	/// </summary>
	/// <returns><c>true</c>, if teilnehmerb was obed, <c>false</c> otherwise.</returns>
	/// <param name="pMannschaft">P mannschaft.</param>
	/// <param name="bisTeilnehmer">Bis teilnehmer.</param>
	public bool ObTeilnehmerBS( Verein pMannschaft, int bisTeilnehmer, bool mitTitelv)
	{
		// Searches only the first bisTeilnehmer slots, clamped to the entrant count. With
		// mitTitelv and bit 7 set, the last slot also counts.
		int i = 0;
		int anzahl = m_Teilnehmer.GetSize ();

		if (bisTeilnehmer < 0)
			return false;
		if (bisTeilnehmer > anzahl) 
			bisTeilnehmer = anzahl;
		for (i = 0; i < bisTeilnehmer; i++) {
			if (m_Teilnehmer.GetAt (i) == pMannschaft) {
				return true;
			}
		}
		if (mitTitelv && (m_Attribute & 128) == 128 && m_Teilnehmer.GetAt (anzahl - 1) == pMannschaft) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// um in der Darstellung des Pokalpfeils nur die Stellen zufinden, die Aktiv sind (korrigiert 
	/// bei der Runde 1 den letzten Wert.
	/// </summary>
	/// <returns><c>true</c>, if ob teilnehmer in runde was obed, <c>false</c> otherwise.</returns>
	/// <param name="Runde">Runde.</param>
	/// <param name="Teilnehmer">Teilnehmer.</param>
	/// <param name="Nummer">Nummer.</param>
	public bool ObTeilnehmerInRunde(int Runde, int Teilnehmer, ref int Nummer)
	{
		// Position of team number Teilnehmer in the TeamArrayID of round Runde; Runde is limited
		// to the rounds prepared so far.
		if (Runde > m_RundenTeilnehmer.GetSize() || Runde < 1)
			return false;
		TeamRunde pArray = m_RundenTeilnehmer.GetAt(Runde - 1);
		int j, i;
		int Anzahl = pArray.TeamArrayID.GetSize ();
		for (j = 0, i = Anzahl; j < i; j++) {
			if (pArray.TeamArrayID.GetAt (j) == Teilnehmer) {
				Nummer = j;
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// um in der Darstellung des Pokalpfeils nur die Stellen zufinden, die Aktiv sind (korrigiert 
	/// bei der Runde 1 den letzten Wert.
	/// </summary>
	/// <returns><c>true</c>, if ob teilnehmer in runde was obed, <c>false</c> otherwise.</returns>
	/// <param name="Runde">Runde.</param>
	/// <param name="Teilnehmer">Teilnehmer.</param>
	/// <param name="Nummer">Nummer.</param>
	public bool ObTeilnehmerInRundeVerein(int Runde, Verein Teilnehmer, ref int Nummer)
	{
		// Same search as ObTeilnehmerInRunde, but by Verein in the round's dVerein list.
		if (Runde > m_RundenTeilnehmer.GetSize() || Runde < 1)
			return false;
		TeamRunde pArray = m_RundenTeilnehmer.GetAt(Runde - 1);
		int j, i;
		int Anzahl = pArray.dVerein.GetSize ();
		for (j = 0, i = Anzahl; j < i; j++) {
			if (pArray.dVerein.GetAt (j) == Teilnehmer) {
				Nummer = j;
				return true;
			}
		}
		return false;
	}

	public bool ObVereinNochDabei(Verein Teilnehmer)
	{
		// Checks whether the team is in the current round, which is the last TeamRunde.
		int Runde = GetAktuelleRunde ();

		if (Runde > m_RundenTeilnehmer.GetSize() || Runde < 1)
			return false;
		TeamRunde pArray = m_RundenTeilnehmer.GetAt(Runde - 1);
		
		int j, i;
		int Anzahl = pArray.dVerein.GetSize ();
		for (j = 0, i = Anzahl; j < i; j++) {
			if (pArray.dVerein.GetAt (j) == Teilnehmer) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// die Anzahl der akt Runden
	/// Die Runden starten mit 1
	/// </summary>
	/// <returns>The runde.</returns>
	public int GetAktuelleRunde()
	{
		// 0 before the first round is prepared.
		return m_RundenTeilnehmer.GetSize ();
	}

	/// <summary>
	/// wenn aktRunde 0 ist wird aktrunde genutzt da aktuelle Runde.
	/// getRundeName u2ber die Spieltage d.h. Spieltag 78 sind 39 Rundenspiele
	/// </summary>
	/// <returns>The runde name.</returns>
	/// <param name="aktRunde">Akt runde.</param>
	public string GetRundenName(int aktRunde = 0)
	{
		// An aktRunde above 0 is a matchday number and is converted to a round; 0 or less uses the
		// current round. With a group phase, every round up to it gets the qualification text.
		// Later rounds get the knockout text, or the final, semi-final, quarter-final or
		// round-of-16 text counted back from m_Runden. Without a group phase the round-of-16 text
		// sits at m_Runden - 4. PokaldesPokals and LaenderSuperCup return an empty name.
		string neu = "";
		if (aktRunde <= 0) {
			aktRunde = GetAktuelleRunde ();
		} 
		else
		{
			aktRunde = GetRundevomSpieltag(aktRunde);
		}

		if (m_Pokaltyp == (byte)Pokal.Pokaltyp.PokaldesPokals || m_Pokaltyp == (byte)Pokal.Pokaltyp.LaenderSuperCup) {
			return "";
		}

		if (m_Gruppenphase > 0) {
			if (aktRunde <= m_Gruppenphase) {
				neu = Sprache.Text ((int)IDtexts.IDText.IDPOKQUAL);
			}else
			{
				neu = Sprache.Text ((int)IDtexts.IDText.IDPOKKO);
				if (aktRunde == m_Runden)
					neu = Sprache.Text ((int)IDtexts.IDText.IDPOKFIN);
				else if (aktRunde == m_Runden - 1)
					neu = Sprache.Text ((int)IDtexts.IDText.IDPOKHALB);
				else if (aktRunde == m_Runden - 2)
					neu = Sprache.Text ((int)IDtexts.IDText.IDPOKViertell);
				else if (aktRunde == m_Runden - 3)
					neu = Sprache.Text ((int)IDtexts.IDText.IDPOKAcht);
				else
					neu = aktRunde+". "+Sprache.Text ((int)IDtexts.IDText.IDRound);
			}
		} else {
			if (aktRunde == m_Runden)
				neu = Sprache.Text ((int)IDtexts.IDText.IDPOKFIN);
			else if (aktRunde == m_Runden - 1)
				neu = Sprache.Text ((int)IDtexts.IDText.IDPOKHALB);
			else if (aktRunde == m_Runden - 2)
				neu = Sprache.Text ((int)IDtexts.IDText.IDPOKViertell);
			else if (aktRunde == m_Runden - 4)
				neu = Sprache.Text ((int)IDtexts.IDText.IDPOKAcht);
			else
				neu = aktRunde+". "+Sprache.Text ((int)IDtexts.IDText.IDRound);
		}

		return neu;
	}

	public void GetRangfolgefuerTeilneherAlt(int Runde, List<ushort> Rangfolge)
	{
		// weiterleitung Gruppenphasel
		int aktrunde = GetAktuelleRunde ();
		// Fills Rangfolge with team numbers for round Runde, which must lie between 1 and the
		// current round.
		Rangfolge.RemoveAll ();
		if (Runde < 1 || Runde > aktrunde) 
		{
			Deb.Log ("Runde falsch ?");
			return;
		}
		TeamRunde pArray = m_RundenTeilnehmer.GetAt (Runde - 1);

		// The list is sized to the round first, because the qualifier and group routines called
		// below write into it by index.
		Rangfolge.SetSizeN (pArray.TeamArrayID.GetSize ());

		// A final that is not a group round gives only the winners of the current round.
		if (Runde == m_Runden && Runde != m_Gruppenphase) {
			Rangfolge.RemoveAll ();
			GetRundenSieger (aktrunde, ref Rangfolge);
			return;
		}

		if (m_Pokaltyp == (byte)Pokal.Pokaltyp.EMQualifikation || m_Pokaltyp == (byte)Pokal.Pokaltyp.WMQualifikation) {
			PokalSpielTag.PrepareWeiterQuali (this, aktrunde, ref Rangfolge);
			return;
		}

		PokalSpielTag.PrepareWeiterNachderGruppenphase (this, aktrunde, ref Rangfolge);
	}

	/// <summary>
	/// für Spiele mit Haupttunierstatus Pokal Finale
	/// </summary>
	/// <param name="pArray">P array.</param>
	public void GetPramienZahlung(ref TeamRunde pArray)
	{
		// Pays round-progress rewards to every team in pArray for Landespokal, LigaPokal,
		// Europapokal and ClubWM. National cups add 1 prestige and the others add 2. Team numbers
		// index into m_Teilnehmer.
		Verein pMannschaft = Verein_H.leerMannschaft;
		if (m_Pokaltyp == (byte)Pokal.Pokaltyp.Landespokal || m_Pokaltyp == (byte)Pokal.Pokaltyp.LigaPokal 
			|| m_Pokaltyp == (byte)Pokal.Pokaltyp.Europapokal || m_Pokaltyp == (byte)Pokal.Pokaltyp.ClubWM) {
			int AnzSpieltag = GetSpieltageAnzahl (m_Runden);
			int PokalSpieltag = m_aktSpieltag;
			int i, j;

			if (m_Gruppenphase != 0) {
				int AbziehenSp = (m_Gruppenmannschaften - 1) * m_Gruppenspielegg;
				PokalSpieltag = PokalSpieltag - AbziehenSp + 1;
				if (PokalSpieltag < 1)
					PokalSpieltag = 1;
				AnzSpieltag -= AbziehenSp;
			}
			i = 0;
			j = pArray.TeamArrayID.GetSize ();
			for (; i < j; i++) {
				pMannschaft = m_Teilnehmer.GetAt (pArray.TeamArrayID.GetAt (i));
				switch (m_Pokaltyp) {
				case (byte)Pokal.Pokaltyp.Landespokal:
				case (byte)Pokal.Pokaltyp.LigaPokal:
					pMannschaft.m_Bilanz.EineRundeWeiter (false, true);
					pMannschaft.m_Fans.PrestigeAendern (1);
					pMannschaft.PokalrundeWeiter (true, false);
					break;
				case (byte)Pokal.Pokaltyp.Europapokal:
				case (byte)Pokal.Pokaltyp.ClubWM:
					pMannschaft.m_Bilanz.EineRundeWeiter (true, false);
					pMannschaft.m_Fans.PrestigeAendern (2);
					pMannschaft.PokalrundeWeiter (false, true);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Appends, without clearing, every entrant of this cup that belongs to pNation: teams from the
	/// leagues in list order first, then rest teams. SetPokalsiegerinEuro and
	/// ErmittleTeilnehmerEuropa take its last element.
	/// </summary>
	public void GetTeilnehmerListe (Nation pNation, ref List<Verein > EuroTeilnehmer)
    {
		Liga pLiga;
		Verein Teilnehmer;
		for (int i = 0; i < pNation.m_Ligen.Count; i++) {
			pLiga = pNation.m_Ligen[i];
			for (int j = 0; j < pLiga.m_Mannschaften.Count; j++) {
				Teilnehmer = pLiga.m_Mannschaften [j];
				for (int q = 0; q < m_Teilnehmer.Count; q++) {
					if (m_Teilnehmer [q] == Teilnehmer) {
						EuroTeilnehmer.Add (Teilnehmer);
					}
				}
			}
		}
		for (int i = 0; i < pNation.m_RestMannschaften.Count; i++) {
			Teilnehmer = pNation.m_RestMannschaften [i];
			for (int q = 0; q < m_Teilnehmer.Count; q++) {
				if (m_Teilnehmer [q] == Teilnehmer) {
					EuroTeilnehmer.Add (Teilnehmer);
				}
			}
		}
	}

    /// <summary>
    /// Hol the PokalSpieltag mit spiel
    /// </summary>
    public PokalSpielTag getPokalSpieltagZumSpiel(PokalSpiel checkSpiel)
    {
        // First matchday whose match list contains checkSpiel, or null when none does.
        if (checkSpiel != null)
        {
            foreach (PokalSpielTag a in Pokalpieltage)
            {
                if (a.m_dSpiele.Contains(checkSpiel))
                {
                    return a;
                }
            }
        }
        return null;
    }

	/// <summary>
	/// These four types are the ones for which GetSchiri uses the nation's referees.
	/// </summary>
	public bool IstNationalerPokal()
	{
		if (m_Pokaltyp == (byte)Pokal.Pokaltyp.Landespokal || m_Pokaltyp == (byte)Pokal.Pokaltyp.LigaPokal ||
			m_Pokaltyp == (byte)Pokal.Pokaltyp.NationalerCup || m_Pokaltyp == (byte)Pokal.Pokaltyp.PokalSuperCup)
			return true;
		return false;
	}

	/// <summary>
	/// National-team types; the set matches the national-team cases in CalcTorjaeger and
	/// CalcAssists.
	/// </summary>
	public bool IstLaenderspiel()
	{
		switch (m_Pokaltyp) {
		case (byte)Pokal.Pokaltyp.Kontinentalmeisterschaft:
		case (byte)Pokal.Pokaltyp.Weltmeisterschaft:
		case (byte)Pokal.Pokaltyp.EMQualifikation:
		case (byte)Pokal.Pokaltyp.KontinentalCup:
		case (byte)Pokal.Pokaltyp.WMQualifikation:
		case (byte)Pokal.Pokaltyp.LaenderSuperCup:

			return true;
		}
		return false;
	}

	/// <summary>
	/// National cups need pNation to be set, because its referees are used; all other cups get a
	/// random crew.
	/// </summary>
	public SRGespann GetSchiri()
	{
		SRGespann pSRTeam = null;
		if (IstNationalerPokal ()) {
			pSRTeam = pNation.GetSchiri ();
		} else {
			pSRTeam = Welt_H.GetZufallSchiri ();
		}
		return pSRTeam;
	}

	/// <summary>
	/// The values are stored in m_Pokaltyp and written to saves, and PokalValidateRunden switches
	/// on the raw numbers, so existing values must not change.
	/// </summary>
	public enum Pokaltyp : byte
	{
		Europapokal = 1,
		KontinentalSuperCup = 2,
		Landespokal = 3,
		NationalerCup = 4,
		Kontinentalmeisterschaft = 5,
		Weltmeisterschaft = 6,
		PokalSuperCup = 7,
		Olympiade = 8,
		PokaldesPokals = 9,
		EMQualifikation = 10,
		ClubWM = 13,
		KontinentalCup = 14,
		LigaPokal = 17,
		WMQualifikation = 18,
		LaenderSuperCup = 19,
	}

	/// <summary>
	/// Phase values returned by getPhase for a matchday.
	/// </summary>
	public enum PokalPhase
	{
		keine = 0,
		Auslosung =1,
		Gruppenphase,
		letzteRunde,
		Finale,
		Tabelle,
		Ergebnisse,
	}

	/// <summary>
	/// Phase of a matchday in an active cup; an inactive cup gives keine. On the last matchday, all
	/// matches played gives Finale, or for PokalSuperCup and the qualifiers Gruppenphase with a
	/// group phase and Ergebnisse without one. If not all are played it gives letzteRunde. Earlier
	/// matchdays inside the group phase give Gruppenphase. Two-leg cups with a group phase give
	/// Ergebnisse while the current matchday is still in the same round, and Auslosung once it has
	/// moved on. All other cases give Auslosung.
	/// </summary>
	public Pokal.PokalPhase getPhase(PokalSpielTag pSpieltag)
	{
		int akt = pSpieltag.m_Runde;
		int gruppenspieltag = GetRundevomSpieltag (akt);
		int gruppenendespieltag = GetSpieltageAnzahl (m_Gruppenphase);
		if (m_Aktiviert) {
			if (pSpieltag.m_Runde == Pokalpieltage.Count) {
				if (pSpieltag.AlleSpieleGespielt ()) {
					if (m_Pokaltyp == (byte)Pokal.Pokaltyp.PokalSuperCup || m_Pokaltyp == (byte)Pokal.Pokaltyp.EMQualifikation 
						|| m_Pokaltyp == (byte)Pokal.Pokaltyp.WMQualifikation) {
						if (m_Gruppenphase > 0)
							return Pokal.PokalPhase.Gruppenphase;
						return Pokal.PokalPhase.Ergebnisse;
					}
					return Pokal.PokalPhase.Finale;
				}
				return Pokal.PokalPhase.letzteRunde;
			}else {

				if (m_Gruppenphase > 0) {
					if (gruppenspieltag <= m_Gruppenphase && akt < gruppenendespieltag) {
						return Pokal.PokalPhase.Gruppenphase;
					} else if (pSpieltag.pPokal.m_Spielegg > 1) {
						if (GetRundevomSpieltag (m_aktSpieltag) > gruppenspieltag)
							return Pokal.PokalPhase.Auslosung;
						return Pokal.PokalPhase.Ergebnisse;
					}
					return Pokal.PokalPhase.Auslosung;
				}
				return Pokal.PokalPhase.Auslosung;
			}
		} else
			return Pokal.PokalPhase.keine;
	}

    /// <summary>
    /// Picks an allstar team from all entrant squads by main position: one from group 0, two from
    /// group 1, one each from groups 2 and 3, three from group 4 and three from groups 5 to 8. The
    /// groups that pick several players take fewer when they have fewer candidates.
    /// </summary>
    public void CalcAllstar()
    {
        m_Allstar.Clear();
        Verein pMannschaft;
        List<Spieler> Diverseps = new List<Spieler>();
        List<Spieler> AbwehrKandidaten = new List<Spieler>();
        List<Spieler> MittelfeldKandidaten = new List<Spieler>();
        List<Spieler> OffensivKandidaten = new List<Spieler>();
        List<Spieler> DefensivKandidaten = new List<Spieler>();
        List<Spieler> WeitereKandidaten = new List<Spieler>();
        Spieler SinPool;
        int i, j, cnt;
        for (i = 0; i < m_Teilnehmer.Count; i++)
        {
            pMannschaft = m_Teilnehmer[i];
            for (j = 0; j < pMannschaft.m_mannschaft.m_Kader.Count; j++)
            {
                SinPool = pMannschaft.m_mannschaft.m_Kader[j];
                int aktst = SinPool.getStaerke();
                // Main position groups as in Liga.CalcAllstar.
                if (SinPool.m_HauptPosition == 0) { Diverseps.Add(SinPool); }
                if (SinPool.m_HauptPosition == 1) { AbwehrKandidaten.Add(SinPool); }
                if (SinPool.m_HauptPosition == 2) { MittelfeldKandidaten.Add(SinPool); }
                if (SinPool.m_HauptPosition == 3) { OffensivKandidaten.Add(SinPool); }
                if (SinPool.m_HauptPosition == 4) { DefensivKandidaten.Add(SinPool); }
                if (SinPool.m_HauptPosition == 5 || SinPool.m_HauptPosition == 6
                    || SinPool.m_HauptPosition == 7 || SinPool.m_HauptPosition == 8)
                {
                    WeitereKandidaten.Add(SinPool);
                }
            }
        }

        m_Allstar.Add(Welt_H.GetAllstar(Diverseps));

        cnt = 2; if (AbwehrKandidaten.Count <= 2) cnt = AbwehrKandidaten.Count;
        m_Allstar.AddRange(Welt_H.GetAllstars(AbwehrKandidaten, cnt));

        m_Allstar.Add(Welt_H.GetAllstar(MittelfeldKandidaten));

        m_Allstar.Add(Welt_H.GetAllstar(OffensivKandidaten));

        cnt = 3; if (DefensivKandidaten.Count <= 3) cnt = DefensivKandidaten.Count;
        m_Allstar.AddRange(Welt_H.GetAllstars(DefensivKandidaten, cnt));

        cnt = 3; if (WeitereKandidaten.Count <= 3) cnt = WeitereKandidaten.Count;
        m_Allstar.AddRange(Welt_H.GetAllstars(WeitereKandidaten, cnt));
    }
}
