/*
 * Runs the partner screen of the family dialog for the current player, drawn with Unity's
 * immediate-mode GUI. It shows relationship status, partner happiness or ex-wife alimony, a
 * scrolling menu of relationship actions, a partner-time slider, and popups for marriage and
 * divorce. GetInstance keeps one shared dialog; Paint calls SetSchirm on every call, which reloads
 * the player through Aufruf, re-lays out the widgets and refreshes the texts. Clicks go to
 * KlickEvent, which moves privatLeben.LP_verheiratet from 0 to 1 to 2 and, through the marriage
 * popup or negotiation, to 3. The flags hochzeitsPopupAnzeigen, scheidungsPopupAnzeigen and
 * hochzeitsVerhandlungAnzeigen, together with FamilieDialog.geblocked, decide what Paint draws.
 */
using Enums;
using System.Collections.Generic;
using UnityEngine;

public class FamilieDialog_Partner : PopDialog
{
	/// <summary>
	/// Shared dialog created by GetInstance; Nullstellen clears it so the next GetInstance builds a
	/// new one.
	/// </summary>
	private static FamilieDialog_Partner instance;

	public Label BoxU;

	/// <summary>
	/// Index of the action-menu entry last clicked; KlickEvent(5) uses it to index
	/// NutzerAktionen.instance.m_Aktionen_currentBeziehung.
	/// </summary>
	public int ButtonSelektiert;

	public Button BeziehungsButton;

	public Button TrennungsButton;

	public Button testFreundinWechselButton;

	public Button UnterhaltButton;

	/// <summary>
	/// When true, Paint shows ex-wife alimony instead of partner happiness; Aufruf forces it back
	/// to false once no ex-wives remain.
	/// </summary>
	public bool UnterhaltSeite;

	private Label StatusInfo;

	private Label freundinInfo;

	private Label exfrauInfo;

	/// <summary>
	/// Player whose relationship is shown; Aufruf reassigns it on every SetSchirm, and SetTexte
	/// dereferences it, so SetSchirm must run before SetTexte.
	/// </summary>
	private Nutzer pNutzer;

	/// <summary>
	/// Set by KlickEvent(2) while the status is 2; Paint shows the marriage popup while it is true.
	/// </summary>
	public bool hochzeitsPopupAnzeigen = false;

	/// <summary>
	/// Set when the marriage popup starts a negotiation; while true, Paint draws only the
	/// negotiation screen and returns early.
	/// </summary>
	private bool hochzeitsVerhandlungAnzeigen = false;

	private MultibuttonPopup hochzeitsPopup;

	private EheVerhandlungsSchirm eheVerhandlungsSchirm;

	/// <summary>
	/// Set by KlickEvent(4); Paint shows the divorce popup while it is true.
	/// </summary>
	private bool scheidungsPopupAnzeigen = false;

	private MultibuttonPopup scheidungsPopup;

	private Label frauGlueckCaption;

	private Label frauGlueckValue;

	private Label schwangerschaftsLabel;

	/// <summary>
	/// Drives LP_partnerzeit; InitSlider reloads it from that value on every SetSchirm, and Paint
	/// writes the dragged value back.
	/// </summary>
	private SlotSlider partnerZeitSlider;

	private Label lebenshaltungUeberschriftLabel;

	public AktionButton_Menue NaviAktionen;

	/// <summary>
	/// Two effect indicators: index 0 carries Text2(9) and index 1 carries Text(1543);
	/// SetPartnerzeitText gives them opposite tendencies.
	/// </summary>
	public List<Wirkungsfeld> WFeld = new List<Wirkungsfeld>();

	/// <summary>
	/// Static: while true, PaintAktionen draws the action result dialog instead of the action menu;
	/// KlickEvent(5) sets it after a successful action.
	/// </summary>
	public static bool PopUpSichtbar;

	private FamilieDialog_Aktion dAktion;

	private Label RechteUeber;

	/// <summary>
	/// Clears the page flags and drops the shared instance, so the next GetInstance starts from a
	/// freshly built dialog.
	/// </summary>
	public void Nullstellen()
	{
		UnterhaltSeite = false;
		hochzeitsPopupAnzeigen = false;
		PopUpSichtbar = false;
		instance = null;
	}

	/// <summary>
	/// Dropping the menu makes SetNaviAkt build a new one, which picks up a changed number of
	/// available actions.
	/// </summary>
	public void UpdateNaviAkt()
	{
		NaviAktionen = null;
		SetNaviAkt();
	}

