/*
 * Runs one live match from a Unity component. It builds a Spiel, which is a demo match when there
 * is no current player, and starts it in one of three modes. In the ticker and 3D modes it then
 * moves a match clock forward with repeated UpdateSpielzeit calls until lSpiel.ProcessStateMachine
 * reports the end. PruefeAufEreignis maps that clock onto an index into the active Drehbuch and
 * hands out one script entry per step. The substitution, injury and red-card helpers work through
 * dasSpiel.sc_wechsel and rewrite the part of the script not yet played. The static instance,
 * HeimTeam and GastTeam are shared with other classes.
 */
using System.Collections.Generic;
using UnityEngine;

public class SC_Ablauf : MonoBehaviour
{
	public SC_LiveSpiel_SM lSpiel;

	public Spiel dasSpiel;

	public float GameTime;

	public SC_Main_Darstellung Anzeige;

	public SzenenManager szenenManager;

	public int Drehbuchzeiger;

	public static Verein HeimTeam;

	public static Verein GastTeam;

	public static SC_Ablauf instance;

	public int WelcherWechsel;

	/// <summary>
	/// Registers this component as the static instance, whose GameTime VerletzungNachFoul and
	/// WechselslotEreignis read. A later SC_Ablauf replaces it.
	/// </summary>
	public void Awake()
	{
		SC_Ablauf.instance = this;
	}

	private void Start()
	{
		PrepareSzenenManager();
		// Delays creating the SC_Chance_GL singleton by 0.1 seconds. getIn binds this component
		// only if no singleton exists yet.
		Invoke("StartVerz", 0.1f);
	}

	private void OnEnable()
	{
		// Every enable resets the match and builds a new one, unless a load is in progress.
		if (!LoadClass.isLoading)
		{
			Nullstellen();
		}
	}

	public void StartVerz()
	{
		SC_Chance_GL.getIn(this);
	}

	/// <summary>
	/// Resets the clock and the script pointer before building the new Spiel, then redraws time and
	/// score from that new match.
	/// </summary>
	public void Nullstellen()
	{
		GameTime = 0f;
		Drehbuchzeiger = 0;
		GenerateSpiel();
		Anzeige.UpdateSpielzeit(GameTime);
		Anzeige.UpdateSpielstand();
	}

	private void GenerateSpiel()
	{
		dasSpiel = new Spiel();
		// With no current player, the demo teams fill the static HeimTeam and GastTeam. Otherwise
		// Spiel_H.SpielAnlegen sets both through ref.
		if (Game.getcurrentPlayer() == null)
		{
			dasSpiel.Demo();
			HeimTeam = dasSpiel.m_HeimTeam;
			GastTeam = dasSpiel.m_GastTeam;
			return;
		}
		Spiel_H.SpielAnlegen(dasSpiel, ref HeimTeam, ref GastTeam);
	}

	/// <summary>
	/// Simulates the script first, then branches on the match type. Drehbuchspiel and
	/// SimuliertesSpiel only store the match as each user's last game and book the starting
	/// appearances; they start no clock. Tickerspiel ticks every 0.0001 seconds. Any other type
	/// takes the 3D path with the whistle and ticks at the speed interval.
	/// </summary>
	public void StarteSpiel()
	{
		dasSpiel.DrehbuchSimulieren(false);
		float intervall = (float)SC_SettingSpiel.Speedfaktor * 0.001f;
		if (dasSpiel.m_spielart == Spiel.SpielSimArt.Drehbuchspiel || dasSpiel.m_spielart == Spiel.SpielSimArt.SimuliertesSpiel)
		{
			Game.getcurrentPlayer().m_letztesSpiel = dasSpiel;
			if (Game.istMultiplayerSpiel)
			{
				Game.pNutzerHeim.m_letztesSpiel = dasSpiel;
				Game.pNutzerGast.m_letztesSpiel = dasSpiel;
			}
			SetzeStartelfEinsatz();
		}
		else if (dasSpiel.m_spielart == Spiel.SpielSimArt.Tickerspiel)
		{
			SC_SettingSpiel.SettingTickerspiel();
			Anzeige.StarteSpiel(dasSpiel);
			InfoAnSzenenManager();
			lSpiel.PrepareStateMachine();
			SC_Chance_GL.getIn(this);
			Game.getcurrentPlayer().m_letztesSpiel = dasSpiel;
			if (Game.istMultiplayerSpiel)
			{
				Game.pNutzerHeim.m_letztesSpiel = dasSpiel;
				Game.pNutzerGast.m_letztesSpiel = dasSpiel;
			}
			intervall = (float)SC_SettingSpiel.Speedfaktor * 0.001f;
			Grafik_Spiel.instance.NutzerSpielLaeuft = true;
			SetzeStartelfEinsatz();
			InvokeRepeating("UpdateSpielzeit", 0f, 0.0001f);
		}
		else
		{
			SpielEffekte.instance.Spielstart();
			SpielEffekte.instance.PlayPfiff();
			SC_SettingSpiel.Setting3D();
			Anzeige.StarteSpiel(dasSpiel);
			intervall = (float)SC_SettingSpiel.Speedfaktor * 0.001f;
			InfoAnSzenenManager();
			lSpiel.PrepareStateMachine();
			SC_Chance_GL.getIn(this);
			SetzeStartelfEinsatz();
			// The tick interval is Speedfaktor thousandths of a second; a Speedfaktor of 100 gives
			// one tick every 0.1 seconds.
			InvokeRepeating("UpdateSpielzeit", 0f, intervall);
		}
	}

