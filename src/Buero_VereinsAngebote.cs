/*
 * A singleton office screen shows club offers for the current player. Mode 0 shows only the latest
 * offer, with negotiate and cancel buttons. Mode 1 lists up to ten stored club negotiations as a
 * vertical menu beside the selected offer's details. InitButtons builds labels and buttons from
 * the layout rectangles loaded by LoadPositons, then SetTexte fills them from the player's
 * negotiations. Paint runs every GUI pass and sends clicks to KlickEvent, which can open the
 * negotiation screen; while that screen is open, Paint draws it instead and returns to the offer
 * view when it reports an end state.
 */
using UnityEngine;

public class Buero_VereinsAngebote : Schirm
{
	private static Buero_VereinsAngebote instance;

	private Bildbutton beendenButton;

	private Button abbruchButton;

	private Button verhandelnButton;

	private Button ablehnenButton;

	private Grafik_Buero grafik;

	private Button_Menue vereinsButtons;

	private Texture2D m_Vereinswappen;

	private VereinsVerhandlungsSchirm vereinsVerhandlungsSchirm;

	private bool verhandlungAktiv;

	private Label vereinsnamensLabel;

	private Label ueberschriftLabel;

	private Label infoLabel;

	/// <summary>
	/// Index 0 to 9 into the player's club negotiations; SetTexte, negotiate (3) and decline (4)
	/// all read it.
	/// </summary>
	private int selectedVerein;

	/// <summary>
	/// 0 shows the latest offer and 1 shows the offer list; for any other value Paint draws
	/// nothing.
	/// </summary>
	private int modus;

	/// <summary>
	/// LoadPositons replaces this array, and InitButtons reads indices up to 16, so the layout file
	/// must supply at least 17 rectangles.
	/// </summary>
	public Rect[] Positions = new Rect[1];

	public static Buero_VereinsAngebote GetInstance()
	{
		if (instance == null)
		{
			instance = new Buero_VereinsAngebote();
			// This runs only after instance is assigned, because the static LoadPositons writes
			// into instance.Positions.
			instance.SetSchirm();
		}
		return instance;
	}

	public void InitVereinsAngebotSchirm(int fall)
	{
		// The mode is set before rebuilding because InitButtons chooses positions by modus;
		// selectedVerein keeps its previous value here.
		modus = fall;
		InitButtons();
	}

	public void SetSchirm()
	{
		if (guiToken == null)
		{
			guiToken = GUI_Token.instance;
		}
		if (grafik == null)
		{
			grafik = Grafik_Buero.GetInstance();
		}
		// The selection is reset before InitButtons copies it into the menu's m_Sel.
		selectedVerein = 0;
		LoadPositons();
		InitButtons();
	}

