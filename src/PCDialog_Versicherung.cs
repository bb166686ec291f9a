/*
 * Runs a popup on the PC screen where the current player compares, concludes and ends their
 * Versicherung entries. A two-button top menu switches anzeigeSeite between the not-yet-concluded
 * list (0) and the concluded list (1). A vertical menu picks one entry by zero-based index, and a
 * four-button menu sets its Selbstbeteiligung. GetInstance keeps one shared instance. Paint runs
 * every GUI pass, reads clicks from the three menus and two buttons, and sends page switches,
 * concluding and kuendigen through KlickEvent. Every change re-reads the player's finanzen, so the
 * labels and menus follow the stored entries and never hold their own copy.
 */
using UnityEngine;
using UnityEngine.Profiling;

public class PCDialog_Versicherung : PopDialog
{
	/// <summary>
	/// Shared dialog that GetInstance builds once and reuses until Nullstellen clears it.
	/// </summary>
	private static PCDialog_Versicherung instance;

	public int ButtonSelektiert;

	private Label versicherungdetailUeberschriftLabel;

	private Label captionLabel;

	private Label werteLabel;

	private Label infoLabel;

	private Nutzer pNutzer;

	public Label BoxU;

	private Button_Menue versicherungTopMenue;

	private Button_Menue versicherungsanbieterAuswahlMenue;

	private Button_Menue selbstbeteiligungsMenue;

	/// <summary>
	/// 0 shows the not-yet-concluded entries and 1 the concluded ones. Only KlickEvent changes it,
	/// and every update method switches on it.
	/// </summary>
	private int anzeigeSeite;

	private Label selbstbeteiligungUeberschriftLabel;

	private Label buttonUeberschrift;

	private Button abschlussButton;

	private Button sondertilgungButton;

	/// <summary>
	/// Zero-based index into the provider menu. Every finanzen lookup passes it plus one, so menu
	/// entry 0 reads entry 1.
	/// </summary>
	private int gewaehlterVersicherer;

	private int selbstBeteiligungsStufe;

	/// <summary>
	/// Only drops the static reference. The next GetInstance call builds a new dialog and
	/// subscribes to RePaint again.
	/// </summary>
	public void Nullstellen()
	{
		instance = null;
	}

	/// <summary>
	/// The first call builds the dialog. The PopDialog constructor already runs this class's
	/// SetSchirm, then SetSchirm runs once more after CheckInEvents. Later calls, including every
	/// RePaint event, only refresh texts and the provider menu.
	/// </summary>
	public static PCDialog_Versicherung GetInstance()
	{
		if (instance == null)
		{
			instance = new PCDialog_Versicherung();
			instance.CheckInEvents();
			instance.SetSchirm();
		}
		else
		{
			instance.SetTexte();
			instance.UpdateButtons();
		}
		// Each call turns off portrait, HUD, club, quick menu, icon menu and logo again, whichever
		// branch ran above.
		instance.mit_Portrait = false;
		instance.mit_HUD = false;
		instance.mit_WeiterButton = false;
		instance.mit_Verein = false;
		instance.mit_QuickMenue = false;
		instance.mitIconMenue = false;
		instance.mit_Logo = false;
		return instance;
	}

	public override void SetSchirm()
	{
		// Game.currentPlayer is 1-based here, so player 1 reads nutzer[0].
		pNutzer = Game.nutzer[Game.currentPlayer - 1];
		if (BoxU == null)
		{
			BoxU = new Label();
		}
		// Layout comes from PCDialog's position tables, so this dialog follows whatever
		// PCDialog.GetInstance has laid out.
		BoxU.m_Pos = PCDialog.GetInstance().Positions[4];
		BoxU.m_Alligment = TextAnchor.MiddleCenter;
		BoxU.m_Farbe = Enums.Farbe.weiss;
		BoxU.m_Fontgr = 18;
		SetTextFelder();
		SetTexte();
		UpdateButtons();
	}