	/// <summary>
	/// Builds the action menu once, then reapplies its layout on every call. Row spacing is the
	/// height of Positions[127] plus 2; a height of 40 gives 42. The mouse-wheel area takes its
	/// vertical extent from the scroll rectangle and its horizontal extent from the start
	/// rectangle, widened by 40 on the right.
	/// </summary>
	private void SetNaviAkt()
	{
		if (NaviAktionen == null)
		{
			NaviAktionen = new AktionButton_Menue(NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Aktionskategorien.Beziehung, true));
			NaviAktionen.m_ButtonTyp = 2;
			NaviAktionen.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		}
		NaviAktionen.m_Startpos = FamilieDialog.Positions[127];
		NaviAktionen.AnzahlButtons = NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Aktionskategorien.Beziehung, true);
		NaviAktionen.m_Abstand = (int)FamilieDialog.Positions[127].height;
		NaviAktionen.m_Abstand += 2;
		NaviAktionen.m_Fontgr = 18;
		NaviAktionen.m_ScrollAnzeigeElemente = 4;
		NaviAktionen.m_ScrollPos = FamilieDialog.Positions[128];
		NaviAktionen.m_Scroll.m_MausradPos = NaviAktionen.m_ScrollPos;
		NaviAktionen.m_Scroll.m_MausradPos.xMin = NaviAktionen.m_Startpos.xMin;
		NaviAktionen.m_Scroll.m_MausradPos.xMax = NaviAktionen.m_Startpos.xMax + 40f;
		NaviAktionen.m_ScrollTyp = 7;
		NaviAktionen.StartB();
		NaviAktionen.mitScroll = true;
		NaviAktionen.SetScroll(NaviAktionen.m_ScrollAnzeigeElemente);
		// A negative selection is moved to the first entry.
		if (NaviAktionen.m_Sel < 0)
		{
			NaviAktionen.m_Sel = 0;
		}
		NaviAktionen.m_Selector = false;
		FuelleNavi();
	}

	/// <summary>
	/// Copies text, time cost and money cost from m_Aktionen_currentBeziehung into the buttons at
	/// the same index. The list must hold at least AnzahlButtons entries. The money cost is
	/// truncated to int for display.
	/// </summary>
	private void FuelleNavi()
	{
		for (int i = 0; i < NaviAktionen.AnzahlButtons; i++)
		{
			NAktionen nAktionen = NutzerAktionen.instance.m_Aktionen_currentBeziehung[i];
			NaviAktionen.button[i].m_AktionsText = StringReplacer.replaceKeywords(nAktionen.m_ButtonText);
			NaviAktionen.button[i].m_Zeitaufwand = nAktionen.m_Zeitkosten;
			NaviAktionen.button[i].m_Kosten = (int)nAktionen.m_Kosten;
			NaviAktionen.button[i].m_Ebene = 1;
		}
	}

	/// <summary>
	/// While the result popup is visible, only that dialog is drawn through the shared instance.
	/// Otherwise a non-negative return from the menu is the clicked index, which is stored and
	/// handled by KlickEvent(5).
	/// </summary>
	public void PaintAktionen()
	{
		if (PopUpSichtbar)
		{
			instance.dAktion.Paint();
			return;
		}
		int auswahl = NaviAktionen.Paint();
		if (auswahl >= 0)
		{
			ButtonSelektiert = auswahl;
			KlickEvent(5);
		}
	}

	/// <summary>
	/// The first call creates the dialog, subscribes RePaint and builds the layout; later calls
	/// only refresh texts. Every call re-fetches the action dialog and turns off portrait, HUD,
	/// continue button, club, quick menu, icon menu and logo.
	/// </summary>
	public static FamilieDialog_Partner GetInstance()
	{
		if (instance == null)
		{
			instance = new FamilieDialog_Partner();
			instance.CheckInEvents();
			instance.SetSchirm();
			PopUpSichtbar = false;
		}
		else
		{
			instance.SetTexte();
		}
		instance.dAktion = FamilieDialog_Aktion.GetInstance();
		instance.mit_Portrait = false;
		instance.mit_HUD = false;
		instance.mit_WeiterButton = false;
		instance.mit_Verein = false;
		instance.mit_QuickMenue = false;
		instance.mitIconMenue = false;
		instance.mit_Logo = false;
		return instance;
	}

	/// <summary>
	/// Aufruf runs first because the slider setup and SetTexte need pNutzer. Widgets are created
	/// only when missing, but positions come from FamilieDialog.Positions on every call.
	/// TrennungsButton, testFreundinWechselButton and schwangerschaftsLabel all share
	/// Positions[15].
	/// </summary>
	public override void SetSchirm()
	{
		Aufruf();
		if (BoxU == null)
		{
			BoxU = new Label();
		}
		BoxU.m_Pos = FamilieDialog.Positions[4];
		BoxU.m_Alligment = TextAnchor.MiddleCenter;
		BoxU.m_Farbe = Farbe.schwarz;
		BoxU.m_Fontgr = 24;
		if (BeziehungsButton == null)
		{
			BeziehungsButton = new Button();
		}
		BeziehungsButton.m_Typ = 25;
		BeziehungsButton.m_Ebene = 1;
		BeziehungsButton.m_Fontgr = 18;
		BeziehungsButton.m_Pos = FamilieDialog.Positions[5];
		if (TrennungsButton == null)
		{
			TrennungsButton = new Button();
		}
		TrennungsButton.m_Typ = 25;
		TrennungsButton.m_Ebene = 1;
		TrennungsButton.m_Fontgr = 18;
		TrennungsButton.m_Pos = FamilieDialog.Positions[15];
		if (UnterhaltButton == null)
		{
			UnterhaltButton = new Button();
		}
		UnterhaltButton.m_Typ = 25;
		UnterhaltButton.m_Ebene = 1;
		UnterhaltButton.m_Fontgr = 18;
		UnterhaltButton.m_Pos = FamilieDialog.Positions[132];
		if (testFreundinWechselButton == null)
		{
			testFreundinWechselButton = new Button();
		}
		testFreundinWechselButton.m_Typ = 25;
		testFreundinWechselButton.m_Ebene = 1;
		testFreundinWechselButton.m_Fontgr = 18;
		testFreundinWechselButton.m_Pos = FamilieDialog.Positions[15];
		testFreundinWechselButton.m_Text = Sprache.Text(1681);
		if (freundinInfo == null)
		{
			freundinInfo = new Label();
		}
		freundinInfo.m_Fontgr = 18;
		freundinInfo.m_Farbe = Farbe.schwarz;
		freundinInfo.m_Alligment = TextAnchor.UpperLeft;
		freundinInfo.m_Pos = FamilieDialog.Positions[6];
		if (StatusInfo == null)
		{
			StatusInfo = new Label();
		}
		StatusInfo.m_Fontgr = 18;
		StatusInfo.m_Farbe = Farbe.schwarz;
		StatusInfo.m_Alligment = TextAnchor.MiddleRight;
		StatusInfo.m_Pos = FamilieDialog.Positions[141];
		if (exfrauInfo == null)
		{
			exfrauInfo = new Label();
		}
		exfrauInfo.m_Fontgr = 18;
		exfrauInfo.m_Farbe = Farbe.schwarz;
		exfrauInfo.m_Alligment = TextAnchor.UpperLeft;
		exfrauInfo.m_Pos = FamilieDialog.Positions[87];
		if (lebenshaltungUeberschriftLabel == null)
		{
			lebenshaltungUeberschriftLabel = new Label();
		}
		lebenshaltungUeberschriftLabel.m_Fontgr = 18;
		lebenshaltungUeberschriftLabel.m_Farbe = Farbe.schwarz;
		lebenshaltungUeberschriftLabel.m_Pos = FamilieDialog.Positions[126];
		lebenshaltungUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
		// Both popups start at Positions[84]; Paint moves them to Positions[140] each time they
		// are shown.
		if (hochzeitsPopup == null)
		{
			hochzeitsPopup = new MultibuttonPopup(4, FamilieDialog.Positions[84], "", "");
		}
		else
		{
			hochzeitsPopup.m_Pos = FamilieDialog.Positions[84];
		}
		if (scheidungsPopup == null)
		{
			scheidungsPopup = new MultibuttonPopup(4, FamilieDialog.Positions[84], "", "");
		}
		else
		{
			scheidungsPopup.m_Pos = FamilieDialog.Positions[84];
		}
		if (frauGlueckCaption == null)
		{
			frauGlueckCaption = new Label();
		}
		frauGlueckCaption = new Label();
		frauGlueckCaption.m_Fontgr = 18;
		frauGlueckCaption.m_Farbe = Farbe.schwarz;
		frauGlueckCaption.m_Alligment = TextAnchor.MiddleLeft;
		if (frauGlueckValue == null)
		{
			frauGlueckValue = new Label();
		}
		frauGlueckValue = new Label();
		frauGlueckValue.m_Fontgr = 18;
		frauGlueckValue.m_Farbe = Farbe.schwarz;
		frauGlueckValue.m_Alligment = TextAnchor.MiddleLeft;
		frauGlueckCaption.m_Pos = FamilieDialog.Positions[90];
		frauGlueckValue.m_Pos = FamilieDialog.Positions[89];
		if (schwangerschaftsLabel == null)
		{
			schwangerschaftsLabel = new Label();
		}
		schwangerschaftsLabel = new Label();
		schwangerschaftsLabel.m_Fontgr = 18;
		schwangerschaftsLabel.m_Farbe = Farbe.schwarz;
		schwangerschaftsLabel.m_Alligment = TextAnchor.MiddleLeft;
		schwangerschaftsLabel.m_Pos = FamilieDialog.Positions[15];
		// Makes sure at least two effect fields exist before indices 0 and 1 are used here and in
		// SetPartnerzeitText.
		if (WFeld.Count <= 0)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[0].m_Pos = FamilieDialog.Positions[120];
		WFeld[0].m_Typ = 1;
		if (WFeld.Count <= 1)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[1].m_Pos = FamilieDialog.Positions[121];
		WFeld[1].m_Typ = 1;
		if (RechteUeber == null)
		{
			RechteUeber = new Label();
		}
		RechteUeber.m_Fontgr = 18;
		RechteUeber.m_Farbe = Farbe.schwarz;
		RechteUeber.m_Pos = FamilieDialog.Positions[137];
		RechteUeber.m_Alligment = TextAnchor.UpperRight;
		// The menu and texts come last, after pNutzer and all labels exist.
		SetNaviAkt();
		SetTexte();
	}

	/// <summary>
	/// Button captions follow LP_verheiratet: 0, 1 and 2 each get their own texts, and 3 switches
	/// BeziehungsButton by LP_Kinderwunsch. Status 0 leaves TrennungsButton's previous text in
	/// place. On the alimony page, UnterhaltButton reuses the header text 1119.
	/// </summary>
	private void SetTexte()
	{
		BoxU.m_Text = Sprache.Text(1119);
		frauGlueckCaption.m_Text = Sprache.Text2(10) + ":";
		lebenshaltungUeberschriftLabel.m_Text = Sprache.Text(1682);
		if (UnterhaltSeite)
		{
			UnterhaltButton.m_Text = Sprache.Text(1119);
		}
		else
		{
			UnterhaltButton.m_Text = Sprache.Text(1683);
		}
		switch (pNutzer.privatLeben.LP_verheiratet)
		{
		case 0:
			BeziehungsButton.m_Text = Sprache.Text(1684);
			break;
		case 1:
			BeziehungsButton.m_Text = Sprache.Text(1685);
			TrennungsButton.m_Text = Sprache.Text(1686);
			break;
		case 2:
			BeziehungsButton.m_Text = Sprache.Text(1687);
			TrennungsButton.m_Text = Sprache.Text(1688);
			break;
		case 3:
			if (pNutzer.privatLeben.LP_Kinderwunsch == 0)
			{
				BeziehungsButton.m_Text = Sprache.Text(1689);
			}
			else
			{
				BeziehungsButton.m_Text = Sprache.Text(1690);
			}
			TrennungsButton.m_Text = Sprache.Text(1691);
			break;
		}
		RechteUeber.m_Text = Sprache.Text(635);
	}

	/// <summary>
	/// Maps partner time 0 to 3 onto the two effect fields, with field 0 rising and field 1 falling
	/// as time grows. For example, 0 gives vielschlechter and sehrvielbesser, 2 gives besser for
	/// both, and 3 gives sehrvielbesser and vielschlechter. Any other value leaves the fields
	/// unchanged. The parameter shadows the field of the same name.
	/// </summary>
	private void SetPartnerzeitText(Nutzer pNutzer)
	{
		switch (pNutzer.privatLeben.LP_partnerzeit)
		{
		default:
			return;
		case 0:
			WFeld[0].Welche = Tendenz.vielschlechter;
			WFeld[0].TLabel.m_Text = Sprache.Text2(9);
			WFeld[1].Welche = Tendenz.sehrvielbesser;
			WFeld[1].TLabel.m_Text = Sprache.Text(1543);
			WFeld[0].visible = true;
			WFeld[1].visible = true;
			return;
		case 1:
			WFeld[0].Welche = Tendenz.schlechter;
			WFeld[0].TLabel.m_Text = Sprache.Text2(9);
			WFeld[1].Welche = Tendenz.vielbesser;
			WFeld[1].TLabel.m_Text = Sprache.Text(1543);
			WFeld[0].visible = true;
			WFeld[1].visible = true;
			return;
		case 2:
			WFeld[0].Welche = Tendenz.besser;
			WFeld[0].TLabel.m_Text = Sprache.Text2(9);
			WFeld[1].Welche = Tendenz.besser;
			WFeld[1].TLabel.m_Text = Sprache.Text(1543);
			WFeld[0].visible = true;
			WFeld[1].visible = true;
			return;
		case 3:
			WFeld[0].Welche = Tendenz.sehrvielbesser;
			WFeld[0].TLabel.m_Text = Sprache.Text2(9);
			WFeld[1].Welche = Tendenz.vielschlechter;
			WFeld[1].TLabel.m_Text = Sprache.Text(1543);
			WFeld[0].visible = true;
			WFeld[1].visible = true;
			return;
		}
	}

	public override bool Paint()
	{
		bool flag = false;
		// Layout and player are refreshed on every paint, so positions and the slider value follow
		// the current state.
		SetSchirm();
		if (hochzeitsVerhandlungAnzeigen)
		{
			PaintVerhandlungsSchirm();
			return false;
		}
		GUI.DrawTexture(FamilieDialog.Positions[133], GUI_Token_Elemente.instance.BackgroundsFamilie[3]);
		BoxU.m_Pos = FamilieDialog.Positions[4];
		BoxU.Paint();
		// The && short-circuit means the alimony toggle is neither drawn nor clickable without
		// ex-wives.
		if (pNutzer.privatLeben.getExfrauCount() > 0 && UnterhaltButton.Paint())
		{
			if (UnterhaltSeite)
			{
				UnterhaltSeite = false;
				SetTexte();
			}
			else
			{
				UnterhaltSeite = true;
				SetTexte();
			}
		}
		StatusInfo.m_Text = Sprache.Text(1692) + ": " + pNutzer.privatLeben.GetStatus();
		StatusInfo.Paint();
		// LP_Nummer greater than 0 means a partner exists; it is 1-based and indexes
		// FreundinBilderToken Koerper after subtracting 1.
		if (pNutzer.privatLeben.LP_Nummer > 0)
		{
			GUI.DrawTexture(FamilieDialog.Positions[86], GUI_Token_Elemente.instance.BackgroundsFamilie[4]);
			freundinInfo.m_Text = pNutzer.privatLeben.getFreundinInfoText();
			RechteUeber.Paint();
			// While a popup blocks the dialog, the menu, effects and slider are neither drawn nor
			// applied.
			if (!FamilieDialog.geblocked)
			{
				PaintAktionen();
				PaintWirkungen();
				lebenshaltungUeberschriftLabel.Paint();
				partnerZeitSlider.Paint();
				// The tendencies use the stored partner time before the slider value is written
				// back. Without the write-back, InitSlider would reset the slider on the next
				// frame and any drag would be lost.
				SetPartnerzeitText(pNutzer);
				pNutzer.privatLeben.LP_partnerzeit = (byte)partnerZeitSlider.Leiste.m_Wert;
			}
			if (!UnterhaltSeite)
			{
				// GetGlueckslevel fills Warnung by reference; the value is shown as a five-segment
				// bar and appended to the text.
				int Warnung = 0;
				frauGlueckValue.m_Text = Nutzer_H.GetGlueckslevel(pNutzer, ref Warnung, fuerPartner: true);
				Label label = frauGlueckValue;
				label.m_Text = label.m_Text + "\n" + Warnung;
				GBalken.PaintNBalken(FamilieDialog.Positions[88], Warnung, 5);
				frauGlueckCaption.Paint();
				frauGlueckValue.Paint();
			}
			else if (pNutzer.privatLeben.getExfrauCount() > 0)
			{
				exfrauInfo.m_Text = Sprache.Text(1693) + ":\n" + pNutzer.privatLeben.getExfrauInfoText(pNutzer.m_Verhandlungen.getMonatlicheEinnahmen());
				exfrauInfo.Paint();
			}
			// For a married partner, the wedding date and the marriage contract are appended. The
			// cast requires getVertrag to return an Ehevertrag.
			if (pNutzer.privatLeben.LP_verheiratet == 3)
			{
				Label label2 = freundinInfo;
				label2.m_Text = label2.m_Text + Sprache.Text(2117) + ": " + pNutzer.privatLeben.hochzeitstagString;
				Ehevertrag ehevertrag = (Ehevertrag)pNutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.ehevertrag);
				Label label3 = freundinInfo;
				label3.m_Text = label3.m_Text + "\n" + ehevertrag.getVertragsInfoString(mitZeilenumbruch: true, vollstaendig: true);
			}
			GUI.DrawTexture(FamilieDialog.Positions[8], FreundinBilderToken.instance.Koerper[pNutzer.privatLeben.LP_Nummer - 1]);
			freundinInfo.Paint();
		}
		else if (UnterhaltSeite && pNutzer.privatLeben.getExfrauCount() > 0)
		{
			exfrauInfo.m_Text = Sprache.Text(1693) + ":\n" + pNutzer.privatLeben.getExfrauInfoText(pNutzer.m_Verhandlungen.getMonatlicheEinnahmen());
			exfrauInfo.Paint();
		}
		if (hochzeitsPopupAnzeigen)
		{
			// The popup text, buttons and positions are rebuilt on every frame it is shown.
			hochzeitsPopup.setText(Sprache.Text(1696) + " " + pNutzer.privatLeben.LP_Name + " " + Sprache.Text(1697));
			hochzeitsPopup.setUeberschrift(Sprache.Text(1698) + " " + pNutzer.privatLeben.LP_Name);
			hochzeitsPopup.PreparePopupButtons(3, Sprache.Text(1699) + "|" + Sprache.Text(1700) + "|" + Sprache.Text(1701));
			hochzeitsPopup.m_Pos = FamilieDialog.Positions[140];
			hochzeitsPopup.PopupButtons[0].m_Pos = FamilieDialog.Positions[142];
			hochzeitsPopup.PopupButtons[0].m_Ebene = 1;
			hochzeitsPopup.PopupButtons[1].m_Pos = FamilieDialog.Positions[143];
			hochzeitsPopup.PopupButtons[1].m_Ebene = 1;
			hochzeitsPopup.PopupButtons[2].m_Pos = FamilieDialog.Positions[144];
			hochzeitsPopup.PopupButtons[2].m_Ebene = 1;
			hochzeitsPopup.UeberschriftLabel.m_Pos = FamilieDialog.Positions[145];
			hochzeitsPopup.TextLabel.m_Pos = FamilieDialog.Positions[146];
			// A return of 0 keeps the popup open, 1 starts a contract negotiation, 2 marries at
			// once with the standard contract, and any other value closes it.
			switch (hochzeitsPopup.Paint())
			{
			case 0:
				break;
			default:
				FamilieDialog.geblocked = false;
				hochzeitsPopupAnzeigen = false;
				break;
			case 1:
			{
				// The negotiation takes the 0-based partner index, so 1 is subtracted from
				// LP_Nummer.
				int freundinNummer = pNutzer.privatLeben.LP_Nummer - 1;
				Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.initEheverhandlung(freundinNummer, pNutzer.privatLeben.LP_Name);
				eheVerhandlungsSchirm = EheVerhandlungsSchirm.GetInstance();
				eheVerhandlungsSchirm.InitSchirm(Game.nutzer[Game.currentPlayer - 1], Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getEheverhandlung());
				// The negotiation is registered to receive per-second ticks while it runs.
				Invoker.getInstance().registerSekundenReceiver(Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getEheverhandlung());
				Grafik_Buero.currentBereich = Grafik_Buero.Schirme.EheVerhandlung;
				hochzeitsVerhandlungAnzeigen = true;
				FamilieDialog.geblocked = false;
				hochzeitsPopupAnzeigen = false;
				break;
			}
			case 2:
				Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.SetStandardEhevertrag();
				pNutzer.privatLeben.LP_verheiratet = 3;
				Main.instance.steamStatCommunicator.chekBeziehungsAchievement(pNutzer.privatLeben.LP_verheiratet);
				// The wedding date is stored as day, month and year at indices 0, 1 and 2.
				pNutzer.privatLeben.hochzeitstag[0] = (ushort)Main.instance.GetSpielewelt().weltKalender.getMonatstag();
				pNutzer.privatLeben.hochzeitstag[1] = (ushort)Main.instance.GetSpielewelt().weltKalender.getMonat();
				pNutzer.privatLeben.hochzeitstag[2] = (ushort)Main.instance.GetSpielewelt().weltKalender.getaktJahr();
				SetTexte();
				pNutzer.privatLeben.m_hochzeitsCounter++;
				FamilieDialog.geblocked = false;
				hochzeitsPopupAnzeigen = false;
				break;
			}
		}
		else if (scheidungsPopupAnzeigen)
		{
			string str = "\n\n";
			Ehevertrag ehevertrag2 = (Ehevertrag)pNutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.ehevertrag);
			// Settlement is wealth times the contract percentage divided by 100, computed in long
			// before the cast to int; 2,000,000 at 30 gives 600,000. Alimony uses int arithmetic:
			// a monthly income of 50,000 at 10 gives 5,000. Each line is listed only when its
			// percentage is non-zero.
			int ausgleichsBetrag = (int)((long)pNutzer.GetVermoegen() * (long)ehevertrag2.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung) / 100L);
			int unterhaltBetrag = pNutzer.m_Verhandlungen.getMonatlicheEinnahmen() * ehevertrag2.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat) / 100;
			if (ehevertrag2.getIntWertVonFeld(VertragsWert.VertragsWertTyp.ausgleichRegelung) != 0)
			{
				str = str + Sprache.Text(1702) + " " + HF.FormatGTZ(ausgleichsBetrag, 0) + " € \n";
			}
			if (ehevertrag2.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat) != 0)
			{
				str = str + Sprache.Text(1703) + " " + HF.FormatGTZ(unterhaltBetrag, 0) + " € \n";
			}
			scheidungsPopup.setText(Sprache.Text(1704) + " " + pNutzer.privatLeben.LP_Name + " " + Sprache.Text(1705) + str);
			scheidungsPopup.setUeberschrift(Sprache.Text(1706) + " " + pNutzer.privatLeben.LP_Name);
			scheidungsPopup.PreparePopupButtons(2, Sprache.Text(1691) + "|" + Sprache.Text(1707));
			scheidungsPopup.m_Pos = FamilieDialog.Positions[140];
			scheidungsPopup.PopupButtons[0].m_Pos = FamilieDialog.Positions[142];
			scheidungsPopup.PopupButtons[0].m_Ebene = 1;
			scheidungsPopup.PopupButtons[1].m_Pos = FamilieDialog.Positions[143];
			scheidungsPopup.PopupButtons[1].m_Ebene = 1;
			scheidungsPopup.UeberschriftLabel.m_Pos = FamilieDialog.Positions[145];
			scheidungsPopup.TextLabel.m_Pos = FamilieDialog.Positions[146];
			switch (scheidungsPopup.Paint())
			{
			case 0:
				break;
			default:
				FamilieDialog.geblocked = false;
				scheidungsPopupAnzeigen = false;
				break;
			// AddExfrau and the settlement booking still read LP_Nummer and LP_Name, so LP_Nummer
			// is cleared only after them. The ex-wife entry stores the contract's alimony
			// percentage, not the computed amount.
			case 1:
				pNutzer.privatLeben.LP_verheiratet = 0;
				pNutzer.privatLeben.AddExfrau(pNutzer.privatLeben.LP_Nummer, (ushort)ehevertrag2.getIntWertVonFeld(VertragsWert.VertragsWertTyp.unterhaltMonat));
				pNutzer.AusgabenVerrechnen(ausgleichsBetrag, Kalkulation.Kontobewegung.ausgleichsZahlung, pNutzer.privatLeben.LP_Name);
				pNutzer.privatLeben.Trennung(pNutzer);
				pNutzer.privatLeben.LP_Nummer = 0;
				SetTexte();
				if ((bool)WohnzimmerVisibilityController.getInstance())
				{
					WohnzimmerVisibilityController.getInstance().CheckVisibility();
				}
				FamilieDialog.geblocked = false;
				scheidungsPopupAnzeigen = false;
				break;
			case 2:
				FamilieDialog.geblocked = false;
				scheidungsPopupAnzeigen = false;
				break;
			}
		}
		else
		{
			// No popup is open, so the status buttons are drawn.
			switch (pNutzer.privatLeben.LP_verheiratet)
			{
			case 1:
			case 2:
				if (!UnterhaltSeite)
				{
					// The button for advancing the relationship appears only when partner
					// happiness exceeds 80.
					if (pNutzer.privatLeben.m_LPGlueckslevel > 80 || flag)
					{
						if (BeziehungsButton.Paint())
						{
							KlickEvent(2);
						}
					}
					if (TrennungsButton.Paint())
					{
						KlickEvent(3);
					}
				}
				break;
			case 3:
				// For a married partner, the divorce button blocks the dialog and opens the
				// divorce popup rather than separating at once.
				if (pNutzer.privatLeben.LP_schwanger == 0)
				{
					if (!UnterhaltSeite)
					{
						if (TrennungsButton.Paint())
						{
							FamilieDialog.geblocked = true;
							KlickEvent(4);
						}
						if (pNutzer.privatLeben.m_LPGlueckslevel > 80 || flag)
						{
							if (BeziehungsButton.Paint())
							{
								KlickEvent(2);
							}
						}
					}
					break;
				}
				// LP_schwanger is stored offset by one; a stored 4 is shown as 3.
				schwangerschaftsLabel.m_Text = Sprache.Text(1708) + ", " + (pNutzer.privatLeben.LP_schwanger - 1) + Sprache.Text(341);
				schwangerschaftsLabel.Paint();
				break;
			}
		}
		PaintMainScreen(ButtonSelektiert);
		return false;
	}

	private void PaintWirkungen()
	{
		for (int i = 0; i < WFeld.Count; i++)
		{
			WFeld[i].Paint();
		}
	}

	/// <summary>
	/// Draws the negotiation and reacts to its status. An interruption or failure ends it with no
	/// change. A concluded deal marries the couple, records the date and raises the wedding
	/// counter. Any other status keeps the negotiation on screen. SetSchirm refreshes the texts for
	/// the new state.
	/// </summary>
	private void PaintVerhandlungsSchirm()
	{
		eheVerhandlungsSchirm.Paint();
		switch (eheVerhandlungsSchirm.getStatus())
		{
		case VerhandlungsSchirmStatus.unterbrochen:
		case VerhandlungsSchirmStatus.gescheitert:
			hochzeitsVerhandlungAnzeigen = false;
			SetSchirm();
			break;
		case VerhandlungsSchirmStatus.abschluss:
			pNutzer.privatLeben.LP_verheiratet = 3;
			Main.instance.steamStatCommunicator.chekBeziehungsAchievement(pNutzer.privatLeben.LP_verheiratet);
			pNutzer.privatLeben.hochzeitstag[0] = (ushort)Main.instance.GetSpielewelt().weltKalender.getMonatstag();
			pNutzer.privatLeben.hochzeitstag[1] = (ushort)Main.instance.GetSpielewelt().weltKalender.getMonat();
			pNutzer.privatLeben.hochzeitstag[2] = (ushort)Main.instance.GetSpielewelt().weltKalender.getaktJahr();
			pNutzer.privatLeben.m_hochzeitsCounter++;
			hochzeitsVerhandlungAnzeigen = false;
			SetSchirm();
			break;
		}
	}

	/// <summary>
	/// The player is reloaded on each call so the dialog follows a player change. The alimony page
	/// is dropped when there are no ex-wives.
	/// </summary>
	public void Aufruf()
	{
		pNutzer = Game.getcurrentPlayer();
		InitSlider();
		if (pNutzer.privatLeben.getExfrauCount() <= 0)
		{
			UnterhaltSeite = false;
		}
	}

	/// <summary>
	/// Created once; position and value are re-synced from LP_partnerzeit on every call.
	/// </summary>
	private void InitSlider()
	{
		if (partnerZeitSlider == null)
		{
			partnerZeitSlider = new SlotSlider();
			partnerZeitSlider.lab[0].m_Text = "";
			partnerZeitSlider.m_Typ = 2;
		}
		partnerZeitSlider.SetPos(FamilieDialog.Positions[119]);
		partnerZeitSlider.SetWert(pNutzer.privatLeben.LP_partnerzeit);
	}

	public void PaintMainScreen(int welcher)
	{
	}

	/// <summary>
	/// Code 2 advances the relationship, 3 separates from an unmarried partner, 4 opens the divorce
	/// popup, 5 runs the selected action and 8 closes the pop screen.
	/// </summary>
	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
		case 2:
			switch (pNutzer.privatLeben.LP_verheiratet)
			{
			// Status 2 does not change the status here; it resets happiness to 50 and opens the
			// marriage popup. Status 3 toggles the wish for children.
			case 0:
				pNutzer.privatLeben.LP_verheiratet = 1;
				Main.instance.steamStatCommunicator.chekBeziehungsAchievement(pNutzer.privatLeben.LP_verheiratet);
				break;
			case 1:
				pNutzer.privatLeben.LP_verheiratet = 2;
				Main.instance.steamStatCommunicator.chekBeziehungsAchievement(pNutzer.privatLeben.LP_verheiratet);
				pNutzer.privatLeben.setLPGlueck(50);
				break;
			case 2:
				pNutzer.privatLeben.setLPGlueck(50);
				hochzeitsPopupAnzeigen = true;
				FamilieDialog.geblocked = true;
				break;
			case 3:
				if (pNutzer.privatLeben.LP_Kinderwunsch == 0)
				{
					pNutzer.privatLeben.LP_Kinderwunsch = 1;
				}
				else
				{
					pNutzer.privatLeben.LP_Kinderwunsch = 0;
				}
				break;
			}
			// The season history and the living-room visibility are updated for every code-2
			// click.
			pNutzer.m_NutzerKarriereHistorie.m_AktSaisonHistorie.updateBeziehung(pNutzer);
			SetTexte();
			if ((bool)WohnzimmerVisibilityController.getInstance())
			{
				WohnzimmerVisibilityController.getInstance().CheckVisibility();
			}
			break;
		// Separation without an ex-wife entry or settlement, used for statuses 1 and 2.
		case 3:
			pNutzer.privatLeben.LP_verheiratet = 0;
			pNutzer.privatLeben.LP_Nummer = 0;
			SetTexte();
			if ((bool)WohnzimmerVisibilityController.getInstance())
			{
				WohnzimmerVisibilityController.getInstance().CheckVisibility();
			}
			break;
		case 4:
			scheidungsPopupAnzeigen = true;
			FamilieDialog.geblocked = true;
			break;
		case 5:
		{
			NAktionen dieAktion = NutzerAktionen.instance.m_Aktionen_currentBeziehung[ButtonSelektiert];
			FamilieDialog_Aktion.GetInstance().hoch = true;
			FamilieDialog_Aktion.GetInstance().SetSchirm();
			FamilieDialog_Aktion.GetInstance().dieAktion = dieAktion;
			// Requires a time budget of at least the time cost and an account balance strictly
			// greater than the money cost.
			if (Game.nutzer[Game.currentPlayer - 1].m_Zeitbudget >= dieAktion.m_Zeitkosten && (long)dieAktion.m_Kosten < Game.nutzer[Game.currentPlayer - 1].m_Konto)
			{
				NAktionResult result = Wirk_H.GetResult(dieAktion);
				FamilieDialog_Aktion.GetInstance().dasResult = result;
				Wirk_H.aktSpieler = Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler;
				Wirk_H.GetWarscheinlichkeiten(result);
				int zeitkosten = dieAktion.m_Zeitkosten;
				// The time cost is cast to byte before subtracting. Because m_Zeitbudget is
				// unsigned, any wrapped value above 1000 is reset to 0; for example, 0 minus 1
				// wraps to 4294967295 and becomes 0.
				Game.getcurrentPlayer().m_Zeitbudget -= (byte)zeitkosten;
				if (Game.getcurrentPlayer().m_Zeitbudget > 1000)
				{
					Game.getcurrentPlayer().m_Zeitbudget = 0u;
				}
				Zeiteintrag zeiteintrag = new Zeiteintrag();
				ushort monatstag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag;
				ushort monat = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;
				ushort jahr = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr;
				// Logs the action in the time plan with its time, cost and today's date, then
				// copies the result's effect types and strengths pairwise.
				zeiteintrag.initZeiteintrag(1003, zeitkosten, (int)dieAktion.m_Kosten, monatstag, monat, jahr);
				int wirkungAnzahl = 0;
				zeiteintrag.WirkungsTyp.Clear();
				zeiteintrag.WirkungsGrad.Clear();
				wirkungAnzahl = result.m_Wirkung.Count;
				for (int i = 0; i < wirkungAnzahl; i++)
				{
					zeiteintrag.WirkungsTyp.Add((uint)result.m_Wirkung[i].m_WirkungsArtEnum);
					zeiteintrag.WirkungsGrad.Add((float)result.m_Wirkung[i].resultat);
				}
				Game.nutzer[Game.currentPlayer - 1].m_nutzerZeitplanung.AddEintrag(zeiteintrag);
				Game.getcurrentPlayer().AusgabenVerrechnen(dieAktion.m_Kosten, Kalkulation.Kontobewegung.SocialMedia, "");
				// The action is locked for its m_Zeitsperre after use.
				Game.getcurrentPlayer().m_Aktionen.AddAktionsSperre(dieAktion.m_id, dieAktion.m_Zeitsperre);
				FamilieDialog_Aktion.GetInstance().SetWirkung();
				SetSchirm();
				// Set last so that the next PaintAktionen shows the filled result dialog instead
				// of the menu.
				PopUpSichtbar = true;
			}
			else if (Game.nutzer[Game.currentPlayer - 1].m_Zeitbudget < dieAktion.m_Zeitkosten)
			{
				Main_Grafik.ShowQuickPop(Sprache.Text(2131), Sprache.Text(2132), Main_Grafik.PopSchirme.Familie);
			}
			else
			{
				Main_Grafik.ShowQuickPop(Sprache.Text(1429), Sprache.Text(1430), Main_Grafik.PopSchirme.Familie);
			}
			break;
		}
		case 8:
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			break;
		}
	}

	/// <summary>
	/// Called only when GetInstance creates a new dialog.
	/// </summary>
	public void CheckInEvents()
	{
		EventManager.RePaint += RePaint;
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}

	/// <summary>
	/// A repaint event goes through GetInstance, which refreshes the texts of the existing dialog
	/// or creates one.
	/// </summary>
	public static void RePaint()
	{
		GetInstance();
	}
}