	private void InitButtons()
	{
		if (guiToken == null)
		{
			guiToken = GUI_Token.instance;
		}
		ueberschriftLabel = new Label();
		ueberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		ueberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
		ueberschriftLabel.m_Fontgr = 22;
		ueberschriftLabel.m_FontStyle = FontStyle.Bold;
		ueberschriftLabel.m_Pos = Positions[2];
		vereinsnamensLabel = new Label();
		vereinsnamensLabel.m_Farbe = Enums.Farbe.schwarz;
		vereinsnamensLabel.m_Alligment = TextAnchor.UpperLeft;
		vereinsnamensLabel.m_Fontgr = 20;
		vereinsnamensLabel.m_FontStyle = FontStyle.Bold;
		beendenButton = new Bildbutton();
		beendenButton.m_Pos = Positions[1];
		beendenButton.m_Bild = guiToken.m_SponsorSchliessen;
		beendenButton.m_Bild_h = guiToken.m_SponsorSchliessen_H;
		abbruchButton = new Button();
		abbruchButton.m_Typ = 16;
		abbruchButton.m_Pos = Positions[8];
		abbruchButton.m_Text = Sprache.Text(370);
		abbruchButton.m_Ebene = 1;
		verhandelnButton = new Button();
		verhandelnButton.m_Text = Sprache.Text(1835);
		verhandelnButton.m_Ebene = 1;
		ablehnenButton = new Button();
		ablehnenButton.m_Text = Sprache.Text(272);
		ablehnenButton.m_Ebene = 1;
		// Only modes 0 and 1 get positions here; in mode 0 ablehnenButton gets no position or
		// type.
		infoLabel = new Label();
		switch (modus)
		{
		case 0:
			infoLabel.m_Farbe = Enums.Farbe.weiss;
			infoLabel.m_Pos = Positions[5];
			verhandelnButton.m_Pos = Positions[4];
			verhandelnButton.m_Typ = 14;
			vereinsnamensLabel.m_Pos = Positions[3];
			break;
		case 1:
			infoLabel.m_Farbe = Enums.Farbe.schwarz;
			infoLabel.m_Pos = Positions[9];
			verhandelnButton.m_Pos = Positions[10];
			verhandelnButton.m_Typ = 15;
			ablehnenButton.m_Pos = Positions[16];
			ablehnenButton.m_Typ = 67;
			vereinsnamensLabel.m_Pos = Positions[15];
			break;
		}
		infoLabel.m_Alligment = TextAnchor.UpperLeft;
		infoLabel.m_Fontgr = 18;
		if (vereinsButtons == null)
		{
			// The menu is created once and reused, so later calls only reconfigure it.
			vereinsButtons = new Button_Menue(10, false);
			vereinsButtons.m_AnzahlButtons = 10;
		}
		vereinsButtons.m_Startpos = Positions[7];
		vereinsButtons.ignorem_ButtonTyp = true;
		vereinsButtons.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		// Row spacing is the row height plus one, e.g. a height of 30 gives a step of 31.
		vereinsButtons.m_Abstand = (int)Positions[7].height;
		vereinsButtons.m_Abstand++;
		vereinsButtons.m_Fontgr = 18;
		vereinsButtons.StartB();
		vereinsButtons.m_Sel = selectedVerein;
		if (vereinsButtons.m_Sel < 0)
		{
			vereinsButtons.m_Sel = 0;
		}
		vereinsButtons.m_Selector = true;
		for (int i = 0; i < 10; i++)
		{
			// Each row gets its own button type, 38 to 47.
			vereinsButtons.button[i].m_Typ = 38 + i;
			vereinsButtons.button[i].m_Ebene = 1;
		}
		// Texts are filled last because SetTexte writes into the labels created above.
		SetTexte();
	}

