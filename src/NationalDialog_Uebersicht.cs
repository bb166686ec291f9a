/*
 * Builds and draws a pop-up overview of one national team, or of a club in tournament mode, with
 * three pages: trophies and rankings, a sortable squad table, and a team-hierarchy pyramid of
 * player cards. GetInstance keeps a single dialog and rebuilds it on every call. SetSchirm
 * resolves the selected continent and nation, creates or repositions every label, menu and card,
 * and then calls SetNavi and SetTexte in that order. Paint draws the page chosen by seite and then
 * the navigation. A click in the navigation changes the selection fields or the shown team and
 * calls SetSchirm again, so layout and texts are rebuilt from the shared fields on the next frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NationalDialog_Uebersicht : PopDialog
{
	/// <summary>
	/// The one shared dialog. GetInstance creates it, and Nullstellen drops it so that the next
	/// GetInstance builds a new one.
	/// </summary>
	private static NationalDialog_Uebersicht instance;

	/// <summary>
	/// Filled by GetInstance on every call. No other code in this class reads it.
	/// </summary>
	private Welt pWelt;

	/// <summary>
	/// The team whose data fills all three pages. The national-team navigation and the club
	/// navigation replace it. A null value leaves the trophy values at "-", the table without rows
	/// and the cards untouched.
	/// </summary>
	private Verein verein;

	public Label pokal1Ueberschriften;

	private Label pokal1Werte;

	public Label pokal2Ueberschriften;

	private Label pokal2Werte;

	public Label pokal3Ueberschriften;

	private Label pokal3Werte;

	private Label pokal4Ueberschriften;

	private Label pokal4Werte;

	private Label pokal5Ueberschriften;

	private Label pokal5Werte;

	/// <summary>
	/// The setter stores the team and rewrites texts right away. SetTexte writes into navigation
	/// buttons and labels, so SetSchirm must have run before this is assigned.
	/// </summary>
	public Verein m_Verein
	{
		get
		{
			return this.verein;
		}
		set
		{
			this.verein = value;
			this.SetTexte();
		}
	}

	/// <summary>
	/// The nation at ButtonSelektiertNation within pKontienent. Resolved by GetCurrentTabelle or
	/// GetCurrentTabelleStart.
	/// </summary>
	private Nation pNation;

	/// <summary>
	/// The continent at ButtonSelektiertKontinent. SetNavi sizes the nation menu from its nation
	/// list, and SetTexte labels the buttons from it.
	/// </summary>
	private Kontinent pKontienent;

	/// <summary>
	/// Set to true and not reassigned in this class, so the trainer row shows only the senior
	/// team's co-trainer, not the U21 and U19 lines.
	/// </summary>
	private bool keineUMannschaften = true;

	public Button_Menue NaviVertiKontinent;

	public Button_Menue NaviVertiNation;

	/// <summary>
	/// Index into the world's continent list. It is read without a bounds check by
	/// GetCurrentTabelle, so it must stay below the continent count.
	/// </summary>
	public int ButtonSelektiertKontinent;

	/// <summary>
	/// In normal mode, the index into the selected continent's nations. In tournament mode, the
	/// index into the player's league teams. GetCurrentTabelle resets it to 0 when it is too large
	/// for the current continent.
	/// </summary>
	public int ButtonSelektiertNation;

	/// <summary>
	/// The page switch, with three buttons. Its clicked index becomes seite.
	/// </summary>
	public Button_Menue UnterNaviVerti;

	/// <summary>
	/// The current page: 0 is the overview, 1 the squad table and 2 the hierarchy. Other values
	/// draw only the navigation.
	/// </summary>
	private int seite;

	/// <summary>
	/// Two header labels above the continent and nation menus. In tournament mode only the first is
	/// drawn, with a different text.
	/// </summary>
	public Label[] Ueber = new Label[2];

	/// <summary>
	/// A copy of the current continent's nations in menu order. A click on the nation button with
	/// index i picks the national team of nationen[i].
	/// </summary>
	private List<Nation> nationen = new List<Nation>();

	/// <summary>
	/// The player's league teams in menu order, filled only in tournament mode. A click on the club
	/// button with index i shows nationenVereine[i].
	/// </summary>
	private List<Verein> nationenVereine = new List<Verein>();

	public Button_Menue NaviVertiVereine;

	public Button_Menue UnterNaviVertiKader;

	public SpielerKlickTabelle tab;

	/// <summary>
	/// The sort key for the squad table. It survives rebuilds of the table, because SetSchirm
	/// creates a new table but SetTabelle reads this field.
	/// </summary>
	private SpielerSortWerte.SpielerwerteTyp wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Position;

	public Label keinEintrag;

	private Label kaptiaenUeberschriftLabel;

	private Label mannschaftsratUeberschriftLabel;

	private Label gestandenerSpielerUeberschriftLabel;

	private Label kameradUeberschriftLabel;

	private Label mitlaeuferUeberschriftLabel;

	private Mannschaftsratvisitenkarte KapitaenVisitenkarte;

	/// <summary>
	/// The card arrays match the position slots that SetSchirm assigns: the captain at 58, the
	/// council at 59–62, established players at 63–68, comrades at 69–78 and newcomers at 79–90.
	/// </summary>
	private Mannschaftsratvisitenkarte[] ratVisitenkarten = new Mannschaftsratvisitenkarte[4];

	private Mannschaftsratvisitenkarte[] gestandeneSpielerVisitenkarten = new Mannschaftsratvisitenkarte[6];

	private Mannschaftsratvisitenkarte[] kameradVisitenkarten = new Mannschaftsratvisitenkarte[10];

	private Mannschaftsratvisitenkarte[] neulingVisitenkarten = new Mannschaftsratvisitenkarte[12];

	/// <summary>
	/// Dropping the static reference makes the next GetInstance create a new dialog with fresh
	/// labels and menus. The page is reset to the overview.
	/// </summary>
	public void Nullstellen()
	{
		NationalDialog_Uebersicht.instance = null;
		this.seite = 0;
	}

	/// <summary>
	/// On first use it subscribes to repaint events and builds layout and texts. Later calls only
	/// rebuild them, so selection fields and the chosen team carry over between openings. Both
	/// paths then turn off the portrait, HUD, continue button, club, quick menu, icon menu and logo
	/// decorations of the base dialog before returning.
	/// </summary>
	public static NationalDialog_Uebersicht GetInstance()
	{
		if (NationalDialog_Uebersicht.instance == null)
		{
			NationalDialog_Uebersicht.instance = new NationalDialog_Uebersicht();
			NationalDialog_Uebersicht.instance.CheckInEvents();
			NationalDialog_Uebersicht.instance.SetSchirm();
			NationalDialog_Uebersicht.instance.SetTexte();
		}
		else
		{
			NationalDialog_Uebersicht.instance.SetSchirm();
			NationalDialog_Uebersicht.instance.SetTexte();
		}
		NationalDialog_Uebersicht.instance.mit_Portrait = false;
		NationalDialog_Uebersicht.instance.mit_HUD = false;
		NationalDialog_Uebersicht.instance.mit_WeiterButton = false;
		NationalDialog_Uebersicht.instance.mit_Verein = false;
		NationalDialog_Uebersicht.instance.mit_QuickMenue = false;
		NationalDialog_Uebersicht.instance.mitIconMenue = false;
		NationalDialog_Uebersicht.instance.mit_Logo = false;
		NationalDialog_Uebersicht.instance.pWelt = Main.instance.GetSpielewelt();
		return NationalDialog_Uebersicht.instance;
	}

	/// <summary>
	/// Resolves the selected continent and nation from the two indices. An out-of-range nation
	/// index, as after switching to a continent with fewer nations, falls back to the first nation.
	/// The continent must have at least one nation.
	/// </summary>
	private void GetCurrentTabelle()
	{
		this.pKontienent = Main.instance.GetSpielewelt().m_Kontinente[this.ButtonSelektiertKontinent];
		bool nationUngueltig = this.ButtonSelektiertNation >= this.pKontienent.m_Nationen.Count;
		if (nationUngueltig)
		{
			this.ButtonSelektiertNation = 0;
			// Keeps the nation menu's highlight in step with the clamped index. On the very first
			// SetSchirm this menu does not exist yet.
			this.NaviVertiNation.m_Sel = 0;
		}
		this.pNation = this.pKontienent.m_Nationen[this.ButtonSelektiertNation];
	}

	/// <summary>
	/// Sets the initial selection from the current player. In tournament mode it uses the player's
	/// club number within the league and shows that club. Otherwise it uses the player's continent
	/// and nation numbers, each clamped to 0 when out of range, and leaves verein unchanged. Menus
	/// and texts are then rebuilt, but labels and the table are not, as SetSchirm is not called.
	/// </summary>
	public void GetCurrentTabelleStart()
	{
		bool istTurnier = Game.IstTurnier();
		if (istTurnier)
		{
			this.ButtonSelektiertNation = Game.getcurrentPlayer().GetVereinNr();
			// Example: club number 18 in a league of 18 teams is out of range, so the first club's
			// button is highlighted instead.
			bool vereinUngueltig = this.ButtonSelektiertNation >= Game.getcurrentPlayer().m_Spielliga.m_Mannschaften.Count;
			if (vereinUngueltig)
			{
				this.ButtonSelektiertNation = 0;
				this.NaviVertiVereine.m_Sel = 0;
			}
			this.verein = Game.getcurrentPlayer().m_SpielVerein;
			// Overwrites the highlight set in the branch above with the final, possibly clamped,
			// index.
			this.NaviVertiVereine.m_Sel = this.ButtonSelektiertNation;
		}
		else
		{
			this.ButtonSelektiertKontinent = Game.getcurrentPlayer().GetKontiNr();
			bool kontinentUngueltig = this.ButtonSelektiertKontinent >= Main.instance.GetSpielewelt().m_Kontinente.Count;
			if (kontinentUngueltig)
			{
				this.ButtonSelektiertKontinent = 0;
				this.NaviVertiKontinent.m_Sel = 0;
			}
			this.NaviVertiKontinent.m_Sel = this.ButtonSelektiertKontinent;
			this.pKontienent = Main.instance.GetSpielewelt().m_Kontinente[this.ButtonSelektiertKontinent];
			this.ButtonSelektiertNation = Game.getcurrentPlayer().GetNationNr();
			// Clamped against the continent just resolved above, not the one held before this
			// call.
			bool nationUngueltig = this.ButtonSelektiertNation >= this.pKontienent.m_Nationen.Count;
			if (nationUngueltig)
			{
				this.ButtonSelektiertNation = 0;
				this.NaviVertiNation.m_Sel = 0;
			}
			this.pNation = this.pKontienent.m_Nationen[this.ButtonSelektiertNation];
			this.NaviVertiNation.m_Sel = this.ButtonSelektiertNation;
		}
		this.SetNavi();
		this.SetTexte();
	}

	/// <summary>
	/// Builds or repositions every visual element. Existing objects are reused and only their
	/// layout is reset, so repeated calls do not leak labels. The trophy labels get bold black
	/// 22-point text and empty contents, which SetTexte fills in later. The squad table is created
	/// new on every call. SetNavi must run before SetTexte, because SetTexte writes into menu
	/// buttons whose count SetNavi fixes.
	/// </summary>
	public override void SetSchirm()
	{
		// Resolved first, because the nation menu built later in SetNavi is sized from
		// pKontienent.
		this.GetCurrentTabelle();
		bool pokal1UeberschriftenFehlt = this.pokal1Ueberschriften == null;
		if (pokal1UeberschriftenFehlt)
		{
			this.pokal1Ueberschriften = new Label();
		}
		this.pokal1Ueberschriften.m_Pos = PositionHolder.NationalDialogPos[28];
		this.pokal1Ueberschriften.m_Alligment = TextAnchor.UpperLeft;
		this.pokal1Ueberschriften.m_Farbe = Enums.Farbe.schwarz;
		this.pokal1Ueberschriften.m_FontStyle = FontStyle.Bold;
		this.pokal1Ueberschriften.m_Fontgr = 22;
		this.pokal1Ueberschriften.m_Text = "";
		bool pokal1WerteFehlt = this.pokal1Werte == null;
		if (pokal1WerteFehlt)
		{
			this.pokal1Werte = new Label();
		}
		this.pokal1Werte.m_Pos = PositionHolder.NationalDialogPos[29];
		this.pokal1Werte.m_Alligment = TextAnchor.UpperLeft;
		this.pokal1Werte.m_Farbe = Enums.Farbe.schwarz;
		this.pokal1Werte.m_FontStyle = FontStyle.Bold;
		this.pokal1Werte.m_Fontgr = 22;
		this.pokal1Werte.m_Text = "";
		bool pokal2UeberschriftenFehlt = this.pokal2Ueberschriften == null;
		if (pokal2UeberschriftenFehlt)
		{
			this.pokal2Ueberschriften = new Label();
		}
		this.pokal2Ueberschriften.m_Pos = PositionHolder.NationalDialogPos[30];
		this.pokal2Ueberschriften.m_Alligment = TextAnchor.UpperLeft;
		this.pokal2Ueberschriften.m_Farbe = Enums.Farbe.schwarz;
		this.pokal2Ueberschriften.m_FontStyle = FontStyle.Bold;
		this.pokal2Ueberschriften.m_Fontgr = 22;
		this.pokal2Ueberschriften.m_Text = "";
		bool pokal2WerteFehlt = this.pokal2Werte == null;
		if (pokal2WerteFehlt)
		{
			this.pokal2Werte = new Label();
		}
		this.pokal2Werte.m_Pos = PositionHolder.NationalDialogPos[31];
		this.pokal2Werte.m_Alligment = TextAnchor.UpperLeft;
		this.pokal2Werte.m_Farbe = Enums.Farbe.schwarz;
		this.pokal2Werte.m_FontStyle = FontStyle.Bold;
		this.pokal2Werte.m_Fontgr = 22;
		this.pokal2Werte.m_Text = "";
		bool pokal3UeberschriftenFehlt = this.pokal3Ueberschriften == null;
		if (pokal3UeberschriftenFehlt)
		{
			this.pokal3Ueberschriften = new Label();
		}
		this.pokal3Ueberschriften.m_Pos = PositionHolder.NationalDialogPos[32];
		this.pokal3Ueberschriften.m_Alligment = TextAnchor.UpperLeft;
		this.pokal3Ueberschriften.m_Farbe = Enums.Farbe.schwarz;
		this.pokal3Ueberschriften.m_FontStyle = FontStyle.Bold;
		this.pokal3Ueberschriften.m_Fontgr = 22;
		this.pokal3Ueberschriften.m_Text = "";
		bool pokal3WerteFehlt = this.pokal3Werte == null;
		if (pokal3WerteFehlt)
		{
			this.pokal3Werte = new Label();
		}
		this.pokal3Werte.m_Pos = PositionHolder.NationalDialogPos[33];
		this.pokal3Werte.m_Alligment = TextAnchor.UpperLeft;
		this.pokal3Werte.m_Farbe = Enums.Farbe.schwarz;
		this.pokal3Werte.m_FontStyle = FontStyle.Bold;
		this.pokal3Werte.m_Fontgr = 22;
		this.pokal3Werte.m_Text = "";
		bool pokal4UeberschriftenFehlt = this.pokal4Ueberschriften == null;
		if (pokal4UeberschriftenFehlt)
		{
			this.pokal4Ueberschriften = new Label();
		}
		this.pokal4Ueberschriften.m_Pos = PositionHolder.NationalDialogPos[34];
		this.pokal4Ueberschriften.m_Alligment = TextAnchor.UpperLeft;
		this.pokal4Ueberschriften.m_Farbe = Enums.Farbe.schwarz;
		this.pokal4Ueberschriften.m_FontStyle = FontStyle.Bold;
		this.pokal4Ueberschriften.m_Fontgr = 22;
		this.pokal4Ueberschriften.m_Text = "";
		bool pokal4WerteFehlt = this.pokal4Werte == null;
		if (pokal4WerteFehlt)
		{
			this.pokal4Werte = new Label();
		}
		this.pokal4Werte.m_Pos = PositionHolder.NationalDialogPos[35];
		this.pokal4Werte.m_Alligment = TextAnchor.UpperLeft;
		this.pokal4Werte.m_Farbe = Enums.Farbe.schwarz;
		this.pokal4Werte.m_FontStyle = FontStyle.Bold;
		this.pokal4Werte.m_Fontgr = 22;
		this.pokal4Werte.m_Text = "";
		bool pokal5UeberschriftenFehlt = this.pokal5Ueberschriften == null;
		if (pokal5UeberschriftenFehlt)
		{
			this.pokal5Ueberschriften = new Label();
		}
		this.pokal5Ueberschriften.m_Pos = PositionHolder.NationalDialogPos[36];
		this.pokal5Ueberschriften.m_Alligment = TextAnchor.UpperLeft;
		this.pokal5Ueberschriften.m_Farbe = Enums.Farbe.schwarz;
		this.pokal5Ueberschriften.m_FontStyle = FontStyle.Bold;
		this.pokal5Ueberschriften.m_Fontgr = 22;
		this.pokal5Ueberschriften.m_Text = "";
		bool pokal5WerteFehlt = this.pokal5Werte == null;
		if (pokal5WerteFehlt)
		{
			this.pokal5Werte = new Label();
		}
		this.pokal5Werte.m_Pos = PositionHolder.NationalDialogPos[37];
		this.pokal5Werte.m_Alligment = TextAnchor.UpperLeft;
		this.pokal5Werte.m_Farbe = Enums.Farbe.schwarz;
		this.pokal5Werte.m_FontStyle = FontStyle.Bold;
		this.pokal5Werte.m_Fontgr = 22;
		this.pokal5Werte.m_Text = "";
		bool ueber0Fehlt = this.Ueber[0] == null;
		if (ueber0Fehlt)
		{
			this.Ueber[0] = new Label();
		}
		// The two menu headers use white 18-point centered text on the first label background,
		// unlike the black trophy texts.
		this.Ueber[0].m_Pos = PositionHolder.NationalDialogPos[41];
		this.Ueber[0].m_Alligment = TextAnchor.MiddleCenter;
		this.Ueber[0].m_Farbe = Enums.Farbe.weiss;
		this.Ueber[0].m_Fontgr = 18;
		this.Ueber[0].m_BGImage = GUI_Token.instance.LabelBG[0];
		bool ueber1Fehlt = this.Ueber[1] == null;
		if (ueber1Fehlt)
		{
			this.Ueber[1] = new Label();
		}
		this.Ueber[1].m_Pos = PositionHolder.NationalDialogPos[42];
		this.Ueber[1].m_Alligment = TextAnchor.MiddleCenter;
		this.Ueber[1].m_Farbe = Enums.Farbe.weiss;
		this.Ueber[1].m_Fontgr = 18;
		this.Ueber[1].m_BGImage = GUI_Token.instance.LabelBG[0];
		bool unterNaviFehlt = this.UnterNaviVerti == null;
		if (unterNaviFehlt)
		{
			// The three buttons stand for the overview, the squad table and the hierarchy page, in
			// that order.
			this.UnterNaviVerti = new Button_Menue(3, false);
			this.UnterNaviVerti.m_AnzahlButtons = 3;
		}
		this.UnterNaviVerti.m_Startpos = PositionHolder.NationalDialogPos[46];
		this.UnterNaviVerti.m_ButtonTyp = 25;
		this.UnterNaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		// The step between buttons is the slot height plus one pixel, so they stack with a
		// one-pixel gap.
		this.UnterNaviVerti.m_Abstand = (int)PositionHolder.NationalDialogPos[46].height;
		this.UnterNaviVerti.m_Abstand++;
		this.UnterNaviVerti.m_Fontgr = 18;
		// StartB is called after position, type and spacing are set, as it presumably lays the
		// buttons out from them. A negative selection is then forced to the first page button.
		this.UnterNaviVerti.StartB();
		bool unterNaviOhneAuswahl = this.UnterNaviVerti.m_Sel < 0;
		if (unterNaviOhneAuswahl)
		{
			this.UnterNaviVerti.m_Sel = 0;
		}
		this.UnterNaviVerti.m_Selector = true;
		bool unterNaviKaderFehlt = this.UnterNaviVertiKader == null;
		if (unterNaviKaderFehlt)
		{
			// The four horizontal sort buttons for the squad table, spaced by slot width plus one.
			this.UnterNaviVertiKader = new Button_Menue(4, false);
			this.UnterNaviVertiKader.m_AnzahlButtons = 4;
		}
		this.UnterNaviVertiKader.m_Startpos = PositionHolder.NationalDialogPos[49];
		this.UnterNaviVertiKader.m_ButtonTyp = 25;
		this.UnterNaviVertiKader.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		this.UnterNaviVertiKader.m_Abstand = (int)PositionHolder.NationalDialogPos[49].width;
		this.UnterNaviVertiKader.m_Abstand++;
		this.UnterNaviVertiKader.m_Fontgr = 18;
		this.UnterNaviVertiKader.StartB();
		bool unterNaviKaderOhneAuswahl = this.UnterNaviVertiKader.m_Sel < 0;
		if (unterNaviKaderOhneAuswahl)
		{
			this.UnterNaviVertiKader.m_Sel = 0;
		}
		this.UnterNaviVertiKader.m_Selector = true;
		bool keinEintragFehlt = this.keinEintrag == null;
		if (keinEintragFehlt)
		{
			this.keinEintrag = new Label();
		}
		this.keinEintrag.m_Pos = PositionHolder.NationalDialogPos[50];
		this.keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
		this.keinEintrag.m_Farbe = Enums.Farbe.schwarz;
		this.keinEintrag.m_Fontgr = 20;
		// The text shown when the squad table has no rows.
		this.keinEintrag.m_Text = Sprache.Text(571);
		// A new table on every rebuild drops any scroll position and row data from the last team.
		// SetTabelle then fills it for the current verein.
		this.tab = new SpielerKlickTabelle();
		this.tab.m_Pos = new Rect(PositionHolder.NationalDialogPos[51]);
		this.SetTabelle();
		bool kapitaenLabelFehlt = this.kaptiaenUeberschriftLabel == null;
		if (kapitaenLabelFehlt)
		{
			this.kaptiaenUeberschriftLabel = new Label();
		}
		this.kaptiaenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		this.kaptiaenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		this.kaptiaenUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
		this.kaptiaenUeberschriftLabel.m_Fontgr = 20;
		this.kaptiaenUeberschriftLabel.m_Pos = PositionHolder.NationalDialogPos[53];
		bool ratLabelFehlt = this.mannschaftsratUeberschriftLabel == null;
		if (ratLabelFehlt)
		{
			this.mannschaftsratUeberschriftLabel = new Label();
		}
		this.mannschaftsratUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		this.mannschaftsratUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		this.mannschaftsratUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
		this.mannschaftsratUeberschriftLabel.m_Fontgr = 20;
		this.mannschaftsratUeberschriftLabel.m_Pos = PositionHolder.NationalDialogPos[54];
		bool gestandenerLabelFehlt = this.gestandenerSpielerUeberschriftLabel == null;
		if (gestandenerLabelFehlt)
		{
			this.gestandenerSpielerUeberschriftLabel = new Label();
		}
		this.gestandenerSpielerUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		this.gestandenerSpielerUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		this.gestandenerSpielerUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
		this.gestandenerSpielerUeberschriftLabel.m_Fontgr = 20;
		this.gestandenerSpielerUeberschriftLabel.m_Pos = PositionHolder.NationalDialogPos[55];
		bool kameradLabelFehlt = this.kameradUeberschriftLabel == null;
		if (kameradLabelFehlt)
		{
			this.kameradUeberschriftLabel = new Label();
		}
		this.kameradUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		this.kameradUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		this.kameradUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
		this.kameradUeberschriftLabel.m_Fontgr = 20;
		this.kameradUeberschriftLabel.m_Pos = PositionHolder.NationalDialogPos[56];
		bool mitlaeuferLabelFehlt = this.mitlaeuferUeberschriftLabel == null;
		if (mitlaeuferLabelFehlt)
		{
			this.mitlaeuferUeberschriftLabel = new Label();
		}
		this.mitlaeuferUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		this.mitlaeuferUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		this.mitlaeuferUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
		this.mitlaeuferUeberschriftLabel.m_Fontgr = 20;
		this.mitlaeuferUeberschriftLabel.m_Pos = PositionHolder.NationalDialogPos[57];
		// Cards are only positioned here. FillVisitenkarten fills their contents when the
		// hierarchy page's texts are set.
		bool kapitaenKarteFehlt = this.KapitaenVisitenkarte == null;
		if (kapitaenKarteFehlt)
		{
			this.KapitaenVisitenkarte = new Mannschaftsratvisitenkarte();
		}
		this.KapitaenVisitenkarte.m_Pos = PositionHolder.NationalDialogPos[58];
		for (int i = 0; i < 4; i++)
		{
			bool ratKarteFehlt = this.ratVisitenkarten[i] == null;
			if (ratKarteFehlt)
			{
				this.ratVisitenkarten[i] = new Mannschaftsratvisitenkarte();
			}
			this.ratVisitenkarten[i].m_Pos = PositionHolder.NationalDialogPos[59 + i];
		}
		for (int j = 0; j < 6; j++)
		{
			bool gestandenerKarteFehlt = this.gestandeneSpielerVisitenkarten[j] == null;
			if (gestandenerKarteFehlt)
			{
				this.gestandeneSpielerVisitenkarten[j] = new Mannschaftsratvisitenkarte();
			}
			this.gestandeneSpielerVisitenkarten[j].m_Pos = PositionHolder.NationalDialogPos[63 + j];
			// All cards except the captain use the short layout, which FillVisitenkarten fills
			// through the short-card points label.
			this.gestandeneSpielerVisitenkarten[j].kurz = true;
		}
		for (int k = 0; k < 10; k++)
		{
			bool kameradKarteFehlt = this.kameradVisitenkarten[k] == null;
			if (kameradKarteFehlt)
			{
				this.kameradVisitenkarten[k] = new Mannschaftsratvisitenkarte();
			}
			this.kameradVisitenkarten[k].m_Pos = PositionHolder.NationalDialogPos[69 + k];
			this.kameradVisitenkarten[k].kurz = true;
		}
		for (int l = 0; l < 12; l++)
		{
			bool neulingKarteFehlt = this.neulingVisitenkarten[l] == null;
			if (neulingKarteFehlt)
			{
				this.neulingVisitenkarten[l] = new Mannschaftsratvisitenkarte();
			}
			this.neulingVisitenkarten[l].m_Pos = PositionHolder.NationalDialogPos[79 + l];
			this.neulingVisitenkarten[l].kurz = true;
		}
		this.SetNavi();
		this.SetTexte();
	}

	/// <summary>
	/// Builds the continent and nation menus, and in tournament mode the club menu. Each menu gets
	/// vertical buttons with a two-pixel gap and a scroll area that shows a fixed number of
	/// entries: 6 continents, 7 nations and 14 clubs. The continent menu is created once and only
	/// resized afterwards. The nation and club menus are created or reset to the current count on
	/// every call, because that count changes with the selection.
	/// </summary>
	private void SetNavi()
	{
		bool kontinentNaviFehlt = this.NaviVertiKontinent == null;
		if (kontinentNaviFehlt)
		{
			this.NaviVertiKontinent = new Button_Menue(Main.instance.GetSpielewelt().m_Kontinente.Count, false);
			this.NaviVertiKontinent.m_Startpos = PositionHolder.NationalDialogPos[38];
			this.NaviVertiKontinent.m_ButtonTyp = 25;
			this.NaviVertiKontinent.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		}
		// The button count is refreshed on every call. The constructor's count is used only when
		// the menu is first created.
		this.NaviVertiKontinent.m_AnzahlButtons = Main.instance.GetSpielewelt().m_Kontinente.Count;
		this.NaviVertiKontinent.m_Abstand = (int)PositionHolder.NationalDialogPos[38].height;
		this.NaviVertiKontinent.m_Abstand += 2;
		this.NaviVertiKontinent.m_Fontgr = 18;
		this.NaviVertiKontinent.m_Selector = true;
		this.NaviVertiKontinent.m_ScrollAnzeigeElemente = 6;
		// When all entries fit, no scrollbar is needed. The buttons are widened to the right edge
		// of slot 39, the same edge the scroll wheel area uses. Example: with 5 continents and 6
		// visible entries, they are widened.
		bool kontinentOhneScroll = this.NaviVertiKontinent.m_ScrollAnzeigeElemente >= this.NaviVertiKontinent.m_AnzahlButtons;
		if (kontinentOhneScroll)
		{
			this.NaviVertiKontinent.m_Startpos.xMax = (float)((int)PositionHolder.NationalDialogPos[39].xMax);
		}
		this.NaviVertiKontinent.StartB();
		// Scrolling is switched on after StartB in all cases. The wheel area spans from the menu's
		// left edge to the same right edge.
		this.NaviVertiKontinent.m_ScrollAnzeigeElemente = 6;
		this.NaviVertiKontinent.mitScroll = true;
		this.NaviVertiKontinent.SetScroll(this.NaviVertiKontinent.m_ScrollAnzeigeElemente);
		this.NaviVertiKontinent.m_ScrollPos = PositionHolder.NationalDialogPos[45];
		this.NaviVertiKontinent.m_Scroll.m_MausradPos = this.NaviVertiKontinent.m_ScrollPos;
		this.NaviVertiKontinent.m_Scroll.m_MausradPos.xMin = this.NaviVertiKontinent.m_Startpos.xMin;
		this.NaviVertiKontinent.m_Scroll.m_MausradPos.xMax = (float)((int)PositionHolder.NationalDialogPos[39].xMax);
		this.NaviVertiKontinent.m_ScrollTyp = 2;
		bool kontinentOhneAuswahl = this.NaviVertiKontinent.m_Sel < 0;
		if (kontinentOhneAuswahl)
		{
			this.NaviVertiKontinent.m_Sel = 0;
		}
		bool nationNaviFehlt = this.NaviVertiNation == null;
		if (nationNaviFehlt)
		{
			// With the first build, the nation index was already checked against this continent in
			// GetCurrentTabelle, so the selection fits the new button count.
			this.NaviVertiNation = new Button_Menue(this.pKontienent.m_Nationen.Count, false);
		}
		else
		{
			this.NaviVertiNation.ReSet(this.pKontienent.m_Nationen.Count, false);
		}
		this.NaviVertiNation.m_Startpos = PositionHolder.NationalDialogPos[40];
		this.NaviVertiNation.m_ButtonTyp = 25;
		this.NaviVertiNation.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		this.NaviVertiNation.m_AnzahlButtons = this.pKontienent.m_Nationen.Count;
		// nationen must mirror the menu order, because PaintNavi uses the clicked button index to
		// look up the nation.
		this.nationen.Clear();
		foreach (Nation nation in this.pKontienent.m_Nationen)
		{
			this.nationen.Add(nation);
		}
		this.NaviVertiNation.m_Abstand = (int)PositionHolder.NationalDialogPos[40].height;
		this.NaviVertiNation.m_Abstand += 2;
		this.NaviVertiNation.m_Fontgr = 18;
		this.NaviVertiNation.m_Selector = true;
		this.NaviVertiNation.m_ScrollAnzeigeElemente = 7;
		bool nationOhneScroll = this.NaviVertiNation.m_ScrollAnzeigeElemente >= this.NaviVertiNation.m_AnzahlButtons;
		if (nationOhneScroll)
		{
			this.NaviVertiNation.m_Startpos.xMax = (float)((int)PositionHolder.NationalDialogPos[39].xMax);
		}
		this.NaviVertiNation.StartB();
		this.NaviVertiNation.m_ScrollAnzeigeElemente = 7;
		this.NaviVertiNation.mitScroll = true;
		this.NaviVertiNation.SetScroll(this.NaviVertiNation.m_ScrollAnzeigeElemente);
		this.NaviVertiNation.m_ScrollPos = PositionHolder.NationalDialogPos[44];
		this.NaviVertiNation.m_Scroll.m_MausradPos = this.NaviVertiNation.m_ScrollPos;
		this.NaviVertiNation.m_Scroll.m_MausradPos.xMin = this.NaviVertiNation.m_Startpos.xMin;
		this.NaviVertiNation.m_Scroll.m_MausradPos.xMax = (float)((int)PositionHolder.NationalDialogPos[39].xMax);
		this.NaviVertiNation.m_ScrollTyp = 2;
		bool nationOhneAuswahl = this.NaviVertiNation.m_Sel < 0;
		if (nationOhneAuswahl)
		{
			this.NaviVertiNation.m_Sel = 0;
		}
		// The club menu takes the continent menu's slot, 38. PaintNavi draws only one of the two
		// depending on mode.
		bool istTurnier = Game.IstTurnier();
		if (istTurnier)
		{
			bool vereinNaviFehlt = this.NaviVertiVereine == null;
			if (vereinNaviFehlt)
			{
				this.NaviVertiVereine = new Button_Menue(Game.getcurrentPlayer().m_Spielliga.m_Mannschaften.Count, false);
			}
			else
			{
				this.NaviVertiVereine.ReSet(Game.getcurrentPlayer().m_Spielliga.m_Mannschaften.Count, false);
			}
			this.NaviVertiVereine.m_Startpos = PositionHolder.NationalDialogPos[38];
			this.NaviVertiVereine.m_ButtonTyp = 25;
			this.NaviVertiVereine.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
			this.NaviVertiVereine.m_AnzahlButtons = Game.getcurrentPlayer().m_Spielliga.m_Mannschaften.Count;
			this.nationenVereine.Clear();
			for (int i = 0; i < Game.getcurrentPlayer().m_Spielliga.m_Mannschaften.Count; i++)
			{
				Verein verein = Game.getcurrentPlayer().m_Spielliga.m_Mannschaften[i];
				this.nationenVereine.Add(verein);
				// Club names are cut to 16 characters, the same width used for continent names in
				// SetTexte.
				this.NaviVertiVereine.button[i].m_Text = this.nationenVereine[i].GetNamenKurz(16);
				this.NaviVertiVereine.button[i].m_Ebene = 1;
			}
			this.NaviVertiVereine.m_Abstand = (int)PositionHolder.NationalDialogPos[38].height;
			this.NaviVertiVereine.m_Abstand += 2;
			this.NaviVertiVereine.m_Fontgr = 18;
			this.NaviVertiVereine.m_Selector = true;
			this.NaviVertiVereine.m_ScrollAnzeigeElemente = 14;
			bool vereinOhneScroll = this.NaviVertiVereine.m_ScrollAnzeigeElemente >= this.NaviVertiVereine.m_AnzahlButtons;
			if (vereinOhneScroll)
			{
				this.NaviVertiVereine.m_Startpos.xMax = (float)((int)PositionHolder.NationalDialogPos[39].xMax);
			}
			this.NaviVertiVereine.StartB();
			this.NaviVertiVereine.m_ScrollAnzeigeElemente = 14;
			this.NaviVertiVereine.mitScroll = true;
			this.NaviVertiVereine.SetScroll(this.NaviVertiVereine.m_ScrollAnzeigeElemente);
			this.NaviVertiVereine.m_ScrollPos = PositionHolder.NationalDialogPos[92];
			this.NaviVertiVereine.m_Scroll.m_MausradPos = this.NaviVertiVereine.m_ScrollPos;
			this.NaviVertiVereine.m_Scroll.m_MausradPos.xMin = this.NaviVertiVereine.m_Startpos.xMin;
			this.NaviVertiVereine.m_Scroll.m_MausradPos.xMax = (float)((int)PositionHolder.NationalDialogPos[39].xMax);
			this.NaviVertiVereine.m_ScrollTyp = 2;
			bool vereinOhneAuswahl = this.NaviVertiVereine.m_Sel < 0;
			if (vereinOhneAuswahl)
			{
				this.NaviVertiVereine.m_Sel = 0;
			}
		}
		else
		{
			bool vereinNaviDa = this.NaviVertiVereine != null;
			if (vereinNaviDa)
			{
				// Outside tournament mode an existing club menu is cleared. It is not drawn in
				// that mode.
				this.NaviVertiVereine.Nullstellen();
			}
		}
	}

	/// <summary>
	/// Writes all menu and header texts, then the texts of the current page only. The loops index
	/// buttons by the continent and nation counts, so SetNavi must already have sized the menus to
	/// those counts.
	/// </summary>
	private void SetTexte()
	{
		for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.Count; i++)
		{
			// Continent names are shortened to 16 characters before they go on a button.
			this.NaviVertiKontinent.button[i].m_Text = StringHelper.KuerzenmitLeer(Main.instance.GetSpielewelt().m_Kontinente[i].m_Name, 16, true);
			this.NaviVertiKontinent.button[i].m_Ebene = 1;
		}
		for (int j = 0; j < this.pKontienent.m_Nationen.Count; j++)
		{
			this.NaviVertiNation.button[j].m_Text = this.pKontienent.m_Nationen[j].GetName();
			this.NaviVertiNation.button[j].m_Ebene = 1;
		}
		this.Ueber[0].m_Text = Sprache.Text(592);
		this.Ueber[1].m_Text = Sprache.Text(593);
		this.UnterNaviVerti.button[0].m_Text = Sprache.Text(594);
		this.UnterNaviVerti.button[0].m_Ebene = 1;
		this.UnterNaviVerti.button[1].m_Text = Sprache.Text(574);
		this.UnterNaviVerti.button[1].m_Ebene = 1;
		this.UnterNaviVerti.button[2].m_Text = Sprache.Text(576);
		this.UnterNaviVerti.button[2].m_Ebene = 1;
		// Only pages 0 to 2 have texts. Any other value leaves page texts as they were.
		int aktSeite = this.seite;
		if (aktSeite == 0)
		{
			this.SetTexteInformationen();
		}
		else if (aktSeite == 1)
		{
			this.SetTexteKader();
		}
		else
		{
			if (aktSeite != 2)
			{
				return;
			}
			this.SetTexteHierachie();
		}
	}

	/// <summary>
	/// Sets the five group headings of the hierarchy page and fills the cards from the shown team.
	/// The council heading gets a second line in parentheses. With no team the cards keep their
	/// last contents.
	/// </summary>
	private void SetTexteHierachie()
	{
		this.kaptiaenUeberschriftLabel.m_Text = Sprache.Text(598);
		this.mannschaftsratUeberschriftLabel.m_Text = Sprache.Text(599);
		Label label = this.mannschaftsratUeberschriftLabel;
		label.m_Text = label.m_Text + "\n(" + Sprache.Text(600) + ")";
		this.gestandenerSpielerUeberschriftLabel.m_Text = Sprache.Text(601);
		this.kameradUeberschriftLabel.m_Text = Sprache.Text(678);
		this.mitlaeuferUeberschriftLabel.m_Text = Sprache.Text(603);
		bool hatVerein = this.verein != null;
		if (hatVerein)
		{
			this.FillVisitenkarten(this.verein.m_mannschaft);
		}
	}

	/// <summary>
	/// The sort button labels reuse the text ids of the table's position, strength, age and
	/// sympathy column headers, so buttons and columns read the same.
	/// </summary>
	private void SetTexteKader()
	{
		this.UnterNaviVertiKader.button[0].m_Text = Sprache.Text(64);
		this.UnterNaviVertiKader.button[0].m_Ebene = 1;
		this.UnterNaviVertiKader.button[1].m_Text = Sprache.Text(27);
		this.UnterNaviVertiKader.button[1].m_Ebene = 1;
		this.UnterNaviVertiKader.button[2].m_Text = Sprache.Text(26);
		this.UnterNaviVertiKader.button[2].m_Ebene = 1;
		this.UnterNaviVertiKader.button[3].m_Text = Sprache.Text(596);
		this.UnterNaviVertiKader.button[3].m_Ebene = 1;
	}

	/// <summary>
	/// Fills the five rows of the overview page. Values default to "-" and the region name defaults
	/// to a generic text. With a team, the first three rows show trophy counts, and the region name
	/// comes from the team's flag number. With a nation, the fourth row shows world rank,
	/// continental rank and average strength, and the fifth row shows trainer names. The headings
	/// are written last, because two of them embed the region name found above.
	/// </summary>
	private void SetTexteInformationen()
	{
		string kontinentName = Sprache.Text(597);
		this.pokal1Werte.m_Text = "-";
		this.pokal2Werte.m_Text = "-";
		this.pokal3Werte.m_Text = "-";
		this.pokal4Werte.m_Text = "-";
		this.pokal5Werte.m_Text = "-";
		bool hatVerein = this.verein != null;
		if (hatVerein)
		{
			this.pokal1Werte.m_Text = this.verein.erfolge.m_nPokale.ToString();
			this.pokal2Werte.m_Text = this.verein.erfolge.m_ePokale.ToString();
			this.pokal3Werte.m_Text = this.verein.erfolge.m_Meister.ToString();
			kontinentName = Welt_H.GetKontientvonID(this.verein.GetFahneNr());
			bool hatNation = this.verein.t_Nation != null;
			if (hatNation)
			{
				int rankingPosition = Main.instance.GetSpielewelt().getRankingPosition(this.verein.t_Nation);
				Kontinent kontinentfromNation = Welt_Search.GetKontinentfromNation(this.verein.t_Nation);
				// Stays 0 when the nation's continent is not found, so the row then reads "0. ".
				int kontinentRang = 0;
				bool kontinentGefunden = kontinentfromNation != null;
				if (kontinentGefunden)
				{
					kontinentRang = kontinentfromNation.getRankingPosition(this.verein.t_Nation, true);
				}
				// The average is truncated, not rounded: an average of 74.6 shows as 74.
				int staerke = (int)this.verein.m_mannschaft.GetStaerkeDurchschnitt();
				// Example: world rank 12, continental rank 3 and strength 74 give three lines,
				// "12. <text>", "3. <text>" and "74".
				this.pokal4Werte.m_Text = string.Concat(new object[]
				{
					rankingPosition,
					". ",
					Sprache.Text(579),
					"\n",
					kontinentRang,
					". ",
					Sprache.Text(579),
					"\n",
					staerke
				});
				string trainerA = "";
				string trainerU21 = "";
				string trainerU19 = "";
				bool istTurnier = Game.IstTurnier();
				if (istTurnier)
				{
					// In tournament mode the ranking values are blanked to two empty lines, and
					// PaintUebersicht skips their heading. The trainer is taken from the shown
					// club's own co-trainer, with no null check.
					this.pokal4Werte.m_Text = "\n\n";
					trainerA = this.verein.m_mannschaft.m_coTrainer.m_TrnVorname + " " + this.verein.m_mannschaft.m_coTrainer.m_TrnName;
				}
				else
				{
					// Each age group needs both its team and its co-trainer to exist. A missing
					// one leaves that name empty rather than failing.
					bool hatTrainerA = this.verein.t_Nation.m_Nationalteam != null && this.verein.t_Nation.m_Nationalteam.m_mannschaft.m_coTrainer != null;
					if (hatTrainerA)
					{
						trainerA = this.verein.t_Nation.m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnVorname + " " + this.verein.t_Nation.m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnName;
					}
					bool hatTrainerU21 = this.verein.t_Nation.m_NationalteamU21 != null && this.verein.t_Nation.m_NationalteamU21.m_mannschaft.m_coTrainer != null;
					if (hatTrainerU21)
					{
						trainerU21 = this.verein.t_Nation.m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnVorname + " " + this.verein.t_Nation.m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnName;
					}
					bool hatTrainerU19 = this.verein.t_Nation.m_NationalteamU19 != null && this.verein.t_Nation.m_NationalteamU19.m_mannschaft.m_coTrainer != null;
					if (hatTrainerU19)
					{
						trainerU19 = this.verein.t_Nation.m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnVorname + " " + this.verein.t_Nation.m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnName;
					}
				}
				// Three trainer lines for the senior, U21 and U19 teams are written only with U
				// teams. Otherwise only the senior team's name is written, matching the one-line
				// heading below.
				bool mitUMannschaften = !this.keineUMannschaften;
				if (mitUMannschaften)
				{
					this.pokal5Werte.m_Text = trainerA + "\n" + trainerU21 + "\n" + trainerU19;
				}
				else
				{
					this.pokal5Werte.m_Text = trainerA;
				}
			}
		}
		this.pokal1Ueberschriften.m_Text = Sprache.Text(604);
		// The second heading is the region name, a dash and a fixed text, so it changes with the
		// shown team's region.
		this.pokal2Ueberschriften.m_Text = kontinentName + "-" + Sprache.Text(605);
		this.pokal3Ueberschriften.m_Text = Sprache.Text(606);
		this.pokal4Ueberschriften.m_Text = Sprache.Text(607) + "\n" + kontinentName + " " + Sprache.Text(608) + "\n" + Sprache.Text(612);
		bool mitUKoepfen = !this.keineUMannschaften;
		if (mitUKoepfen)
		{
			this.pokal5Ueberschriften.m_Text = Sprache.Text(609) + "\n" + Sprache.Text(610) + "\n" + Sprache.Text(611);
		}
		else
		{
			this.pokal5Ueberschriften.m_Text = Sprache.Text(609);
		}
	}

	/// <summary>
	/// Draws the current page and then the navigation. The navigation comes last, so a click that
	/// calls SetSchirm takes effect on the next frame after this page is already drawn. It returns
	/// false in every case.
	/// </summary>
	public override bool Paint()
	{
		bool istUebersicht = this.seite == 0;
		if (istUebersicht)
		{
			this.PaintUebersicht();
		}
		else
		{
			bool istKader = this.seite == 1;
			if (istKader)
			{
				this.PaintKader();
			}
			else
			{
				bool istHierachie = this.seite == 2;
				if (istHierachie)
				{
					this.PaintHierachie();
				}
			}
		}
		this.PaintNavi();
		return false;
	}

	/// <summary>
	/// Draws the pyramid background, four group headings and all cards. A clicked card that holds a
	/// player hands it to the player-info dialog and opens that pop-up. Empty cards ignore clicks.
	/// The newcomer heading's text is set in SetTexteHierachie but it is not drawn here.
	/// </summary>
	private void PaintHierachie()
	{
		GUI.DrawTexture(PositionHolder.NationalDialogPos[52], this.guiToken.RatPyramideHalb);
		this.kaptiaenUeberschriftLabel.Paint();
		this.mannschaftsratUeberschriftLabel.Paint();
		this.gestandenerSpielerUeberschriftLabel.Paint();
		this.kameradUeberschriftLabel.Paint();
		bool kapitaenGeklickt = this.KapitaenVisitenkarte != null && this.KapitaenVisitenkarte.Paint();
		if (kapitaenGeklickt)
		{
			bool kapitaenBesetzt = this.KapitaenVisitenkarte.m_Spieler != null;
			if (kapitaenBesetzt)
			{
				// The player is assigned before the pop-up is shown, so the pop-up opens with this
				// player.
				SpielerinfoDialog.GetInstance().pSpieler = this.KapitaenVisitenkarte.m_Spieler;
				Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
			}
		}
		for (int i = 0; i < 4; i++)
		{
			bool ratGeklickt = this.ratVisitenkarten[i] != null && this.ratVisitenkarten[i].Paint();
			if (ratGeklickt)
			{
				bool ratBesetzt = this.ratVisitenkarten[i].m_Spieler != null;
				if (ratBesetzt)
				{
					SpielerinfoDialog.GetInstance().pSpieler = this.ratVisitenkarten[i].m_Spieler;
					Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
				}
			}
		}
		for (int j = 0; j < 6; j++)
		{
			bool gestandenerGeklickt = this.gestandeneSpielerVisitenkarten[j] != null && this.gestandeneSpielerVisitenkarten[j].Paint();
			if (gestandenerGeklickt)
			{
				bool gestandenerBesetzt = this.gestandeneSpielerVisitenkarten[j].m_Spieler != null;
				if (gestandenerBesetzt)
				{
					SpielerinfoDialog.GetInstance().pSpieler = this.gestandeneSpielerVisitenkarten[j].m_Spieler;
					Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
				}
			}
		}
		for (int k = 0; k < 10; k++)
		{
			bool kameradGeklickt = this.kameradVisitenkarten[k] != null && this.kameradVisitenkarten[k].Paint();
			if (kameradGeklickt)
			{
				bool kameradBesetzt = this.kameradVisitenkarten[k].m_Spieler != null;
				if (kameradBesetzt)
				{
					SpielerinfoDialog.GetInstance().pSpieler = this.kameradVisitenkarten[k].m_Spieler;
					Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
				}
			}
		}
		for (int l = 0; l < 12; l++)
		{
			bool neulingGeklickt = this.neulingVisitenkarten[l] != null && this.neulingVisitenkarten[l].Paint();
			if (neulingGeklickt)
			{
				bool neulingBesetzt = this.neulingVisitenkarten[l].m_Spieler != null;
				if (neulingBesetzt)
				{
					SpielerinfoDialog.GetInstance().pSpieler = this.neulingVisitenkarten[l].m_Spieler;
					Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
				}
			}
		}
	}

	/// <summary>
	/// Fills every hierarchy card from the team's getters: 1 captain, 4 council members, 6
	/// established players, 10 comrades and 11 newcomers. The twelfth newcomer card is a fixed
	/// "..." entry. Each card is reset before filling, so a slot the new team leaves empty does not
	/// keep a player from the previous team. Cards flag the user's own player and show team-council
	/// points, shortened name, photo and main position.
	/// </summary>
	public void FillVisitenkarten(Mannschaft tempMannschaft)
	{
		this.KapitaenVisitenkarte.Reset();
		Spieler kapitaen = tempMannschaft.getKapitaen();
		bool hatKapitaen = kapitaen != null;
		if (hatKapitaen)
		{
			bool kapitaenIstNutzer = Game.istNutzerSpieler(kapitaen);
			if (kapitaenIstNutzer)
			{
				this.KapitaenVisitenkarte.istSpieler = true;
			}
			// The captain's card is the long layout. It uses the full points label and a
			// 14-character name, while the short cards use 12.
			this.KapitaenVisitenkarte.m_PunkteLabel.m_Text = Sprache.Text(583) + ": " + kapitaen.getMannschaftsratPunkte(false).ToString() + " ";
			this.KapitaenVisitenkarte.m_namensLabel.m_Text = kapitaen.GetNameGekuerzt(14, false);
			// The photo lookup also writes, through the ref argument, whether a real picture
			// exists for this player.
			this.KapitaenVisitenkarte.m_Portrait = Spieler_H.getSpielerFoto(kapitaen, ref this.KapitaenVisitenkarte.realesBild, false);
			this.KapitaenVisitenkarte.m_PositionsLabel.m_Text = Spieler_H.GettxtPosition(kapitaen.m_HauptPosition, false);
			this.KapitaenVisitenkarte.m_Spieler = kapitaen;
		}
		List<Spieler> ratListe = new List<Spieler>();
		ratListe.Clear();
		for (int i = 0; i < 4; i++)
		{
			ratListe.Add(tempMannschaft.getMannschaftsrat(i));
		}
		for (int j = 0; j < 4; j++)
		{
			this.ratVisitenkarten[j].Reset();
			// The ratListe always holds exactly four entries, so only the null check matters. Null
			// entries come from the getter when the team has fewer council members.
			bool ratDa = j < ratListe.Count && ratListe[j] != null;
			if (ratDa)
			{
				bool ratIstNutzer = Game.istNutzerSpieler(ratListe[j]);
				if (ratIstNutzer)
				{
					this.ratVisitenkarten[j].istSpieler = true;
				}
				this.ratVisitenkarten[j].m_PunkteLabel.m_Text = Sprache.Text(583) + ": " + ratListe[j].getMannschaftsratPunkte(false).ToString() + " ";
				this.ratVisitenkarten[j].m_namensLabel.m_Text = ratListe[j].GetNameGekuerzt(14, false);
				this.ratVisitenkarten[j].m_Portrait = Spieler_H.getSpielerFoto(ratListe[j], ref this.ratVisitenkarten[j].realesBild, false);
				this.ratVisitenkarten[j].m_PositionsLabel.m_Text = Spieler_H.GettxtPosition(ratListe[j].m_HauptPosition, false);
				this.ratVisitenkarten[j].m_Spieler = ratListe[j];
			}
		}
		// The lists are built new here. The following Clear calls run on lists that are already
		// empty.
		List<Spieler> gestandeneListe = new List<Spieler>();
		gestandeneListe.Clear();
		for (int k = 0; k < 6; k++)
		{
			gestandeneListe.Add(tempMannschaft.getGestandeneSpieler(k));
		}
		for (int l = 0; l < 6; l++)
		{
			this.gestandeneSpielerVisitenkarten[l].Reset();
			bool gestandenerDa = l < gestandeneListe.Count && gestandeneListe[l] != null;
			if (gestandenerDa)
			{
				bool gestandenerIstNutzer = Game.istNutzerSpieler(gestandeneListe[l]);
				if (gestandenerIstNutzer)
				{
					this.gestandeneSpielerVisitenkarten[l].istSpieler = true;
				}
				this.gestandeneSpielerVisitenkarten[l].m_PunkteLabelKurzkarte.m_Text = Sprache.Text(583) + ": " + gestandeneListe[l].getMannschaftsratPunkte(false).ToString() + " ";
				this.gestandeneSpielerVisitenkarten[l].m_namensLabel.m_Text = gestandeneListe[l].GetNameGekuerzt(12, false);
				this.gestandeneSpielerVisitenkarten[l].m_Portrait = Spieler_H.getSpielerFoto(gestandeneListe[l], ref this.gestandeneSpielerVisitenkarten[l].realesBild, false);
				this.gestandeneSpielerVisitenkarten[l].m_PositionsLabel.m_Text = Spieler_H.GettxtPosition(gestandeneListe[l].m_HauptPosition, false);
				this.gestandeneSpielerVisitenkarten[l].m_Spieler = gestandeneListe[l];
			}
		}
		List<Spieler> kameradListe = new List<Spieler>();
		kameradListe.Clear();
		for (int m = 0; m < 10; m++)
		{
			kameradListe.Add(tempMannschaft.getMannschaftskamerad(m));
		}
		for (int n = 0; n < 10; n++)
		{
			this.kameradVisitenkarten[n].Reset();
			bool kameradDa = n < kameradListe.Count && kameradListe[n] != null;
			if (kameradDa)
			{
				bool kameradIstNutzer = Game.istNutzerSpieler(kameradListe[n]);
				if (kameradIstNutzer)
				{
					this.kameradVisitenkarten[n].istSpieler = true;
				}
				this.kameradVisitenkarten[n].m_PunkteLabelKurzkarte.m_Text = Sprache.Text(583) + ": " + kameradListe[n].getMannschaftsratPunkte(false).ToString() + " ";
				this.kameradVisitenkarten[n].m_namensLabel.m_Text = kameradListe[n].GetNameGekuerzt(12, false);
				this.kameradVisitenkarten[n].m_Portrait = Spieler_H.getSpielerFoto(kameradListe[n], ref this.kameradVisitenkarten[n].realesBild, false);
				this.kameradVisitenkarten[n].m_PositionsLabel.m_Text = Spieler_H.GettxtPosition(kameradListe[n].m_HauptPosition, false);
				this.kameradVisitenkarten[n].m_Spieler = kameradListe[n];
			}
		}
		List<Spieler> neulingListe = new List<Spieler>();
		neulingListe.Clear();
		// Only 11 newcomers are fetched. The last of the 12 cards is kept for the placeholder set
		// after this loop.
		for (int neulingNr = 0; neulingNr < 11; neulingNr++)
		{
			neulingListe.Add(tempMannschaft.getNeuling(neulingNr));
		}
		for (int kartenNr = 0; kartenNr < 11; kartenNr++)
		{
			this.neulingVisitenkarten[kartenNr].Reset();
			bool neulingDa = kartenNr < neulingListe.Count && neulingListe[kartenNr] != null;
			if (neulingDa)
			{
				bool neulingIstNutzer = Game.istNutzerSpieler(neulingListe[kartenNr]);
				if (neulingIstNutzer)
				{
					this.neulingVisitenkarten[kartenNr].istSpieler = true;
				}
				this.neulingVisitenkarten[kartenNr].m_PunkteLabelKurzkarte.m_Text = Sprache.Text(583) + ": " + neulingListe[kartenNr].getMannschaftsratPunkte(false).ToString() + " ";
				this.neulingVisitenkarten[kartenNr].m_namensLabel.m_Text = neulingListe[kartenNr].GetNameGekuerzt(12, false);
				this.neulingVisitenkarten[kartenNr].m_Portrait = Spieler_H.getSpielerFoto(neulingListe[kartenNr], ref this.neulingVisitenkarten[kartenNr].realesBild, false);
				this.neulingVisitenkarten[kartenNr].m_PositionsLabel.m_Text = Spieler_H.GettxtPosition(neulingListe[kartenNr].m_HauptPosition, false);
				this.neulingVisitenkarten[kartenNr].m_Spieler = neulingListe[kartenNr];
			}
		}
		// The last newcomer card shows "..." with no points, position or portrait.
		this.neulingVisitenkarten[11].Reset();
		this.neulingVisitenkarten[11].m_PunkteLabelKurzkarte.m_Text = "";
		this.neulingVisitenkarten[11].m_namensLabel.m_Text = "...";
		this.neulingVisitenkarten[11].m_Portrait = null;
		this.neulingVisitenkarten[11].m_PositionsLabel.m_Text = "";
	}

	/// <summary>
	/// Rebuilds the squad table for the shown team. It has five columns: position, name, strength,
	/// age and the current user's sympathy, with relative widths 4, 10, 4, 4 and 6. Rows are sorted
	/// by wunschsortierung. At most 100 rows are shown, fewer for a smaller squad. With no team the
	/// row count stays 100 but no rows are added.
	/// </summary>
	private void SetTabelle()
	{
		this.tab.Nullstellen();
		this.tab.m_AnzahlSpalten = 5;
		this.tab.m_SpaltenGroesse[0] = 4;
		this.tab.m_SpaltenArt[0] = 3;
		this.tab.m_SpaltenGroesse[1] = 10;
		this.tab.m_SpaltenArt[1] = 4;
		this.tab.m_SpaltenGroesse[2] = 4;
		this.tab.m_SpaltenArt[2] = 3;
		this.tab.m_SpaltenGroesse[3] = 4;
		this.tab.m_SpaltenArt[3] = 3;
		this.tab.m_SpaltenGroesse[4] = 6;
		this.tab.m_SpaltenArt[4] = 4;
		this.tab.m_PadSteuerungan = false;
		this.tab.m_Pad_makiert = 0;
		this.tab.m_Anzahl = 100;
		this.tab.m_ScrollAnzeigeElemente = 18;
		this.tab.SetScroll(this.tab.m_ScrollAnzeigeElemente);
		this.tab.m_Auswahlbalken_aktiv = false;
		this.tab.m_Ueberschrift[0] = Sprache.Text(64);
		this.tab.m_Ueberschrift[1] = Sprache.Text(589);
		this.tab.m_Ueberschrift[2] = Sprache.Text(27);
		this.tab.m_Ueberschrift[3] = Sprache.Text(26);
		this.tab.m_Ueberschrift[4] = Sprache.Text(596);
		this.tab.m_selektiert = -1;
		this.tab.keinWahlmoeglich = true;
		this.tab.mitRahmen = false;
		this.tab.m_Typ = 0;
		this.tab.m_klickbareSpalte = 1;
		bool hatVerein = this.verein != null;
		if (hatVerein)
		{
			Mannschaft m_mannschaft = this.verein.m_mannschaft;
			// Example: a squad of 23 lowers the row count from 100 to 23, and the loop below then
			// fills exactly 23 rows.
			bool kaderKleiner = m_mannschaft.m_Kader.Count < this.tab.m_Anzahl;
			if (kaderKleiner)
			{
				this.tab.m_Anzahl = m_mannschaft.m_Kader.Count;
			}
			bool hatMannschaft = m_mannschaft != null;
			if (hatMannschaft)
			{
				List<Spieler> sortierterKader = new List<Spieler>();
				for (int i = 0; i < m_mannschaft.m_Kader.Count; i++)
				{
					Spieler spieler = m_mannschaft.m_Kader[i];
					// Called on each player before sorting. Its return value is discarded here.
					spieler.getStaerke();
					sortierterKader.Add(spieler);
				}
				SpielerSortWerte spielerSortWerte = new SpielerSortWerte();
				// The comparer reads its key from a static field, so it must be set just before
				// Sort. The setting is shared by every SpielerSortWerte in use.
				SpielerSortWerte.typ = this.wunschsortierung;
				sortierterKader.Sort(spielerSortWerte);
				bool nachPosition = this.wunschsortierung == SpielerSortWerte.SpielerwerteTyp.Position;
				if (nachPosition)
				{
					// Only the position sort is reversed. The others keep the comparer's own
					// order.
					sortierterKader.Reverse();
				}
				for (int j = 0; j < this.tab.m_Anzahl; j++)
				{
					// Every row gets color status 5. The user's own player is additionally added
					// to the marked rows.
					this.tab.m_ZeilenFarbStatus.Add(5);
					Spieler zeilenSpieler = null;
					bool zeileDa = sortierterKader.Count > j;
					if (zeileDa)
					{
						zeilenSpieler = sortierterKader[j];
						bool spielerDa = zeilenSpieler != null;
						if (spielerDa)
						{
							this.tab.m_Spalten1.Add(AufstellungsText.getFeldPositionAsString(zeilenSpieler.GetPosEnum(), true));
							this.tab.m_Spalten2.Add(zeilenSpieler.GetNameGekuerzt(20, false));
							this.tab.m_Spalten3.Add(zeilenSpieler.getStaerke().ToString());
							this.tab.m_Spalten4.Add(zeilenSpieler.GetAlter().ToString());
							this.tab.m_Spieler.Add(zeilenSpieler);
							// The user's own row leaves the sympathy column empty, as a player has
							// no sympathy value toward the user.
							bool istNutzer = zeilenSpieler.Equals(Game.getcurrentPlayer().m_NutzerSpieler);
							if (istNutzer)
							{
								this.tab.m_marked.Add(j);
								this.tab.m_Spalten5.Add("");
							}
							else
							{
								this.tab.m_Spalten5.Add(zeilenSpieler.getCurrentUserSympathie().ToString());
							}
						}
						else
						{
							// An empty row still adds to all five columns, so the columns keep the
							// same length and line up row by row.
							this.tab.m_Spalten1.Add("");
							this.tab.m_Spalten2.Add("");
							this.tab.m_Spalten3.Add("");
							this.tab.m_Spalten4.Add("");
							this.tab.m_Spalten5.Add("");
						}
					}
					else
					{
						this.tab.m_Spalten1.Add("");
						this.tab.m_Spalten2.Add("");
						this.tab.m_Spalten3.Add("");
						this.tab.m_Spalten4.Add("");
						this.tab.m_Spalten5.Add("");
					}
				}
			}
		}
	}

	/// <summary>
	/// Draws the sort buttons, the table frame and the table. A sort click maps buttons 0 to 3 to
	/// position, strength, age and sympathy and rebuilds the table right away. The empty-list text
	/// appears only when the row count is 0, which happens only for a team with an empty squad.
	/// </summary>
	private void PaintKader()
	{
		GUI.DrawTexture(PositionHolder.NationalDialogPos[47], this.guiToken.WimpelBoxen[3]);
		int geklickt = this.UnterNaviVertiKader.Paint();
		bool sortGeklickt = geklickt >= 0;
		if (sortGeklickt)
		{
			int sortButton = geklickt;
			if (sortButton != 0)
			{
				if (sortButton != 1)
				{
					if (sortButton != 2)
					{
						if (sortButton == 3)
						{
							this.wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Sympathie;
						}
					}
					else
					{
						this.wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Alter;
					}
				}
				else
				{
					this.wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Staerke;
				}
			}
			else
			{
				this.wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Position;
			}
			// The table is rebuilt after a click on any of the buttons, including one that does
			// not change the key.
			this.SetTabelle();
		}
		GUI.DrawTexture(PositionHolder.NationalDialogPos[48], this.guiToken.PCBoxen[1]);
		this.tab.Paint();
		bool tabelleLeer = this.tab.m_Anzahl == 0;
		if (tabelleLeer)
		{
			this.keinEintrag.Paint();
		}
	}

	/// <summary>
	/// Draws three trophy pictures: world cup, continental cup and nations league, with their
	/// headings and values. In tournament mode the ranking heading is skipped, while its blanked
	/// value label is still drawn.
	/// </summary>
	private void PaintUebersicht()
	{
		GUI.DrawTexture(PositionHolder.NationalDialogPos[25], PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.WorldCup, 0));
		GUI.DrawTexture(PositionHolder.NationalDialogPos[26], PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.EuroPokal, 0));
		GUI.DrawTexture(PositionHolder.NationalDialogPos[27], PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.NationsLiga, 0));
		this.pokal1Ueberschriften.Paint();
		this.pokal2Ueberschriften.Paint();
		this.pokal3Ueberschriften.Paint();
		bool keinTurnier = !Game.IstTurnier();
		if (keinTurnier)
		{
			this.pokal4Ueberschriften.Paint();
		}
		this.pokal5Ueberschriften.Paint();
		this.pokal1Werte.Paint();
		this.pokal2Werte.Paint();
		this.pokal3Werte.Paint();
		this.pokal4Werte.Paint();
		this.pokal5Werte.Paint();
	}

	/// <summary>
	/// Draws the menus for the current mode and handles their clicks. In normal mode it shows
	/// continent and nation menus. In tournament mode it shows the league club menu under a
	/// different header. The page switch is always drawn. Each handled click updates the selection
	/// or page fields and rebuilds the whole dialog through SetSchirm.
	/// </summary>
	public void PaintNavi()
	{
		bool keinTurnier = !Game.IstTurnier();
		if (keinTurnier)
		{
			for (int i = 0; i < 2; i++)
			{
				this.Ueber[i].Paint();
			}
			int kontinentGeklickt = this.NaviVertiKontinent.Paint();
			bool kontinentGewaehlt = kontinentGeklickt >= 0;
			if (kontinentGewaehlt)
			{
				this.ButtonSelektiertKontinent = kontinentGeklickt;
				// Changing the continent does not change verein, so the pages keep showing the
				// previous team until a nation is picked. SetSchirm clamps the nation index to the
				// new continent.
				this.SetSchirm();
			}
			int nationGeklickt = this.NaviVertiNation.Paint();
			bool nationGewaehlt = nationGeklickt >= 0;
			if (nationGewaehlt)
			{
				this.ButtonSelektiertNation = nationGeklickt;
				// Picks the nation's national team. It may be null, in which case the pages show
				// their empty defaults.
				this.verein = this.nationen[this.ButtonSelektiertNation].m_Nationalteam;
				this.SetSchirm();
			}
		}
		else
		{
			// The tournament header text is written on every frame before drawing. SetTexte resets
			// it to the normal text on each rebuild.
			this.Ueber[0].m_Text = Sprache.Text(595);
			this.Ueber[0].Paint();
			int vereinGeklickt = this.NaviVertiVereine.Paint();
			bool vereinGewaehlt = vereinGeklickt >= 0;
			if (vereinGewaehlt)
			{
				this.ButtonSelektiertNation = vereinGeklickt;
				this.verein = this.nationenVereine[this.ButtonSelektiertNation];
				this.SetSchirm();
			}
		}
		int seiteGeklickt = this.UnterNaviVerti.Paint();
		bool seiteGewaehlt = seiteGeklickt >= 0;
		if (seiteGewaehlt)
		{
			// The clicked index 0, 1 or 2 becomes the page, and SetSchirm then writes that page's
			// texts.
			this.seite = seiteGeklickt;
			this.SetSchirm();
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
		default:
			return;
		}
	}

	/// <summary>
	/// Called once, when GetInstance first creates the dialog. RePaint is static, so the
	/// subscription keeps no reference to this dialog object.
	/// </summary>
	public void CheckInEvents()
	{
		EventManager.RePaint += RePaint;
	}

	/// <summary>
	/// Removes the same static handler that CheckInEvents adds.
	/// </summary>
	private void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}

	public static void RePaint()
	{
	}
}
