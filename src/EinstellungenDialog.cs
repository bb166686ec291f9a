/*
 * Settings popup that copies stored values from Einstellungen.instance into its own fields, shows
 * them on two tabs (sound/display and gameplay), and writes them back when the continue button is
 * clicked. GetInstance creates one shared dialog, subscribes RePaint and builds the widgets
 * through SetSchirm; FillValues then loads the stored values and runs SetSchirm again so the
 * sliders, toggles and select fields show them. Every frame, Paint draws the active tab, and each
 * widget's returned value is copied back into the matching field. KlickEvent(1) calls Auwerten,
 * which stores and persists the fields and applies screen mode, resolution, quality and language.
 * All widget rectangles come from a CSV layout that is reread at the start of every SetSchirm.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EinstellungenDialog : PopDialog
{
	/// <summary>
	/// Cached by GetInstance, so widget objects and field values carry over from one opening of the
	/// dialog to the next.
	/// </summary>
	private static EinstellungenDialog instance = null;

	private Button anzeigeSeiteButton;

	private Button gameplaySeiteButton;

	private Button weiterButton;

	private Button SoundPfadButton;

	/// <summary>
	/// Working copies of the settings: these defaults only last until FillValues overwrites them
	/// from Einstellungen.instance.
	/// </summary>
	private int MusikLautstaerke = 20;

	private int TagTempo = 20;

	private int EffekteLautstaerke = 20;

	/// <summary>
	/// Index into the nine-entry autosave select field (selectfelder[1]), not a count.
	/// </summary>
	private int Autosave = 1;
	
	private bool TutorialAn;

	/// <summary>
	/// Index into selectfelder[4]; forced to 0 when that field is first built and on every frame in
	/// demo or release builds.
	/// </summary>
	private int DebugMode;

	/// <summary>
	/// Index into the four-entry quality select field (selectfelder[2]).
	/// </summary>
	private int Qualitaet = 4;

	/// <summary>
	/// Index into the Screen.resolutions list that selectfelder[3] captured when it was built.
	/// </summary>
	private int Aufloesung = 1;

	/// <summary>
	/// Language id, compared against Sprache.Sprach_ID in Auwerten to decide whether to switch
	/// language.
	/// </summary>
	private int SprachWahl;

	private bool TSprachwahl;

	private bool TVollbild;

	private bool TMusik;

	private bool TEffekte;

	private bool TEigene;
	
	/// <summary>
	/// Held in days (7, 14, 30 or 90), while the select field uses index 0 to 3; both directions
	/// are mapped with switch statements.
	/// </summary>
	private int mailVerwahrDauer = 7;

	private bool TSpieltagsZeitung = true;

	private bool TTorShow = true;
	
	private bool TUntertitel = true;

	private bool TSimArt = true;

	private bool TUserData = true;
	
	/// <summary>
	/// Slider range is 0 to 10, but Auwerten clamps it to 1 to 10 before saving.
	/// </summary>
	private int TickerSpeed = 5;

	/// <summary>
	/// Values above 90 mean the tutorial is off; Auwerten only ever writes 99 (off) or 0 (on).
	/// </summary>
	private int TTutorial;

	/// <summary>
	/// 0 means off and any other value means on; toggle[11] reads and writes it as 0 or 1.
	/// </summary>
	private int TAnleitung = 1;

	/// <summary>
	/// Holds the resolution index as FillValues loaded it.
	/// </summary>
	public int StartAufloesung;

	/// <summary>
	/// Paint draws nothing until SetSchirm has built every widget and set this.
	/// </summary>
	private bool ready;

	/// <summary>
	/// 0 is the sound and display tab, 1 the gameplay tab; it survives SetSchirm, so InitButtons
	/// restores the matching tab highlight.
	/// </summary>
	private int optionPage;

	private Selectfeld[] selectfelder = new Selectfeld[6];

	private Slider[] slider = new Slider[4];

	/// <summary>
	/// SetSchirm fills all 25 slots; label 20 is only drawn in builds that are neither demo nor
	/// release.
	/// </summary>
	private Label[] labels = new Label[25];

	private Toggle[] toggle = new Toggle[12];

	/// <summary>
	/// The one-element starting array is replaced by LoadPositons, which InitButtons calls at the
	/// start of every SetSchirm before any index above 0 is read. Indices up to 58 are used, so the
	/// layout file must give at least 59 rectangles.
	/// </summary>
	public static Rect[] Positions = new Rect[1];

	/// <summary>
	/// When set, closing with the continue button also rebuilds StartSchirm and sizes it to the
	/// full screen.
	/// </summary>
	public static bool vomStartschirm = false;

	/// <summary>
	/// Turns off all popup extras (portrait, HUD, logo and so on) and builds the widgets from
	/// default field values; stored settings only appear after FillValues.
	/// </summary>
	public EinstellungenDialog(bool startSchirm = false)
	{
		ready = false;
		base.SwichtSchirmart(Schirm.Schirmtyp.PopUP);
		m_Titel = new Label();
		m_Titel.m_Text = Sprache.Text(5);
		m_Titel.m_Farbe = Enums.Farbe.schwarz;
		mit_Portrait = false;
		mit_HUD = false;
		mit_WeiterButton = false;
		mit_Verein = false;
		mit_QuickMenue = false;
		mitIconMenue = false;
		mit_Logo = false;
		// Ticker and tutorial fields are reset here, so a fresh instance shows these defaults
		// until FillValues loads the stored ones.
		TickerSpeed = 5;
		TTutorial = 0;
		TAnleitung = 1;
		SetSchirm();
	}

	/// <summary>
	/// A new instance runs SetSchirm twice, once in the constructor and once here; the second pass
	/// reuses the widgets already made and only recreates the buttons.
	/// </summary>
	public static EinstellungenDialog GetInstance()
	{
		if (instance == null)
		{
			instance = new EinstellungenDialog();
			instance.CheckInEvents();
			instance.SetSchirm();
		}
		// The extras flags are set again on every call, and RePaint calls this method, so each
		// repaint event turns them off again.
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
	/// The first SetSchirm makes sure all widgets exist. The second one pushes the freshly loaded
	/// fields into them, because SetSchirm is where widget values are set from the fields.
	/// </summary>
	public void FillValues()
	{
		SetSchirm();
		MusikLautstaerke = Einstellungen.instance.MusikLautstaerke;
		TagTempo = Einstellungen.instance.TagTempo;
		EffekteLautstaerke = Einstellungen.instance.EffekteLautstaerke;
		Autosave = Einstellungen.instance.Autosave;
		mailVerwahrDauer = Einstellungen.instance.mailVerwahrDauer;
		Qualitaet = Einstellungen.instance.Qualitaet;
		Aufloesung = Einstellungen.instance.Aufloesung;
		DebugMode = Einstellungen.instance.DebugMode;
		TSprachwahl = Einstellungen.instance.TSprachwahl;
		TTorShow = Einstellungen.instance.TTorshow;
		TSpieltagsZeitung = Einstellungen.instance.TSpieltagszeitung;
		TUntertitel = Einstellungen.instance.TUntertitel;
		TSimArt = Einstellungen.instance.TSimArt;
		TUserData = Einstellungen.instance.TUserData;
		TVollbild = Einstellungen.instance.TVollbild;
		TMusik = Einstellungen.instance.TMusik;
		TEffekte = Einstellungen.instance.TEffekte;
		TEigene = Einstellungen.instance.TEigene;
		// Language comes from Sprache rather than Einstellungen, so the select field shows
		// whichever language is active now.
		SprachWahl = Sprache.Sprach_ID;
		StartAufloesung = Aufloesung;
		TickerSpeed = Einstellungen.instance.TickerSpeed;
		TTutorial = Einstellungen.instance.TTutorial;
		TAnleitung = Einstellungen.instance.TAnleitung;
		SetSchirm();
	}

	/// <summary>
	/// Widgets are created only when their slot is null, but texts, positions and values are
	/// reassigned on every call, so labels and buttons pick up a language change. Toggle and select
	/// field texts are set only when those widgets are created.
	/// </summary>
	public override void SetSchirm()
	{
		InitButtons();
		for (int i = 0; i < labels.Length; i++)
		{
			if (labels[i] == null)
			{
				labels[i] = new Label();
			}
		}
		m_Titel.m_Fontgr = 28;
		m_Titel.m_Pos = Positions[2];
		// Labels 0 to 2 are white, left-aligned, upper-case section headings; the rest are black,
		// right-aligned captions next to their widgets.
		labels[0].m_Text = Sprache.Text(518).ToUpper();
		labels[0].m_Fontgr = 22;
		labels[0].m_Pos = Positions[3];
		labels[0].m_Alligment = TextAnchor.UpperLeft;
		labels[0].m_Farbe = Enums.Farbe.weiss;
		labels[1].m_Text = Sprache.Text(519).ToUpper();
		labels[1].m_Fontgr = 22;
		labels[1].m_Pos = Positions[4];
		labels[1].m_Alligment = TextAnchor.UpperLeft;
		labels[1].m_Farbe = Enums.Farbe.weiss;
		labels[2].m_Text = Sprache.Text(520).ToUpper();
		labels[2].m_Fontgr = 22;
		labels[2].m_Pos = Positions[5];
		labels[2].m_Alligment = TextAnchor.UpperLeft;
		labels[2].m_Farbe = Enums.Farbe.weiss;
		labels[3].m_Text = Sprache.Text(521);
		labels[3].m_Fontgr = 22;
		labels[3].m_Pos = Positions[6];
		labels[3].m_Alligment = TextAnchor.UpperRight;
		labels[3].m_Farbe = Enums.Farbe.schwarz;
		labels[4].m_Text = Sprache.Text(522);
		labels[4].m_Fontgr = 22;
		labels[4].m_Pos = Positions[7];
		labels[4].m_Alligment = TextAnchor.UpperRight;
		labels[4].m_Farbe = Enums.Farbe.schwarz;
		labels[5].m_Text = Sprache.Text(523);
		labels[5].m_Fontgr = 22;
		labels[5].m_Pos = Positions[8];
		labels[5].m_Alligment = TextAnchor.UpperRight;
		labels[5].m_Farbe = Enums.Farbe.schwarz;
		labels[16].m_Text = Sprache.Text(524);
		labels[16].m_Fontgr = 22;
		labels[16].m_Pos = Positions[33];
		labels[16].m_Alligment = TextAnchor.UpperRight;
		labels[16].m_Farbe = Enums.Farbe.schwarz;
		labels[6].m_Text = Sprache.Text(525);
		labels[6].m_Fontgr = 22;
		labels[6].m_Pos = Positions[9];
		labels[6].m_Alligment = TextAnchor.UpperRight;
		labels[6].m_Farbe = Enums.Farbe.schwarz;
		labels[7].m_Text = Sprache.Text(526);
		labels[7].m_Fontgr = 22;
		labels[7].m_Pos = Positions[10];
		labels[7].m_Alligment = TextAnchor.UpperRight;
		labels[7].m_Farbe = Enums.Farbe.schwarz;
		labels[8].m_Text = Sprache.Text(527);
		labels[8].m_Fontgr = 22;
		labels[8].m_Pos = Positions[11];
		labels[8].m_Alligment = TextAnchor.UpperRight;
		labels[8].m_Farbe = Enums.Farbe.schwarz;
		labels[9].m_Text = Sprache.Text(528);
		labels[9].m_Fontgr = 22;
		labels[9].m_Pos = Positions[12];
		labels[9].m_Alligment = TextAnchor.UpperRight;
		labels[9].m_Farbe = Enums.Farbe.schwarz;
		labels[10].m_Text = Sprache.Text(529);
		labels[10].m_Fontgr = 22;
		labels[10].m_Pos = Positions[13];
		labels[10].m_Alligment = TextAnchor.UpperRight;
		labels[10].m_Farbe = Enums.Farbe.schwarz;
		// Labels 11 and 12 are built by joining text 530 with the captions of labels 9 and 10.
		labels[11].m_Text = Sprache.Text(530) + " " + Sprache.Text(528);
		labels[11].m_Fontgr = 22;
		labels[11].m_Pos = Positions[14];
		labels[11].m_Alligment = TextAnchor.UpperRight;
		labels[11].m_Farbe = Enums.Farbe.schwarz;
		labels[12].m_Text = Sprache.Text(530) + " " + Sprache.Text(529);
		labels[12].m_Fontgr = 22;
		labels[12].m_Pos = Positions[15];
		labels[12].m_Alligment = TextAnchor.UpperRight;
		labels[12].m_Farbe = Enums.Farbe.schwarz;
		labels[13].m_Text = Sprache.Text(531);
		labels[13].m_Fontgr = 22;
		labels[13].m_Pos = Positions[16];
		labels[13].m_Alligment = TextAnchor.UpperRight;
		labels[13].m_Farbe = Enums.Farbe.schwarz;
		labels[14].m_Text = Sprache.Text(532);
		labels[14].m_Fontgr = 22;
		labels[14].m_Pos = Positions[17];
		labels[14].m_Alligment = TextAnchor.UpperRight;
		labels[14].m_Farbe = Enums.Farbe.schwarz;
		labels[15].m_Text = Sprache.Text(533);
		labels[15].m_Fontgr = 22;
		labels[15].m_Pos = Positions[31];
		labels[15].m_Alligment = TextAnchor.UpperRight;
		labels[15].m_Farbe = Enums.Farbe.schwarz;
		labels[17].m_Text = Sprache.Text(534);
		labels[17].m_Fontgr = 22;
		labels[17].m_Pos = Positions[42];
		labels[17].m_Alligment = TextAnchor.UpperRight;
		labels[17].m_Farbe = Enums.Farbe.schwarz;
		labels[18].m_Text = Sprache.Text(535);
		labels[18].m_Fontgr = 22;
		labels[18].m_Pos = Positions[43];
		labels[18].m_Alligment = TextAnchor.UpperRight;
		labels[18].m_Farbe = Enums.Farbe.schwarz;
		labels[19].m_Text = Sprache.Text(536);
		labels[19].m_Fontgr = 22;
		labels[19].m_Pos = Positions[47];
		labels[19].m_Alligment = TextAnchor.UpperRight;
		labels[19].m_Farbe = Enums.Farbe.schwarz;
		labels[20].m_Text = Sprache.Text(537);
		labels[20].m_Fontgr = 22;
		labels[20].m_Pos = Positions[53];
		labels[20].m_Alligment = TextAnchor.UpperRight;
		labels[20].m_Farbe = Enums.Farbe.schwarz;
		labels[21].m_Text = Sprache.Text(538);
		labels[21].m_Fontgr = 22;
		labels[21].m_Pos = Positions[49];
		labels[21].m_Alligment = TextAnchor.UpperRight;
		labels[21].m_Farbe = Enums.Farbe.schwarz;
		labels[22].m_Text = Sprache.Text(1134);
		labels[22].m_Fontgr = 22;
		labels[22].m_Pos = Positions[52];
		labels[22].m_Alligment = TextAnchor.UpperRight;
		labels[22].m_Farbe = Enums.Farbe.schwarz;
		labels[23].m_Text = Sprache.Text(1377);
		labels[23].m_Fontgr = 22;
		labels[23].m_Pos = Positions[56];
		labels[23].m_Alligment = TextAnchor.UpperRight;
		labels[23].m_Farbe = Enums.Farbe.schwarz;
		labels[24].m_Text = Sprache.Text(1843);
		labels[24].m_Fontgr = 22;
		labels[24].m_Pos = Positions[58];
		labels[24].m_Alligment = TextAnchor.UpperRight;
		labels[24].m_Farbe = Enums.Farbe.schwarz;
		// Slider slots: 0 day tempo, 1 music volume, 2 effects volume (1 and 2 also show their
		// numeric value), 3 ticker speed.
		if (slider[0] == null)
		{
			slider[0] = new Slider();
			slider[0].lab[0].m_Text = "";
			slider[0].m_Typ = 2;
		}
		slider[0].SetPos(Positions[18]);
		slider[0].SetWert(TagTempo);
		if (slider[1] == null)
		{
			slider[1] = new Slider();
			slider[1].lab[0].m_Text = "";
			slider[1].m_Typ = 2;
			slider[1].mitWertanzeige = true;
		}
		slider[1].SetPos(Positions[19]);
		slider[1].SetWert(MusikLautstaerke);
		if (slider[2] == null)
		{
			slider[2] = new Slider();
			slider[2].lab[0].m_Text = "";
			slider[2].m_Typ = 2;
			slider[2].mitWertanzeige = true;
		}
		slider[2].SetPos(Positions[20]);
		slider[2].SetWert(EffekteLautstaerke);
		if (slider[3] == null)
		{
			slider[3] = new Slider();
			slider[3].lab[0].m_Text = "";
			slider[3].m_Typ = 2;
		}
		// Only the ticker slider gets an explicit range of 0 to 10 and type 3, and this is
		// reapplied on every call; UpdateLeistenbeschriftung refreshes the bar labels after the
		// range changes.
		slider[3].Leiste.m_MaxWert = 10;
		slider[3].Leiste.m_MinWert = 0;
		slider[3].m_Typ = 3;
		slider[3].UpdateLeistenbeschriftung();
		slider[3].SetPos(Positions[51]);
		slider[3].SetWert(TickerSpeed);
		// Select fields and toggles are configured after the labels and sliders. The dialog
		// position is then taken from Positions[0], and only after that is ready set, so Paint
		// never sees half-built widgets.
		ConfigSelektfelder();
		ConfigToggles();
		SetTexte();
		SetPos((int)Positions[0].xMin, (int)Positions[0].yMin, (int)Positions[0].width, (int)Positions[0].height);
		ready = true;
	}

	/// <summary>
	/// Each toggle is created once with its two status texts; its on/off state and position are
	/// reassigned from the fields on every call.
	/// </summary>
	private void ConfigToggles()
	{
		if (toggle[0] == null)
		{
			toggle[0] = new Toggle();
			toggle[0].StatusText[0] = Sprache.Text(539);
			toggle[0].StatusText[1] = Sprache.Text(540);
		}
		toggle[0].m_On_Off = TVollbild;
		toggle[0].m_Pos = Positions[26];
		if (toggle[1] == null)
		{
			toggle[1] = new Toggle();
			toggle[1].StatusText[0] = Sprache.Text(541);
			toggle[1].StatusText[1] = Sprache.Text(542);
		}
		toggle[1].m_On_Off = TMusik;
		toggle[1].m_Pos = Positions[27];
		if (toggle[2] == null)
		{
			toggle[2] = new Toggle();
			toggle[2].m_On_Off = TEffekte;
			toggle[2].StatusText[0] = Sprache.Text(541);
			toggle[2].StatusText[1] = Sprache.Text(542);
		}
		toggle[2].m_On_Off = TEffekte;
		toggle[2].m_Pos = Positions[28];
		if (toggle[3] == null)
		{
			toggle[3] = new Toggle();
			toggle[3].m_On_Off = TEigene;
			toggle[3].StatusText[0] = Sprache.Text(541);
			toggle[3].StatusText[1] = Sprache.Text(542);
		}
		toggle[3].m_On_Off = TEigene;
		toggle[3].m_Pos = Positions[29];
		if (toggle[4] == null)
		{
			toggle[4] = new Toggle();
			toggle[4].StatusText[0] = Sprache.Text(541);
			toggle[4].StatusText[1] = Sprache.Text(543);
		}
		toggle[4].m_On_Off = TSprachwahl;
		toggle[4].m_Pos = Positions[32];
		if (toggle[5] == null)
		{
			toggle[5] = new Toggle();
			toggle[5].StatusText[0] = Sprache.Text(541);
			toggle[5].StatusText[1] = Sprache.Text(543);
		}
		toggle[5].m_On_Off = TTorShow;
		toggle[5].m_Pos = Positions[40];
		if (toggle[6] == null)
		{
			toggle[6] = new Toggle();
			toggle[6].StatusText[0] = Sprache.Text(541);
			toggle[6].StatusText[1] = Sprache.Text(543);
		}
		toggle[6].m_On_Off = TSpieltagsZeitung;
		toggle[6].m_Pos = Positions[41];
		if (toggle[7] == null)
		{
			toggle[7] = new Toggle();
			toggle[7].StatusText[0] = Sprache.Text(541);
			toggle[7].StatusText[1] = Sprache.Text(543);
		}
		toggle[7].m_On_Off = TUntertitel;
		toggle[7].m_Pos = Positions[45];
		if (toggle[8] == null)
		{
			toggle[8] = new Toggle();
			toggle[8].StatusText[0] = Sprache.Text(544);
			toggle[8].StatusText[1] = Sprache.Text(545);
		}
		toggle[8].m_On_Off = TSimArt;
		toggle[8].m_Pos = Positions[54];
		if (toggle[9] == null)
		{
			toggle[9] = new Toggle();
			toggle[9].StatusText[0] = Sprache.Text(546);
			toggle[9].StatusText[1] = Sprache.Text(547);
		}
		toggle[9].m_On_Off = TUserData;
		toggle[9].m_Pos = Positions[50];
		if (toggle[10] == null)
		{
			toggle[10] = new Toggle();
			toggle[10].StatusText[0] = Sprache.Text(541);
			toggle[10].StatusText[1] = Sprache.Text(542);
		}
		// Example: a stored value of 99 shows the tutorial as off and clears
		// TutorialDialog.SchirmBlocked, while 0 shows it as on.
		if(TTutorial > 90)
		{
		  toggle[10].m_On_Off = false;
			TutorialAn = false;
			TutorialDialog.SchirmBlocked = 0;
		}
		else
		{
			toggle[10].m_On_Off = true;
			TutorialAn = true;
		}
		toggle[10].m_Pos = Positions[55];
		if (toggle[11] == null)
		{
			toggle[11] = new Toggle();
			toggle[11].StatusText[0] = Sprache.Text(541);
			toggle[11].StatusText[1] = Sprache.Text(542);
		}
		// Any nonzero value shows the manual toggle as on.
		toggle[11].m_On_Off = TAnleitung != 0;
		toggle[11].m_Pos = Positions[57];
	}

	/// <summary>
	/// Each select field's m_Wert is an index into its text list; the field values are copied in on
	/// every call.
	/// </summary>
	private void ConfigSelektfelder()
	{
		if (selectfelder[0] == null)
		{
			selectfelder[0] = new Selectfeld();
			selectfelder[0].m_TextAnzahl = 2;
			selectfelder[0].m_Ebene = 1;
			selectfelder[0].m_Text[0] = Sprache.Text(548);
			selectfelder[0].m_Text[1] = Sprache.Text(549);
		}
		selectfelder[0].m_Pos = Positions[21];
		selectfelder[0].m_Typ = 1;
		selectfelder[0].mit_Ueberschrift = false;
		selectfelder[0].m_Wert = SprachWahl;
		if (selectfelder[1] == null)
		{
			selectfelder[1] = new Selectfeld();
			selectfelder[1].m_TextAnzahl = 9;
			selectfelder[1].m_Ebene = 1;
			selectfelder[1].m_Text[0] = Sprache.Text(550);
			selectfelder[1].m_Text[1] = Sprache.Text(551);
			selectfelder[1].m_Text[2] = Sprache.Text(552);
			selectfelder[1].m_Text[3] = Sprache.Text(553);
			selectfelder[1].m_Text[4] = Sprache.Text(554);
			selectfelder[1].m_Text[5] = Sprache.Text(555);
			selectfelder[1].m_Text[6] = Sprache.Text(556);
			selectfelder[1].m_Text[7] = Sprache.Text(557);
			selectfelder[1].m_Text[8] = Sprache.Text(558);
		}
		selectfelder[1].m_Pos = Positions[22];
		selectfelder[1].m_Typ = 1;
		selectfelder[1].mit_Ueberschrift = false;
		selectfelder[1].m_Wert = Autosave;
		if (selectfelder[2] == null)
		{
			selectfelder[2] = new Selectfeld();
			selectfelder[2].m_TextAnzahl = 4;
			selectfelder[2].m_Ebene = 1;
			selectfelder[2].m_Text[0] = Sprache.Text(559);
			selectfelder[2].m_Text[1] = Sprache.Text(560);
			selectfelder[2].m_Text[2] = Sprache.Text(561);
			selectfelder[2].m_Text[3] = Sprache.Text(562);
		}
		selectfelder[2].m_Pos = Positions[23];
		selectfelder[2].m_Typ = 1;
		selectfelder[2].mit_Ueberschrift = false;
		selectfelder[2].m_Wert = Qualitaet;
		if (selectfelder[3] == null)
		{
			// The list of available resolutions is read only when this field is first built;
			// Aufloesung indexes into that captured list.
			Resolution[] resolutions = Screen.resolutions;
			selectfelder[3] = new Selectfeld();
			selectfelder[3].m_Ebene = 1;
			selectfelder[3].m_TextAnzahl = resolutions.Length;
			for (int i = 0; i < selectfelder[3].m_TextAnzahl; i++)
			{
				selectfelder[3].m_Text[i] = resolutions[i].ToString();
			}
		}
		selectfelder[3].m_Pos = Positions[24];
		selectfelder[3].m_Typ = 1;
		selectfelder[3].mit_Ueberschrift = false;
		selectfelder[3].m_Wert = Aufloesung;
		if (selectfelder[4] == null)
		{
			selectfelder[4] = new Selectfeld();
			selectfelder[4].m_Ebene = 1;
			selectfelder[4].m_Text[0] = Sprache.Text(563);
			selectfelder[4].m_Text[1] = Sprache.Text(564);
			selectfelder[4].m_TextAnzahl = 2;
			// On first construction the debug choice is reset to 0; FillValues then overwrites it
			// with the stored value on its second SetSchirm pass.
			DebugMode = 0;
		}
		selectfelder[4].m_Pos = Positions[30];
		selectfelder[4].m_Typ = 1;
		selectfelder[4].mit_Ueberschrift = false;
		selectfelder[4].m_Wert = DebugMode;
		if (selectfelder[5] == null)
		{
			selectfelder[5] = new Selectfeld();
			selectfelder[5].m_TextAnzahl = 4;
			selectfelder[5].m_Ebene = 1;
			selectfelder[5].m_Text[0] = "7 " + Sprache.Text(565);
			selectfelder[5].m_Text[1] = "14 " + Sprache.Text(565);
			selectfelder[5].m_Text[2] = "30 " + Sprache.Text(565);
			selectfelder[5].m_Text[3] = "90 " + Sprache.Text(565);
		}
		selectfelder[5].m_Pos = Positions[34];
		selectfelder[5].m_Typ = 1;
		selectfelder[5].mit_Ueberschrift = false;
		// Maps days to an index, for example 30 days to index 2. Any other day count leaves the
		// field's previous index unchanged.
		switch (mailVerwahrDauer)
		{
		case 7:
			selectfelder[5].m_Wert = 0;
			break;
		case 14:
			selectfelder[5].m_Wert = 1;
			break;
		case 30:
			selectfelder[5].m_Wert = 2;
			break;
		case 90:
			selectfelder[5].m_Wert = 3;
			break;
		}
	}

	/// <summary>
	/// Rereads the layout file and recreates all four buttons on every call, so their captions and
	/// positions always match the current language and layout.
	/// </summary>
	private void InitButtons()
	{
		LoadPositons();
		BG = guiToken.Popup[8];
		weiterButton = new Button();
		weiterButton.m_Typ = 15;
		weiterButton.m_Text = Sprache.Text(175);
		weiterButton.m_Ebene = 1;
		weiterButton.m_Pos = Positions[1];
		SoundPfadButton = new Button();
		SoundPfadButton.m_Typ = 24;
		SoundPfadButton.m_Text = Sprache.Text(566);
		SoundPfadButton.m_Ebene = 1;
		SoundPfadButton.m_Pos = Positions[25];
		anzeigeSeiteButton = new Button();
		anzeigeSeiteButton.m_Typ = 48;
		anzeigeSeiteButton.m_Text = Sprache.Text(519).ToUpper();
		anzeigeSeiteButton.m_Ebene = 1;
		anzeigeSeiteButton.m_Pos = Positions[35];
		gameplaySeiteButton = new Button();
		gameplaySeiteButton.m_Typ = 49;
		gameplaySeiteButton.m_Text = Sprache.Text(518).ToUpper();
		gameplaySeiteButton.m_Ebene = 1;
		gameplaySeiteButton.m_Pos = Positions[36];
		// Restores the tab highlight from optionPage. A value other than 0 or 1 leaves both
		// buttons in their default state.
		switch (optionPage)
		{
		case 0:
			anzeigeSeiteButton.m_selektiert = true;
			gameplaySeiteButton.m_selektiert = false;
			break;
		case 1:
			gameplaySeiteButton.m_selektiert = true;
			anzeigeSeiteButton.m_selektiert = false;
			break;
		}
	}

	private void InitTabelle()
	{
	}

	public void SetTexte()
	{
	}

	/// <summary>
	/// Draws in a fixed order: background, then the title and the active tab's widgets, then the
	/// tab frame texture, then the tab and continue buttons. A tab click changes optionPage, and
	/// the new tab is drawn from the next frame on.
	/// </summary>
	public override bool Paint()
	{
		if (!ready)
		{
			return false;
		}
		// The dialog is repositioned from the layout every frame, not only when SetSchirm runs.
		SetPos((int)Positions[0].xMin, (int)Positions[0].yMin, (int)Positions[0].width, (int)Positions[0].height);
		bool result = false;
		GUI_Token.PMatrix(recalc: true);
		PaintBG();
		PaintStretchBG();
		PaintScreen();
		GUI.DrawTexture(Positions[37], guiToken.BGSeite[18]);
		if (anzeigeSeiteButton.Paint())
		{
			gameplaySeiteButton.m_selektiert = false;
			anzeigeSeiteButton.m_selektiert = true;
			optionPage = 0;
		}
		if (gameplaySeiteButton.Paint())
		{
			gameplaySeiteButton.m_selektiert = true;
			anzeigeSeiteButton.m_selektiert = false;
			optionPage = 1;
		}
		// Continue saves and closes the dialog through KlickEvent(1) before StartSchirm is
		// rebuilt, so the start screen is laid out with any new resolution.
		if (weiterButton.Paint())
		{
			KlickEvent(1);
			if (vomStartschirm)
			{
				StartSchirm.GetInstance().SetSchirm();
				StartSchirm.GetInstance().SetPos(0, 0, Screen.width, Screen.height);
			}
		}
		return result;
	}

	/// <summary>
	/// Converts forward slashes to backslashes and passes the path to Process.Start, so the
	/// operating system opens that folder.
	/// </summary>
	public void ShowExplorer(string itemPath)
	{
		itemPath = itemPath.Replace("/", "\\");
		System.Diagnostics.Process.Start(itemPath);
	}

	/// <summary>
	/// Draws the title and then only the widgets of the tab selected by optionPage.
	/// </summary>
	public override void PaintScreen()
	{
		m_Titel.Paint();
		switch (optionPage)
		{
		case 0:
			PaintSoundUndAnzeigeOptionen();
			break;
		case 1:
			PaintGameplayOptionen();
			break;
		}
	}

	/// <summary>
	/// Each widget's Paint returns its current value, and that value is copied into the field every
	/// frame, so Auwerten always sees the latest choice even without an explicit apply step.
	/// </summary>
	private void PaintSoundUndAnzeigeOptionen()
	{
		GUI.DrawTexture(Positions[38], guiToken.BGSeite[19]);
		GUI.DrawTexture(Positions[44], guiToken.BGSeite[19]);
		labels[1].Paint();
		labels[2].Paint();
		labels[6].Paint();
		labels[7].Paint();
		labels[8].Paint();
		labels[9].Paint();
		labels[10].Paint();
		labels[11].Paint();
		labels[12].Paint();
		labels[13].Paint();
		labels[14].Paint();
		// For select fields the return value is only compared with the field, and the new index is
		// then read from m_Wert.
		if (selectfelder[2].Paint() != Qualitaet)
		{
			Qualitaet = selectfelder[2].m_Wert;
		}
		if (selectfelder[3].Paint() != Aufloesung)
		{
			Aufloesung = selectfelder[3].m_Wert;
		}
		slider[1].Paint();
		MusikLautstaerke = slider[1].Leiste.m_Wert;
		slider[2].Paint();
		EffekteLautstaerke = slider[2].Leiste.m_Wert;
		TVollbild = toggle[0].Paint();
		TMusik = toggle[1].Paint();
		TEffekte = toggle[2].Paint();
		TEigene = toggle[3].Paint();
		// The sound path button opens the user music folder through KlickEvent(2).
		if (SoundPfadButton.Paint())
		{
			KlickEvent(2);
		}
	}

	/// <summary>
	/// In demo or release builds the simulation toggle and debug select field are not drawn;
	/// TSimArt is forced to true and DebugMode to 0 on every frame of this tab instead.
	/// </summary>
	private void PaintGameplayOptionen()
	{
		GUI.DrawTexture(Positions[39], guiToken.BGSeite[19]);
		labels[0].Paint();
		labels[3].Paint();
		labels[4].Paint();
		labels[5].Paint();
		labels[15].Paint();
		labels[16].Paint();
		labels[17].Paint();
		labels[18].Paint();
		labels[19].Paint();
		if (!Game.istDemo && !Game.istRelease)
		{
			labels[20].Paint();
		}
		labels[21].Paint();
		labels[22].Paint();
		labels[23].Paint();
		labels[24].Paint();
		// Converts the chosen index back to days, for example index 1 to 14.
		switch (selectfelder[5].Paint())
		{
		case 0:
			mailVerwahrDauer = 7;
			break;
		case 1:
			mailVerwahrDauer = 14;
			break;
		case 2:
			mailVerwahrDauer = 30;
			break;
		case 3:
			mailVerwahrDauer = 90;
			break;
		}
		slider[0].Paint();
		TagTempo = slider[0].Leiste.m_Wert;
		slider[3].Paint();
		TickerSpeed = slider[3].Leiste.m_Wert;
		TSprachwahl = toggle[4].Paint();
		TTorShow = toggle[5].Paint();
		TSpieltagsZeitung = toggle[6].Paint();
		TUntertitel = toggle[7].Paint();
		if (Game.istDemo || Game.istRelease)
		{
			TSimArt = true;
		}
		else
		{
			TSimArt = toggle[8].Paint();
		}
		TUserData = toggle[9].Paint();
		if (selectfelder[1].Paint() != Autosave)
		{
			Autosave = selectfelder[1].m_Wert;
		}
		TutorialAn = toggle[10].Paint();
		if (toggle[11].Paint())
		{
			TAnleitung = 1;
		}
		else
		{
			TAnleitung = 0;
		}
		// The language choice is only recorded here; Sprache is switched later in Auwerten.
		if (selectfelder[0].Paint() != SprachWahl)
		{
			SprachWahl = selectfelder[0].m_Wert;
		}
		if (Game.istDemo || Game.istRelease)
		{
			DebugMode = 0;
		}
		else if (selectfelder[4].Paint() != DebugMode)
		{
			DebugMode = selectfelder[4].m_Wert;
		}
	}

	/// <summary>
	/// Copies every field into Einstellungen.instance and persists each one with SavePrefs under a
	/// numbered slot. Quality, resolution and mail duration are saved only when they differ from
	/// the stored value; everything else is saved on every call.
	/// </summary>
	public void Auwerten()
	{
		Einstellungen.instance.MusikLautstaerke = MusikLautstaerke;
		Einstellungen.instance.EffekteLautstaerke = EffekteLautstaerke;
		Einstellungen.instance.TagTempo = TagTempo;
		Einstellungen.instance.Autosave = Autosave;
		Einstellungen.instance.DebugMode = DebugMode;
		Einstellungen.instance.TSprachwahl = TSprachwahl;
		Einstellungen.instance.TVollbild = TVollbild;
		Einstellungen.instance.TMusik = TMusik;
		Einstellungen.instance.TEffekte = TEffekte;
		Einstellungen.instance.TEigene = TEigene;
		Einstellungen.instance.TSpieltagszeitung = TSpieltagsZeitung;
		Einstellungen.instance.TTorshow = TTorShow;
		Einstellungen.instance.TUntertitel = TUntertitel;
		Einstellungen.instance.TSimArt = TSimArt;
		Einstellungen.instance.TUserData = TUserData;
		Einstellungen.instance.TAnleitung = TAnleitung;
		// Example: a slider value of 0 is saved as 1, so the saved ticker speed is always between
		// 1 and 10.
		if (TickerSpeed < 1)
		{
			TickerSpeed = 1;
		}
		if (TickerSpeed > 10)
		{
			TickerSpeed = 10;
		}
		Einstellungen.instance.TickerSpeed = TickerSpeed;
		// Off is stored as 99, which is above the threshold of 90 that ConfigToggles checks, so
		// the toggle shows as off next time. Both branches clear TutorialDialog.SchirmBlocked.
		if(!TutorialAn)
		{
		  TTutorial = 99;
		  TutorialDialog.SchirmBlocked = 0;
			Einstellungen.instance.TTutorial = TTutorial;
		}
		else
		{
			TTutorial = 0;
			Einstellungen.instance.TTutorial = TTutorial;
			TutorialDialog.SchirmBlocked = 0;
		}
		Einstellungen.instance.SavePrefs(0, MusikLautstaerke);
		Einstellungen.instance.SavePrefs(1, TagTempo);
		Einstellungen.instance.SavePrefs(2, EffekteLautstaerke);
		// The language is switched only when the choice differs from the active one.
		if (SprachWahl != Sprache.Sprach_ID)
		{
			Sprache.instance.Sprache_Aendern(SprachWahl);
		}
		Einstellungen.instance.SavePrefs(3, Autosave);
		Einstellungen.instance.SavePrefs(5, DebugMode);
		// Each boolean is saved as 1 or 0, with value reset to 0 before every check.
		int value = 0;
		if (TSprachwahl)
		{
			value = 1;
		}
		Einstellungen.instance.SavePrefs(7, value);
		value = 0;
		if (TVollbild)
		{
			value = 1;
		}
		Einstellungen.instance.SavePrefs(8, value);
		value = 0;
		if (TMusik)
		{
			value = 1;
		}
		Einstellungen.instance.SavePrefs(9, value);
		value = 0;
		if (TEffekte)
		{
			value = 1;
		}
		Einstellungen.instance.SavePrefs(10, value);
		value = 0;
		if (TEigene)
		{
			value = 1;
		}
		Einstellungen.instance.SavePrefs(11, value);
		value = 0;
		if (TSpieltagsZeitung)
		{
			value = 1;
		}
		Einstellungen.instance.SavePrefs(14, value);
		value = 0;
		if (TTorShow)
		{
			value = 1;
		}
		Einstellungen.instance.SavePrefs(15, value);
		value = 0;
		if (TUntertitel)
		{
			value = 1;
		}
		Einstellungen.instance.SavePrefs(16, value);
		value = 0;
		if (TSimArt)
		{
			value = 1;
		}
		Einstellungen.instance.SavePrefs(17, value);
		value = 0;
		if (TUserData)
		{
			value = 1;
		}
		Einstellungen.instance.SavePrefs(18, value);
		Einstellungen.instance.SavePrefs(19, TickerSpeed);
		Einstellungen.instance.SavePrefs(20, TTutorial);
		Einstellungen.instance.SavePrefs(21, TAnleitung);
		// Leaving fullscreen switches to a fixed 1280x720 window; entering fullscreen uses the
		// current resolution reported by Screen.currentResolution. The resolution-index change
		// below is applied after this.
		if (Screen.fullScreen && !TVollbild)
		{
			Screen.SetResolution(1280, 720, false);
		}
		else if (!Screen.fullScreen && TVollbild)
		{
			Screen.SetResolution(Screen.currentResolution.width, Screen.currentResolution.height, true);
		}
		// A changed resolution index is stored and applied through changeResolution, and
		// StartSchirm is resized to the new screen size.
		if (Aufloesung != Einstellungen.instance.Aufloesung)
		{
			Einstellungen.instance.SavePrefs(6, Aufloesung);
			Einstellungen.instance.Aufloesung = Aufloesung;
			Einstellungen.instance.changeResolution();
			StartSchirm.GetInstance().SetPos(0, 0, Screen.width, Screen.height);
		}
		// Maps the mail field's index to days once more, so the saved value matches the widget at
		// the moment of closing.
		switch (selectfelder[5].Paint())
		{
		case 0:
			mailVerwahrDauer = 7;
			break;
		case 1:
			mailVerwahrDauer = 14;
			break;
		case 2:
			mailVerwahrDauer = 30;
			break;
		case 3:
			mailVerwahrDauer = 90;
			break;
		}
		if (mailVerwahrDauer != Einstellungen.instance.mailVerwahrDauer)
		{
			Einstellungen.instance.SavePrefs(13, mailVerwahrDauer);
			Einstellungen.instance.mailVerwahrDauer = mailVerwahrDauer;
		}
		if (Qualitaet != Einstellungen.instance.Qualitaet)
		{
			Einstellungen.instance.SavePrefs(4, Qualitaet);
			Einstellungen.instance.Qualitaet = Qualitaet;
			Einstellungen.instance.changeQuality();
		}
		// After everything is written, the music player refreshes its settings and all preferences
		// are reloaded from storage.
		MusicPlayer.instance.refreshSettings();
		Einstellungen.instance.LoadPrefs();
	}

	/// <summary>
	/// 1 saves the settings, closes the popup and raises event 0; 2 opens the Userfiles/Music
	/// folder one level above the application's data path. Other values do nothing.
	/// </summary>
	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
		case 1:
			Auwerten();
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			EventManager.CallEvent(0);
			break;
		case 2:
			ShowExplorer(Application.dataPath + "/../Userfiles/Music/");
			break;
		}
	}

	/// <summary>
	/// Called once, when GetInstance creates the instance, so RePaint is subscribed only a single
	/// time.
	/// </summary>
	public void CheckInEvents()
	{
		EventManager.RePaint += new EventManager.RePaintDel(RePaint);
	}

	/// <summary>
	/// Removing a newly created delegate works because delegates compare equal when they point to
	/// the same method.
	/// </summary>
	private void CheckOutEvents()
	{
		EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
	}

	/// <summary>
	/// Only makes sure the instance exists and turns its popup extras off again.
	/// </summary>
	public static void RePaint()
	{
		GetInstance();
	}

	/// <summary>
	/// Reads welt/Layout/EinstellungenDialog.csv one level above the data folder and replaces the
	/// shared Positions array for every user of this class.
	/// </summary>
	public static void LoadPositons()
	{
		Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/EinstellungenDialog.csv");
	}
}
