/*
 * Holds the state of one football match between a home and an away club and runs its pre-built
 * match script. A SpielAnlegen overload prepares the match from a cup or league fixture. It loads
 * both squads and their average strengths, clears per-match stats, decides between single-player
 * and multiplayer users, picks the referee and attendance, sets co-trainer lineups and records the
 * users' skills. DrehbuchSimulieren then walks the regular-time script and assigns possession,
 * substitution, time-wasting, chance, penalty and event slots, updating the shared counters; extra
 * time and shootouts get their own scripts. SpielBeenden grades players and passes results to
 * users, squads and lineups, while Save and Load persist a subset of the fields and the three
 * scripts as coroutines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Spiel
{
	/// <summary>
	/// How the match is run; the code here only ever sets Spiel3D, and DrehbuchSimulieren prints
	/// its debug counts only for Drehbuchspiel.
	/// </summary>
	public enum SpielSimArt
	{
		SimuliertesSpiel,
		Drehbuchspiel,
		Tickerspiel,
		Spiel3D
	}

	/// <summary>
	/// How far the match went. Its integer value is saved as a byte and cast through int to
	/// PokalSpiel.SpielEnde in SpielBeenden, so the member order must stay matched.
	/// </summary>
	public enum Spiellaenge
	{
		normal,
		Verlaengerung,
		Elfmeterschiessen
	}

	public SpielSimArt m_spielart = SpielSimArt.Spiel3D;

	/// <summary>
	/// Goal counts, raised during play only through Tor and compared by SpielBeenden and
	/// NotenVergeben.
	/// </summary>
	public byte m_HeimTore;

	public byte m_GastTore;

	/// <summary>
	/// Number of script entries in which each side held the ball, counted by GetBallbesitz and
	/// turned into percentages by GetBallbesitzProzent.
	/// </summary>
	public ushort m_HeimBallbesitz;

	public ushort m_GastBallbesitz;

	/// <summary>
	/// Chances counted by obChance and, in a shootout, one per kick in DrehbuchElferSimulieren.
	/// </summary>
	public ushort m_HeimChancen;

	public ushort m_GastChancen;

	/// <summary>
	/// Total special events per side, added by obEvent and EventSlotEintragen.
	/// </summary>
	public ushort m_HeimEvents;

	public ushort m_GastEvents;

	/// <summary>
	/// Dive events, at most two per side because obEvent checks "&lt; 2".
	/// </summary>
	public ushort m_HeimSchwalbe;

	public ushort m_GastSchwalbe;

	/// <summary>
	/// Decision events, capped at two per side because obEvent allows one only while the count is
	/// at most 1.
	/// </summary>
	public ushort m_HeimEntscheidung;

	public ushort m_GastEntscheidung;

	/// <summary>
	/// Offside events, capped at three per side.
	/// </summary>
	public ushort m_HeimAbseits;

	public ushort m_GastAbseits;

	/// <summary>
	/// Time-wasting events from the two fixed slots in EventSlotEintragen.
	/// </summary>
	public ushort m_HeimZeitspiel;

	public ushort m_GastZeitspiel;

	public ushort m_FoulHeim;

	public ushort m_FoulGast;

	/// <summary>
	/// Card and injury counts, zeroed in the constructor and persisted by Save and Load.
	/// </summary>
	public byte m_RotHeim;

	public byte m_GelbHeim;

	public byte m_RotGast;

	public byte m_GelbGast;

	public byte m_VerletzungHeim;

	public byte m_VerletzungGast;

	/// <summary>
	/// Defaults to Elfmeterschiessen, but both SpielAnlegen overloads set normal and the Generate
	/// methods raise it again.
	/// </summary>
	public Spiellaenge m_Spielende = Spiellaenge.Elfmeterschiessen;

	public Verein m_HeimTeam;

	public Verein m_GastTeam;

	/// <summary>
	/// Each SpielAnlegen overload replaces this with the club's own squad list, so both names refer
	/// to one list object.
	/// </summary>
	public List<Spieler> m_HeimKader = new List<Spieler>();

	public List<Spieler> m_GastKader = new List<Spieler>();

	/// <summary>
	/// Average squad strength cached at setup; the simulations scale it by a random day form.
	/// </summary>
	public float tempHeimStaerke;

	public float tempGastStaerke;

	/// <summary>
	/// Regular-time script built in the constructor with MaxDrebuchEintraege entries; the
	/// simulation fills in each entry in place.
	/// </summary>
	public List<MatchEvent> SpielDrehbuch = new List<MatchEvent>();

	/// <summary>
	/// Extra-time and shootout scripts, rebuilt by GenerateVerlDrehbuch and GenerateElferDrehbuch.
	/// </summary>
	public List<MatchEvent> VerlDrehbuch = new List<MatchEvent>();

	public List<MatchEvent> ElferDrehbuch = new List<MatchEvent>();

	public bool istPokalspiel;

	public bool istLaenderspiel;

	public string derSpielName = "";

	/// <summary>
	/// Cup type passed on to the co-trainer lineup, grading and end-of-match bookkeeping; league
	/// setup sets it to 0.
	/// </summary>
	public int derPokalTyp;

	/// <summary>
	/// Attendance; it stays 1000 until SpielAnlegen computes it.
	/// </summary>
	public uint m_Zuschauer = 1000u;

	/// <summary>
	/// Allowed substitutions, taken from the cup or the league.
	/// </summary>
	public int m_AuswechselMoeglichkeiten;

	/// <summary>
	/// Helpers created with a reference back to this match: sc_wechsel marks substitution slots and
	/// sc_strafe decides penalties during the simulation.
	/// </summary>
	public SC_SpielWechsel sc_wechsel;

	public SC_Strafe sc_strafe;

	/// <summary>
	/// Referee crew, taken from the competition with a random one as fallback.
	/// </summary>
	public SRGespann tempSchiri;

	/// <summary>
	/// True when the home club equals the current player's club by Equals; in multiplayer this
	/// checks only Game.getcurrentPlayer().
	/// </summary>
	public bool istHeimspiel
	{
		get
		{
			if (m_HeimTeam.Equals(Game.getcurrentPlayer().m_SpielVerein))
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// The helpers need this instance, so they are created here. The regular-time script gives
	/// entry i the minute 90 * i / MaxDrebuchEintraege, so with 180 entries entry 90 sits at minute
	/// 45.
	/// </summary>
	public Spiel()
	{
		sc_wechsel = new SC_SpielWechsel(this);
		sc_strafe = new SC_Strafe(this);
		tempSchiri = null;
		m_HeimTore = 0;
		m_GastTore = 0;
		m_HeimBallbesitz = 0;
		m_GastBallbesitz = 0;
		m_HeimChancen = 0;
		m_GastChancen = 0;
		m_HeimEvents = 0;
		m_GastEvents = 0;
		m_HeimSchwalbe = 0;
		m_GastSchwalbe = 0;
		m_HeimEntscheidung = 0;
		m_GastEntscheidung = 0;
		m_HeimAbseits = 0;
		m_GastAbseits = 0;
		m_FoulHeim = 0;
		m_FoulGast = 0;
		m_RotHeim = 0;
		m_GelbHeim = 0;
		m_RotGast = 0;
		m_GelbGast = 0;
		m_VerletzungHeim = 0;
		m_VerletzungGast = 0;
		for (int i = 0; i < SC_SettingSpiel.MaxDrebuchEintraege; i++)
		{
			MatchEvent item = new MatchEvent(90f * (float)i / (float)SC_SettingSpiel.MaxDrebuchEintraege);
			SpielDrehbuch.Add(item);
		}
		istPokalspiel = false;
		istLaenderspiel = false;
		derSpielName = "";
		m_Zuschauer = 1000u;
	}

	/// <summary>
	/// Prepares a cup match. The multiplayer state is reset and decided before
	/// CoAufstellungenFestlegen and SetFixeWerte, which branch on Game.istMultiplayerSpiel.
	/// derPokalTyp is set before the lineups because the co-trainers receive it.
	/// </summary>
	public void SpielAnlegen(PokalSpiel dSpiel)
	{
		Game.ResetMultiplayerMatch();
		m_AuswechselMoeglichkeiten = dSpiel.pPokal.m_AuswechselMoeglichkeiten;
		sc_wechsel.SpielAnlegen();
		m_spielart = SpielSimArt.Spiel3D;
		m_Spielende = Spiellaenge.normal;
		m_HeimTeam = dSpiel.getHeimVerein();
		// Cup hosts get at least 3000 stadium capacity: a 2500 seat stadium becomes 3000 and keeps
		// that value afterwards, since the club object itself is changed.
		if (m_HeimTeam.m_Stadion.m_Zuschauer < 3000)
		{
			m_HeimTeam.m_Stadion.m_Zuschauer = 3000u;
		}
		m_HeimKader = m_HeimTeam.m_mannschaft.m_Kader;
		tempHeimStaerke = m_HeimTeam.m_mannschaft.GetStaerkeDurchschnitt();
		m_GastTeam = dSpiel.getAuswaertsVerein();
		m_GastKader = m_GastTeam.m_mannschaft.m_Kader;
		tempGastStaerke = m_GastTeam.m_mannschaft.GetStaerkeDurchschnitt();
		// Per-match player stats are cleared before StartAuftellungEintragen writes the lineup
		// into them.
		m_HeimTeam.m_mannschaft.ResetSpielStats();
		m_GastTeam.m_mannschaft.ResetSpielStats();
		// Both clubs belong to users only in a head-to-head multiplayer game. In that case each
		// user's fall state is cleared; otherwise only the current player's is.
		if (m_HeimTeam.istNutzerVerein() && m_GastTeam.istNutzerVerein())
		{
			Game.SetMultiplayerMatch(m_HeimTeam, m_GastTeam, m_HeimTeam.VereinNutzer(), m_GastTeam.VereinNutzer());
			m_HeimTeam.VereinNutzer().nutzerMatchEvent.Gefallen = false;
			m_HeimTeam.VereinNutzer().nutzerMatchEvent.GefallenSpieler = null;
			m_GastTeam.VereinNutzer().nutzerMatchEvent.Gefallen = false;
			m_GastTeam.VereinNutzer().nutzerMatchEvent.GefallenSpieler = null;
		}
		else
		{
			Game.getcurrentPlayer().nutzerMatchEvent.Gefallen = false;
			Game.getcurrentPlayer().nutzerMatchEvent.GefallenSpieler = null;
		}
		Spiel_H.ClearWechselStatistik();
		uint Sofakartenanzahl = 1u;
		// Attendance is computed from both clubs with a fixed first argument of 1; national-team
		// matches instead fill the home stadium.
		m_Zuschauer = (uint)Spiel_H.CalcZuschauerzahl((int)Sofakartenanzahl, m_HeimTeam, m_GastTeam);
		if (dSpiel.istNationalspiel())
		{
			m_Zuschauer = m_HeimTeam.m_Stadion.m_Zuschauer;
		}
		tempSchiri = dSpiel.pPokal.GetSchiri();
		if (tempSchiri == null)
		{
			tempSchiri = Welt_H.GetZufallSchiri();
		}
		derPokalTyp = dSpiel.pPokal.m_Pokaltyp;
		CoAufstellungenFestlegen(Liga: false);
		SetFixeWerte();
	}

	/// <summary>
	/// Prepares a league match in the same way as the cup overload, with these differences:
	/// stadiums below 1000 are set to 3000, the fall-chance counter is also cleared, lineups are
	/// set before attendance, the referee comes from the league's nation and derPokalTyp is 0.
	/// </summary>
	public void SpielAnlegen(LigaSpiel dSpiel)
	{
		Game.ResetMultiplayerMatch();
		m_AuswechselMoeglichkeiten = dSpiel.pLiga.m_AuswechselMoeglichkeiten;
		sc_wechsel.SpielAnlegen();
		m_spielart = SpielSimArt.Spiel3D;
		m_Spielende = Spiellaenge.normal;
		m_HeimTeam = dSpiel.getHeimVerein();
		if (m_HeimTeam.m_Stadion.m_Zuschauer < 1000)
		{
			m_HeimTeam.m_Stadion.m_Zuschauer = 3000u;
		}
		m_HeimKader = m_HeimTeam.m_mannschaft.m_Kader;
		tempHeimStaerke = m_HeimTeam.m_mannschaft.GetStaerkeDurchschnitt();
		m_GastTeam = dSpiel.getAuswaertsVerein();
		m_GastKader = m_GastTeam.m_mannschaft.m_Kader;
		tempGastStaerke = m_GastTeam.m_mannschaft.GetStaerkeDurchschnitt();
		m_HeimTeam.m_mannschaft.ResetSpielStats();
		m_GastTeam.m_mannschaft.ResetSpielStats();
		if (m_HeimTeam.istNutzerVerein() && m_GastTeam.istNutzerVerein())
		{
			Game.SetMultiplayerMatch(m_HeimTeam, m_GastTeam, m_HeimTeam.VereinNutzer(), m_GastTeam.VereinNutzer());
			m_HeimTeam.VereinNutzer().nutzerMatchEvent.Gefallen = false;
			m_HeimTeam.VereinNutzer().nutzerMatchEvent.GefallenSpieler = null;
			m_HeimTeam.VereinNutzer().nutzerMatchEvent.GefallenChancenAnzahl = 0;
			m_GastTeam.VereinNutzer().nutzerMatchEvent.Gefallen = false;
			m_GastTeam.VereinNutzer().nutzerMatchEvent.GefallenSpieler = null;
			m_GastTeam.VereinNutzer().nutzerMatchEvent.GefallenChancenAnzahl = 0;
		}
		else
		{
			Game.getcurrentPlayer().nutzerMatchEvent.Gefallen = false;
			Game.getcurrentPlayer().nutzerMatchEvent.GefallenSpieler = null;
			Game.getcurrentPlayer().nutzerMatchEvent.GefallenChancenAnzahl = 0;
		}
		Spiel_H.ClearWechselStatistik();
		CoAufstellungenFestlegen(Liga: true);
		uint Sofakartenanzahl = 1u;
		m_Zuschauer = (uint)Spiel_H.CalcZuschauerzahl((int)Sofakartenanzahl, m_HeimTeam, m_GastTeam);
		tempSchiri = dSpiel.pLiga.m_Nation.GetSchiri();
		if (tempSchiri == null)
		{
			tempSchiri = Welt_H.GetZufallSchiri();
		}
		derPokalTyp = 0;
		SetFixeWerte();
	}

	/// <summary>
	/// Clears each co-trainer's user bonus, grants a bonus from the matching user's sympathy,
	/// clears the 13 used special-skill flags, then lets the co-trainers pick lineups and writes
	/// them into player stats. It needs m_HeimTeam and m_GastTeam to be set first.
	/// </summary>
	public void CoAufstellungenFestlegen(bool Liga)
	{
		// getTrainerStimmung is called for its effect; its result is not kept.
		m_HeimTeam.m_mannschaft.m_coTrainer.getTrainerStimmung();
		m_HeimTeam.m_mannschaft.m_coTrainer.NutzerBonus = 0;
		m_GastTeam.m_mannschaft.m_coTrainer.getTrainerStimmung();
		m_GastTeam.m_mannschaft.m_coTrainer.NutzerBonus = 0;
		Nutzer nutzer = null;
		Nutzer nutzer2 = null;
		// Single player: the club bonus uses the default argument and is skipped in tournaments,
		// while the user's national team uses argument 1. A club that is neither gets no
		// GetNutzerBonus call.
		if (!Game.istMultiplayerSpiel)
		{
			nutzer = Game.getcurrentPlayer();
			nutzer2 = null;
			if (m_HeimTeam == nutzer.m_SpielVerein && !Game.IstTurnier())
			{
				m_HeimTeam.m_mannschaft.m_coTrainer.GetNutzerBonus(nutzer.m_Sympathie.GetAufstellungsbonus());
			}
			else if (m_HeimTeam == nutzer.m_Nationalteam)
			{
				m_HeimTeam.m_mannschaft.m_coTrainer.GetNutzerBonus(nutzer.m_Sympathie.GetAufstellungsbonus(1));
			}
			if (m_GastTeam == nutzer.m_SpielVerein && !Game.IstTurnier())
			{
				m_GastTeam.m_mannschaft.m_coTrainer.GetNutzerBonus(nutzer.m_Sympathie.GetAufstellungsbonus());
			}
			else if (m_GastTeam == nutzer.m_Nationalteam)
			{
				m_GastTeam.m_mannschaft.m_coTrainer.GetNutzerBonus(nutzer.m_Sympathie.GetAufstellungsbonus(1));
			}
			for (int i = 0; i < 13; i++)
			{
				nutzer.m_SPSkillVerwendet[i] = false;
			}
		}
		else
		{
			// Multiplayer: both clubs belong to users, so both get a bonus, with argument 1 in
			// tournaments or national matches.
			nutzer = m_HeimTeam.VereinNutzer();
			nutzer2 = m_GastTeam.VereinNutzer();
			if (Game.IstTurnier() || istLaenderspiel)
			{
				m_HeimTeam.m_mannschaft.m_coTrainer.GetNutzerBonus(nutzer.m_Sympathie.GetAufstellungsbonus(1));
				m_GastTeam.m_mannschaft.m_coTrainer.GetNutzerBonus(nutzer2.m_Sympathie.GetAufstellungsbonus(1));
			}
			else
			{
				m_HeimTeam.m_mannschaft.m_coTrainer.GetNutzerBonus(nutzer.m_Sympathie.GetAufstellungsbonus());
				m_GastTeam.m_mannschaft.m_coTrainer.GetNutzerBonus(nutzer2.m_Sympathie.GetAufstellungsbonus());
			}
			for (int j = 0; j < 13; j++)
			{
				nutzer.m_SPSkillVerwendet[j] = false;
			}
			for (int k = 0; k < 13; k++)
			{
				nutzer2.m_SPSkillVerwendet[k] = false;
			}
		}
		// League lineups pass neither the national flag nor a cup type; cup lineups pass
		// istLaenderspiel and derPokalTyp.
		if (Liga)
		{
			m_HeimTeam.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(istPokal: false, false, 0);
			m_GastTeam.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(istPokal: false, false, 0);
		}
		else
		{
			m_HeimTeam.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(istPokal: true, istLaenderspiel, derPokalTyp);
			m_GastTeam.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(istPokal: true, istLaenderspiel, derPokalTyp);
		}
		StartAuftellungEintragen();
	}

	/// <summary>
	/// Sets up a standalone sample match without SpielAnlegen: two hand-made players per side with
	/// values in skill slots 5 and 4, two named clubs built with a null argument, and fixed
	/// strengths of 1100 against 700.
	/// </summary>
	public void Demo()
	{
		Spieler spieler = new Spieler();
		spieler.m_Name = "Tiemann";
		spieler.m_Vorname = "Manuel";
		spieler.m_Skill[5] = 98;
		spieler.m_Skill[4] = 68;
		m_HeimKader.Add(spieler);
		Spieler spieler2 = new Spieler();
		spieler2.m_Name = "Beier";
		spieler2.m_Vorname = "Thomas";
		spieler2.m_Skill[5] = 88;
		spieler2.m_Skill[4] = 58;
		m_HeimKader.Add(spieler2);
		Spieler spieler3 = new Spieler();
		spieler3.m_Name = "Beuer";
		spieler3.m_Vorname = "Manuel";
		spieler3.m_Skill[5] = 11;
		spieler3.m_Skill[4] = 41;
		m_GastKader.Add(spieler3);
		Spieler spieler4 = new Spieler();
		spieler4.m_Name = "Tüller";
		spieler4.m_Vorname = "Thomas";
		spieler4.m_Skill[5] = 21;
		spieler4.m_Skill[4] = 31;
		m_GastKader.Add(spieler4);
		m_spielart = SpielSimArt.Spiel3D;
		m_HeimTeam = new Verein(null);
		m_HeimTeam.m_Name = "Bochum";
		tempHeimStaerke = 1100f;
		m_GastTeam = new Verein(null);
		m_GastTeam.m_Name = "München";
		tempGastStaerke = 700f;
	}

	/// <summary>
	/// Builds the extra-time script with 30 minutes spread over the same number of entries, marks
	/// the match as going to extra time, then simulates it without substitution or event slots.
	/// Counters keep adding to the regular-time totals, since nothing here resets them.
	/// </summary>
	public void GenerateVerlDrehbuch()
	{
		VerlDrehbuch.Clear();
		for (int i = 0; i < SC_SettingSpiel.MaxDrebuchEintraege; i++)
		{
			MatchEvent item = new MatchEvent(30f * (float)i / (float)SC_SettingSpiel.MaxDrebuchEintraege);
			VerlDrehbuch.Add(item);
		}
		m_Spielende = Spiellaenge.Verlaengerung;
		DrehbuchSimulieren(Verl: true);
	}

	/// <summary>
	/// Builds the shootout script with possession alternating home, away, home, so home owns every
	/// even index. It then marks every entry as a kick.
	/// </summary>
	public void GenerateElferDrehbuch()
	{
		ElferDrehbuch.Clear();
		bool heimAmZug = true;
		for (int i = 0; i < SC_SettingSpiel.MaxDrebuchEintraege; i++)
		{
			MatchEvent matchEvent = new MatchEvent(30f * (float)i / (float)SC_SettingSpiel.MaxDrebuchEintraege);
			if (heimAmZug)
			{
				matchEvent.Ballbesitz = MatchEvent.SpielBallbesitz.Heim;
				heimAmZug = false;
			}
			else
			{
				matchEvent.Ballbesitz = MatchEvent.SpielBallbesitz.Gast;
				heimAmZug = true;
			}
			ElferDrehbuch.Add(matchEvent);
		}
		m_Spielende = Spiellaenge.Elfmeterschiessen;
		DrehbuchElferSimulieren();
	}

	/// <summary>
	/// Closes the match. Players are graded first. Then for each user a result score is computed (3
	/// for a win, 1 for a draw, 0 for a loss), stats are copied into the user, both squads are
	/// ended and the last-match statistics are filled. Finally association points are awarded and
	/// lineup playing time is updated.
	/// </summary>
	public void SpielBeenden()
	{
		NotenVergeben(m_Spielende);
		// obAusserhaus is false for national matches and for cup types 9 and 19, and true
		// otherwise.
		bool obAusserhaus = true;
		if (istLaenderspiel)
		{
			obAusserhaus = false;
		}
		if (istPokalspiel && (derPokalTyp == 9 || derPokalTyp == 19))
		{
			obAusserhaus = false;
		}
		int Ergebnisnote = 0;
		if (Game.istMultiplayerSpiel)
		{
			Game.pNutzerHeim.nutzerMatchEvent.Nullstellen();
			Game.pNutzerGast.nutzerMatchEvent.Nullstellen();
			Game.pNutzerHeim.m_letztesSpiel = this;
			Game.pNutzerGast.m_letztesSpiel = this;
			// In multiplayer each user is scored from their own side: at 2 : 1 home gets 3 and
			// away gets 0, with Ergebnisnote reset before the away score is computed.
			if (m_HeimTore > m_GastTore)
			{
				Ergebnisnote = 3;
			}
			else if (m_HeimTore == m_GastTore)
			{
				Ergebnisnote = 1;
			}
			Spieler_H.SpielstatsInNutzer(Game.pNutzerHeim.m_NutzerSpieler, Game.pNutzerHeim, istPokalspiel, obAusserhaus, Ergebnisnote);
			Ergebnisnote = 0;
			if (m_GastTore > m_HeimTore)
			{
				Ergebnisnote = 3;
			}
			else if (m_GastTore == m_HeimTore)
			{
				Ergebnisnote = 1;
			}
			Spieler_H.SpielstatsInNutzer(Game.pNutzerGast.m_NutzerSpieler, Game.pNutzerGast, istPokalspiel, obAusserhaus, Ergebnisnote);
			m_HeimTeam.m_mannschaft.SpielBeenden(istPokalspiel, istLaenderspiel, derPokalTyp);
			m_GastTeam.m_mannschaft.SpielBeenden(istPokalspiel, istLaenderspiel, derPokalTyp);
			Game.pNutzerHeim.m_letztesSpielStatsHeim.FillWechsel(m_HeimKader);
			Game.pNutzerHeim.m_letztesSpielStatsGast.FillWechsel(m_GastKader);
			Game.pNutzerHeim.m_letztesSpielStatsHeim.FillStatistik(m_HeimTeam);
			Game.pNutzerHeim.m_letztesSpielStatsGast.FillStatistik(m_GastTeam);
			Game.pNutzerHeim.MatchEnde(istPokalspiel, istLaenderspiel, derPokalTyp);
			Game.pNutzerHeim.UpdateSteamSpielStats();
			Game.pNutzerGast.m_letztesSpielStatsHeim.FillWechsel(m_HeimKader);
			Game.pNutzerGast.m_letztesSpielStatsGast.FillWechsel(m_GastKader);
			Game.pNutzerGast.m_letztesSpielStatsHeim.FillStatistik(m_HeimTeam);
			Game.pNutzerGast.m_letztesSpielStatsGast.FillStatistik(m_GastTeam);
			Game.pNutzerGast.MatchEnde(istPokalspiel, istLaenderspiel, derPokalTyp);
			Game.pNutzerGast.UpdateSteamSpielStats();
		}
		else
		{
			Game.getcurrentPlayer().m_letztesSpiel = this;
			Game.getcurrentPlayer().nutzerMatchEvent.Nullstellen();
			// In single player a win scores 3 only for the side of the current player's club.
			if (m_HeimTore > m_GastTore)
			{
				if (m_HeimTeam.m_MannschaftsID == Game.getcurrentPlayer().m_SpielVerein.m_MannschaftsID)
				{
					Ergebnisnote = 3;
				}
				else
				{
					Ergebnisnote = 0;
				}
			}
			else if (m_HeimTore == m_GastTore)
			{
				Ergebnisnote = 1;
			}
			else if (m_GastTeam.m_MannschaftsID == Game.getcurrentPlayer().m_SpielVerein.m_MannschaftsID)
			{
				Ergebnisnote = 3;
			}
			Spieler_H.SpielstatsInNutzer(Game.getcurrentPlayer().m_NutzerSpieler, Game.getcurrentPlayer(), istPokalspiel, obAusserhaus, Ergebnisnote);
			m_HeimTeam.m_mannschaft.SpielBeenden(istPokalspiel, istLaenderspiel, derPokalTyp);
			m_GastTeam.m_mannschaft.SpielBeenden(istPokalspiel, istLaenderspiel, derPokalTyp);
			Game.getcurrentPlayer().m_letztesSpielStatsHeim.FillWechsel(m_HeimKader);
			Game.getcurrentPlayer().m_letztesSpielStatsGast.FillWechsel(m_GastKader);
			Game.getcurrentPlayer().m_letztesSpielStatsHeim.FillStatistik(m_HeimTeam);
			Game.getcurrentPlayer().m_letztesSpielStatsGast.FillStatistik(m_GastTeam);
			Game.getcurrentPlayer().MatchEnde(istPokalspiel, istLaenderspiel, derPokalTyp);
			Game.getcurrentPlayer().UpdateSteamSpielStats();
		}
		Spiel_H.PunkteNatUEFA(m_HeimTeam, m_GastTeam, m_HeimTore, m_GastTore, istPokalspiel, istLaenderspiel, derPokalTyp);
		// Spiellaenge is cast through int into PokalSpiel.SpielEnde, so both enums rely on
		// matching values.
		m_HeimTeam.m_mannschaft.m_mannschaftsAufstellung.SpielzeitSpielende(istPokalspiel, istLaenderspiel, derPokalTyp, (PokalSpiel.SpielEnde)(int)m_Spielende);
		m_GastTeam.m_mannschaft.m_mannschaftsAufstellung.SpielzeitSpielende(istPokalspiel, istLaenderspiel, derPokalTyp, (PokalSpiel.SpielEnde)(int)m_Spielende);
	}

	/// <summary>
	/// Always returns false and leaves the event unchanged.
	/// </summary>
	private bool FanSlotEintragen(MatchEvent Event, int Zeit)
	{
		return false;
	}

	/// <summary>
	/// Rolls for a rare event on a script entry. Only when the first roll exceeds 50 is the second
	/// roll, from RandN.Int(10000), checked against falling thresholds: above 9750 a dive, above
	/// 9500 a decision, above 9250 offside. A roll of 9800 whose side has used both dives falls
	/// through to the decision check. When the caps are full or possession belongs to neither side,
	/// nothing is set and false is returned.
	/// </summary>
	private bool obEvent(MatchEvent Event, int Heimstaerke, int Gaststarke)
	{
		int grenze = 0;
		int differenz = Mathf.Abs(Heimstaerke - Gaststarke);
		grenze = 50;
		int wurf = RandN.Int(100);
		int eventWurf = RandN.Int(10000);
		if (wurf > grenze)
		{
			if (eventWurf > 9750)
			{
				if (Event.Ballbesitz == MatchEvent.SpielBallbesitz.Heim && m_HeimSchwalbe < 2)
				{
					Event.Event = MatchEvent.SpielEvent.Event;
					Event.Art = MatchEvent.SpielEventArt.Schwalbe;
					m_HeimEvents++;
					m_HeimSchwalbe++;
					return true;
				}
				if (Event.Ballbesitz == MatchEvent.SpielBallbesitz.Gast && m_GastSchwalbe < 2)
				{
					Event.Event = MatchEvent.SpielEvent.Event;
					Event.Art = MatchEvent.SpielEventArt.Schwalbe;
					m_GastEvents++;
					m_GastSchwalbe++;
					return true;
				}
			}
			if (eventWurf > 9500)
			{
				if (Event.Ballbesitz == MatchEvent.SpielBallbesitz.Heim && m_HeimEntscheidung <= 1)
				{
					m_HeimEvents++;
					m_HeimEntscheidung++;
					Event.Art = MatchEvent.SpielEventArt.Entscheidung;
					Event.Event = MatchEvent.SpielEvent.Event;
					return true;
				}
				if (Event.Ballbesitz == MatchEvent.SpielBallbesitz.Gast && m_GastEntscheidung <= 1)
				{
					m_GastEvents++;
					m_GastEntscheidung++;
					Event.Art = MatchEvent.SpielEventArt.Entscheidung;
					Event.Event = MatchEvent.SpielEvent.Event;
					return true;
				}
			}
			if (eventWurf > 9250)
			{
				if (Event.Ballbesitz == MatchEvent.SpielBallbesitz.Heim && m_HeimAbseits <= 2)
				{
					m_HeimEvents++;
					m_HeimAbseits++;
					Event.Art = MatchEvent.SpielEventArt.Abseits;
					Event.Event = MatchEvent.SpielEvent.Event;
					return true;
				}
				if (Event.Ballbesitz == MatchEvent.SpielBallbesitz.Gast && m_GastAbseits <= 2)
				{
					m_GastEvents++;
					m_GastAbseits++;
					Event.Art = MatchEvent.SpielEventArt.Abseits;
					Event.Event = MatchEvent.SpielEvent.Event;
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Fills the two fixed time-wasting slots of regular time. At slot 0 the side in possession is
	/// charged; nothing is counted if possession belongs to neither side. At slot 1 possession is
	/// overridden: home gets it if it has no time-wasting yet, otherwise away does. Returns true
	/// for either slot, so the caller skips the chance checks.
	/// </summary>
	public bool EventSlotEintragen(MatchEvent Event, int Zeit)
	{
		if (Zeit == GetEventSlotMinute(0))
		{
			Event.Event = MatchEvent.SpielEvent.Event;
			Event.Art = MatchEvent.SpielEventArt.Zeitspiel;
			if (Event.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
			{
				m_HeimEvents++;
				m_HeimZeitspiel++;
			}
			else if (Event.Ballbesitz == MatchEvent.SpielBallbesitz.Gast)
			{
				m_GastEvents++;
				m_GastZeitspiel++;
			}
			return true;
		}
		if (Zeit == GetEventSlotMinute(1))
		{
			Event.Event = MatchEvent.SpielEvent.Event;
			Event.Art = MatchEvent.SpielEventArt.Zeitspiel;
			if (m_HeimZeitspiel == 0)
			{
				Event.Ballbesitz = MatchEvent.SpielBallbesitz.Heim;
				m_HeimEvents++;
				m_HeimZeitspiel++;
			}
			else
			{
				Event.Ballbesitz = MatchEvent.SpielBallbesitz.Gast;
				m_GastEvents++;
				m_GastZeitspiel++;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Maps slot numbers to script indices, rounding each division down. With 90 entries, slot 0 is
	/// 87, slot 1 is 88, slot 2 is 9 and slot 3 is 54. Any other number gives 0.
	/// </summary>
	public int GetEventSlotMinute(int Slotnr)
	{
		int result = 0;
		if (Slotnr == 0)
		{
			result = SC_SettingSpiel.MaxDrebuchEintraege - SC_SettingSpiel.MaxDrebuchEintraege / 30;
		}
		else if (Slotnr == 1)
		{
			result = SC_SettingSpiel.MaxDrebuchEintraege - SC_SettingSpiel.MaxDrebuchEintraege / 40;
		}
		else if (Slotnr == 2)
		{
			result = SC_SettingSpiel.MaxDrebuchEintraege / 10;
		}
		else if (Slotnr == 3)
		{
			result = SC_SettingSpiel.MaxDrebuchEintraege / 2 + SC_SettingSpiel.MaxDrebuchEintraege / 10;
		}
		return result;
	}

	/// <summary>
	/// Simulates the regular or extra-time script entry by entry, writing the lineup first only for
	/// regular time. Each entry gets possession first. In regular time a substitution slot takes
	/// priority, then a fixed event slot. Otherwise a chance is rolled, then a penalty, then a rare
	/// event, each only if the one before it failed.
	/// </summary>
	public void DrehbuchSimulieren(bool Verl = false)
	{
		if (!Verl)
		{
			StartAuftellungEintragen();
		}
		// Day form is 100 minus half of Tagesform plus a random value from Random.Range(0,
		// Tagesform), with HeimBonus added for home. With Tagesform 20 and HeimBonus 5, home lies
		// at about 95 to 115 and away at about 90 to 110, so a home side of strength 1000 plays at
		// about 950 to 1150.
		float heimTagesform = 100 - SC_SettingSpiel.Tagesform / 2 + UnityEngine.Random.Range(0, SC_SettingSpiel.Tagesform);
		heimTagesform += (float)SC_SettingSpiel.HeimBonus;
		float gastTagesform = (float)(100 - SC_SettingSpiel.Tagesform / 2) + UnityEngine.Random.Range(0, SC_SettingSpiel.Tagesform);
		float heimStaerkeGesamt = tempHeimStaerke * (heimTagesform / 100f);
		float gastStaerkeGesamt = tempGastStaerke * (gastTagesform / 100f);
		// Strengths are truncated to int for the roll helpers.
		int heimStaerke = (int)heimStaerkeGesamt;
		int gastStaerke = (int)gastStaerkeGesamt;
		int wechselSlots = 0;
		List<MatchEvent> list;
		if (Verl)
		{
			list = VerlDrehbuch;
		}
		else
		{
			list = SpielDrehbuch;
		}
		for (int i = 0; i < list.Count; i++)
		{
			GetBallbesitz(heimStaerke, gastStaerke, list[i]);
			// A substitution slot uses up the entry, so no chance, penalty or event is rolled
			// there; in extra time both slot kinds are skipped.
			if (!Verl && sc_wechsel.WechselSlotEintragen(list[i], i))
			{
				wechselSlots++;
			}
			else if (!Verl && EventSlotEintragen(list[i], i))
			{
				continue;
			}
			else if (!obChance(list[i], heimStaerke, gastStaerke) && !sc_strafe.obStrafe(list[i], heimStaerke, gastStaerke))
			{
				obEvent(list[i], heimStaerke, gastStaerke);
			}
		}
		if (m_spielart == SpielSimArt.Drehbuchspiel)
		{
			Deb.Log("Chancen" + m_HeimChancen + ":" + m_GastChancen);
			Deb.Log("Ballbesitz" + m_HeimBallbesitz + ":" + m_GastBallbesitz);
			Deb.Log("Fouls" + m_FoulHeim + ":" + m_FoulGast);
			Deb.Log("Wechselslots" + wechselSlots);
		}
	}

	/// <summary>
	/// Marks every shootout entry as a chance and counts it for the side in possession set by
	/// GenerateElferDrehbuch; the form roll does not affect the entries.
	/// </summary>
	public void DrehbuchElferSimulieren()
	{
		float heimTagesform = 100 - SC_SettingSpiel.Tagesform / 2 + UnityEngine.Random.Range(0, SC_SettingSpiel.Tagesform);
		heimTagesform += (float)SC_SettingSpiel.HeimBonus;
		float gastTagesform = (float)(100 - SC_SettingSpiel.Tagesform / 2) + UnityEngine.Random.Range(0, SC_SettingSpiel.Tagesform);
		float heimStaerkeGesamt = tempHeimStaerke * (heimTagesform / 100f);
		float gastStaerkeGesamt = tempGastStaerke * (gastTagesform / 100f);
		int heimStaerke = (int)heimStaerkeGesamt;
		_ = (int)gastStaerkeGesamt;
		int wechselSlots = 0;
		List<MatchEvent> elferDrehbuch = ElferDrehbuch;
		for (int i = 0; i < elferDrehbuch.Count; i++)
		{
			elferDrehbuch[i].Event = MatchEvent.SpielEvent.Chance;
			if (elferDrehbuch[i].Ballbesitz == MatchEvent.SpielBallbesitz.Gast)
			{
				m_GastChancen++;
			}
			else
			{
				m_HeimChancen++;
			}
		}
		if (m_spielart == SpielSimArt.Drehbuchspiel)
		{
			Deb.Log("Chancen" + m_HeimChancen + ":" + m_GastChancen);
			Deb.Log("Ballbesitz" + m_HeimBallbesitz + ":" + m_GastBallbesitz);
			Deb.Log("Fouls" + m_FoulHeim + ":" + m_FoulGast);
			Deb.Log("Wechselslots" + wechselSlots);
		}
	}

	public void Tor(bool Heim)
	{
		if (Heim)
		{
			m_HeimTore++;
		}
		else
		{
			m_GastTore++;
		}
	}

	/// <summary>
	/// Grades every non-null player in both squads. The result code passed to calcNote is 1 for the
	/// winning side, 2 for the losing side and 0 for both sides on a draw, so at 3 : 1 home players
	/// get 1 and away players get 2. Season averages are updated only for non-cup matches or in
	/// tournaments.
	/// </summary>
	public void NotenVergeben(Spiellaenge Spielende)
	{
		int Ergebnissstatus = 0;
		if (m_HeimTore > m_GastTore)
		{
			Ergebnissstatus = 1;
		}
		else if (m_GastTore > m_HeimTore)
		{
			Ergebnissstatus = 2;
		}
		float note = 0f;
		foreach (Spieler item in m_HeimKader)
		{
			if (item != null)
			{
				if (Ergebnissstatus == 1)
				{
					note = item.spielStats.calcNote(Spielende, istPokalspiel, istLaenderspiel, derPokalTyp, NichtVonZeitung: true, 1);
				}
				else if (Ergebnissstatus == 0)
				{
					note = item.spielStats.calcNote(Spielende, istPokalspiel, istLaenderspiel, derPokalTyp, NichtVonZeitung: true, 0);
				}
				else
				{
					note = item.spielStats.calcNote(Spielende, istPokalspiel, istLaenderspiel, derPokalTyp, NichtVonZeitung: true, 2);
				}
				if (!istPokalspiel || Game.IstTurnier())
				{
					item.stats.SetNotenschnitt(note);
				}
			}
		}
		foreach (Spieler item2 in m_GastKader)
		{
			if (item2 != null)
			{
				if (Ergebnissstatus == 2)
				{
					note = item2.spielStats.calcNote(Spielende, istPokalspiel, istLaenderspiel, derPokalTyp, NichtVonZeitung: true, 1);
				}
				else if (Ergebnissstatus == 0)
				{
					note = item2.spielStats.calcNote(Spielende, istPokalspiel, istLaenderspiel, derPokalTyp, NichtVonZeitung: true, 0);
				}
				else
				{
					note = item2.spielStats.calcNote(Spielende, istPokalspiel, istLaenderspiel, derPokalTyp, NichtVonZeitung: true, 2);
				}
				if (!istPokalspiel || Game.IstTurnier())
				{
					item2.stats.SetNotenschnitt(note);
				}
			}
		}
	}

	/// <summary>
	/// Picks possession with one roll over the combined strength. Home wins the entry whenever the
	/// roll is below Heimstaerke, so at 1050 against 700 home takes the rolls below 1050 out of a
	/// range of 1750. Always returns true.
	/// </summary>
	private bool GetBallbesitz(int Heimstaerke, int Gaststarke, MatchEvent Event)
	{
		int wurf = RandN.Int(Heimstaerke + Gaststarke);
		if (Heimstaerke > wurf)
		{
			Event.Ballbesitz = MatchEvent.SpielBallbesitz.Heim;
			m_HeimBallbesitz++;
		}
		else
		{
			Event.Ballbesitz = MatchEvent.SpielBallbesitz.Gast;
			m_GastBallbesitz++;
		}
		return true;
	}

	/// <summary>
	/// Integer percentage with truncation: 55 home and 35 away entries give 61 and 38, which need
	/// not add up to 100. With no entries the divisor becomes 1 and both sides read 0.
	/// </summary>
	public int GetBallbesitzProzent(bool Heim)
	{
		int result = 0;
		int gesamt = m_HeimBallbesitz + m_GastBallbesitz;
		if (gesamt == 0)
		{
			gesamt = 1;
		}
		if (Heim)
		{
			result = 100 * m_HeimBallbesitz / gesamt;
		}
		else
		{
			result = 100 * m_GastBallbesitz / gesamt;
		}
		return result;
	}

	/// <summary>
	/// The chance probability grows with the strength gap. At 1100 against 700, 400 / 40 = 10, plus
	/// 20 gives 30, and with TickerAnzahlChancen at 50 the entry needs a roll below 15. Any
	/// possession other than Gast counts as a home chance.
	/// </summary>
	private bool obChance(MatchEvent Event, int Heimstaerke, int Gaststarke)
	{
		int wahrscheinlichkeit = 0;
		wahrscheinlichkeit = Mathf.Abs(Heimstaerke - Gaststarke) / 40;
		wahrscheinlichkeit += 20;
		wahrscheinlichkeit = SC_SettingSpiel.TickerAnzahlChancen * wahrscheinlichkeit / 100;
		if (RandN.Int(100) < wahrscheinlichkeit)
		{
			Event.Event = MatchEvent.SpielEvent.Chance;
			if (Event.Ballbesitz == MatchEvent.SpielBallbesitz.Gast)
			{
				m_GastChancen++;
			}
			else
			{
				m_HeimChancen++;
			}
			return true;
		}
		Event.Event = MatchEvent.SpielEvent.Nichts;
		return false;
	}

	/// <summary>
	/// Score text such as "2 : 1", followed by language text 337 after extra time or 338 after a
	/// shootout.
	/// </summary>
	public string GetspielErgebnis()
	{
		if (m_Spielende == Spiellaenge.Verlaengerung)
		{
			return m_HeimTore + " : " + m_GastTore + " " + Sprache.Text(337);
		}
		if (m_Spielende == Spiellaenge.Elfmeterschiessen)
		{
			return m_HeimTore + " : " + m_GastTore + " " + Sprache.Text(338);
		}
		return m_HeimTore + " : " + m_GastTore;
	}

	/// <summary>
	/// Only the suffix used by GetspielErgebnis, with its leading space, or empty after normal
	/// time.
	/// </summary>
	public string GetErgebnisSufix()
	{
		if (m_Spielende == Spiellaenge.Verlaengerung)
		{
			return " " + Sprache.Text(337);
		}
		if (m_Spielende == Spiellaenge.Elfmeterschiessen)
		{
			return " " + Sprache.Text(338);
		}
		return "";
	}

	/// <summary>
	/// Writes each player's match role for both clubs. Injured squad members are marked first, then
	/// the 11 lineup slots set on-field status and position, then the 12 bench slots. Because later
	/// writes win, an injured player who is listed ends up on the field or the bench. Empty or null
	/// slots are skipped.
	/// </summary>
	public void StartAuftellungEintragen()
	{
		for (int i = 0; i < m_HeimTeam.m_mannschaft.m_Kader.GetSize(); i++)
		{
			if (m_HeimTeam.m_mannschaft.m_Kader[i].m_Ausfalldauer > 0)
			{
				m_HeimTeam.m_mannschaft.m_Kader[i].spielStats.m_wechsel = Enums.SpielPlatz.vorSpielVerletzt;
			}
		}
		for (int j = 0; j < 11; j++)
		{
			KaderAufstellungsSlot aufstellungsInfo = m_HeimTeam.m_mannschaft.m_mannschaftsAufstellung.getAufstellungsInfo(j);
			if (aufstellungsInfo != null && aufstellungsInfo.m_spieler != null)
			{
				aufstellungsInfo.m_spieler.spielStats.m_FeldPosition = aufstellungsInfo.m_Position;
				aufstellungsInfo.m_spieler.spielStats.m_wechsel = Enums.SpielPlatz.aufdemFeld;
			}
		}
		for (int k = 0; k < 12; k++)
		{
			KaderAufstellungsSlot ersatzbankInfo = m_HeimTeam.m_mannschaft.m_mannschaftsAufstellung.getErsatzbankInfo(k);
			if (ersatzbankInfo != null && ersatzbankInfo.m_spieler != null)
			{
				ersatzbankInfo.m_spieler.spielStats.m_wechsel = Enums.SpielPlatz.nuraufderBank;
			}
		}
		for (int l = 0; l < m_GastTeam.m_mannschaft.m_Kader.GetSize(); l++)
		{
			if (m_GastTeam.m_mannschaft.m_Kader[l].m_Ausfalldauer > 0)
			{
				m_GastTeam.m_mannschaft.m_Kader[l].spielStats.m_wechsel = Enums.SpielPlatz.vorSpielVerletzt;
			}
		}
		for (int m = 0; m < 11; m++)
		{
			KaderAufstellungsSlot aufstellungsInfo2 = m_GastTeam.m_mannschaft.m_mannschaftsAufstellung.getAufstellungsInfo(m);
			if (aufstellungsInfo2 != null && aufstellungsInfo2.m_spieler != null)
			{
				aufstellungsInfo2.m_spieler.spielStats.m_wechsel = Enums.SpielPlatz.aufdemFeld;
				aufstellungsInfo2.m_spieler.spielStats.m_FeldPosition = aufstellungsInfo2.m_Position;
			}
		}
		for (int n = 0; n < 12; n++)
		{
			KaderAufstellungsSlot ersatzbankInfo2 = m_GastTeam.m_mannschaft.m_mannschaftsAufstellung.getErsatzbankInfo(n);
			if (ersatzbankInfo2 != null && ersatzbankInfo2.m_spieler != null)
			{
				ersatzbankInfo2.m_spieler.spielStats.m_wechsel = Enums.SpielPlatz.nuraufderBank;
			}
		}
	}

	/// <summary>
	/// Copies the first 15 skill values of each user's own player into m_letztesSkillVor as the
	/// pre-match values; in multiplayer both users are covered.
	/// </summary>
	private void SetFixeWerte()
	{
		for (int i = 0; i < 15; i++)
		{
			if (Game.istMultiplayerSpiel)
			{
				Game.pNutzerHeim.m_letztesSkillVor[i] = Game.pNutzerHeim.m_NutzerSpieler.m_Skill[i];
				Game.pNutzerGast.m_letztesSkillVor[i] = Game.pNutzerGast.m_NutzerSpieler.m_Skill[i];
			}
			else
			{
				Game.getcurrentPlayer().m_letztesSkillVor[i] = Game.getcurrentPlayer().m_NutzerSpieler.m_Skill[i];
			}
		}
	}

	/// <summary>
	/// Returns the user whose club is dVerein and sets Heimnutzer to Heim on a match; with no match
	/// it returns null and Heimnutzer stays false. pNutzer2 is read only in multiplayer, where it
	/// is checked second and wins if both users play for dVerein.
	/// </summary>
	public Nutzer GetRelevantenNutzer(bool Heim, Nutzer pNutzer, Nutzer pNutzer2, Verein dVerein, ref bool Heimnutzer)
	{
		Heimnutzer = false;
		Nutzer result = null;
		if (pNutzer.m_SpielVerein == dVerein & Heim)
		{
			result = pNutzer;
			Heimnutzer = true;
		}
		else if (pNutzer.m_SpielVerein == dVerein && !Heim)
		{
			result = pNutzer;
			Heimnutzer = false;
		}
		if (Game.istMultiplayerSpiel)
		{
			if (pNutzer2.m_SpielVerein == dVerein & Heim)
			{
				result = pNutzer2;
				Heimnutzer = true;
			}
			else if (pNutzer2.m_SpielVerein == dVerein && !Heim)
			{
				result = pNutzer2;
				Heimnutzer = false;
			}
		}
		return result;
	}

	/// <summary>
	/// Writes the match as a coroutine in a fixed field order that Load mirrors, including chances
	/// interleaved with fouls. The event, dive, decision, offside and time-wasting counters are not
	/// written. Team references are stored as their IDs cast to ushort, and each script is a count
	/// followed by each entry's own nested save.
	/// </summary>
	public IEnumerator Save(int vers = 0)
	{
		ushort zeile_anzahl = 0;
		LoadClass.SaveByte((byte)m_spielart);
		LoadClass.SaveByte(m_HeimTore);
		LoadClass.SaveByte(m_GastTore);
		LoadClass.SaveUShort(m_HeimBallbesitz);
		LoadClass.SaveUShort(m_GastBallbesitz);
		LoadClass.SaveUShort(m_HeimChancen);
		LoadClass.SaveUShort(m_FoulHeim);
		LoadClass.SaveUShort(m_GastChancen);
		LoadClass.SaveUShort(m_FoulGast);
		LoadClass.SaveByte((byte)m_Spielende);
		LoadClass.SaveUShort((ushort)m_HeimTeam.m_MannschaftsID);
		LoadClass.SaveUShort((ushort)m_GastTeam.m_MannschaftsID);
		LoadClass.SaveUInt(m_Zuschauer);
		LoadClass.SaveByte(m_RotHeim);
		LoadClass.SaveByte(m_GelbHeim);
		LoadClass.SaveByte(m_RotGast);
		LoadClass.SaveByte(m_GelbGast);
		LoadClass.SaveByte(m_VerletzungHeim);
		LoadClass.SaveByte(m_VerletzungGast);
		LoadClass.SaveBool(istPokalspiel);
		LoadClass.SaveBool(istLaenderspiel);
		LoadClass.SaveString(derSpielName);
		// The count returned by SaveByteAnzahlLang bounds the loop, so only that many entries are
		// written.
		zeile_anzahl = LoadClass.SaveByteAnzahlLang(SpielDrehbuch.Count);
		int i = 0;
		while (i < zeile_anzahl)
		{
			yield return SpielDrehbuch[i].Save(vers);
			int num = i + 1;
			i = num;
		}
		zeile_anzahl = LoadClass.SaveByteAnzahlLang(VerlDrehbuch.Count);
		i = 0;
		while (i < zeile_anzahl)
		{
			yield return VerlDrehbuch[i].Save(vers);
			int num = i + 1;
			i = num;
		}
		zeile_anzahl = LoadClass.SaveByteAnzahlLang(ElferDrehbuch.Count);
		i = 0;
		while (i < zeile_anzahl)
		{
			yield return ElferDrehbuch[i].Save(vers);
			int num = i + 1;
			i = num;
		}
		yield return null;
	}

	/// <summary>
	/// Reads the fields in Save's order and rebuilds the three scripts by appending blank events
	/// and letting each one load itself; fields that are not saved keep their current values. Team
	/// objects are resolved last through Fill, so they are not set until this enumerator has
	/// finished.
	/// </summary>
	public IEnumerator Load(int vers = 0)
	{
		SpielDrehbuch.Clear();
		VerlDrehbuch.Clear();
		ElferDrehbuch.Clear();
		ushort zeile_anzahl = 0;
		m_spielart = (SpielSimArt)LoadClass.LadeByte("m_spielart");
		m_HeimTore = LoadClass.LadeByte("m_HeimTore");
		m_GastTore = LoadClass.LadeByte("m_GastTore");
		m_HeimBallbesitz = LoadClass.LadeUShort("m_HeimBallbesitz", true);
		m_GastBallbesitz = LoadClass.LadeUShort("m_GastBallbesitz", true);
		m_HeimChancen = LoadClass.LadeUShort("m_HeimChancen", true);
		m_FoulHeim = LoadClass.LadeUShort("m_FoulHeim", true);
		m_GastChancen = LoadClass.LadeUShort("m_GastChancen", true);
		m_FoulGast = LoadClass.LadeUShort("m_FoulGast", true);
		m_Spielende = (Spiellaenge)LoadClass.LadeByte("m_Spielende");
		uint HeimaTeamID = LoadClass.LadeUShort("m_HeimTeam.m_MannschaftsID", true);
		uint GastTeamID = LoadClass.LadeUShort("m_GastTeam.m_MannschaftsID", true);
		m_Zuschauer = LoadClass.LadeUInt("m_Zuschauer");
		m_RotHeim = LoadClass.LadeByte("m_RotHeim");
		m_GelbHeim = LoadClass.LadeByte("m_GelbHeim");
		m_RotGast = LoadClass.LadeByte("m_RotGast");
		m_GelbGast = LoadClass.LadeByte("m_GelbGast");
		m_VerletzungHeim = LoadClass.LadeByte("m_VerletzungHeim");
		m_VerletzungGast = LoadClass.LadeByte("m_VerletzungGast");
		istPokalspiel = LoadClass.LadeBool("istPokalspiel");
		istLaenderspiel = LoadClass.LadeBool("istLaenderspiel");
		derSpielName = LoadClass.LadeString("derSpielName");
		zeile_anzahl = LoadClass.LadeUShort("Lade Drehbuch:" + zeile_anzahl, true);
		int i = 0;
		while (i < zeile_anzahl)
		{
			MatchEvent matchEvent = new MatchEvent(0f);
			SpielDrehbuch.Add(matchEvent);
			yield return SpielDrehbuch[i].Load(vers);
			int num = i + 1;
			i = num;
		}
		zeile_anzahl = LoadClass.LadeUShort("Lade VerlDrehbuch:" + zeile_anzahl, true);
		i = 0;
		while (i < zeile_anzahl)
		{
			MatchEvent matchEvent2 = new MatchEvent(0f);
			VerlDrehbuch.Add(matchEvent2);
			yield return VerlDrehbuch[i].Load(vers);
			int num = i + 1;
			i = num;
		}
		zeile_anzahl = LoadClass.LadeUShort("Lade ElferDrehbuch:" + zeile_anzahl, true);
		i = 0;
		while (i < zeile_anzahl)
		{
			MatchEvent matchEvent3 = new MatchEvent(0f);
			ElferDrehbuch.Add(matchEvent3);
			yield return ElferDrehbuch[i].Load(vers);
			int num = i + 1;
			i = num;
		}
		yield return Fill(HeimaTeamID, GastTeamID);
		yield return null;
	}

	/// <summary>
	/// Looks up both clubs by their stored IDs through Welt_Search.
	/// </summary>
	public IEnumerator Fill(uint HeimaTeamID, uint GastTeamID)
	{
		m_HeimTeam = Welt_Search.getVereinMitUID(HeimaTeamID);
		m_GastTeam = Welt_Search.getVereinMitUID(GastTeamID);
		yield return null;
	}
}
