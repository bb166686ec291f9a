/*
 * A single shared pop-up dialog shows the current player's finances: income and expense rows with
 * totals, a statement table, and a yearly view with a twelve-month bar chart and asset values. The
 * first GetInstance call builds the dialog through SetSchirm and subscribes it to repaint events.
 * Later calls only refresh the label texts and bar values, and the statement table stays as it was
 * built. Paint draws the shared labels every frame, then the statement or the yearly view
 * depending on anzeigeSeite, which the two-button menu sets. SetTextFelder must run before
 * SetTexte and SetBalkenWerte, since those write into the labels and chart it creates.
 */
using UnityEngine;

public class PCDialog_Finanzen_Bilanz : PopDialog
{
	/// <summary>
	/// The shared dialog; it is null until GetInstance first runs, and Nullstellen resets it to
	/// null so the next GetInstance goes through full construction again.
	/// </summary>
	private static PCDialog_Finanzen_Bilanz instance;

	public int ButtonSelektiert;

	private Label einnahmenUeberschriftLabel;

	private Label ausgabenUeberschriftLabel;

	private Label jahresUeberschriftLabel;

	private Label vermoegenUeberschriftLabel;

	private Label captionLabel;

	private Label habenLabel;

	private Label sollLabel;

	private Label vermoegenCaptionLabel;

	private Label vermoegenWertLabel;

	/// <summary>
	/// Player whose figures are shown; it is assigned only in SetSchirm, so refreshes through
	/// GetInstance keep reading the player who was current when the instance was built.
	/// </summary>
	private Nutzer pNutzer;

	private Button_Menue kontoJahrMenue;

	/// <summary>
	/// 0 shows the statement table, 1 shows the yearly overview; it starts at 0 and Paint copies
	/// any non-negative menu result into it.
	/// </summary>
	private int anzeigeSeite;

	/// <summary>
	/// Built anew in SetSchirm and filled once by SetTabelle; the refresh path in GetInstance does
	/// not touch it.
	/// </summary>
	private Tabelle kontoauszugTabelle;

	private GuthabenbalkenDiagram m_balkenDiagram;

	//
	// Constructors
	//
	static PCDialog_Finanzen_Bilanz()
	{
	}

	//
	// Instance Methods
	//
	public void Nullstellen()
	{
		// Clears the static reference first, then empties the table, so the next GetInstance
		// builds a fresh dialog instead of refreshing this one.
		PCDialog_Finanzen_Bilanz.instance = null;
		kontoauszugTabelle.Nullstellen();
	}

	/// <summary>
	/// Returns the single dialog. It builds and subscribes it on first use; otherwise it only
	/// refreshes its texts and bar values. Either way it resets the display flags before returning.
	/// </summary>
	public static PCDialog_Finanzen_Bilanz GetInstance()
	{
		if (PCDialog_Finanzen_Bilanz.instance == null)
		{
			PCDialog_Finanzen_Bilanz.instance = new PCDialog_Finanzen_Bilanz();
			PCDialog_Finanzen_Bilanz.instance.CheckInEvents();
			PCDialog_Finanzen_Bilanz.instance.SetSchirm();
		}
		else
		{
			// Only labels and chart are refreshed here; SetTabelle is not called, so new statement
			// entries appear only after Nullstellen forces a rebuild.
			PCDialog_Finanzen_Bilanz.instance.SetTexte();
			PCDialog_Finanzen_Bilanz.instance.SetBalkenWerte();
		}
		// These flags are reset on every call, so whatever changed them in between, the dialog is
		// always shown without portrait, HUD, continue button, club, quick menu, icon menu or
		// logo.
		PCDialog_Finanzen_Bilanz.instance.mit_Portrait = false;
		PCDialog_Finanzen_Bilanz.instance.mit_HUD = false;
		PCDialog_Finanzen_Bilanz.instance.mit_WeiterButton = false;
		PCDialog_Finanzen_Bilanz.instance.mit_Verein = false;
		PCDialog_Finanzen_Bilanz.instance.mit_QuickMenue = false;
		PCDialog_Finanzen_Bilanz.instance.mitIconMenue = false;
		PCDialog_Finanzen_Bilanz.instance.mit_Logo = false;
		return PCDialog_Finanzen_Bilanz.instance;
	}

