/*
 * Shows a popup that edits one user's spielverhalten settings through ten sliders, each paired
 * with caption and result labels, and writes the slider values back into those settings on every
 * paint. A single shared instance is built and refreshed by GetInstance, whose SetSchirm call
 * places the dialog, builds controls in InitButtons and InitSlider, then fills texts in SetTexte.
 * Every method picks the user the same way from MultplayerTyp, and all layout comes from the
 * Positions table that LoadPositons reads from a CSV file. KlickEvent handles the CoButton and
 * closing.
 */
using Enums;
using UnityEngine;

public class TaktikboardSchirm : PopDialog
{
	/// <summary>
	/// Shared dialog object; GetInstance creates it on first use and reuses it afterwards.
	/// </summary>
	public static TaktikboardSchirm instance = null;

	/// <summary>
	/// Chooses whose settings are shown: 0 the current player, 1 Game.pNutzerHeim, 2
	/// Game.pNutzerGast; any other value leaves no user, and the member accesses on it then throw.
	/// </summary>
	public static int MultplayerTyp = 0;

	/// <summary>
	/// Layout rectangles by index; the code reads indices 0 to 48, so LoadPositons has to replace
	/// this 20-entry default before SetSchirm runs.
	/// </summary>
	public static Rect[] Positions = new Rect[20];

	public static bool PopUpSichtbar = false;

	/// <summary>
	/// When set, closing the dialog also updates the ticker display and can resume the paused game.
	/// </summary>
	public static bool ausSpiel = false;

	public static bool MultiHeim = false;

	public Button ExitButton;

	private Label UeberschriftLabel;

	private Label spielverhaltenUeberschriftLabel;

	private Label ersatzbankUeberschriftLabel;

	private Label tribueneUeberschriftLabel;

	private Label einsatzLabel;

	private Label haerteLabel;

	private Label auftretenLabel;

	private Label foulsLabel;

	private Label schiriLabel;

	private Label spielweiseLabel;

	private Label abseitsverhaltenLabel;

	private Label zeitspielLabel;

	private Label einsatzResultLabel;

	private Label haerteResultLabel;

	private Label auftretenResultLabel;

	private Label foulsResultLabel;

	private Label schiriResultLabel;

	private Label spielweiseResultLabel;

	private Label arbeitsverhaltenResultLabel;

	private Label zeitspielResultLabel;

	private Label ersatzbankResultLabel;

	private Label tribueneResultLabel;

	private SlotSlider einsatzSlider;

	private SlotSlider haerteSlider;

	private SlotSlider auftretenSlider;

	private SlotSlider foulsSlider;

	private SlotSlider schiriSlider;

	private SlotSlider spielweiseSlider;

	private SlotSlider abseitsSlider;

	private SlotSlider zeitspielSlider;

	private SlotSlider bankSlider;

	private SlotSlider tribueneSlider;

	/// <summary>
	/// Button that triggers CoPlanung; painted only while the user's angestellte.m_PersonalCoach is
	/// set.
	/// </summary>
	private Bildbutton CoButton;

	public TaktikboardSchirm()
	{
		PopUpSichtbar = false;
	}

	/// <summary>
	/// Makes sure the instance exists and marks the popup as not visible; it does not rebuild an
	/// existing instance's controls.
	/// </summary>
	public static void ResetInstance()
	{
		if (instance == null)
		{
			GetInstance();
		}
		PopUpSichtbar = false;
	}

