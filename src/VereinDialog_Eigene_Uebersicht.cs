/*
 * Shows the user's own club in a pop dialog as label rows and two ball bars: founding year, board,
 * coach, captain, fans, finances, derby rivals, table place, league, cups, prestige and stadium. A
 * second view has four arrow buttons that cycle the current player's two shirt colours.
 * GetInstance lazily builds one static instance, then runs SetSchirm to create or reuse every
 * widget and reset its layout, and SetTexte to fill the texts from the club in `verein`. Assigning
 * m_Verein refills the texts at once, and the static RePaint handler runs GetInstance again. Paint
 * draws a background and then picks a view from m_Anzeigemodus, which PaintNavi sets just before
 * that choice.
 */
using UnityEngine;

public class VereinDialog_Eigene_Uebersicht : PopDialog
{
	/// <summary>
	/// Shared dialog object created lazily by GetInstance. Nullstellen sets it to null, so the next
	/// GetInstance builds a fresh object.
	/// </summary>
	private static VereinDialog_Eigene_Uebersicht instance;

	public int ButtonSelektiert;

	public int SelTabelle;

	/// <summary>
	/// Club whose data SetTexte shows. While it is null, only the headings get text, and the value
	/// labels keep whatever they held before.
	/// </summary>
	private Verein verein;

	/// <summary>
	/// Each heading label and its value label share one rectangle from
	/// PositionHolder.VereinDialogPos. The heading is anchored upper left and the value upper
	/// right, so each pair reads as one row.
	/// </summary>
	public Label jahrUeberschrift;

	private Label jahrWert;

	private Label sportvorstandUeberschrift;

	private Label sportvorstandWert;

	private Label trainerUeberschrift;

	private Label trainerWert;

	private Label kapitaenUeberschrift;

	private Label kapitaenWert;

	private Label fanzahlUeberschrift;

	/// <summary>
	/// Ten-ball bar for the fan level. SetTexte maps m_Fans.m_Fanauf onto its number of filled
	/// balls.
	/// </summary>
	private BallBalken fanBalken;

	private Label fanverhaltenUeberschrift;

	private Label fanverhaltenWert;

	public Label finanzenUeberschrift;

	/// <summary>
	/// Ten-ball bar for the club's finances. SetTexte maps getFinanzstatus onto its number of
	/// filled balls.
	/// </summary>
	private BallBalken finanzBalken;

	private Label derbyUeberschrift;

	private Label derbyWert;

	public Label tabellenplatzUeberschriften;

	private Label tabellenplatzWerte;

	public Label ligaUeberschriften;

	private Label ligaWerte;

	public Label ligaPokalUeberschriften;

	private Label ligaPokalWerte;

	public Label nationalPokalUeberschriften;

	private Label nationalPokalWerte;

	public Label kontinentalPokalUeberschriften;

	private Label kontinentalPokalWerte;

	public Label prestigeUeberschriften;

	private Label prestigeWerte;

	public Label stadionUeberschriften;

	private Label stadionWerte;

	public Label plaetzeUeberschriften;

	private Label plaetzeWerte;

	private Button info_Button;

	private Button trikot_Button;

	/// <summary>
	/// Picks the view in Paint: 0 draws PaintInfos and 1 draws PaintTrikots.
	/// </summary>
	private int m_Anzeigemodus;

	/// <summary>
	/// RGB values of the club's two shirt colour numbers, set in SetTexte from m_Trikotfarbe[0] and
	/// [1].
	/// </summary>
	private Color farbe1;

	private Color farbe2;

	/// <summary>
	/// Arrow buttons that step shirt colour 1 (trikot1…) or colour 2 (trikot2…) up or down in
	/// PaintTrikots.
	/// </summary>
	private Bildbutton trikot1hoch;

	private Bildbutton trikot1runter;

	private Bildbutton trikot2hoch;

	private Bildbutton trikot2runter;

	/// <summary>
	/// Club shown by the dialog. The setter calls SetTexte, which dereferences all the labels, so
	/// the instance must already have run SetSchirm, as every instance from GetInstance has.
	/// </summary>
	public Verein m_Verein
	{
		get
		{
			return verein;
		}
		set
		{
			verein = value;

			SetTexte();
		}
	}

	/// <summary>
	/// Drops the shared instance, so the next GetInstance creates a new object with fresh widgets.
	/// It also sets this object's view back to 0.
	/// </summary>
	public void Nullstellen()
	{
		instance = null;
		m_Anzeigemodus = 0;
	}