	public override void SetSchirm()
	{
		// currentPlayer counts from 1 while the nutzer array counts from 0, so player 1 reads
		// index 0.
		pNutzer = Game.nutzer[Game.currentPlayer - 1];
		// Order matters: SetTextFelder creates the labels, menu and chart that SetTexte and
		// SetBalkenWerte write into, and pNutzer must already be set for both.
		SetTextFelder();
		SetTexte();
		SetBalkenWerte();
		kontoauszugTabelle = new Tabelle();
		// Both rectangles are copied from the shared PCDialog layout table.
		kontoauszugTabelle.m_Pos = new Rect(PCDialog.GetInstance().Positions[72]);
		kontoauszugTabelle.m_ScroollScreenPos = new Rect(PCDialog.GetInstance().Positions[76]);
		SetTabelle();
	}

	/// <summary>
	/// Sets up a three-column, non-selectable table and fills it with statement entries from the
	/// player's kalkulation.
	/// </summary>
	private void SetTabelle()
	{
		kontoauszugTabelle.m_AnzahlSpalten = 3;
		kontoauszugTabelle.m_SpaltenGroesse[0] = 5;
		kontoauszugTabelle.m_SpaltenArt[0] = 5;
		kontoauszugTabelle.m_SpaltenGroesse[1] = 17;
		kontoauszugTabelle.m_SpaltenArt[1] = 5;
		kontoauszugTabelle.m_SpaltenGroesse[2] = 13;
		kontoauszugTabelle.m_SpaltenArt[2] = 6;
		kontoauszugTabelle.m_PadSteuerungan = false;
		kontoauszugTabelle.m_Pad_makiert = 0;
		// The row count starts at 100 and drops to the entry count when that is smaller. For
		// example, 37 entries give 37 rows and 250 entries give rows 0 to 99. With zero entries it
		// is set to 1, and PaintKontoauszug then skips drawing the table.
		kontoauszugTabelle.m_Anzahl = 100;
		int kontoauszugEintragAnzahl = pNutzer.kalkulation.getKontoauszugEintragAnzahl();
		if (kontoauszugEintragAnzahl < kontoauszugTabelle.m_Anzahl)
		{
			kontoauszugTabelle.m_Anzahl = kontoauszugEintragAnzahl;
			if (kontoauszugEintragAnzahl == 0)
			{
				kontoauszugTabelle.m_Anzahl = 1;
			}
		}
		// Twelve rows are visible at once, and SetScroll receives that same count.
		kontoauszugTabelle.m_ScrollAnzeigeElemente = 12;
		kontoauszugTabelle.SetScroll(kontoauszugTabelle.m_ScrollAnzeigeElemente);
		kontoauszugTabelle.m_Auswahlbalken_aktiv = false;
		kontoauszugTabelle.m_Ueberschrift[0] = "";
		kontoauszugTabelle.m_Ueberschrift[1] = "";
		kontoauszugTabelle.m_Ueberschrift[2] = "";
		kontoauszugTabelle.m_Fontgr = 16;
		kontoauszugTabelle.m_Farbe = 1;
		kontoauszugTabelle.m_selektiert = -1;
		kontoauszugTabelle.keinWahlmoeglich = true;
		kontoauszugTabelle.mitRahmen = false;
		kontoauszugTabelle.m_Typ = 2;
		// When there are no entries, the count is 1, so the loop still requests index 0 from
		// getKontoauszugString.
		for (int i = 0; i < kontoauszugTabelle.m_Anzahl; i++)
		{
			// The second table column takes field 2 and the third takes field 1, so on-screen
			// column order differs from field index order.
			kontoauszugTabelle.m_Spalten1.Add(pNutzer.kalkulation.getKontoauszugString(i, 0));
			kontoauszugTabelle.m_Spalten2.Add(pNutzer.kalkulation.getKontoauszugString(i, 2));
			kontoauszugTabelle.m_Spalten3.Add(pNutzer.kalkulation.getKontoauszugString(i, 1));
		}
	}