	/// <summary>
	/// Returns the shared dialog, creating it on first call, and re-runs SetSchirm on every call so
	/// layout, controls and texts match the current Positions and selected user before it is shown.
	/// </summary>
	public static TaktikboardSchirm GetInstance()
	{
		if (instance == null)
		{
			instance = new TaktikboardSchirm();
			// instance is already assigned here, so the null check in ResetInstance fails and it
			// does not call back into GetInstance.
			ResetInstance();
			instance.SetSchirm();
			PopUpSichtbar = false;
		}
		instance.SetSchirm();
		// These PopDialog flags are cleared on every call, so none of the mit_ extras of the
		// dialog frame are enabled for this board.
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
	/// Order matters: InitButtons creates the labels and sliders that SetTexte writes into, so
	/// calling SetTexte first on a fresh instance would reach null labels.
	/// </summary>
	public override void SetSchirm()
	{
		BG = guiToken.Popup[10];
		// Positions[0] gives the dialog bounds; its corners are truncated to whole numbers for
		// SetPos.
		SetPos((int)Positions[0].xMin, (int)Positions[0].yMin, (int)Positions[0].xMax, (int)Positions[0].yMax);
		InitButtons();
		SetTexte();
	}

	/// <summary>
	/// Creates each slider once, then on every call moves it to its rectangle (Positions 38 to 47
	/// in field order) and loads its value from the matching enum setting cast to int.
	/// </summary>
	private void InitSlider()
	{
		Nutzer nutzer = null;
		// Same user choice as in the other methods; see MultplayerTyp.
		nutzer = ((MultplayerTyp == 0) ? Game.getcurrentPlayer() : ((MultplayerTyp == 1) ? Game.pNutzerHeim : ((MultplayerTyp == 2) ? Game.pNutzerGast : null)));
		if (einsatzSlider == null)
		{
			einsatzSlider = new SlotSlider();
			// The slider's own label text is blanked, since the captions are drawn by separate
			// labels.
			einsatzSlider.lab[0].m_Text = "";
			einsatzSlider.m_Typ = 2;
		}
		einsatzSlider.SetPos(Positions[38], setpos: false);
		einsatzSlider.SetWert((int)nutzer.spielverhalten.m_EinsatzEinstellung);
		if (haerteSlider == null)
		{
			haerteSlider = new SlotSlider();
			haerteSlider.lab[0].m_Text = "";
			haerteSlider.m_Typ = 2;
		}
		haerteSlider.SetPos(Positions[39], setpos: false);
		haerteSlider.SetWert((int)nutzer.spielverhalten.m_HaerteEinstellung);
		if (auftretenSlider == null)
		{
			auftretenSlider = new SlotSlider();
			auftretenSlider.lab[0].m_Text = "";
			auftretenSlider.m_Typ = 2;
		}
		auftretenSlider.SetPos(Positions[40], setpos: false);
		auftretenSlider.SetWert((int)nutzer.spielverhalten.m_AuftretenEinstellung);
		if (foulsSlider == null)
		{
			foulsSlider = new SlotSlider();
			foulsSlider.lab[0].m_Text = "";
			foulsSlider.m_Typ = 2;
		}
		foulsSlider.SetPos(Positions[41], setpos: false);
		foulsSlider.SetWert((int)nutzer.spielverhalten.m_FoulsEinstellung);
		if (schiriSlider == null)
		{
			schiriSlider = new SlotSlider();
			schiriSlider.lab[0].m_Text = "";
			schiriSlider.m_Typ = 2;
		}
		schiriSlider.SetPos(Positions[42], setpos: false);
		schiriSlider.SetWert((int)nutzer.spielverhalten.m_SchiriEinstellung);
		if (spielweiseSlider == null)
		{
			spielweiseSlider = new SlotSlider();
			spielweiseSlider.lab[0].m_Text = "";
			spielweiseSlider.m_Typ = 2;
		}
		spielweiseSlider.SetPos(Positions[43], setpos: false);
		spielweiseSlider.SetWert((int)nutzer.spielverhalten.m_SpielweiseEinstellung);
		if (abseitsSlider == null)
		{
			abseitsSlider = new SlotSlider();
			abseitsSlider.lab[0].m_Text = "";
			abseitsSlider.m_Typ = 2;
		}
		abseitsSlider.SetPos(Positions[44], setpos: false);
		abseitsSlider.SetWert((int)nutzer.spielverhalten.m_AbseitsEinstellung);
		if (zeitspielSlider == null)
		{
			zeitspielSlider = new SlotSlider();
			zeitspielSlider.lab[0].m_Text = "";
			zeitspielSlider.m_Typ = 2;
		}
		zeitspielSlider.SetPos(Positions[45], setpos: false);
		zeitspielSlider.SetWert((int)nutzer.spielverhalten.m_ZeitspielEinstellung);
		if (bankSlider == null)
		{
			bankSlider = new SlotSlider();
			bankSlider.lab[0].m_Text = "";
			bankSlider.m_Typ = 2;
		}
		bankSlider.SetPos(Positions[46], setpos: false);
		bankSlider.SetWert((int)nutzer.spielverhalten.m_ErsatzbankEinstellung);
		if (tribueneSlider == null)
		{
			tribueneSlider = new SlotSlider();
			tribueneSlider.lab[0].m_Text = "";
			tribueneSlider.m_Typ = 2;
		}
		tribueneSlider.SetPos(Positions[47], setpos: false);
		tribueneSlider.SetWert((int)nutzer.spielverhalten.m_TribueneEinstellung);
	}

	/// <summary>
	/// Creates each label once and re-applies its style and rectangle on every call. Headings go at
	/// Positions 3, 5, 7 and 9 (36 point for the main one, 24 for the rest), white captions at 20
	/// to 27, black results at 30 to 37, and the ersatzbank and tribuene results at 28 and 29.
	/// Sliders are set up last by InitSlider.
	/// </summary>
	private void InitButtons()
	{
		if (ExitButton == null)
		{
			ExitButton = new Button();
		}
		ExitButton.m_Ebene = 1;
		ExitButton.m_Typ = 18;
		ExitButton.m_Pos = Positions[1];
		if (UeberschriftLabel == null)
		{
			UeberschriftLabel = new Label();
		}
		UeberschriftLabel.m_FontStyle = FontStyle.Bold;
		UeberschriftLabel.m_Farbe = Farbe.weiss;
		UeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
		UeberschriftLabel.m_Fontgr = 36;
		UeberschriftLabel.m_Pos = Positions[3];
		if (spielverhaltenUeberschriftLabel == null)
		{
			spielverhaltenUeberschriftLabel = new Label();
		}
		spielverhaltenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		spielverhaltenUeberschriftLabel.m_Farbe = Farbe.schwarz;
		spielverhaltenUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
		spielverhaltenUeberschriftLabel.m_Fontgr = 24;
		spielverhaltenUeberschriftLabel.m_Pos = Positions[5];
		if (ersatzbankUeberschriftLabel == null)
		{
			ersatzbankUeberschriftLabel = new Label();
		}
		ersatzbankUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		ersatzbankUeberschriftLabel.m_Farbe = Farbe.schwarz;
		ersatzbankUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
		ersatzbankUeberschriftLabel.m_Fontgr = 24;
		ersatzbankUeberschriftLabel.m_Pos = Positions[7];
		if (tribueneUeberschriftLabel == null)
		{
			tribueneUeberschriftLabel = new Label();
		}
		tribueneUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		tribueneUeberschriftLabel.m_Farbe = Farbe.schwarz;
		tribueneUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
		tribueneUeberschriftLabel.m_Fontgr = 24;
		tribueneUeberschriftLabel.m_Pos = Positions[9];
		if (einsatzLabel == null)
		{
			einsatzLabel = new Label();
		}
		einsatzLabel.m_FontStyle = FontStyle.Bold;
		einsatzLabel.m_Farbe = Farbe.weiss;
		einsatzLabel.m_Alligment = TextAnchor.MiddleLeft;
		einsatzLabel.m_Fontgr = 16;
		einsatzLabel.m_Pos = Positions[20];
		if (einsatzResultLabel == null)
		{
			einsatzResultLabel = new Label();
		}
		einsatzResultLabel.m_FontStyle = FontStyle.Bold;
		einsatzResultLabel.m_Farbe = Farbe.schwarz;
		einsatzResultLabel.m_Alligment = TextAnchor.MiddleLeft;
		einsatzResultLabel.m_Fontgr = 16;
		einsatzResultLabel.m_Pos = Positions[30];
		if (haerteLabel == null)
		{
			haerteLabel = new Label();
		}
		haerteLabel.m_FontStyle = FontStyle.Bold;
		haerteLabel.m_Farbe = Farbe.weiss;
		haerteLabel.m_Alligment = TextAnchor.MiddleLeft;
		haerteLabel.m_Fontgr = 16;
		haerteLabel.m_Pos = Positions[21];
		if (haerteResultLabel == null)
		{
			haerteResultLabel = new Label();
		}
		haerteResultLabel.m_FontStyle = FontStyle.Bold;
		haerteResultLabel.m_Farbe = Farbe.schwarz;
		haerteResultLabel.m_Alligment = TextAnchor.MiddleLeft;
		haerteResultLabel.m_Fontgr = 16;
		haerteResultLabel.m_Pos = Positions[31];
		if (auftretenLabel == null)
		{
			auftretenLabel = new Label();
		}
		auftretenLabel.m_FontStyle = FontStyle.Bold;
		auftretenLabel.m_Farbe = Farbe.weiss;
		auftretenLabel.m_Alligment = TextAnchor.MiddleLeft;
		auftretenLabel.m_Fontgr = 16;
		auftretenLabel.m_Pos = Positions[22];
		if (auftretenResultLabel == null)
		{
			auftretenResultLabel = new Label();
		}
		auftretenResultLabel.m_FontStyle = FontStyle.Bold;
		auftretenResultLabel.m_Farbe = Farbe.schwarz;
		auftretenResultLabel.m_Alligment = TextAnchor.MiddleLeft;
		auftretenResultLabel.m_Fontgr = 16;
		auftretenResultLabel.m_Pos = Positions[32];
		if (foulsLabel == null)
		{
			foulsLabel = new Label();
		}
		foulsLabel.m_FontStyle = FontStyle.Bold;
		foulsLabel.m_Farbe = Farbe.weiss;
		foulsLabel.m_Alligment = TextAnchor.MiddleLeft;
		foulsLabel.m_Fontgr = 16;
		foulsLabel.m_Pos = Positions[23];
		if (foulsResultLabel == null)
		{
			foulsResultLabel = new Label();
		}
		foulsResultLabel.m_FontStyle = FontStyle.Bold;
		foulsResultLabel.m_Farbe = Farbe.schwarz;
		foulsResultLabel.m_Alligment = TextAnchor.MiddleLeft;
		foulsResultLabel.m_Fontgr = 16;
		foulsResultLabel.m_Pos = Positions[33];
		if (schiriLabel == null)
		{
			schiriLabel = new Label();
		}
		schiriLabel.m_FontStyle = FontStyle.Bold;
		schiriLabel.m_Farbe = Farbe.weiss;
		schiriLabel.m_Alligment = TextAnchor.MiddleLeft;
		schiriLabel.m_Fontgr = 16;
		schiriLabel.m_Pos = Positions[24];
		if (schiriResultLabel == null)
		{
			schiriResultLabel = new Label();
		}
		schiriResultLabel.m_FontStyle = FontStyle.Bold;
		schiriResultLabel.m_Farbe = Farbe.schwarz;
		schiriResultLabel.m_Alligment = TextAnchor.MiddleLeft;
		schiriResultLabel.m_Fontgr = 16;
		schiriResultLabel.m_Pos = Positions[34];
		if (spielweiseLabel == null)
		{
			spielweiseLabel = new Label();
		}
		spielweiseLabel.m_FontStyle = FontStyle.Bold;
		spielweiseLabel.m_Farbe = Farbe.weiss;
		spielweiseLabel.m_Alligment = TextAnchor.MiddleLeft;
		spielweiseLabel.m_Fontgr = 16;
		spielweiseLabel.m_Pos = Positions[25];
		if (spielweiseResultLabel == null)
		{
			spielweiseResultLabel = new Label();
		}
		spielweiseResultLabel.m_FontStyle = FontStyle.Bold;
		spielweiseResultLabel.m_Farbe = Farbe.schwarz;
		spielweiseResultLabel.m_Alligment = TextAnchor.MiddleLeft;
		spielweiseResultLabel.m_Fontgr = 16;
		spielweiseResultLabel.m_Pos = Positions[35];
		if (abseitsverhaltenLabel == null)
		{
			abseitsverhaltenLabel = new Label();
		}
		abseitsverhaltenLabel.m_FontStyle = FontStyle.Bold;
		abseitsverhaltenLabel.m_Farbe = Farbe.weiss;
		abseitsverhaltenLabel.m_Alligment = TextAnchor.MiddleLeft;
		abseitsverhaltenLabel.m_Fontgr = 16;
		abseitsverhaltenLabel.m_Pos = Positions[26];
		// The result for abseitsverhaltenLabel is shown by arbeitsverhaltenResultLabel, which
		// SetTexte fills from AbseitsString.
		if (arbeitsverhaltenResultLabel == null)
		{
			arbeitsverhaltenResultLabel = new Label();
		}
		arbeitsverhaltenResultLabel.m_FontStyle = FontStyle.Bold;
		arbeitsverhaltenResultLabel.m_Farbe = Farbe.schwarz;
		arbeitsverhaltenResultLabel.m_Alligment = TextAnchor.MiddleLeft;
		arbeitsverhaltenResultLabel.m_Fontgr = 16;
		arbeitsverhaltenResultLabel.m_Pos = Positions[36];
		if (zeitspielLabel == null)
		{
			zeitspielLabel = new Label();
		}
		zeitspielLabel.m_FontStyle = FontStyle.Bold;
		zeitspielLabel.m_Farbe = Farbe.weiss;
		zeitspielLabel.m_Alligment = TextAnchor.MiddleLeft;
		zeitspielLabel.m_Fontgr = 16;
		zeitspielLabel.m_Pos = Positions[27];
		if (zeitspielResultLabel == null)
		{
			zeitspielResultLabel = new Label();
		}
		zeitspielResultLabel.m_FontStyle = FontStyle.Bold;
		zeitspielResultLabel.m_Farbe = Farbe.schwarz;
		zeitspielResultLabel.m_Alligment = TextAnchor.MiddleLeft;
		zeitspielResultLabel.m_Fontgr = 16;
		zeitspielResultLabel.m_Pos = Positions[37];
		if (ersatzbankResultLabel == null)
		{
			ersatzbankResultLabel = new Label();
		}
		ersatzbankResultLabel.m_FontStyle = FontStyle.Bold;
		ersatzbankResultLabel.m_Farbe = Farbe.schwarz;
		ersatzbankResultLabel.m_Alligment = TextAnchor.MiddleLeft;
		ersatzbankResultLabel.m_Fontgr = 16;
		ersatzbankResultLabel.m_Pos = Positions[28];
		if (tribueneResultLabel == null)
		{
			tribueneResultLabel = new Label();
		}
		tribueneResultLabel.m_FontStyle = FontStyle.Bold;
		tribueneResultLabel.m_Farbe = Farbe.schwarz;
		tribueneResultLabel.m_Alligment = TextAnchor.MiddleLeft;
		tribueneResultLabel.m_Fontgr = 16;
		tribueneResultLabel.m_Pos = Positions[29];
		// Unlike the other controls, CoButton is replaced with a new object on every call.
		CoButton = new Bildbutton();
		CoButton.m_Pos = Positions[48];
		CoButton.m_Bild = guiToken.ButtonBG[1];
		CoButton.m_Bild_h = guiToken.ButtonBG_h[1];
		CoButton.m_textFarbe = 1;
		CoButton.m_Text = Sprache.Text(268);
		// Runs last so the sliders exist and hold the current settings before Paint reads them.
		InitSlider();
	}

	/// <summary>
	/// Fills captions from Sprache.Text and result labels from the user's spielverhalten strings;
	/// the labels must already exist from InitButtons. PaintMainScreen calls this every frame, so
	/// the texts follow whatever Sprache.Text and spielverhalten return at that moment.
	/// </summary>
	private void SetTexte()
	{
		Nutzer nutzer = null;
		nutzer = ((MultplayerTyp == 0) ? Game.getcurrentPlayer() : ((MultplayerTyp == 1) ? Game.pNutzerHeim : ((MultplayerTyp == 2) ? Game.pNutzerGast : null)));
		// Heading text plus the result of GetNachnameGekuerzt(30, true) on the user's
		// m_NutzerSpieler.
		UeberschriftLabel.m_Text = Sprache.Text(696) + " " + nutzer.m_NutzerSpieler.GetNachnameGekuerzt(30, true);
		spielverhaltenUeberschriftLabel.m_Text = Sprache.Text(697);
		ersatzbankUeberschriftLabel.m_Text = Sprache.Text(667);
		tribueneUeberschriftLabel.m_Text = Sprache.Text(693);
		einsatzLabel.m_Text = Sprache.Text(276);
		haerteLabel.m_Text = Sprache.Text(698);
		auftretenLabel.m_Text = Sprache.Text(699);
		foulsLabel.m_Text = Sprache.Text(700);
		schiriLabel.m_Text = Sprache.Text(701);
		spielweiseLabel.m_Text = Sprache.Text(702);
		abseitsverhaltenLabel.m_Text = Sprache.Text(703);
		zeitspielLabel.m_Text = Sprache.Text(704);
		einsatzResultLabel.m_Text = nutzer.spielverhalten.einsatzString;
		haerteResultLabel.m_Text = nutzer.spielverhalten.haerteString;
		auftretenResultLabel.m_Text = nutzer.spielverhalten.AuftrettenString;
		foulsResultLabel.m_Text = nutzer.spielverhalten.foulsString;
		schiriResultLabel.m_Text = nutzer.spielverhalten.SchiriString;
		spielweiseResultLabel.m_Text = nutzer.spielverhalten.SpielweiseString;
		arbeitsverhaltenResultLabel.m_Text = nutzer.spielverhalten.AbseitsString;
		zeitspielResultLabel.m_Text = nutzer.spielverhalten.ZeitspielString;
		ersatzbankResultLabel.m_Text = nutzer.spielverhalten.ErsatzbankString;
		tribueneResultLabel.m_Text = nutzer.spielverhalten.TribuenenString;
	}

	/// <summary>
	/// Draws the stretched background, the PopDialog frame via PaintScreen, then the board content,
	/// all under the GUI_Token.PMatrix transform; always returns false.
	/// </summary>
	public override bool Paint()
	{
		GUI_Token.PMatrix(true);
		PaintStretchBG();
		PaintScreen();
		PaintMainScreen();
		return false;
	}

	/// <summary>
	/// Draws in layers: backgrounds first, then labels, then sliders and buttons so the controls
	/// sit on top. Each slider's value is copied into the matching setting right after it is
	/// painted, so changes apply at once with no confirm step, and closing keeps them.
	/// </summary>
	public void PaintMainScreen()
	{
		Nutzer nutzer = null;
		SetTexte();
		nutzer = ((MultplayerTyp == 0) ? Game.getcurrentPlayer() : ((MultplayerTyp == 1) ? Game.pNutzerHeim : ((MultplayerTyp == 2) ? Game.pNutzerGast : null)));
		GUI.DrawTexture(Positions[2], guiToken.TaktikboardBackground);
		GUI.DrawTexture(Positions[2], guiToken.TaktikboardUeberschriftBackground);
		UeberschriftLabel.Paint();
		GUI.DrawTexture(Positions[4], guiToken.TaktikboardZwischenueberschriftBackground);
		GUI.DrawTexture(Positions[6], guiToken.TaktikboardZwischenueberschriftBackground);
		GUI.DrawTexture(Positions[8], guiToken.TaktikboardZwischenueberschriftBackground);
		spielverhaltenUeberschriftLabel.Paint();
		ersatzbankUeberschriftLabel.Paint();
		tribueneUeberschriftLabel.Paint();
		// Eight slider background strips at Positions 10 to 17, one per captioned setting; the
		// ersatzbank and tribuene rows use the textless strips at 18 and 19 below.
		for (int i = 0; i < 8; i++)
		{
			GUI.DrawTexture(Positions[10 + i], guiToken.TaktikboardSliderBackground);
		}
		einsatzLabel.Paint();
		haerteLabel.Paint();
		auftretenLabel.Paint();
		foulsLabel.Paint();
		schiriLabel.Paint();
		spielweiseLabel.Paint();
		abseitsverhaltenLabel.Paint();
		zeitspielLabel.Paint();
		einsatzResultLabel.Paint();
		haerteResultLabel.Paint();
		auftretenResultLabel.Paint();
		foulsResultLabel.Paint();
		schiriResultLabel.Paint();
		spielweiseResultLabel.Paint();
		arbeitsverhaltenResultLabel.Paint();
		zeitspielResultLabel.Paint();
		GUI.DrawTexture(Positions[18], guiToken.TaktikboardSliderTextlosBackground);
		GUI.DrawTexture(Positions[19], guiToken.TaktikboardSliderTextlosBackground);
		ersatzbankResultLabel.Paint();
		tribueneResultLabel.Paint();
		einsatzSlider.Paint();
		// Example: if einsatzSlider.Leiste.m_Wert is 2 after painting, m_EinsatzEinstellung
		// becomes the enum value 2 in the same frame.
		nutzer.spielverhalten.m_EinsatzEinstellung = (Spielverhalten.einsatzEnum)einsatzSlider.Leiste.m_Wert;
		haerteSlider.Paint();
		nutzer.spielverhalten.m_HaerteEinstellung = (Spielverhalten.haerteEnum)haerteSlider.Leiste.m_Wert;
		auftretenSlider.Paint();
		nutzer.spielverhalten.m_AuftretenEinstellung = (Spielverhalten.AuftretenEnum)auftretenSlider.Leiste.m_Wert;
		foulsSlider.Paint();
		nutzer.spielverhalten.m_FoulsEinstellung = (Spielverhalten.foulsEnum)foulsSlider.Leiste.m_Wert;
		schiriSlider.Paint();
		nutzer.spielverhalten.m_SchiriEinstellung = (Spielverhalten.schiriEnum)schiriSlider.Leiste.m_Wert;
		spielweiseSlider.Paint();
		nutzer.spielverhalten.m_SpielweiseEinstellung = (Spielverhalten.spielweiseEnum)spielweiseSlider.Leiste.m_Wert;
		abseitsSlider.Paint();
		nutzer.spielverhalten.m_AbseitsEinstellung = (Spielverhalten.abseitsEnum)abseitsSlider.Leiste.m_Wert;
		zeitspielSlider.Paint();
		nutzer.spielverhalten.m_ZeitspielEinstellung = (Spielverhalten.zeitspielEnum)zeitspielSlider.Leiste.m_Wert;
		bankSlider.Paint();
		nutzer.spielverhalten.m_ErsatzbankEinstellung = (Spielverhalten.ersatzbankEnum)bankSlider.Leiste.m_Wert;
		tribueneSlider.Paint();
		nutzer.spielverhalten.m_TribueneEinstellung = (Spielverhalten.tribueneEnum)tribueneSlider.Leiste.m_Wert;
		// The && short-circuits, so without a PersonalCoach the button is neither drawn nor
		// clickable.
		if (nutzer.angestellte.m_PersonalCoach != null && CoButton.Paint())
		{
			KlickEvent(1);
		}
		if (ExitButton.Paint())
		{
			KlickEvent(2);
		}
	}

	/// <summary>
	/// Fills the whole dialog rectangle Positions[0] with the board background instead of the
	/// PopDialog version.
	/// </summary>
	public override void PaintStretchBG()
	{
		GUI.DrawTexture(Positions[0], guiToken.TaktikboardBackground);
	}

	public void PrepareTaktikboard()
	{
	}

	/// <summary>
	/// 1 runs CoPlanung and reloads the dialog; 2 closes it; any other value does nothing.
	/// </summary>
	public override void KlickEvent(int welches)
	{
		Nutzer nutzer = null;
		nutzer = ((MultplayerTyp == 0) ? Game.getcurrentPlayer() : ((MultplayerTyp == 1) ? Game.pNutzerHeim : ((MultplayerTyp == 2) ? Game.pNutzerGast : null)));
		switch (welches)
		{
		case 1:
			nutzer.spielverhalten.CoPlanung();
			// SetSchirm passes the settings CoPlanung produced to the sliders via SetWert and
			// refreshes the texts, since each paint copies slider values back into the settings.
			SetSchirm();
			return;
		case 2:
			break;
		default:
			return;
		}
		// Closing clears the active popup in Main_Grafik; the ticker steps below only run when the
		// dialog was opened with ausSpiel set.
		Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
		if (!ausSpiel)
		{
			return;
		}
		TickerGUI.PopUp = false;
		TickerGUI.UpdateLinkeTickerGUI();
		if (Game.istMultiplayerSpiel)
		{
			TickerGUI.UpdateLinkeTickerGUIMulti();
		}
		// Resumes play only when the pause was caused by a popup, leaving other pause reasons
		// untouched.
		if (TickerGUI.instance.Pausiert == TickerGUI.SpielZeit.PopUp)
		{
			TickerGUI.GameFortsetzen();
		}
	}

	/// <summary>
	/// Replaces Positions with the rectangles read from Taktikboard.csv in the welt/Layout folder
	/// beside the application's data folder; must run before GetInstance builds the dialog.
	/// </summary>
	public static void LoadPositons()
	{
		Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Taktikboard.csv");
	}
}
