/*
 * Shows the pre-match popup as a singleton: screen rectangles come from a layout CSV, Aufruf pulls
 * the current match from SC_Ablauf and fills in clubs, crests, attendance and referee, and Paint
 * draws the shared frame plus one of three sub-pages chosen by ButtonSelektiert.
 * VorspielSpiel.Aufruf writes the clubs back into this dialog through GetFromNextSpiel, so it must
 * run before crests and texts are built. The arrow buttons cycle the sub-pages through SeitenWahl.
 * The exit or continue button closes the popup or, in a two-player match, first hands the screen
 * from the home user to the guest user.
 */
using System;
using UnityEngine;

[Serializable]
public class VorspielDialog : PopDialog
{
	public static VorspielDialog instance = null;

	/// <summary>
	/// Layout rectangles indexed by fixed slot numbers; the 100-entry array is replaced by whatever
	/// PosReader returns when LoadPositons runs, so a slot index missing from that result would
	/// fail on access.
	/// </summary>
	public static Rect[] Positions = new Rect[100];

	/// <summary>
	/// Static flag cleared when the popup is closed in KlickEvent; only the constructor sets it
	/// back, that is, when a new instance is built.
	/// </summary>
	public static bool sichtbar = true;

	public Button ExitButton;

	public Bildbutton vorButton;

	public Bildbutton zurueckButton;

	public VorspielSpiel dSpiel;

	public VorspielVergleich dVergleich;

	public VorspielSpieler dSpieler;

	/// <summary>
	/// Current sub-page; Spielerwechsel is a separate state used only in two-player matches to show
	/// the handover message between home and guest user.
	/// </summary>
	public Enums.Vorspielmenu ButtonSelektiert;

	public Spiel dasSpiel;

	public LigaSpiel pLigaSpiel;

	public PokalSpiel pPokalSpiel;

	public Nutzer pNutzer;

	public bool Pokalspiel;

	public bool Nationalspiel;

	public int PTyp;

	private Label HeimTeam;

	private Label AuswTeam;

	private Label Spielname;

	public Verein HeimVerein;

	public Verein AuswVerein;

	public Texture2D HeimWappen;

	public Texture2D GastWappen;

	private Label HeimInfoLabel;

	private Label GastInfoLabel;

	/// <summary>
	/// Attendance for the header line, copied from the match in Aufruf after it has been
	/// recomputed.
	/// </summary>
	private int Zuschauer;

	private SRGespann Schiri;

	/// <summary>
	/// Two header labels: index 0 holds attendance and stadium, index 1 the referee line.
	/// </summary>
	private Label[] Ueber = new Label[2];

	private Label SpielerwechselL;

	public Button WeiterButton;

	public bool fullBG = true;

	public VorspielDialog()
	{
		sichtbar = true;
	}

	/// <summary>
	/// Drops the singleton and the three sub-page singletons, so the next GetInstance builds
	/// everything anew and rereads the layout file.
	/// </summary>
	public void Nullstellen()
	{
		instance = null;
		if (dSpiel != null)
		{
			dSpiel.Nullstellen();
		}
		if (dVergleich != null)
		{
			dVergleich.Nullstellen();
		}
		if (dSpieler != null)
		{
			dSpieler.Nullstellen();
		}
	}

	/// <summary>
	/// Returns the shared dialog, building it and its sub-pages on first use; later calls only
	/// reapply background and control layout. The menu flags are reset on every call so the popup
	/// draws without portrait, HUD, logo or the other standard frame parts.
	/// </summary>
	public static VorspielDialog GetInstance()
	{
		if (instance == null)
		{
			// Layout is read first: the sub-pages place their headlines from Positions only once,
			// when they are built here.
			LoadPositons();
			instance = new VorspielDialog();
			instance.dSpiel = VorspielSpiel.GetInstance();
			instance.dVergleich = VorspielVergleich.GetInstance();
			instance.dSpieler = VorspielSpieler.GetInstance();
			instance.CheckInEvents();
			instance.SetSchirm();
		}
		else
		{
			instance.SetSchirm();
		}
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
		SetBG();
		InitButtons();
	}

	/// <summary>
	/// Takes the first pre-match background and sizes the dialog to the rectangle in slot 0.
	/// </summary>
	public void SetBG()
	{
		BG = GUI_Token_Elemente.instance.BackgroundsVorSpiel[0];
		SetPos((int)Positions[0].xMin, (int)Positions[0].yMin, (int)Positions[0].xMax, (int)Positions[0].yMax);
	}