	/// <summary>
	/// Creates each label, menu and button only when it is still null, then reapplies position,
	/// alignment, colour and font on every call. Repeated SetSchirm calls therefore keep the same
	/// objects.
	/// </summary>
	private void SetTextFelder()
	{
		if (captionLabel == null)
		{
			captionLabel = new Label();
		}
		captionLabel.m_Pos = PCDialog.GetInstance().Positions2[4];
		captionLabel.m_Alligment = TextAnchor.UpperLeft;
		captionLabel.m_Farbe = Enums.Farbe.weiss;
		captionLabel.m_Fontgr = 18;
		if (werteLabel == null)
		{
			werteLabel = new Label();
		}
		werteLabel.m_Pos = PCDialog.GetInstance().Positions2[5];
		werteLabel.m_Alligment = TextAnchor.UpperRight;
		werteLabel.m_Farbe = Enums.Farbe.weiss;
		werteLabel.m_Fontgr = 18;
		if (infoLabel == null)
		{
			infoLabel = new Label();
		}
		infoLabel.m_Pos = PCDialog.GetInstance().Positions2[37];
		infoLabel.m_Alligment = TextAnchor.UpperRight;
		infoLabel.m_Farbe = Enums.Farbe.weiss;
		infoLabel.m_Fontgr = 18;
		if (versicherungdetailUeberschriftLabel == null)
		{
			versicherungdetailUeberschriftLabel = new Label();
		}
		versicherungdetailUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[2];
		versicherungdetailUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
		versicherungdetailUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
		versicherungdetailUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		versicherungdetailUeberschriftLabel.m_Fontgr = 22;
		if (selbstbeteiligungUeberschriftLabel == null)
		{
			selbstbeteiligungUeberschriftLabel = new Label();
		}
		selbstbeteiligungUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[31];
		selbstbeteiligungUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
		selbstbeteiligungUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
		selbstbeteiligungUeberschriftLabel.m_Fontgr = 18;
		if (versicherungTopMenue == null)
		{
			versicherungTopMenue = new Button_Menue(2, mitDebug: false);
			versicherungTopMenue.m_AnzahlButtons = 2;
		}
		versicherungTopMenue.m_Startpos = PCDialog.GetInstance().Positions2[0];
		versicherungTopMenue.m_ButtonTyp = 25;
		versicherungTopMenue.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		// Horizontal step is the slot width plus 2, so with a 120-pixel slot the second button
		// starts 122 pixels after the first.
		versicherungTopMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[0].width;
		versicherungTopMenue.m_Abstand += 2;
		versicherungTopMenue.m_Fontgr = 18;
		versicherungTopMenue.StartB();
		// A negative selection is raised to 0 so the first button is always highlighted after
		// StartB.
		if (versicherungTopMenue.m_Sel < 0)
		{
			versicherungTopMenue.m_Sel = 0;
		}
		versicherungTopMenue.m_Selector = true;
		if (versicherungsanbieterAuswahlMenue == null)
		{
			// Starts with six buttons. UpdateButtons later resizes the menu to the player's actual
			// entry count.
			versicherungsanbieterAuswahlMenue = new Button_Menue(6, mitDebug: false);
			versicherungsanbieterAuswahlMenue.m_AnzahlButtons = 6;
		}
		versicherungsanbieterAuswahlMenue.m_Startpos = PCDialog.GetInstance().Positions2[3];
		versicherungsanbieterAuswahlMenue.m_ButtonTyp = 25;
		versicherungsanbieterAuswahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		// Vertical step is the slot height plus one pixel.
		versicherungsanbieterAuswahlMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[3].height;
		versicherungsanbieterAuswahlMenue.m_Abstand++;
		versicherungsanbieterAuswahlMenue.m_Fontgr = 18;
		versicherungsanbieterAuswahlMenue.StartB();
		if (versicherungsanbieterAuswahlMenue.m_Sel < 0)
		{
			versicherungsanbieterAuswahlMenue.m_Sel = 0;
		}
		versicherungsanbieterAuswahlMenue.m_Selector = true;
		if (selbstbeteiligungsMenue == null)
		{
			selbstbeteiligungsMenue = new Button_Menue(4, mitDebug: false);
			selbstbeteiligungsMenue.m_AnzahlButtons = 4;
		}
		selbstbeteiligungsMenue.m_Startpos = PCDialog.GetInstance().Positions2[27];
		selbstbeteiligungsMenue.m_ButtonTyp = 25;
		selbstbeteiligungsMenue.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		selbstbeteiligungsMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[27].width;
		selbstbeteiligungsMenue.m_Abstand++;
		selbstbeteiligungsMenue.m_Fontgr = 18;
		selbstbeteiligungsMenue.StartB();
		if (selbstbeteiligungsMenue.m_Sel < 0)
		{
			selbstbeteiligungsMenue.m_Sel = 0;
		}
		selbstbeteiligungsMenue.m_Selector = true;
		if (buttonUeberschrift == null)
		{
			buttonUeberschrift = new Label();
		}
		buttonUeberschrift.m_Pos = PCDialog.GetInstance().Positions2[13];
		buttonUeberschrift.m_Alligment = TextAnchor.MiddleCenter;
		buttonUeberschrift.m_Farbe = Enums.Farbe.weiss;
		buttonUeberschrift.m_Fontgr = 18;
		// Draws the page heading on the first LabelBG background from GUI_Token.
		buttonUeberschrift.m_BGImage = GUI_Token.instance.LabelBG[0];
		if (abschlussButton == null)
		{
			abschlussButton = new Button();
		}
		abschlussButton.m_Typ = 25;
		abschlussButton.m_Pos = PCDialog.GetInstance().Positions2[8];
		// Clicking this button runs KlickEvent(2), which concludes the selected offer.
		abschlussButton.m_Text = Sprache.Text(1528);
		abschlussButton.m_Ebene = 1;
		if (sondertilgungButton == null)
		{
			sondertilgungButton = new Button();
		}
		sondertilgungButton.m_Typ = 25;
		sondertilgungButton.m_Pos = PCDialog.GetInstance().Positions2[9];
		// Clicking this button runs KlickEvent(3), which calls kuendigen on the selected concluded
		// entry.
		sondertilgungButton.m_Text = Sprache.Text(1529);
		sondertilgungButton.m_Ebene = 1;
	}