	/// <summary>
	/// Books starting-eleven appearances for both sides, always passing SpielEnde.normal.
	/// </summary>
	public void SetzeStartelfEinsatz()
	{
		dasSpiel.m_HeimTeam.m_mannschaft.m_mannschaftsAufstellung.EinsaetzeSpielstart(dasSpiel.istPokalspiel, dasSpiel.istLaenderspiel, dasSpiel.derPokalTyp, PokalSpiel.SpielEnde.normal);
		dasSpiel.m_GastTeam.m_mannschaft.m_mannschaftsAufstellung.EinsaetzeSpielstart(dasSpiel.istPokalspiel, dasSpiel.istLaenderspiel, dasSpiel.derPokalTyp, PokalSpiel.SpielEnde.normal);
	}

	/// <summary>
	/// The ticker is prepared only when a SzenenManager is assigned.
	/// </summary>
	private void PrepareSzenenManager()
	{
		if (szenenManager != null)
		{
			szenenManager.PrepareSpieltagTicker();
		}
	}

	private void InfoAnSzenenManager()
	{
		szenenManager.StartExternSpieltagTicker();
	}

	/// <summary>
	/// Each InvokeRepeating call adds another repeating UpdateSpielzeit, so the clock must be
	/// stopped before calling this, or it runs at double speed. The same holds for
	/// StarteSpielZeitNachHalbzeit and StarteSpielZeitNachPause.
	/// </summary>
	public void SpielForsetzen()
	{
		float time = (float)SC_SettingSpiel.Speedfaktor * 0.001f;
		InvokeRepeating("UpdateSpielzeit", 0f, time);
	}

	/// <summary>
	/// Stops the clock before the state machine, the ticker and the match are ended, then destroys
	/// this GameObject.
	/// </summary>
	public void SpielBeenden()
	{
		CancelInvoke("UpdateSpielzeit");
		if (lSpiel != null)
		{
			lSpiel.SwitchState(SC_LiveSpiel_SM.LiveSpielState.Ende);
		}
		szenenManager.AbbruchExternSpieltagTicker();
		dasSpiel.SpielBeenden();
		Object.Destroy(base.gameObject);
	}

	/// <summary>
	/// One tick adds 0.3 to GameTime unless the state machine is in Pause; the display is refreshed
	/// in both cases. Ninety minutes take 300 ticks, which is 30 seconds at a 0.1 second interval.
	/// </summary>
	private void UpdateSpielzeit()
	{
		if (lSpiel.currentState != SC_LiveSpiel_SM.LiveSpielState.Pause)
		{
			GameTime += 0.3f;
		}
		Anzeige.UpdateSpielzeit(GameTime);
		// A true result from the state machine ends the repeating ticks.
		if (lSpiel.ProcessStateMachine(GameTime))
		{
			CancelInvoke("UpdateSpielzeit");
		}
	}

	public void Halbzeit()
	{
		Anzeige.Halbzeit();
	}