	/// <summary>
	/// Each label, the menu and the chart are created only when null. A repeat call reapplies
	/// position, alignment, colour and font size without replacing the objects or clearing their
	/// text.
	/// </summary>
	private void SetTextFelder()
	{
		if (captionLabel == null)
		{
			captionLabel = new Label();
		}
		captionLabel.m_Pos = PCDialog.GetInstance().Positions[48];
		captionLabel.m_Alligment = TextAnchor.UpperLeft;
		captionLabel.m_Farbe = Enums.Farbe.weiss;
		captionLabel.m_Fontgr = 18;
		if (sollLabel == null)
		{
			sollLabel = new Label();
		}
		sollLabel.m_Pos = PCDialog.GetInstance().Positions[50];
		sollLabel.m_Alligment = TextAnchor.UpperRight;
		sollLabel.m_Farbe = Enums.Farbe.schwarz;
		sollLabel.m_Fontgr = 18;
		if (habenLabel == null)
		{
			habenLabel = new Label();
		}
		habenLabel.m_Pos = PCDialog.GetInstance().Positions[49];
		habenLabel.m_Alligment = TextAnchor.UpperRight;
		habenLabel.m_Farbe = Enums.Farbe.schwarz;
		habenLabel.m_Fontgr = 18;
		if (einnahmenUeberschriftLabel == null)
		{
			einnahmenUeberschriftLabel = new Label();
		}
		einnahmenUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions[51];
		einnahmenUeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
		einnahmenUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
		einnahmenUeberschriftLabel.m_Fontgr = 18;
		if (ausgabenUeberschriftLabel == null)
		{
			ausgabenUeberschriftLabel = new Label();
		}
		ausgabenUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions[52];
		ausgabenUeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
		ausgabenUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
		ausgabenUeberschriftLabel.m_Fontgr = 18;
		if (jahresUeberschriftLabel == null)
		{
			jahresUeberschriftLabel = new Label();
		}
		jahresUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions[53];
		jahresUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
		jahresUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
		jahresUeberschriftLabel.m_Fontgr = 18;
		if (vermoegenUeberschriftLabel == null)
		{
			vermoegenUeberschriftLabel = new Label();
		}
		vermoegenUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions[54];
		vermoegenUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
		vermoegenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		vermoegenUeberschriftLabel.m_Fontgr = 18;
		if (vermoegenCaptionLabel == null)
		{
			vermoegenCaptionLabel = new Label();
		}
		vermoegenCaptionLabel.m_Pos = PCDialog.GetInstance().Positions[55];
		vermoegenCaptionLabel.m_Alligment = TextAnchor.UpperLeft;
		vermoegenCaptionLabel.m_Farbe = Enums.Farbe.schwarz;
		vermoegenCaptionLabel.m_Fontgr = 18;
		if (vermoegenWertLabel == null)
		{
			vermoegenWertLabel = new Label();
		}
		// Shares rectangle 55 with vermoegenCaptionLabel; caption left-aligned and value
		// right-aligned put each name and amount on the same line.
		vermoegenWertLabel.m_Pos = PCDialog.GetInstance().Positions[55];
		vermoegenWertLabel.m_Alligment = TextAnchor.UpperRight;
		vermoegenWertLabel.m_Farbe = Enums.Farbe.schwarz;
		vermoegenWertLabel.m_Fontgr = 18;
		if (kontoJahrMenue == null)
		{
			// The two buttons are set only at creation; the layout below is reapplied on every
			// call.
			kontoJahrMenue = new Button_Menue(2, false);
			kontoJahrMenue.m_AnzahlButtons = 2;
		}
		kontoJahrMenue.m_Startpos = PCDialog.GetInstance().Positions[73];
		kontoJahrMenue.m_ButtonTyp = 25;
		kontoJahrMenue.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		// The spacing is one pixel wider than the button rectangle, so horizontal buttons sit side
		// by side with a one-pixel gap. For example, a width of 120 gives a spacing of 121.
		kontoJahrMenue.m_Abstand = (int)PCDialog.GetInstance().Positions[73].width;
		kontoJahrMenue.m_Abstand++;
		kontoJahrMenue.m_Fontgr = 18;
		kontoJahrMenue.StartB();
		// After StartB, a negative selection is raised to 0 so the first button is the selected
		// one.
		if (kontoJahrMenue.m_Sel < 0)
		{
			kontoJahrMenue.m_Sel = 0;
		}
		kontoJahrMenue.m_Selector = true;
		if (m_balkenDiagram == null)
		{
			m_balkenDiagram = new GuthabenbalkenDiagram();
			// The position is set only when the chart is created, unlike the labels, which are
			// repositioned on each call.
			m_balkenDiagram.m_Pos = PCDialog.GetInstance().Positions[75];
		}
	}

