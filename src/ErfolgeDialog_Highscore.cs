/*
 * Shows Steam leaderboard highscores in a dialog: a vertical menu of 49 statistics picks which
 * leaderboard to load, and a two-button horizontal menu picks a tab index that is passed along
 * with the request. A click handled in Paint or PaintNavi stores the new index and calls
 * SetSchirm, which rebuilds every control and starts the async SetTabelle. SetTabelle asks
 * Main.instance.steamStatCommunicator for the chosen stat and hands over fillTabelle as a
 * callback. fillTabelle copies the communicator's highscore list and the player's own rank into
 * the table and a label. The constructor creates no controls, so SetSchirm, which GetInstance
 * runs, has to happen before Paint.
 */
using System;
using System.Collections.Generic;
using Steamworks;
using Steamworks.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A PopDialog subclass kept as one shared instance in the static field instance; all of its state
/// lives in instance fields, so switching statistic or tab only changes two integers and rebuilds
/// the screen from them.
/// </summary>
public class ErfolgeDialog_Highscore : PopDialog
{
	public ErfolgeDialog_Highscore()
	{
	}

	public void Nullstellen()
	{
		TabelleHighscore.Nullstellen();
	}

	/// <summary>
	/// Returns the shared dialog, creating it on first use. The repaint handler is registered only
	/// in the creation branch, so repeated calls do not add it twice. Both branches rebuild layout
	/// and texts, so language or position changes since the last call are picked up.
	/// </summary>
	public static ErfolgeDialog_Highscore GetInstance()
	{
		if (ErfolgeDialog_Highscore.instance == null)
		{
			ErfolgeDialog_Highscore.instance = new ErfolgeDialog_Highscore();
			ErfolgeDialog_Highscore.instance.CheckInEvents();
			ErfolgeDialog_Highscore.instance.SetSchirm();
			ErfolgeDialog_Highscore.instance.SetTexte();
		}
		else
		{
			ErfolgeDialog_Highscore.instance.SetSchirm();
			ErfolgeDialog_Highscore.instance.SetTexte();
		}
		// The display flags below are cleared on every call, after the layout has been rebuilt.
		// The current game world is fetched again each time rather than kept from the first call.
		ErfolgeDialog_Highscore.instance.Aufruf();
		ErfolgeDialog_Highscore.instance.mit_Portrait = false;
		ErfolgeDialog_Highscore.instance.mit_HUD = false;
		ErfolgeDialog_Highscore.instance.mit_WeiterButton = false;
		ErfolgeDialog_Highscore.instance.mit_Verein = false;
		ErfolgeDialog_Highscore.instance.mit_QuickMenue = false;
		ErfolgeDialog_Highscore.instance.mitIconMenue = false;
		ErfolgeDialog_Highscore.instance.mit_Logo = false;
		ErfolgeDialog_Highscore.instance.pWelt = Main.instance.GetSpielewelt();
		return ErfolgeDialog_Highscore.instance;
	}

	public void Aufruf()
	{
	}

	public void PaintSelektfelder()
	{
	}