	/// <summary>
	/// Creates each control once and reapplies positions and fonts on every call, so repeated
	/// SetSchirm calls move existing controls without losing their text.
	/// </summary>
	private void InitButtons()
	{
		if (ExitButton == null)
		{
			ExitButton = new Button();
			ExitButton.m_Typ = 55;
			ExitButton.m_Ebene = 1;
		}
		ExitButton.m_Pos = Positions[1];
		if (vorButton == null)
		{
			vorButton = new Bildbutton();
			vorButton.m_Bild = guiToken.zeitungButton[3];
			vorButton.m_Bild_h = guiToken.zeitungButtonHover[3];
		}
		vorButton.m_Pos = Positions[2];
		if (zurueckButton == null)
		{
			zurueckButton = new Bildbutton();
			zurueckButton.m_Bild = guiToken.zeitungButton[4];
			zurueckButton.m_Bild_h = guiToken.zeitungButtonHover[4];
		}
		zurueckButton.m_Pos = Positions[3];
		if (HeimTeam == null)
		{
			HeimTeam = new Label();
		}
		HeimTeam.m_Fontgr = 24;
		HeimTeam.m_Farbe = Enums.Farbe.schwarz;
		HeimTeam.m_Pos = Positions[7];
		HeimTeam.m_Alligment = TextAnchor.MiddleCenter;
		if (AuswTeam == null)
		{
			AuswTeam = new Label();
		}
		AuswTeam.m_Fontgr = 24;
		AuswTeam.m_Farbe = Enums.Farbe.schwarz;
		AuswTeam.m_Pos = Positions[8];
		AuswTeam.m_Alligment = TextAnchor.MiddleCenter;
		if (Spielname == null)
		{
			Spielname = new Label();
		}
		Spielname.m_Fontgr = 20;
		Spielname.m_Farbe = Enums.Farbe.schwarz;
		Spielname.m_Pos = Positions[9];
		Spielname.m_Alligment = TextAnchor.MiddleCenter;
		if (HeimInfoLabel == null)
		{
			HeimInfoLabel = new Label();
		}
		HeimInfoLabel.m_Alligment = TextAnchor.MiddleRight;
		HeimInfoLabel.m_Farbe = Enums.Farbe.schwarz;
		HeimInfoLabel.m_FontStyle = FontStyle.Normal;
		HeimInfoLabel.m_Fontgr = 18;
		if (GastInfoLabel == null)
		{
			GastInfoLabel = new Label();
		}
		GastInfoLabel.m_Alligment = TextAnchor.MiddleLeft;
		GastInfoLabel.m_Farbe = Enums.Farbe.schwarz;
		GastInfoLabel.m_FontStyle = FontStyle.Normal;
		GastInfoLabel.m_Fontgr = 18;
		HeimInfoLabel.m_Pos = Positions[19];
		GastInfoLabel.m_Pos = Positions[20];
		// Ueber[0] gets its slot here; the loop below then gives both labels the same white font,
		// and Ueber[1] is switched to right alignment after it.
		if (Ueber[0] == null)
		{
			Ueber[0] = new Label();
		}
		Ueber[0].m_Pos = Positions[5];
		Ueber[0].m_Alligment = TextAnchor.MiddleLeft;
		for (int i = 0; i < 2; i++)
		{
			if (Ueber[i] == null)
			{
				Ueber[i] = new Label();
			}
			Ueber[i].m_Fontgr = 20;
			Ueber[i].m_Farbe = Enums.Farbe.weiss;
			Ueber[i].m_Alligment = TextAnchor.MiddleLeft;
		}
		Ueber[1].m_Pos = Positions[6];
		Ueber[1].m_Alligment = TextAnchor.MiddleRight;
		if (SpielerwechselL == null)
		{
			SpielerwechselL = new Label();
		}
		SpielerwechselL.m_Alligment = TextAnchor.MiddleCenter;
		SpielerwechselL.m_Farbe = Enums.Farbe.weiss;
		SpielerwechselL.m_FontStyle = FontStyle.Normal;
		SpielerwechselL.m_Fontgr = 26;
		SpielerwechselL.m_Pos = Positions[74];
		if (WeiterButton == null)
		{
			WeiterButton = new Button();
			WeiterButton.m_Typ = 15;
			WeiterButton.m_Ebene = 1;
		}
		WeiterButton.m_Pos = Positions[75];
	}

