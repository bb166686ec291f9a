/*
 * Shows a national-team tournament screen: a list of world-level tournaments, a second list of
 * continental ones, a match-day plan for the chosen tournament and, during a group phase, a group
 * table. ButtonSelektiert links the two lists: values below 7 index dieWeltmeisterschaften, and
 * values of 7 or more index dieKontinentMeisterschaften with an offset of 7. SetSchirm rebuilds
 * the whole screen from that selection and from SelSpieltag and SelTabelle, resolving pPokal and
 * pSpieltag before it builds selectors, button lists, plan and table. Paint draws the result each
 * frame, and any click or selector change updates a selection field and calls SetSchirm again. The
 * group table reads ranking lists held statically in Liga_H, which CalcPokalTabelle fills.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NationalDialog_Eigene_Pokal : PopDialog
{
	/// <summary>
	/// Single shared dialog created by GetInstance and cleared by Nullstellen.
	/// </summary>
	private static NationalDialog_Eigene_Pokal instance;

	public Button_Menue NaviVerti;

	public Button_Menue NaviEuro;

	/// <summary>
	/// Combined selection over both button lists: 0 to 6 picks dieWeltmeisterschaften[n], and 7 or
	/// more picks dieKontinentMeisterschaften[n - 7]; for example, 9 selects the third continental
	/// entry.
	/// </summary>
	public int ButtonSelektiert;

	public SpieltagPlan plan;

	public PokalSpielTag pSpieltag;

	public Selectfeld spieltagSel;

	/// <summary>
	/// Zero-based match-day index, passed as SelSpieltag + 1 to the tournament's one-based lookups;
	/// a negative value makes GetSpieltagsAnzeige take the tournament's current match day instead.
	/// </summary>
	public int SelSpieltag;

	public Selectfeld tabelleSel;

	/// <summary>
	/// Zero-based group index; group g covers participants g * m_Gruppenmannschaften up to the next
	/// group.
	/// </summary>
	public int SelTabelle;

	/// <summary>
	/// Off shows the match plan and the match-day selector; on shows the group table and the group
	/// selector.
	/// </summary>
	public Toggle TabTog;

	private Pokal pPokal;

	private Welt pWelt;

	private bool mitSupercup;

	private bool mitClubWM;

	public Label keinEintrag;

	public Tabelle tab;

	public Label[] Ueber = new Label[3];

	/// <summary>
	/// Rebuilt by GetWeltPokale; its order is the order of the NaviVerti buttons, which SetTexte
	/// labels by index.
	/// </summary>
	public List<Pokal> dieWeltmeisterschaften = new List<Pokal>();

	/// <summary>
	/// Rebuilt by GetKontitPokale; its order matches the NaviEuro buttons.
	/// </summary>
	public List<Pokal> dieKontinentMeisterschaften = new List<Pokal>();

	public NationalDialog_Eigene_Pokal()
	{
		mitSupercup = false;
		mitClubWM = false;
		// TabTog has no initializer, so it is still null here and gets created; starting it off
		// means the match plan is shown first.
		if (TabTog == null)
		{
			TabTog = new Toggle();
		}
		TabTog.m_On_Off = false;
	}

	public void Nullstellen()
	{
		// Dropping the instance makes the next GetInstance build a fresh dialog and subscribe it
		// to RePaint again.
		instance = null;
		if (plan != null)
		{
			plan.Nullstellen();
		}
		if (tab != null)
		{
			tab.Nullstellen();
		}
	}

	public static NationalDialog_Eigene_Pokal GetInstance()
	{
		// The first call subscribes to events before building the screen; later calls rebuild
		// screen and texts on the existing instance, so every call reflects the current world
		// state.
		if (instance == null)
		{
			instance = new NationalDialog_Eigene_Pokal();
			instance.CheckInEvents();
			instance.SetSchirm();
			instance.SetTexte();
		}
		else
		{
			instance.SetSchirm();
			instance.SetTexte();
		}
		// These base-dialog flags are reset on every call, so the dialog always opens without
		// portrait, HUD, continue button, club, quick menu, icon menu or logo.
		instance.mit_Portrait = false;
		instance.mit_HUD = false;
		instance.mit_WeiterButton = false;
		instance.mit_Verein = false;
		instance.mit_QuickMenue = false;
		instance.mitIconMenue = false;
		instance.mit_Logo = false;
		instance.pWelt = Main.instance.GetSpielewelt();
		return instance;
	}

	private void GetCurrentSpieltag()
	{
		_ = pPokal;
		if (ButtonSelektiert < 7)
		{
			GetCurrentSpieltagWM();
		}
		// With no world-level tournament at all, a selection in the world range is moved to 7, the
		// first continental entry; GetCurrentSpieltagWM has already set it to 0 in that case.
		if (ButtonSelektiert >= 0 && dieWeltmeisterschaften.Count == 0 && ButtonSelektiert < 8)
		{
			ButtonSelektiert = 7;
		}
		if (ButtonSelektiert >= 7)
		{
			GetCurrentSpieltagEM();
		}
		// Runs even when no tournament was found, in which case pPokal keeps its earlier value or
		// stays null.
		GetSpieltagsAnzeige();
	}

	private void GetCurrentTabelle()
	{
		if (pPokal == null)
		{
			return;
		}
		if (!pPokal.m_Aktiviert)
		{
			return;
		}
		if (pPokal.m_Gruppenphase <= 0)
		{
			return;
		}
		// Keeps the group index inside the current tournament's group count after switching
		// tournaments; for example, group 5 with 4 groups falls back to 0.
		if (SelTabelle >= pPokal.m_Gruppenanzahl)
		{
			SelTabelle = 0;
		}
		CalcPokalTabelle(SelTabelle);
	}

	private void GetSpieltagsAnzeige()
	{
		if (pPokal == null)
		{
			return;
		}
		int spieltageAnzahl = pPokal.GetSpieltageAnzahl(pPokal.m_Runden);
		// An index past the last match day resets to the first one; for example, SelSpieltag 5
		// with 4 match days becomes 0 and fetches GetSpieltag(1).
		if (SelSpieltag > spieltageAnzahl - 1)
		{
			SelSpieltag = 0;
		}
		if (SelSpieltag >= 0)
		{
			pSpieltag = pPokal.GetSpieltag(SelSpieltag + 1);
			return;
		}
		pSpieltag = pPokal.GetCurrentSpieltag();
		if (pSpieltag != null)
		{
			// Converts the one-based round of the current match day back to the zero-based
			// selector index.
			SelSpieltag = pSpieltag.m_Runde - 1;
		}
		else
		{
			SelSpieltag = 0;
		}
	}

	private void GetCurrentSpieltagWM()
	{
		pWelt = Main.instance.GetSpielewelt();
		GetWeltPokale();
		// A selection at or beyond the count falls back to the first entry.
		if (ButtonSelektiert >= dieWeltmeisterschaften.Count)
		{
			ButtonSelektiert = 0;
		}
		// Only world-range selections change pPokal here; with an empty list it keeps its previous
		// value.
		if (dieWeltmeisterschaften.Count > 0 && ButtonSelektiert < 7)
		{
			pPokal = dieWeltmeisterschaften[ButtonSelektiert];
		}
	}

	private void GetCurrentSpieltagEM()
	{
		pWelt = Main.instance.GetSpielewelt();
		GetKontitPokale();
		// A continental index beyond the list leaves pPokal unchanged rather than failing on the
		// index.
		if (dieKontinentMeisterschaften.Count <= ButtonSelektiert - 7)
		{
			return;
		}
		if (ButtonSelektiert >= 7)
		{
			pPokal = dieKontinentMeisterschaften[ButtonSelektiert - 7];
		}
	}

	public void PaintSelektfelder()
	{
		if (pPokal == null)
		{
			return;
		}
		if (spieltagSel == null)
		{
			spieltagSel = new Selectfeld();
			spieltagSel.m_Ebene = 1;
		}
		// The match-day selector runs from 0 to scheduled days minus one; with 5 scheduled days
		// the maximum is 4, and with one day or none the count is zero or less, which
		// PaintTabellenBereich treats as no selector.
		spieltagSel.m_TextAnzahl = pPokal.GetSpieltageTerminiert(pPokal.m_Runden) - 1;
		spieltagSel.m_MinWert = 0;
		spieltagSel.m_MaxWert = spieltagSel.m_TextAnzahl;
		spieltagSel.m_DeltaWert = 1;
		spieltagSel.m_Intervall = 1;
		// Both selectors share this position; PaintTabellenBereich paints the match-day one only
		// while the toggle is off and the group one only while it is on.
		spieltagSel.m_Pos = PositionHolder.NationalDialogPos[6];
		spieltagSel.m_Typ = 3;
		spieltagSel.BonusText = Sprache.Text(58);
		spieltagSel.m_Fontgr = 18;
		spieltagSel.mit_Ueberschrift = false;
		spieltagSel.m_Ueberrolllen = true;
		// Clamps the shown value to the selector maximum when the stored match day lies beyond the
		// scheduled days.
		if (SelSpieltag < spieltagSel.m_MaxWert)
		{
			spieltagSel.m_Wert = SelSpieltag;
		}
		else
		{
			spieltagSel.m_Wert = spieltagSel.m_MaxWert;
		}
		// The group selector is configured only for tournaments with a group phase; otherwise
		// tabelleSel keeps its previous settings or stays null.
		if (pPokal.m_Gruppenphase <= 0)
		{
			return;
		}
		if (tabelleSel == null)
		{
			tabelleSel = new Selectfeld();
			tabelleSel.m_Ebene = 1;
		}
		tabelleSel.m_TextAnzahl = pPokal.m_Gruppenanzahl;
		tabelleSel.m_MinWert = 0;
		// With 8 groups the selector covers values 0 to 7.
		tabelleSel.m_MaxWert = tabelleSel.m_TextAnzahl - 1;
		tabelleSel.m_DeltaWert = 1;
		tabelleSel.m_Intervall = 1;
		tabelleSel.m_Pos = PositionHolder.NationalDialogPos[6];
		tabelleSel.m_Typ = 3;
		tabelleSel.BonusText = Sprache.Text(577) + " ";
		tabelleSel.m_Fontgr = 18;
		tabelleSel.mit_Ueberschrift = false;
		tabelleSel.m_Ueberrolllen = true;
		if (SelTabelle < tabelleSel.m_MaxWert)
		{
			tabelleSel.m_Wert = SelTabelle;
		}
		else
		{
			tabelleSel.m_Wert = tabelleSel.m_MaxWert;
		}
	}

	public override void SetSchirm()
	{
		// Tournament and match day must be resolved first, since selectors, plan and table below
		// all read pPokal and pSpieltag.
		GetCurrentSpieltag();
		if (keinEintrag == null)
		{
			keinEintrag = new Label();
		}
		ConfigToggles();
		if (TabTog.m_On_Off)
		{
			GetCurrentTabelle();
		}
		keinEintrag.m_Pos = PositionHolder.NationalDialogPos[7];
		keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
		keinEintrag.m_Farbe = Enums.Farbe.schwarz;
		keinEintrag.m_Fontgr = 20;
		keinEintrag.m_Text = Sprache.Text(571);
		if (Ueber[0] == null)
		{
			Ueber[0] = new Label();
		}
		Ueber[0].m_Pos = PositionHolder.NationalDialogPos[8];
		Ueber[0].m_Alligment = TextAnchor.MiddleCenter;
		Ueber[0].m_Farbe = Enums.Farbe.weiss;
		Ueber[0].m_Fontgr = 18;
		Ueber[0].m_BGImage = GUI_Token.instance.LabelBG[0];
		if (Ueber[1] == null)
		{
			Ueber[1] = new Label();
		}
		Ueber[1].m_Pos = PositionHolder.NationalDialogPos[9];
		Ueber[1].m_Alligment = TextAnchor.MiddleCenter;
		Ueber[1].m_Farbe = Enums.Farbe.weiss;
		Ueber[1].m_Fontgr = 18;
		Ueber[1].m_BGImage = GUI_Token.instance.LabelBG[0];
		if (Ueber[2] == null)
		{
			Ueber[2] = new Label();
		}
		Ueber[2].m_Pos = PositionHolder.NationalDialogPos[10];
		Ueber[2].m_Alligment = TextAnchor.MiddleCenter;
		Ueber[2].m_Farbe = Enums.Farbe.weiss;
		Ueber[2].m_Fontgr = 18;
		Ueber[2].m_BGImage = GUI_Token.instance.LabelBG[0];
		PaintSelektfelder();
		// The counts are recomputed on every rebuild, and buttons are recreated when the count
		// changed, so button indexes stay aligned with the lists that SetTexte reads.
		int count = GetWeltPokale();
		if (NaviVerti == null)
		{
			NaviVerti = new Button_Menue(count, mitDebug: false);
			NaviVerti.m_Startpos = PositionHolder.NationalDialogPos[11];
			NaviVerti.m_ButtonTyp = 25;
			NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		}
		else
		{
			NaviVerti.m_AnzahlButtons = count;
			if (NaviVerti.m_AnzahlButtons != NaviVerti.button.Count)
			{
				NaviVerti.recreateButtons(NaviVerti.m_AnzahlButtons, false);
			}
		}
		NaviVerti.m_AnzahlButtons = count;
		if (count > 0)
		{
			// Button spacing is the header label height plus 2 pixels.
			NaviVerti.m_Abstand = (int)PositionHolder.NationalDialogPos[8].height;
			NaviVerti.m_Abstand += 2;
			NaviVerti.m_Fontgr = 18;
			NaviVerti.m_ScrollAnzeigeElemente = 7;
			// When all buttons fit into the 7 visible rows, the list is widened to the right edge
			// of the third header position.
			if (NaviVerti.m_ScrollAnzeigeElemente >= NaviVerti.m_AnzahlButtons)
			{
				NaviVerti.m_Startpos.xMax = (int)PositionHolder.NationalDialogPos[10].xMax;
			}
			NaviVerti.StartB();
			NaviVerti.m_ScrollAnzeigeElemente = 7;
			NaviVerti.mitScroll = true;
			NaviVerti.SetScroll(NaviVerti.m_ScrollAnzeigeElemente);
			NaviVerti.m_ScrollPos = PositionHolder.NationalDialogPos[12];
			NaviVerti.m_Scroll.m_MausradPos = NaviVerti.m_ScrollPos;
			NaviVerti.m_Scroll.m_MausradPos.xMin = NaviVerti.m_Startpos.xMin;
			NaviVerti.m_ScrollTyp = 2;
			NaviVerti.m_Scroll.KlickIntervall = 2f;
			// The highlighted button follows ButtonSelektiert only in the world range; the
			// selector marker is shown only on the list that owns the current selection.
			if (ButtonSelektiert >= 0 && ButtonSelektiert < 7)
			{
				NaviVerti.m_Sel = ButtonSelektiert;
			}
			if (NaviVerti.m_Sel < 0)
			{
				NaviVerti.m_Sel = 0;
			}
			if (ButtonSelektiert >= 7)
			{
				NaviVerti.m_Selector = false;
			}
			else
			{
				NaviVerti.m_Selector = true;
			}
		}
		int kontitPokale = GetKontitPokale();
		if (NaviEuro == null)
		{
			NaviEuro = new Button_Menue(kontitPokale, mitDebug: false);
			NaviEuro.m_Startpos = PositionHolder.NationalDialogPos[18];
			NaviEuro.m_Startpos.xMax = (int)PositionHolder.NationalDialogPos[12].xMax;
			NaviEuro.m_ButtonTyp = 25;
			NaviEuro.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		}
		else
		{
			NaviEuro.m_AnzahlButtons = kontitPokale;
			if (NaviEuro.m_AnzahlButtons != NaviEuro.button.Count)
			{
				NaviEuro.recreateButtons(NaviEuro.m_AnzahlButtons, false);
			}
		}
		NaviEuro.m_AnzahlButtons = kontitPokale;
		if (kontitPokale > 0)
		{
			NaviEuro.m_Abstand = (int)PositionHolder.NationalDialogPos[18].height;
			NaviEuro.m_Abstand += 2;
			NaviEuro.m_Fontgr = 18;
			NaviEuro.m_ScrollAnzeigeElemente = 14;
			// The continental list shows 14 rows; it takes the wider right edge when every button
			// fits and the narrower one when it must scroll.
			if (NaviEuro.m_ScrollAnzeigeElemente >= NaviEuro.m_AnzahlButtons)
			{
				NaviEuro.m_Startpos.xMax = (int)PositionHolder.NationalDialogPos[12].xMax;
			}
			else
			{
				NaviEuro.m_Startpos.xMax = (int)PositionHolder.NationalDialogPos[18].xMax;
			}
			NaviEuro.StartB();
			NaviEuro.m_ScrollAnzeigeElemente = 14;
			NaviEuro.mitScroll = true;
			NaviEuro.SetScroll(NaviEuro.m_ScrollAnzeigeElemente);
			NaviEuro.m_ScrollPos = PositionHolder.NationalDialogPos[17];
			NaviEuro.m_Scroll.m_MausradPos = NaviEuro.m_ScrollPos;
			NaviEuro.m_Scroll.m_MausradPos.xMin = NaviEuro.m_Startpos.xMin;
			NaviEuro.m_Scroll.KlickIntervall = 0.5f;
			NaviEuro.m_ScrollTyp = 2;
			// Removes the offset of 7 to get the continental button index.
			if (ButtonSelektiert >= 7)
			{
				NaviEuro.m_Sel = ButtonSelektiert - 7;
			}
			if (NaviEuro.m_Sel < 0)
			{
				NaviEuro.m_Sel = 0;
			}
			if (ButtonSelektiert < 7)
			{
				NaviEuro.m_Selector = false;
			}
			else
			{
				NaviEuro.m_Selector = true;
			}
		}
		if (pSpieltag != null)
		{
			// A new plan is built on each rebuild, so rows from the previous match day do not stay
			// in the list.
			plan = new SpieltagPlan();
			plan.m_Pos = new Rect(PositionHolder.NationalDialogPos[15]);
			SetTabelle();
		}
		if (tab == null)
		{
			tab = new Tabelle();
		}
		tab.m_Pos = new Rect(PositionHolder.NationalDialogPos[16]);
		if (pPokal != null)
		{
			// Fills the group table from the current tournament even when the plan is shown, so
			// switching the toggle has a table ready.
			SetLigaTabelle();
		}
		SetTexte();
	}

	private void CalcPokalTabelle(int Gruppe)
	{
		// Requires an active tournament with a group phase and a participant entry for that round;
		// rounds are one-based, so the group round sits at index m_Gruppenphase - 1.
		if (pPokal == null || !pPokal.m_Aktiviert || pPokal.m_Gruppenphase <= 0 || pPokal.m_RundenTeilnehmer.Count <= pPokal.m_Gruppenphase - 1 || pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1] == null)
		{
			return;
		}
		// Only a group number greater than the count is pulled back to the last group.
		if (Gruppe > pPokal.m_Gruppenanzahl)
		{
			Gruppe = pPokal.m_Gruppenanzahl - 1;
		}
		int vonIndex = 0;
		int bisIndex = 4;
		List<Verein> list = new List<Verein>();
		list.Clear();
		// With 4 teams per group, group 2 takes participants 8 to 11.
		vonIndex = Gruppe * pPokal.m_Gruppenmannschaften;
		bisIndex = vonIndex + pPokal.m_Gruppenmannschaften;
		if (pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1].dVerein.Count > 0)
		{
			for (int i = vonIndex; i < bisIndex; i++)
			{
				list.Add(pPokal.m_RundenTeilnehmer[pPokal.m_Gruppenphase - 1].dVerein[i]);
			}
			// Writes its results into Liga_H's static lists, which SetLigaTabelle reads
			// afterwards.
			Liga_H.CalcRangfolge(list, Pokal: true, mitTendenz: false, pPokal);
		}
	}

	private void SetLigaTabelle()
	{
		if (pPokal == null || !pPokal.m_Aktiviert || pPokal.m_Gruppenphase <= 0)
		{
			return;
		}
		// When the toggle is off, no new ranking is computed and the rows come from whatever
		// Liga_H holds from the last CalcPokalTabelle call.
		tab.Nullstellen();
		if (TabTog.m_On_Off)
		{
			if (pPokal.m_Gruppenanzahl <= SelTabelle)
			{
				SelTabelle = 0;
			}
			CalcPokalTabelle(SelTabelle);
		}
		// The seven columns are rank, tendency, flag, name, matches, goal difference and points.
		tab.m_AnzahlSpalten = 7;
		tab.m_SpaltenGroesse[0] = 2;
		tab.m_SpaltenArt[0] = 1;
		tab.m_SpaltenGroesse[1] = 1;
		tab.m_SpaltenGroesse[2] = 1;
		tab.m_SpaltenGroesse[3] = 12;
		tab.m_SpaltenArt[3] = 4;
		tab.m_SpaltenGroesse[4] = 2;
		tab.m_SpaltenArt[4] = 3;
		tab.m_SpaltenGroesse[5] = 2;
		tab.m_SpaltenArt[5] = 3;
		tab.m_SpaltenGroesse[6] = 2;
		tab.m_SpaltenArt[6] = 3;
		tab.m_PadSteuerungan = false;
		tab.m_Pad_makiert = 0;
		tab.m_Anzahl = Liga_H.s_Rangfolge.Count;
		tab.m_ScrollAnzeigeElemente = 18;
		tab.SetScroll(tab.m_ScrollAnzeigeElemente);
		tab.m_Auswahlbalken_aktiv = false;
		tab.m_Ueberschrift[0] = Sprache.Text(579);
		tab.m_Ueberschrift[1] = "";
		tab.m_Ueberschrift[2] = "";
		tab.m_Ueberschrift[3] = Sprache.Text(580);
		tab.m_Ueberschrift[4] = Sprache.Text(581);
		tab.m_Ueberschrift[5] = Sprache.Text(582);
		tab.m_Ueberschrift[6] = Sprache.Text(583);
		tab.m_selektiert = -1;
		tab.keinWahlmoeglich = true;
		tab.mitRahmen = false;
		tab.m_Typ = 0;
		tab.m_SpaltenInhalt[1] = Tabelle.Inhalt.Tendenz;
		tab.m_SpaltenInhalt[2] = Tabelle.Inhalt.Fahne;
		tab.m_Spalten1.Clear();
		tab.m_Spalten2.Clear();
		tab.m_Spalten3.Clear();
		tab.m_Spalten4.Clear();
		tab.m_Spalten5.Clear();
		tab.m_Spalten6.Clear();
		tab.m_Spalten7.Clear();
		for (int i = 0; i < tab.m_Anzahl; i++)
		{
			// Rank is the one-based row position in the computed order.
			tab.m_Spalten1.Add((i + 1).ToString());
			tab.m_Spalten2.Add("99");
			tab.m_Spalten3.Add(Liga_H.s_Rangfolge[i].GetFahneNr().ToString());
			tab.m_Spalten4.Add(Liga_H.s_Rangfolge[i].m_Name);
			if (Liga_H.s_Rangfolge[i].istNutzerVerein())
			{
				// Rows of the player's own team are marked for highlighting.
				tab.m_marked.Add(i);
			}
			tab.m_Spalten5.Add(Liga_H.s_Spiele[i].ToString());
			tab.m_Spalten6.Add(Liga_H.s_TorVerhaeltnis[i].ToString());
			tab.m_Spalten7.Add(Liga_H.s_Punkte[i].ToString());
		}
	}

	private void ConfigToggles()
	{
		if (TabTog == null)
		{
			TabTog = new Toggle();
		}
		// Status text index 1 belongs to the on state and index 0 to the off state.
		TabTog.StatusText[1] = Sprache.Text(58);
		TabTog.StatusText[0] = Sprache.Text(584);
		TabTog.m_Pos = PositionHolder.NationalDialogPos[14];
	}

	public int GetWeltPokale()
	{
		dieWeltmeisterschaften.Clear();
		pWelt = Main.instance.GetSpielewelt();
		// The world cup comes first when active in a running world-cup year, followed by each
		// continent's active qualification slot 1, in continent order, but only when
		// GetQualiTurnierAnzeige returns 0.
		if (pWelt.m_Weltmeisterschaft.m_Aktiviert && pWelt.istWMJahrLaufend())
		{
			dieWeltmeisterschaften.Add(pWelt.m_Weltmeisterschaft);
		}
		if (pWelt.GetQualiTurnierAnzeige() == 0)
		{
			for (int i = 0; i < pWelt.m_Kontinente.Count; i++)
			{
				if (pWelt.m_Kontinente[i].m_Qualifikationen[1].m_Aktiviert)
				{
					dieWeltmeisterschaften.Add(pWelt.m_Kontinente[i].m_Qualifikationen[1]);
				}
			}
		}
		return dieWeltmeisterschaften.Count;
	}

	/// <summary>
	/// Reads the pWelt field without refreshing it, so a world must already have been set, as
	/// GetWeltPokale does earlier in SetSchirm.
	/// </summary>
	public int GetKontitPokale()
	{
		dieKontinentMeisterschaften.Clear();
		// Order is continental championships, then nations tournaments, then qualification slot 0
		// when GetQualiTurnierAnzeige returns 1; each group is added only in the matching running
		// year or display mode.
		if (pWelt.istEMJahrLaufend())
		{
			for (int i = 0; i < pWelt.m_Kontinente.Count; i++)
			{
				if (pWelt.m_Kontinente[i].m_KonTurnier.m_Aktiviert)
				{
					dieKontinentMeisterschaften.Add(pWelt.m_Kontinente[i].m_KonTurnier);
				}
			}
		}
		if (pWelt.istNationsligaJahrLaufend())
		{
			for (int j = 0; j < pWelt.m_Kontinente.Count; j++)
			{
				if (pWelt.m_Kontinente[j].m_NationKonTurnier.m_Aktiviert)
				{
					dieKontinentMeisterschaften.Add(pWelt.m_Kontinente[j].m_NationKonTurnier);
				}
			}
		}
		if (pWelt.GetQualiTurnierAnzeige() == 1)
		{
			for (int k = 0; k < pWelt.m_Kontinente.Count; k++)
			{
				if (pWelt.m_Kontinente[k].m_Qualifikationen[0].m_Aktiviert)
				{
					dieKontinentMeisterschaften.Add(pWelt.m_Kontinente[k].m_Qualifikationen[0]);
				}
			}
		}
		return dieKontinentMeisterschaften.Count;
	}

	private void SetTabelle()
	{
		// The five plan columns are home name, home flag, result or separator, away flag and away
		// name.
		plan.m_AnzahlSpalten = 5;
		plan.m_SpaltenGroesse[0] = 5;
		plan.m_SpaltenArt[0] = 5;
		plan.m_SpaltenGroesse[1] = 1;
		plan.m_SpaltenArt[1] = 0;
		plan.m_SpaltenGroesse[2] = 1;
		plan.m_SpaltenArt[2] = 1;
		plan.m_SpaltenGroesse[3] = 1;
		plan.m_SpaltenArt[3] = 0;
		plan.m_SpaltenGroesse[4] = 5;
		plan.m_SpaltenArt[4] = 0;
		plan.m_Zeilenabstand = 8;
		plan.m_PadSteuerungan = false;
		plan.m_Pad_makiert = 0;
		// Starts as the match count and grows by one for every date header row added below.
		plan.m_Anzahl = pSpieltag.m_dSpiele.Count;
		plan.m_ScrollAnzeigeElemente = 9;
		plan.SetScroll(plan.m_ScrollAnzeigeElemente);
		plan.m_ScrollScreenPos = new Rect(PositionHolder.NationalDialogPos[13]);
		plan.m_Auswahlbalken_aktiv = false;
		plan.m_ZeilenUeberschrift[0] = Sprache.Text(58);
		plan.m_selektiert = -1;
		plan.keinWahlmoeglich = true;
		plan.m_Typ = 0;
		plan.m_SpaltenInhalt[1] = Tabelle.Inhalt.Fahne;
		plan.m_SpaltenInhalt[3] = Tabelle.Inhalt.Fahne;
		// letzterTag starts at 0, so the first match gets a header unless its year day is 0.
		int letzterTag = 0;
		// Sorting by date groups matches of the same day, so each day gets exactly one header row;
		// for year days 10, 10 and 12, headers go before the first and third match, giving 5 rows.
		pSpieltag.SortSpieltagDate();
		for (int i = 0; i < pSpieltag.m_dSpiele.Count; i++)
		{
			if (pSpieltag.m_dSpiele[i].jahresTag > letzterTag)
			{
				letzterTag = (int)pSpieltag.m_dSpiele[i].jahresTag;
				string gWoche = Main.instance.GetSpielewelt().weltKalender.Jahrestag[letzterTag].GetDatumString(true, false);
				plan.m_Spalten1.Add("S1O2N" + gWoche);
				plan.m_Spalten2.Add("");
				plan.m_Spalten3.Add("");
				plan.m_Spalten4.Add("");
				plan.m_Spalten5.Add("");
				// Header rows also get a marking entry, so m_Elementmarkiert keeps one entry per
				// plan row.
				plan.m_Elementmarkiert.Add(item: false);
				plan.m_Anzahl++;
			}
			string heimName = pSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.m_Name;
			int spielrundenSieger = Spiel_H.GetSpielrundenSieger(pSpieltag.m_dSpiele[i]);
			// A finished match shows the round winner's name in upper case; 1 from
			// GetSpielrundenSieger means the home side and 2 the away side.
			if (spielrundenSieger == 1 && pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.fertig)
			{
				heimName = heimName.ToUpper();
			}
			plan.m_Spalten1.Add(heimName);
			plan.m_Spalten2.Add(pSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.GetFahneNr().ToString());
			// Scheduled matches show only a separator and the opponent, with no score.
			if (pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.termin || pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.grobtermin)
			{
				plan.m_Spalten3.Add(" - ");
				plan.m_Spalten4.Add(pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.GetFahneNr().ToString());
				plan.m_Spalten5.Add(pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.m_Name);
			}
			else if (pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.spielfrei)
			{
				// A bye has no opponent flag and shows a fixed text in the away column.
				plan.m_Spalten3.Add("");
				plan.m_Spalten4.Add("");
				plan.m_Spalten5.Add(Sprache.Text(578));
			}
			else
			{
				// Finished results add a second line for extra time or a penalty shootout.
				if (pSpieltag.m_dSpiele[i].m_SpielendeEnum == PokalSpiel.SpielEnde.Verlaengerung)
				{
					plan.m_Spalten3.Add(pSpieltag.m_dSpiele[i].m_HeimTore + " : " + pSpieltag.m_dSpiele[i].m_AuswTore + "\n" + Sprache.Text(337));
				}
				else if (pSpieltag.m_dSpiele[i].m_SpielendeEnum == PokalSpiel.SpielEnde.Elfmeterschiessen)
				{
					plan.m_Spalten3.Add(pSpieltag.m_dSpiele[i].m_HeimTore + " : " + pSpieltag.m_dSpiele[i].m_AuswTore + "\n" + Sprache.Text(338));
				}
				else
				{
					plan.m_Spalten3.Add(string.Concat(pSpieltag.m_dSpiele[i].m_HeimTore, " : ", pSpieltag.m_dSpiele[i].m_AuswTore));
				}
				plan.m_Spalten4.Add(pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.GetFahneNr().ToString());
				string gastName = pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.m_Name;
				if (spielrundenSieger == 2 && pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.fertig)
				{
					gastName = gastName.ToUpper();
				}
				plan.m_Spalten5.Add(gastName);
			}
			// A match is marked when the player's team plays on either side.
			if (pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.istNutzerVerein() || pSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.istNutzerVerein())
			{
				plan.m_Elementmarkiert.Add(item: true);
			}
			else
			{
				plan.m_Elementmarkiert.Add(item: false);
			}
		}
		// Scroll settings are applied again once m_Anzahl includes the header rows.
		plan.m_ScrollAnzeigeElemente = 9;
		plan.SetScroll(plan.m_ScrollAnzeigeElemente);
		plan.m_ScrollScreenPos = new Rect(PositionHolder.NationalDialogPos[13]);
	}

	private void SetTexte()
	{
		Ueber[0].m_Text = Sprache.Text(585);
		Ueber[1].m_Text = Sprache.Text(586);
		Ueber[2].m_Text = Sprache.Text(587);
		// Assumes the button counts match the list counts, which holds when GetWeltPokale and
		// GetKontitPokale ran in the same SetSchirm call that set m_AnzahlButtons.
		for (int i = 0; i < NaviVerti.m_AnzahlButtons; i++)
		{
			NaviVerti.button[i].m_Text = dieWeltmeisterschaften[i].m_Name;
			NaviVerti.button[i].m_Ebene = 1;
		}
		for (int j = 0; j < NaviEuro.m_AnzahlButtons; j++)
		{
			NaviEuro.button[j].m_Text = dieKontinentMeisterschaften[j].m_Name;
			NaviEuro.button[j].m_Ebene = 1;
		}
	}

	public override bool Paint()
	{
		GUI.DrawTexture(PositionHolder.NationalDialogPos[3], guiToken.PCBoxen[1]);
		// Without a match day only the empty-state label is drawn; otherwise a missing or empty
		// plan is built before painting.
		if (pSpieltag == null)
		{
			keinEintrag.Paint();
		}
		else if (plan == null)
		{
			plan = new SpieltagPlan();
			plan.m_Pos = new Rect(PositionHolder.NationalDialogPos[14]);
			SetTabelle();
		}
		else if (plan.m_Anzahl == 0)
		{
			plan.m_Pos = new Rect(PositionHolder.NationalDialogPos[15]);
			SetTabelle();
		}
		if (NaviVerti.m_AnzahlButtons > 0)
		{
			Ueber[0].Paint();
		}
		if (NaviEuro.m_AnzahlButtons > 0)
		{
			Ueber[1].Paint();
		}
		if (NaviVerti.m_AnzahlButtons > 0)
		{
			PaintNavi();
		}
		if (NaviEuro.m_AnzahlButtons > 0)
		{
			PaintNaviEuro();
		}
		// spieltagSel exists only after PaintSelektfelder ran with a tournament selected.
		if (spieltagSel != null)
		{
			PaintTabellenBereich();
		}
		return false;
	}

	public void PaintTabellenBereich()
	{
		if (spieltagSel.m_TextAnzahl > 0)
		{
			// A changed match day updates SelSpieltag and rebuilds the whole screen so plan, table
			// and selectors follow it.
			if (!TabTog.m_On_Off && spieltagSel.Paint() != SelSpieltag)
			{
				SelSpieltag = spieltagSel.m_Wert;
				SetSchirm();
			}
		}
		else if (SelSpieltag != 0)
		{
			SelSpieltag = 0;
			SetSchirm();
		}
		if (tabelleSel != null)
		{
			if (pPokal != null && SelSpieltag > -1)
			{
				// The table toggle is offered only when the selected match day belongs to the
				// group-phase round and groups exist; in every other case the toggle is forced off
				// and the group index reset to 0.
				if (pPokal.m_Aktiviert && pPokal.GetRundevomSpieltag(SelSpieltag + 1) == pPokal.m_Gruppenphase && pPokal.m_Gruppenphase > 0)
				{
					if (tabelleSel.m_TextAnzahl > 0 && pSpieltag != null)
					{
						if (TabTog.PaintPressed())
						{
							SetSchirm();
						}
						if (TabTog.m_On_Off && tabelleSel.Paint() != SelTabelle)
						{
							SelTabelle = tabelleSel.m_Wert;
							SetSchirm();
						}
					}
					else
					{
						TabTog.m_On_Off = false;
						if (SelTabelle != 0)
						{
							SelTabelle = 0;
							SetSchirm();
						}
					}
				}
				else
				{
					TabTog.m_On_Off = false;
					if (SelTabelle != 0)
					{
						SelTabelle = 0;
						SetSchirm();
					}
				}
			}
			else
			{
				TabTog.m_On_Off = false;
			}
		}
		if (pSpieltag == null)
		{
			return;
		}
		// Plan and group table share the area, and the toggle decides which one is drawn.
		if (!TabTog.m_On_Off)
		{
			plan.Paint();
		}
		else
		{
			tab.Paint();
		}
	}

	public void PaintNavi()
	{
		int geklickt = NaviVerti.Paint();
		if (geklickt >= 0)
		{
			NaviVerti.m_Selector = true;
			NaviEuro.m_Selector = false;
			// A world-list click stores the index unchanged, moves the selector marker to this
			// list and rebuilds the screen for that tournament.
			ButtonSelektiert = geklickt;
			KlickEvent(geklickt);
			SetSchirm();
		}
	}

	public void PaintNaviEuro()
	{
		int geklickt = NaviEuro.Paint();
		if (geklickt >= 0)
		{
			NaviVerti.m_Selector = false;
			NaviEuro.m_Selector = true;
			// Continental clicks are stored with the offset of 7 so GetCurrentSpieltag resolves
			// them against dieKontinentMeisterschaften.
			ButtonSelektiert = 7 + geklickt;
			KlickEvent(geklickt);
			SetSchirm();
		}
	}

	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
		case 0:
			break;
		case 1:
			break;
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			break;
		case 7:
			break;
		case 8:
			break;
		}
	}

	public void CheckInEvents()
	{
		// Subscribes the static RePaint handler; CheckOutEvents removes the same handler.
		EventManager.RePaint += RePaint;
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}

	public static void RePaint()
	{
	}
}
