/*
 * Runs the main IMGUI layer of the game. It keeps one static instance, reads a table of screen
 * rectangles from a CSV layout file, and places the HUD labels, buttons and vertical navigation
 * menu on those rectangles. Each OnGUI pass works out the main-screen input block from the two
 * pop-up slots, then paints whichever full-screen painter is current; static Paint helpers draw
 * the HUD pieces and turn clicks into numbered KlickEvent calls. KlickEvent dispatches every
 * click: it opens pop-ups through ShowPopUp, toggles fullscreen, loads scenes or moves to the next
 * player. Awake must set the instance and Start must create the labels and load positions before
 * SetSchirm or any painting runs.
 */
using System;
using UnityEngine;

public class Main_Grafik : MonoBehaviour
{
	/// <summary>
	/// When set, Start skips StartDarstellung and OnGUI skips the screen painters, but the HUD
	/// objects are still created and the positions are still loaded.
	/// </summary>
	public bool Testmode;

	/// <summary>
	/// Set in Awake. Most static helpers reach the HUD through this field, so they fail with a null
	/// reference until an instance has woken.
	/// </summary>
	public static Main_Grafik instance;

	/// <summary>
	/// After changeSchirm, at most one of these five painter fields is non-null, because
	/// resetOldSchirme clears each one that does not match currentSpielSchirm.
	/// </summary>
	private Grafik_Start grafik_Start;

	private Grafik_Spielwoche grafik_Spielwoche;

	private Grafik_Buero grafik_Buero;

	private Grafik_Kabine grafik_Kabine;

	private Grafik_Spiel grafik_Spiel;

	/// <summary>
	/// Chooses which painter OnGUI draws and which instance getCurrentInstance builds.
	/// </summary>
	public Main_Grafik.SpielSchirme currentSpielSchirm;

	/// <summary>
	/// Any value other than Keiner, here or in currentPop2Schirm, makes OnGUI set
	/// BlockMainScreenInput and skip the frame-rate label.
	/// </summary>
	public Main_Grafik.PopSchirme currentPopSchirm;

	/// <summary>
	/// A second pop-up slot. In ShowPopUp only the Spielerinfo case sets it, so player info can be
	/// open while another dialog holds the first slot.
	/// </summary>
	public Main_Grafik.PopSchirme currentPop2Schirm;

	public VerhandlungSchirm verhandlungsSchirm;

	public BetragSchirm betragSchirm;

	public NeustartDialog neustartSchirm;

	public SpeicherDialog speicherDialog;

	public LoeschenDialog loeschenDialog;

	public UeberschreibenDialog ueberschreibenDialog;

	public BeendenDialog beendenSchirm;

	public KalenderDialog kalenderDialog;

	public PopDialog AllgemeinPopSchirm;

	public SpeicherAnzeigeDialog speicherAnzeigeDialog;

	public OptionenDialog optionenDialog;

	public iPadDialog iPadDialog;

	public PCDialog pcDialog;

	public LaptopDialog laptopDialog;

	public NationalDialog nationalDialog;

	public EinstellungenDialog einstellungenDialog;

	public AufstellungsDialog aufstellungsDialog;

	public TaktikboardSchirm taktikboardDialog;

	public MannschaftsratSchirm mannschaftsratDialog;

	public UrlaubsDialog urlaubsDialog;

	public ZeitungDialog zeitungDialog;

	public VideoDialog videoDialog;

	public HinweisDialog HinweisDialog;

	public TransferDialog TransferDialog;

	public VereinDialog vereinDialog;

	public FamilieDialog familieDialog;

	public GesundheitDialog gesundheitDialog;

	public SpielerinfoDialog spielerinfoDialog;

	public ErfolgeDialog erfolgeDialog;

	public TorschauDialog torschauDialog;

	public VorspielDialog vorspielDialog;

	public SpielAktionDialog spieleventDialog;

	/// <summary>
	/// Logo index read from PlayerPrefs. It is -1 when the key is missing, which makes PaintLogo
	/// draw nothing; values of 2 or more are folded back to 0 when painted.
	/// </summary>
	public static int SpracheNr;

	public UnitTest unitTest;

	/// <summary>
	/// Every OnGUI pass rewrites this from the two pop-up slots. A value set elsewhere therefore
	/// lasts only until the next pass, unless a pop-up slot is set as well.
	/// </summary>
	public static bool BlockMainScreenInput;

	/// <summary>
	/// KlickEvent checks this together with BlockMainScreenInput; either flag drops the click
	/// unless the office exception applies.
	/// </summary>
	public static bool BlockObjekteMenue;

	/// <summary>
	/// While Loading, OnGUI skips the demo pop-up check and PaintQuickMenue hides the tournament
	/// menu.
	/// </summary>
	public static Main_Grafik.Grafik_Status Status;

	/// <summary>
	/// Start replaces these HUD labels with fresh objects, so values set in the inspector are lost;
	/// SetSchirm then gives them positions and styles.
	/// </summary>
	public Label LSpielername;

	public Label LVereinsname;

	public Label LKonto;

	public Label LStaerke;

	public Label LAlter;

	public Label LScore;

	public Label LSpieltag;

	public Label LDatum;

	public Label LRestzeit;

	public KlickLabel KLMenue;

	public KlickLabel KLWeiter;

	public Label FrameLabel;

	/// <summary>
	/// Toggled by OpenCloseMenue. Outside tournaments, PaintQuickMenue draws the side menu only
	/// while this is true.
	/// </summary>
	public static bool MenueOpen;

	public static bool showFrameRate;

	/// <summary>
	/// Time of the last accepted menu toggle, used for the 0.3 second debounce in OpenCloseMenue.
	/// </summary>
	private static float KlickTime;

	/// <summary>
	/// Vertical navigation menu, created once in SetQuickMenue. The click on its button index i is
	/// passed on as KlickEvent(4 + i).
	/// </summary>
	public Button_Menue NaviVerti;

	public SideMenue sideMenue;

	public Button BSpielerwechsel;

	/// <summary>
	/// Kept when assigned in the inspector; Start creates one only if the field is null.
	/// </summary>
	public IconButton HelpButon;

	public Label BEnde;

	/// <summary>
	/// Unity overloads == for UnityEngine.Object, so a destroyed instance compares equal to null,
	/// and callers get null instead of a dead component.
	/// </summary>
	public static Main_Grafik GetInstance()
	{
		if (Main_Grafik.instance == null)
		{
			return null;
		}
		return Main_Grafik.instance;
	}

	/// <summary>
	/// Awake runs before any Start, so other components can use the static instance in their own
	/// Start. If several copies exist, the last one to wake wins.
	/// </summary>
	private void Awake()
	{
		Main_Grafik.instance = this;
	}

	/// <summary>
	/// Resets both pop-up slots and the menu flag, then shows the start screen. After that it loads
	/// the layout and builds the HUD objects. SetSchirm and the Paint helpers rely on these objects
	/// existing.
	/// </summary>
	private void Start()
	{
		this.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
		this.currentPop2Schirm = Main_Grafik.PopSchirme.Keiner;
		this.currentSpielSchirm = Main_Grafik.SpielSchirme.Grafik_Start;
		Main_Grafik.MenueOpen = false;
		if (!this.Testmode)
		{
			this.StartDarstellung();
		}
		// Runs after StartDarstellung, so the start screen is built before the layout table is
		// read.
		Main_Grafik.LoadPositons();
		Main_Grafik.instance.LSpielername = new Label();
		Main_Grafik.instance.LVereinsname = new Label();
		Main_Grafik.instance.LKonto = new Label();
		Main_Grafik.instance.LStaerke = new Label();
		Main_Grafik.instance.LAlter = new Label();
		Main_Grafik.instance.LScore = new Label();
		Main_Grafik.instance.LSpieltag = new Label();
		Main_Grafik.instance.LDatum = new Label();
		Main_Grafik.instance.LRestzeit = new Label();
		Main_Grafik.instance.KLMenue = new KlickLabel();
		Main_Grafik.instance.KLWeiter = new KlickLabel();
		Main_Grafik.instance.FrameLabel = new Label();
		// The three slots come from the IconButtons field initializer; the array itself is not
		// resized here.
		Main_Grafik.instance.IconButtons[0] = new IconButton();
		Main_Grafik.instance.IconButtons[1] = new IconButton();
		Main_Grafik.instance.IconButtons[2] = new IconButton();
		Main_Grafik.instance.sideMenue = new SideMenue();
		Main_Grafik.instance.BSpielerwechsel = new Button();
		if (Main_Grafik.instance.HelpButon == null)
		{
			Main_Grafik.instance.HelpButon = new IconButton();
		}
		// The layout must contain at least 27 rectangles for this index. Across the class, the
		// indexes reach 29, so Main.csv needs at least 30 rows or painting throws IndexOutOfRange.
		Main_Grafik.instance.HelpButon.m_Pos = Main_Grafik.instance.Positions[26];
		Main_Grafik.instance.HelpButon.m_Typ = 8;
		Main_Grafik.instance.HelpButon.m_KlickIntervall = 0.5f;
		Main_Grafik.instance.BEnde = new Label();
	}