	/// <summary>
	/// Builds the info and header texts from the clubs, attendance and referee already stored by
	/// Aufruf; the strength lines are only filled when both clubs are known.
	/// </summary>
	private void SetTexte()
	{
		if (HeimVerein != null && AuswVerein != null)
		{
			HeimInfoLabel.m_Text = Sprache.Text(27) + ": " + HeimVerein.m_mannschaft.m_mannschaftsAufstellung.getStaerkeDurchschnitt().ToString("0.00");
			GastInfoLabel.m_Text = Sprache.Text(27) + ": " + AuswVerein.m_mannschaft.m_mannschaftsAufstellung.getStaerkeDurchschnitt().ToString("0.00");
		}
		// Attendance is written first; the branches below either append to this text or overwrite
		// it.
		Ueber[0].m_Text = Sprache.Text(823) + ": " + HF.FormatGTZ(Zuschauer.ToString(), 0, Kommazahl: false);
		if (Game.IstTurnier())
		{
			if (HeimVerein != null && AuswVerein != null)
			{
				// For tournaments starting in these years the venue is not the home stadium: cup
				// types 9 and 19, and rounds where GetAktuelleRunde is below m_Runden, take a
				// participant's stadium picked with RandN.GetZufall(6); otherwise participant 0's
				// stadium is used. The chosen capacity also replaces the match's stored
				// attendance.
				if (Turnier.m_Turnierstart.Year == 1954 || Turnier.m_Turnierstart.Year == 1953 || Turnier.m_Turnierstart.Year == 2022 || Turnier.m_Turnierstart.Year == 2021)
				{
					if (pPokalSpiel.pPokal.m_Pokaltyp == 9 || pPokalSpiel.pPokal.m_Pokaltyp == 19)
					{
						int zufall = RandN.GetZufall(6);
						Ueber[0].m_Text = Sprache.Text(823) + ": " + HF.FormatGTZ(pPokalSpiel.pPokal.m_Teilnehmer[zufall].m_Stadion.m_Zuschauer, 0, Kommazahl: false);
						Ueber[0].m_Text = Ueber[0].m_Text + " " + pPokalSpiel.pPokal.m_Teilnehmer[zufall].m_Stadion.m_Name;
						dasSpiel.m_Zuschauer = pPokalSpiel.pPokal.m_Teilnehmer[zufall].m_Stadion.m_Zuschauer;
					}
					else if (pPokalSpiel.pPokal.GetAktuelleRunde() < pPokalSpiel.pPokal.m_Runden)
					{
						int zufall2 = RandN.GetZufall(6);
						Ueber[0].m_Text = Sprache.Text(823) + ": " + HF.FormatGTZ(pPokalSpiel.pPokal.m_Teilnehmer[zufall2].m_Stadion.m_Zuschauer, 0, Kommazahl: false);
						Ueber[0].m_Text = Ueber[0].m_Text + " " + pPokalSpiel.pPokal.m_Teilnehmer[zufall2].m_Stadion.m_Name;
						dasSpiel.m_Zuschauer = pPokalSpiel.pPokal.m_Teilnehmer[zufall2].m_Stadion.m_Zuschauer;
					}
					else
					{
						Ueber[0].m_Text = Sprache.Text(823) + ": " + HF.FormatGTZ(pPokalSpiel.pPokal.m_Teilnehmer[0].m_Stadion.m_Zuschauer, 0, Kommazahl: false);
						Ueber[0].m_Text = Ueber[0].m_Text + " " + pPokalSpiel.pPokal.m_Teilnehmer[0].m_Stadion.m_Name;
						dasSpiel.m_Zuschauer = pPokalSpiel.pPokal.m_Teilnehmer[0].m_Stadion.m_Zuschauer;
					}
				}
				else
				{
					// Other tournaments append a fixed text instead of a stadium.
					Ueber[0].m_Text += Sprache.Text(824);
				}
			}
		}
		else if (HeimVerein != null && AuswVerein != null)
		{
			// Outside tournaments the line continues with a slash, the home stadium's capacity and
			// its name; with 12000 spectators and a 30000 stadium it ends in the formatted 12000,
			// a slash, the formatted 30000 and the stadium name.
			Label stadionLabel = Ueber[0];
			stadionLabel.m_Text = stadionLabel.m_Text + "/" + HF.FormatGTZ(HeimVerein.m_Stadion.m_Zuschauer.ToString(), 0, Kommazahl: false) + " " + HeimVerein.m_Stadion.m_Name;
		}
		Ueber[1].m_Text = Sprache.Text(701) + ": ";
		// The referee line lists both name parts, strictness and competence; with no referee only
		// the caption is shown.
		if (Schiri != null)
		{
			Label schiriLabel = Ueber[1];
			schiriLabel.m_Text = schiriLabel.m_Text + Schiri.m_Name[0] + " " + Schiri.m_Name[1] + " - " + Sprache.Text(698) + ": " + Schiri.m_Haerte.ToString() + " - " + Sprache.Text(140) + ": " + Schiri.m_Kompetenz;
		}
		WeiterButton.m_Text = Sprache.Text(20);
	}

