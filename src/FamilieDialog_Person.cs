/*
 * Builds and draws a pop-up panel about the current player's private life: four stat pages
 * (happiness, partner happiness, fame, health), a lifestyle slider, and columns of positive and
 * negative influence fields. GetInstance keeps one shared instance. The first call constructs it,
 * subscribes to EventManager.RePaint and runs SetSchirm, which loads the player through Aufruf,
 * lays out labels, the page buttons and fourteen Wirkungsfeld slots, fills the active page and
 * sets the texts. Paint runs every frame: it turns a page-button click into a page index and
 * rebuilds the screen when the page changes. It also writes slider moves back into the player's
 * Lebenshaltung and refills the stat page.
 */
using UnityEngine;

public class FamilieDialog_Person : PopDialog
{
	/// <summary>
	/// Shared instance handed out by GetInstance; Nullstellen clears it so the next GetInstance
	/// call builds a fresh one.
	/// </summary>
	private static FamilieDialog_Person instance;

	public Label BoxU;

	/// <summary>
	/// Passed to PaintMainScreen on every Paint; nothing in this class assigns it.
	/// </summary>
	public int ButtonSelektiert;

	private SlotSlider LebenshaltungsSlider;

	private Label LebenshaltungsInfo;

	private Label LebenshaltungsKosten;

	/// <summary>
	/// Player whose data is shown. It is only refreshed in Aufruf, so it stays the player captured
	/// at the last SetSchirm.
	/// </summary>
	private Nutzer pNutzer;

	private Label wohnungsLabel;

	private Label wohnungsUeberschriftLabel;

	private Label wertUeberschriftLabel;

	private Label positivWirkungUeberschriftLabel;

	private Label negativWirkungUeberschriftLabel;

	private Label lebenshaltungUeberschriftLabel;

	private Button_Menue bMenu;

	/// <summary>
	/// Fourteen slots once SetSchirm has run. Slots 0-1 show the two lifestyle effects written by
	/// SetLebenshaltungsText. Slots 2-7 form the positive column and slots 8-13 the negative column
	/// of the active stat page.
	/// </summary>
	public System.Collections.Generic.List<Wirkungsfeld> WFeld = new System.Collections.Generic.List<Wirkungsfeld>();

	/// <summary>
	/// Active stat page: 0 happiness, 1 partner happiness, 2 fame, 3 health. Used by
	/// prepareStatseite and Paint.
	/// </summary>
	private int page;

	/// <summary>
	/// Fill value for the bar, written through a ref argument by the happiness and health lookups.
	/// The fame page leaves it unchanged.
	/// </summary>
	private int balkenProzent;

	private Label prozentLabel;

	private Label LinkeUeber;

	/// <summary>
	/// Resets the page to happiness and drops the shared instance. The old object keeps its RePaint
	/// subscription, because nothing here unsubscribes it.
	/// </summary>
	public void Nullstellen()
	{
		page = 0;
		instance = null;
	}