	public void SetTexte()
	{
		// The header depends on the transfer window; for any other window value the header text is
		// not set here.
		Enums.Wechselfenster wechselfenster = Main.instance.GetSpielewelt().weltKalender.getWechselfenster();
		switch (wechselfenster)
		{
		case Enums.Wechselfenster.erstesWechselfenster:
		case Enums.Wechselfenster.zweitesWechselfenster:
			ueberschriftLabel.m_Text = Sprache.Text(446) + " " + Sprache.Text(1836);
			break;
		case Enums.Wechselfenster.naechsteSaison:
			ueberschriftLabel.m_Text = Sprache.Text(446) + " " + Sprache.Text(1837);
			break;
		}
		Vereinsverhandlung vereinsverhandlung = null;
		if (modus == 0)
		{
			// Opening mode 0 marks the latest offer as seen and rechecks workspace visibility.
			vereinsverhandlung = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getLatestVereinsverhandlung();
			if (vereinsverhandlung != null)
			{
				vereinsverhandlung.m_bereitsGesehen = true;
				WorkSpaceVisibilityController.getInstance().CheckVisibility(true);
			}
		}
		else if (modus == 1)
		{
			vereinsverhandlung = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getVereinsverhandlung(selectedVerein);
			// Mode 1 rebuilds the menu on every call, so button visibility always follows the
			// current negotiations.
			vereinsButtons.ReSet(10, false);
			vereinsButtons.m_Startpos = Positions[7];
			vereinsButtons.ignorem_ButtonTyp = true;
			vereinsButtons.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
			vereinsButtons.m_Abstand = (int)Positions[7].height;
			vereinsButtons.m_Abstand++;
			vereinsButtons.m_Fontgr = 18;
			vereinsButtons.StartB();
			vereinsButtons.m_Sel = selectedVerein;
			if (vereinsButtons.m_Sel < 0)
			{
				vereinsButtons.m_Sel = 0;
			}
			vereinsButtons.m_Selector = true;
			for (int i = 0; i < 10; i++)
			{
				vereinsButtons.button[i].m_Typ = 38 + i;
				vereinsButtons.button[i].m_Ebene = 1;
				Vereinsverhandlung vereinsverhandlung2 = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getVereinsverhandlung(i);
				if (vereinsverhandlung2 != null)
				{
					Vereinsvertrag vereinsvertrag = (Vereinsvertrag)vereinsverhandlung2.getVertragspartnerZielvertrag();
					if (vereinsvertrag != null)
					{
						Verein verein = vereinsvertrag.m_Verein;
						// A club's row is shown unless it belongs to the latest negotiation and
						// that one is still unseen; that offer stays hidden until mode 0 marks it
						// seen.
						if (!Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.isLatestVereinsverhandlung(verein.m_Name) || Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getLatestVereinsverhandlung().m_bereitsGesehen)
						{
							vereinsButtons.button[i].m_Text = verein.m_Name;
							vereinsButtons.button[i].m_Sichtbar = true;
						}
						else
						{
							vereinsButtons.button[i].m_Sichtbar = false;
						}
					}
					else
					{
						vereinsButtons.button[i].m_Sichtbar = false;
					}
				}
				else
				{
					vereinsButtons.button[i].m_Sichtbar = false;
				}
			}
		}
		// With no negotiation at the chosen slot, the labels and crest keep their previous
		// content.
		if (vereinsverhandlung != null)
		{
			Vereinsvertrag vereinsvertrag3 = (Vereinsvertrag)vereinsverhandlung.getVertragspartnerZielvertrag();
			Verein verein2 = vereinsvertrag3.m_Verein;
			bool wappenNat = false;
			vereinsnamensLabel.m_Text = verein2.m_Name;
			m_Vereinswappen = Wappen_Token.GetVereinswappen(verein2, ref wappenNat);
			// Each info line pairs a localized caption with getVereinsInfoString for a numeric
			// field code.
			infoLabel.m_Text = Sprache.Text(133) + ": " + vereinsverhandlung.getVereinsInfoString(10);
			Label label = infoLabel;
			label.m_Text = label.m_Text + "\n" + Sprache.Text(27) + ": " + vereinsverhandlung.getVereinsInfoString(6);
			label = infoLabel;
			label.m_Text = label.m_Text + "\n" + Sprache.Text(126) + ": " + vereinsverhandlung.getVereinsInfoString(1);
			label = infoLabel;
			label.m_Text = label.m_Text + "\n" + Sprache.Text(866) + ": " + vereinsverhandlung.getVereinsInfoString(11);
			label = infoLabel;
			label.m_Text = label.m_Text + "\n" + Sprache.Text(131) + ": " + vereinsverhandlung.getVereinsInfoString(7);
			infoLabel.m_Text += "\n\n";
			Label label2 = infoLabel;
			label2.m_Text = label2.m_Text + Sprache.Text(1768) + ":";
			Label label3 = infoLabel;
			// The monthly sum is formatted with zero decimals and a euro sign.
			label3.m_Text = label3.m_Text + " " + HF.FormatGTZ(vereinsvertrag3.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + " €";
			infoLabel.m_Text += "\n";
			Label label4 = infoLabel;
			label4.m_Text = label4.m_Text + Sprache.Text(340) + ":";
			int intWertVonFeld = vereinsvertrag3.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit);
			// A term of 1 takes the singular unit text and returns early; any other value takes
			// the plural text.
			if (intWertVonFeld == 1)
			{
				label = infoLabel;
				label.m_Text = label.m_Text + " " + intWertVonFeld.ToString() + " " + Sprache.Text(384);
				return;
			}
			label = infoLabel;
			label.m_Text = label.m_Text + " " + intWertVonFeld.ToString() + " " + Sprache.Text(385);
		}
	}