	/// <summary>
	/// Creates each control only if it is still null and then reapplies its position, colour, font
	/// size and text every time. This lets the same method serve both first setup and a full
	/// refresh after a selection change. It ends by starting the leaderboard request and refreshing
	/// the button captions.
	/// </summary>
	public override void SetSchirm()
	{
		if (this.keinEintrag == null)
		{
			this.keinEintrag = new Label();
		}
		// Placeholder label shown by Paint when the table is empty or still loading. Text 571 is
		// its default; Paint swaps in the loading message while a request runs.
		this.keinEintrag.m_Pos = ErfolgeDialog.Positions[55];
		this.keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
		this.keinEintrag.m_Farbe = Enums.Farbe.schwarz;
		this.keinEintrag.m_Fontgr = 20;
		this.keinEintrag.m_Text = Sprache.Text(571, null);
		if (this.Ueber[0] == null)
		{
			this.Ueber[0] = new Label();
		}
		this.Ueber[0].m_Pos = ErfolgeDialog.Positions[10];
		this.Ueber[0].m_Alligment = TextAnchor.MiddleCenter;
		this.Ueber[0].m_Farbe = Enums.Farbe.weiss;
		this.Ueber[0].m_Fontgr = 18;
		this.Ueber[0].m_BGImage = GUI_Token.instance.LabelBG[1];
		if (this.Ueber[1] == null)
		{
			this.Ueber[1] = new Label();
		}
		this.Ueber[1].m_Pos = ErfolgeDialog.Positions[8];
		this.Ueber[1].m_Alligment = TextAnchor.MiddleCenter;
		this.Ueber[1].m_Farbe = Enums.Farbe.weiss;
		this.Ueber[1].m_Fontgr = 18;
		this.Ueber[1].m_BGImage = GUI_Token.instance.LabelBG[1];
		if (this.Ueber[2] == null)
		{
			this.Ueber[2] = new Label();
		}
		this.Ueber[2].m_Pos = ErfolgeDialog.Positions[9];
		this.Ueber[2].m_Alligment = TextAnchor.MiddleCenter;
		this.Ueber[2].m_Farbe = Enums.Farbe.weiss;
		this.Ueber[2].m_Fontgr = 18;
		this.Ueber[2].m_BGImage = GUI_Token.instance.LabelBG[1];
		if (this.NaviHori == null)
		{
			this.NaviHori = new Button_Menue(2, false);
		}
		// The button spacing is set to the width of the start rectangle, so the two tab buttons
		// sit side by side, each one rectangle wide.
		this.NaviHori.m_Startpos = ErfolgeDialog.Positions[16];
		this.NaviHori.m_Fontgr = 18;
		this.NaviHori.m_Abstand = (int)ErfolgeDialog.Positions[16].width;
		this.NaviHori.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		this.NaviHori.m_ButtonTyp = 60;
		this.NaviHori.StartB();
		// The 49 statistics match the switch cases 0 to 48 in SetTabelle and the button indices 0
		// to 48 in SetTexte. Those three places have to change together, or an index will point at
		// a missing button or pick no leaderboard.
		int anzahlStatistiken = 49;
		if (this.NaviVerti == null)
		{
			// Configured only when the menu is first built; later calls keep the existing object
			// and only update the fields below.
			this.NaviVerti = new Button_Menue(anzahlStatistiken, false);
			this.NaviVerti.m_ScrollAnzeigeElemente = 22;
			this.NaviVerti.m_Startpos = ErfolgeDialog.Positions[7];
			this.NaviVerti.m_Startpos.xMax = (float)((int)ErfolgeDialog.Positions[1].xMax);
			this.NaviVerti.m_ButtonTyp = 60;
			this.NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		}
		// With the values set in this method (22 at creation, 20 on later calls), the check is 22
		// >= 49 or 20 >= 49. Both are false, so the start position becomes Positions[7], the
		// layout meant for a scrolling list.
		if (this.NaviVerti.m_ScrollAnzeigeElemente >= anzahlStatistiken)
		{
			this.NaviVerti.m_Startpos = ErfolgeDialog.Positions[12];
		}
		else
		{
			this.NaviVerti.m_Startpos = ErfolgeDialog.Positions[7];
		}
		this.NaviVerti.m_AnzahlButtons = anzahlStatistiken;
		if (anzahlStatistiken > 0)
		{
			// Button spacing equals the height of one Positions[7] cell, so the buttons stack one
			// row apart. Twenty of them are visible at a time, and the scroll bar is placed at
			// Positions[17].
			this.NaviVerti.m_Abstand = (int)ErfolgeDialog.Positions[7].height;
			this.NaviVerti.m_Fontgr = 18;
			this.NaviVerti.StartB();
			this.NaviVerti.m_ScrollAnzeigeElemente = 20;
			this.NaviVerti.mitScroll = true;
			this.NaviVerti.SetScroll(this.NaviVerti.m_ScrollAnzeigeElemente);
			this.NaviVerti.m_ScrollPos = ErfolgeDialog.Positions[17];
			this.NaviVerti.m_Scroll.m_MausradPos = this.NaviVerti.m_ScrollPos;
			// The mouse-wheel area starts as a copy of the scroll bar rectangle. Its left edge is
			// then moved to the menu's left edge, so the wheel area covers the button column as
			// well.
			this.NaviVerti.m_Scroll.m_MausradPos.xMin = this.NaviVerti.m_Startpos.xMin;
			this.NaviVerti.m_ScrollTyp = 6;
			this.NaviVerti.m_Scroll.KlickIntervall = 2f;
			// Only selections 0 to 7 are copied into the menu's own selection index. For 8 and
			// above, m_Sel keeps its previous value, clamped to at least 0, and the selector
			// highlight is switched off instead. Example: highscoreSelektiert = 12 leaves m_Sel
			// unchanged and sets m_Selector to false.
			if (this.highscoreSelektiert >= 0 && this.highscoreSelektiert < 8)
			{
				this.NaviVerti.m_Sel = this.highscoreSelektiert;
			}
			if (this.NaviVerti.m_Sel < 0)
			{
				this.NaviVerti.m_Sel = 0;
			}
			if (this.highscoreSelektiert >= 8)
			{
				this.NaviVerti.m_Selector = false;
			}
			else
			{
				this.NaviVerti.m_Selector = true;
			}
		}
		if (this.BoxU == null)
		{
			this.BoxU = new Label();
		}
		this.BoxU.m_Pos = ErfolgeDialog.Positions[6];
		this.BoxU.m_Alligment = TextAnchor.MiddleLeft;
		this.BoxU.m_Farbe = Enums.Farbe.schwarz;
		this.BoxU.m_Fontgr = 18;
		if (this.eigenePos == null)
		{
			this.eigenePos = new Label();
		}
		this.eigenePos.m_Pos = ErfolgeDialog.Positions[14];
		this.eigenePos.m_Alligment = TextAnchor.MiddleLeft;
		this.eigenePos.m_Farbe = Enums.Farbe.schwarz;
		this.eigenePos.m_Fontgr = 18;
		if (this.highscoreButton == null)
		{
			this.highscoreButton = new Button();
		}
		this.highscoreButton.m_Ebene = 1;
		this.highscoreButton.m_Typ = 0;
		this.highscoreButton.m_Pos = ErfolgeDialog.Positions[18];
		this.highscoreButton.m_Fontgr = 20;
		this.highscoreButton.m_Text = Sprache.Text(1728, null);
		if (this.TabelleHighscore == null)
		{
			this.TabelleHighscore = new Tabelle();
		}
		// The table gets its own Rect copied from the shared Positions entry, so later changes to
		// m_Pos do not alter the shared layout.
		this.TabelleHighscore.m_Pos = new Rect(ErfolgeDialog.Positions[13]);
		// SetTabelle is async void. SetSchirm continues as soon as SetTabelle reaches its first
		// await, so SetTexte runs before any leaderboard data arrive, and the caller cannot wait
		// for the load to finish.
		this.SetTabelle();
		this.SetTexte();
	}

