/*
 * Shows the current player's sponsor contracts as a folder: up to five sponsor emblems (an image,
 * or the sponsor name when there is no image) and, for the chosen contract, a heading, a column of
 * captions, a matching column of values and the sponsor's coat of arms. GetInstance creates the
 * single instance, loads the layout rectangles from SponsorFolder.csv and builds all widgets from
 * them; SetTexte then reads the contracts from the player's negotiations. Paint draws everything
 * on each GUI pass and routes clicks to KlickEvent. There, an emblem click stores its slot in
 * selectedSponsor and rebuilds the texts, and the close button leaves the office screen.
 */
using UnityEngine;

public class Buero_SponsorVertraege : Schirm
{
	/// <summary>
	/// Layout rectangles, replaced as a whole by LoadPositons; InitButtons reads indices up to 21,
	/// so the layout file must supply at least 22 entries.
	/// </summary>
	public Rect[] Positions = new Rect[1];

	private Bildbutton beendenButton;

	private static Buero_SponsorVertraege instance;

	private Grafik_Buero grafik;

	private Label ueberschriftLabel;

	private Label textLabel;

	private Label captionLabel;

	/// <summary>
	/// Index of the contract shown in detail, matching the emblem slot 0–4; it survives reopening
	/// because the one instance is reused.
	/// </summary>
	private int selectedSponsor;

	private Texture2D m_Sponsorwappen;

	/// <summary>
	/// Slot i holds the emblem image of the i-th closed contract; slot i of sponsorWappenTexte
	/// holds its name, which Paint draws instead when the image is null.
	/// </summary>
	public GedrehtElement[] sponsorWappenButtons = new GedrehtElement[5];

	public GedrehtElement[] sponsorWappenTexte = new GedrehtElement[5];

	public static Buero_SponsorVertraege GetInstance()
	{
		if (instance == null)
		{
			// instance is assigned before SetSchirm because the static LoadPositons only loads
			// while instance is non-null; swapping these two lines would leave Positions at its
			// single default rect.
			instance = new Buero_SponsorVertraege();
			instance.SetSchirm();
		}
		return instance;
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
		LoadPositons();
		InitButtons();
	}

	private void InitButtons()
	{
		if (guiToken == null)
		{
			guiToken = GUI_Token.instance;
		}
		textLabel = new Label();
		textLabel.m_Farbe = Enums.Farbe.schwarz;
		textLabel.m_Alligment = TextAnchor.UpperRight;
		textLabel.m_Fontgr = 18;
		// Values and captions share rectangle 5, with values right-aligned and captions
		// left-aligned, so each caption line sits opposite its value line.
		textLabel.m_Pos = Positions[5];
		captionLabel = new Label();
		captionLabel.m_Farbe = Enums.Farbe.schwarz;
		captionLabel.m_Alligment = TextAnchor.UpperLeft;
		captionLabel.m_Fontgr = 18;
		captionLabel.m_Pos = Positions[5];
		ueberschriftLabel = new Label();
		ueberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		ueberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
		ueberschriftLabel.m_Fontgr = 20;
		ueberschriftLabel.m_Pos = Positions[6];
		beendenButton = new Bildbutton();
		beendenButton.m_Pos = Positions[1];
		beendenButton.m_Bild = guiToken.m_SponsorSchliessen;
		beendenButton.m_Bild_h = guiToken.m_SponsorSchliessen_H;
		for (int i = 0; i < 5; i++)
		{
			sponsorWappenButtons[i] = new GedrehtElement();
			sponsorWappenButtons[i].m_Typ = 1;
			sponsorWappenTexte[i] = new GedrehtElement();
			sponsorWappenTexte[i].m_Typ = 0;
			sponsorWappenTexte[i].m_Farbe = Enums.Farbe.weiss;
			sponsorWappenTexte[i].m_HoverFarbe = Enums.Farbe.dunkelgrau;
			sponsorWappenTexte[i].m_Fontgr = 18;
		}
		// Each slot uses three rects: an emblem rect from 17–21, a name rect from the odd indices
		// 7–15, and a rotated rect shared by both from the even indices 8–16; for example, slot 2
		// uses 19, 11 and 12.
		sponsorWappenButtons[0].m_Pos = Positions[17];
		sponsorWappenTexte[0].m_Pos = Positions[7];
		sponsorWappenButtons[0].m_PosGedreht = Positions[8];
		sponsorWappenTexte[0].m_PosGedreht = Positions[8];
		sponsorWappenButtons[1].m_Pos = Positions[18];
		sponsorWappenTexte[1].m_Pos = Positions[9];
		sponsorWappenButtons[1].m_PosGedreht = Positions[10];
		sponsorWappenTexte[1].m_PosGedreht = Positions[10];
		sponsorWappenButtons[2].m_Pos = Positions[19];
		sponsorWappenTexte[2].m_Pos = Positions[11];
		sponsorWappenButtons[2].m_PosGedreht = Positions[12];
		sponsorWappenTexte[2].m_PosGedreht = Positions[12];
		sponsorWappenButtons[3].m_Pos = Positions[20];
		sponsorWappenTexte[3].m_Pos = Positions[13];
		sponsorWappenButtons[3].m_PosGedreht = Positions[14];
		sponsorWappenTexte[3].m_PosGedreht = Positions[14];
		sponsorWappenButtons[4].m_Pos = Positions[21];
		sponsorWappenTexte[4].m_Pos = Positions[15];
		sponsorWappenButtons[4].m_PosGedreht = Positions[16];
		sponsorWappenTexte[4].m_PosGedreht = Positions[16];
		SetTexte();
	}