	private void SetBalkenWerte()
	{
		// Months are indexed 0 to 11, and the same index is passed to getMonatsabschluss and
		// setMonatsWert.
		for (int i = 0; i < 12; i++)
		{
			m_balkenDiagram.setMonatsWert(i, pNutzer.kalkulation.getMonatsabschluss(i));
		}
	}

	/// <summary>
	/// Builds three parallel multi-line labels: captions, income amounts (habenLabel) and expense
	/// amounts (sollLabel). Each row appends the same newline count to all three so the lines stay
	/// aligned, with "-" where a row has no value. Extra newlines open a blank line between groups;
	/// a row added to only one label shifts every line after it.
	/// </summary>
	private void SetTexte()
	{
		einnahmenUeberschriftLabel.m_Text = Sprache.Text(1458);
		ausgabenUeberschriftLabel.m_Text = Sprache.Text(1459);
		jahresUeberschriftLabel.m_Text = Sprache.Text(1460);
		vermoegenUeberschriftLabel.m_Text = Sprache.Text2(19);
		captionLabel.m_Text = Sprache.Text(1461);
		// The first line of each label is assigned with "=" rather than appended, so repeated
		// refreshes replace the text instead of growing it.
		habenLabel.m_Text = HF.FormatGTZ(pNutzer.kalkulation.getEinnahmen(Kalkulation.Einnahmen.Vereinsgehalt)) + " €";
		sollLabel.m_Text = "-";
		Label label = captionLabel;
		label.m_Text = label.m_Text + "\n" + Sprache.Text(1462);
		Label label2 = habenLabel;
		label2.m_Text = label2.m_Text + "\n" + HF.FormatGTZ(pNutzer.kalkulation.getEinnahmen(Kalkulation.Einnahmen.Vereinspraemie)) + " €";
		Label label3 = sollLabel;
		label3.m_Text = label3.m_Text + "\n-";
		Label label4 = captionLabel;
		label4.m_Text = label4.m_Text + "\n\n" + Sprache.Text(1463);
		Label label5 = habenLabel;
		label5.m_Text = label5.m_Text + "\n\n" + HF.FormatGTZ(pNutzer.kalkulation.getEinnahmen(Kalkulation.Einnahmen.Sponsorengehalt)) + " €";
		Label label6 = sollLabel;
		label6.m_Text = label6.m_Text + "\n\n-";
		Label label7 = captionLabel;
		label7.m_Text = label7.m_Text + "\n" + Sprache.Text(1464);
		Label label8 = habenLabel;
		label8.m_Text = label8.m_Text + "\n-";
		Label label9 = sollLabel;
		label9.m_Text = label9.m_Text + "\n" + HF.FormatGTZ(pNutzer.kalkulation.getAusgaben(Kalkulation.Ausgaben.Beraterkosten)) + " €";
		Label label10 = captionLabel;
		label10.m_Text = label10.m_Text + "\n" + Sprache.Text(448);
		Label label11 = habenLabel;
		label11.m_Text = label11.m_Text + "\n-";
		Label label12 = sollLabel;
		label12.m_Text = label12.m_Text + "\n" + HF.FormatGTZ(pNutzer.kalkulation.getAusgaben(Kalkulation.Ausgaben.ailtonRat)) + " €";
		Label label13 = captionLabel;
		label13.m_Text = label13.m_Text + "\n" + Sprache.Text(468);
		Label label14 = habenLabel;
		label14.m_Text = label14.m_Text + "\n-";
		Label label15 = sollLabel;
		label15.m_Text = label15.m_Text + "\n" + HF.FormatGTZ(pNutzer.kalkulation.getAusgaben(Kalkulation.Ausgaben.personalKosten)) + " €";
		Label label16 = captionLabel;
		label16.m_Text = label16.m_Text + "\n\n" + Sprache.Text(1443);
		Label label17 = habenLabel;
		label17.m_Text = label17.m_Text + "\n\n" + HF.FormatGTZ(pNutzer.kalkulation.getEinnahmen(Kalkulation.Einnahmen.Aktienverkaeufe)) + " €";
		Label label18 = sollLabel;
		label18.m_Text = label18.m_Text + "\n\n" + HF.FormatGTZ(pNutzer.kalkulation.getAusgaben(Kalkulation.Ausgaben.Aktienkaeufe)) + " €";
		Label label19 = captionLabel;
		label19.m_Text = label19.m_Text + "\n" + Sprache.Text(680);
		Label label20 = habenLabel;
		label20.m_Text = label20.m_Text + "\n" + HF.FormatGTZ(pNutzer.kalkulation.getEinnahmen(Kalkulation.Einnahmen.Immobilienverkaeufe)) + " €";
		Label label21 = sollLabel;
		label21.m_Text = label21.m_Text + "\n" + HF.FormatGTZ(pNutzer.kalkulation.getAusgaben(Kalkulation.Ausgaben.Immobilienkaeufe)) + " €";
		Label label22 = captionLabel;
		label22.m_Text = label22.m_Text + "\n" + Sprache.Text(679);
		Label label23 = habenLabel;
		label23.m_Text = label23.m_Text + "\n" + HF.FormatGTZ(pNutzer.kalkulation.getEinnahmen(Kalkulation.Einnahmen.Eigentumsverkaeufe)) + " €";
		Label label24 = sollLabel;
		label24.m_Text = label24.m_Text + "\n" + HF.FormatGTZ(pNutzer.kalkulation.getAusgaben(Kalkulation.Ausgaben.Eigentumskaeufe)) + " €";
		Label label25 = captionLabel;
		label25.m_Text = label25.m_Text + "\n\n" + Sprache.Text(1465);
		Label label26 = habenLabel;
		label26.m_Text = label26.m_Text + "\n\n-";
		Label label27 = sollLabel;
		label27.m_Text = label27.m_Text + "\n\n" + HF.FormatGTZ(pNutzer.kalkulation.getAusgaben(Kalkulation.Ausgaben.Lebenshaltung)) + " €";
		Label label28 = captionLabel;
		label28.m_Text = label28.m_Text + "\n\n" + Sprache.Text2(98);
		Label label29 = habenLabel;
		label29.m_Text = label29.m_Text + "\n\n" + HF.FormatGTZ(pNutzer.kalkulation.getEinnahmen(Kalkulation.Einnahmen.mieteinnahmen)) + " €";
		Label label30 = sollLabel;
		label30.m_Text = label30.m_Text + "\n\n" + HF.FormatGTZ(pNutzer.kalkulation.getAusgaben(Kalkulation.Ausgaben.mietausgaben)) + " €";
		Label label31 = captionLabel;
		label31.m_Text = label31.m_Text + "\n\n" + Sprache.Text(1466);
		Label label32 = habenLabel;
		label32.m_Text = label32.m_Text + "\n\n" + HF.FormatGTZ(pNutzer.kalkulation.getEinnahmen(Kalkulation.Einnahmen.Zinsertrag)) + " €";
		Label label33 = sollLabel;
		label33.m_Text = label33.m_Text + "\n\n" + HF.FormatGTZ(pNutzer.kalkulation.getAusgaben(Kalkulation.Ausgaben.Zinsaufwand)) + " €";
		Label label34 = captionLabel;
		label34.m_Text = label34.m_Text + "\n\n" + Sprache.Text(462);
		Label label35 = habenLabel;
		label35.m_Text = label35.m_Text + "\n\n" + HF.FormatGTZ(pNutzer.kalkulation.getEinnahmen(Kalkulation.Einnahmen.Casiongewinne)) + " €";
		Label label36 = sollLabel;
		label36.m_Text = label36.m_Text + "\n\n" + HF.FormatGTZ(pNutzer.kalkulation.getAusgaben(Kalkulation.Ausgaben.Casinoeinverluste)) + " €";
		Label label37 = captionLabel;
		label37.m_Text = label37.m_Text + "\n\n" + Sprache.Text(183);
		Label label38 = habenLabel;
		label38.m_Text = label38.m_Text + "\n\n-";
		Label label39 = sollLabel;
		label39.m_Text = label39.m_Text + "\n\n" + HF.FormatGTZ(pNutzer.kalkulation.getAusgaben(Kalkulation.Ausgaben.SocialMedia)) + " €";
		Label label40 = captionLabel;
		label40.m_Text = label40.m_Text + "\n\n" + Sprache.Text(789);
		Label label41 = habenLabel;
		label41.m_Text = label41.m_Text + "\n\n-";
		Label label42 = sollLabel;
		label42.m_Text = label42.m_Text + "\n\n" + HF.FormatGTZ(pNutzer.kalkulation.getAusgaben(Kalkulation.Ausgaben.Oeffentlichkeit)) + " €";
		// The totals come from GetEinnahmen and GetAusgaben rather than from the rows listed
		// above, and they are cast to int before formatting and comparing.
		int einnahmen = (int)pNutzer.kalkulation.GetEinnahmen();
		int ausgaben = (int)pNutzer.kalkulation.GetAusgaben();
		Label label43 = captionLabel;
		label43.m_Text = label43.m_Text + "\n\n\n" + Sprache.Text(1467);
		Label label44 = habenLabel;
		label44.m_Text = label44.m_Text + "\n\n\n" + HF.FormatGTZ(einnahmen) + " €";
		Label label45 = sollLabel;
		label45.m_Text = label45.m_Text + "\n\n\n" + HF.FormatGTZ(ausgaben) + " €";
		// A surplus goes in the income column and a deficit in the expense column. For example,
		// 50000 income and 30000 expenses show 20000 under income. Equal totals add no result row.
		if (einnahmen > ausgaben)
		{
			Label label46 = captionLabel;
			label46.m_Text = label46.m_Text + "\n\n\n" + Sprache.Text(1294);
			Label label47 = habenLabel;
			label47.m_Text = label47.m_Text + "\n\n\n" + HF.FormatGTZ(einnahmen - ausgaben) + " €";
			Label label48 = sollLabel;
			label48.m_Text = label48.m_Text + "\n\n\n-";
		}
		else if (ausgaben > einnahmen)
		{
			Label label49 = captionLabel;
			label49.m_Text = label49.m_Text + "\n\n\n" + Sprache.Text(1468);
			Label label50 = habenLabel;
			label50.m_Text = label50.m_Text + "\n\n\n-";
			Label label51 = sollLabel;
			label51.m_Text = label51.m_Text + "\n\n\n" + HF.FormatGTZ(ausgaben - einnahmen) + " €";
		}
		// The asset labels are likewise reset with "=" and then extended, giving caption and value
		// pairs for property, belongings, account, shares and investments.
		vermoegenCaptionLabel.m_Text = Sprache.Text(680);
		vermoegenWertLabel.m_Text = HF.FormatGTZ(pNutzer.nutzereigentum.getImmobilienWerte()) + " €";
		Label label52 = vermoegenCaptionLabel;
		label52.m_Text = label52.m_Text + "\n" + Sprache.Text(679);
		Label label53 = vermoegenWertLabel;
		label53.m_Text = label53.m_Text + "\n" + HF.FormatGTZ(pNutzer.nutzereigentum.getEigentumWerte()) + " €";
		Label label54 = vermoegenCaptionLabel;
		label54.m_Text = label54.m_Text + "\n" + Sprache.Text(171);
		Label label55 = vermoegenWertLabel;
		// The account row uses the player's own GetKontoText instead of FormatGTZ, so it carries
		// no appended currency sign here.
		label55.m_Text = label55.m_Text + "\n" + pNutzer.GetKontoText();
		Label label56 = vermoegenCaptionLabel;
		label56.m_Text = label56.m_Text + "\n" + Sprache.Text(1443);
		Label label57 = vermoegenWertLabel;
		label57.m_Text = label57.m_Text + "\n" + HF.FormatGTZ(pNutzer.aktien.getAktienWerte()) + " €";
		Label label58 = vermoegenCaptionLabel;
		label58.m_Text = label58.m_Text + "\n" + Sprache.Text(1441);
		vermoegenWertLabel.m_Text += "\n" + HF.FormatGTZ(pNutzer.finanzen.getInvestierteAnlageSumme()) + " €";
		// The menu's button texts are refreshed here too; the second button reuses text 1460, the
		// same one as jahresUeberschriftLabel.
		kontoJahrMenue.button[0].m_Text = Sprache.Text(1469);
		kontoJahrMenue.button[0].m_Ebene = 1;
		kontoJahrMenue.button[1].m_Text = Sprache.Text(1460);
		kontoJahrMenue.button[1].m_Ebene = 1;
	}