	public void Paint()
	{
		if (guiToken == null)
		{
			guiToken = GUI_Token.instance;
		}
		// While a negotiation is open, it replaces the whole offer view.
		if (!verhandlungAktiv)
		{
			switch (modus)
			{
			case 0:
				// Only mode 0 draws a full background; mode 1 draws its folder in
				// PaintAlteAngebote.
				GUI.DrawTexture(Positions[0], guiToken.m_VereinsangebotHintergrund);
				PaintGewaehltesAngebot();
				return;
			case 1:
				// The list is drawn first, so a click there refreshes the texts before the details
				// are drawn in the same pass.
				PaintAlteAngebote();
				PaintGewaehltesAngebot();
				break;

			default:
				return;
			}
			return;
		}
		PaintVerhandlungsSchirm();
	}

	private void PaintGewaehltesAngebot()
	{
		vereinsnamensLabel.Paint();
		ueberschriftLabel.Paint();
		infoLabel.Paint();
		switch (modus)
		{
		case 0:
			if (m_Vereinswappen != null)
			{
				GUI.DrawTexture(Positions[13], m_Vereinswappen);
			}
			GUI.DrawTexture(Positions[12], GUI_Token.instance.BGSeite[13]);
			// Mode 0 closes through abbruchButton and mode 1 through beendenButton; both lead to
			// KlickEvent(2).
			if (abbruchButton.Paint())
			{
				KlickEvent(2);
			}
			break;
		case 1:
			if (m_Vereinswappen != null)
			{
				GUI.DrawTexture(Positions[14], m_Vereinswappen);
			}
			if (beendenButton.Paint())
			{
				KlickEvent(2);
			}
			break;
		}
		// Negotiate opens the latest offer in mode 0 (1) and the selected offer in mode 1 (3).
		if (verhandelnButton.Paint())
		{
			switch (modus)
			{
			case 0:
				KlickEvent(1);
				break;
			case 1:
				KlickEvent(3);
				break;
			}
		}
		// Decline is painted in both modes but only positioned in mode 1.
		if (ablehnenButton.Paint())
		{
			KlickEvent(4);
		}
	}

	private void PaintAlteAngebote()
	{
		GUI.DrawTexture(Positions[11], guiToken.m_Vereinsmappe);
		// A non-negative result is the clicked row index.
		int knopf = vereinsButtons.Paint();
		if (knopf >= 0)
		{
			selectedVerein = knopf;
			vereinsButtons.m_Sel = selectedVerein;
			SetTexte();
		}
	}

	private void PaintVerhandlungsSchirm()
	{
		vereinsVerhandlungsSchirm.Paint();
		Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
		Enums.VerhandlungsSchirmStatus status = vereinsVerhandlungsSchirm.getStatus();
		// The unsigned comparison is false only for the status values whose integer is 1 or 2, and
		// those go to the else branch. Example: status 0 becomes (uint)-1, which is large, so it
		// enters this branch, where only abschluss acts.
		if ((uint)(status - 1) > 1U)
		{
			if (status == Enums.VerhandlungsSchirmStatus.abschluss)
			{
				verhandlungAktiv = false;
				SetTexte();
				switch (Main.instance.GetSpielewelt().weltKalender.getWechselfenster())
				{
				case Enums.Wechselfenster.erstesWechselfenster:
				case Enums.Wechselfenster.zweitesWechselfenster:
					// Inside a transfer window the club change is applied at once and recorded in
					// the season history; for next season nothing is applied here.
					nutzer.Wechsel(nutzer.m_SpielVerein, vereinsVerhandlungsSchirm.getVerein());
					nutzer.m_NutzerKarriereHistorie.m_AktSaisonHistorie.Wechsel(nutzer, false);
					break;
				case Enums.Wechselfenster.naechsteSaison:
					break;
				}
				// After a completed deal the offers are reset and the screen closes through case
				// 2.
				Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.sponsorAngeboteZuruecksetzen();
				KlickEvent(2);
			}
		}
		else
		{
			// The negotiation view closes and the offer texts refresh from the updated
			// negotiation.
			verhandlungAktiv = false;
			SetTexte();
		}
	}