	/// <summary>
	/// Returns the shared dialog. On first use it creates the dialog and subscribes RePaint once.
	/// Every call reapplies the layout and texts, so a caller always gets current data for the club
	/// already set in m_Verein.
	/// </summary>
	public static VereinDialog_Eigene_Uebersicht GetInstance()
	{
		if (instance == null)
		{
			instance = new VereinDialog_Eigene_Uebersicht();

			instance.CheckInEvents();

			instance.SetSchirm();
			instance.SetTexte();
		}
		else
		{
			instance.SetSchirm();
			instance.SetTexte();
		}
		// These base dialog flags are set to false on every call, not only at creation, so the
		// overview always opens without portrait, HUD, continue button, club, quick menu, icon
		// menu and logo.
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
	/// Lays out every widget. Each one is created only while its field is null, so repeated calls
	/// reuse the same objects and only reset position, alignment, white colour, font size 20 and an
	/// empty text. The texts are filled by the SetTexte call at the end.
	/// </summary>
	public override void SetSchirm()
	{
		if (jahrUeberschrift == null)
		{
			jahrUeberschrift = new Label();
		}

		jahrUeberschrift.m_Pos = PositionHolder.VereinDialogPos[14];
		jahrUeberschrift.m_Alligment = TextAnchor.UpperLeft;
		jahrUeberschrift.m_Farbe = Enums.Farbe.weiss;
		jahrUeberschrift.m_Fontgr = 20;
		// Cleared here and filled in by SetTexte at the end of this method.
		jahrUeberschrift.m_Text = "";
		if (jahrWert == null)
		{
			jahrWert = new Label();
		}

		jahrWert.m_Pos = PositionHolder.VereinDialogPos[14];
		jahrWert.m_Alligment = TextAnchor.UpperRight;
		jahrWert.m_Farbe = Enums.Farbe.weiss;
		jahrWert.m_Fontgr = 20;
		jahrWert.m_Text = "";
		if (sportvorstandUeberschrift == null)
		{
			sportvorstandUeberschrift = new Label();
		}

		sportvorstandUeberschrift.m_Pos = PositionHolder.VereinDialogPos[19];
		sportvorstandUeberschrift.m_Alligment = TextAnchor.UpperLeft;
		sportvorstandUeberschrift.m_Farbe = Enums.Farbe.weiss;
		sportvorstandUeberschrift.m_Fontgr = 20;
		sportvorstandUeberschrift.m_Text = "";
		if (sportvorstandWert == null)
		{
			sportvorstandWert = new Label();
		}

		sportvorstandWert.m_Pos = PositionHolder.VereinDialogPos[19];
		sportvorstandWert.m_Alligment = TextAnchor.UpperRight;
		sportvorstandWert.m_Farbe = Enums.Farbe.weiss;
		sportvorstandWert.m_Fontgr = 20;
		sportvorstandWert.m_Text = "";
		if (trainerUeberschrift == null)
		{
			trainerUeberschrift = new Label();
		}

		trainerUeberschrift.m_Pos = PositionHolder.VereinDialogPos[18];
		trainerUeberschrift.m_Alligment = TextAnchor.UpperLeft;
		trainerUeberschrift.m_Farbe = Enums.Farbe.weiss;
		trainerUeberschrift.m_Fontgr = 20;
		trainerUeberschrift.m_Text = "";
		if (trainerWert == null)
		{
			trainerWert = new Label();
		}

		trainerWert.m_Pos = PositionHolder.VereinDialogPos[18];
		trainerWert.m_Alligment = TextAnchor.UpperRight;
		trainerWert.m_Farbe = Enums.Farbe.weiss;
		trainerWert.m_Fontgr = 20;
		trainerWert.m_Text = "";
		if (kapitaenUeberschrift == null)
		{
			kapitaenUeberschrift = new Label();
		}

		kapitaenUeberschrift.m_Pos = PositionHolder.VereinDialogPos[23];
		kapitaenUeberschrift.m_Alligment = TextAnchor.UpperLeft;
		kapitaenUeberschrift.m_Farbe = Enums.Farbe.weiss;
		kapitaenUeberschrift.m_Fontgr = 20;
		kapitaenUeberschrift.m_Text = "";
		if (kapitaenWert == null)
		{
			kapitaenWert = new Label();
		}

		kapitaenWert.m_Pos = PositionHolder.VereinDialogPos[23];
		kapitaenWert.m_Alligment = TextAnchor.UpperRight;
		kapitaenWert.m_Farbe = Enums.Farbe.weiss;
		kapitaenWert.m_Fontgr = 20;
		kapitaenWert.m_Text = "";
		if (fanzahlUeberschrift == null)
		{
			fanzahlUeberschrift = new Label();
		}

		fanzahlUeberschrift.m_Pos = PositionHolder.VereinDialogPos[20];
		fanzahlUeberschrift.m_Alligment = TextAnchor.UpperLeft;
		fanzahlUeberschrift.m_Farbe = Enums.Farbe.weiss;
		fanzahlUeberschrift.m_Fontgr = 20;
		fanzahlUeberschrift.m_Text = "";
		if (fanverhaltenUeberschrift == null)
		{
			fanverhaltenUeberschrift = new Label();
		}

		fanverhaltenUeberschrift.m_Pos = PositionHolder.VereinDialogPos[21];
		fanverhaltenUeberschrift.m_Alligment = TextAnchor.UpperLeft;
		fanverhaltenUeberschrift.m_Farbe = Enums.Farbe.weiss;
		fanverhaltenUeberschrift.m_Fontgr = 20;
		fanverhaltenUeberschrift.m_Text = "";
		if (fanverhaltenWert == null)
		{
			fanverhaltenWert = new Label();
		}

		fanverhaltenWert.m_Pos = PositionHolder.VereinDialogPos[21];
		fanverhaltenWert.m_Alligment = TextAnchor.UpperRight;
		fanverhaltenWert.m_Farbe = Enums.Farbe.weiss;
		fanverhaltenWert.m_Fontgr = 20;
		fanverhaltenWert.m_Text = "";
		if (finanzenUeberschrift == null)
		{
			finanzenUeberschrift = new Label();
		}

		finanzenUeberschrift.m_Pos = PositionHolder.VereinDialogPos[22];
		finanzenUeberschrift.m_Alligment = TextAnchor.UpperLeft;
		finanzenUeberschrift.m_Farbe = Enums.Farbe.weiss;
		finanzenUeberschrift.m_Fontgr = 20;
		finanzenUeberschrift.m_Text = "";
		if (derbyUeberschrift == null)
		{
			derbyUeberschrift = new Label();
		}

		derbyUeberschrift.m_Pos = PositionHolder.VereinDialogPos[24];
		derbyUeberschrift.m_Alligment = TextAnchor.UpperLeft;
		derbyUeberschrift.m_Farbe = Enums.Farbe.weiss;
		derbyUeberschrift.m_Fontgr = 20;
		derbyUeberschrift.m_Text = "";
		if (derbyWert == null)
		{
			derbyWert = new Label();
		}

		derbyWert.m_Pos = PositionHolder.VereinDialogPos[24];
		derbyWert.m_Alligment = TextAnchor.UpperRight;
		derbyWert.m_Farbe = Enums.Farbe.weiss;
		derbyWert.m_Fontgr = 20;
		derbyWert.m_Text = "";
		if (tabellenplatzUeberschriften == null)
		{
			tabellenplatzUeberschriften = new Label();
		}

		tabellenplatzUeberschriften.m_Pos = PositionHolder.VereinDialogPos[15];
		tabellenplatzUeberschriften.m_Alligment = TextAnchor.UpperLeft;
		tabellenplatzUeberschriften.m_Farbe = Enums.Farbe.weiss;
		tabellenplatzUeberschriften.m_Fontgr = 20;
		tabellenplatzUeberschriften.m_Text = "";
		if (tabellenplatzWerte == null)
		{
			tabellenplatzWerte = new Label();
		}

		tabellenplatzWerte.m_Pos = PositionHolder.VereinDialogPos[15];
		tabellenplatzWerte.m_Alligment = TextAnchor.UpperRight;
		tabellenplatzWerte.m_Farbe = Enums.Farbe.weiss;
		tabellenplatzWerte.m_Fontgr = 20;
		tabellenplatzWerte.m_Text = "";
		if (ligaUeberschriften == null)
		{
			ligaUeberschriften = new Label();
		}

		ligaUeberschriften.m_Pos = PositionHolder.VereinDialogPos[25];
		ligaUeberschriften.m_Alligment = TextAnchor.UpperLeft;
		ligaUeberschriften.m_Farbe = Enums.Farbe.weiss;
		ligaUeberschriften.m_Fontgr = 20;
		ligaUeberschriften.m_Text = "";
		if (ligaWerte == null)
		{
			ligaWerte = new Label();
		}

		ligaWerte.m_Pos = PositionHolder.VereinDialogPos[25];
		ligaWerte.m_Alligment = TextAnchor.UpperRight;
		ligaWerte.m_Farbe = Enums.Farbe.weiss;
		ligaWerte.m_Fontgr = 20;
		ligaWerte.m_Text = "";
		if (ligaPokalUeberschriften == null)
		{
			ligaPokalUeberschriften = new Label();
		}

		ligaPokalUeberschriften.m_Pos = PositionHolder.VereinDialogPos[26];
		ligaPokalUeberschriften.m_Alligment = TextAnchor.UpperLeft;
		ligaPokalUeberschriften.m_Farbe = Enums.Farbe.weiss;
		ligaPokalUeberschriften.m_Fontgr = 20;
		ligaPokalUeberschriften.m_Text = "";
		if (ligaPokalWerte == null)
		{
			ligaPokalWerte = new Label();
		}

		ligaPokalWerte.m_Pos = PositionHolder.VereinDialogPos[26];
		ligaPokalWerte.m_Alligment = TextAnchor.UpperRight;
		ligaPokalWerte.m_Farbe = Enums.Farbe.weiss;
		ligaPokalWerte.m_Fontgr = 20;
		ligaPokalWerte.m_Text = "";
		if (nationalPokalUeberschriften == null)
		{
			nationalPokalUeberschriften = new Label();
		}

		nationalPokalUeberschriften.m_Pos = PositionHolder.VereinDialogPos[27];
		nationalPokalUeberschriften.m_Alligment = TextAnchor.UpperLeft;
		nationalPokalUeberschriften.m_Farbe = Enums.Farbe.weiss;
		nationalPokalUeberschriften.m_Fontgr = 20;
		nationalPokalUeberschriften.m_Text = "";
		if (nationalPokalWerte == null)
		{
			nationalPokalWerte = new Label();
		}

		nationalPokalWerte.m_Pos = PositionHolder.VereinDialogPos[27];
		nationalPokalWerte.m_Alligment = TextAnchor.UpperRight;
		nationalPokalWerte.m_Farbe = Enums.Farbe.weiss;
		nationalPokalWerte.m_Fontgr = 20;
		nationalPokalWerte.m_Text = "";
		if (kontinentalPokalUeberschriften == null)
		{
			kontinentalPokalUeberschriften = new Label();
		}

		kontinentalPokalUeberschriften.m_Pos = PositionHolder.VereinDialogPos[28];
		kontinentalPokalUeberschriften.m_Alligment = TextAnchor.UpperLeft;
		kontinentalPokalUeberschriften.m_Farbe = Enums.Farbe.weiss;
		kontinentalPokalUeberschriften.m_Fontgr = 20;
		kontinentalPokalUeberschriften.m_Text = "";
		if (kontinentalPokalWerte == null)
		{
			kontinentalPokalWerte = new Label();
		}

		kontinentalPokalWerte.m_Pos = PositionHolder.VereinDialogPos[28];
		kontinentalPokalWerte.m_Alligment = TextAnchor.UpperRight;
		kontinentalPokalWerte.m_Farbe = Enums.Farbe.weiss;
		kontinentalPokalWerte.m_Fontgr = 20;
		kontinentalPokalWerte.m_Text = "";
		if (prestigeUeberschriften == null)
		{
			prestigeUeberschriften = new Label();
		}

		prestigeUeberschriften.m_Pos = PositionHolder.VereinDialogPos[29];
		prestigeUeberschriften.m_Alligment = TextAnchor.UpperLeft;
		prestigeUeberschriften.m_Farbe = Enums.Farbe.weiss;
		prestigeUeberschriften.m_Fontgr = 20;
		prestigeUeberschriften.m_Text = "";
		if (prestigeWerte == null)
		{
			prestigeWerte = new Label();
		}

		prestigeWerte.m_Pos = PositionHolder.VereinDialogPos[29];
		prestigeWerte.m_Alligment = TextAnchor.UpperRight;
		prestigeWerte.m_Farbe = Enums.Farbe.weiss;
		prestigeWerte.m_Fontgr = 20;
		prestigeWerte.m_Text = "";
		if (stadionUeberschriften == null)
		{
			stadionUeberschriften = new Label();
		}

		stadionUeberschriften.m_Pos = PositionHolder.VereinDialogPos[30];
		stadionUeberschriften.m_Alligment = TextAnchor.UpperLeft;
		stadionUeberschriften.m_Farbe = Enums.Farbe.weiss;
		stadionUeberschriften.m_Fontgr = 20;
		stadionUeberschriften.m_Text = "";
		if (stadionWerte == null)
		{
			stadionWerte = new Label();
		}

		stadionWerte.m_Pos = PositionHolder.VereinDialogPos[30];
		stadionWerte.m_Alligment = TextAnchor.UpperRight;
		stadionWerte.m_Farbe = Enums.Farbe.weiss;
		stadionWerte.m_Fontgr = 20;
		stadionWerte.m_Text = "";
		if (plaetzeUeberschriften == null)
		{
			plaetzeUeberschriften = new Label();
		}

		plaetzeUeberschriften.m_Pos = PositionHolder.VereinDialogPos[31];
		plaetzeUeberschriften.m_Alligment = TextAnchor.UpperLeft;
		plaetzeUeberschriften.m_Farbe = Enums.Farbe.weiss;
		plaetzeUeberschriften.m_Fontgr = 20;
		plaetzeUeberschriften.m_Text = "";
		if (plaetzeWerte == null)
		{
			plaetzeWerte = new Label();
		}

		plaetzeWerte.m_Pos = PositionHolder.VereinDialogPos[31];
		plaetzeWerte.m_Alligment = TextAnchor.UpperRight;
		plaetzeWerte.m_Farbe = Enums.Farbe.weiss;
		plaetzeWerte.m_Fontgr = 20;
		plaetzeWerte.m_Text = "";
		if (finanzBalken == null)
		{
			finanzBalken = new BallBalken();
		}

		// Both bars hold 10 balls with 3 bronze and 4 silver slots. The starting fill of 8 finance
		// balls and 0 fan balls stays only until SetTexte maps the club's real values.
		finanzBalken.m_Pos = PositionHolder.VereinDialogPos[16];
		finanzBalken.anzahl_BaelleMax = 10;
		finanzBalken.bronzeBallAnzahl = 3;
		finanzBalken.silberBallAnzahl = 4;
		finanzBalken.gefuellte_Baelle = 8;
		// Ball positions are recomputed after the fill count is set. SetTexte repeats this after
		// each change.
		finanzBalken.calcBallPositions(slots_vertauschen: true);
		if (fanBalken == null)
		{
			fanBalken = new BallBalken();
		}

		fanBalken.m_Pos = PositionHolder.VereinDialogPos[17];
		fanBalken.anzahl_BaelleMax = 10;
		fanBalken.bronzeBallAnzahl = 3;
		fanBalken.silberBallAnzahl = 4;
		fanBalken.gefuellte_Baelle = 0;
		fanBalken.calcBallPositions(slots_vertauschen: true);
		if (info_Button == null)
		{
			info_Button = new Button();
		}

		info_Button.m_Fontgr = 16;
		info_Button.m_Pos = PositionHolder.AufstellungPositions[12];
		// Texts come from Sprache by number, so they follow the selected language.
		info_Button.m_Text = Sprache.Text(594);
		info_Button.m_Typ = 25;
		if (trikot_Button == null)
		{
			trikot_Button = new Button();
		}

		trikot_Button.m_Fontgr = 16;
		trikot_Button.m_Pos = PositionHolder.AufstellungPositions[13];
		trikot_Button.m_Text = Sprache.Text(1574);
		trikot_Button.m_Typ = 25;

		if (trikot1hoch == null)
		{
			trikot1hoch = new Bildbutton();
		}

		// The four arrows reuse the scroll up and scroll down images, with the normal and _h
		// textures. Positions 34 to 37 sit next to the colour swatches that PaintTrikots draws at
		// 32 and 33.
		trikot1hoch.m_Bild = guiToken.ScrollhochButton;
		trikot1hoch.m_Bild_h = guiToken.ScrollhochButton_h;
		trikot1hoch.m_Repeat = true;
		trikot1hoch.m_Pos = PositionHolder.VereinDialogPos[34];
		if (trikot1runter == null)
		{
			trikot1runter = new Bildbutton();
		}

		trikot1runter.m_Bild = guiToken.ScrollrunterButton;
		trikot1runter.m_Bild_h = guiToken.ScrollrunterButton_h;
		trikot1runter.m_Repeat = true;
		trikot1runter.m_Pos = PositionHolder.VereinDialogPos[35];
		if (trikot2hoch == null)
		{
			trikot2hoch = new Bildbutton();
		}

		trikot2hoch.m_Bild = guiToken.ScrollhochButton;
		trikot2hoch.m_Bild_h = guiToken.ScrollhochButton_h;
		trikot2hoch.m_Repeat = true;
		trikot2hoch.m_Pos = PositionHolder.VereinDialogPos[36];
		if (trikot2runter == null)
		{
			trikot2runter = new Bildbutton();
		}

		trikot2runter.m_Bild = guiToken.ScrollrunterButton;
		trikot2runter.m_Bild_h = guiToken.ScrollrunterButton_h;
		trikot2runter.m_Repeat = true;
		trikot2runter.m_Pos = PositionHolder.VereinDialogPos[37];
		// Fills the texts cleared above. Without this call, a re-layout would leave every label
		// empty.
		SetTexte();
	}

	/// <summary>
	/// Writes the heading texts every time. It fills the value labels only when `verein` is set:
	/// first the people, fans, finances and derby rivals, then the table place, cups, prestige and
	/// stadium, which depend on the club's league and nation.
	/// </summary>
	private void SetTexte()
	{
		jahrUeberschrift.m_Text = Sprache.Text(683);
		sportvorstandUeberschrift.m_Text = Sprache.Text(864);
		kapitaenUeberschrift.m_Text = Sprache.Text(598);
		trainerUeberschrift.m_Text = Sprache.Text(133);
		fanzahlUeberschrift.m_Text = Sprache.Text(129);
		fanverhaltenUeberschrift.m_Text = Sprache.Text(872);
		finanzenUeberschrift.m_Text = Sprache.Text(860);
		derbyUeberschrift.m_Text = Sprache.Text(861);
		if (verein != null)
		{
			jahrWert.m_Text = verein.m_Gruendungsjahr.ToString();
			sportvorstandWert.m_Text = verein.m_vorstand.getVorstandsNameKurz(24);
			// The coach row takes its name from the team's m_coTrainer, shortened to 24.
			trainerWert.m_Text = verein.m_mannschaft.m_coTrainer.getTrainernameKurz(24);
			Spieler kapitaen = verein.m_mannschaft.getKapitaen();

			// A team without a captain shows "-" instead of a name.
			if (kapitaen != null)
			{
                kapitaenWert.m_Text = kapitaen.GetNameGekuerzt(24, false);
            }
			else
			{
				kapitaenWert.m_Text = "-";
			}
			// Maps the 9 fan levels 0 to 8 onto the 10-ball bar, skipping 4 and 8. For example,
			// level 3 gives 3 balls and level 4 gives 5. Any level outside 0 to 8 leaves the
			// previous count.
			switch (verein.m_Fans.m_Fanauf)
			{
				case 0:
					fanBalken.gefuellte_Baelle = 0;
					break;
				case 1:
					fanBalken.gefuellte_Baelle = 1;
					break;
				case 2:
					fanBalken.gefuellte_Baelle = 2;
					break;
				case 3:
					fanBalken.gefuellte_Baelle = 3;
					break;
				case 4:
					fanBalken.gefuellte_Baelle = 5;
					break;
				case 5:
					fanBalken.gefuellte_Baelle = 6;
					break;
				case 6:
					fanBalken.gefuellte_Baelle = 7;
					break;
				case 7:
					fanBalken.gefuellte_Baelle = 9;
					break;
				case 8:
					fanBalken.gefuellte_Baelle = 10;
					break;
			}
			// Recomputed so the bar shows the new fill count.
			fanBalken.calcBallPositions(slots_vertauschen: true);
			fanverhaltenWert.m_Text = verein.m_Fans.getFanartString();
			// The 10 financial statuses, from einzelhaendler to globalPlayer, map in order onto 1
			// to 10 balls. Any other value keeps the previous count, which is 8 after SetSchirm.
			switch (verein.getFinanzstatus())
			{
				case Enums.Finanzstatus.einzelhaendler:
					finanzBalken.gefuellte_Baelle = 1;
					break;
				case Enums.Finanzstatus.lokalesUnternehmen:
					finanzBalken.gefuellte_Baelle = 2;
					break;
				case Enums.Finanzstatus.regionalesUnternehmen:
					finanzBalken.gefuellte_Baelle = 3;
					break;
				case Enums.Finanzstatus.mittelstaendler:
					finanzBalken.gefuellte_Baelle = 4;
					break;
				case Enums.Finanzstatus.grosserMittelstaendler:
					finanzBalken.gefuellte_Baelle = 5;
					break;
				case Enums.Finanzstatus.grossesUnternehmen:
					finanzBalken.gefuellte_Baelle = 6;
					break;
				case Enums.Finanzstatus.Konzern:
					finanzBalken.gefuellte_Baelle = 7;
					break;
				case Enums.Finanzstatus.grosserKonzern:
					finanzBalken.gefuellte_Baelle = 8;
					break;
				case Enums.Finanzstatus.weltweiterKonzern:
					finanzBalken.gefuellte_Baelle = 9;
					break;
				case Enums.Finanzstatus.globalPlayer:
					finanzBalken.gefuellte_Baelle = 10;
					break;
			}
			finanzBalken.calcBallPositions(slots_vertauschen: true);
			// Lists the derby rivals in their short form.
			derbyWert.m_Text = verein.GetDerbyGegnerListe(kurz: true);
		}
		tabellenplatzUeberschriften.m_Text = Sprache.Text(873);
		ligaUeberschriften.m_Text = Sprache.Text(865);
		ligaPokalUeberschriften.m_Text = Sprache.Text(750);
		nationalPokalUeberschriften.m_Text = Sprache.Text(749);
		kontinentalPokalUeberschriften.m_Text = Sprache.Text(869);
		prestigeUeberschriften.m_Text = Sprache.Text(748);
		stadionUeberschriften.m_Text = Sprache.Text(874);
		plaetzeUeberschriften.m_Text = Sprache.Text(149);
		// The league is looked up by the club's m_MannschaftsID. Without a league, the three cup
		// rows are cleared, while the table place and league rows keep their previous text.
		if (verein != null)
		{
			farbe1 = Verein_H.GetRGBvonFarbNummer(verein.m_Trikotfarbe[0]);
			farbe2 = Verein_H.GetRGBvonFarbNummer(verein.m_Trikotfarbe[1]);
			Liga liga = Welt_Search.getLigaFuerVereinMitUID(verein.m_MannschaftsID);
			if (liga != null)
			{
				// Builds the row from the club's place plus text 579. For example, place 3 gives
				// "3. " followed by that text.
				tabellenplatzWerte.m_Text = liga.GetTabellenplatz(verein).ToString() + ". " + Sprache.Text(579);
				ligaWerte.m_Text = liga.m_Name;
				Nation nation = Welt_Search.getNationFuerLiga(liga);
				if (nation != null)
				{
					// The league cup row uses the nation's third cup, at index 2, and needs at
					// least three cups. The row starts with the cup name and gets ", " plus one
					// suffix: round name 0 while the club is still in, text 871 once it is out, or
					// text 870 if it never took part.
					if (nation.m_natPokale.Count > 2)
					{
						Pokal pokal = nation.m_natPokale[2];
						if (pokal != null)
						{
							ligaPokalWerte.m_Text = pokal.m_Name;
							int gruppe = 0;
							// ObTeilnehmer fills `gruppe` through ref. Only its bool result is
							// used here.
							if (pokal.ObTeilnehmer(verein, ref gruppe))
							{
								if (pokal.ObVereinNochDabei(verein))
								{
									Label label = ligaPokalWerte;
									label.m_Text = label.m_Text + ", " + pokal.GetRundenName(0);
								}
								else
								{
									Label label2 = ligaPokalWerte;
									label2.m_Text = label2.m_Text + ", " + Sprache.Text(871);
								}
							}
							else
							{
								Label label3 = ligaPokalWerte;
								label3.m_Text = label3.m_Text + ", " + Sprache.Text(870);
							}
						}
						else
						{
							ligaPokalWerte.m_Text = "";
						}
					}
					else
					{
						ligaPokalWerte.m_Text = "";
					}
					// Any national cup at all is enough to let Pokal_H.PokalTeilnahme build the
					// national cup text.
					if (nation.m_natPokale.Count > 0)
					{
						nationalPokalWerte.m_Text = Pokal_H.PokalTeilnahme(liga, verein);
					}
					else
					{
						nationalPokalWerte.m_Text = "";
					}
					// Resets the continental heading to text 869. If the nation has a continent,
					// KontiPokalTeilnahme then replaces it through the ref argument and also
					// returns the value text.
					kontinentalPokalUeberschriften.m_Text = Sprache.Text(869);
					if (Welt_Search.GetKontinentfromNation(nation) != null)
					{
						string kontitext = "";
						kontinentalPokalWerte.m_Text = Pokal_H.KontiPokalTeilnahme(liga, verein, ref kontitext);
						kontinentalPokalUeberschriften.m_Text = kontitext;
					}
					else
					{
						kontinentalPokalWerte.m_Text = "";
					}
				}
			}
			else
			{
				ligaPokalWerte.m_Text = "";
				nationalPokalWerte.m_Text = "";
				kontinentalPokalWerte.m_Text = "";
			}
			// Prestige shows the raw m_Prestigepunkte count, or an empty string when the club has
			// no fan object.
			if (verein.m_Fans != null)
			{
				prestigeWerte.m_Text = verein.m_Fans.m_Prestigepunkte.ToString();
			}
			else
			{
				prestigeWerte.m_Text = "";
			}
			// Without a stadium, the stadium and seat rows are not touched and keep their previous
			// text.
			if (verein.m_Stadion != null)
			{
				stadionWerte.m_Text = verein.m_Stadion.getStaionNameKurz(24);
				// The capacity m_Zuschauer is formatted by HF.FormatGTZ with 0 and Kommazahl
				// false.
				plaetzeWerte.m_Text = HF.FormatGTZ(verein.m_Stadion.m_Zuschauer, 0, Kommazahl: false);
			}
		}
	}

	/// <summary>
	/// Sets the view to 0. Paint calls this right before choosing the view.
	/// </summary>
	private void PaintNavi()
	{

		m_Anzeigemodus = 0;
	}

	/// <summary>
	/// Draws the box background, WimpelBoxen[3] at position 7, then the chosen view. It always
	/// returns false.
	/// </summary>
	public override bool Paint()
	{
		GUI.DrawTexture(PositionHolder.VereinDialogPos[7], guiToken.WimpelBoxen[3]);

		PaintNavi();
		switch (m_Anzeigemodus)
		{
			case 0:
				PaintInfos();
				break;
			case 1:
				PaintTrikots();
				break;
		}
		return false;
	}

	/// <summary>
	/// Draws every heading followed by its value or ball bar, in layout order. It only paints the
	/// texts that SetSchirm and SetTexte prepared.
	/// </summary>
	private void PaintInfos()
	{
		jahrUeberschrift.Paint();
		jahrWert.Paint();
		sportvorstandUeberschrift.Paint();
		sportvorstandWert.Paint();
		trainerUeberschrift.Paint();
		trainerWert.Paint();
		kapitaenUeberschrift.Paint();
		kapitaenWert.Paint();
		fanzahlUeberschrift.Paint();
		fanBalken.Paint();
		fanverhaltenUeberschrift.Paint();
		fanverhaltenWert.Paint();
		finanzenUeberschrift.Paint();
		finanzBalken.Paint();
		derbyUeberschrift.Paint();
		derbyWert.Paint();
		tabellenplatzUeberschriften.Paint();
		tabellenplatzWerte.Paint();
		ligaUeberschriften.Paint();
		ligaWerte.Paint();
		ligaPokalUeberschriften.Paint();
		ligaPokalWerte.Paint();
		nationalPokalUeberschriften.Paint();
		nationalPokalWerte.Paint();
		kontinentalPokalUeberschriften.Paint();
		kontinentalPokalWerte.Paint();
		prestigeUeberschriften.Paint();
		prestigeWerte.Paint();
		stadionUeberschriften.Paint();
		stadionWerte.Paint();
		plaetzeUeberschriften.Paint();
		plaetzeWerte.Paint();
	}

	/// <summary>
	/// Edits the current player's club directly, not `verein`. The two colour numbers are read
	/// fresh each frame, and a click writes the changed number straight back to m_Trikotfarbe.
	/// </summary>
	private void PaintTrikots()
	{
		int farbeNummer1 = Game.getcurrentPlayer().m_SpielVerein.m_Trikotfarbe[0];
		int farbeNummer2 = Game.getcurrentPlayer().m_SpielVerein.m_Trikotfarbe[1];
		if (trikot1hoch.Paint())
		{
			// Colour numbers run from 0 to 26 and wrap around. Going up from 26 gives 0, and going
			// down from 0 gives 26, so each click stays within the 27 swatch textures.
			farbeNummer1++;
			if (farbeNummer1 > 26)
			{
				farbeNummer1 = 0;
			}
			Game.getcurrentPlayer().m_SpielVerein.m_Trikotfarbe[0] = (byte)farbeNummer1;
			// The changing-room view is refreshed only in the Umkleide scene and only while its
			// controller exists. For colour 1 this also requires that the next match has no shirt
			// swap.
			if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Umkleide && (bool)KabineVIsibilityController.instance && !Game.getcurrentPlayer().m_NutzerNextGegner.mitTrikottausch)
			{
				KabineVIsibilityController.instance.UpdateTrikotfarbe();
			}
		}
		if (trikot1runter.Paint())
		{
			farbeNummer1--;
			if (farbeNummer1 < 0)
			{
				farbeNummer1 = 26;
			}
			Game.getcurrentPlayer().m_SpielVerein.m_Trikotfarbe[0] = (byte)farbeNummer1;
			if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Umkleide && (bool)KabineVIsibilityController.instance && !Game.getcurrentPlayer().m_NutzerNextGegner.mitTrikottausch)
			{
				KabineVIsibilityController.instance.UpdateTrikotfarbe();
			}
		}
		if (trikot2hoch.Paint())
		{
			farbeNummer2++;
			if (farbeNummer2 > 26)
			{
				farbeNummer2 = 0;
			}
			Game.getcurrentPlayer().m_SpielVerein.m_Trikotfarbe[1] = (byte)farbeNummer2;
			// For colour 2 the changing-room refresh happens only when the next match does use
			// mitTrikottausch, the opposite of the colour 1 condition.
			if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Umkleide && (bool)KabineVIsibilityController.instance && Game.getcurrentPlayer().m_NutzerNextGegner.mitTrikottausch)
			{
				KabineVIsibilityController.instance.UpdateTrikotfarbe();
			}
		}
		if (trikot2runter.Paint())
		{
			farbeNummer2--;
			if (farbeNummer2 < 0)
			{
				farbeNummer2 = 26;
			}
			Game.getcurrentPlayer().m_SpielVerein.m_Trikotfarbe[1] = (byte)farbeNummer2;
			if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Umkleide && (bool)KabineVIsibilityController.instance && Game.getcurrentPlayer().m_NutzerNextGegner.mitTrikottausch)
			{
				KabineVIsibilityController.instance.UpdateTrikotfarbe();
			}
		}

		// The swatches use the local numbers after any click, so a change shows in the same frame.
		// HDButtonFarbe must have an entry for each number from 0 to 26.
		GUI.DrawTexture(PositionHolder.VereinDialogPos[32], GUI_Token.instance.HDButtonFarbe[farbeNummer1]);
		GUI.DrawTexture(PositionHolder.VereinDialogPos[33], GUI_Token.instance.HDButtonFarbe[farbeNummer2]);
	}

	/// <summary>
	/// Subscribes the static RePaint handler to EventManager.RePaint. GetInstance calls this once,
	/// when it creates the instance.
	/// </summary>
	public void CheckInEvents()
	{
		EventManager.RePaint += RePaint;
	}

	/// <summary>
	/// Removes the RePaint subscription that CheckInEvents added.
	/// </summary>
	private void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}

	/// <summary>
	/// Event handler that runs GetInstance. If the instance exists, this reapplies its layout and
	/// texts. After Nullstellen, it creates and subscribes a new instance.
	/// </summary>
	public static void RePaint()
	{
		GetInstance();
	}
}