	public void VerlHalbzeit()
	{
		Anzeige.VerlHalbzeit();
	}

	public void ElferHalbzeit()
	{
		Anzeige.ElferHalbzeit();
	}

	public void StopSpielzeit()
	{
		CancelInvoke("UpdateSpielzeit");
	}

	public void Pause()
	{
		if (lSpiel != null)
		{
			lSpiel.SwitchState(SC_LiveSpiel_SM.LiveSpielState.Pause);
		}
		StopSpielzeit();
	}

	/// <summary>
	/// Only redraws the clock; it does not schedule UpdateSpielzeit again.
	/// </summary>
	public void StartSpielzeit()
	{
		_ = SC_SettingSpiel.Speedfaktor;
		Anzeige.StartSpielzeit(GameTime);
	}

	public void generateFolgeevent(MatchEvent devent)
	{
	}

	/// <summary>
	/// After a red card for the home side (Heim true) or the away side, rebalances the remaining
	/// chances in the script. In the first pass it counts each side's chances and turns the first
	/// empty entry into a substitution opportunity. Then it removes a third of the penalised side's
	/// chances, if that side has more than 2. The other side gains 1 + chances/4, if it has fewer
	/// than 20. In the penalty-shootout phase (Halbzeit above 3) it returns without changes.
	/// </summary>
	public void DrehbuchAnpassungRot(bool Heim)
	{
		List<MatchEvent> drehbuch = null;
		if (SC_LiveSpiel_SM.Halbzeit < 2)
		{
			drehbuch = dasSpiel.SpielDrehbuch;
		}
		else if (SC_LiveSpiel_SM.Halbzeit < 4)
		{
			drehbuch = dasSpiel.VerlDrehbuch;
		}
		else if (SC_LiveSpiel_SM.Halbzeit > 3)
		{
			drehbuch = dasSpiel.ElferDrehbuch;
			return;
		}
		// Work starts one past the pointer, so the entry due next stays as it is. If nothing lies
		// beyond it, nothing is changed.
		if (Drehbuchzeiger + 1 >= drehbuch.Count)
		{
			return;
		}
		int startIndex = Drehbuchzeiger + 1;
		int heimChancen = 0;
		int gastChancen = 0;
		bool wechselGesetzt = false;
		for (int i = startIndex; i < drehbuch.Count; i++)
		{
			if (drehbuch[i].Event == MatchEvent.SpielEvent.Chance)
			{
				if (drehbuch[i].Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
				{
					heimChancen++;
				}
				else if (drehbuch[i].Ballbesitz == MatchEvent.SpielBallbesitz.Gast)
				{
					gastChancen++;
				}
			}
			else if (drehbuch[i].Event == MatchEvent.SpielEvent.Nichts && !wechselGesetzt)
			{
				wechselGesetzt = true;
				// Only the first empty entry becomes a substitution slot, and it is registered at
				// the current GameTime.
				dasSpiel.sc_wechsel.WechselSlotHinzu(GameTime);
				drehbuch[i].Event = MatchEvent.SpielEvent.WechselMoeglichkeit;
				drehbuch[i].Art = MatchEvent.SpielEventArt.Wechsel;
			}
		}
		int heimAenderung = 0;
		int gastAenderung = 0;
		if (Heim)
		{
			if (heimChancen > 2)
			{
				// Integer division: 7 home chances give a change of -2, and 5 away chances give 1
				// + 1 = 2 extra away chances.
				heimAenderung = heimChancen / 3 * -1;
			}
			if (gastChancen < 20)
			{
				gastAenderung = 1 + gastChancen / 4;
			}
		}
		else
		{
			if (gastChancen > 2)
			{
				gastAenderung = gastChancen / 3 * -1;
			}
			if (heimChancen < 20)
			{
				heimAenderung = 1 + heimChancen / 4;
			}
		}
		// Turns the first surplus chances of the penalised side into empty entries and lowers its
		// chance counter for each one.
		for (int j = startIndex; j < drehbuch.Count; j++)
		{
			if (drehbuch[j].Event != MatchEvent.SpielEvent.Chance)
			{
				continue;
			}
			if (drehbuch[j].Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
			{
				if (heimAenderung < 0)
				{
					drehbuch[j].Event = MatchEvent.SpielEvent.Nichts;
					heimAenderung++;
					dasSpiel.m_HeimChancen--;
				}
			}
			else if (drehbuch[j].Ballbesitz == MatchEvent.SpielBallbesitz.Gast && gastAenderung < 0)
			{
				drehbuch[j].Event = MatchEvent.SpielEvent.Nichts;
				gastAenderung++;
				dasSpiel.m_GastChancen--;
			}
		}
		// Fills empty entries with the gained chances in script order. Entries emptied in the
		// previous pass count too, so with the example above the first two home chances can become
		// away chances.
		for (int k = startIndex; k < drehbuch.Count; k++)
		{
			if (drehbuch[k].Event == MatchEvent.SpielEvent.Nichts)
			{
				if (heimAenderung > 0)
				{
					drehbuch[k].Event = MatchEvent.SpielEvent.Chance;
					drehbuch[k].Ballbesitz = MatchEvent.SpielBallbesitz.Heim;
					heimAenderung--;
					dasSpiel.m_HeimChancen++;
				}
				else if (gastAenderung > 0)
				{
					drehbuch[k].Event = MatchEvent.SpielEvent.Chance;
					drehbuch[k].Ballbesitz = MatchEvent.SpielBallbesitz.Gast;
					gastAenderung--;
					dasSpiel.m_GastChancen++;
				}
			}
		}
	}

	/// <summary>
	/// Converts GameTime into a script index. Once that index reaches Drehbuchzeiger, it returns
	/// the entry at the pointer through tMatchEvent, labels its Art and moves the pointer on. Until
	/// then it returns Nichts and leaves the pointer where it is.
	/// </summary>
	public MatchEvent.SpielEvent PruefeAufEreignis(ref MatchEvent tMatchEvent)
	{
		List<MatchEvent> drehbuch = null;
		if (SC_LiveSpiel_SM.Halbzeit < 2)
		{
			drehbuch = dasSpiel.SpielDrehbuch;
		}
		else if (SC_LiveSpiel_SM.Halbzeit < 4)
		{
			drehbuch = dasSpiel.VerlDrehbuch;
		}
		else if (SC_LiveSpiel_SM.Halbzeit > 3)
		{
			drehbuch = dasSpiel.ElferDrehbuch;
		}
		// Only one entry is handed out per call, so if several entries are due, the pointer
		// catches up over the following ticks.
		if (GameTimeToDrehbuchzeit() >= Drehbuchzeiger)
		{
			// At every even pointer value, the users' Kraft on the pitch changes by 1: both users
			// in multiplayer, otherwise only the current player.
			if (Drehbuchzeiger % 2 == 0)
			{
				if (Game.istMultiplayerSpiel)
				{
					Game.pNutzerHeim.nutzerMatchEvent.ChangeKraftaufFeld(1);
					Game.pNutzerGast.nutzerMatchEvent.ChangeKraftaufFeld(1);
				}
				else
				{
					Game.getcurrentPlayer().nutzerMatchEvent.ChangeKraftaufFeld(1);
				}
			}
			tMatchEvent = drehbuch[Drehbuchzeiger];
			if (drehbuch[Drehbuchzeiger].Event == MatchEvent.SpielEvent.Nichts)
			{
				drehbuch[Drehbuchzeiger].Art = MatchEvent.SpielEventArt.Nichts;
				Drehbuchzeiger++;
				return MatchEvent.SpielEvent.Nichts;
			}
			if (drehbuch[Drehbuchzeiger].Event == MatchEvent.SpielEvent.Chance)
			{
				drehbuch[Drehbuchzeiger].Art = MatchEvent.SpielEventArt.Torschuss;
				Drehbuchzeiger++;
				Anzeige.AnzeigeChance(GameTime);
				return MatchEvent.SpielEvent.Chance;
			}
			if (drehbuch[Drehbuchzeiger].Event == MatchEvent.SpielEvent.Foul)
			{
				drehbuch[Drehbuchzeiger].Art = MatchEvent.SpielEventArt.Foul;
				Drehbuchzeiger++;
				return MatchEvent.SpielEvent.Foul;
			}
			if (drehbuch[Drehbuchzeiger].Event == MatchEvent.SpielEvent.WechselMoeglichkeit)
			{
				drehbuch[Drehbuchzeiger].Art = MatchEvent.SpielEventArt.Wechsel;
				Drehbuchzeiger++;
				return MatchEvent.SpielEvent.WechselMoeglichkeit;
			}
			if (drehbuch[Drehbuchzeiger].Event == MatchEvent.SpielEvent.Event)
			{
				Drehbuchzeiger++;
				return MatchEvent.SpielEvent.Event;
			}
		}
		return MatchEvent.SpielEvent.Nichts;
	}

	/// <summary>
	/// Scales GameTime over 90 minutes to the script length and truncates. If MaxDrebuchEintraege
	/// were 180, minute 45.3 would give index 90.
	/// </summary>
	private int GameTimeToDrehbuchzeit()
	{
		return (int)((float)SC_SettingSpiel.MaxDrebuchEintraege * GameTime / 90f);
	}

	/// <summary>
	/// Ends the match and shows the end screen without destroying the GameObject, unlike
	/// SpielBeenden.
	/// </summary>
	public void Spielende3D()
	{
		dasSpiel.SpielBeenden();
		Anzeige.Spielende();
	}

	public void PrintStatistik()
	{
		Deb.Log("-----------------------------------------------");
		Deb.Log(dasSpiel.m_HeimTeam.GetNamen() + ":" + dasSpiel.m_GastTeam.GetNamen() + "  " + dasSpiel.tempHeimStaerke + ":" + dasSpiel.tempGastStaerke);
		Deb.Log("Tore: " + dasSpiel.m_HeimTore + ":" + dasSpiel.m_GastTore);
		Deb.Log("Ballbesitz: " + dasSpiel.m_HeimBallbesitz + ":" + dasSpiel.m_GastBallbesitz);
		Deb.Log("Chancen:" + dasSpiel.m_HeimChancen + ":" + dasSpiel.m_GastChancen);
		Deb.Log("-----------------------------------------------");
	}

	/// <summary>
	/// Resumes through TickerGUI only when its Pausiert value is not 0.
	/// </summary>
	public void StarteSpielZeitWennNoetig()
	{
		if (TickerGUI.instance.Pausiert != 0)
		{
			TickerGUI.GameFortsetzen();
		}
	}

	public void StarteSpielZeitNachHalbzeit()
	{
		float time = (float)SC_SettingSpiel.Speedfaktor * 0.001f;
		InvokeRepeating("UpdateSpielzeit", 0f, time);
	}

	public void StarteSpielZeitNachPause()
	{
		float time = (float)SC_SettingSpiel.Speedfaktor * 0.001f;
		InvokeRepeating("UpdateSpielzeit", 0f, time);
	}

	/// <summary>
	/// Looks for a replacement in the squad of the side named by the entry's Ballbesitz. Returns
	/// true only if WechselSpieler was set.
	/// </summary>
	public bool VerletzungNachFoul(Spieler VerlSpieler, MatchEvent Dehbuch, ref Spieler WechselSpieler)
	{
		if (Dehbuch.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
		{
			dasSpiel.sc_wechsel.WechselSpielerFinden(dasSpiel.m_HeimKader, Heim: true, VerlSpieler, ref WechselSpieler, (int)instance.GameTime);
		}
		else
		{
			dasSpiel.sc_wechsel.WechselSpielerFinden(dasSpiel.m_GastKader, Heim: false, VerlSpieler, ref WechselSpieler, (int)instance.GameTime);
		}
		if (WechselSpieler != null)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Clears all four lists before each check fills them. In multiplayer the home user is asked
	/// first, and the away user only if WelcherWechsel is still 0 afterwards. In single player only
	/// the user's own club is checked, and only while that side may still substitute. Returns true
	/// if either check reports a change.
	/// </summary>
	public bool NutzerWechselEreignis(MatchEvent Dehbuch, ref List<Spieler> RausSpielerHeim, ref List<Spieler> ReinSpielerHeim, ref List<Spieler> RausSpielerGast, ref List<Spieler> ReinSpielerGast)
	{
		bool heim = false;
		bool heimErgebnis = false;
		bool gastErgebnis = false;
		Verein theTeam = null;
		RausSpielerHeim.Clear();
		ReinSpielerHeim.Clear();
		RausSpielerGast.Clear();
		ReinSpielerGast.Clear();
		Nutzer nutzer = Game.getcurrentPlayer();
		if (Game.istMultiplayerSpiel)
		{
			nutzer = Game.pNutzerHeim;
			heim = true;
			theTeam = dasSpiel.m_HeimTeam;
			heimErgebnis = dasSpiel.sc_wechsel.PruefeNutzerSpielerWechsel(heim, theTeam, nutzer, Dehbuch, dasSpiel, ref RausSpielerHeim, ref ReinSpielerHeim, ref RausSpielerGast, ref ReinSpielerGast, ref WelcherWechsel);
			nutzer = Game.pNutzerGast;
			if (WelcherWechsel == 0)
			{
				heim = false;
				theTeam = dasSpiel.m_GastTeam;
				gastErgebnis = dasSpiel.sc_wechsel.PruefeNutzerSpielerWechsel(heim, theTeam, nutzer, Dehbuch, dasSpiel, ref RausSpielerHeim, ref ReinSpielerHeim, ref RausSpielerGast, ref ReinSpielerGast, ref WelcherWechsel);
			}
		}
		else
		{
			nutzer = Game.getcurrentPlayer();
			if (nutzer.m_SpielVerein == dasSpiel.m_HeimTeam && dasSpiel.sc_wechsel.HeimWechselMoeglich())
			{
				heim = true;
				theTeam = dasSpiel.m_HeimTeam;
				heimErgebnis = dasSpiel.sc_wechsel.PruefeNutzerSpielerWechsel(heim, theTeam, nutzer, Dehbuch, dasSpiel, ref RausSpielerHeim, ref ReinSpielerHeim, ref RausSpielerGast, ref ReinSpielerGast, ref WelcherWechsel);
			}
			else if (nutzer.m_SpielVerein == dasSpiel.m_GastTeam && dasSpiel.sc_wechsel.GastWechselMoeglich())
			{
				heim = false;
				theTeam = dasSpiel.m_GastTeam;
				gastErgebnis = dasSpiel.sc_wechsel.PruefeNutzerSpielerWechsel(heim, theTeam, nutzer, Dehbuch, dasSpiel, ref RausSpielerHeim, ref ReinSpielerHeim, ref RausSpielerGast, ref ReinSpielerGast, ref WelcherWechsel);
			}
		}
		if (heimErgebnis || gastErgebnis)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// If Spiel_H allows a substitution slot for this entry, both sides get a ticker substitution
	/// with the static HeimTeam and GastTeam. Returns true if either side made one.
	/// </summary>
	public bool WechselslotEreignis(MatchEvent Dehbuch, ref List<Spieler> RausSpielerHeim, ref List<Spieler> ReinSpielerHeim, ref List<Spieler> RausSpielerGast, ref List<Spieler> ReinSpielerGast)
	{
		bool result = false;
		RausSpielerHeim.Clear();
		ReinSpielerHeim.Clear();
		RausSpielerGast.Clear();
		ReinSpielerGast.Clear();
		if (Spiel_H.GetWechselslotTicker(dasSpiel, Dehbuch))
		{
			if (dasSpiel.sc_wechsel.WechselTicker(Heim: true, ref RausSpielerHeim, ref ReinSpielerHeim, (int)instance.GameTime, HeimTeam))
			{
				result = true;
			}
			if (dasSpiel.sc_wechsel.WechselTicker(Heim: false, ref RausSpielerGast, ref ReinSpielerGast, (int)instance.GameTime, GastTeam))
			{
				result = true;
			}
		}
		return result;
	}

	public bool VerletzungsEreignis(ref Spieler VerlSpieler, MatchEvent Dehbuch, ref Spieler WechselSpieler)
	{
		// VerlSpieler is cleared first, so it is null whenever the method returns false. The side
		// of the injury follows the entry's Ballbesitz.
		VerlSpieler = null;
		if (Spiel_H.GetVerletzungTicker(Dehbuch))
		{
			VerlSpieler = dasSpiel.sc_wechsel.VerletzungTicker(Dehbuch.Ballbesitz == MatchEvent.SpielBallbesitz.Heim, ref WechselSpieler);
			if (VerlSpieler != null)
			{
				return true;
			}
			return false;
		}
		return false;
	}
}
