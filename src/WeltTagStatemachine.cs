/*
 * Runs one game day as a state machine that takes at most one step per processStateMachine call:
 * laeuft leads to training, then spiel (where league and cup matches are computed), then the
 * per-player match-day newspaper, then finanzberechnung and tagende. Progress waits on flags set
 * from outside: both spielAbgeschlossen flags for the matches, SpieltagsZeitungAktiv for the open
 * newspaper popup and TurnierPopup during finances. currentZeitungPlayer is shared by the search
 * for the next newspaper, the popup setup and SpieltagZeitungWeiter. restartStateMachine or
 * planungAbschliessen starts a day, and isFinished reports its end.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WeltTagStatemachine
{
	public enum WeltTagState
	{
		planung,
		laeuft,
		training,
		spiel,
		frei,
		finanzberechnung,
		Spieltagszeitung,
		tagende
	}

	private WeltTagState currentState;

	/// <summary>
	/// Set only on entering tagende and cleared by restartStateMachine; isFinished returns it.
	/// </summary>
	private bool finished;

	private bool trainingAbgeschlossen;

	/// <summary>
	/// Both match flags are reset on entering spiel and must be set true from outside before the
	/// day can leave spiel.
	/// </summary>
	public bool spielAbgeschlossenPokal;

	public bool spielAbgeschlossenLiga;

	public bool SpieltagsZeitungAktiv;

	/// <summary>
	/// While true, the machine stays in finanzberechnung; entering that state resets it to false.
	/// </summary>
	public bool TurnierPopup;

	/// <summary>
	/// Index into Game.nutzer of the player whose newspaper is shown or is next to be checked.
	/// </summary>
	public int currentZeitungPlayer;

	public void prepareStateMachine()
	{
		SpieltagsZeitungAktiv = false;
		TurnierPopup = false;
		currentZeitungPlayer = 0;
	}

	public bool isFinished()
	{
		return finished;
	}

	public WeltTagState getState()
	{
		return currentState;
	}

	/// <summary>
	/// All advancing happens in checkTransition, so callers must keep calling this until isFinished
	/// returns true; each call takes at most one step.
	/// </summary>
	public void processStateMachine()
	{
		switch (currentState)
		{
		case WeltTagState.planung:
			break;
		case WeltTagState.laeuft:
			break;
		case WeltTagState.training:
			break;
		case WeltTagState.spiel:
			break;
		case WeltTagState.frei:
			break;
		case WeltTagState.finanzberechnung:
			break;
		case WeltTagState.Spieltagszeitung:
			break;
		case WeltTagState.tagende:
			break;
		}
		checkTransition();
	}

	/// <summary>
	/// For every player, looks at today's entry in the team calendar. A league or cup match
	/// prepares the newspaper and marks it unseen, while a pending m_SkipNextZeitung is consumed
	/// and marks it seen instead. Any other entry type leaves ZeitungGesehen as it was.
	/// </summary>
	private void checkSpieltagZeitungGenerieren()
	{
		int aktTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
		Nutzer nutzer = null;
		for (int i = 0; i < Game.MitspielerAnzahl; i++)
		{
			nutzer = Game.nutzer[i];
			switch (nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(aktTag))
			{
			case Termin.TerminArt.ligaspiel:
			{
				LigaSpiel ligaSpiel = nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getLigaSpiel(aktTag);
				if (nutzer.m_SkipNextZeitung)
				{
					nutzer.m_SkipNextZeitung = false;
					nutzer.ZeitungGesehen = true;
				}
				else
				{
					nutzer.nutzerZeitung.PrepareZeitungLiga(ligaSpiel, nutzer, aktTag);
					nutzer.ZeitungGesehen = false;
				}
				break;
			}
			case Termin.TerminArt.pokalspiel:
			{
				PokalSpiel pokalSpiel = nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(aktTag);
				// Cups with m_Pokaltyp 19 or 9 get no newspaper and are handled as if skipped,
				// which also clears a pending skip flag.
				if (pokalSpiel.pPokal.m_Pokaltyp == 19 || pokalSpiel.pPokal.m_Pokaltyp == 9 || nutzer.m_SkipNextZeitung)
				{
					nutzer.m_SkipNextZeitung = false;
					nutzer.ZeitungGesehen = true;
				}
				else
				{
					if (pokalSpiel.pPokal.m_Pokaltyp != 19 && pokalSpiel.pPokal.m_Pokaltyp != 9)
					{
						nutzer.nutzerZeitung.PrepareZeitungPokal(pokalSpiel, nutzer, aktTag);
					}
					nutzer.ZeitungGesehen = false;
				}
				break;
			}
			}
		}
	}

	/// <summary>
	/// Finds the first player whose newspaper should be shown, prepares its contents and leaves
	/// currentZeitungPlayer on that index. For example, with three players where only player 1
	/// qualifies, it returns true with the index at 1. If no player qualifies, it returns false and
	/// the index ends at MitspielerAnzahl.
	/// </summary>
	private bool ZeitungenzumAnzeigen()
	{
		currentZeitungPlayer = 0;
		for (int i = 0; i < Game.MitspielerAnzahl; i++)
		{
			// The && makes ZeitungFuerSpieler fill the newspaper only for a player who passes the
			// display checks.
			if (SpieltagszeitungAnzeigen(currentZeitungPlayer) && ZeitungFuerSpieler(currentZeitungPlayer))
			{
				return true;
			}
			currentZeitungPlayer++;
		}
		return false;
	}

	/// <summary>
	/// Builds the newspaper's rating eleven and cup round, then fills either the league version
	/// (when dPokalSpiel is null) or the cup version, each with its scorer list, using the stored
	/// last match day. It returns true for every index it processes.
	/// </summary>
	private bool ZeitungFuerSpieler(int cPlayer)
	{
		if (cPlayer > Game.MitspielerAnzahl)
		{
			return false;
		}
		Nutzer nutzer = Game.nutzer[cPlayer];
		nutzer.nutzerZeitung.GenerateNotenElf(nutzer);
		nutzer.nutzerZeitung.GeneratePokalrunde(nutzer);
		if (nutzer.nutzerZeitung.dPokalSpiel == null)
		{
			nutzer.nutzerZeitung.PrepareZeitungLiga(nutzer.nutzerZeitung.dLigaSpiel, nutzer, nutzer.nutzerZeitung.letzterSpieltag);
			ZeitungDialog_Spiel.GetInstance().PrepareZeitung(nutzer);
			nutzer.nutzerZeitung.GenerateTorschuetzenlisteLiga(nutzer, nutzer.m_Spielliga);
		}
		else
		{
			PokalSpiel pokalSpiel = nutzer.nutzerZeitung.dPokalSpiel;
			if (pokalSpiel.pPokal.m_Pokaltyp != 19 && pokalSpiel.pPokal.m_Pokaltyp != 9)
			{
				nutzer.nutzerZeitung.PrepareZeitungPokal(pokalSpiel, nutzer, nutzer.nutzerZeitung.letzterSpieltag);
			}
			nutzer.nutzerZeitung.GenerateTorschuetzenlistePokal(nutzer, pokalSpiel);
		}
		return true;
	}

	/// <summary>
	/// Decides whether player i gets a newspaper: not when out of range, already seen, skipped, no
	/// competition reports a match day to show, the newspaper option is off, or entwicklerTurbo is
	/// set.
	/// </summary>
	private bool SpieltagszeitungAnzeigen(int i)
	{
		bool result = true;
		if (i >= Game.nutzer.Count)
		{
			return false;
		}
		if (Game.nutzer[i].ZeitungGesehen || Game.nutzer[i].m_SkipNextZeitung)
		{
			return false;
		}
		if (!obSpieltagAnzeigen(i, true))
		{
			return false;
		}
		if (!Einstellungen.instance.TSpieltagszeitung || TestBott.entwicklerTurbo)
		{
			return false;
		}
		return result;
	}

	/// <summary>
	/// Used when stepping to the next player: unlike SpieltagszeitungAnzeigen it ignores the skip
	/// flag and the competition checks, and it also prepares the newspaper through
	/// ZeitungFuerSpieler.
	/// </summary>
	private bool SpieltagszeitungAnzeigenMulti()
	{
		Debug.Log(Game.nutzer[currentZeitungPlayer].m_Name + " " + Game.nutzer[currentZeitungPlayer].ZeitungGesehen);
		if (Game.nutzer[currentZeitungPlayer].ZeitungGesehen)
		{
			return false;
		}
		if (!Einstellungen.instance.TSpieltagszeitung || TestBott.entwicklerTurbo)
		{
			return false;
		}
		if (!ZeitungFuerSpieler(currentZeitungPlayer))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Asks competitions in a fixed order whether this match day should be shown and stops asking
	/// at the first true answer: league (the only one given mitUmstellen), the three national cups,
	/// supercup, continental cups, club world cup, then world cup and national-team competitions.
	/// Each competition gets the player's club or national team, and optional ones are skipped when
	/// null or not m_Aktiviert.
	/// </summary>
	private bool obSpieltagAnzeigen(int i, bool mitUmstellen)
	{
		bool result = false;
		if (!result)
		{
			result = Game.nutzer[i].m_Spielliga.SpieltagAnzeigen(mitUmstellen);
			if (!result)
			{
				for (int j = 0; j < 3; j++)
				{
					if (!result)
					{
						result = Game.nutzer[i].m_Spielnation.m_natPokale[j].SpieltagAnzeigen(Game.nutzer[i].m_SpielVerein);
					}
				}
			}
			if (!result)
			{
				if (Game.nutzer[i].m_Spielkontinent.m_Supercup != null && Game.nutzer[i].m_Spielkontinent.m_Supercup.m_Aktiviert)
				{
					result = Game.nutzer[i].m_Spielkontinent.m_Supercup.SpieltagAnzeigen(Game.nutzer[i].m_SpielVerein);
				}
			}
			if (!result)
			{
				for (int k = 0; k < Game.nutzer[i].m_Spielkontinent.m_Europapokale.Count; k++)
				{
					if (!result && Game.nutzer[i].m_Spielkontinent.m_Europapokale[k].m_Aktiviert)
					{
						result = Game.nutzer[i].m_Spielkontinent.m_Europapokale[k].SpieltagAnzeigen(Game.nutzer[i].m_SpielVerein);
					}
				}
			}
			if (!result)
			{
				Welt spielewelt = Main.instance.GetSpielewelt();
				if (spielewelt.m_ClubWeltmeisterschaft != null && spielewelt.m_ClubWeltmeisterschaft.m_Aktiviert)
				{
					result = spielewelt.m_ClubWeltmeisterschaft.SpieltagAnzeigen(Game.nutzer[i].m_SpielVerein);
				}
			}
			if (!result)
			{
				Welt spielewelt2 = Main.instance.GetSpielewelt();
				if (spielewelt2.m_Weltmeisterschaft != null && spielewelt2.m_Weltmeisterschaft.m_Aktiviert)
				{
					result = spielewelt2.m_Weltmeisterschaft.SpieltagAnzeigen(Game.nutzer[i].m_Nationalteam);
				}
			}
			if (!result && Game.nutzer[i].m_Spielkontinent.m_KonTurnier != null && Game.nutzer[i].m_Spielkontinent.m_KonTurnier.m_Aktiviert)
			{
				result = Game.nutzer[i].m_Spielkontinent.m_KonTurnier.SpieltagAnzeigen(Game.nutzer[i].m_Nationalteam);
			}
			if (!result && Game.nutzer[i].m_Spielkontinent.m_NationKonTurnier != null && Game.nutzer[i].m_Spielkontinent.m_NationKonTurnier.m_Aktiviert)
			{
				result = Game.nutzer[i].m_Spielkontinent.m_NationKonTurnier.SpieltagAnzeigen(Game.nutzer[i].m_Nationalteam);
			}
			if (!result && Game.nutzer[i].m_Spielkontinent.m_Qualifikationen[0] != null && Game.nutzer[i].m_Spielkontinent.m_Qualifikationen[0].m_Aktiviert)
			{
				result = Game.nutzer[i].m_Spielkontinent.m_Qualifikationen[0].SpieltagAnzeigen(Game.nutzer[i].m_Nationalteam);
			}
			if (!result && Game.nutzer[i].m_Spielkontinent.m_Qualifikationen[1] != null && Game.nutzer[i].m_Spielkontinent.m_Qualifikationen[1].m_Aktiviert)
			{
				result = Game.nutzer[i].m_Spielkontinent.m_Qualifikationen[1].SpieltagAnzeigen(Game.nutzer[i].m_Nationalteam);
			}
			if (!result && Game.nutzer[i].m_Spielkontinent.m_NTTests != null && Game.nutzer[i].m_Spielkontinent.m_NTTests.m_Aktiviert)
			{
				result = Game.nutzer[i].m_Spielkontinent.m_NTTests.SpieltagAnzeigen(Game.nutzer[i].m_Nationalteam);
			}
			if (!result && Game.nutzer[i].m_Spielkontinent.m_VTTests != null && Game.nutzer[i].m_Spielkontinent.m_VTTests.m_Aktiviert)
			{
				result = Game.nutzer[i].m_Spielkontinent.m_VTTests.SpieltagAnzeigen(Game.nutzer[i].m_SpielVerein);
			}
		}
		return result;
	}

	private void checkTransition()
	{
		switch (currentState)
		{
		case WeltTagState.planung:
			break;
		case WeltTagState.laeuft:
			enterState(WeltTagState.training);
			break;
		case WeltTagState.training:
			if (trainingAbgeschlossen)
			{
				enterState(WeltTagState.spiel);
			}
			else
			{
				Debug.Log("<color=yellow><b>!trainingAbgeschlossen</b></color>");
			}
			break;
		case WeltTagState.spiel:
			// Stays in spiel until both matches report completion; then newspapers are generated,
			// and whether one is due decides between Spieltagszeitung and finanzberechnung.
			if (spielAbgeschlossenPokal && spielAbgeschlossenLiga)
			{
				checkSpieltagZeitungGenerieren();
				if (ZeitungenzumAnzeigen())
				{
					enterState(WeltTagState.Spieltagszeitung);
				}
				else
				{
					enterState(WeltTagState.finanzberechnung);
				}
			}
			break;
		case WeltTagState.finanzberechnung:
			if (!TurnierPopup)
			{
				enterState(WeltTagState.tagende);
			}
			break;
		case WeltTagState.Spieltagszeitung:
			// Once the popup is closed, the player at currentZeitungPlayer is checked again, and
			// re-entering Spieltagszeitung reopens the popup for that player.
			if (!SpieltagsZeitungAktiv)
			{
				if (!SpieltagszeitungAnzeigen(currentZeitungPlayer))
				{
					enterState(WeltTagState.finanzberechnung);
				}
				else
				{
					enterState(WeltTagState.Spieltagszeitung);
				}
			}
			break;
		case WeltTagState.frei:
			break;
		case WeltTagState.tagende:
			break;
		}
	}

	/// <summary>
	/// Runs the current state's exit work first, then the new state's entry work, then stores the
	/// state.
	/// </summary>
	private void enterState(WeltTagState newState)
	{
		leaveState();
		_ = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
		switch (newState)
		{
		case WeltTagState.training:
			// trainingAbgeschlossen ends up true, so the next checkTransition moves straight on to
			// spiel.
			trainingAbgeschlossen = false;
			trainingAbgeschlossen = true;
			break;
		case WeltTagState.spiel:
			// Both flags are cleared before the calendar computes the day's league and cup
			// matches.
			spielAbgeschlossenLiga = false;
			spielAbgeschlossenPokal = false;
			Main.instance.GetSpielewelt().weltKalender.LigaSpieleBerechnen();
			Main.instance.GetSpielewelt().weltKalender.PokalSpieleBerechnen();
			break;
		case WeltTagState.Spieltagszeitung:
			SpieltagsZeitungAktiv = true;
			ZeitungDialog_Spiel.pNutzer = Game.nutzer[currentZeitungPlayer];
			ZeitungDialog_Spiel.GetInstance().PrepareZeitung(Game.nutzer[currentZeitungPlayer]);
			Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.SpielZeitung);
			break;
		case WeltTagState.finanzberechnung:
			// Share prices are computed once through the world of Game.getNutzer(), while
			// leaveState later checks prices for each player.
			Game.getNutzer().m_Spielwelt.m_Firmen.Aktienberechnung();
			TurnierPopup = false;
			// When a tournament game has ended, the week's run is stopped and the award ceremony
			// is opened through the menu handler.
			if (Game.IstTurnier() && Turnier.TurnierBeendet)
			{
				Main.instance.GetSpielewelt().weltKalender.weekStateMachine.durchlaufStopPlanen();
				PreisverleihungAblauf();
			}
			break;
		case WeltTagState.tagende:
			finished = true;
			// tagende is never stored: the machine lands in planung with finished set, so getState
			// never reports tagende.
			newState = WeltTagState.planung;
			break;
		case WeltTagState.planung:
		case WeltTagState.laeuft:
			break;
		}
		currentState = newState;
	}

	private void PreisverleihungAblauf()
	{
		LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.Preisverleihung);
	}

	/// <summary>
	/// Only leaving finanzberechnung has exit work, which checks each player's share prices.
	/// </summary>
	private void leaveState()
	{
		switch (currentState)
		{
		case WeltTagState.planung:
		case WeltTagState.laeuft:
		case WeltTagState.training:
		case WeltTagState.spiel:
		case WeltTagState.frei:
			break;
		case WeltTagState.finanzberechnung:
			for (int i = 0; i < Game.MitspielerAnzahl; i++)
			{
				Game.nutzer[i].aktien.KursePruefen(Game.nutzer[i]);
			}
			break;
		case WeltTagState.Spieltagszeitung:
		case WeltTagState.tagende:
			break;
		}
	}

	public void restartStateMachine()
	{
		finished = false;
		enterState(WeltTagState.laeuft);
	}

	/// <summary>
	/// Same entry into laeuft as restartStateMachine, but it leaves finished unchanged.
	/// </summary>
	public void planungAbschliessen(bool montag = true)
	{
		enterState(WeltTagState.laeuft);
	}

	/// <summary>
	/// Closing the popup lets checkTransition continue on the next processStateMachine call, and
	/// the index reset makes that check start again at player 0.
	/// </summary>
	public void SpieltagsZeitungSchliessen()
	{
		SpieltagsZeitungAktiv = false;
		currentZeitungPlayer = 0;
	}

	/// <summary>
	/// Steps to the next player whose newspaper should be shown, recursing past players who don't
	/// qualify, and closes the newspaper after the last player. It only acts in Spieltagszeitung,
	/// and each recursion raises the index, so it recurses at most MitspielerAnzahl times.
	/// </summary>
	public void SpieltagZeitungWeiter()
	{
		if (currentState == WeltTagState.Spieltagszeitung)
		{
			currentZeitungPlayer++;
			if (currentZeitungPlayer >= Game.MitspielerAnzahl)
			{
				SpieltagsZeitungSchliessen();
			}
			else if (SpieltagszeitungAnzeigenMulti())
			{
				enterState(WeltTagState.Spieltagszeitung);
			}
			else
			{
				SpieltagZeitungWeiter();
			}
		}
	}

	public string getStatusString()
	{
		return "WeltTagState: " + currentState.ToString();
	}
}
