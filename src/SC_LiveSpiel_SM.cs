/*
 * Runs the live match ticker as a state machine that is polled with the current game minute.
 * ProcessStateMachine calls CheckTransiton, which checks the half-time and full-time thresholds or
 * asks SC_Ablauf for the next scripted event; CheckAufEvent then maps that event to a state. Every
 * change runs ExitState for the old state and then EnterState for the new one, which stop or
 * restart the match clock, write ticker lines and start the chance or ticker-event sub-machines.
 * Waiting states poll those sub-machines until they report Ende, and SpielWeiter then picks the
 * next state. The static Halbzeit counter holds the match phase and selects which script list is
 * read.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class SC_LiveSpiel_SM : MonoBehaviour
{
	/// <summary>
	/// Values run from 0 to 22. They cover match phases, breaks, and states that wait for a chance
	/// or ticker event to finish.
	/// </summary>
	public enum LiveSpielState
	{
		Vorstart = 0,
		Start = 1,
		Spiel = 2,
		Halbzeit = 3,
		Nachspiel = 4,
		Verlaengerung = 5,
		Elfmeter = 6,
		Ende = 7,
		Chance = 8,
		eigeneChance = 9,
		Pause = 10,
		VerlHZ = 11,
		ElferHZ = 12,
		WechselSlot = 13,
		gobesFoul = 14,
		Verletzung = 15,
		FolgeSpielevent = 16,
		FolgeVerletzung = 17,
		SpielerWechselslot = 18,
		SpielerEntscheidung = 19,
		SchwalbenKontakt = 20,
		ZeitspielGelegenheit = 21,
		AbseitsGelegenheit = 22
	}

	/// <summary>
	/// Changed through EnterState, and set straight to Vorstart by Reset and PrepareStateMachine.
	/// </summary>
	public LiveSpielState currentState;

	public SC_Chance_SM chance_SM;

	public SC_Tickerevent_SM tickerevent_SM;

	public SC_Ablauf ablauf;

	public SC_Ticker Ticker;

	/// <summary>
	/// Phase counter shared across the class. 0 is the first half, 1 the second half, 2 and 3 the
	/// two extra-time halves and 4 penalties. GetDrehbuch, SpielWeiter and ZeitVorspulen branch on
	/// it.
	/// </summary>
	public static int Halbzeit;

	/// <summary>
	/// Script entry for the event being handled. EnterState fills it through GetDrehbuch, and
	/// SpielWeiter reads its AngriffSp and AbwehrSp to build a follow-up injury.
	/// </summary>
	public MatchEvent Drehbuch;

	public SC_Elferschiessen elferschiesse;

	public static SC_LiveSpiel_SM instance;

	/// <summary>
	/// While true, GetDrehbuch returns FolgeEventDrehbuch instead of the next scripted entry.
	/// ExitState clears it when Chance is left.
	/// </summary>
	public bool FolgeEvent;

	public MatchEvent FolgeEventDrehbuch;

	/// <summary>
	/// Set by a roll in gobesFoul. SpielWeiter then chains into the FolgeVerletzung state. It is
	/// cleared on leaving Verletzung, when the follow-up injury fails, and when that state
	/// finishes.
	/// </summary>
	public bool FolgeVerletzung;

	public MatchEvent FolgeVerletzungDrehbuch;

	/// <summary>
	/// Filled by reference from SC_Ablauf's injury calls, or by SpielWeiter from the attacker list.
	/// </summary>
	public Spieler VerlSpieler;

	public Spieler WechselSpieler;

	/// <summary>
	/// Substitution lists that SC_Ablauf fills by reference. WechselSlot empties all four first,
	/// while SpielerWechselslot passes them on as they are.
	/// </summary>
	public List<Spieler> RausSpielerHeim = new List<Spieler>();

	public List<Spieler> ReinSpielerHeim = new List<Spieler>();

	public List<Spieler> RausSpielerGast = new List<Spieler>();

	public List<Spieler> ReinSpielerGast = new List<Spieler>();

	/// <summary>
	/// Must run before any other call, because the static instance, the penalty shootout object and
	/// both follow-up scripts are created here.
	/// </summary>
	public void Awake()
	{
		SC_LiveSpiel_SM.instance = this;
		this.elferschiesse = new SC_Elferschiessen();
		this.FolgeEventDrehbuch = new MatchEvent(0f);
		this.FolgeVerletzungDrehbuch = new MatchEvent(0f);
	}

	public SC_LiveSpiel_SM.LiveSpielState getState()
	{
		return this.currentState;
	}

	/// <summary>
	/// Sets Vorstart directly without ExitState, so nothing from the kickoff path in ExitState
	/// runs. Halbzeit is left unchanged here.
	/// </summary>
	public void Reset()
	{
		this.currentState = SC_LiveSpiel_SM.LiveSpielState.Vorstart;
		this.tickerevent_SM.Reset();
		this.elferschiesse.Reset();
	}

	/// <summary>
	/// Setting Halbzeit back to 0 makes HalbzeitPruef fire again at minute 45.
	/// </summary>
	public void PrepareStateMachine()
	{
		this.tickerevent_SM.PrepareStateMachine();
		this.currentState = SC_LiveSpiel_SM.LiveSpielState.Vorstart;
		SC_LiveSpiel_SM.Halbzeit = 0;
	}

	/// <summary>
	/// EnterState can call SwitchState itself (Ende goes on to Vorstart, FolgeSpielevent goes on to
	/// Chance), so one call may pass through two states.
	/// </summary>
	public void SwitchState(SC_LiveSpiel_SM.LiveSpielState newState)
	{
		this.ExitState(this.currentState);
		this.EnterState(newState);
	}

	/// <summary>
	/// Invoked by name through Invoke from EnterState, so renaming this method breaks those string
	/// references.
	/// </summary>
	private void AutoHalbzeit()
	{
		SC_MouseHandler.instance.Klickbutton();
	}

	/// <summary>
	/// Drehbuchzeiger points one past the current entry: with the pointer at 5, index 4 is read.
	/// Halbzeit 0 or 1 reads SpielDrehbuch, 4 reads ElferDrehbuch, and 2 or 3 reads VerlDrehbuch. A
	/// pending follow-up event takes priority over all three.
	/// </summary>
	private MatchEvent GetDrehbuch()
	{
		MatchEvent matchEvent;
		if (this.FolgeEvent)
		{
			matchEvent = this.FolgeEventDrehbuch;
		}
		else
		{
			if (SC_LiveSpiel_SM.Halbzeit < 2)
			{
				matchEvent = this.ablauf.dasSpiel.SpielDrehbuch[this.ablauf.Drehbuchzeiger - 1];
			}
			else
			{
				if (SC_LiveSpiel_SM.Halbzeit == 4)
				{
					matchEvent = this.ablauf.dasSpiel.ElferDrehbuch[this.ablauf.Drehbuchzeiger - 1];
				}
				else
				{
					matchEvent = this.ablauf.dasSpiel.VerlDrehbuch[this.ablauf.Drehbuchzeiger - 1];
				}
			}
		}
		// Both the chance logic and the chance sub-machine get the same entry, so they work on the
		// event this machine picked.
		SC_Chance_GL.instance.DrehbuchEintrag = matchEvent;
		this.chance_SM.currentChance = matchEvent;
		return matchEvent;
	}

	private void EnterState(SC_LiveSpiel_SM.LiveSpielState newState)
	{
		// Drawn on every entry, but only the gobesFoul branch uses it.
		int zufall = RandN.GetZufall(10000);
		this.currentState = newState;
		switch (this.currentState)
		{
		case SC_LiveSpiel_SM.LiveSpielState.Vorstart:
		case SC_LiveSpiel_SM.LiveSpielState.Start:
		case SC_LiveSpiel_SM.LiveSpielState.Nachspiel:
		case SC_LiveSpiel_SM.LiveSpielState.Verlaengerung:
		case SC_LiveSpiel_SM.LiveSpielState.Elfmeter:
		case SC_LiveSpiel_SM.LiveSpielState.eigeneChance:
			break;
		case SC_LiveSpiel_SM.LiveSpielState.Spiel:
			TickerGUI.PauseButtonDeAktivieren();
			break;
		// Regular half-time. In ticker mode there is no whistle, and the half-time button is
		// clicked automatically after 0.5 seconds instead of showing the half-time screen. In
		// multiplayer both users lose 40 Kraft, otherwise only the current player.
		case SC_LiveSpiel_SM.LiveSpielState.Halbzeit:
		{
			if (this.ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
			{
				SpielEffekte.instance.PlayAbpfiff();
			}
			if (Game.istMultiplayerSpiel)
			{
				Game.pNutzerHeim.nutzerMatchEvent.ChangeKraft(-40);
				Game.pNutzerGast.nutzerMatchEvent.ChangeKraft(-40);
			}
			else
			{
				Game.getcurrentPlayer().nutzerMatchEvent.ChangeKraft(-40);
			}
			this.Ticker.AddText(this.ablauf.GameTime, Sprache.Text(1128), 2, Sprache.Text(1049), 1);
			// From now on HalbzeitPruef waits for minute 90 with Halbzeit 1.
			SC_LiveSpiel_SM.Halbzeit = 1;
			this.ablauf.Halbzeit();
			if (SC_Ablauf.instance.dasSpiel.m_spielart == Spiel.SpielSimArt.Tickerspiel)
			{
				base.Invoke("AutoHalbzeit", 0.5f);
				break;
			}
			SC_MouseHandler.instance.ShowHalbzeit(true);
			break;
		}
		// Entered twice: at minute 90 from a drawn cup match with Halbzeit 1, and at minute 105
		// with Halbzeit 2. The first time the extra-time script is built from pointer 0 and
		// Halbzeit becomes 2. The second time Halbzeit only moves to 3. Kraft drops by 20.
		case SC_LiveSpiel_SM.LiveSpielState.VerlHZ:
		{
			if (this.ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
			{
				SpielEffekte.instance.PlayAbpfiff();
			}
			if (Game.istMultiplayerSpiel)
			{
				Game.pNutzerHeim.nutzerMatchEvent.ChangeKraft(-20);
				Game.pNutzerGast.nutzerMatchEvent.ChangeKraft(-20);
			}
			else
			{
				Game.getcurrentPlayer().nutzerMatchEvent.ChangeKraft(-20);
			}
			this.Ticker.AddText(this.ablauf.GameTime, Sprache.Text(1130), 2, Sprache.Text(1080), 1);
			if (SC_LiveSpiel_SM.Halbzeit == 1)
			{
				// The pointer is reset before the new script is generated, because GetDrehbuch
				// indexes VerlDrehbuch with it.
				this.ablauf.Drehbuchzeiger = 0;
				this.ablauf.dasSpiel.GenerateVerlDrehbuch();
				SC_LiveSpiel_SM.Halbzeit = 2;
			}
			else if (SC_LiveSpiel_SM.Halbzeit == 2)
			{
				SC_LiveSpiel_SM.Halbzeit = 3;
			}
			this.ablauf.VerlHalbzeit();
			if (SC_Ablauf.instance.dasSpiel.m_spielart == Spiel.SpielSimArt.Tickerspiel)
			{
				base.Invoke("AutoHalbzeit", 0.5f);
				break;
			}
			SC_MouseHandler.instance.ShowHalbzeit(true);
			break;
		}
		// Break before penalties. The shooters are chosen before the penalty script is built from
		// pointer 0, and Halbzeit 4 then makes GetDrehbuch and SpielWeiter use the shootout. Kraft
		// drops by only 5.
		case SC_LiveSpiel_SM.LiveSpielState.ElferHZ:
		{
			if (this.ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
			{
				SpielEffekte.instance.PlayAbpfiff();
			}
			if (Game.istMultiplayerSpiel)
			{
				Game.pNutzerHeim.nutzerMatchEvent.ChangeKraft(-5);
				Game.pNutzerGast.nutzerMatchEvent.ChangeKraft(-5);
			}
			else
			{
				Game.getcurrentPlayer().nutzerMatchEvent.ChangeKraft(-5);
			}
			this.elferschiesse.GetSchuetzen(this.ablauf);
			this.Ticker.AddText(this.ablauf.GameTime, Sprache.Text(1131), 2, Sprache.Text(1082), 1);
			this.ablauf.Drehbuchzeiger = 0;
			this.ablauf.dasSpiel.GenerateElferDrehbuch();
			SC_LiveSpiel_SM.Halbzeit = 4;
			this.ablauf.ElferHalbzeit();
			if (SC_Ablauf.instance.dasSpiel.m_spielart == Spiel.SpielSimArt.Tickerspiel)
			{
				base.Invoke("AutoHalbzeit", 0.5f);
				break;
			}
			SC_MouseHandler.instance.ShowHalbzeit(true);
			break;
		}
		// While paused, CheckTransiton returns true without doing anything. Leaving this state
		// restarts the clock through StarteSpielZeitNachPause.
		case SC_LiveSpiel_SM.LiveSpielState.Pause:
			this.ablauf.Halbzeit();
			break;
		// Final whistle. After Spielende3D the machine moves straight on to Vorstart; ExitState
		// has no work for Ende or for entering Vorstart.
		case SC_LiveSpiel_SM.LiveSpielState.Ende:
		{
			if (this.ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
			{
				SpielEffekte.instance.PlayAbpfiff();
			}
			this.Ticker.AddText(this.ablauf.GameTime, Sprache.Text(1129), 2, Sprache.Text(1048), 2);
			// With Halbzeit at 2, neither HalbzeitPruef threshold can match until
			// PrepareStateMachine sets it back to 0.
			SC_LiveSpiel_SM.Halbzeit = 2;
			this.ablauf.Spielende3D();
			this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.Vorstart);
			// The result screen is only updated when the graphics instance exists. The ticker GUI
			// is disabled only in that case too.
			if (Grafik_Spiel.instance != null)
			{
				Grafik_Spiel.instance.NutzerSpielBeenden(this.ablauf.dasSpiel);
				Grafik_Spiel.instance.Spiel_ist_gespielt = true;
				TickerGUI.DisableGUI();
				break;
			}
			break;
		}
		// The clock stops while the chance sub-machine runs. CheckTransiton waits for it to reach
		// Ende, and leaving Chance clears FolgeEvent and restarts the clock.
		case SC_LiveSpiel_SM.LiveSpielState.Chance:
		{
			this.Drehbuch = this.GetDrehbuch();
			this.Ticker.AddTextChance(this.ablauf.GameTime, "", this.Drehbuch, this.ablauf.dasSpiel, Sprache.Text(1047));
			this.ablauf.StopSpielzeit();
			this.chance_SM.SwitchState(SC_Chance_SM.ChanceState.Start);
			break;
		}
		// Automatic substitution slot. The lists are cleared so that earlier swaps are not shown
		// again. If no swap happens, the ticker event is marked Ende at once, so the next poll
		// resumes play without stopping the clock.
		case SC_LiveSpiel_SM.LiveSpielState.WechselSlot:
		{
			this.Drehbuch = this.GetDrehbuch();
			this.RausSpielerHeim.Clear();
			this.ReinSpielerHeim.Clear();
			this.RausSpielerGast.Clear();
			this.ReinSpielerGast.Clear();
			if (this.ablauf.WechselslotEreignis(this.Drehbuch, ref this.RausSpielerHeim, ref this.ReinSpielerHeim, ref this.RausSpielerGast, ref this.ReinSpielerGast))
			{
				this.ablauf.StopSpielzeit();
				this.tickerevent_SM.SetEvent(SC_Tickerevent_SM.TickereventState.Start, SC_Tickerevent_SM.Tickerevent.Wechsel);
			}
			else
			{
				this.tickerevent_SM.currentState = SC_Tickerevent_SM.TickereventState.Ende;
			}
			break;
		}
		// Besides the foul ticker event, a roll below TickerFolgeVerletzung sets FolgeVerletzung,
		// so SpielWeiter follows this foul with an injury state.
		case SC_LiveSpiel_SM.LiveSpielState.gobesFoul:
		{
			this.Drehbuch = this.GetDrehbuch();
			this.tickerevent_SM.SetEvent(SC_Tickerevent_SM.TickereventState.Start, SC_Tickerevent_SM.Tickerevent.Foul);
			this.ablauf.StopSpielzeit();
			if (zufall < SC_SettingSpiel.TickerFolgeVerletzung)
			{
				this.FolgeVerletzung = true;
			}
			break;
		}
		// When SC_Ablauf reports no injury, the ticker event is marked Ende so the next poll
		// continues. The clock stops only when an injured player was returned.
		case SC_LiveSpiel_SM.LiveSpielState.Verletzung:
			this.Drehbuch = this.GetDrehbuch();
			if (this.ablauf.VerletzungsEreignis(ref this.VerlSpieler, this.Drehbuch, ref this.WechselSpieler))
			{
				if (this.VerlSpieler != null)
				{
					this.ablauf.StopSpielzeit();
					this.Ticker.AddTextVerletzung(this.ablauf.GameTime, this.VerlSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1150), this.Drehbuch, this.ablauf.dasSpiel, Sprache.Text(194), SpielerInfoWerte.SetGegnerSprite(this.VerlSpieler));
					this.tickerevent_SM.SetEvent(SC_Tickerevent_SM.TickereventState.Start, SC_Tickerevent_SM.Tickerevent.Verletzung);
				}
			}
			else
			{
				this.tickerevent_SM.currentState = SC_Tickerevent_SM.TickereventState.Ende;
			}
			break;
		// Goes straight to Chance. Because FolgeEvent is still true, GetDrehbuch hands the chance
		// sub-machine the FolgeEventDrehbuch entry.
		case SC_LiveSpiel_SM.LiveSpielState.FolgeSpielevent:
			TickerGUI.PauseButtonDeAktivieren();
			this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.Chance);
			break;
		// Uses the VerlSpieler and WechselSpieler that SpielWeiter took from the foul entry. On
		// failure the flag is cleared so SpielWeiter does not chain into this state again.
		case SC_LiveSpiel_SM.LiveSpielState.FolgeVerletzung:
		{
			this.Drehbuch = this.GetDrehbuch();
			if (this.ablauf.VerletzungNachFoul(this.VerlSpieler, this.Drehbuch, ref this.WechselSpieler))
			{
				this.ablauf.StopSpielzeit();
				this.Ticker.AddTextVerletzung(this.ablauf.GameTime, this.VerlSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1151), this.Drehbuch, this.ablauf.dasSpiel, Sprache.Text(194), SpielerInfoWerte.SetGegnerSprite(this.VerlSpieler));
				this.tickerevent_SM.SetEvent(SC_Tickerevent_SM.TickereventState.Start, SC_Tickerevent_SM.Tickerevent.Verletzung);
			}
			else
			{
				Debug.Log("Wechsel nach Foul gescheitert gescheitert");
				this.FolgeVerletzung = false;
				this.tickerevent_SM.currentState = SC_Tickerevent_SM.TickereventState.Ende;
			}
			break;
		}
		// User substitution slot. WelcherWechsel equal to 1 picks the sub-in dialog; any other
		// value picks sub-out. When no slot applies, a single-player user who sits only on the
		// bench between minutes 45 and 49 may still get a sub-in prompt, unless the small random
		// roll skips it.
		case SC_LiveSpiel_SM.LiveSpielState.SpielerWechselslot:
		{
			this.Drehbuch = this.GetDrehbuch();
			if (this.ablauf.NutzerWechselEreignis(this.Drehbuch, ref this.RausSpielerHeim, ref this.ReinSpielerHeim, ref this.RausSpielerGast, ref this.ReinSpielerGast))
			{
				this.ablauf.StopSpielzeit();
				if (this.ablauf.WelcherWechsel == 1)
				{
					this.tickerevent_SM.SetEvent(SC_Tickerevent_SM.TickereventState.Start, SC_Tickerevent_SM.Tickerevent.NutzerWechselEin);
				}
				else
				{
					this.tickerevent_SM.SetEvent(SC_Tickerevent_SM.TickereventState.Start, SC_Tickerevent_SM.Tickerevent.NutzerWechselAus);
				}
			}
			else if (this.ablauf.GameTime > 45f && this.ablauf.GameTime < 49f && !Game.istMultiplayerSpiel)
			{
				if (RandN.GetZufall(100) <= 1)
				{
					this.tickerevent_SM.currentState = SC_Tickerevent_SM.TickereventState.Ende;
				}
				else if (Game.getcurrentPlayer().m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.nuraufderBank)
				{
					this.ablauf.StopSpielzeit();
					this.tickerevent_SM.SetEvent(SC_Tickerevent_SM.TickereventState.Spieleraktion, SC_Tickerevent_SM.Tickerevent.NutzerWechselEin);
				}
				else
				{
					this.tickerevent_SM.currentState = SC_Tickerevent_SM.TickereventState.Ende;
				}
			}
			else
			{
				this.tickerevent_SM.currentState = SC_Tickerevent_SM.TickereventState.Ende;
			}
			break;
		}
		// Four player decision states share one path. Unless the roll skips it, the clock stops
		// and a player event starts, but only while the user's player is on the pitch or has come
		// on; otherwise the event ends at once.
		case SC_LiveSpiel_SM.LiveSpielState.SpielerEntscheidung:
		case SC_LiveSpiel_SM.LiveSpielState.SchwalbenKontakt:
		case SC_LiveSpiel_SM.LiveSpielState.ZeitspielGelegenheit:
		case SC_LiveSpiel_SM.LiveSpielState.AbseitsGelegenheit:
		{
			this.Drehbuch = this.GetDrehbuch();
			if (RandN.GetZufall(100) > 1)
			{
				if (Game.getcurrentPlayer().m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld || Game.getcurrentPlayer().m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt)
				{
					this.ablauf.StopSpielzeit();
					this.tickerevent_SM.SetEvent(SC_Tickerevent_SM.TickereventState.Start, SC_Tickerevent_SM.Tickerevent.SpielerEvent);
				}
				else
				{
					this.tickerevent_SM.currentState = SC_Tickerevent_SM.TickereventState.Ende;
				}
			}
			else
			{
				this.tickerevent_SM.currentState = SC_Tickerevent_SM.TickereventState.Ende;
			}
			break;
		}
		}
	}

	/// <summary>
	/// Leaving Vorstart is the kickoff: the ticker is cleared and zeroed, Matchstart runs for each
	/// human user, and the opening line is written. The three break states restart the clock
	/// through StarteSpielZeitNachHalbzeit.
	/// </summary>
	private void ExitState(SC_LiveSpiel_SM.LiveSpielState oldState)
	{
		switch (oldState)
		{
		case SC_LiveSpiel_SM.LiveSpielState.Vorstart:
			this.Ticker.ResetText();
			this.Ticker.Nullstellen();
			if (Game.istMultiplayerSpiel)
			{
				Game.pNutzerHeim.nutzerMatchEvent.Matchstart();
				Game.pNutzerGast.nutzerMatchEvent.Matchstart();
			}
			else
			{
				Game.getcurrentPlayer().nutzerMatchEvent.Matchstart();
			}
			this.Ticker.AddText(this.ablauf.GameTime, Sprache.Text(1132), 2, Sprache.Text(1046), 0);
			break;
		case SC_LiveSpiel_SM.LiveSpielState.Start:
		case SC_LiveSpiel_SM.LiveSpielState.Spiel:
		case SC_LiveSpiel_SM.LiveSpielState.Nachspiel:
		case SC_LiveSpiel_SM.LiveSpielState.Verlaengerung:
		case SC_LiveSpiel_SM.LiveSpielState.Elfmeter:
		case SC_LiveSpiel_SM.LiveSpielState.Ende:
		case SC_LiveSpiel_SM.LiveSpielState.eigeneChance:
		case SC_LiveSpiel_SM.LiveSpielState.WechselSlot:
		case SC_LiveSpiel_SM.LiveSpielState.gobesFoul:
		case SC_LiveSpiel_SM.LiveSpielState.FolgeSpielevent:
		case SC_LiveSpiel_SM.LiveSpielState.FolgeVerletzung:
		case SC_LiveSpiel_SM.LiveSpielState.SpielerWechselslot:
		case SC_LiveSpiel_SM.LiveSpielState.SpielerEntscheidung:
		case SC_LiveSpiel_SM.LiveSpielState.SchwalbenKontakt:
		case SC_LiveSpiel_SM.LiveSpielState.ZeitspielGelegenheit:
		case SC_LiveSpiel_SM.LiveSpielState.AbseitsGelegenheit:
			break;
		case SC_LiveSpiel_SM.LiveSpielState.Halbzeit:
			this.ablauf.StarteSpielZeitNachHalbzeit();
			break;
		case SC_LiveSpiel_SM.LiveSpielState.VerlHZ:
			this.ablauf.StarteSpielZeitNachHalbzeit();
			break;
		case SC_LiveSpiel_SM.LiveSpielState.ElferHZ:
			this.ablauf.StarteSpielZeitNachHalbzeit();
			break;
		case SC_LiveSpiel_SM.LiveSpielState.Pause:
			this.ablauf.StarteSpielZeitNachPause();
			break;
		case SC_LiveSpiel_SM.LiveSpielState.Verletzung:
			// Leaving a plain injury drops any pending follow-up injury from an earlier foul.
			this.FolgeVerletzung = false;
			break;
		case SC_LiveSpiel_SM.LiveSpielState.Chance:
			this.FolgeEvent = false;
			this.ablauf.StartSpielzeit();
			break;
		}
	}

	/// <summary>
	/// Returns true when a half-time or end transition happened in this call, or while paused. It
	/// returns false otherwise, including after event transitions.
	/// </summary>
	public bool ProcessStateMachine(float GameTime)
	{
		return this.CheckTransiton(GameTime);
	}

	/// <summary>
	/// Foul example: a roll of 1500 in a derby becomes 500, so derbies reach both thresholds more
	/// often. The injury threshold is checked first, and a roll above both thresholds leaves the
	/// state unchanged.
	/// </summary>
	public void CheckAufEvent(MatchEvent.SpielEvent dEvent, ref MatchEvent dMatchEvent)
	{
		switch (dEvent)
		{
		case MatchEvent.SpielEvent.Nichts:
			break;
		case MatchEvent.SpielEvent.Chance:
			this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.Chance);
			break;
		case MatchEvent.SpielEvent.WechselMoeglichkeit:
			this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.SpielerWechselslot);
			break;
		case MatchEvent.SpielEvent.Foul:
		{
			int zufall = RandN.GetZufall(10000);
			if (Spiel_H.obDerby(this.ablauf.dasSpiel.m_HeimTeam, this.ablauf.dasSpiel.m_GastTeam))
			{
				zufall -= 1000;
			}
			if (zufall < SC_SettingSpiel.TickerVerletzungOhne)
			{
				this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.Verletzung);
			}
			else if (zufall < SC_SettingSpiel.TickerGrobesFoul)
			{
				this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.gobesFoul);
			}
			break;
		}
		case MatchEvent.SpielEvent.Event:
		{
			// Each decision kind first tries to pick players for the event. If none are found, no
			// state change happens and play carries on.
			bool spielerGefunden = false;
			if (dMatchEvent.Art == MatchEvent.SpielEventArt.Entscheidung)
			{
				spielerGefunden = dMatchEvent.FuelleSpielerEntscheidungZufall(this.ablauf.dasSpiel.m_HeimTeam, this.ablauf.dasSpiel.m_GastTeam);
				if (spielerGefunden)
				{
					this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.SpielerEntscheidung);
				}
			}
			else if (dMatchEvent.Art == MatchEvent.SpielEventArt.Schwalbe)
			{
				spielerGefunden = dMatchEvent.FuelleSpielerEntscheidungZufall(this.ablauf.dasSpiel.m_HeimTeam, this.ablauf.dasSpiel.m_GastTeam);
				if (spielerGefunden)
				{
					this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.SchwalbenKontakt);
				}
			}
			else if (dMatchEvent.Art == MatchEvent.SpielEventArt.Zeitspiel)
			{
				spielerGefunden = dMatchEvent.FuelleSpielerZeitspielZufall(this.ablauf.dasSpiel, this.ablauf.dasSpiel.m_HeimTeam, this.ablauf.dasSpiel.m_GastTeam);
				if (spielerGefunden)
				{
					this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.ZeitspielGelegenheit);
				}
			}
			else if (dMatchEvent.Art == MatchEvent.SpielEventArt.Abseits)
			{
				spielerGefunden = dMatchEvent.FuelleSpielerEntscheidungZufall(this.ablauf.dasSpiel.m_HeimTeam, this.ablauf.dasSpiel.m_GastTeam);
				if (spielerGefunden)
				{
					this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.AbseitsGelegenheit);
				}
			}
			break;
		}
		}
	}

	/// <summary>
	/// Calls ExitState and EnterState directly instead of SwitchState, with the same effect. At
	/// minute 90 a cup match asks SpielBeendet whether the score decides it; otherwise it goes to
	/// extra time. Matches that are not cup matches end.
	/// </summary>
	public bool HalbzeitPruef(float GameTime)
	{
		if (GameTime >= 45f && SC_LiveSpiel_SM.Halbzeit == 0)
		{
			this.ExitState(this.currentState);
			this.EnterState(SC_LiveSpiel_SM.LiveSpielState.Halbzeit);
			return true;
		}
		if (GameTime >= 90f && SC_LiveSpiel_SM.Halbzeit == 1)
		{
			if (this.ablauf.dasSpiel.istPokalspiel)
			{
				if (Spiel_H.SpielBeendet(Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel, this.ablauf.dasSpiel.m_HeimTore, this.ablauf.dasSpiel.m_GastTore))
				{
					this.ExitState(this.currentState);
					this.EnterState(SC_LiveSpiel_SM.LiveSpielState.Ende);
				}
				else
				{
					this.ExitState(this.currentState);
					this.EnterState(SC_LiveSpiel_SM.LiveSpielState.VerlHZ);
				}
			}
			else
			{
				this.ExitState(this.currentState);
				this.EnterState(SC_LiveSpiel_SM.LiveSpielState.Ende);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Called every poll. Break and waiting states do nothing until their sub-machine reports Ende.
	/// Returning true tells the caller that a phase change happened or play is paused.
	/// </summary>
	public bool CheckTransiton(float GameTime)
	{
		MatchEvent.SpielEvent dEvent = MatchEvent.SpielEvent.Nichts;
		MatchEvent dMatchEvent = null;
		switch (this.currentState)
		{
		case SC_LiveSpiel_SM.LiveSpielState.Vorstart:
			// The match leaves Vorstart only once the clock is above 0, which runs the kickoff
			// code in ExitState.
			if (GameTime > 0f)
			{
				this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.Spiel);
			}
			break;
		case SC_LiveSpiel_SM.LiveSpielState.Pause:
			return true;
		case SC_LiveSpiel_SM.LiveSpielState.Spiel:
			if (this.HalbzeitPruef(GameTime))
			{
				return true;
			}
			// Only reached when no phase change happened, so events are never read in a minute
			// that ends a half.
			dEvent = MatchEvent.SpielEvent.Nichts;
			dEvent = this.ablauf.PruefeAufEreignis(ref dMatchEvent);
			this.CheckAufEvent(dEvent, ref dMatchEvent);
			break;
		case SC_LiveSpiel_SM.LiveSpielState.Verlaengerung:
			// The first extra-time half ends at 105 with Halbzeit 2. The second ends at 120 with
			// Halbzeit 3; there a cup match is marked as decided in extra time before SpielBeendet
			// chooses between Ende and penalties.
			if (GameTime >= 105f && SC_LiveSpiel_SM.Halbzeit == 2)
			{
				this.ExitState(this.currentState);
				this.EnterState(SC_LiveSpiel_SM.LiveSpielState.VerlHZ);
				return true;
			}
			if (GameTime >= 120f && SC_LiveSpiel_SM.Halbzeit == 3)
			{
				if (this.ablauf.dasSpiel.istPokalspiel)
				{
					Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel.m_Spielende = 1;
					Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel.m_SpielendeEnum = PokalSpiel.SpielEnde.Verlaengerung;
					if (Spiel_H.SpielBeendet(Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel, this.ablauf.dasSpiel.m_HeimTore, this.ablauf.dasSpiel.m_GastTore))
					{
						this.ExitState(this.currentState);
						this.EnterState(SC_LiveSpiel_SM.LiveSpielState.Ende);
					}
					else
					{
						this.ExitState(this.currentState);
						this.EnterState(SC_LiveSpiel_SM.LiveSpielState.ElferHZ);
					}
				}
				else
				{
					this.ExitState(this.currentState);
					this.EnterState(SC_LiveSpiel_SM.LiveSpielState.Ende);
				}
				return true;
			}
			dEvent = MatchEvent.SpielEvent.Nichts;
			dEvent = this.ablauf.PruefeAufEreignis(ref dMatchEvent);
			this.CheckAufEvent(dEvent, ref dMatchEvent);
			break;
		// During the shootout only Chance events are handled; when the shootout is finished, the
		// cup match is marked as decided on penalties.
		case SC_LiveSpiel_SM.LiveSpielState.Elfmeter:
			if (this.elferschiesse.istBeendet())
			{
				Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel.m_Spielende = 2;
				Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel.m_SpielendeEnum = PokalSpiel.SpielEnde.Elfmeterschiessen;
				this.ExitState(this.currentState);
				this.EnterState(SC_LiveSpiel_SM.LiveSpielState.Ende);
				return true;
			}
			dEvent = MatchEvent.SpielEvent.Nichts;
			dEvent = this.ablauf.PruefeAufEreignis(ref dMatchEvent);
			if (dEvent == MatchEvent.SpielEvent.Chance)
			{
				this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.Chance);
			}
			break;
		case SC_LiveSpiel_SM.LiveSpielState.Chance:
			if (this.chance_SM.currentState == SC_Chance_SM.ChanceState.Ende)
			{
				this.SpielWeiter();
			}
			break;
		case SC_LiveSpiel_SM.LiveSpielState.SpielerWechselslot:
			// A finished user substitution slot always leads into the automatic WechselSlot, so
			// both teams' regular substitutions still run after the user's prompt.
			if (this.tickerevent_SM.currentState == SC_Tickerevent_SM.TickereventState.Ende)
			{
				if (this.currentState == SC_LiveSpiel_SM.LiveSpielState.FolgeVerletzung)
				{
					this.FolgeVerletzung = false;
				}
				this.tickerevent_SM.SwitchState(SC_Tickerevent_SM.TickereventState.Aus);
				this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.WechselSlot);
			}
			break;
		case SC_LiveSpiel_SM.LiveSpielState.WechselSlot:
		case SC_LiveSpiel_SM.LiveSpielState.gobesFoul:
		case SC_LiveSpiel_SM.LiveSpielState.Verletzung:
		case SC_LiveSpiel_SM.LiveSpielState.FolgeSpielevent:
		case SC_LiveSpiel_SM.LiveSpielState.FolgeVerletzung:
		case SC_LiveSpiel_SM.LiveSpielState.SpielerEntscheidung:
		case SC_LiveSpiel_SM.LiveSpielState.SchwalbenKontakt:
		case SC_LiveSpiel_SM.LiveSpielState.ZeitspielGelegenheit:
		case SC_LiveSpiel_SM.LiveSpielState.AbseitsGelegenheit:
			if (this.tickerevent_SM.currentState == SC_Tickerevent_SM.TickereventState.Ende)
			{
				// Clearing the flag here before SpielWeiter stops a finished follow-up injury from
				// starting another one.
				if (this.currentState == SC_LiveSpiel_SM.LiveSpielState.FolgeVerletzung)
				{
					this.FolgeVerletzung = false;
				}
				if (this.currentState == SC_LiveSpiel_SM.LiveSpielState.FolgeSpielevent)
				{
					this.FolgeEvent = false;
				}
				// Sets the ticker sub-machine to Aus before continuing, so the next event can
				// start it again.
				this.tickerevent_SM.SwitchState(SC_Tickerevent_SM.TickereventState.Aus);
				this.SpielWeiter();
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// The order matters: a pending follow-up injury comes first, then a follow-up event, then the
	/// phase from Halbzeit (2 or 3 extra time, 0 or 1 regular play, 4 penalties).
	/// </summary>
	private void SpielWeiter()
	{
		if (this.FolgeVerletzung)
		{
			// The first attacker of the foul entry is the injured player and the second is the
			// replacement. If the injured player belongs to a user, the first defender loses 10
			// sympathy with that user; GetNutzerNummer is reduced by 1 before being passed on.
			this.VerlSpieler = this.Drehbuch.AngriffSp[0];
			if (Game.istNutzerSpieler(this.VerlSpieler) && this.Drehbuch.AbwehrSp[0] != null)
			{
				int nutzerNummer = Game.GetNutzerNummer(this.VerlSpieler);
				this.Drehbuch.AbwehrSp[0].ChangeUserSympathie(-10, nutzerNummer - 1);
			}
			this.WechselSpieler = this.Drehbuch.AngriffSp[1];
			this.FolgeVerletzungDrehbuch.Ballbesitz = this.Drehbuch.Ballbesitz;
			this.FolgeVerletzungDrehbuch.Spielzeit = this.Drehbuch.Spielzeit;
			this.FolgeVerletzungDrehbuch.Art = MatchEvent.SpielEventArt.Verletzung;
			this.FolgeVerletzung = true;
			this.FolgeVerletzungDrehbuch.Event = MatchEvent.SpielEvent.Foul;
			this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.FolgeVerletzung);
		}
		else if (this.FolgeEvent && this.FolgeEventDrehbuch != null)
		{
			this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.FolgeSpielevent);
		}
		else if (SC_LiveSpiel_SM.Halbzeit > 1 && SC_LiveSpiel_SM.Halbzeit < 4)
		{
			this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.Verlaengerung);
		}
		else if (SC_LiveSpiel_SM.Halbzeit < 2)
		{
			this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.Spiel);
		}
		else if (SC_LiveSpiel_SM.Halbzeit == 4)
		{
			this.SwitchState(SC_LiveSpiel_SM.LiveSpielState.Elfmeter);
		}
	}

	/// <summary>
	/// Skips ahead 10 script entries. Any Halbzeit of 2 or more, penalties included, moves the
	/// pointer against VerlDrehbuch's length.
	/// </summary>
	public void ZeitVorspulen()
	{
		int schritte = 10;
		List<MatchEvent> list = new List<MatchEvent>();
		if (SC_LiveSpiel_SM.Halbzeit < 2)
		{
			list = this.ablauf.dasSpiel.SpielDrehbuch;
		}
		else
		{
			list = this.ablauf.dasSpiel.VerlDrehbuch;
		}
		// Fast-forward jumps 10 events ahead, but near the end of the script the pointer is
		// clamped to Count - 2. For example, with 40 events and the pointer at 33, 33 + 10 >= 39,
		// so the pointer is set to 38 and the last entries stay in reach.
		if (this.ablauf.Drehbuchzeiger + schritte >= list.Count - 1)
		{
			this.ablauf.Drehbuchzeiger = list.Count - 2;
			return;
		}
		this.ablauf.Drehbuchzeiger += schritte;
	}
}