	private void KlickEvent(int welches)
	{
		// Clicks are ignored while a popup blocks the office or the general popup is open.
		if (grafik.PopUpBlocker() || Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Allgemein)
		{
			return;
		}
		Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
		switch (welches)
		{
		case 0:
			SetTexte();
			return;
		case 1:
		{
			Vereinsverhandlung latestVereinsverhandlung = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getLatestVereinsverhandlung();
			if (latestVereinsverhandlung != null)
			{
				vereinsVerhandlungsSchirm = VereinsVerhandlungsSchirm.GetInstance();
				vereinsVerhandlungsSchirm.realeKarriere = false;
				vereinsVerhandlungsSchirm.InitSchirm(Game.nutzer[Game.currentPlayer - 1], latestVereinsverhandlung);
				// Only active negotiations are registered as per-second receivers.
				if (latestVereinsverhandlung.getStatus() == Verhandlung.Verhandlungsstatus.aktiv)
				{
					Invoker.getInstance().registerSekundenReceiver(latestVereinsverhandlung);
				}
				// Both the office area and verhandlungAktiv are set so that Paint switches to the
				// negotiation screen.
				Grafik_Buero.currentBereich = Grafik_Buero.Schirme.VereinsVerhandlung;
				verhandlungAktiv = true;
				return;
			}
			break;
		}
		case 2:
			// Closing restores the office area, main-screen input and popup state, then rechecks
			// workspace visibility.
			Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
			Grafik_Buero.instance.RePaint();
			Main_Grafik.BlockMainScreenInput = false;
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			WorkSpaceVisibilityController.getInstance().CheckVisibility(true);
			return;
		case 3:
		{
			Vereinsverhandlung vereinsverhandlung = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getVereinsverhandlung(selectedVerein);
			if (vereinsverhandlung != null)
			{
				vereinsVerhandlungsSchirm = VereinsVerhandlungsSchirm.GetInstance();
				vereinsVerhandlungsSchirm.realeKarriere = false;
				vereinsVerhandlungsSchirm.InitSchirm(Game.nutzer[Game.currentPlayer - 1], vereinsverhandlung);
				if (vereinsverhandlung.getStatus() == Verhandlung.Verhandlungsstatus.aktiv)
				{
					Invoker.getInstance().registerSekundenReceiver(vereinsverhandlung);
				}
				Grafik_Buero.currentBereich = Grafik_Buero.Schirme.VereinsVerhandlung;
				verhandlungAktiv = true;
				return;
			}
			break;
		}
		case 4:
			// Declining removes the selected negotiation and resets the selection. With no active
			// negotiations left the screen closes; otherwise the buttons and texts are rebuilt.
			nutzer.m_Verhandlungen.entferneVereinsverhandlung(selectedVerein);
			selectedVerein = 0;
			if (nutzer.m_Verhandlungen.countAktiveVereinsverhandlungen() == 0)
			{
				KlickEvent(2);
				return;
			}
			InitButtons();
			break;

		default:
			return;
		}
	}

	public static void LoadPositons()
	{
		// The layout path is resolved relative to the application's data folder; because this
		// writes into instance, it needs an existing instance.
		instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/TeamOffers.csv");
	}
}