	/// <summary>
	/// Draws frame, background and header each pass, then either the multiplayer handover screen or
	/// the normal sub-page view; returns false in both cases.
	/// </summary>
	public override bool Paint()
	{
		GUI_Token.PMatrix(recalc: true);
		PaintStretchBG();
		PaintScreen();
		// During the handover the page arrows are hidden, and both continue and exit send event 8,
		// which KlickEvent turns into the guest's turn.
		if (ButtonSelektiert == Enums.Vorspielmenu.Spielerwechsel)
		{
			SpielerwechselL.m_Text = Game.pNutzerGast.GetNamen() + " " + Sprache.Text(1387);
			Label wechselLabel = SpielerwechselL;
			wechselLabel.m_Text = wechselLabel.m_Text + "\n\n" + Game.pNutzerHeim.GetNamen() + " " + Sprache.Text(1388);
			SpielerwechselL.Paint();
			if (WeiterButton.Paint())
			{
				KlickEvent(8);
			}
			PaintVereine();
			if (ExitButton.Paint())
			{
				KlickEvent(8);
			}
			return false;
		}
		// Clicks are handled as the buttons are drawn, so a click that changes ButtonSelektiert
		// already shows in PaintMainScreen in the same pass.
		if (vorButton.Paint())
		{
			KlickEvent(2);
		}
		if (zurueckButton.Paint())
		{
			KlickEvent(3);
		}
		if (ExitButton.Paint())
		{
			KlickEvent(8);
		}
		PaintVereine();
		PaintMainScreen(ButtonSelektiert);
		return false;
	}

	/// <summary>
	/// Spielerwechsel and any other value draw no sub-page.
	/// </summary>
	public void PaintMainScreen(Enums.Vorspielmenu welcher)
	{
		switch (welcher)
		{
		case Enums.Vorspielmenu.Spiel:
			dSpiel.Paint();
			break;
		case Enums.Vorspielmenu.Vergleich:
			dVergleich.Paint();
			break;
		case Enums.Vorspielmenu.Spieler:
			dSpieler.Paint();
			break;
		}
	}

	/// <summary>
	/// Draws back to front: base background, two panels, crests where loaded, then the header
	/// labels on top.
	/// </summary>
	public override void PaintStretchBG()
	{
		GUI.DrawTexture(Positions[0], BG);
		GUI.DrawTexture(Positions[13], GUI_Token_Elemente.instance.BackgroundsVorSpiel[1]);
		GUI.DrawTexture(Positions[16], GUI_Token_Elemente.instance.BackgroundsVorSpiel[2]);
		if (HeimWappen != null)
		{
			GUI.DrawTexture(Positions[14], HeimWappen);
		}
		if (GastWappen != null)
		{
			GUI.DrawTexture(Positions[15], GastWappen);
		}
		for (int i = 0; i < Ueber.Length; i++)
		{
			Ueber[i].Paint();
		}
	}