	/// <summary>
	/// Fills every label and menu caption for the current page. The menu captions are set here, so
	/// SetTextFelder must have created the menus first.
	/// </summary>
	private void SetTexte()
	{
		Nutzer currentPlayer = Game.getcurrentPlayer();
		selbstbeteiligungUeberschriftLabel.m_Text = Sprache.Text(1398) + " (" + Sprache.Text(1530) + ")";
		captionLabel.m_Text = Sprache.Text(1531);
		switch (anzeigeSeite)
		{
		case 0:
			buttonUeberschrift.m_Text = Sprache.Text(1532);
			// The count check avoids looking up an offer when the list is empty.
			if (currentPlayer.finanzen.getNichtAbgeschlosseneVersicherungAnzahl(currentPlayer) > 0)
			{
				Versicherung nichtAbgeschlosseneVersicherung = currentPlayer.finanzen.getNichtAbgeschlosseneVersicherung(gewaehlterVersicherer + 1, currentPlayer);
				// The recalculation runs before UpdateWerteText below, so the figures shown
				// already match the selected Selbstbeteiligung.
				nichtAbgeschlosseneVersicherung.RecalculateVersicherung(currentPlayer);
			}
			break;
		case 1:
			buttonUeberschrift.m_Text = Sprache.Text(1533);
			break;
		}
		UpdateWerteText();
		versicherungTopMenue.button[0].m_Text = Sprache.Text(1534);
		versicherungTopMenue.button[0].m_Ebene = 1;
		versicherungTopMenue.button[1].m_Text = Sprache.Text(1535);
		versicherungTopMenue.button[1].m_Ebene = 1;
		// The four captions run 50, 30, 10, 0. The stored Selbstbeteiligung is the button index,
		// not the caption, so the button labelled 10 stores 2.
		selbstbeteiligungsMenue.button[0].m_Text = "50";
		selbstbeteiligungsMenue.button[0].m_Ebene = 1;
		selbstbeteiligungsMenue.button[1].m_Text = "30";
		selbstbeteiligungsMenue.button[1].m_Ebene = 1;
		selbstbeteiligungsMenue.button[2].m_Text = "10";
		selbstbeteiligungsMenue.button[2].m_Ebene = 1;
		selbstbeteiligungsMenue.button[3].m_Text = "0";
		selbstbeteiligungsMenue.button[3].m_Ebene = 1;
		BoxU.m_Text = Sprache.Text(1379);
	}