	/// <summary>
	/// Clears the table, then picks a leaderboard stat name from highscoreSelektiert and awaits the
	/// communicator's request for it. The code after each await sets the header text for the value
	/// column. The column layout after the switch is also applied only once the awaited call
	/// completes. For an index outside 0 to 48 no request is made, the value header is left unset,
	/// and the layout is applied immediately.
	/// </summary>
	private async void SetTabelle()
	{
		Debug.Log("Set Tabelle für Steam Stats");
		this.TabelleHighscore.Nullstellen();
		// The no-clip flag is set before the request starts, so it already applies while the table
		// is being refilled.
		this.TabelleHighscore.m_HighsocreTabelleNoClip = true;
		// The case index is the vertical menu button index, so case n must request the statistic
		// whose caption SetTexte puts on button n.
		switch (this.highscoreSelektiert)
		{
		case 0:
			// Each request passes the stat name, the current tab index SelTabelle, and
			// fillTabelle, which the communicator invokes to deliver the rows. The value-column
			// header is written only after the await returns.
			await Main.instance.steamStatCommunicator.GetScoresAsync("LigaToreGesamt", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = Sprache.Text(741, null);
			break;
		case 1:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Meisterschaften", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(808, null), 15, false);
			break;
		case 2:
			await Main.instance.steamStatCommunicator.GetScoresAsync("TorKoenig", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(811, null), 15, false);
			break;
		case 3:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Konto", SelTabelle, new System.Action(fillTabelle));
			// The currency sign is appended before the text is passed through KuerzenmitLeer with
			// the 15-character limit used for every value header, so the sign counts toward that
			// limit.
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(2130, null) + " €", 15, false);
			break;
		case 4:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Pokale", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(794, null), 15, false);
			break;
		case 5:
			await Main.instance.steamStatCommunicator.GetScoresAsync("SpielerdesJahres", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(812, null), 15, false);
			break;
		case 6:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Euromeister", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(138, null), 15, false);
			break;
		case 7:
			await Main.instance.steamStatCommunicator.GetScoresAsync("GoldenerSchuh", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(818, null), 15, false);
			break;
		case 8:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Weltmeister", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(606, null), 15, false);
			break;
		case 9:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Saisontore", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1736, null), 15, false);
			break;
		case 10:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Weltfussballer", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(815, null), 15, false);
			break;
		case 11:
			await Main.instance.steamStatCommunicator.GetScoresAsync("EUFussballdesJahres", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1726, null), 15, false);
			break;
		case 12:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Allstar", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(813, null), 15, false);
			break;
		case 13:
			await Main.instance.steamStatCommunicator.GetScoresAsync("WeltAllstar", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(817, null), 15, false);
			break;
		case 14:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Europapokal", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(876, null), 15, false);
			break;
		case 15:
			await Main.instance.steamStatCommunicator.GetScoresAsync("SpielerdesSpieles", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(797, null), 15, false);
			break;
		case 16:
			await Main.instance.steamStatCommunicator.GetScoresAsync("ChampLeague", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1568, null), 15, false);
			break;
		case 17:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Ballondor", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(816, null), 15, false);
			break;
		case 18:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Wohltaetig1", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(820, null), 15, false);
			break;
		case 19:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Wohltaetig2", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(821, null), 15, false);
			break;
		case 20:
			await Main.instance.steamStatCommunicator.GetScoresAsync("gelbeKarteGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(793, null), 15, false);
			break;
		case 21:
			await Main.instance.steamStatCommunicator.GetScoresAsync("gelbrotKarteGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(791, null), 15, false);
			break;
		case 22:
			await Main.instance.steamStatCommunicator.GetScoresAsync("rotKarteGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(792, null), 15, false);
			break;
		case 23:
			await Main.instance.steamStatCommunicator.GetScoresAsync("aktImmobilien", SelTabelle, new System.Action(fillTabelle));
			// This header comes from Sprache.Text2 instead of Sprache.Text, the same source
			// SetTexte uses for button 23.
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text2(40, null), 15, false);
			break;
		case 24:
			await Main.instance.steamStatCommunicator.GetScoresAsync("aktienWert", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1737, null), 15, false);
			break;
		case 25:
			await Main.instance.steamStatCommunicator.GetScoresAsync("AutoWert", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1738, null), 15, false);
			break;
		case 26:
			await Main.instance.steamStatCommunicator.GetScoresAsync("FollowerTSD", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1739, null), 15, false);
			break;
		case 27:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Stationen", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1740, null), 15, false);
			break;
		case 28:
			await Main.instance.steamStatCommunicator.GetScoresAsync("JahreVerein", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(642, null), 15, false);
			break;
		case 29:
			await Main.instance.steamStatCommunicator.GetScoresAsync("LP_AnzahlKinder", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1741, null), 15, false);
			break;
		case 30:
			await Main.instance.steamStatCommunicator.GetScoresAsync("gesamtKrankheitstage", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1742, null), 15, false);
			break;
		case 31:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Toranzahl", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1743, null), 15, false);
			break;
		case 32:
			await Main.instance.steamStatCommunicator.GetScoresAsync("Punkte", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1214, null), 15, false);
			break;
		case 33:
			await Main.instance.steamStatCommunicator.GetScoresAsync("LaenderspieleGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(495, null), 15, false);
			break;
		case 34:
			await Main.instance.steamStatCommunicator.GetScoresAsync("ChancenGesamt", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(799, null), 15, false);
			break;
		case 35:
			await Main.instance.steamStatCommunicator.GetScoresAsync("EinsaetzeGesamt", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(798, null), 15, false);
			break;
		case 36:
			await Main.instance.steamStatCommunicator.GetScoresAsync("EinsaetzePokalGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1744, null), 15, false);
			break;
		case 37:
			await Main.instance.steamStatCommunicator.GetScoresAsync("EinsaetzeEUGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1745, null), 15, false);
			break;
		case 38:
			await Main.instance.steamStatCommunicator.GetScoresAsync("SaisonAssistsGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1746, null), 15, false);
			break;
		case 39:
			await Main.instance.steamStatCommunicator.GetScoresAsync("PokalAssistsGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1747, null), 15, false);
			break;
		case 40:
			await Main.instance.steamStatCommunicator.GetScoresAsync("LigaAssistsGesamt", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1748, null), 15, false);
			break;
		case 41:
			await Main.instance.steamStatCommunicator.GetScoresAsync("LigaPokalAssistsGesamtGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1749, null), 15, false);
			break;
		case 42:
			await Main.instance.steamStatCommunicator.GetScoresAsync("LaenderspielAssistsGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1750, null), 15, false);
			break;
		case 43:
			await Main.instance.steamStatCommunicator.GetScoresAsync("ElferGesamt", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(757, null), 15, false);
			break;
		case 44:
			await Main.instance.steamStatCommunicator.GetScoresAsync("ElferToreGesamt", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(758, null), 15, false);
			break;
		case 45:
			await Main.instance.steamStatCommunicator.GetScoresAsync("LaenderspielToreGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1751, null), 15, false);
			break;
		case 46:
			await Main.instance.steamStatCommunicator.GetScoresAsync("PokaltoreGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1752, null), 15, false);
			break;
		case 47:
			await Main.instance.steamStatCommunicator.GetScoresAsync("LigaPokaltoreGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1753, null), 15, false);
			break;
		case 48:
			await Main.instance.steamStatCommunicator.GetScoresAsync("EuropapokalToreGes", SelTabelle, new System.Action(fillTabelle));
			this.TabelleHighscore.m_Ueberschrift[2] = StringHelper.KuerzenmitLeer(Sprache.Text(1754, null), 15, false);
			break;
		}
		// Three columns: rank, player name and value. These line up with the lists m_Spalten1,
		// m_Spalten2 and m_Spalten3 that fillTabelle fills. Column sizes are 1, 7 and 2.
		this.TabelleHighscore.m_AnzahlSpalten = 3;
		this.TabelleHighscore.m_SpaltenGroesse[0] = 1;
		this.TabelleHighscore.m_SpaltenArt[0] = 1;
		this.TabelleHighscore.m_SpaltenGroesse[1] = 7;
		this.TabelleHighscore.m_SpaltenArt[1] = 4;
		this.TabelleHighscore.m_SpaltenGroesse[2] = 2;
		this.TabelleHighscore.m_SpaltenArt[2] = 3;
		this.TabelleHighscore.m_PadSteuerungan = false;
		this.TabelleHighscore.m_Pad_makiert = 0;
		this.TabelleHighscore.m_ScrollAnzeigeElemente = 20;
		// No selection bar, pad control or pre-selected row: the table is display-only, and the -1
		// selection together with keinWahlmoeglich keeps any row from being picked.
		this.TabelleHighscore.m_Auswahlbalken_aktiv = false;
		// The rank and name headers are set on every load, after the value header chosen in the
		// switch above.
		this.TabelleHighscore.m_Ueberschrift[0] = Sprache.Text(579, null);
		this.TabelleHighscore.m_Ueberschrift[1] = Sprache.Text(589, null);
		this.TabelleHighscore.m_selektiert = -1;
		this.TabelleHighscore.keinWahlmoeglich = true;
		this.TabelleHighscore.mitRahmen = false;
		this.TabelleHighscore.m_Typ = 0;
	}

	/// <summary>
	/// Callback given to GetScoresAsync. It reads the communicator's current highscore list, which
	/// is keyed by an integer printed as the rank and holds a name and a score for each entry, and
	/// appends one table row per entry. It also sets the own-rank label and finally configures
	/// scrolling for the row count. It appends without clearing, and relies on SetTabelle having
	/// cleared the table first.
	/// </summary>
	private void fillTabelle()
	{
		Dictionary<int, ValueTuple<string, int>> highscoreliste = Main.instance.steamStatCommunicator.getHighscoreliste();
		this.TabelleHighscore.m_Anzahl = highscoreliste.Count;
		// Short lists are shown in full without a scroll bar; otherwise 20 rows are visible and
		// scrolling is on. Example: 12 entries give 12 visible rows and no scroll. 25 entries give
		// 20 visible rows with scroll. 18 or 19 entries also take the scrolling branch, with 20
		// visible rows.
		if (this.TabelleHighscore.m_Anzahl < 18)
		{
			this.TabelleHighscore.m_ScrollAnzeigeElemente = this.TabelleHighscore.m_Anzahl;
			this.TabelleHighscore.m_Scrollan = false;
		}
		else
		{
			this.TabelleHighscore.m_ScrollAnzeigeElemente = 20;
			this.TabelleHighscore.m_Scrollan = true;
		}
		bool ersteZeile = true;
		foreach (KeyValuePair<int, ValueTuple<string, int>> keyValuePair in highscoreliste)
		{
			this.TabelleHighscore.m_Spalten1.Add(keyValuePair.Key.ToString());
			// Only the first enumerated row gets colour status 1; every later row gets 5, so the
			// first entry is highlighted.
			if (ersteZeile)
			{
				ersteZeile = false;
				this.TabelleHighscore.m_ZeilenFarbStatus.Add(1);
			}
			else
			{
				this.TabelleHighscore.m_ZeilenFarbStatus.Add(5);
			}
			// The name goes into column two and the integer score, converted to text, into column
			// three.
			this.TabelleHighscore.m_Spalten2.Add(keyValuePair.Value.Item1);
			List<string> spalten = this.TabelleHighscore.m_Spalten3;
			string str = "";
			ValueTuple<string, int> value = keyValuePair.Value;
			spalten.Add(str + value.Item2.ToString());
		}
		// The own rank and points come from the communicator as they stand when this callback
		// runs.
		int eigenerPlatz = Main.instance.steamStatCommunicator.getEigenerPlatz();
		int eigenePunkte = Main.instance.steamStatCommunicator.getEigenePunkte();
		// A rank of 0 is treated as the player having no entry, and the label shows "-" instead of
		// rank and points.
		if (eigenerPlatz != 0)
		{
			this.eigenePos.m_Text = Sprache.Text(1729, null) + ": " + eigenerPlatz.ToString() + " " + Sprache.Text(1730, null) + ": " + eigenePunkte;
		}
		else
		{
			this.eigenePos.m_Text = "-";
		}
		// Scrolling is set up last, using the visible-row count chosen above, after all rows have
		// been added.
		this.TabelleHighscore.SetScroll(this.TabelleHighscore.m_ScrollAnzeigeElemente);
	}

	/// <summary>
	/// Writes all localised captions: the title and header label, the 49 statistic buttons and the
	/// two tab buttons. Button captions go through KuerzenmitLeer with a limit of 23. NaviVerti
	/// must already hold at least 49 buttons, which SetSchirm provides before calling this.
	/// </summary>
	private void SetTexte()
	{
		this.BoxU.m_Text = Sprache.Text(1719, null);
		this.Ueber[0].m_Text = Sprache.Text(1719, null);
		this.NaviVerti.button[0].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1735, null), 23, false);
		this.NaviVerti.button[1].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(808, null), 23, false);
		this.NaviVerti.button[2].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(811, null), 23, false);
		this.NaviVerti.button[3].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(171, null), 23, false);
		this.NaviVerti.button[4].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(794, null), 23, false);
		this.NaviVerti.button[5].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(812, null), 23, false);
		this.NaviVerti.button[6].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(138, null), 23, false);
		this.NaviVerti.button[7].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(818, null), 23, false);
		this.NaviVerti.button[8].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(606, null), 23, false);
		this.NaviVerti.button[9].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1736, null), 23, false);
		this.NaviVerti.button[10].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(815, null), 23, false);
		this.NaviVerti.button[11].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1726, null), 23, false);
		this.NaviVerti.button[12].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(813, null), 23, false);
		this.NaviVerti.button[13].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(817, null), 23, false);
		this.NaviVerti.button[14].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(810, null), 23, false);
		this.NaviVerti.button[15].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(797, null), 23, false);
		this.NaviVerti.button[16].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1568, null), 23, false);
		this.NaviVerti.button[17].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(816, null), 23, false);
		this.NaviVerti.button[18].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(820, null), 23, false);
		this.NaviVerti.button[19].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(821, null), 23, false);
		this.NaviVerti.button[20].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(793, null), 23, false);
		this.NaviVerti.button[21].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(791, null), 23, false);
		this.NaviVerti.button[22].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(792, null), 23, false);
		this.NaviVerti.button[23].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text2(40, null), 23, false);
		this.NaviVerti.button[24].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1737, null), 23, false);
		this.NaviVerti.button[25].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1738, null), 23, false);
		this.NaviVerti.button[26].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1739, null), 23, false);
		this.NaviVerti.button[27].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1740, null), 23, false);
		this.NaviVerti.button[28].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(642, null), 23, false);
		this.NaviVerti.button[29].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1741, null), 23, false);
		this.NaviVerti.button[30].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1742, null), 23, false);
		this.NaviVerti.button[31].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1743, null), 23, false);
		this.NaviVerti.button[32].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1214, null), 23, false);
		this.NaviVerti.button[33].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(495, null), 23, false);
		this.NaviVerti.button[34].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(799, null), 23, false);
		this.NaviVerti.button[35].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(798, null), 23, false);
		this.NaviVerti.button[36].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1744, null), 23, false);
		this.NaviVerti.button[37].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1745, null), 23, false);
		this.NaviVerti.button[38].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1746, null), 23, false);
		this.NaviVerti.button[39].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1747, null), 23, false);
		this.NaviVerti.button[40].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1748, null), 23, false);
		this.NaviVerti.button[41].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1749, null), 23, false);
		this.NaviVerti.button[42].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1750, null), 23, false);
		this.NaviVerti.button[43].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(757, null), 23, false);
		this.NaviVerti.button[44].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(758, null), 23, false);
		this.NaviVerti.button[45].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1751, null), 23, false);
		this.NaviVerti.button[46].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1752, null), 23, false);
		this.NaviVerti.button[47].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1753, null), 23, false);
		this.NaviVerti.button[48].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1754, null), 23, false);
		// Every statistic button and both tab buttons get layer 1, the same layer given to the
		// highscore button in SetSchirm.
		for (int i = 0; i < 49; i++)
		{
			this.NaviVerti.button[i].m_Ebene = 1;
		}
		this.NaviHori.button[0].m_Text = Sprache.Text(1734, null);
		this.NaviHori.button[0].m_Ebene = 1;
		this.NaviHori.button[1].m_Text = Sprache.Text(1733, null);
		this.NaviHori.button[1].m_Ebene = 1;
	}

	/// <summary>
	/// Draws one frame and handles clicks in the same pass. While the communicator reports loading,
	/// or while the table has no rows, the placeholder label replaces the table. Loading takes
	/// precedence, so the loading text appears even if rows are present. Always returns false.
	/// </summary>
	public override bool Paint()
	{
		this.BoxU.Paint();
		// Draws the background box texture after the title label and before the menus, so the
		// menus and labels painted next appear over it.
		GUI.DrawTexture(ErfolgeDialog.Positions[15], this.guiToken.PCBoxen[1]);
		if (this.NaviVerti.m_AnzahlButtons > 0)
		{
			this.Ueber[0].Paint();
		}
		if (this.NaviVerti.m_AnzahlButtons > 0)
		{
			this.PaintNavi();
		}
		this.eigenePos.Paint();
		// Example: while a request runs, leaderboardIsLoading is true, so the label shows texts
		// 1731 and 1732 on two lines. After loading with zero rows, it falls back to text 571.
		if (this.TabelleHighscore.m_Anzahl == 0 || Main.instance.steamStatCommunicator.leaderboardIsLoading)
		{
			if (Main.instance.steamStatCommunicator.leaderboardIsLoading)
			{
				this.keinEintrag.m_Text = Sprache.Text(1731, null) + "\n" + Sprache.Text(1732, null);
			}
			else
			{
				this.keinEintrag.m_Text = Sprache.Text(571, null);
			}
			this.keinEintrag.Paint();
		}
		else
		{
			this.TabelleHighscore.Paint();
		}
		// The horizontal menu's Paint returns -1 when nothing was clicked. Clicking the tab that
		// is already selected is ignored. A different tab stores the new index and calls
		// SetSchirm, which starts a new request for the current statistic on that tab.
		int auswahl = this.NaviHori.Paint();
		if (auswahl != -1 && auswahl != this.SelTabelle)
		{
			this.NaviHori.m_Selector = true;
			this.SelTabelle = auswahl;
			this.Aufruf();
			this.SetSchirm();
		}
		// The highscore button's Paint returns true on a click, which is routed through KlickEvent
		// with index 0.
		if (this.highscoreButton.Paint())
		{
			this.KlickEvent(0);
		}
		return false;
	}

	/// <summary>
	/// The vertical menu is neither drawn nor read while a leaderboard is loading, so no second
	/// request can start until the current one has finished. A new index is taken only if it is
	/// valid (0 or more) and differs from the current one, and it then triggers a full SetSchirm
	/// rebuild and a new request.
	/// </summary>
	public void PaintNavi()
	{
		if (!Main.instance.steamStatCommunicator.leaderboardIsLoading)
		{
			int auswahl = this.NaviVerti.Paint();
			if (auswahl >= 0 && this.highscoreSelektiert != auswahl)
			{
				this.NaviVerti.m_Selector = true;
				this.highscoreSelektiert = auswahl;
				this.Aufruf();
				this.SetSchirm();
			}
		}
	}

	/// <summary>
	/// Index 0 opens the platform's community page for the game in the system browser through
	/// Application.OpenURL; any other index does nothing.
	/// </summary>
	public override void KlickEvent(int welches)
	{
		if (welches == 0)
		{
			Application.OpenURL("https://steamcommunity.com/games/STEAM_APP_ID");
		}
	}

	/// <summary>
	/// Adds the static RePaint handler to EventManager.RePaint. GetInstance calls this only when it
	/// creates the instance.
	/// </summary>
	public void CheckInEvents()
	{
		EventManager.RePaint += new EventManager.RePaintDel(ErfolgeDialog_Highscore.RePaint);
	}

	/// <summary>
	/// Removes the handler added by CheckInEvents. It builds a new delegate for the same static
	/// method, which C# delegate removal matches by target and method.
	/// </summary>
	private void CheckOutEvents()
	{
		EventManager.RePaint -= new EventManager.RePaintDel(ErfolgeDialog_Highscore.RePaint);
	}

	public static void RePaint()
	{
	}

	/// <summary>
	/// The single shared dialog, created lazily by GetInstance.
	/// </summary>
	private static ErfolgeDialog_Highscore instance;

	/// <summary>
	/// Menu with one button per statistic; its button index is the case index used in SetTabelle.
	/// </summary>
	public Button_Menue NaviVerti;

	/// <summary>
	/// Two-button tab menu; its selection is stored in SelTabelle.
	/// </summary>
	public Button_Menue NaviHori;

	/// <summary>
	/// Index 0 to 48 of the selected statistic. It picks the stat name in SetTabelle and is
	/// compared against new clicks in PaintNavi.
	/// </summary>
	public int highscoreSelektiert;

	/// <summary>
	/// Tab index from the horizontal menu. It is passed unchanged to every GetScoresAsync call, and
	/// Paint compares new clicks against it.
	/// </summary>
	private int SelTabelle;

	/// <summary>
	/// Three header labels positioned in SetSchirm; index 0 gets text in SetTexte and is painted in
	/// Paint.
	/// </summary>
	public Label[] Ueber = new Label[3];

	private Welt pWelt;

	/// <summary>
	/// Display-only table refilled on every SetTabelle run and written row by row in fillTabelle.
	/// </summary>
	private Tabelle TabelleHighscore;

	/// <summary>
	/// Shows the player's own rank and points, or "-" when the communicator reports rank 0.
	/// </summary>
	private Label eigenePos;

	public Label keinEintrag;

	/// <summary>
	/// Title label, drawn first in Paint.
	/// </summary>
	public Label BoxU;

	/// <summary>
	/// Button drawn in Paint; a click calls KlickEvent(0).
	/// </summary>
	private Button highscoreButton;
}