	/// <summary>
	/// Cycles Spiel, Vergleich, Spieler, Spiel for plus and the reverse for minus. Vergleich and
	/// Spieler are refreshed through Aufruf when entered; Spiel is shown without a new Aufruf and
	/// keeps the lineup prepared earlier. A null sub-page reference is fetched again before its
	/// Aufruf.
	/// </summary>
	private void SeitenWahl(bool plus)
	{
		switch (ButtonSelektiert)
		{
		case Enums.Vorspielmenu.Spiel:
			if (plus)
			{
				if (dVergleich == null)
				{
					dVergleich = VorspielVergleich.GetInstance();
				}
				dVergleich.Aufruf();
				ButtonSelektiert = Enums.Vorspielmenu.Vergleich;
			}
			else
			{
				if (dSpieler == null)
				{
					dSpieler = VorspielSpieler.GetInstance();
				}
				dSpieler.Aufruf();
				ButtonSelektiert = Enums.Vorspielmenu.Spieler;
			}
			break;
		case Enums.Vorspielmenu.Vergleich:
			if (plus)
			{
				if (dSpieler == null)
				{
					dSpieler = VorspielSpieler.GetInstance();
				}
				dSpieler.Aufruf();
				ButtonSelektiert = Enums.Vorspielmenu.Spieler;
			}
			else
			{
				ButtonSelektiert = Enums.Vorspielmenu.Spiel;
			}
			break;
		case Enums.Vorspielmenu.Spieler:
			if (plus)
			{
				if (dSpiel == null)
				{
					dSpiel = VorspielSpiel.GetInstance();
				}
				ButtonSelektiert = Enums.Vorspielmenu.Spiel;
			}
			else
			{
				if (dVergleich == null)
				{
					dVergleich = VorspielVergleich.GetInstance();
				}
				dVergleich.Aufruf();
				ButtonSelektiert = Enums.Vorspielmenu.Vergleich;
			}
			break;
		}
	}

	/// <summary>
	/// Loads the match for display. Order matters: dSpiel.Aufruf sets HeimVerein and AuswVerein
	/// through GetFromNextSpiel, and the crests, attendance and texts below all read those clubs.
	/// Without an SC_Ablauf instance it only logs and returns.
	/// </summary>
	public void Aufruf()
	{
		if (SC_Ablauf.instance == null)
		{
			Deb.Log("Keine Instance von SC_Ablauf");
			return;
		}
		if (SC_Ablauf.instance.dasSpiel != null)
		{
			dasSpiel = SC_Ablauf.instance.dasSpiel;
		}
		// In a two-player match the home team's user is shown first; MulitplayerZwei switches to
		// the guest later.
		if (Game.istMultiplayerSpiel)
		{
			pNutzer = dasSpiel.m_HeimTeam.VereinNutzer();
		}
		else
		{
			pNutzer = Game.getcurrentPlayer();
		}
		SetSchirm();
		dSpiel.Aufruf();
		bool texGleicher = false;
		HeimWappen = Wappen_Token.GetVereinswappen(HeimVerein, ref texGleicher);
		GastWappen = Wappen_Token.GetVereinswappen(AuswVerein, ref texGleicher);
		// Zuschauer is zeroed right before the check, so attendance is recomputed from both clubs
		// on every call and written to the match before being read back.
		Zuschauer = 0;
		if (dasSpiel != null)
		{
			Spiel spiel = dasSpiel;
			if (Zuschauer == 0)
			{
				int zweimalprozent = 1;
				spiel.m_Zuschauer = (ushort)Spiel_H.CalcZuschauerzahl(zweimalprozent, HeimVerein, AuswVerein);
			}
			Zuschauer = (int)dasSpiel.m_Zuschauer;
			Schiri = dasSpiel.tempSchiri;
		}
		SetTexte();
	}

	/// <summary>
	/// Switches the shown user to the guest and rebuilds the lineup page for that user.
	/// </summary>
	public void MulitplayerZwei()
	{
		pNutzer = Game.pNutzerGast;
		dSpiel.Aufruf();
	}