	/// <summary>
	/// The shared labels are drawn first and the selected page after them. The menu is painted last
	/// and returns the chosen button index or a negative value; only a non-negative result switches
	/// pages, which then persists in anzeigeSeite. The method always returns false.
	/// </summary>
	public override bool Paint()
	{
		jahresUeberschriftLabel.Paint();
		PaintEinnahmenAusgaben();
		captionLabel.Paint();
		sollLabel.Paint();
		habenLabel.Paint();
		switch (anzeigeSeite)
		{
		case 0:
			PaintKontoauszug();
			break;
		case 1:
			PaintJahresuebersicht();
			break;
		}
		int auswahl = kontoJahrMenue.Paint();
		if (auswahl >= 0)
		{
			anzeigeSeite = auswahl;
		}
		return false;
	}

	private void PaintEinnahmenAusgaben()
	{
		// The background box is drawn before the two headings so they appear on top of it.
		GUI.DrawTexture(PCDialog.GetInstance().Positions[47], guiToken.PCBoxen[4]);
		einnahmenUeberschriftLabel.Paint();
		ausgabenUeberschriftLabel.Paint();
	}

	private void PaintKontoauszug()
	{
		GUI.DrawTexture(PCDialog.GetInstance().Positions[74], guiToken.PCBoxen[9]);
		// The table is only drawn when real entries exist, which hides the single row SetTabelle
		// creates for an empty statement.
		if (pNutzer.kalkulation.getKontoauszugEintragAnzahl() > 0)
		{
			kontoauszugTabelle.Paint();
		}
	}

	private void PaintJahresuebersicht()
	{
		m_balkenDiagram.Paint();
		vermoegenUeberschriftLabel.Paint();
		vermoegenCaptionLabel.Paint();
		vermoegenWertLabel.Paint();
	}

	public void CheckInEvents()
	{
		// Called once, from GetInstance when the instance is created.
		EventManager.RePaint += RePaint;
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}

	public static void RePaint()
	{
		// Calling GetInstance refreshes texts and bar values on an existing dialog. If Nullstellen
		// cleared the instance, it builds a new one instead, and that one subscribes to RePaint
		// again.
		PCDialog_Finanzen_Bilanz.GetInstance();
	}
}