	/// <summary>
	/// Returns the shared dialog. On first use it registers the repaint handler and builds the
	/// whole layout; on later calls it only refreshes texts. In both cases it switches off
	/// portrait, HUD, continue button, club, quick menu, icon menu and logo.
	/// </summary>
	public static FamilieDialog_Person GetInstance()
	{
		if (instance == null)
		{
			instance = new FamilieDialog_Person();
			instance.CheckInEvents();
			instance.SetSchirm();
		}
		else
		{
			// Relies on SetSchirm having run at creation, because SetTexte dereferences labels,
			// bMenu and pNutzer without creating them.
			instance.SetTexte();
		}
		// These flags are set again on every call, so any change made to them elsewhere is
		// overwritten whenever the dialog is fetched.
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
	/// Each widget is created only when null and then repositioned and restyled every time, so
	/// calling this again (as Paint does on a page change) reuses the same objects.
	/// </summary>
	public override void SetSchirm()
	{
		// Aufruf must come first: it sets pNutzer and the slider, which everything below reads. On
		// the very first run its SetTexte call only creates BoxU and returns early, because the
		// other labels do not exist yet.
		Aufruf();
		if (BoxU == null)
		{
			BoxU = new Label();
		}
		// Layout rectangles come from the shared FamilieDialog.Positions table; every index used
		// in this class must exist in that table.
		BoxU.m_Pos = FamilieDialog.Positions[4];
		BoxU.m_Alligment = TextAnchor.MiddleCenter;
		BoxU.m_Farbe = Enums.Farbe.schwarz;
		BoxU.m_Fontgr = 24;
		if (LebenshaltungsInfo == null)
		{
			LebenshaltungsInfo = new Label();
		}
		LebenshaltungsInfo.m_Fontgr = 20;
		LebenshaltungsInfo.m_Farbe = Enums.Farbe.schwarz;
		LebenshaltungsInfo.m_Pos = FamilieDialog.Positions[10];
		LebenshaltungsInfo.m_Alligment = TextAnchor.MiddleLeft;
		if (LebenshaltungsKosten == null)
		{
			LebenshaltungsKosten = new Label();
		}
		LebenshaltungsKosten.m_Fontgr = 20;
		LebenshaltungsKosten.m_Farbe = Enums.Farbe.schwarz;
		LebenshaltungsKosten.m_Pos = FamilieDialog.Positions[14];
		LebenshaltungsKosten.m_Alligment = TextAnchor.MiddleLeft;
		// The Count checks grow the list one slot at a time. Each check expects the slots before
		// it to exist already, so the blocks must stay in this index order.
		if (WFeld.Count <= 0)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[0].m_Pos = FamilieDialog.Positions[11];
		WFeld[0].m_Typ = 1;
		if (WFeld.Count <= 1)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[1].m_Pos = FamilieDialog.Positions[12];
		WFeld[1].m_Typ = 1;
		if (bMenu == null)
		{
			// The menu is constructed for four buttons; SetTexte shrinks it to three or grows it
			// back to four, depending on marital status.
			bMenu = new Button_Menue(4, false);
		}
		bMenu.m_Startpos = FamilieDialog.Positions[117];
		bMenu.m_Fontgr = 18;
		bMenu.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		// The button spacing equals the width of the start rectangle, so the buttons sit edge to
		// edge in a horizontal row.
		bMenu.m_Abstand = (int)FamilieDialog.Positions[117].width;
		bMenu.m_ButtonTyp = 27;
		// Called after all settings are assigned, so the buttons are built with the position, font
		// and type set above.
		bMenu.StartB();
		if (WFeld.Count <= 2)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[2].m_Pos = FamilieDialog.Positions[13];
		WFeld[2].m_Typ = 1;
		if (WFeld.Count <= 3)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[3].m_Pos = FamilieDialog.Positions[106];
		WFeld[3].m_Typ = 1;
		if (WFeld.Count <= 4)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[4].m_Pos = FamilieDialog.Positions[107];
		WFeld[4].m_Typ = 1;
		if (WFeld.Count <= 5)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[5].m_Pos = FamilieDialog.Positions[108];
		WFeld[5].m_Typ = 1;
		if (WFeld.Count <= 6)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[6].m_Pos = FamilieDialog.Positions[109];
		WFeld[6].m_Typ = 1;
		if (WFeld.Count <= 7)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[7].m_Pos = FamilieDialog.Positions[110];
		WFeld[7].m_Typ = 1;
		if (WFeld.Count <= 8)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[8].m_Pos = FamilieDialog.Positions[111];
		WFeld[8].m_Typ = 1;
		if (WFeld.Count <= 9)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[9].m_Pos = FamilieDialog.Positions[112];
		WFeld[9].m_Typ = 1;
		if (WFeld.Count <= 10)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[10].m_Pos = FamilieDialog.Positions[113];
		WFeld[10].m_Typ = 1;
		if (WFeld.Count <= 11)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[11].m_Pos = FamilieDialog.Positions[114];
		WFeld[11].m_Typ = 1;
		if (WFeld.Count <= 12)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[12].m_Pos = FamilieDialog.Positions[115];
		WFeld[12].m_Typ = 1;
		if (WFeld.Count <= 13)
		{
			WFeld.Add(new Wirkungsfeld());
		}
		WFeld[13].m_Pos = FamilieDialog.Positions[118];
		WFeld[13].m_Typ = 1;
		if (wohnungsLabel == null)
		{
			wohnungsLabel = new Label();
		}
		wohnungsLabel.m_Fontgr = 20;
		wohnungsLabel.m_Farbe = Enums.Farbe.schwarz;
		// This label and the heading label below share position 101 and differ only in alignment.
		// The heading is drawn left-aligned and the value right-aligned on the same line.
		wohnungsLabel.m_Pos = FamilieDialog.Positions[101];
		wohnungsLabel.m_Alligment = TextAnchor.UpperRight;
		if (wohnungsUeberschriftLabel == null)
		{
			wohnungsUeberschriftLabel = new Label();
		}
		wohnungsUeberschriftLabel.m_Fontgr = 20;
		wohnungsUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		wohnungsUeberschriftLabel.m_Pos = FamilieDialog.Positions[101];
		wohnungsUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
		if (wertUeberschriftLabel == null)
		{
			wertUeberschriftLabel = new Label();
		}
		wertUeberschriftLabel.m_Fontgr = 20;
		wertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		wertUeberschriftLabel.m_Pos = FamilieDialog.Positions[102];
		wertUeberschriftLabel.m_Alligment = TextAnchor.UpperRight;
		if (negativWirkungUeberschriftLabel == null)
		{
			negativWirkungUeberschriftLabel = new Label();
		}
		negativWirkungUeberschriftLabel.m_Fontgr = 20;
		negativWirkungUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		negativWirkungUeberschriftLabel.m_Pos = FamilieDialog.Positions[104];
		negativWirkungUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
		if (positivWirkungUeberschriftLabel == null)
		{
			positivWirkungUeberschriftLabel = new Label();
		}
		positivWirkungUeberschriftLabel.m_Fontgr = 20;
		positivWirkungUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		positivWirkungUeberschriftLabel.m_Pos = FamilieDialog.Positions[105];
		positivWirkungUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
		if (lebenshaltungUeberschriftLabel == null)
		{
			lebenshaltungUeberschriftLabel = new Label();
		}
		lebenshaltungUeberschriftLabel.m_Fontgr = 20;
		lebenshaltungUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		lebenshaltungUeberschriftLabel.m_Pos = FamilieDialog.Positions[116];
		lebenshaltungUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
		if (prozentLabel == null)
		{
			prozentLabel = new Label();
		}
		prozentLabel.m_Fontgr = 20;
		prozentLabel.m_Farbe = Enums.Farbe.schwarz;
		prozentLabel.m_Pos = FamilieDialog.Positions[124];
		prozentLabel.m_Alligment = TextAnchor.UpperLeft;
		if (LinkeUeber == null)
		{
			LinkeUeber = new Label();
		}
		LinkeUeber.m_Fontgr = 20;
		LinkeUeber.m_Farbe = Enums.Farbe.schwarz;
		LinkeUeber.m_Pos = FamilieDialog.Positions[132];
		LinkeUeber.m_Alligment = TextAnchor.UpperRight;
		// Fills slots 2-13 for the current page before the texts are set.
		prepareStatseite();
		// Second SetTexte call. On the first build this is the one that actually fills the texts,
		// since every label now exists.
		SetTexte();
	}

	/// <summary>
	/// Hides all twelve column slots (2 to 13) and then lets the page builder re-enable only the
	/// ones it uses. Without the reset, entries from the previous page or state would stay visible.
	/// A page value outside 0-3 leaves both columns empty.
	/// </summary>
	private void prepareStatseite()
	{
		for (int i = 0; i < 12; i++)
		{
			WFeld[2 + i].visible = false;
		}
		switch (page)
		{
		case 0:
			prepareGlueckSeite();
			break;
		case 1:
			preparePartnerGlueckSeite();
			break;
		case 2:
			prepareFameSeite();
			break;
		case 3:
			prepareGesundheitsSeite();
			break;
		}
	}

	/// <summary>
	/// Happiness page: turns each private-life setting, the home, the car and property into one
	/// entry in the positive or negative column.
	/// </summary>
	private void prepareGlueckSeite()
	{
		// anzahlNegativ counts the entries in the negative column (from slot 8), anzahlPositiv the entries in the
		// positive column (from slot 2). Each visible entry takes the next free slot.
		int anzahlNegativ = 0;
		int anzahlPositiv = 0;
		wertUeberschriftLabel.m_Text = Sprache.Text2(10);
		// GetGlueckslevel returns the label text and sets balkenProzent by reference, so the
		// number appended on the next line is the value just computed. For example, a returned
		// text plus a bar value of 60 gives the text followed by " 60".
		prozentLabel.m_Text = Nutzer_H.GetGlueckslevel(pNutzer, ref balkenProzent, fuerPartner: false);
		prozentLabel.m_Text += " " + balkenProzent;
		LinkeUeber.m_Text = Sprache.Text(1710);
		// Settings 0 and 1 go to the negative column (0 stronger), 2 and 3 to the positive one.
		// Any other value adds no entry.
		switch (pNutzer.privatLeben.MeTime)
		{
		case 0:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.vielschlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1543);
			anzahlNegativ++;
			break;
		case 1:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1543);
			anzahlNegativ++;
			break;
		case 2:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1543);
			anzahlPositiv++;
			break;
		case 3:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1543);
			anzahlPositiv++;
			break;
		}
		switch (pNutzer.privatLeben.PartyMode)
		{
		case 0:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.vielschlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1542);
			anzahlNegativ++;
			break;
		case 1:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1542);
			anzahlNegativ++;
			break;
		case 2:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1542);
			anzahlPositiv++;
			break;
		case 3:
			// For PartyMode, Ernaehrung and Lebenshaltung, level 3 shows sehrvielbesser, whereas
			// MeTime level 3 above shows only vielbesser.
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.sehrvielbesser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1542);
			anzahlPositiv++;
			break;
		}
		switch (pNutzer.privatLeben.Ernaehrung)
		{
		case 0:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.vielschlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1540);
			anzahlNegativ++;
			break;
		case 1:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1540);
			anzahlNegativ++;
			break;
		case 2:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1540);
			anzahlPositiv++;
			break;
		case 3:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.sehrvielbesser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1540);
			anzahlPositiv++;
			break;
		}
		switch (pNutzer.privatLeben.Lebenshaltung)
		{
		case 0:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.vielschlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1030);
			anzahlNegativ++;
			break;
		case 1:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1030);
			anzahlNegativ++;
			break;
		case 2:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1030);
			anzahlPositiv++;
			break;
		case 3:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.sehrvielbesser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1030);
			anzahlPositiv++;
			break;
		}
		// Home happiness from -3 to 3 maps onto three strengths in each direction. Zero or any
		// value outside that range adds nothing.
		int wohnungsGlueck = pNutzer.nutzereigentum.getWohnungsGlueck(pNutzer);
		switch (wohnungsGlueck)
		{
		case -3:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.sehrvielschlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
			anzahlNegativ++;
			break;
		case -2:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.vielschlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
			anzahlNegativ++;
			break;
		case -1:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
			anzahlNegativ++;
			break;
		case 1:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
			anzahlPositiv++;
			break;
		case 2:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
			anzahlPositiv++;
			break;
		case 3:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.sehrvielbesser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
			anzahlPositiv++;
			break;
		}
		// Shared thresholds for car and property: below 0 gives a single "schlechter" entry, 0
		// gives nothing, 1-6 besser, 7-14 vielbesser and 15 or more sehrvielbesser. Example:
		// autoGlueck 9 is at least 7 and below 15, so the entry is vielbesser.
		int schwelleBesser = 1;
		int schwelleVielbesser = 7;
		int schwelleSehrvielbesser = 15;
		int autoGlueck = pNutzer.getAutoGlueck();
		if (autoGlueck < 0)
		{
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1709);
			anzahlNegativ++;
		}
		else if (autoGlueck >= schwelleBesser)
		{
			if (autoGlueck < schwelleVielbesser)
			{
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1709);
				anzahlPositiv++;
			}
			else if (autoGlueck < schwelleSehrvielbesser)
			{
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1709);
				anzahlPositiv++;
			}
			else
			{
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.sehrvielbesser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1709);
				anzahlPositiv++;
			}
		}
		// Unlike the entries before it, property is only added while its column holds fewer than
		// six entries, so it never writes past the six slots of that column.
		int eigentumGlueck = pNutzer.getEigentumGlueck();
		if (eigentumGlueck < 0 && anzahlNegativ < 6)
		{
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(679) + " ";
			anzahlNegativ++;
		}
		else if (eigentumGlueck >= schwelleBesser && anzahlPositiv < 6)
		{
			if (eigentumGlueck < schwelleVielbesser)
			{
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(679) + " ";
				anzahlPositiv++;
			}
			else if (eigentumGlueck < schwelleSehrvielbesser)
			{
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(679) + " ";
				anzahlPositiv++;
			}
			else
			{
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.sehrvielbesser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(679) + " ";
				anzahlPositiv++;
			}
		}
	}

	/// <summary>
	/// Partner page. The influence columns are filled only for a married player; otherwise the
	/// header shows a fixed text and both columns stay hidden from prepareStatseite.
	/// </summary>
	private void preparePartnerGlueckSeite()
	{
		if (pNutzer.privatLeben.LP_verheiratet != 0)
		{
			// The value header shows the partner's name instead of a fixed text.
			wertUeberschriftLabel.m_Text = pNutzer.privatLeben.LP_Name;
			int anzahlNegativ = 0;
			int anzahlPositiv = 0;
			// Uses the same home happiness as the player's own page, with the same -3 to 3
			// mapping, but the property value comes from getEigentumPartnerGlueck.
			int wohnungsGlueck = pNutzer.nutzereigentum.getWohnungsGlueck(pNutzer);
			switch (wohnungsGlueck)
			{
			case -3:
				WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.sehrvielschlechter;
				WFeld[8 + anzahlNegativ].visible = true;
				WFeld[8 + anzahlNegativ].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
				anzahlNegativ++;
				break;
			case -2:
				WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.vielschlechter;
				WFeld[8 + anzahlNegativ].visible = true;
				WFeld[8 + anzahlNegativ].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
				anzahlNegativ++;
				break;
			case -1:
				WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
				WFeld[8 + anzahlNegativ].visible = true;
				WFeld[8 + anzahlNegativ].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
				anzahlNegativ++;
				break;
			case 1:
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
				anzahlPositiv++;
				break;
			case 2:
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
				anzahlPositiv++;
				break;
			case 3:
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.sehrvielbesser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
				anzahlPositiv++;
				break;
			}
			int schwelleBesser = 1;
			int schwelleVielbesser = 7;
			int schwelleSehrvielbesser = 15;
			// Same thresholds as the player's page (1, 7, 15), without the six-entry guard.
			int eigentumPartnerGlueck = pNutzer.getEigentumPartnerGlueck();
			if (eigentumPartnerGlueck < 0)
			{
				WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
				WFeld[8 + anzahlNegativ].visible = true;
				WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(679) + " ";
				anzahlNegativ++;
			}
			else if (eigentumPartnerGlueck >= schwelleBesser)
			{
				if (eigentumPartnerGlueck < schwelleVielbesser)
				{
					WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
					WFeld[2 + anzahlPositiv].visible = true;
					WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(679) + " ";
					anzahlPositiv++;
				}
				else if (eigentumPartnerGlueck < schwelleSehrvielbesser)
				{
					WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
					WFeld[2 + anzahlPositiv].visible = true;
					WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(679) + " ";
					anzahlPositiv++;
				}
				else
				{
					WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.sehrvielbesser;
					WFeld[2 + anzahlPositiv].visible = true;
					WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(679) + " ";
					anzahlPositiv++;
				}
			}
		}
		else
		{
			wertUeberschriftLabel.m_Text = Sprache.Text(1711);
		}
		// Runs for married and unmarried players alike, so the bar and percentage are computed
		// with fuerPartner set either way.
		prozentLabel.m_Text = Nutzer_H.GetGlueckslevel(pNutzer, ref balkenProzent, fuerPartner: true);
		prozentLabel.m_Text += " " + balkenProzent;
	}

	/// <summary>
	/// Fame page: shows the raw fame value as text, with no bar, and lists home and car fame as
	/// influences.
	/// </summary>
	private void prepareFameSeite()
	{
		wertUeberschriftLabel.m_Text = Sprache.Text(204);
		// balkenProzent is not updated here; Paint draws no bar on this page, so the stale value
		// is never shown.
		prozentLabel.m_Text = Sprache.Text(204) + ": " + pNutzer.m_Fame;
		int anzahlNegativ = 0;
		int anzahlPositiv = 0;
		// Fame thresholds are higher than the happiness ones: below 0 gives schlechter, 0-3
		// nothing, 4-9 besser, 10-14 vielbesser and 15 or more sehrvielbesser. Example:
		// wohnungsFame 12 gives vielbesser.
		int wohnungsFame = pNutzer.nutzereigentum.getWohnungsFame(pNutzer);
		if (wohnungsFame < 0)
		{
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
			anzahlNegativ++;
		}
		else if (wohnungsFame >= 4)
		{
			if (wohnungsFame < 10)
			{
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
				anzahlPositiv++;
			}
			else if (wohnungsFame < 15)
			{
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
				anzahlPositiv++;
			}
			else
			{
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.sehrvielbesser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = pNutzer.nutzereigentum.getWohnungsBezeichnung(pNutzer);
				anzahlPositiv++;
			}
		}
		// Car fame uses the same 4, 10 and 15 thresholds as the home above.
		int autoFame = pNutzer.getAutoFame();
		if (autoFame < 0)
		{
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1709);
			anzahlNegativ++;
		}
		else if (autoFame >= 4)
		{
			if (autoFame < 10)
			{
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1709);
				anzahlPositiv++;
			}
			else if (autoFame < 15)
			{
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1709);
				anzahlPositiv++;
			}
			else
			{
				WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.sehrvielbesser;
				WFeld[2 + anzahlPositiv].visible = true;
				WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1709);
				anzahlPositiv++;
			}
		}
	}

	/// <summary>
	/// Health page. Several settings are read in the opposite direction to the happiness page: low
	/// PartyMode, Ernaehrung, Schmerzmittel and Krankheitsverhalten values count as positive here.
	/// </summary>
	private void prepareGesundheitsSeite()
	{
		wertUeberschriftLabel.m_Text = Sprache.Text(467);
		int anzahlNegativ = 0;
		int anzahlPositiv = 0;
		// GetGesunheitStatus supplies the label text and sets balkenProzent by reference; unlike
		// the happiness page, no number is appended.
		prozentLabel.m_Text = Spieler_H.GetGesunheitStatus(pNutzer.m_NutzerSpieler, ref balkenProzent);
		// Values 0 and 1 go to the positive column, 2 and 3 to the negative one, with 3 being the
		// strongest.
		switch (pNutzer.privatLeben.Krankheitsverhalten)
		{
		case 0:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1544);
			anzahlPositiv++;
			break;
		case 1:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1544);
			anzahlPositiv++;
			break;
		case 2:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.vielschlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1544);
			anzahlNegativ++;
			break;
		case 3:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.sehrvielschlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1544);
			anzahlNegativ++;
			break;
		}
		switch (pNutzer.privatLeben.MeTime)
		{
		case 0:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.vielschlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1543);
			anzahlNegativ++;
			break;
		case 1:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1543);
			anzahlNegativ++;
			break;
		case 2:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1543);
			anzahlPositiv++;
			break;
		case 3:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1543);
			anzahlPositiv++;
			break;
		}
		// The reverse of the happiness page: PartyMode 0 is vielbesser here but vielschlechter
		// there.
		switch (pNutzer.privatLeben.PartyMode)
		{
		case 0:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1542);
			anzahlPositiv++;
			break;
		case 1:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1542);
			anzahlPositiv++;
			break;
		case 2:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1542);
			anzahlNegativ++;
			break;
		case 3:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.vielschlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1542);
			anzahlNegativ++;
			break;
		}
		// Three of the four levels count as positive, with strength falling from 0 to 2; only
		// level 3 is negative.
		switch (pNutzer.privatLeben.Ernaehrung)
		{
		case 0:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.sehrvielbesser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1540);
			anzahlPositiv++;
			break;
		case 1:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1540);
			anzahlPositiv++;
			break;
		case 2:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1540);
			anzahlPositiv++;
			break;
		case 3:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.vielschlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1540);
			anzahlNegativ++;
			break;
		}
		// At most five entries are added per column on this page, so the six slots per column are
		// never exceeded.
		switch (pNutzer.privatLeben.Schmerzmittel)
		{
		case 0:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.vielbesser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1541);
			anzahlPositiv++;
			break;
		case 1:
			WFeld[2 + anzahlPositiv].Welche = Enums.Tendenz.besser;
			WFeld[2 + anzahlPositiv].visible = true;
			WFeld[2 + anzahlPositiv].TLabel.m_Text = Sprache.Text(1541);
			anzahlPositiv++;
			break;
		case 2:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.schlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1541);
			anzahlNegativ++;
			break;
		case 3:
			WFeld[8 + anzahlNegativ].Welche = Enums.Tendenz.vielschlechter;
			WFeld[8 + anzahlNegativ].visible = true;
			WFeld[8 + anzahlNegativ].TLabel.m_Text = Sprache.Text(1541);
			anzahlNegativ++;
			break;
		}
	}

	/// <summary>
	/// Writes the static texts and rebuilds the page menu to match marital status. The early return
	/// handles the first build, where the other labels do not exist yet.
	/// </summary>
	private void SetTexte()
	{
		if (BoxU == null)
		{
			BoxU = new Label();
			return;
		}
		BoxU.m_Text = Sprache.Text(754);
		lebenshaltungUeberschriftLabel.m_Text = Sprache.Text(1030);
		// When married, the menu has four buttons and the partner page sits at index 1. When
		// unmarried, it has three buttons, and Paint remaps indices 1 and 2 onto pages 2 and 3.
		if (pNutzer.privatLeben.LP_verheiratet != 0)
		{
			// StartB runs only when the button count actually changes, so repeated calls keep the
			// existing buttons.
			if (bMenu.m_AnzahlButtons == 3)
			{
				bMenu.m_AnzahlButtons = 4;
				bMenu.StartB();
			}
			bMenu.button[0].m_Text = Sprache.Text2(10);
			bMenu.button[1].m_Text = Sprache.Text(1119);
			bMenu.button[2].m_Text = Sprache.Text(204);
			bMenu.button[3].m_Text = Sprache.Text(467);
		}
		else
		{
			if (bMenu.m_AnzahlButtons == 4)
			{
				bMenu.m_AnzahlButtons = 3;
				bMenu.StartB();
			}
			bMenu.button[0].m_Text = Sprache.Text2(10);
			bMenu.button[1].m_Text = Sprache.Text(204);
			bMenu.button[2].m_Text = Sprache.Text(467);
		}
		// The same call gives the value text (false) or the heading text (true) for the two labels
		// that share a position.
		wohnungsLabel.m_Text = pNutzer.nutzereigentum.getWohnungsString(pNutzer, ueberschrift: false);
		wohnungsUeberschriftLabel.m_Text = pNutzer.nutzereigentum.getWohnungsString(pNutzer, ueberschrift: true);
		negativWirkungUeberschriftLabel.m_Text = Sprache.Text(1712);
		positivWirkungUeberschriftLabel.m_Text = Sprache.Text(1713);
	}

	/// <summary>
	/// Draws the dialog every frame and handles page switching and slider changes in the same pass;
	/// it always returns false.
	/// </summary>
	public override bool Paint()
	{
		// Backgrounds come first so the labels, bar and fields drawn below appear on top.
		GUI.DrawTexture(FamilieDialog.Positions[131], GUI_Token_Elemente.instance.BackgroundsFamilie[6]);
		GUI.DrawTexture(FamilieDialog.Positions[134], GUI_Token_Elemente.instance.BackgroundsFamilie[2]);
		BoxU.m_Pos = FamilieDialog.Positions[4];
		BoxU.Paint();
		// bMenu.Paint returns the index of the clicked button, or -1 when nothing was clicked, as
		// the check below expects.
		int geklickteSeite = bMenu.Paint();
		// An unmarried player has no partner button. Example: clicking the second of three buttons
		// returns 1, which becomes page 2 (fame); the third returns 2, which becomes page 3
		// (health).
		if (pNutzer.privatLeben.LP_verheiratet == 0)
		{
			switch (geklickteSeite)
			{
			case 1:
				geklickteSeite = 2;
				break;
			case 2:
				geklickteSeite = 3;
				break;
			}
		}
		// Clicking the page already shown does nothing. A new page reruns the full SetSchirm,
		// which also reloads the player and resyncs the slider.
		if (geklickteSeite != -1 && geklickteSeite != page)
		{
			page = geklickteSeite;
			SetSchirm();
		}
		// The bar is drawn only on the happiness, partner and health pages, each of which sets
		// balkenProzent.
		switch (page)
		{
		case 0:
		case 1:
		case 3:
			GBalken.PaintNBalken(FamilieDialog.Positions[103], balkenProzent, 5);
			prozentLabel.Paint();
			break;
		case 2:
			prozentLabel.Paint();
			break;
		}
		PaintMainScreen(ButtonSelektiert);
		wohnungsLabel.Paint();
		wohnungsUeberschriftLabel.Paint();
		wertUeberschriftLabel.Paint();
		negativWirkungUeberschriftLabel.Paint();
		positivWirkungUeberschriftLabel.Paint();
		lebenshaltungUeberschriftLabel.Paint();
		// The slider is painted before its value is read below, so a drag made in this frame is
		// picked up straight away.
		LebenshaltungsSlider.Paint();
		// Refreshes slots 0-1 and the cost text every frame from the stored Lebenshaltung.
		SetLebenshaltungsText(pNutzer);
		LebenshaltungsInfo.Paint();
		LebenshaltungsKosten.Paint();
		// A moved slider is stored as a byte in the player's data, and the stat page is rebuilt
		// because the happiness page lists Lebenshaltung as an influence. The slots 0-1 drawn
		// below still show the previous level until the next frame.
		if (LebenshaltungsSlider.Leiste.m_Wert != pNutzer.privatLeben.Lebenshaltung)
		{
			pNutzer.privatLeben.Lebenshaltung = (byte)LebenshaltungsSlider.Leiste.m_Wert;
			prepareStatseite();
		}
		// Slots are drawn in index order, after all labels.
		for (int i = 0; i < WFeld.Count; i++)
		{
			WFeld[i].Paint();
		}
		return false;
	}

	/// <summary>
	/// Each of the four lifestyle levels sets the info text and two opposite effects: the lower the
	/// level, the worse slot 0 and the better slot 1, and the reverse at the higher levels. Level 2
	/// shows besser on both.
	/// </summary>
	private void SetLebenshaltungsText(Nutzer pNutzer)
	{
		// A value outside 0-3 leaves the info text and both slots as they were last set.
		switch (pNutzer.privatLeben.Lebenshaltung)
		{
		case 0:
			LebenshaltungsInfo.m_Text = Sprache.Text(1714);
			WFeld[0].Welche = Enums.Tendenz.vielschlechter;
			WFeld[0].TLabel.m_Text = Sprache.Text(186);
			WFeld[1].Welche = Enums.Tendenz.sehrvielbesser;
			WFeld[1].TLabel.m_Text = Sprache.Text(224);
			WFeld[0].visible = true;
			WFeld[1].visible = true;
			break;
		case 1:
			LebenshaltungsInfo.m_Text = Sprache.Text(260);
			WFeld[0].Welche = Enums.Tendenz.schlechter;
			WFeld[0].TLabel.m_Text = Sprache.Text(186);
			WFeld[1].Welche = Enums.Tendenz.vielbesser;
			WFeld[1].TLabel.m_Text = Sprache.Text(224);
			WFeld[0].visible = true;
			WFeld[1].visible = true;
			break;
		case 2:
			LebenshaltungsInfo.m_Text = Sprache.Text(1715);
			WFeld[0].Welche = Enums.Tendenz.besser;
			WFeld[0].TLabel.m_Text = Sprache.Text(186);
			WFeld[1].Welche = Enums.Tendenz.besser;
			WFeld[1].TLabel.m_Text = Sprache.Text(224);
			WFeld[0].visible = true;
			WFeld[1].visible = true;
			break;
		case 3:
			LebenshaltungsInfo.m_Text = Sprache.Text(1716);
			WFeld[0].Welche = Enums.Tendenz.sehrvielbesser;
			WFeld[0].TLabel.m_Text = Sprache.Text(186);
			WFeld[1].Welche = Enums.Tendenz.vielschlechter;
			WFeld[1].TLabel.m_Text = Sprache.Text(224);
			WFeld[0].visible = true;
			WFeld[1].visible = true;
			break;
		}
		// The monthly cost is formatted by HF.FormatGTZ with the extra arguments 0 and false, and
		// the euro sign is appended.
		LebenshaltungsKosten.m_Text = HF.FormatGTZ(pNutzer.privatLeben.m_LebensstilMonatskosten, 0, false) + " €";
	}

	public void PaintMainScreen(int welcher)
	{
	}

	/// <summary>
	/// Click id 8 closes the dialog by setting the current pop-up screen to none; every other id is
	/// ignored.
	/// </summary>
	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
		case 8:
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			break;
		}
	}

	/// <summary>
	/// Called once from GetInstance when the instance is created.
	/// </summary>
	public void CheckInEvents()
	{
		EventManager.RePaint += RePaint;
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}

	public static void RePaint()
	{
	}

	/// <summary>
	/// Loads the current player and syncs the slider and texts. It runs at the start of every
	/// SetSchirm, so a page change also picks up a switch of player.
	/// </summary>
	public void Aufruf()
	{
		pNutzer = Game.getcurrentPlayer();
		InitSlider();
		SetTexte();
	}

	/// <summary>
	/// The slider is created only once, while its position and value are set again on every call.
	/// </summary>
	private void InitSlider()
	{
		if (LebenshaltungsSlider == null)
		{
			LebenshaltungsSlider = new SlotSlider();
			LebenshaltungsSlider.lab[0].m_Text = "";
			LebenshaltungsSlider.m_Typ = 2;
		}
		LebenshaltungsSlider.SetPos(FamilieDialog.Positions[9], false);
		// Setting the slider to the stored value keeps the comparison in Paint from seeing a
		// change that did not come from the user.
		LebenshaltungsSlider.SetWert(pNutzer.privatLeben.Lebenshaltung);
	}
}