	/// <summary>
	/// Rebuilds the provider menu for the current page. It ReSets the menu to the player's entry
	/// count, reapplies layout, writes each entry's m_Name, then re-syncs the Selbstbeteiligung
	/// highlight.
	/// </summary>
	public void UpdateButtons()
	{
		Nutzer currentPlayer = Game.getcurrentPlayer();
		switch (anzeigeSeite)
		{
		case 0:
		{
			// With zero offers the menu is reset to zero buttons and the loop below adds no
			// captions.
			versicherungsanbieterAuswahlMenue.ReSet(currentPlayer.finanzen.getNichtAbgeschlosseneVersicherungAnzahl(currentPlayer), false);
			versicherungsanbieterAuswahlMenue.m_Startpos = PCDialog.GetInstance().Positions2[3];
			versicherungsanbieterAuswahlMenue.m_ButtonTyp = 25;
			versicherungsanbieterAuswahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
			versicherungsanbieterAuswahlMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[3].height;
			versicherungsanbieterAuswahlMenue.m_Abstand++;
			versicherungsanbieterAuswahlMenue.m_Fontgr = 18;
			versicherungsanbieterAuswahlMenue.StartB();
			if (versicherungsanbieterAuswahlMenue.m_Sel < 0)
			{
				versicherungsanbieterAuswahlMenue.m_Sel = 0;
			}
			versicherungsanbieterAuswahlMenue.m_Selector = true;
			// Sets the highlight to 0 first, so if the stored value is negative or no entry
			// exists, the first button stays selected.
			selbstbeteiligungsMenue.m_Sel = 0;
			for (int k = 0; k < versicherungsanbieterAuswahlMenue.button.Count; k++)
			{
				// Menu position k shows entry k + 1 because the finanzen getters count from 1.
				versicherungsanbieterAuswahlMenue.button[k].m_Text = currentPlayer.finanzen.getNichtAbgeschlosseneVersicherung(k + 1, currentPlayer).m_Name;
				versicherungsanbieterAuswahlMenue.button[k].m_Ebene = 1;
			}
			UpdateSelbstbeteilungsButtons();
			break;
		}
		case 1:
		{
			// Same rebuild as page 0, but sized and captioned from the concluded entries.
			versicherungsanbieterAuswahlMenue.ReSet(currentPlayer.finanzen.getAbgeschlosseneVersicherungAnzahl(currentPlayer), false);
			versicherungsanbieterAuswahlMenue.m_Startpos = PCDialog.GetInstance().Positions2[3];
			versicherungsanbieterAuswahlMenue.m_ButtonTyp = 25;
			versicherungsanbieterAuswahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
			versicherungsanbieterAuswahlMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[3].height;
			versicherungsanbieterAuswahlMenue.m_Abstand++;
			versicherungsanbieterAuswahlMenue.m_Fontgr = 18;
			versicherungsanbieterAuswahlMenue.StartB();
			if (versicherungsanbieterAuswahlMenue.m_Sel < 0)
			{
				versicherungsanbieterAuswahlMenue.m_Sel = 0;
			}
			versicherungsanbieterAuswahlMenue.m_Selector = true;
			selbstbeteiligungsMenue.m_Sel = 0;
			for (int i = 0; i < versicherungsanbieterAuswahlMenue.button.Count; i++)
			{
				versicherungsanbieterAuswahlMenue.button[i].m_Text = currentPlayer.finanzen.getAbgeschlosseneVersicherung(i + 1, currentPlayer).m_Name;
			}
			UpdateSelbstbeteilungsButtons();
			break;
		}
		}
	}