	public void SetTexte()
	{
		int anzahlVertraege = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.countGeschlosseneSponsorvertraege();
		// Only five slots exist, so more than five closed contracts are cut to the first five; for
		// example, 7 contracts fill slots 0–4.
		if (anzahlVertraege > 5)
		{
			anzahlVertraege = 5;
		}
		// Every slot is hidden first, so slots left over from a longer earlier list disappear once
		// contracts have ended.
		for (int i = 0; i < 5; i++)
		{
			sponsorWappenButtons[i].visible = false;
			sponsorWappenTexte[i].visible = false;
		}
		for (int j = 0; j < anzahlVertraege; j++)
		{
			Sponsorvertrag sponsorvertrag = (Sponsorvertrag)Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getSponsorvertrag(j);
			// A null contract leaves its slot hidden and is only logged.
			if (sponsorvertrag != null)
			{
				Sponsor sponsor = sponsorvertrag.m_Sponsor;
				if (sponsor != null)
				{
					sponsorWappenButtons[j].Bild = sponsor.GetBMP();
					sponsorWappenTexte[j].m_Text = sponsor.m_Name;
					sponsorWappenButtons[j].visible = true;
					sponsorWappenTexte[j].visible = true;
				}
			}
			else
			{
				Debug.Log("Wäre gecrashed");
			}
		}
		// selectedSponsor starts at 0, so the first contract's details are built on first open;
		// a pick past the contracts still held (one has ended since) falls back to the first.
		if (selectedSponsor >= anzahlVertraege)
		{
			selectedSponsor = 0;
		}
		if (selectedSponsor == -1)
		{
			return;
		}
		Sponsorvertrag gewaehlterVertrag = (Sponsorvertrag)Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getSponsorvertrag(selectedSponsor);
		Sponsor gewaehlterSponsor = gewaehlterVertrag.m_Sponsor;
		ueberschriftLabel.m_Text = Sprache.Text(1984) + "\n" + gewaehlterSponsor.m_Name;
		// Captions and values are built side by side with matching newline prefixes, so each value
		// lands on its caption's row; double breaks separate groups.
		string beschriftungen = Sprache.Text(1768) + ":";
		string werte = HF.FormatGTZ(gewaehlterVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + " €";
		beschriftungen = beschriftungen + "\n" + Sprache.Text(1769) + ":";
		int handgeld = gewaehlterVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld);
		// A hand money of 0 shows a fixed text instead of an amount.
		if (handgeld == 0)
		{
			werte = werte + "\n" + Sprache.Text(1772);
		}
		else
		{
			werte = werte + "\n" + HF.FormatGTZ(handgeld, 0, false) + " €";
		}
		beschriftungen = beschriftungen + "\n\n" + Sprache.Text(340) + ":";
		// Exactly one remaining month picks text 341 and any other count picks 342; for example, 1
		// gives "1 " plus text 341, and 12 gives "12 " plus text 342.
		if (gewaehlterVertrag.m_RestLaufzeitMonate == 1)
		{
			werte = werte + "\n\n" + gewaehlterVertrag.m_RestLaufzeitMonate + " " + Sprache.Text(341);
		}
		else
		{
			werte = werte + "\n\n" + gewaehlterVertrag.m_RestLaufzeitMonate + " " + Sprache.Text(342);
		}
		beschriftungen = beschriftungen + "\n\n" + Sprache.Text(1767) + ":";
		// Each zeitFuerTermine value from 0 to 4 picks its own text; any other value appends no
		// value line.
		switch (gewaehlterVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine))
		{
		case 0:
			werte = werte + "\n\n" + Sprache.Text(387);
			break;
		case 1:
			werte = werte + "\n\n" + Sprache.Text(388);
			break;
		case 2:
			werte = werte + "\n\n" + Sprache.Text(389);
			break;
		case 3:
			werte = werte + "\n\n" + Sprache.Text(390);
			break;
		case 4:
			werte = werte + "\n\n" + Sprache.Text(391);
			break;
		}
		beschriftungen = beschriftungen + "\n" + Sprache.Text(1771) + ":";
		int follower = gewaehlterVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.followerAnzahl);
		string followerText = HF.FormatGTZ(follower, 0, false);
		// A follower count of 0 shows a fixed text; otherwise the formatted count is followed by
		// text 184.
		if (follower == 0)
		{
			werte = werte + "\n" + Sprache.Text(1773);
		}
		else
		{
			werte = werte + "\n" + followerText + " " + Sprache.Text(184);
		}
		textLabel.m_Text = werte;
		captionLabel.m_Text = beschriftungen;
		int sponsorWappenNr = Wappen_Token.instance.GetSponsorWappenNr(gewaehlterSponsor.m_Logodatei);
		// A result of -1 clears the emblem, so Paint skips it rather than showing the previously
		// selected sponsor's arms.
		if (sponsorWappenNr != -1)
		{
			m_Sponsorwappen = Wappen_Token.instance.sponsor[sponsorWappenNr];
		}
		else
		{
			m_Sponsorwappen = null;
		}
	}

	public void Paint()
	{
		if (guiToken == null)
		{
			guiToken = GUI_Token.instance;
		}
		// Drawn in order: folder background, labels, arms, close button, then emblem slots, so the
		// slots lie on top.
		GUI.DrawTexture(Positions[0], guiToken.m_Sponsormappe);
		ueberschriftLabel.Paint();
		textLabel.Paint();
		captionLabel.Paint();
		if (m_Sponsorwappen != null)
		{
			GUI.DrawTexture(Positions[4], m_Sponsorwappen);
		}
		if (beendenButton.Paint())
		{
			KlickEvent(2);
		}
		// Slots hidden by SetTexte are skipped; slot i reports event 3 + i, so slot 0 sends 3,
		// which sets selectedSponsor to 0.
		for (int i = 0; i < 5; i++)
		{
			if (!sponsorWappenButtons[i].visible)
			{
				continue;
			}
			if (sponsorWappenButtons[i].Bild != null)
			{
				if (sponsorWappenButtons[i].Paint())
				{
					KlickEvent(3 + i);
				}
			}
			else if (sponsorWappenTexte[i].Paint())
			{
				KlickEvent(3 + i);
			}
		}
	}

	private void KlickEvent(int welches)
	{
		// Clicks are dropped while the office popup blocker is active or the general pop screen is
		// open.
		if (grafik.PopUpBlocker() || Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Allgemein)
		{
			return;
		}
		switch (welches)
		{
		case 0:
			SetTexte();
			break;
		case 2:
			// Closing clears the office area and the pop screen, repaints, and releases
			// main-screen input.
			Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
			Grafik_Buero.instance.RePaint();
			Main_Grafik.BlockMainScreenInput = false;
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			break;
		case 3:
			selectedSponsor = 0;
			SetTexte();
			break;
		case 4:
			selectedSponsor = 1;
			SetTexte();
			break;
		case 5:
			selectedSponsor = 2;
			SetTexte();
			break;
		case 6:
			selectedSponsor = 3;
			SetTexte();
			break;
		case 7:
			selectedSponsor = 4;
			SetTexte();
			break;
		case 1:
			break;
		}
	}

	/// <summary>
	/// Static so the layout can be reloaded from outside; it does nothing before GetInstance has
	/// created the instance.
	/// </summary>
	public static void LoadPositons()
	{
		if (instance != null)
		{
			instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/SponsorFolder.csv");
		}
	}
}