	/// <summary>
	/// Static, but it writes into the instance, so it needs Awake to have run. Besides reading
	/// Main.csv it asks several dialogs to load their own layouts, and it fills the SMS messages.
	/// </summary>
	public static void LoadPositons()
	{
		// The path climbs one level above the data folder into welt/Layout, so the file sits
		// beside the build's data directory rather than inside it.
		Main_Grafik.instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Main.csv");
		TransferDialog.LoadPositons();
		LaptopDialog.GetInstance().LoadPositons();
		iPadDialog.LoadPositons();
		ErfolgeDialog.LoadPositons();
		TaktikboardSchirm.LoadPositons();
		SpielerinfoDialog.LoadPositons();
		TutorialDialog.LoadPositons();
		AnleitungsDialog.LoadPositons();
		HandyManager.instance.FillSMSNachrichten();
		EreignisPopup.LoadPositons();
	}

	/// <summary>
	/// Reads the logo index from the PlayerPrefs key "0" and switches to the start screen, which
	/// builds the Grafik_Start painter through changeSchirm.
	/// </summary>
	public void StartDarstellung()
	{
		Main_Grafik.SpracheNr = PlayerPrefs.GetInt("0", -1);
		this.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Start);
	}

	/// <summary>
	/// Gives each HUD element its rectangle, alignment, colour and font size from the layout table.
	/// It then builds the navigation menu and fills all texts. It must run after Start has created
	/// the objects and loaded Positions, and it needs a current player, because SetQuickMenue and
	/// SetTexte read Game.nutzer.
	/// </summary>
	public void SetSchirm()
	{
		Main_Grafik.instance.LSpielername.m_Pos = Main_Grafik.instance.Positions[3];
		Main_Grafik.instance.LSpielername.m_Alligment = TextAnchor.MiddleLeft;
		Main_Grafik.instance.LSpielername.m_Farbe = Enums.Farbe.schwarz;
		Main_Grafik.instance.LSpielername.m_Fontgr = 18;
		Main_Grafik.instance.LVereinsname.m_Pos = Main_Grafik.instance.Positions[4];
		Main_Grafik.instance.LVereinsname.m_Alligment = TextAnchor.MiddleCenter;
		Main_Grafik.instance.LVereinsname.m_Farbe = Enums.Farbe.schwarz;
		Main_Grafik.instance.LVereinsname.m_Fontgr = 18;
		Main_Grafik.instance.LKonto.m_Pos = Main_Grafik.instance.Positions[5];
		Main_Grafik.instance.LKonto.m_Alligment = TextAnchor.MiddleRight;
		Main_Grafik.instance.LKonto.m_Farbe = Enums.Farbe.schwarz;
		Main_Grafik.instance.LKonto.m_Fontgr = 18;
		Main_Grafik.instance.LStaerke.m_Pos = Main_Grafik.instance.Positions[6];
		Main_Grafik.instance.LStaerke.m_Alligment = TextAnchor.MiddleLeft;
		Main_Grafik.instance.LStaerke.m_Farbe = Enums.Farbe.schwarz;
		Main_Grafik.instance.LStaerke.m_Fontgr = 18;
		Main_Grafik.instance.LAlter.m_Pos = Main_Grafik.instance.Positions[7];
		Main_Grafik.instance.LAlter.m_Alligment = TextAnchor.MiddleLeft;
		Main_Grafik.instance.LAlter.m_Farbe = Enums.Farbe.schwarz;
		Main_Grafik.instance.LAlter.m_Fontgr = 18;
		Main_Grafik.instance.LScore.m_Pos = Main_Grafik.instance.Positions[8];
		Main_Grafik.instance.LScore.m_Alligment = TextAnchor.MiddleLeft;
		Main_Grafik.instance.LScore.m_Farbe = Enums.Farbe.schwarz;
		Main_Grafik.instance.LScore.m_Fontgr = 18;
		Main_Grafik.instance.LSpieltag.m_Pos = Main_Grafik.instance.Positions[9];
		Main_Grafik.instance.LSpieltag.m_Alligment = TextAnchor.MiddleLeft;
		Main_Grafik.instance.LSpieltag.m_Farbe = Enums.Farbe.schwarz;
		Main_Grafik.instance.LSpieltag.m_Fontgr = 18;
		Main_Grafik.instance.LDatum.m_Pos = Main_Grafik.instance.Positions[17];
		Main_Grafik.instance.LDatum.m_Alligment = TextAnchor.MiddleLeft;
		Main_Grafik.instance.LDatum.m_Farbe = Enums.Farbe.schwarz;
		Main_Grafik.instance.LDatum.m_Fontgr = 18;
		Main_Grafik.instance.LRestzeit.m_Pos = Main_Grafik.instance.Positions[20];
		Main_Grafik.instance.LRestzeit.m_Alligment = TextAnchor.MiddleLeft;
		Main_Grafik.instance.LRestzeit.m_Farbe = Enums.Farbe.schwarz;
		Main_Grafik.instance.LRestzeit.m_Fontgr = 18;
		Main_Grafik.instance.KLMenue.m_Pos = Main_Grafik.instance.Positions[10];
		Main_Grafik.instance.KLMenue.m_Farbe = Enums.Farbe.schwarz;
		Main_Grafik.instance.KLMenue.m_HoverFarbe = Enums.Farbe.dunkelgrau;
		Main_Grafik.instance.KLMenue.Hintergrund = null;
		Main_Grafik.instance.KLMenue.m_Fontgr = 22;
		Main_Grafik.instance.KLMenue.m_KlickIntervall = 0.3f;
		Main_Grafik.instance.KLWeiter.m_Pos = Main_Grafik.instance.Positions[12];
		Main_Grafik.instance.KLWeiter.m_Farbe = Enums.Farbe.schwarz;
		Main_Grafik.instance.KLWeiter.m_HoverFarbe = Enums.Farbe.rot;
		Main_Grafik.instance.KLWeiter.m_Alligment = TextAnchor.MiddleRight;
		Main_Grafik.instance.KLWeiter.m_Fontgr = 26;
		Main_Grafik.instance.KLWeiter.Hintergrund = null;
		Main_Grafik.instance.KLWeiter.m_KlickIntervall = 0.5f;
		Main_Grafik.instance.IconButtons[0].m_Pos = Main_Grafik.instance.Positions[13];
		Main_Grafik.instance.IconButtons[0].m_Typ = 3;
		Main_Grafik.instance.IconButtons[0].m_KlickIntervall = 1f;
		Main_Grafik.instance.IconButtons[1].m_Pos = Main_Grafik.instance.Positions[14];
		Main_Grafik.instance.IconButtons[1].m_Typ = 4;
		Main_Grafik.instance.IconButtons[1].m_KlickIntervall = 1f;
		Main_Grafik.instance.IconButtons[2].m_Pos = Main_Grafik.instance.Positions[15];
		Main_Grafik.instance.IconButtons[2].m_Typ = 5;
		Main_Grafik.instance.IconButtons[2].m_KlickIntervall = 1f;
		// The guard keeps a button that already exists, so repeated calls only restyle it.
		if (this.BSpielerwechsel == null)
		{
			this.BSpielerwechsel = new Button();
		}
		this.BSpielerwechsel.m_Ebene = 0;
		this.BSpielerwechsel.m_Typ = 58;
		this.BSpielerwechsel.m_Pos = Main_Grafik.instance.Positions[21];
		this.BSpielerwechsel.m_Fontgr = 16;
		this.BSpielerwechsel.m_Text = Sprache.Text(1107);
		Main_Grafik.instance.BEnde.m_Pos = Main_Grafik.instance.Positions[28];
		Main_Grafik.instance.BEnde.m_Alligment = TextAnchor.MiddleCenter;
		Main_Grafik.instance.BEnde.m_Farbe = Enums.Farbe.schwarz;
		Main_Grafik.instance.BEnde.m_Fontgr = 20;
		// The menu must be built first, because setNaviTexte, called inside SetTexte, writes into
		// NaviVerti.button.
		this.SetQuickMenue();
		Main_Grafik.instance.SetTexte();
	}

	/// <summary>
	/// The menu length depends on the current player: 12 buttons when the newspaper is shown and a
	/// last match exists, 11 when only one of the two holds, and 10 when neither does.
	/// Game.currentPlayer is 1-based, hence the - 1 index.
	/// </summary>
	private void SetQuickMenue()
	{
		Nutzer currentPlayer = Game.getcurrentPlayer();
		// The Button_Menue is constructed only on the first call; later calls change
		// m_AnzahlButtons but keep the object and the count it was constructed with.
		if (Main_Grafik.instance.NaviVerti == null)
		{
			if (Game.nutzer[Game.currentPlayer - 1].nutzerZeitung.ZeitungZeigen())
			{
				if (currentPlayer.m_letztesSpiel != null)
				{
					Main_Grafik.instance.NaviVerti = new Button_Menue(12, false);
				}
				else
				{
					Main_Grafik.instance.NaviVerti = new Button_Menue(11, false);
				}
			}
			else if (currentPlayer.m_letztesSpiel != null)
			{
				Main_Grafik.instance.NaviVerti = new Button_Menue(11, false);
			}
			else
			{
				Main_Grafik.instance.NaviVerti = new Button_Menue(10, false);
			}
			Main_Grafik.instance.NaviVerti.m_ButtonTyp = 58;
			Main_Grafik.instance.NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		}
		// The count is recomputed on every call, so switching to a player with a different
		// newspaper or match state shortens or lengthens the visible menu.
		if (Game.nutzer[Game.currentPlayer - 1].nutzerZeitung.ZeitungZeigen())
		{
			if (currentPlayer.m_letztesSpiel != null)
			{
				Main_Grafik.instance.NaviVerti.m_AnzahlButtons = 12;
			}
			else
			{
				Main_Grafik.instance.NaviVerti.m_AnzahlButtons = 11;
			}
		}
		else if (currentPlayer.m_letztesSpiel != null)
		{
			Main_Grafik.instance.NaviVerti.m_AnzahlButtons = 11;
		}
		else
		{
			Main_Grafik.instance.NaviVerti.m_AnzahlButtons = 10;
		}
		Main_Grafik.instance.NaviVerti.m_Startpos = Main_Grafik.instance.Positions[18];
		// Buttons are stacked one row height plus one pixel apart; a 40 pixel high start rectangle
		// gives a step of 41.
		Main_Grafik.instance.NaviVerti.m_Abstand = (int)Main_Grafik.instance.Positions[18].height;
		Main_Grafik.instance.NaviVerti.m_Abstand++;
		Main_Grafik.instance.NaviVerti.m_Fontgr = 18;
		// StartB is called after every layout field is set, so the buttons it prepares pick up the
		// new start position, spacing and font size.
		Main_Grafik.instance.NaviVerti.StartB();
		// Clamps a negative selection to the first button, so the menu always starts with a valid
		// selection.
		if (Main_Grafik.instance.NaviVerti.m_Sel < 0)
		{
			Main_Grafik.instance.NaviVerti.m_Sel = 0;
		}
		Main_Grafik.instance.NaviVerti.m_Selector = false;
	}

	private void SetTexte()
	{
		this.setStatischeTexte();
		this.setVariableTexte();
		this.setNaviTexte();
	}

	/// <summary>
	/// Labels the menu entries in index order and skips indexes at or beyond m_AnzahlButtons. The
	/// index decides the action: 0 to 11 become KlickEvent 4 to 15 (national team, calendar,
	/// tablet, goal wall, tactics board, team council, player info, PC, options, casino door, goal
	/// show, newspaper).
	/// </summary>
	private void setNaviTexte()
	{
		Main_Grafik.instance.NaviVerti.button[0].m_Text = Sprache.Text(496);
		Main_Grafik.instance.NaviVerti.button[0].m_Ebene = 1;
		if (Main_Grafik.instance.NaviVerti.m_AnzahlButtons > 1)
		{
			Main_Grafik.instance.NaviVerti.button[1].m_Text = Sprache.Text(440);
		}
		if (Main_Grafik.instance.NaviVerti.m_AnzahlButtons > 2)
		{
			Main_Grafik.instance.NaviVerti.button[2].m_Text = Sprache.Text(133) + "/" + Sprache.Text(681);
		}
		if (Main_Grafik.instance.NaviVerti.m_AnzahlButtons > 3)
		{
			Main_Grafik.instance.NaviVerti.button[3].m_Text = Sprache.Text(447);
		}
		if (Main_Grafik.instance.NaviVerti.m_AnzahlButtons > 4)
		{
			Main_Grafik.instance.NaviVerti.button[4].m_Text = Sprache.Text(464);
		}
		if (Main_Grafik.instance.NaviVerti.m_AnzahlButtons > 5)
		{
			Main_Grafik.instance.NaviVerti.button[5].m_Text = Sprache.Text(465);
		}
		if (Main_Grafik.instance.NaviVerti.m_AnzahlButtons > 6)
		{
			Main_Grafik.instance.NaviVerti.button[6].m_Text = Sprache.Text(466);
		}
		if (Main_Grafik.instance.NaviVerti.m_AnzahlButtons > 7)
		{
			Main_Grafik.instance.NaviVerti.button[7].m_Text = Sprache.Text(498);
			Main_Grafik.instance.NaviVerti.button[7].m_Ebene = 1;
		}
		if (Main_Grafik.instance.NaviVerti.m_AnzahlButtons > 8)
		{
			// When Sprache.Sprach_ID is 1, entries 8 and 9 are lower-cased; other languages keep
			// the text as stored.
			if (Sprache.Sprach_ID == 1)
			{
				Main_Grafik.instance.NaviVerti.button[8].m_Text = Sprache.Text(5).ToLower();
			}
			else
			{
				Main_Grafik.instance.NaviVerti.button[8].m_Text = Sprache.Text(5);
			}
		}
		if (Main_Grafik.instance.NaviVerti.m_AnzahlButtons > 9)
		{
			if (Sprache.Sprach_ID == 1)
			{
				Main_Grafik.instance.NaviVerti.button[9].m_Text = Sprache.Text(462).ToLower();
			}
			else
			{
				Main_Grafik.instance.NaviVerti.button[9].m_Text = Sprache.Text(462);
			}
		}
		if (Main_Grafik.instance.NaviVerti.m_AnzahlButtons > 10)
		{
			Main_Grafik.instance.NaviVerti.button[10].m_Text = Sprache.Text(497);
		}
		if (Main_Grafik.instance.NaviVerti.m_AnzahlButtons > 11)
		{
			Main_Grafik.instance.NaviVerti.button[11].m_Text = Sprache.Text(475);
		}
	}

	/// <summary>
	/// Fills the player name and the menu label, and refreshes the side menu for the current
	/// player.
	/// </summary>
	private void setStatischeTexte()
	{
		Main_Grafik.instance.LSpielername.m_Text = Game.nutzer[Game.currentPlayer - 1].GetNamen();
		Main_Grafik.instance.KLMenue.m_Text = Sprache.Text(24);
		Main_Grafik.instance.KLWeiter.m_Alligment = TextAnchor.MiddleRight;
		// In tournament mode the hover colour equals the normal colour, so the menu label gives no
		// hover feedback there.
		if (!Game.IstTurnier())
		{
			Main_Grafik.instance.KLMenue.m_Farbe = Enums.Farbe.schwarz;
			Main_Grafik.instance.KLMenue.m_HoverFarbe = Enums.Farbe.dunkelgrau;
		}
		else
		{
			Main_Grafik.instance.KLMenue.m_Farbe = Enums.Farbe.schwarz;
			Main_Grafik.instance.KLMenue.m_HoverFarbe = Enums.Farbe.schwarz;
		}
		Main_Grafik.instance.sideMenue.UpdateMenue(Game.getcurrentPlayer());
	}

	/// <summary>
	/// Rebuilt on every PaintHUDText pass, so the values track the game state each frame. With no
	/// league, or a matchday below 1, the matchday label falls back to text 25; matchday 7 gives
	/// text 58 followed by ": 7".
	/// </summary>
	private void setVariableTexte()
	{
		if (Game.nutzer[Game.currentPlayer - 1].m_Spielliga == null)
		{
			Main_Grafik.instance.LSpieltag.m_Text = Sprache.Text(25);
		}
		else if (Game.nutzer[Game.currentPlayer - 1].m_Spielliga.m_aktSpieltag < 1)
		{
			Main_Grafik.instance.LSpieltag.m_Text = Sprache.Text(25);
		}
		else
		{
			Main_Grafik.instance.LSpieltag.m_Text = Sprache.Text(58) + ": " + Game.nutzer[Game.currentPlayer - 1].m_Spielliga.m_aktSpieltag.ToString();
		}
		Main_Grafik.instance.LVereinsname.m_Text = Game.nutzer[Game.currentPlayer - 1].m_SpielVerein.GetNamen();
		Main_Grafik.instance.LAlter.m_Text = Sprache.Text(26) + ": ";
		Main_Grafik.instance.LAlter.m_Text += Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.GetAlter().ToString();
		Main_Grafik.instance.LStaerke.m_Text = Sprache.Text(27) + ": ";
		Main_Grafik.instance.LStaerke.m_Text += Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.getStaerke().ToString();
		Main_Grafik.instance.LScore.m_Text = Sprache.Text(28) + ": ";
		Main_Grafik.instance.LScore.m_Text += Game.nutzer[Game.currentPlayer - 1].m_Score.ToString();
		Main_Grafik.instance.LKonto.m_Text = Game.nutzer[Game.currentPlayer - 1].GetKontoText();
		Main_Grafik.instance.LDatum.m_Text = Main.instance.GetSpielewelt().weltKalender.getaktTagGetDatumString();
		Main_Grafik.instance.LRestzeit.m_Text = Sprache.Text(420) + ": " + Game.getcurrentPlayer().m_Zeitbudget.ToString();
		// The career-end banner reads KarriereEnde: 1 shows the age, 2 shows the health value, and
		// any other value clears the banner.
		if (Game.getcurrentPlayer().KarriereEnde == 1)
		{
			Main_Grafik.instance.BEnde.m_Text = Sprache.Text(2011) + ": " + Game.getcurrentPlayer().m_NutzerSpieler.GetAlter().ToString() + " " + Sprache.Text(385);
			return;
		}
		if (Game.getcurrentPlayer().KarriereEnde == 2)
		{
			Main_Grafik.instance.BEnde.m_Text = Sprache.Text(2012) + ": " + Game.getcurrentPlayer().GetGesundheit().ToString();
			return;
		}
		Main_Grafik.instance.BEnde.m_Text = "";
	}

	/// <summary>
	/// Chooses the continue label from the scene. The label follows the branches of
	/// WeiterButtonKlick: text 499 before a match in the dressing room, text 19 at the award
	/// ceremony and in the match engine outside a matchday (or without a GameStarter), and text 31
	/// everywhere else.
	/// </summary>
	private void SetVariableButtonTexte()
	{
		if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Umkleide)
		{
			if (Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel)
			{
				Main_Grafik.instance.KLWeiter.m_Text = Sprache.Text(499);
				return;
			}
			Main_Grafik.instance.KLWeiter.m_Text = Sprache.Text(31);
			return;
		}
		else if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Preisverleihung)
		{
			Main_Grafik.instance.KLWeiter.m_Text = Sprache.Text(19);
			return;
		}
		else
		{
			if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Spielengine)
			{
				if (GameStarter.instance == null)
				{
					Main_Grafik.instance.KLWeiter.m_Text = Sprache.Text(19);
					return;
				}
				if (LevelControll.ImSpieltagEngine)
				{
					Main_Grafik.instance.KLWeiter.m_Text = Sprache.Text(31);
					return;
				}
				Main_Grafik.instance.KLWeiter.m_Text = Sprache.Text(19);
				return;
			}
			else
			{
				Main_Grafik.instance.KLWeiter.m_Text = Sprache.Text(31);
				return;
			}
		}
	}

	/// <summary>
	/// Fetches the singleton for the requested dialog, runs its preparation step, and records it in
	/// a pop-up slot; that slot then blocks main-screen input on the next OnGUI pass. Values
	/// without a case leave the state unchanged.
	/// </summary>
	public void ShowPopUp(Main_Grafik.PopSchirme welcher)
	{
		switch (welcher)
		{
		case Main_Grafik.PopSchirme.Allgemein:
			this.AllgemeinPopSchirm = PopDialog.GetMainInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.Allgemein;
			return;
		case Main_Grafik.PopSchirme.Verhandlungen:
			this.verhandlungsSchirm = VerhandlungSchirm.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.Verhandlungen;
			return;
		case Main_Grafik.PopSchirme.Betrag:
			this.betragSchirm = BetragSchirm.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.Betrag;
			return;
		case Main_Grafik.PopSchirme.Neustart:
			this.neustartSchirm = NeustartDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.Neustart;
			return;
		case Main_Grafik.PopSchirme.DateiLoeschen:
			this.loeschenDialog = LoeschenDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.DateiLoeschen;
			return;
		case Main_Grafik.PopSchirme.DateiUeberschreiben:
			this.ueberschreibenDialog = UeberschreibenDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.DateiUeberschreiben;
			return;
		case Main_Grafik.PopSchirme.Beenden:
			this.beendenSchirm = BeendenDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.Beenden;
			return;
		case Main_Grafik.PopSchirme.KalenderDialog:
			this.kalenderDialog = KalenderDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.KalenderDialog;
			return;
		case Main_Grafik.PopSchirme.SpeicherAnzeige:
			this.speicherAnzeigeDialog = SpeicherAnzeigeDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.SpeicherAnzeige;
			return;
		case Main_Grafik.PopSchirme.OptionenDialog:
			this.optionenDialog = OptionenDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.OptionenDialog;
			return;
		case Main_Grafik.PopSchirme.EinstellungenDialog:
			this.einstellungenDialog = EinstellungenDialog.GetInstance();
			// FillValues runs before the slot is set, so the settings dialog first appears with
			// the current values.
			this.einstellungenDialog.FillValues();
			this.currentPopSchirm = Main_Grafik.PopSchirme.EinstellungenDialog;
			return;
		case Main_Grafik.PopSchirme.iPadDialog:
			this.iPadDialog = global::iPadDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.iPadDialog;
			return;
		case Main_Grafik.PopSchirme.PCDialog:
			// Reset first, so the dialog shown is the one built anew (the reset clears the instance).
			PCDialog.GetInstance().Nullstellen();
			this.pcDialog = PCDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.PCDialog;
			return;
		case Main_Grafik.PopSchirme.LaptopDialog:
			this.laptopDialog = global::LaptopDialog.GetInstance();
			this.laptopDialog.Nullstellen();
			this.currentPopSchirm = Main_Grafik.PopSchirme.LaptopDialog;
			return;
		case Main_Grafik.PopSchirme.NationalDialog:
			this.nationalDialog = NationalDialog.GetInstance();
			this.nationalDialog.Nullstellen();
			this.currentPopSchirm = Main_Grafik.PopSchirme.NationalDialog;
			return;
		case Main_Grafik.PopSchirme.AufstellungsDialog:
			this.aufstellungsDialog = AufstellungsDialog.GetInstance();
			// Prepares the line-up with arguments false and 0; the club dialog below uses 0 → 1
			// instead, as 1.
			this.aufstellungsDialog.PrepareAufstellung(false, 0);
			this.currentPopSchirm = Main_Grafik.PopSchirme.AufstellungsDialog;
			return;
		case Main_Grafik.PopSchirme.TaktikboardDialog:
			this.taktikboardDialog = TaktikboardSchirm.GetInstance();
			this.taktikboardDialog.PrepareTaktikboard();
			this.currentPopSchirm = Main_Grafik.PopSchirme.TaktikboardDialog;
			return;
		case Main_Grafik.PopSchirme.MannschaftsratDialog:
			this.mannschaftsratDialog = MannschaftsratSchirm.GetInstance();
			this.mannschaftsratDialog.m_ratModus = MannschaftsratSchirm.mannschaftsratmodus.popup;
			this.mannschaftsratDialog.PrepareMannschaftsrat(false);
			this.currentPopSchirm = Main_Grafik.PopSchirme.MannschaftsratDialog;
			return;
		case Main_Grafik.PopSchirme.UrlaubsDialog:
			this.urlaubsDialog = UrlaubsDialog.GetInstance();
			this.urlaubsDialog.PrepareKarte();
			this.currentPopSchirm = Main_Grafik.PopSchirme.UrlaubsDialog;
			return;
		case Main_Grafik.PopSchirme.SaisonZeitung:
			// The instance is fetched first and reset afterwards, and the same call order is used
			// for all three newspaper kinds.
			this.zeitungDialog = ZeitungDialog.GetInstance(Enums.ZeitungMenue.SaisonendeZeitung);
			ZeitungDialog.ResetInstance(Enums.ZeitungMenue.SaisonendeZeitung);
			this.currentPopSchirm = Main_Grafik.PopSchirme.SaisonZeitung;
			return;
		case Main_Grafik.PopSchirme.SaisonAnfangZeitung:
			this.zeitungDialog = ZeitungDialog.GetInstance(Enums.ZeitungMenue.SaisonAnfang);
			ZeitungDialog.ResetInstance(Enums.ZeitungMenue.SaisonAnfang);
			this.currentPopSchirm = Main_Grafik.PopSchirme.SaisonZeitung;
			return;
		case Main_Grafik.PopSchirme.SpielZeitung:
			this.zeitungDialog = ZeitungDialog.GetInstance(Enums.ZeitungMenue.SpielZeitung);
			ZeitungDialog.ResetInstance(Enums.ZeitungMenue.SpielZeitung);
			this.currentPopSchirm = Main_Grafik.PopSchirme.SpielZeitung;
			return;
		case Main_Grafik.PopSchirme.Video:
			this.videoDialog = VideoDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.Video;
			return;
		// Neither fetches a dialog nor changes a pop-up slot, so input stays unblocked.
		case Main_Grafik.PopSchirme.VollbildBlock:
			return;
		case Main_Grafik.PopSchirme.HinweisDialog:
			this.HinweisDialog = global::HinweisDialog.GetMainInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.HinweisDialog;
			return;
		case Main_Grafik.PopSchirme.VereinDialog:
			// The line-up is prepared with mode 1 before the club dialog is fetched, so the dialog
			// opens on a line-up that is already set.
			AufstellungsDialog.GetInstance().PrepareAufstellung(false, 1);
			this.vereinDialog = VereinDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.VereinDialog;
			return;
		case Main_Grafik.PopSchirme.Speicherdialog:
			this.speicherDialog = SpeicherDialog.GetInstance();
			// The mode is set before SetTexte, so the texts match the menu mode.
			this.speicherDialog.m_Modus = SpeicherDialog.SpeicherDialogModus.menue;
			this.currentPopSchirm = Main_Grafik.PopSchirme.Speicherdialog;
			global::SpeicherDialog.GetInstance().SetTexte();
			return;
		case Main_Grafik.PopSchirme.Familie:
			this.familieDialog = FamilieDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.Familie;
			return;
		case Main_Grafik.PopSchirme.Gesundheit:
			this.gesundheitDialog = GesundheitDialog.GetInstance();
			this.gesundheitDialog.dLaufband.Aufruf();
			this.currentPopSchirm = Main_Grafik.PopSchirme.Gesundheit;
			return;
		case Main_Grafik.PopSchirme.Spielerinfo:
			this.spielerinfoDialog = SpielerinfoDialog.GetInstance();
			// Uses the second slot, so any dialog already in the first slot stays recorded.
			this.currentPop2Schirm = Main_Grafik.PopSchirme.Spielerinfo;
			return;
		case Main_Grafik.PopSchirme.Erfolge:
			this.erfolgeDialog = ErfolgeDialog.GetInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.Erfolge;
			return;
		case Main_Grafik.PopSchirme.FamiliePopup:
			this.AllgemeinPopSchirm = PopDialog.GetMainInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.FamiliePopup;
			return;
		case Main_Grafik.PopSchirme.Torschau:
			this.torschauDialog = TorschauDialog.GetInstance();
			// Selects the match tab before Aufruf, so the goal show opens on that tab.
			this.torschauDialog.ButtonSelektiert = Enums.Torschaumenu.Spiel;
			this.torschauDialog.Aufruf(null);
			this.currentPopSchirm = Main_Grafik.PopSchirme.Torschau;
			return;
		case Main_Grafik.PopSchirme.Vorspiel:
			this.vorspielDialog = VorspielDialog.GetInstance();
			this.vorspielDialog.ButtonSelektiert = Enums.Vorspielmenu.Spiel;
			this.vorspielDialog.Aufruf();
			this.currentPopSchirm = Main_Grafik.PopSchirme.Vorspiel;
			return;
		case Main_Grafik.PopSchirme.Spielevent:
			this.spieleventDialog = SpielAktionDialog.GetMainInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.Spielevent;
			return;
		case Main_Grafik.PopSchirme.TransferDialog:
			this.TransferDialog = global::TransferDialog.GetMainInstance();
			this.currentPopSchirm = Main_Grafik.PopSchirme.TransferDialog;
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// Paint returns true on a click. The first icon opens the quit dialog (event 2); the second
	/// and third icons both send event 3, the fullscreen toggle.
	/// </summary>
	public static void PaintIconMenue()
	{
		if (Main_Grafik.instance.IconButtons[0].Paint())
		{
			Main_Grafik.KlickEvent(2);
		}
		if (Main_Grafik.instance.IconButtons[1].Paint())
		{
			Main_Grafik.KlickEvent(3);
		}
		if (Main_Grafik.instance.IconButtons[2].Paint())
		{
			Main_Grafik.KlickEvent(3);
		}
	}

	/// <summary>
	/// Draws the first Ailton texture at layout rectangle 16.
	/// </summary>
	public static void PaintAilton()
	{
		GUI.DrawTexture(Main_Grafik.instance.Positions[16], GUI_Token.instance.Ailton[1]);
	}

	/// <summary>
	/// Folds an out-of-range index of 2 or more back to 0; for example, 3 becomes 0 and the logo is
	/// drawn in variant 0. A negative index draws nothing.
	/// </summary>
	public static void PaintLogo()
	{
		Rect rect = Main_Grafik.instance.Positions[0];
		if (Main_Grafik.SpracheNr >= 2)
		{
			Main_Grafik.SpracheNr = 0;
		}
		if (Main_Grafik.SpracheNr < 0)
		{
			return;
		}
		// Demo builds draw the demo logo at rectangle 24 instead of the normal logo at rectangle
		// 0.
		if (Game.istDemo)
		{
			if (Main_Grafik.SpracheNr == 0 || Main_Grafik.SpracheNr == 1)
			{
				GUI.DrawTexture(Main_Grafik.instance.Positions[24], GUI_Token.instance.LogoDEMO[Main_Grafik.SpracheNr]);
				return;
			}
		}
		else
		{
			GUI.DrawTexture(rect, GUI_Token.instance.Logo[Main_Grafik.SpracheNr]);
		}
	}

	/// <summary>
	/// Draws a blank background first, then the player photo on top. The rectangle is converted
	/// through HF.MakeRelativRect, unlike most other HUD rectangles.
	/// </summary>
	public static void PaintPortrait()
	{
		Nutzer nutzer = Game.getNutzer();
		Rect rect = Main_Grafik.instance.Positions[1];
		rect = HF.MakeRelativRect(rect);
		GUI.DrawTexture(rect, GUI_Token.instance.m_Blank[4]);
		// A photo id outside the list leaves only the blank; with 20 portraits loaded, id 20 draws
		// no photo.
		if (GUI_Token.instance.Potraits.Count > nutzer.m_Foto_ID)
		{
			GUI.DrawTexture(rect, GUI_Token.instance.Potraits[(int)nutzer.m_Foto_ID]);
		}
	}

	/// <summary>
	/// A click on the player-change button sends event 20, which moves to the next player.
	/// </summary>
	public static void PaintWechselButton()
	{
		GUI.DrawTexture(Main_Grafik.instance.Positions[22], GUI_Token.instance.HUDMultiVerl);
		if (Main_Grafik.instance.BSpielerwechsel.Paint())
		{
			Main_Grafik.KlickEvent(20);
		}
	}

	/// <summary>
	/// Outside tournaments the side menu appears only while MenueOpen is true. In a tournament the
	/// vertical menu is always painted at rectangle 23, unless input is blocked, a video is
	/// running, or a load is in progress.
	/// </summary>
	public static void PaintQuickMenue()
	{
		if (!Main_Grafik.MenueOpen && !Game.IstTurnier())
		{
			return;
		}
		Rect pos = Main_Grafik.instance.Positions[11];
		if (Game.IstTurnier())
		{
			pos = Main_Grafik.instance.Positions[23];
			if (Main_Grafik.BlockMainScreenInput || Torschau.videoRunning || Main_Grafik.Status == Main_Grafik.Grafik_Status.Loading || LoadClass.imFuellen)
			{
				return;
			}
			Main_Grafik.instance.PaintTurnierMenu(pos);
			return;
		}
		else
		{
			Main_Grafik.instance.sideMenue.PaintSideMenu();
		}
	}

	/// <summary>
	/// Draws the menu background, then the buttons; Paint returns the clicked index or a negative
	/// value. After a handled click, SetSchirm rebuilds the HUD, because the action may have
	/// changed the state shown.
	/// </summary>
	public void PaintTurnierMenu(Rect Pos)
	{
		if (Game.IstTurnier())
		{
			GUI.DrawTexture(Pos, GUI_Token.instance.HDLevel1[3]);
		}
		else
		{
			GUI.DrawTexture(Pos, GUI_Token.instance.HDLevel1[1]);
		}
		int klick = Main_Grafik.instance.NaviVerti.Paint();
		if (klick >= 0)
		{
			// Tutorial states 0 and 3 let every entry through. State 1 blocks all entries.
			if (TutorialDialog.SchirmBlocked == 0 || TutorialDialog.SchirmBlocked == 3)
			{
				Main_Grafik.KlickEvent(4 + klick);
				this.SetSchirm();
			}
			// In tutorial state 2 only entries 3 (goal wall) and 8 (options) are accepted. Entry 3
			// also moves the tutorial on: SchirmBlocked becomes 1 and TTutorial becomes 2 before
			// event 7 runs.
			if (TutorialDialog.SchirmBlocked == 2 && (klick == 3 || klick == 8))
			{
				if (klick == 3)
				{
					TutorialDialog.SchirmBlocked = 1;
					Einstellungen.instance.TTutorial = 2;
				}
				Main_Grafik.KlickEvent(4 + klick);
				this.SetSchirm();
			}
		}
	}

	/// <summary>
	/// Toggles MenueOpen at most once per 0.3 seconds, so a held or double click does not flip it
	/// back at once. A click at 10.0 is accepted, but one at 10.2 is ignored because 10.2 &lt; 10.0
	/// + 0.3.
	/// </summary>
	public static void OpenCloseMenue()
	{
		float time = Time.time;
		if (time < Main_Grafik.KlickTime + 0.3f)
		{
			return;
		}
		Main_Grafik.KlickTime = time;
		if (!Main_Grafik.MenueOpen)
		{
			Main_Grafik.MenueOpen = true;
			return;
		}
		if (Main_Grafik.MenueOpen)
		{
			Main_Grafik.MenueOpen = false;
		}
	}

	/// <summary>
	/// Draws the full-screen HUD frame (the casino and the Ailton area get their own frame), then
	/// the top band coloured by the club's first shirt colour, or a fixed texture in tournaments.
	/// </summary>
	public static void PaintHUD()
	{
		Nutzer nutzer = Game.getNutzer();
		Rect screenRect = Rect.zero;
		screenRect.xMin = 0f;
		screenRect.xMax = (float)Screen.width;
		screenRect.yMax = (float)Screen.height;
		if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Casino && Grafik_Buero.currentBereich != Grafik_Buero.Schirme.Ailton)
		{
			GUI.DrawTexture(screenRect, GUI_Token.instance.HDLevel1[0]);
		}
		else
		{
			GUI.DrawTexture(screenRect, GUI_Token.instance.HDLevel1[4]);
		}
		Rect screenRect2 = Rect.zero;
		screenRect2.xMin = 0f;
		screenRect2.xMax = (float)Screen.width;
		// Integer arithmetic sizes the band at 596/2160 of the screen height, so a 1080 pixel
		// screen gives 596 * 1080 / 2160 = 298 pixels.
		screenRect2.yMax = screenRect2.yMin + (float)(596 * Screen.height / 2160);
		if (Game.IstTurnier())
		{
			GUI.DrawTexture(screenRect2, GUI_Token.instance.HDLevel2[26]);
			return;
		}
		// The shirt colour enum value indexes HDLevel2 directly, so each colour needs a matching
		// texture at that index.
		GUI.DrawTexture(screenRect2, GUI_Token.instance.HDLevel2[(int)nutzer.m_SpielVerein.m_Trikotfarbe[0]]);
	}

	/// <summary>
	/// Refreshes the variable texts before drawing, so the labels are rebuilt on every GUI pass.
	/// </summary>
	public static void PaintHUDText()
	{
		Main_Grafik.instance.setVariableTexte();
		Main_Grafik.instance.LSpielername.Paint();
		Main_Grafik.instance.LKonto.Paint();
		Main_Grafik.instance.LStaerke.Paint();
		Main_Grafik.instance.LAlter.Paint();
		Main_Grafik.instance.LScore.Paint();
		Main_Grafik.instance.LSpieltag.Paint();
		Main_Grafik.instance.LDatum.Paint();
		Main_Grafik.instance.LRestzeit.Paint();
		// A career-end banner sits on a blank backing at rectangle 29; its rectangle is reassigned
		// each time before painting.
		if (Game.getcurrentPlayer().KarriereEnde != 0)
		{
			Main_Grafik.instance.BEnde.m_Pos = Main_Grafik.instance.Positions[28];
			GUI.DrawTexture(Main_Grafik.instance.Positions[29], GUI_Token.instance.m_Blank[5]);
			Main_Grafik.instance.BEnde.Paint();
		}
		// The menu label is neither drawn nor clickable in the casino or the Ailton area; a click
		// on it sends event 0, the menu toggle.
		if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Casino && Grafik_Buero.currentBereich != Grafik_Buero.Schirme.Ailton && Main_Grafik.instance.KLMenue.Paint())
		{
			Main_Grafik.KlickEvent(0);
		}
	}

	/// <summary>
	/// Updates the continue label for the scene, then paints it.
	/// </summary>
	public static void PaintWeiterButtonText()
	{
		Main_Grafik.instance.SetVariableButtonTexte();
		// After a career end the button works only in the match engine. Paint runs before the
		// video check, so during a video the label is still drawn but its click is dropped.
		if ((Game.getcurrentPlayer().KarriereEnde == 0 || LevelControll.instance.CurrentScene == Enums.LevelScenes.Spielengine) && Main_Grafik.instance.KLWeiter.Paint() && Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.Video)
		{
			Main_Grafik.KlickEvent(1);
		}
	}

	/// <summary>
	/// Uses the same career-end guard as PaintWeiterButtonText. It draws a full-screen overlay and
	/// a corner button in the club's first shirt colour.
	/// </summary>
	public static void PaintWeiterButton()
	{
		if (Game.getcurrentPlayer().KarriereEnde != 0 && LevelControll.instance.CurrentScene != Enums.LevelScenes.Spielengine)
		{
			return;
		}
		Nutzer nutzer = Game.getNutzer();
		Rect screenRect = Rect.zero;
		screenRect.xMin = 0f;
		screenRect.xMax = (float)Screen.width;
		screenRect.yMax = (float)Screen.height;
		GUI.DrawTexture(screenRect, GUI_Token.instance.HDLevel1[2]);
		screenRect.xMax = (float)Screen.width;
		// The corner button is 202/3840 of the width and 141/2160 of the height, in integer
		// arithmetic; at 1920 x 1080 that is 101 x 70 pixels (152280 / 2160 truncates 70.5 to 70).
		screenRect.xMin = screenRect.xMax - (float)(202 * Screen.width / 3840);
		screenRect.yMax = (float)Screen.height;
		screenRect.yMin = screenRect.yMax - (float)(141 * Screen.height / 2160);
		GUI.DrawTexture(screenRect, GUI_Token.instance.HDButtonFarbe[(int)nutzer.m_SpielVerein.m_Trikotfarbe[0]]);
	}

	/// <summary>
	/// Chooses the next scene from the current one. Award ceremony, dressing room and match engine
	/// each have their own branch. Every other scene has the co-trainer set the line-up for the
	/// next opponent and then loads the dressing room.
	/// </summary>
	public static void WeiterButtonKlick()
	{
		switch (LevelControll.instance.CurrentScene)
		{
		case Enums.LevelScenes.Preisverleihung:
			LevelControll.instance.LadeSzene(Enums.LevelScenes.Buero, false);
			return;
		case Enums.LevelScenes.Umkleide:
			// In the pre-match substate, the matchday mode is stored both in PlayerPrefs and on a
			// live GameStarter before the match engine loads; otherwise the training ground loads.
			if (Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel)
			{
				PlayerPrefs.SetString("mode", "game_spieltag");
				if (GameStarter.instance != null)
				{
					GameStarter.instance.SceneMode = "game_spieltag";
				}
				LevelControll.instance.LadeSzene(Enums.LevelScenes.Spielengine, true);
				return;
			}
			LevelControll.instance.LadeSzene(Enums.LevelScenes.Trainigsplatz, false);
			return;
		case Enums.LevelScenes.Spielengine:
			// With a GameStarter, a career end of 1 goes to the office; a matchday engine run goes
			// to the training ground; otherwise the previous level is loaded, unless it is Nichts
			// or the engine itself, in which case the office loads.
			if (GameStarter.instance != null)
			{
				if (Game.getcurrentPlayer().KarriereEnde == 1)
				{
					LevelControll.instance.LadeSzene(Enums.LevelScenes.Buero, false);
					return;
				}
				if (GameStarter.instance.SceneMode == "game_spieltag" && LevelControll.ImSpieltagEngine)
				{
					LevelControll.instance.LadeSzene(Enums.LevelScenes.Trainigsplatz, false);
					return;
				}
				if (LevelControll.LastLevel != Enums.LevelScenes.Nichts && LevelControll.LastLevel != Enums.LevelScenes.Spielengine)
				{
					LevelControll.instance.LadeSzene(LevelControll.LastLevel, false);
					return;
				}
				LevelControll.instance.LadeSzene(Enums.LevelScenes.Buero, false);
				return;
			}
			else
			{
				LevelControll.instance.LadeSzene(Enums.LevelScenes.Buero, false);
				return;
			}
		}
		// For a cup match the cup type comes from pPokalSpiel.m_Art, or 0 when no cup match object
		// exists; league matches pass false, false, 0.
		if (Game.getcurrentPlayer().m_NutzerNextGegner.istPokalspiel)
		{
			if (Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel != null)
			{
				Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(Game.getcurrentPlayer().m_NutzerNextGegner.istPokalspiel, Game.getcurrentPlayer().m_NutzerNextGegner.istLaenderspiel, Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel.m_Art);
			}
			else
			{
				Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(Game.getcurrentPlayer().m_NutzerNextGegner.istPokalspiel, Game.getcurrentPlayer().m_NutzerNextGegner.istLaenderspiel, 0);
			}
		}
		else
		{
			Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(false, false, 0);
		}
		LevelControll.instance.LadeSzene(Enums.LevelScenes.Umkleide, false);
	}

	/// <summary>
	/// Central click dispatcher. Codes 0 to 3 come from the HUD, 4 to 15 from navigation entries 0
	/// to 11, and 20 from the player-change button. Unknown codes do nothing. Unless the office
	/// exception applies, either input block drops the click.
	/// </summary>
	public static void KlickEvent(int welches)
	{
		// eingabeSperreIgnorieren marks the office Ailton area or tournament mode on the office screen without a
		// video; there the usual input blocks are ignored so the continue button can close the
		// overlay.
		bool eingabeSperreIgnorieren = false;
		if ((Grafik_Buero.currentBereich == Grafik_Buero.Schirme.Ailton || Game.IstTurnier()) && Main_Grafik.instance.currentSpielSchirm == Main_Grafik.SpielSchirme.Grafik_Buero && Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.Video)
		{
			eingabeSperreIgnorieren = true;
		}
		if (!eingabeSperreIgnorieren)
		{
			if (Main_Grafik.BlockMainScreenInput)
			{
				return;
			}
			if (Main_Grafik.BlockObjekteMenue)
			{
				return;
			}
		}
		switch (welches)
		{
		case 0:
			Main_Grafik.OpenCloseMenue();
			return;
		case 1:
			// In the office exception, continue first closes the overlay: it restores the 3D
			// background, clears the area and pop-up slot, and unblocks input. It then falls
			// through to WeiterButtonKlick, so one click both closes the overlay and moves on.
			if (eingabeSperreIgnorieren)
			{
				if (Main_Grafik.BlockMainScreenInput && Game.IstTurnier())
				{
					return;
				}
				// Tutorial states 1 and 2 block the continue action on both paths.
				if (TutorialDialog.SchirmBlocked > 0 && TutorialDialog.SchirmBlocked < 3)
				{
					return;
				}
				Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BG3D);
				Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
				Grafik_Buero.instance.RePaint();
				Main_Grafik.BlockMainScreenInput = false;
				Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
				WorkSpaceVisibilityController.getInstance().CheckVisibility(false);
			}
			else if (TutorialDialog.SchirmBlocked > 0 && TutorialDialog.SchirmBlocked < 3)
			{
				return;
			}
			Main_Grafik.WeiterButtonKlick();
			return;
		case 2:
			Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Beenden);
			return;
		case 3:
			// Leaving fullscreen also checks the window resolution before applying it. The new
			// state is saved with SavePrefs(8, 0) or SavePrefs(8, 1).
			if (Einstellungen.instance.TVollbild)
			{
				Einstellungen.instance.TVollbild = false;
				Einstellungen.instance.CheckFensterAufloesung();
				Einstellungen.instance.changeResolution();
				Einstellungen.instance.SavePrefs(8, 0);
				return;
			}
			if (!Einstellungen.instance.TVollbild)
			{
				Einstellungen.instance.TVollbild = true;
				Einstellungen.instance.changeResolution();
				Einstellungen.instance.SavePrefs(8, 1);
				return;
			}
			return;
		case 4:
			Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.NationalDialog);
			return;
		case 5:
			Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.KalenderDialog);
			return;
		case 6:
			LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.Tablet);
			return;
		case 7:
			// The mode string is stored before the engine loads, as in the dressing-room branch of
			// WeiterButtonKlick, but here the scene loads with false.
			PlayerPrefs.SetString("mode", "game_torwand");
			if (GameStarter.instance != null)
			{
				GameStarter.instance.SceneMode = "game_torwand";
			}
			LevelControll.instance.LadeSzene(Enums.LevelScenes.Spielengine, false);
			return;
		case 8:
			LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.TaktikboardDialog);
			return;
		case 9:
			LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.MannschaftsratDialog);
			return;
		case 10:
			LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.Spielerinfo);
			return;
		case 11:
			LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.PC);
			return;
		case 12:
			Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.OptionenDialog);
			return;
		case 13:
			LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.TuerCasino);
			return;
		case 14:
			// Flags the goal show as opened from the office, not from the apartment, before its
			// scene loads.
			Torschau.ausApartment = false;
			Torschau.ausBuero = true;
			LevelControll.instance.LadeSzene(Enums.LevelScenes.Torschau, false);
			return;
		case 15:
			// Does nothing unless the newspaper is due. In a tournament the match newspaper is
			// prepared for the current player before the dialog is reset and shown.
			if (Game.nutzer[Game.currentPlayer - 1].nutzerZeitung.ZeitungZeigen())
			{
				if (Game.IstTurnier())
				{
					ZeitungDialog_Spiel.GetInstance().PrepareZeitung(Game.getcurrentPlayer());
				}
				ZeitungDialog.ResetInstance(Enums.ZeitungMenue.SpielZeitung);
				Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.SpielZeitung);
				return;
			}
			return;
		// Event 20 breaks out of the switch into the player-change code below; every other case
		// returns.
		case 20:
			break;
		default:
			return;
		}
		// After switching players, the texts are refreshed and then the current scene's objects
		// are updated, so the room shows the new player's data.
		Game.NextPlayer();
		Main_Grafik.instance.SetTexte();
		// In the dressing room the co-trainer line-up is rebuilt for the new player's next
		// opponent, and the kit colour is updated.
		if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Umkleide)
		{
			if (Game.getcurrentPlayer().m_NutzerNextGegner.istPokalspiel)
			{
				if (Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel != null)
				{
					Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(Game.getcurrentPlayer().m_NutzerNextGegner.istPokalspiel, Game.getcurrentPlayer().m_NutzerNextGegner.istLaenderspiel, Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel.m_Art);
				}
				else
				{
					Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(Game.getcurrentPlayer().m_NutzerNextGegner.istPokalspiel, Game.getcurrentPlayer().m_NutzerNextGegner.istLaenderspiel, 0);
				}
			}
			else
			{
				Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(false, false, 0);
			}
			KabineVIsibilityController.instance.UpdateTrikotfarbe();
			return;
		}
		// In the office the workspace visibility, its materials and the trophy cabinet are
		// refreshed for the new player.
		if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero || LevelControll.instance.CurrentScene == Enums.LevelScenes.BueroStart)
		{
			WorkSpaceVisibilityController.instance.CheckVisibility(false);
			WorkSpaceVisibilityController.instance.UpdateMaterial();
			PokaleVisibilityController.PokaleVitrineFuellen(Game.getcurrentPlayer());
			return;
		}
		if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Wohnzimmer)
		{
			WohnzimmerVisibilityController.instance.CheckVisibility();
			return;
		}
		if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Garage)
		{
			GetGarageCars.instance.FuelleGarage();
		}
	}

	/// <summary>
	/// Returns true when the help button is clicked. In the match engine it shows once TTutorial is
	/// above 11, at rectangle 26; elsewhere it needs TTutorial above 90 and uses rectangle 27. With
	/// TTutorial 50 it appears only in the match engine.
	/// </summary>
	public static bool PaintGoalinhio()
	{
		if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Spielengine)
		{
			if (Einstellungen.instance.TTutorial > 11)
			{
				Main_Grafik.instance.HelpButon.m_Pos = Main_Grafik.instance.Positions[26];
				if (Main_Grafik.instance.HelpButon.Paint())
				{
					return true;
				}
			}
		}
		else if (Einstellungen.instance.TTutorial > 90)
		{
			Main_Grafik.instance.HelpButon.m_Pos = Main_Grafik.instance.Positions[27];
			if (Main_Grafik.instance.HelpButon.Paint())
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Draws the club crest at rectangle 2 when one is found, then the club name label, which keeps
	/// whatever text it last had.
	/// </summary>
	public static void PaintVereinslogo()
	{
		Nutzer nutzer = Game.getNutzer();
		Rect rect = Main_Grafik.instance.Positions[2];
		bool istNational = false;
		Texture2D vereinswappen = Wappen_Token.GetVereinswappen(nutzer.m_SpielVerein, ref istNational);
		Rect rect2 = rect;
		if (vereinswappen != null)
		{
			GUI.DrawTexture(rect2, vereinswappen);
		}
		Main_Grafik.instance.LVereinsname.Paint();
	}

	/// <summary>
	/// During an international match where the player is in the squad, the national team's crest
	/// and name replace the club's; in every other case the club is shown. The name label is
	/// rewritten on each call.
	/// </summary>
	public static void PaintVereinslogooderFahne()
	{
		Nutzer nutzer = Game.getNutzer();
		Rect rect = Main_Grafik.instance.Positions[2];
		bool hatnationLogo = false;
		Texture2D texture2D = null;
		Rect rect2 = rect;
		if (nutzer.m_NutzerNextGegner.istLaenderspiel)
		{
			if (nutzer.m_Nationalteam.istimAufgebot(nutzer.m_NutzerSpieler))
			{
				hatnationLogo = true;
				texture2D = Wappen_Token.GetVereinswappen(nutzer.m_Nationalteam, ref hatnationLogo);
				Main_Grafik.instance.LVereinsname.m_Text = nutzer.m_Nationalteam.m_Name;
			}
			else
			{
				texture2D = Wappen_Token.GetVereinswappen(nutzer.m_SpielVerein, ref hatnationLogo);
				Main_Grafik.instance.LVereinsname.m_Text = nutzer.m_SpielVerein.m_Name;
			}
		}
		else
		{
			texture2D = Wappen_Token.GetVereinswappen(nutzer.m_SpielVerein, ref hatnationLogo);
			Main_Grafik.instance.LVereinsname.m_Text = nutzer.m_SpielVerein.m_Name;
		}
		if (texture2D != null)
		{
			GUI.DrawTexture(rect2, texture2D);
		}
		Main_Grafik.instance.LVereinsname.Paint();
	}

	/// <summary>
	/// Smooths the shown frame rate by moving the stored value 1% of the way toward the current
	/// rate on each call. Starting at 30 with a current rate of 60 gives 30 + 0.01 * 30 = 30.3.
	/// </summary>
	private void PaintFrameRate()
	{
		float t = 0.01f;
		float target = 1f / Time.smoothDeltaTime;
		this.fps = Mathf.Lerp(this.fps, target, t);
		// Fixed pixel rectangle, not taken from the layout table.
		Main_Grafik.instance.FrameLabel.m_Pos = new Rect(50f, 50f, 250f, 90f);
		Main_Grafik.instance.FrameLabel.m_Alligment = TextAnchor.MiddleLeft;
		Main_Grafik.instance.FrameLabel.m_Farbe = Enums.Farbe.weiss;
		Main_Grafik.instance.FrameLabel.m_Fontgr = 18;
		Main_Grafik.instance.FrameLabel.m_Text = "FPS: " + ((int)this.fps).ToString();
		Main_Grafik.instance.FrameLabel.Paint();
	}

	/// <summary>
	/// GUI.depth 2 draws this layer behind GUI scripts with a lower depth value. Each pass sets the
	/// input block from the pop-up slots, may stop early for the demo pop-up, paints the current
	/// screen, and then draws the frame rate when no pop-up is open.
	/// </summary>
	private void OnGUI()
	{
		GUI.depth = 2;
		if (this.currentPopSchirm != Main_Grafik.PopSchirme.Keiner || this.currentPop2Schirm != Main_Grafik.PopSchirme.Keiner)
		{
			Main_Grafik.BlockMainScreenInput = true;
		}
		else
		{
			Main_Grafik.BlockMainScreenInput = false;
		}
		// While the Rausschmiss flag is set and no load is running, nothing else is painted; the
		// demo pop-up is shown only when LoadClass.isLoading is false.
		if (Game.Rausschmiss && Main_Grafik.Status != Main_Grafik.Grafik_Status.Loading && !LoadClass.imFuellen)
		{
			if (!LoadClass.isLoading)
			{
				Game.ShowDemoPopup();
			}
			return;
		}
		// Grafik_Bilanz has no case, so that screen paints nothing here. A null painter is
		// skipped.
		if (!this.Testmode)
		{
			switch (this.currentSpielSchirm)
			{
			case Main_Grafik.SpielSchirme.Grafik_Start:
				if (this.grafik_Start != null)
				{
					this.grafik_Start.Paint();
				}
				break;
			case Main_Grafik.SpielSchirme.Grafik_Spielwoche:
				if (this.grafik_Spielwoche != null)
				{
					this.grafik_Spielwoche.Paint();
				}
				break;
			case Main_Grafik.SpielSchirme.Grafik_Buero:
				if (this.grafik_Buero != null)
				{
					this.grafik_Buero.Paint();
				}
				break;
			case Main_Grafik.SpielSchirme.Grafik_Kabine:
				if (this.grafik_Kabine != null)
				{
					this.grafik_Kabine.Paint();
				}
				break;
			case Main_Grafik.SpielSchirme.Grafik_Spiel:
				if (this.grafik_Spiel != null)
				{
					this.grafik_Spiel.Paint();
				}
				break;
			}
		}
		// Resets the GUI matrix, so any transform a painter applied does not affect the rest of
		// the pass.
		GUI.matrix = Matrix4x4.identity;
		if (this.currentPopSchirm != Main_Grafik.PopSchirme.Keiner || this.currentPop2Schirm != Main_Grafik.PopSchirme.Keiner)
		{
			return;
		}
		if (Main_Grafik.showFrameRate || Einstellungen.instance.DebugMode == 1)
		{
			Main_Grafik.instance.PaintFrameRate();
		}
	}

	/// <summary>
	/// currentSpielSchirm must be set first, because getCurrentInstance and resetOldSchirme both
	/// switch on it.
	/// </summary>
	public void changeSchirm(Main_Grafik.SpielSchirme cSchirme)
	{
		this.currentSpielSchirm = cSchirme;
		this.getCurrentInstance();
		this.resetOldSchirme();
	}

	/// <summary>
	/// Creates the painter for the current screen if it is missing and calls its StartDarstellung,
	/// so calling again on the same screen restarts its display. Grafik_Bilanz falls to the default
	/// and builds nothing.
	/// </summary>
	public void getCurrentInstance()
	{
		switch (this.currentSpielSchirm)
		{
		case Main_Grafik.SpielSchirme.Grafik_Start:
			if (this.grafik_Start == null)
			{
				this.grafik_Start = Grafik_Start.GetInstance();
			}
			this.grafik_Start.StartDarstellung();
			return;
		case Main_Grafik.SpielSchirme.Grafik_Spielwoche:
			if (this.grafik_Spielwoche == null)
			{
				this.grafik_Spielwoche = Grafik_Spielwoche.GetInstance();
			}
			this.grafik_Spielwoche.StartDarstellung();
			return;
		case Main_Grafik.SpielSchirme.Grafik_Buero:
			if (this.grafik_Buero == null)
			{
				this.grafik_Buero = Grafik_Buero.GetInstance();
			}
			this.grafik_Buero.StartDarstellung();
			return;
		case Main_Grafik.SpielSchirme.Grafik_Kabine:
			if (this.grafik_Kabine == null)
			{
				this.grafik_Kabine = Grafik_Kabine.GetInstance();
			}
			this.grafik_Kabine.StartDarstellung();
			return;
		case Main_Grafik.SpielSchirme.Grafik_Spiel:
			break;
		default:
			return;
		}
		// The match painter also gets a press dialog if it has none, before its display starts.
		if (this.grafik_Spiel == null)
		{
			this.grafik_Spiel = Grafik_Spiel.GetInstance(true);
		}
		if (this.grafik_Spiel.dPresse == null)
		{
			this.grafik_Spiel.dPresse = PCDialog_Presse.GetInstance();
		}
		this.grafik_Spiel.StartDarstellung();
	}

	/// <summary>
	/// Drops every painter that is not current and calls Resources.UnloadUnusedAssets after each
	/// one. Switching to the office, for example, clears four fields and issues four unload
	/// requests.
	/// </summary>
	public void resetOldSchirme()
	{
		if (this.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Spielwoche)
		{
			this.grafik_Spielwoche = null;
			Resources.UnloadUnusedAssets();
		}
		if (this.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Start)
		{
			this.grafik_Start = null;
			Resources.UnloadUnusedAssets();
		}
		if (this.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Buero)
		{
			this.grafik_Buero = null;
			Resources.UnloadUnusedAssets();
		}
		if (this.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Kabine)
		{
			this.grafik_Kabine = null;
			Resources.UnloadUnusedAssets();
		}
		if (this.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Spiel)
		{
			this.grafik_Spiel = null;
			Resources.UnloadUnusedAssets();
		}
	}

	/// <summary>
	/// Restarts the start screen through the static Grafik_Start instance, not through the
	/// grafik_Start field.
	/// </summary>
	private void ReStart()
	{
		Grafik_Start.instance.StartDarstellung();
	}

	/// <summary>
	/// Rebuilds the current screen by passing it back to changeSchirm, which restarts its display
	/// and clears the other painters.
	/// </summary>
	public void RePaint()
	{
		this.changeSchirm(this.currentSpielSchirm);
	}

	/// <summary>
	/// Subscribing in OnEnable and removing in OnDisable means a disabled component no longer
	/// receives the RePaint event.
	/// </summary>
	private void OnEnable()
	{
		EventManager.RePaint += this.RePaint;
	}

	private void OnDisable()
	{
		EventManager.RePaint -= this.RePaint;
	}

	/// <summary>
	/// Opens the hint dialog with a heading and a text; zurueck records which pop-up the dialog
	/// refers back to, Keiner by default.
	/// </summary>
	public static void ShowQuickPop(string Ueberschrift, string Text, Main_Grafik.PopSchirme zurueck = Main_Grafik.PopSchirme.Keiner)
	{
		Main_Grafik.BlockMainScreenInput = true;
		// ShowPopUp must come first, because it assigns the HinweisDialog field that the next
		// lines configure.
		Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
		Main_Grafik.instance.HinweisDialog.zurueckSchirm = zurueck;
		Main_Grafik.instance.HinweisDialog.m_Typ = 6;
		Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Ueberschrift;
		Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Text;
	}

	/// <summary>
	/// Layout rectangles indexed by row; the one-element default is replaced when LoadPositons
	/// reads Main.csv.
	/// </summary>
	public Rect[] Positions = new Rect[1];

	/// <summary>
	/// The quit icon and the two fullscreen icons painted by PaintIconMenue.
	/// </summary>
	public IconButton[] IconButtons = new IconButton[3];

	/// <summary>
	/// Smoothed frame rate, kept between calls; it starts at 30.
	/// </summary>
	private float fps = 30f;

	private int fingerID = -1;

	/// <summary>
	/// Only Loading is checked in this class, by OnGUI and PaintQuickMenue.
	/// </summary>
	public enum Grafik_Status
	{
		Nichts,
		Loading,
		Dialog,
		PopUp
	}

	/// <summary>
	/// Keiner means the slot is empty; any other value in either slot blocks main-screen input.
	/// </summary>
	public enum PopSchirme
	{
		Keiner,
		Verhandlungen,
		Betrag,
		Neustart,
		Beenden,
		VollbildBlock,
		Allgemein,
		Speicherdialog,
		DateiUeberschreiben,
		DateiLoeschen,
		SpeicherAnzeige,
		OptionenDialog,
		iPadDialog,
		EinstellungenDialog,
		PCDialog,
		AufstellungsDialog,
		KalenderDialog,
		UrlaubsDialog,
		NationalDialog,
		SaisonZeitung,
		Video,
		SpielZeitung,
		SaisonAnfangZeitung,
		HinweisDialog,
		VereinDialog,
		TaktikboardDialog,
		MannschaftsratDialog,
		LaptopDialog,
		Familie,
		Gesundheit,
		Spielerinfo,
		Erfolge,
		FamiliePopup,
		Torschau,
		Vorspiel,
		Spielevent,
		TransferDialog
	}

	/// <summary>
	/// Grafik_Bilanz has no painter field and no case in OnGUI or getCurrentInstance; selecting it
	/// clears every painter.
	/// </summary>
	public enum SpielSchirme
	{
		Grafik_Start,
		Grafik_Spielwoche,
		Grafik_Bilanz,
		Grafik_Buero,
		Grafik_Kabine,
		Grafik_Spiel
	}
}