	/// <summary>
	/// Moves the Selbstbeteiligung highlight to the value stored on the selected entry. It does
	/// nothing when the list is empty, the lookup returns null, or the stored value is negative.
	/// </summary>
	private void UpdateSelbstbeteilungsButtons()
	{
		Nutzer currentPlayer = Game.getcurrentPlayer();
		Versicherung versicherung = null;
		switch (anzeigeSeite)
		{
		case 0:
		{
			if (currentPlayer.finanzen.getNichtAbgeschlosseneVersicherungAnzahl(currentPlayer) <= 0)
			{
				break;
			}
			versicherung = currentPlayer.finanzen.getNichtAbgeschlosseneVersicherung(gewaehlterVersicherer + 1, currentPlayer);
			if (versicherung == null)
			{
				break;
			}
			int selbstbeteiligung = versicherung.m_selbstbeteiligung;
			if (selbstbeteiligung >= 0)
			{
				// Page 0 reads m_selbstbeteiligung and then recalculates the offer with it.
				selbstbeteiligungsMenue.m_Sel = selbstbeteiligung;
				selbstbeteiligungsMenue.m_Selector = true;
			}
			versicherung.RecalculateVersicherung(Game.getcurrentPlayer());
			break;
		}
		case 1:
		{
			if (currentPlayer.finanzen.getAbgeschlosseneVersicherungAnzahl(currentPlayer) <= 0)
			{
				break;
			}
			versicherung = currentPlayer.finanzen.getAbgeschlosseneVersicherung(gewaehlterVersicherer + 1, currentPlayer);
			if (versicherung == null)
			{
				break;
			}
			// Page 1 reads m_NextSelbstbeteiligung, the only field PaintSelbstbeteiligungsMenue
			// writes for a concluded entry.
			int selbstbeteiligung = versicherung.m_NextSelbstbeteiligung;
			if (selbstbeteiligung >= 0)
			{
				selbstbeteiligungsMenue.m_Sel = selbstbeteiligung;
				selbstbeteiligungsMenue.m_Selector = true;
			}
			break;
		}
		}
	}

	/// <summary>
	/// Fills the heading and value labels from the selected entry. The concluded page also fills
	/// infoLabel with getVersicherungsHinweise. Empty lists blank the labels. A null lookup leaves
	/// the previous text in place.
	/// </summary>
	private void UpdateWerteText()
	{
		Nutzer currentPlayer = Game.getcurrentPlayer();
		switch (anzeigeSeite)
		{
		case 0:
			if (currentPlayer.finanzen.getNichtAbgeschlosseneVersicherungAnzahl(currentPlayer) > 0)
			{
				Versicherung nichtAbgeschlosseneVersicherung = currentPlayer.finanzen.getNichtAbgeschlosseneVersicherung(gewaehlterVersicherer + 1, currentPlayer);
				if (nichtAbgeschlosseneVersicherung != null)
				{
					versicherungdetailUeberschriftLabel.m_Text = nichtAbgeschlosseneVersicherung.m_Name;
					// abschlussSeite: true asks for the info text meant for the offer page. The
					// concluded page passes false.
					werteLabel.m_Text = nichtAbgeschlosseneVersicherung.getVersicherungsInfo(abschlussSeite: true);
				}
			}
			else
			{
				versicherungdetailUeberschriftLabel.m_Text = "";
				werteLabel.m_Text = "";
			}
			break;
		case 1:
			if (currentPlayer.finanzen.getAbgeschlosseneVersicherungAnzahl(currentPlayer) > 0)
			{
				Versicherung abgeschlosseneVersicherung = currentPlayer.finanzen.getAbgeschlosseneVersicherung(gewaehlterVersicherer + 1, currentPlayer);
				if (abgeschlosseneVersicherung != null)
				{
					versicherungdetailUeberschriftLabel.m_Text = abgeschlosseneVersicherung.m_Name;
					werteLabel.m_Text = abgeschlosseneVersicherung.getVersicherungsInfo(abschlussSeite: false);
					infoLabel.m_Text = abgeschlosseneVersicherung.getVersicherungsHinweise();
				}
			}
			else
			{
				versicherungdetailUeberschriftLabel.m_Text = "";
				werteLabel.m_Text = "";
				infoLabel.m_Text = "";
			}
			break;
		}
	}