	/// <summary>
	/// Events 2 and 3 page forward and back, 8 closes or continues, and any other number is
	/// ignored. Each event 8 path that ends a user's view first claims a pending favour from
	/// GefallenSpieler.
	/// </summary>
	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
		default:
			return;
		case 2:
			SeitenWahl(plus: true);
			return;
		case 3:
			SeitenWahl(plus: false);
			return;
		case 8:
			break;
		}
		// The home user's turn in a two-player match takes two presses: the first shows the
		// handover screen, the second resets the player page, returns to Spiel, passes the turn to
		// the guest and reloads the page for them.
		if (Game.istMultiplayerSpiel && Game.pMultiHeimDran)
		{
			if (ButtonSelektiert == Enums.Vorspielmenu.Spielerwechsel)
			{
				dSpieler.Nullstellen();
				ButtonSelektiert = Enums.Vorspielmenu.Spiel;
				Game.pMultiHeimDran = false;
				MulitplayerZwei();
			}
			else
			{
				if (pNutzer.nutzerMatchEvent.GefallenSpieler != null)
				{
					pNutzer.m_Sympathie.gefallenEinfordern(pNutzer.nutzerMatchEvent.GefallenSpieler);
				}
				ButtonSelektiert = Enums.Vorspielmenu.Spielerwechsel;
			}
		}
		else if (Game.istMultiplayerSpiel && !Game.pMultiHeimDran)
		{
			if (pNutzer.nutzerMatchEvent.GefallenSpieler != null)
			{
				pNutzer.m_Sympathie.gefallenEinfordern(pNutzer.nutzerMatchEvent.GefallenSpieler);
			}
			// The guest has finished, so the popup closes.
			sichtbar = false;
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
		}
		else
		{
			if (pNutzer.nutzerMatchEvent.GefallenSpieler != null)
			{
				pNutzer.m_Sympathie.gefallenEinfordern(pNutzer.nutzerMatchEvent.GefallenSpieler);
			}
			sichtbar = false;
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			// The pre-match interview check runs only when the user's own player is in neither
			// team's lineup.
			if (!dasSpiel.m_HeimTeam.m_mannschaft.m_mannschaftsAufstellung.enthaeltSpieler(Game.getcurrentPlayer().m_NutzerSpieler, true) && !dasSpiel.m_GastTeam.m_mannschaft.m_mannschaftsAufstellung.enthaeltSpieler(Game.getcurrentPlayer().m_NutzerSpieler, true))
			{
				Grafik_Spiel.instance.vorSpielInterviewCheck();
			}
		}
		// Reached by every event 8 path; disables the video player of the player page.
		dSpieler.universalVideoPlayer.ExternDisable();
	}

	public void CheckInEvents()
	{
		EventManager.RePaint += RePaint;
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}

	/// <summary>
	/// Event hook: a repaint builds the singleton if needed and otherwise just reapplies its layout
	/// through GetInstance.
	/// </summary>
	public static void RePaint()
	{
		GetInstance();
	}

	/// <summary>
	/// Reads the rectangles from the layout CSV in welt/Layout, one folder above the data path.
	/// </summary>
	public static void LoadPositons()
	{
		Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/VorspielDialog.csv");
	}

	/// <summary>
	/// Copies the user's next match into the dialog: cup or league decides which object supplies
	/// the clubs, the GetNamenKurz(30) names and the matchday text, and league matches get PTyp 0.
	/// If neither match is set yet, AktuellesSpiel is called on instance.pNutzer's next-opponent
	/// data first.
	/// </summary>
	public void GetFromNextSpiel(Nutzer pNutzer)
	{
		if (pNutzer.m_NutzerNextGegner.pLigaSpiel == null && pNutzer.m_NutzerNextGegner.pPokalSpiel == null)
		{
			instance.pNutzer.m_NutzerNextGegner.AktuellesSpiel();
		}
		if (pNutzer.m_NutzerNextGegner.istPokalspiel)
		{
			Pokalspiel = true;
			pPokalSpiel = instance.pNutzer.m_NutzerNextGegner.pPokalSpiel;
			PTyp = pPokalSpiel.pPokal.m_Pokaltyp;
			HeimVerein = pPokalSpiel.getHeimVerein();
			HeimTeam.m_Text = HeimVerein.GetNamenKurz(30);
			AuswVerein = pPokalSpiel.getAuswaertsVerein();
			AuswTeam.m_Text = AuswVerein.GetNamenKurz(30);
			Spielname.m_Text = pPokalSpiel.getTagPokalSpieltagString();
		}
		else
		{
			Pokalspiel = false;
			PTyp = 0;
			pLigaSpiel = instance.pNutzer.m_NutzerNextGegner.pLigaSpiel;
			HeimVerein = pLigaSpiel.getHeimVerein();
			HeimTeam.m_Text = HeimVerein.GetNamenKurz(30);
			AuswVerein = pLigaSpiel.getAuswaertsVerein();
			AuswTeam.m_Text = AuswVerein.GetNamenKurz(30);
			Spielname.m_Text = pLigaSpiel.getTagLigaSpieltagString();
		}
		Nationalspiel = pNutzer.m_NutzerNextGegner.istLaenderspiel;
	}

	/// <summary>
	/// Draws the club names, match name and strength lines; used by both Paint branches.
	/// </summary>
	private void PaintVereine()
	{
		HeimTeam.Paint();
		AuswTeam.Paint();
		Spielname.Paint();
		HeimInfoLabel.Paint();
		GastInfoLabel.Paint();
	}
}
