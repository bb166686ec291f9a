/*
 * Builds and paints a cup screen that lists the current user's national cups, relegations and
 * international competitions in three menus, then shows either one matchday's fixtures or one
 * group's standings for the chosen cup. The singleton instance is rebuilt through SetSchirm
 * whenever a menu row, matchday, group or the table toggle changes. SetSchirm first resolves
 * ButtonSelektiert into pPokal and pSpieltag, then sets up the selectors, menus and labels, and
 * finally fills the fixture plan and the standings table. The three lists of activated cups are
 * refilled on each rebuild and feed both the menu labels and the lookup from a menu row back to a
 * cup. Group standings are computed into static lists on Liga_H and read back when the table is
 * filled.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Cup overview dialog: competition menus, the fixtures of one matchday and, during a group stage,
/// one group's standings. ButtonSelektiert encodes the choice as 0-2 national cup, 3 to
/// ErsterIntPokal - 1 relegation, ErsterIntPokal and up international competition.
/// </summary>
public class PCDialog_Eigene_Pokal : PopDialog
{
	/// <summary>
	/// The single dialog returned by GetInstance; Nullstellen clears it so the next GetInstance
	/// call builds a new dialog.
	/// </summary>
	private static PCDialog_Eigene_Pokal instance;
	/// <summary>
	/// Vertical menu of the activated national cups, one row per entry of dienationalenPokale; its
	/// rows are ButtonSelektiert 0 to 2.
	/// </summary>
	public Button_Menue NaviVerti;
	/// <summary>
	/// Scrolling menu of the activated international competitions, one row per entry of
	/// dienIntPokale in the same order.
	/// </summary>
	public Button_Menue NaviEuro;
	/// <summary>
	/// Scrolling menu of the activated relegations, one row per entry of dieRelegationen.
	/// </summary>
	public Button_Menue NaviRel;
	/// <summary>
	/// Shared index over all three menus: national slot, 3 + relegation menu row, or
	/// ErsterIntPokal + international menu row.
	/// </summary>
	public int ButtonSelektiert;
	/// <summary>
	/// First ButtonSelektiert value of the international menu. It lies past every relegation row:
	/// the relegation count is saved as a byte, so rows 3 to 3 + 254.
	/// </summary>
	public const int ErsterIntPokal = 3 + 255;
	/// <summary>
	/// Fixture list for pSpieltag, refilled by SetTabelle and painted while the table toggle is
	/// off.
	/// </summary>
	public SpieltagPlan plan;
	/// <summary>
	/// Matchday being shown; null when the cup has no such matchday, in which case keinEintrag is
	/// painted instead of the plan.
	/// </summary>
	public PokalSpielTag pSpieltag;
	/// <summary>
	/// Matchday selector; its value range is 0 to the number of scheduled matchdays minus one.
	/// </summary>
	public Selectfeld spieltagSel;
	/// <summary>
	/// Zero-based matchday index, so matchday number SelSpieltag + 1 is requested from the cup; a
	/// negative value makes GetSpieltagsAnzeige pick the cup's current matchday.
	/// </summary>
	public int SelSpieltag;
	/// <summary>
	/// Group selector, created only for cups with a group phase and painted only while the table
	/// toggle is on.
	/// </summary>
	public Selectfeld tabelleSel;
	/// <summary>
	/// Zero-based group index used to cut that group's clubs out of the group-phase participants.
	/// </summary>
	public int SelTabelle;
	/// <summary>
	/// Switch between the fixture plan (off) and the group standings (on).
	/// </summary>
	public Toggle TabTog;
	private Kontinent pKontinent;
	private Nation pNation;
	private Pokal pPokal;
	/// <summary>
	/// Set by GetAktiveIntPokale when the continental supercup is an activated row of the
	/// international menu; GetCurrentSpieltagInt uses it to shift the row mapping.
	/// </summary>
	private bool mitSupercup = false;
	/// <summary>
	/// Set by GetAktiveIntPokale when the club world cup is an activated row of the international
	/// menu, which puts it in front of every other row.
	/// </summary>
	private bool mitClubWM = false;
	public Label keinEintrag;
	public Tabelle tab;
	/// <summary>
	/// Headings above the menus: index 0 national, 1 international, 2 relegation; each is painted
	/// only when its menu has rows.
	/// </summary>
	public Label[] Ueber = new Label[3];
	/// <summary>
	/// Refilled by GetAktiveNationalePokale; menu row i of NaviVerti is entry i.
	/// </summary>
	public List<Pokal> dienationalenPokale = new List<Pokal>();
	/// <summary>
	/// Refilled by GetAktiveRelegationen; menu row i of NaviRel is entry i.
	/// </summary>
	public List<Pokal> dieRelegationen = new List<Pokal>();
	/// <summary>
	/// Refilled by GetAktiveIntPokale in menu order: club world cup, supercup, European cups, then
	/// m_VTTests.
	/// </summary>
	public List<Pokal> dienIntPokale = new List<Pokal>();

	public PCDialog_Eigene_Pokal()
	{
		this.TabTog.m_On_Off = false;
	}

	public void Nullstellen()
	{
		PCDialog_Eigene_Pokal.instance = null;
		if (this.plan != null)
		{
			this.plan.Nullstellen();
		}
		if (this.tab != null)
		{
			this.tab.Nullstellen();
		}
	}

	/// <summary>
	/// Returns the singleton, building and subscribing it on the first call; on later calls the
	/// screen is rebuilt and relabelled from the current game state, and every call switches off
	/// the frame elements this dialog does not use.
	/// </summary>
	public static PCDialog_Eigene_Pokal GetInstance()
	{
		if (PCDialog_Eigene_Pokal.instance == null)
		{
			PCDialog_Eigene_Pokal.instance = new PCDialog_Eigene_Pokal();
			PCDialog_Eigene_Pokal.instance.CheckInEvents();
			PCDialog_Eigene_Pokal.instance.SetSchirm();
		}
		else
		{
			PCDialog_Eigene_Pokal.instance.SetSchirm();
			// SetSchirm already ends with SetTexte, so the labels are set twice on this path.
			PCDialog_Eigene_Pokal.instance.SetTexte();
		}
		PCDialog_Eigene_Pokal.instance.mit_Portrait = false;
		PCDialog_Eigene_Pokal.instance.mit_HUD = false;
		PCDialog_Eigene_Pokal.instance.mit_WeiterButton = false;
		PCDialog_Eigene_Pokal.instance.mit_Verein = false;
		PCDialog_Eigene_Pokal.instance.mit_QuickMenue = false;
		PCDialog_Eigene_Pokal.instance.mitIconMenue = false;
		PCDialog_Eigene_Pokal.instance.mit_Logo = false;
		return PCDialog_Eigene_Pokal.instance;
	}

	/// <summary>
	/// Resolves pPokal from ButtonSelektiert, then pSpieltag from SelSpieltag; both are read by
	/// everything SetSchirm does afterwards.
	/// </summary>
	private void GetCurrentSpieltag()
	{
		// Picks the competition from the range ButtonSelektiert falls in. Any value of
		// ErsterIntPokal or more reaches the international branch.
		if (this.ButtonSelektiert < 3)
		{
			this.GetCurrentSpieltagNational();
		}
		else if (this.ButtonSelektiert < PCDialog_Eigene_Pokal.ErsterIntPokal)
		{
			this.GetCurrentSpieltagRelegation();
		}
		else if (this.ButtonSelektiert > 0)
		{
			this.GetCurrentSpieltagInt();
			// An international row that matches no cup resets ButtonSelektiert to 0 and leaves
			// pPokal null, so the first national cup is shown instead.
			if (this.pPokal == null)
			{
				this.GetCurrentSpieltagNational();
			}
		}
		// Runs after pPokal is chosen, because it counts that cup's matchdays.
		this.GetSpieltagsAnzeige();
		if (this.pPokal.m_Aktiviert)
		{
			this.pPokal.GetRundevomSpieltag(this.SelSpieltag + 1);
		}
	}

	/// <summary>
	/// Recomputes the selected group's standings only for an activated cup that has a group phase;
	/// otherwise the Liga_H lists keep their previous contents.
	/// </summary>
	private void GetCurrentTabelle()
	{
		if (this.pPokal == null)
		{
			return;
		}
		if (!this.pPokal.m_Aktiviert)
		{
			return;
		}
		if (this.pPokal.m_Gruppenphase <= 0)
		{
			return;
		}
		this.CalcPokalTabelle(this.SelTabelle);
	}

	/// <summary>
	/// Clamps SelSpieltag and loads the matching matchday. Example: a cup with 6 matchdays and
	/// SelSpieltag 7 falls back to 0 and loads matchday 1.
	/// </summary>
	private void GetSpieltagsAnzeige()
	{
		int spieltageAnzahl = this.pPokal.GetSpieltageAnzahl(this.pPokal.m_Runden);
		if (this.SelSpieltag > spieltageAnzahl - 1)
		{
			this.SelSpieltag = 0;
		}
		if (this.SelSpieltag >= 0)
		{
			this.pSpieltag = this.pPokal.GetSpieltag(this.SelSpieltag + 1);
		}
		else
		{
			// With a negative index the cup's current matchday is shown and SelSpieltag is set
			// from its round number, so later rebuilds keep that matchday.
			this.pSpieltag = this.pPokal.GetCurrentSpieltag();
			if (this.pSpieltag != null)
			{
				this.SelSpieltag = this.pSpieltag.m_Runde - 1;
			}
			else
			{
				// No current matchday leaves pSpieltag null and resets the index to the first
				// matchday.
				this.SelSpieltag = 0;
			}
		}
	}

	private void GetCurrentSpieltagRelegation()
	{
		// Relegation slots start at 3, so ButtonSelektiert 4 reads the second activated relegation.
		int index = this.ButtonSelektiert - 3;
		// The game context comes from the active user; Game.nutzer is indexed from 0 while
		// currentPlayer is used as a 1-based number.
		this.pKontinent = Game.nutzer[Game.currentPlayer - 1].m_Spielkontinent;
		this.pNation = Game.nutzer[Game.currentPlayer - 1].m_Spielnation;
		// Refills dieRelegationen so the index counts only activated relegations, matching the
		// menu rows.
		this.GetAktiveRelegationen();
		// A selection past the activated relegations goes back to the first national cup.
		// pPokal then keeps whatever it held before.
		if (this.dieRelegationen.Count <= index)
		{
			this.ButtonSelektiert = 0;
			return;
		}
		this.pPokal = this.dieRelegationen[index];
	}

	private void GetCurrentSpieltagInt()
	{
		// pKontinent is needed by the index checks below as well as by the next GetAktiveIntPokale
		// call in SetSchirm.
		this.pKontinent = Game.nutzer[Game.currentPlayer - 1].m_Spielkontinent;
		this.pNation = Game.nutzer[Game.currentPlayer - 1].m_Spielnation;
		// The mapping depends on which optional cups come before the European cups in the
		// international menu. mitClubWM and mitSupercup hold the values from the last
		// GetAktiveIntPokale call, and SetSchirm runs that call after this method. With both cups
		// present, ErsterIntPokal is the club world cup and ErsterIntPokal + 1 the supercup. European
		// cup k then sits at ErsterIntPokal + 2 + k, and the slot right after the last European cup
		// is m_VTTests. Example: with 3 European cups, ErsterIntPokal + 5 selects m_VTTests.
		// The index counts only the activated entries of m_Europapokale, as the menu does.
		List<Pokal> aktiveEuropapokale = this.pKontinent.m_Europapokale.FindAll(p => p.m_Aktiviert);
		if (this.mitClubWM && this.mitSupercup)
		{
			if (this.ButtonSelektiert == PCDialog_Eigene_Pokal.ErsterIntPokal)
			{
				this.pPokal = Main.instance.GetSpielewelt().m_ClubWeltmeisterschaft;
				return;
			}
			if (this.ButtonSelektiert == PCDialog_Eigene_Pokal.ErsterIntPokal + 1)
			{
				this.pPokal = this.pKontinent.m_Supercup;
				return;
			}
			int vtTestsIndex = PCDialog_Eigene_Pokal.ErsterIntPokal + 2 + aktiveEuropapokale.Count;
			if (aktiveEuropapokale.Count > this.ButtonSelektiert - (PCDialog_Eigene_Pokal.ErsterIntPokal + 2))
			{
				this.pPokal = aktiveEuropapokale[this.ButtonSelektiert - (PCDialog_Eigene_Pokal.ErsterIntPokal + 2)];
				return;
			}
			if (this.ButtonSelektiert == vtTestsIndex)
			{
				this.pPokal = this.pKontinent.m_VTTests;
				return;
			}
			// A row past m_VTTests resets ButtonSelektiert and clears pPokal, which makes
			// GetCurrentSpieltag fall back to the national cups.
			this.ButtonSelektiert = 0;
			this.pPokal = null;
			return;
		}
		else
		{
			// The mapping in the branches below matches the order GetAktiveIntPokale builds, so
			// the two methods must be changed together.
			if (this.mitClubWM)
			{
				if (this.ButtonSelektiert == PCDialog_Eigene_Pokal.ErsterIntPokal)
				{
					this.pPokal = Main.instance.GetSpielewelt().m_ClubWeltmeisterschaft;
					return;
				}
				// With only one optional cup in front, the European cups start at ErsterIntPokal + 1.
				int vtTestsIndexClubWM = PCDialog_Eigene_Pokal.ErsterIntPokal + 1 + aktiveEuropapokale.Count;
				if (aktiveEuropapokale.Count > this.ButtonSelektiert - (PCDialog_Eigene_Pokal.ErsterIntPokal + 1))
				{
					this.pPokal = aktiveEuropapokale[this.ButtonSelektiert - (PCDialog_Eigene_Pokal.ErsterIntPokal + 1)];
					return;
				}
				if (this.ButtonSelektiert == vtTestsIndexClubWM)
				{
					this.pPokal = this.pKontinent.m_VTTests;
					return;
				}
				this.ButtonSelektiert = 0;
				this.pPokal = null;
				return;
			}
			if (this.mitSupercup)
			{
				if (this.ButtonSelektiert == PCDialog_Eigene_Pokal.ErsterIntPokal)
				{
					this.pPokal = this.pKontinent.m_Supercup;
					return;
				}
				int vtTestsIndexSupercup = PCDialog_Eigene_Pokal.ErsterIntPokal + 1 + aktiveEuropapokale.Count;
				if (aktiveEuropapokale.Count > this.ButtonSelektiert - (PCDialog_Eigene_Pokal.ErsterIntPokal + 1))
				{
					this.pPokal = aktiveEuropapokale[this.ButtonSelektiert - (PCDialog_Eigene_Pokal.ErsterIntPokal + 1)];
					return;
				}
				if (this.ButtonSelektiert == vtTestsIndexSupercup)
				{
					this.pPokal = this.pKontinent.m_VTTests;
					return;
				}
				this.ButtonSelektiert = 0;
				this.pPokal = null;
				return;
			}
			else if (this.ButtonSelektiert >= PCDialog_Eigene_Pokal.ErsterIntPokal)
			{
				// With neither optional cup, the European cups start at ErsterIntPokal.
				int vtTestsIndexOhne = PCDialog_Eigene_Pokal.ErsterIntPokal + aktiveEuropapokale.Count;
				if (aktiveEuropapokale.Count > this.ButtonSelektiert - PCDialog_Eigene_Pokal.ErsterIntPokal)
				{
					this.pPokal = aktiveEuropapokale[this.ButtonSelektiert - PCDialog_Eigene_Pokal.ErsterIntPokal];
					return;
				}
				if (this.ButtonSelektiert == vtTestsIndexOhne)
				{
					this.pPokal = this.pKontinent.m_VTTests;
					return;
				}
				this.ButtonSelektiert = 0;
				this.pPokal = null;
				return;
			}
			return;
		}
	}

	/// <summary>
	/// Loads the user's continent and nation, refills the activated national cups and picks the
	/// entry ButtonSelektiert names.
	/// </summary>
	private void GetCurrentSpieltagNational()
	{
		this.pKontinent = Game.nutzer[Game.currentPlayer - 1].m_Spielkontinent;
		this.pNation = Game.nutzer[Game.currentPlayer - 1].m_Spielnation;
		// ButtonSelektiert must already lie in 0-2. It counts the activated cups, as the menu does.
		this.GetAktiveNationalePokale();
		if (this.dienationalenPokale.Count > this.ButtonSelektiert)
		{
			this.pPokal = this.dienationalenPokale[this.ButtonSelektiert];
		}
		else
		{
			// When fewer cups are activated than the index, the raw slot of m_natPokale is taken.
			// Example: only cups 0 and 2 activated and ButtonSelektiert 2 gives m_natPokale[2]
			// directly.
			this.pPokal = this.pNation.m_natPokale[this.ButtonSelektiert];
		}
	}

	/// <summary>
	/// Sizes both selectors from pPokal, so it must run after GetCurrentSpieltag; the selectors are
	/// created once and only their ranges and values are refreshed.
	/// </summary>
	public void PaintSelektfelder()
	{
		if (this.spieltagSel == null)
		{
			this.spieltagSel = new Selectfeld();
			this.spieltagSel.m_Ebene = 1;
		}
		// One value per scheduled matchday. Example: 5 scheduled matchdays give the range 0 to 4.
		this.spieltagSel.m_TextAnzahl = this.pPokal.GetSpieltageTerminiert(this.pPokal.m_Runden) - 1;
		this.spieltagSel.m_MinWert = 0;
		this.spieltagSel.m_MaxWert = this.spieltagSel.m_TextAnzahl;
		this.spieltagSel.m_DeltaWert = 1;
		this.spieltagSel.m_Intervall = 1;
		this.spieltagSel.m_Pos = PCDialog.GetInstance().Positions[44];
		this.spieltagSel.m_Typ = 3;
		this.spieltagSel.BonusText = Sprache.Text(58);
		this.spieltagSel.m_Fontgr = 18;
		this.spieltagSel.mit_Ueberschrift = false;
		this.spieltagSel.m_Ueberrolllen = true;
		// The shown value is SelSpieltag clamped to the top of the range; an index of 6 with 5
		// matchdays shows 4.
		if (this.SelSpieltag < this.spieltagSel.m_MaxWert)
		{
			this.spieltagSel.m_Wert = this.SelSpieltag;
		}
		else
		{
			this.spieltagSel.m_Wert = this.spieltagSel.m_MaxWert;
		}
		// The group selector shares the same screen position as the matchday selector;
		// PaintTabellenBereich paints only one of them at a time, chosen by the toggle.
		if (this.pPokal.m_Gruppenphase > 0)
		{
			if (this.tabelleSel == null)
			{
				this.tabelleSel = new Selectfeld();
				this.tabelleSel.m_Ebene = 1;
			}
			// One entry per group. Example: 8 groups give values 0 to 7.
			this.tabelleSel.m_TextAnzahl = this.pPokal.m_Gruppenanzahl;
			this.tabelleSel.m_MinWert = 0;
			this.tabelleSel.m_MaxWert = this.tabelleSel.m_TextAnzahl - 1;
			this.tabelleSel.m_DeltaWert = 1;
			this.tabelleSel.m_Intervall = 1;
			this.tabelleSel.m_Pos = PCDialog.GetInstance().Positions[44];
			this.tabelleSel.m_Typ = 3;
			this.tabelleSel.BonusText = Sprache.Text(577) + " ";
			this.tabelleSel.m_Fontgr = 18;
			this.tabelleSel.mit_Ueberschrift = false;
			this.tabelleSel.m_Ueberrolllen = true;
			if (this.SelTabelle < this.tabelleSel.m_MaxWert)
			{
				this.tabelleSel.m_Wert = this.SelTabelle;
				return;
			}
			this.tabelleSel.m_Wert = this.tabelleSel.m_MaxWert;
		}
	}

	/// <summary>
	/// Rebuilds the whole screen. The order matters: the cup and matchday are resolved first, the
	/// toggle exists before its state is read, standings are computed before the table is filled,
	/// and the three activation lists are refilled before SetTexte labels the menu buttons.
	/// </summary>
	public override void SetSchirm()
	{
		this.GetCurrentSpieltag();
		if (this.keinEintrag == null)
		{
			this.keinEintrag = new Label();
		}
		// ConfigToggles creates TabTog if it does not exist yet, so it has to come before the
		// toggle state is read.
		this.ConfigToggles();
		if (this.TabTog.m_On_Off)
		{
			this.GetCurrentTabelle();
		}
		// The plan and table objects are created once and only moved to their screen rectangles on
		// each rebuild.
		if (this.plan == null)
		{
			this.plan = new SpieltagPlan();
		}
		this.plan.m_Pos = new Rect(PCDialog.GetInstance().Positions[41]);
		if (this.tab == null)
		{
			this.tab = new Tabelle();
		}
		this.tab.m_Pos = new Rect(PCDialog.GetInstance().Positions[87]);
		// Message shown in place of the fixtures when no matchday is available.
		this.keinEintrag.m_Pos = PCDialog.GetInstance().Positions[7];
		this.keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
		this.keinEintrag.m_Farbe = Enums.Farbe.schwarz;
		this.keinEintrag.m_Fontgr = 20;
		this.keinEintrag.m_Text = Sprache.Text(571);
		if (this.Ueber[0] == null)
		{
			this.Ueber[0] = new Label();
		}
		this.Ueber[0].m_Pos = PCDialog.GetInstance().Positions[11];
		this.Ueber[0].m_Alligment = TextAnchor.MiddleCenter;
		this.Ueber[0].m_Farbe = Enums.Farbe.weiss;
		this.Ueber[0].m_Fontgr = 18;
		this.Ueber[0].m_BGImage = GUI_Token.instance.LabelBG[0];
		if (this.Ueber[1] == null)
		{
			this.Ueber[1] = new Label();
		}
		this.Ueber[1].m_Pos = PCDialog.GetInstance().Positions[81];
		this.Ueber[1].m_Alligment = TextAnchor.MiddleCenter;
		this.Ueber[1].m_Farbe = Enums.Farbe.weiss;
		this.Ueber[1].m_Fontgr = 18;
		this.Ueber[1].m_BGImage = GUI_Token.instance.LabelBG[0];
		if (this.Ueber[2] == null)
		{
			this.Ueber[2] = new Label();
		}
		this.Ueber[2].m_Pos = PCDialog.GetInstance().Positions[98];
		this.Ueber[2].m_Alligment = TextAnchor.MiddleCenter;
		this.Ueber[2].m_Farbe = Enums.Farbe.weiss;
		this.Ueber[2].m_Fontgr = 18;
		this.Ueber[2].m_BGImage = GUI_Token.instance.LabelBG[0];
		// Needs pPokal from GetCurrentSpieltag above.
		this.PaintSelektfelder();
		// The refill also serves SetTexte, which labels the national buttons from
		// dienationalenPokale.
		int aktiveNationalePokale = this.GetAktiveNationalePokale();
		if (this.NaviVerti == null)
		{
			this.NaviVerti = new Button_Menue(aktiveNationalePokale, false);
			this.NaviVerti.m_Startpos = PCDialog.GetInstance().Positions[90];
			this.NaviVerti.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
			this.NaviVerti.m_ButtonTyp = 25;
			this.NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		}
		// The button count follows the activation count on every rebuild, even though the menu
		// itself is built only once.
		this.NaviVerti.m_AnzahlButtons = aktiveNationalePokale;
		if (aktiveNationalePokale > 0)
		{
			this.NaviVerti.m_Abstand = (int)PCDialog.GetInstance().Positions[90].height;
			this.NaviVerti.m_Abstand += 2;
			this.NaviVerti.m_Fontgr = 18;
			this.NaviVerti.StartB();
			// The national highlight moves only for a national selection; otherwise the menu keeps
			// its previous row and m_Selector hides the highlight.
			if (this.ButtonSelektiert >= 0 && this.ButtonSelektiert < 3)
			{
				this.NaviVerti.m_Sel = this.ButtonSelektiert;
			}
			if (this.NaviVerti.m_Sel < 0)
			{
				this.NaviVerti.m_Sel = 0;
			}
			if (this.ButtonSelektiert >= 3)
			{
				this.NaviVerti.m_Selector = false;
			}
			else
			{
				this.NaviVerti.m_Selector = true;
			}
		}
		// Refills dieRelegationen for the relegation labels in SetTexte.
		int aktiveRelegationen = this.GetAktiveRelegationen();
		if (this.NaviRel == null)
		{
			this.NaviRel = new Button_Menue(aktiveRelegationen, false);
			this.NaviRel.m_Startpos = PCDialog.GetInstance().Positions[96];
			this.NaviRel.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
			this.NaviRel.m_ButtonTyp = 25;
			this.NaviRel.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		}
		this.NaviRel.m_AnzahlButtons = aktiveRelegationen;
		if (aktiveRelegationen > 0)
		{
			this.NaviRel.m_Abstand = (int)PCDialog.GetInstance().Positions[96].height;
			this.NaviRel.m_Abstand += 2;
			this.NaviRel.m_Fontgr = 18;
			// At most five relegation rows are visible at once; more rows scroll.
			this.NaviRel.m_ScrollAnzeigeElemente = 5;
			if (this.NaviRel.m_ScrollAnzeigeElemente >= this.NaviRel.m_AnzahlButtons)
			{
				this.NaviRel.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
			}
			this.NaviRel.StartB();
			// The visible count is set again after StartB, before SetScroll uses it.
			this.NaviRel.m_ScrollAnzeigeElemente = 5;
			this.NaviRel.mitScroll = true;
			this.NaviRel.SetScroll(this.NaviRel.m_ScrollAnzeigeElemente);
			this.NaviRel.m_ScrollPos = PCDialog.GetInstance().Positions[97];
			this.NaviRel.m_Scroll.m_MausradPos = this.NaviRel.m_ScrollPos;
			this.NaviRel.m_Scroll.m_MausradPos.xMin = this.NaviRel.m_Startpos.xMin;
			this.NaviRel.m_ScrollTyp = 2;
			this.NaviRel.m_Scroll.KlickIntervall = 0.5f;
			// The relegation row is ButtonSelektiert - 3. The highlight is limited to the range from
			// 3 to below ErsterIntPokal.
			if (this.ButtonSelektiert >= 3)
			{
				this.NaviRel.m_Sel = this.ButtonSelektiert - 3;
			}
			if (this.NaviRel.m_Sel < 0)
			{
				this.NaviRel.m_Sel = 0;
			}
			if (this.ButtonSelektiert < 3)
			{
				this.NaviRel.m_Selector = false;
			}
			else if (this.ButtonSelektiert >= PCDialog_Eigene_Pokal.ErsterIntPokal)
			{
				this.NaviRel.m_Selector = false;
			}
			else
			{
				this.NaviRel.m_Selector = true;
			}
		}
		// This call also refreshes mitClubWM and mitSupercup, which the next GetCurrentSpieltagInt
		// relies on.
		int aktiveIntPokale = this.GetAktiveIntPokale();
		if (this.NaviEuro == null)
		{
			this.NaviEuro = new Button_Menue(aktiveIntPokale, false);
			this.NaviEuro.m_Startpos = PCDialog.GetInstance().Positions[85];
			this.NaviEuro.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
			this.NaviEuro.m_ButtonTyp = 25;
			this.NaviEuro.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		}
		this.NaviEuro.m_AnzahlButtons = aktiveIntPokale;
		if (aktiveIntPokale > 0)
		{
			this.NaviEuro.m_Abstand = (int)PCDialog.GetInstance().Positions[85].height;
			this.NaviEuro.m_Abstand += 2;
			this.NaviEuro.m_Fontgr = 18;
			this.NaviEuro.m_ScrollAnzeigeElemente = 20;
			// With up to 20 competitions the menu extends to the right edge of Positions[10]; with
			// more it keeps the width of Positions[85].
			if (this.NaviEuro.m_ScrollAnzeigeElemente >= this.NaviEuro.m_AnzahlButtons)
			{
				this.NaviEuro.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
			}
			else
			{
				this.NaviEuro.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[85].xMax;
			}
			this.NaviEuro.StartB();
			this.NaviEuro.m_ScrollAnzeigeElemente = 20;
			this.NaviEuro.mitScroll = true;
			this.NaviEuro.SetScroll(this.NaviEuro.m_ScrollAnzeigeElemente);
			this.NaviEuro.m_ScrollPos = PCDialog.GetInstance().Positions[92];
			this.NaviEuro.m_Scroll.m_MausradPos = this.NaviEuro.m_ScrollPos;
			this.NaviEuro.m_Scroll.m_MausradPos.xMin = this.NaviEuro.m_Startpos.xMin;
			this.NaviEuro.m_Scroll.KlickIntervall = 0.5f;
			this.NaviEuro.m_ScrollTyp = 2;
			// Menu row equals ButtonSelektiert minus ErsterIntPokal, the inverse of the mapping in
			// PaintNaviEuro.
			if (this.ButtonSelektiert >= PCDialog_Eigene_Pokal.ErsterIntPokal)
			{
				this.NaviEuro.m_Sel = this.ButtonSelektiert - PCDialog_Eigene_Pokal.ErsterIntPokal;
			}
			if (this.NaviEuro.m_Sel < 0)
			{
				this.NaviEuro.m_Sel = 0;
			}
			if (this.ButtonSelektiert < PCDialog_Eigene_Pokal.ErsterIntPokal)
			{
				this.NaviEuro.m_Selector = false;
			}
			else
			{
				this.NaviEuro.m_Selector = true;
			}
		}
		// Labels the buttons from the lists just refilled, then fills the fixture plan and the
		// standings table.
		this.SetTexte();
		this.Aufruf();
	}

	/// <summary>
	/// Fills the fixture plan when a matchday exists and the standings table when a cup exists;
	/// SetLigaTabelle adds its own checks for activation and group phase.
	/// </summary>
	public void Aufruf()
	{
		if (this.pSpieltag != null)
		{
			this.SetTabelle();
		}
		if (this.pPokal != null)
		{
			this.SetLigaTabelle();
		}
	}

	/// <summary>
	/// Collects the clubs of one group from the group-phase participants and ranks them through
	/// Liga_H, whose static result lists SetLigaTabelle reads.
	/// </summary>
	private void CalcPokalTabelle(int Gruppe)
	{
		if (this.pPokal == null)
		{
			return;
		}
		if (!this.pPokal.m_Aktiviert)
		{
			return;
		}
		if (this.pPokal.m_Gruppenphase <= 0)
		{
			return;
		}
		// The group phase is a 1-based round number and m_RundenTeilnehmer is indexed from 0, so
		// that round's list must exist.
		if (this.pPokal.m_RundenTeilnehmer.Count <= this.pPokal.m_Gruppenphase - 1)
		{
			return;
		}
		if (this.pPokal.m_RundenTeilnehmer[this.pPokal.m_Gruppenphase - 1] == null)
		{
			return;
		}
		// A group index past the last group is clamped to the last group.
		if (Gruppe >= this.pPokal.m_Gruppenanzahl)
		{
			Gruppe = this.pPokal.m_Gruppenanzahl - 1;
		}
		int start = 0;
		int ende = 4;
		List<Verein> vereine = new List<Verein>();
		vereine.Clear();
		// Groups are consecutive blocks of dVerein. Example: 4 teams per group and Gruppe 2 take
		// indices 8 to 11.
		start = Gruppe * this.pPokal.m_Gruppenmannschaften;
		ende = start + this.pPokal.m_Gruppenmannschaften;
		if (this.pPokal.m_RundenTeilnehmer[this.pPokal.m_Gruppenphase - 1].dVerein.Count > 0)
		{
			for (int i = start; i < ende; i++)
			{
				vereine.Add(this.pPokal.m_RundenTeilnehmer[this.pPokal.m_Gruppenphase - 1].dVerein[i]);
			}
			Liga_H.CalcRangfolge(vereine, true, false, this.pPokal);
		}
	}

	/// <summary>
	/// Fills the seven-column standings table from Liga_H.s_Rangfolge and its parallel lists
	/// s_Spiele, s_TorVerhaeltnis and s_Punkte, all indexed by rank.
	/// </summary>
	private void SetLigaTabelle()
	{
		if (this.pPokal == null)
		{
			return;
		}
		if (!this.pPokal.m_Aktiviert)
		{
			return;
		}
		if (this.pPokal.m_Gruppenphase <= 0)
		{
			return;
		}
		// With the toggle off no new ranking is computed, so the table is filled from whatever
		// Liga_H holds from its last calculation.
		if (this.TabTog.m_On_Off)
		{
			this.CalcPokalTabelle(this.SelTabelle);
		}
		this.tab.Nullstellen();
		this.tab.m_AnzahlSpalten = 7;
		this.tab.m_SpaltenGroesse[0] = 2;
		this.tab.m_SpaltenArt[0] = 1;
		this.tab.m_SpaltenGroesse[1] = 1;
		this.tab.m_SpaltenGroesse[2] = 1;
		this.tab.m_SpaltenGroesse[3] = 12;
		this.tab.m_SpaltenArt[3] = 4;
		this.tab.m_SpaltenGroesse[4] = 2;
		this.tab.m_SpaltenArt[4] = 3;
		this.tab.m_SpaltenGroesse[5] = 2;
		this.tab.m_SpaltenArt[5] = 3;
		this.tab.m_SpaltenGroesse[6] = 2;
		this.tab.m_SpaltenArt[6] = 3;
		this.tab.m_PadSteuerungan = false;
		this.tab.m_Pad_makiert = 0;
		// One row per ranked club.
		this.tab.m_Anzahl = Liga_H.s_Rangfolge.Count;
		this.tab.m_ScrollAnzeigeElemente = 18;
		this.tab.SetScroll(this.tab.m_ScrollAnzeigeElemente);
		this.tab.m_Auswahlbalken_aktiv = false;
		this.tab.m_Ueberschrift[0] = Sprache.Text(579);
		this.tab.m_Ueberschrift[1] = "";
		this.tab.m_Ueberschrift[2] = "";
		this.tab.m_Ueberschrift[3] = Sprache.Text(125);
		this.tab.m_Ueberschrift[4] = Sprache.Text(581);
		this.tab.m_Ueberschrift[5] = Sprache.Text(582);
		this.tab.m_Ueberschrift[6] = Sprache.Text(583);
		this.tab.m_selektiert = -1;
		this.tab.keinWahlmoeglich = true;
		this.tab.mitRahmen = false;
		this.tab.m_Typ = Tabelle.TYP.mitGrafiken;
		// m_SpaltenInhalt is indexed from 0, so index 1 describes m_Spalten2 and index 2 describes
		// m_Spalten3 (the crest number).
		this.tab.m_SpaltenInhalt[1] = Tabelle.Inhalt.Tendenz;
		this.tab.m_SpaltenInhalt[2] = Tabelle.Inhalt.VereinsWappen;
		this.tab.m_Spalten1.Clear();
		this.tab.m_Spalten2.Clear();
		this.tab.m_Spalten3.Clear();
		this.tab.m_Spalten4.Clear();
		this.tab.m_Spalten5.Clear();
		this.tab.m_Spalten6.Clear();
		this.tab.m_Spalten7.Clear();
		for (int i = 0; i < this.tab.m_Anzahl; i++)
		{
			this.tab.m_Spalten1.Add((i + 1).ToString());
			this.tab.m_Spalten2.Add("99");
			this.tab.m_Spalten3.Add(Liga_H.s_Rangfolge[i].m_WappenNr.ToString());
			this.tab.m_Spalten4.Add(Liga_H.s_Rangfolge[i].m_Name);
			// Rows of the user's own clubs are marked.
			if (Liga_H.s_Rangfolge[i].istNutzerVerein())
			{
				this.tab.m_marked.Add(i);
			}
			this.tab.m_Spalten5.Add(Liga_H.s_Spiele[i].ToString());
			this.tab.m_Spalten6.Add(Liga_H.s_TorVerhaeltnis[i].ToString());
			this.tab.m_Spalten7.Add(Liga_H.s_Punkte[i].ToString());
		}
	}

	/// <summary>
	/// Creates the table toggle once and resets its two state texts and position on every rebuild.
	/// </summary>
	private void ConfigToggles()
	{
		if (this.TabTog == null)
		{
			this.TabTog = new Toggle();
		}
		this.TabTog.StatusText[0] = Sprache.Text(58);
		this.TabTog.StatusText[1] = Sprache.Text(584);
		this.TabTog.m_Pos = PCDialog.GetInstance().Positions[86];
	}

	/// <summary>
	/// Collects the activated national cups from the three fixed slots in slot order and returns
	/// how many there are.
	/// </summary>
	public int GetAktiveNationalePokale()
	{
		this.dienationalenPokale.Clear();
		if (this.pNation.m_natPokale[0].m_Aktiviert)
		{
			this.dienationalenPokale.Add(this.pNation.m_natPokale[0]);
		}
		if (this.pNation.m_natPokale[1].m_Aktiviert)
		{
			this.dienationalenPokale.Add(this.pNation.m_natPokale[1]);
		}
		if (this.pNation.m_natPokale[2].m_Aktiviert)
		{
			this.dienationalenPokale.Add(this.pNation.m_natPokale[2]);
		}
		return this.dienationalenPokale.Count;
	}

	/// <summary>
	/// Collects the activated relegations in their original order and returns the count.
	/// </summary>
	public int GetAktiveRelegationen()
	{
		this.dieRelegationen.Clear();
		for (int i = 0; i < this.pNation.m_Relegationen.Count; i++)
		{
			if (this.pNation.m_Relegationen[i].m_Aktiviert)
			{
				this.dieRelegationen.Add(this.pNation.m_Relegationen[i]);
			}
		}
		return this.dieRelegationen.Count;
	}

	/// <summary>
	/// Collects the activated international competitions in menu order and records whether the two
	/// optional cups lead the list; the flags are cleared first so a deactivated cup no longer
	/// shifts the mapping.
	/// </summary>
	public int GetAktiveIntPokale()
	{
		this.dienIntPokale.Clear();
		this.mitSupercup = false;
		this.mitClubWM = false;
		if (Main.instance.GetSpielewelt().m_ClubWeltmeisterschaft.m_Aktiviert)
		{
			this.dienIntPokale.Add(Main.instance.GetSpielewelt().m_ClubWeltmeisterschaft);
			this.mitClubWM = true;
		}
		if (this.pKontinent.m_Supercup.m_Aktiviert)
		{
			this.dienIntPokale.Add(this.pKontinent.m_Supercup);
			this.mitSupercup = true;
		}
		for (int i = 0; i < this.pKontinent.m_Europapokale.Count; i++)
		{
			if (this.pKontinent.m_Europapokale[i].m_Aktiviert)
			{
				this.dienIntPokale.Add(this.pKontinent.m_Europapokale[i]);
			}
		}
		if (this.pKontinent.m_VTTests.m_Aktiviert)
		{
			this.dienIntPokale.Add(this.pKontinent.m_VTTests);
		}
		return this.dienIntPokale.Count;
	}

	/// <summary>
	/// Fills the five-column fixture plan: home name, home crest, result, away crest, away name,
	/// with a date row added wherever the calendar day changes.
	/// </summary>
	private void SetTabelle()
	{
		this.plan.Nullstellen();
		this.plan.m_AnzahlSpalten = 5;
		this.plan.m_SpaltenGroesse[0] = 5;
		this.plan.m_SpaltenArt[0] = 5;
		this.plan.m_SpaltenGroesse[1] = 1;
		this.plan.m_SpaltenArt[1] = 0;
		this.plan.m_SpaltenGroesse[2] = 1;
		this.plan.m_SpaltenArt[2] = 1;
		this.plan.m_SpaltenGroesse[3] = 1;
		this.plan.m_SpaltenArt[3] = 0;
		this.plan.m_SpaltenGroesse[4] = 5;
		this.plan.m_SpaltenArt[4] = 0;
		this.plan.m_Zeilenabstand = 8;
		this.plan.m_PadSteuerungan = false;
		this.plan.m_Pad_makiert = 0;
		// Starts at the number of games and is corrected per row below. Example: 6 games over 2
		// days with one game lacking a home team give 6 + 2 - 1 = 7 rows.
		this.plan.m_Anzahl = this.pSpieltag.m_dSpiele.Count;
		this.plan.m_ScrollAnzeigeElemente = 9;
		this.plan.SetScroll(this.plan.m_ScrollAnzeigeElemente);
		this.plan.m_ScrollScreenPos = new Rect(PCDialog.GetInstance().Positions[43]);
		this.plan.m_Auswahlbalken_aktiv = false;
		this.plan.m_ZeilenUeberschrift[0] = Sprache.Text(58);
		this.plan.m_selektiert = -1;
		this.plan.keinWahlmoeglich = true;
		this.plan.m_Typ = Tabelle.TYP.mitGrafiken;
		this.plan.m_SpaltenInhalt[1] = Tabelle.Inhalt.VereinsWappen;
		this.plan.m_SpaltenInhalt[3] = Tabelle.Inhalt.VereinsWappen;
		int letzterTag = 0;
		// Games are sorted by date first so that a date row is added only when jahresTag grows.
		this.pSpieltag.SortSpieltagDate();
		if (this.pSpieltag == null)
		{
			this.GetCurrentSpieltagInt();
		}
		for (int i = 0; i < this.pSpieltag.m_dSpiele.Count; i++)
		{
			// A new calendar day adds a row with the date in the first column and empty cells
			// elsewhere, and counts it in m_Anzahl.
			if (this.pSpieltag.m_dSpiele[i].jahresTag > letzterTag)
			{
				letzterTag = this.pSpieltag.m_dSpiele[i].jahresTag;
				string getDatumString = Main.instance.GetSpielewelt().weltKalender.Jahrestag[(int)this.pSpieltag.m_dSpiele[i].jahresTag].GetDatumString(true, false);
				this.plan.m_Spalten1.Add("S1O2N" + getDatumString);
				this.plan.m_Spalten2.Add("");
				this.plan.m_Spalten3.Add("");
				this.plan.m_Spalten4.Add("");
				this.plan.m_Spalten5.Add("");
				this.plan.m_Elementmarkiert.Add(false);
				this.plan.m_Anzahl++;
			}
			if (this.pSpieltag.m_dSpiele[i].getHeimMannschaft() == null)
			{
				// A game without a home team is skipped, and m_Anzahl no longer counts it.
				this.plan.m_Anzahl--;
				continue;
			}
			string heimName = this.pSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.m_Name;
			// The round winner is 1 for home and 2 for away; the winner's name is upper-cased only
			// once the game is finished.
			int spielrundenSieger = Spiel_H.GetSpielrundenSieger(this.pSpieltag.m_dSpiele[i]);
			if (spielrundenSieger == 1 && this.pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.fertig)
			{
				heimName = heimName.ToUpper();
			}
			this.plan.m_Spalten1.Add(heimName);
			this.plan.m_Spalten2.Add(this.pSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.m_WappenNr.ToString());
			// Scheduled games show a dash instead of a score.
			if (this.pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.termin || this.pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.grobtermin)
			{
				this.plan.m_Spalten3.Add(" - ");
				this.plan.m_Spalten4.Add(this.pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.m_WappenNr.ToString());
				this.plan.m_Spalten5.Add(this.pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.m_Name);
			}
			else if (this.pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.spielfrei)
			{
				this.plan.m_Spalten3.Add("");
				this.plan.m_Spalten4.Add("");
				this.plan.m_Spalten5.Add(Sprache.Text(578));
			}
			else
			{
				// Extra time or penalties add a second line under the score.
				if (this.pSpieltag.m_dSpiele[i].m_SpielendeEnum == PokalSpiel.SpielEnde.Verlaengerung)
				{
					this.plan.m_Spalten3.Add(this.pSpieltag.m_dSpiele[i].m_HeimTore.ToString() + " : " + this.pSpieltag.m_dSpiele[i].m_AuswTore.ToString() + "\n" + Sprache.Text(337));
				}
				else if (this.pSpieltag.m_dSpiele[i].m_SpielendeEnum == PokalSpiel.SpielEnde.Elfmeterschiessen)
				{
					this.plan.m_Spalten3.Add(this.pSpieltag.m_dSpiele[i].m_HeimTore.ToString() + " : " + this.pSpieltag.m_dSpiele[i].m_AuswTore.ToString() + "\n" + Sprache.Text(338));
				}
				else
				{
					this.plan.m_Spalten3.Add(this.pSpieltag.m_dSpiele[i].m_HeimTore.ToString() + " : " + this.pSpieltag.m_dSpiele[i].m_AuswTore.ToString());
				}
				this.plan.m_Spalten4.Add(this.pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.m_WappenNr.ToString());
				string auswName = this.pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.m_Name;
				if (spielrundenSieger == 2 && this.pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.fertig)
				{
					auswName = auswName.ToUpper();
				}
				this.plan.m_Spalten5.Add(auswName);
			}
			// Fixtures involving one of the user's clubs are highlighted.
			if (this.pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.istNutzerVerein() || this.pSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.istNutzerVerein())
			{
				this.plan.m_Elementmarkiert.Add(true);
			}
			else
			{
				this.plan.m_Elementmarkiert.Add(false);
			}
		}
		// Scrolling is set up again after every row is added, when m_Anzahl holds its final value.
		this.plan.m_ScrollAnzeigeElemente = 9;
		this.plan.SetScroll(this.plan.m_ScrollAnzeigeElemente);
		this.plan.m_ScrollScreenPos = new Rect(PCDialog.GetInstance().Positions[43]);
	}

	/// <summary>
	/// Sets the three menu headings and labels each menu button from the matching activation list.
	/// </summary>
	private void SetTexte()
	{
		this.Ueber[0].m_Text = Sprache.Text(794);
		this.Ueber[1].m_Text = Sprache.Text(1440);
		this.Ueber[2].m_Text = Sprache.Text(587);
		// The buttons are labelled once the menus exist. The label lists and
		// m_AnzahlButtons come from the same counts in SetSchirm.
		if (this.NaviVerti != null && this.NaviEuro != null && this.NaviRel != null)
		{
			for (int i = 0; i < this.NaviVerti.m_AnzahlButtons; i++)
			{
				this.NaviVerti.button[i].m_Text = this.dienationalenPokale[i].m_Name;
				this.NaviVerti.button[i].m_Ebene = 1;
			}
			for (int i = 0; i < this.NaviEuro.m_AnzahlButtons; i++)
			{
				this.NaviEuro.button[i].m_Text = this.dienIntPokale[i].m_Name;
				this.NaviEuro.button[i].m_Ebene = 1;
			}
			for (int i = 0; i < this.NaviRel.m_AnzahlButtons; i++)
			{
				this.NaviRel.button[i].m_Text = this.dieRelegationen[i].m_Name;
				this.NaviRel.button[i].m_Ebene = 1;
			}
		}
	}

	/// <summary>
	/// Paints the empty message, the headings and menus for non-empty menus, then the table area;
	/// the return value is always false.
	/// </summary>
	public override bool Paint()
	{
		if (this.pSpieltag == null)
		{
			this.keinEintrag.Paint();
		}
		if (this.NaviVerti.m_AnzahlButtons > 0)
		{
			this.Ueber[0].Paint();
		}
		if (this.NaviEuro.m_AnzahlButtons > 0)
		{
			this.Ueber[1].Paint();
		}
		if (this.NaviRel.m_AnzahlButtons > 0)
		{
			this.Ueber[2].Paint();
		}
		if (this.NaviVerti.m_AnzahlButtons > 0)
		{
			this.PaintNavi();
		}
		if (this.NaviEuro.m_AnzahlButtons > 0)
		{
			this.PaintNaviEuro();
		}
		if (this.NaviRel.m_AnzahlButtons > 0)
		{
			this.PaintNaviRel();
		}
		this.PaintTabellenBereich();
		return false;
	}

	/// <summary>
	/// Paints the matchday or group selector, the toggle and then either the plan or the table; any
	/// changed choice triggers a full SetSchirm rebuild.
	/// </summary>
	public void PaintTabellenBereich()
	{
		// The matchday selector appears only with more than one scheduled matchday and only while
		// the fixtures are shown.
		if (this.spieltagSel.m_TextAnzahl > 0)
		{
			if (!this.TabTog.m_On_Off)
			{
				if (this.spieltagSel.Paint() != this.SelSpieltag)
				{
					this.SelSpieltag = this.spieltagSel.m_Wert;
					this.SetSchirm();
				}
			}
		}
		else if (this.SelSpieltag != 0)
		{
			this.SelSpieltag = 0;
			this.SetSchirm();
		}
		if (this.tabelleSel != null)
		{
			if (this.pPokal != null && this.SelSpieltag > -1)
			{
				// The toggle is offered only when the selected matchday lies in the group-phase
				// round of an activated cup.
				if ((this.pPokal.m_Aktiviert && this.pPokal.GetRundevomSpieltag(this.SelSpieltag + 1) == this.pPokal.m_Gruppenphase) && this.pPokal.m_Gruppenphase > 0)
				{
					if (this.tabelleSel.m_TextAnzahl > 0 && this.pSpieltag != null)
					{
						if (this.TabTog.PaintPressed())
						{
							this.SetSchirm();
						}
						if (this.TabTog.m_On_Off)
						{
							if (this.tabelleSel.Paint() != this.SelTabelle)
							{
								this.SelTabelle = this.tabelleSel.m_Wert;
								this.SetSchirm();
							}
						}
					}
					else
					{
						this.TabTog.m_On_Off = false;
						if (this.SelTabelle != 0)
						{
							this.SelTabelle = 0;
							this.SetSchirm();
						}
					}
				}
				else
				{
					this.TabTog.m_On_Off = false;
					if (this.SelTabelle != 0)
					{
						this.SelTabelle = 0;
						this.SetSchirm();
					}
				}
			}
			else
			{
				this.TabTog.m_On_Off = false;
			}
		}
		// Nothing is painted here when there is no matchday; Paint then shows keinEintrag instead.
		if (this.pSpieltag != null)
		{
			if (!this.TabTog.m_On_Off)
			{
				if (this.plan != null)
				{
					this.plan.Paint();
				}
			}
			else if (this.tab != null)
			{
				this.tab.Paint();
			}
		}
	}

	/// <summary>
	/// A row index of 0 or more means a click; the national menu takes the highlight and its row is
	/// stored directly as ButtonSelektiert before the screen is rebuilt.
	/// </summary>
	public void PaintNavi()
	{
		int auswahl;
		if ((auswahl = this.NaviVerti.Paint()) >= 0)
		{
			this.NaviVerti.m_Selector = true;
			this.NaviEuro.m_Selector = false;
			this.NaviRel.m_Selector = false;
			this.ButtonSelektiert = auswahl;
			this.KlickEvent(auswahl);
			this.SetSchirm();
		}
	}

	/// <summary>
	/// A clicked relegation row is stored as 3 plus the row, matching GetCurrentSpieltagRelegation.
	/// </summary>
	public void PaintNaviRel()
	{
		int auswahl;
		if ((auswahl = this.NaviRel.Paint()) >= 0)
		{
			this.NaviVerti.m_Selector = false;
			this.NaviEuro.m_Selector = false;
			this.NaviRel.m_Selector = true;
			this.ButtonSelektiert = 3 + auswahl;
			// KlickEvent gets the row within this menu, not ButtonSelektiert.
			this.KlickEvent(auswahl);
			this.SetSchirm();
		}
	}

	/// <summary>
	/// A clicked international row takes the highlight from the other two menus, and the screen is
	/// rebuilt for it.
	/// </summary>
	public void PaintNaviEuro()
	{
		int auswahl;
		if ((auswahl = this.NaviEuro.Paint()) >= 0)
		{
			this.NaviVerti.m_Selector = false;
			this.NaviEuro.m_Selector = true;
			this.NaviRel.m_Selector = false;
			// The international rows map to ButtonSelektiert ErsterIntPokal and above.
			this.ButtonSelektiert = PCDialog_Eigene_Pokal.ErsterIntPokal + auswahl;
			this.KlickEvent(auswahl);
			this.SetSchirm();
		}
	}

	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
		case 0:
		{
			break;
		}
		case 1:
		{
			break;
		}
		}
	}

	/// <summary>
	/// Subscribes the static RePaint handler; GetInstance calls this only when it creates a new
	/// instance.
	/// </summary>
	public void CheckInEvents()
	{
		EventManager.RePaint += RePaint;
	}

	/// <summary>
	/// Removes the handler added by CheckInEvents.
	/// </summary>
	private void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}

	public static void RePaint()
	{
	}
}