	/// <summary>
	/// Draws the current page, then the shared frame, the top menu and the provider menu. A
	/// top-menu index of 0 or 1 passes straight to KlickEvent as a page switch. It always returns
	/// false.
	/// </summary>
	public override bool Paint()
	{
		Nutzer currentPlayer = Game.getcurrentPlayer();
		switch (anzeigeSeite)
		{
		case 0:
			PaintVersicherungsAngebote();
			break;
		case 1:
			// The details page is skipped entirely when nothing is concluded, which also hides its
			// Selbstbeteiligung menu and button.
			if (currentPlayer.finanzen.getAbgeschlosseneVersicherungAnzahl(currentPlayer) > 0)
			{
				PaintVersicherungsDetails();
			}
			break;
		}
		GUI.DrawTexture(PCDialog.GetInstance().Positions2[16], guiToken.PCBoxen[14]);
		BoxU.Paint();
		int auswahl = versicherungTopMenue.Paint();
		if (auswahl >= 0)
		{
			KlickEvent(auswahl);
		}
		buttonUeberschrift.Paint();
		int anbieterAuswahl = versicherungsanbieterAuswahlMenue.Paint();
		if (anbieterAuswahl >= 0)
		{
			// A provider click stores the new index and refreshes texts. It then resets the
			// highlight to 0 before reloading it from the chosen entry's stored value.
			gewaehlterVersicherer = anbieterAuswahl;
			SetTexte();
			selbstbeteiligungsMenue.m_Sel = 0;
			UpdateSelbstbeteilungsButtons();
		}
		return false;
	}

	/// <summary>
	/// Draws the concluded entry with its hints. Its button triggers KlickEvent(3).
	/// </summary>
	private void PaintVersicherungsDetails()
	{
		GUI.DrawTexture(PCDialog.GetInstance().Positions2[1], guiToken.PCBoxen[11]);
		versicherungdetailUeberschriftLabel.Paint();
		captionLabel.Paint();
		werteLabel.Paint();
		infoLabel.Paint();
		PaintSelbstbeteiligungsMenue();
		if (sondertilgungButton.Paint())
		{
			KlickEvent(3);
		}
	}

	/// <summary>
	/// Draws the selected offer. SetTexte runs on every pass here, so the offer is recalculated on
	/// every GUI pass while this page is open.
	/// </summary>
	private void PaintVersicherungsAngebote()
	{
		GUI.DrawTexture(PCDialog.GetInstance().Positions2[1], guiToken.PCBoxen[11]);
		versicherungdetailUeberschriftLabel.Paint();
		selbstbeteiligungUeberschriftLabel.Paint();
		captionLabel.Paint();
		werteLabel.Paint();
		Nutzer currentPlayer = Game.getcurrentPlayer();
		currentPlayer.finanzen.getNichtAbgeschlosseneVersicherung(gewaehlterVersicherer + 1, currentPlayer);
		SetTexte();
		PaintSelbstbeteiligungsMenue();
		if (abschlussButton.Paint())
		{
			KlickEvent(2);
		}
	}

	/// <summary>
	/// Applies a click in the Selbstbeteiligung menu to the selected entry. A negative return means
	/// no click, and nothing changes.
	/// </summary>
	private void PaintSelbstbeteiligungsMenue()
	{
		Nutzer currentPlayer = Game.getcurrentPlayer();
		Versicherung versicherung = null;
		int selbstbeteiligung = selbstbeteiligungsMenue.Paint();
		if (selbstbeteiligung < 0)
		{
			return;
		}
		switch (anzeigeSeite)
		{
		case 0:
			if (currentPlayer.finanzen.getNichtAbgeschlosseneVersicherungAnzahl(currentPlayer) <= 0)
			{
				break;
			}
			versicherung = currentPlayer.finanzen.getNichtAbgeschlosseneVersicherung(gewaehlterVersicherer + 1, currentPlayer);
			if (versicherung != null)
			{
				// An offer takes the new value in both fields and is recalculated at once.
				// Clicking "30" (index 1) stores 1 in each.
				versicherung.m_selbstbeteiligung = selbstbeteiligung;
				versicherung.m_NextSelbstbeteiligung = selbstbeteiligung;
				versicherung.RecalculateVersicherung(Game.getcurrentPlayer());
				SetTexte();
			}
			break;
		case 1:
			if (currentPlayer.finanzen.getAbgeschlosseneVersicherungAnzahl(currentPlayer) > 0)
			{
				versicherung = currentPlayer.finanzen.getAbgeschlosseneVersicherung(gewaehlterVersicherer + 1, currentPlayer);
				if (versicherung != null)
				{
					// A concluded entry only gets m_NextSelbstbeteiligung and is not recalculated,
					// so its m_selbstbeteiligung keeps its current value.
					versicherung.m_NextSelbstbeteiligung = selbstbeteiligung;
					SetTexte();
				}
			}
			break;
		}
	}

	public void CheckInEvents()
	{
		// Subscribes the static RePaint, so every RePaint event goes through GetInstance and
		// refreshes the shared dialog.
		EventManager.RePaint += RePaint;
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}

	public static void RePaint()
	{
		GetInstance();
	}

	/// <summary>
	/// 0 and 1 switch pages, 2 concludes the selected offer, and 3 calls kuendigen on the selected
	/// concluded entry. This override does not call the base, so no EventManager event fires and
	/// the pop screen is not changed here.
	/// </summary>
	public override void KlickEvent(int welches)
	{
		Nutzer currentPlayer = Game.getcurrentPlayer();
		switch (welches)
		{
		case 0:
			anzeigeSeite = 0;
			// Each page switch resets the selection to the first entry, because the old index may
			// not exist in the other list.
			gewaehlterVersicherer = 0;
			UpdateButtons();
			SetTexte();
			break;
		case 1:
			anzeigeSeite = 1;
			gewaehlterVersicherer = 0;
			UpdateButtons();
			SetTexte();
			break;
		case 2:
		{
			Versicherung versicherung2 = currentPlayer.finanzen.getNichtAbgeschlosseneVersicherung(gewaehlterVersicherer + 1, currentPlayer);
			if (versicherung2 != null)
			{
				versicherung2.abgerechnet = 0;
				// The current Selbstbeteiligung is copied into m_NextSelbstbeteiligung before
				// abgeschlossen becomes 1, so both fields match right after concluding.
				versicherung2.m_NextSelbstbeteiligung = versicherung2.m_selbstbeteiligung;
				versicherung2.abgeschlossen = 1;
				gewaehlterVersicherer = 0;
				// The provider menu is then rebuilt from the not-yet-concluded list, starting at
				// its first entry.
				UpdateButtons();
			}
			break;
		}
		case 3:
		{
			Versicherung abgeschlosseneVersicherung = currentPlayer.finanzen.getAbgeschlosseneVersicherung(gewaehlterVersicherer + 1, currentPlayer);
			if (abgeschlosseneVersicherung != null)
			{
				abgeschlosseneVersicherung.kuendigen();
				gewaehlterVersicherer = 0;
				UpdateButtons();
				SetTexte();
			}
			break;
		}
		}
	}
}
