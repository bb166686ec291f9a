/*
 * Runs the save and load popup in three modes: a menu, a load view and a save view. Clicks in
 * Paint pass numeric codes to KlickEvent, which switches between the modes. SetTexte scans the
 * save folder for .sav files and fills three lists kept index-aligned with the table rows, so the
 * table's selected index picks the name, full path and date of one save. Each SetSchirm reloads
 * the layout CSV into Positions and rebuilds the buttons, table and text field, and the other
 * dialogs read their rectangles from this same Positions array.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class SpeicherDialog : PopDialog
{
	private static SpeicherDialog instance;

	private Tabelle fileTabelle;

	private Button quickSaveButton;

	private Button saveButton;

	private Button loadButton;

	private Button weiterButton;

	private Button loeschenButton;

	public SpeicherDialogModus m_Modus;

	private bool ready;

	private Textfield textfeld;

	/// <summary>
	/// SetTexte fills the full paths, date texts and display names together, so index i in each
	/// list refers to the same file and to table row i.
	/// </summary>
	private List<string> spielstandPfade = new List<string>();

	private List<string> spielstandDatum = new List<string>();

	private List<string> spielstaende = new List<string>();

	private bool tabelleReady;

	/// <summary>
	/// This static flag is read in Paint and in the load click. When it is set, Paint forces the
	/// load view on every frame and hides the save buttons.
	/// </summary>
	public static bool vomStartschirm;

	public Label DateiInfo1;

	public Label DateiInfo2;

	/// <summary>
	/// Holds one rectangle until LoadPositons replaces it with the CSV rows. Indices up to 21 are
	/// read, so the file must provide at least 22 rectangles.
	/// </summary>
	public Rect[] Positions = new Rect[1];

	public enum SpeicherDialogModus
	{
		menue,
		speichern,
		laden
	}

	public SpeicherDialog(bool startSchirm = false)
	{
		ready = false;
		SwichtSchirmart(Schirmtyp.PopUP);
		m_Titel = new Label();
		m_Titel.m_Text = Sprache.Text(9);
		m_Titel.m_Farbe = Enums.Farbe.schwarz;
		mit_Portrait = false;
		mit_HUD = false;
		mit_WeiterButton = false;
		mit_Verein = false;
		mit_QuickMenue = false;
		mitIconMenue = false;
		mit_Logo = false;
		m_Modus = SpeicherDialogModus.menue;
		m_Text = new Label();
		m_Text.m_Text = "";
		m_Text.m_Farbe = Enums.Farbe.schwarz;
		tabelleReady = false;
		SetSchirm();
	}

	/// <summary>
	/// Both branches run SetSchirm, so each call reloads the layout, rescans the folder and
	/// rebuilds the table, which resets its selection to 0.
	/// </summary>
	public static SpeicherDialog GetInstance()
	{
		if (instance == null)
		{
			instance = new SpeicherDialog();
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
		if (DateiInfo1 == null)
		{
			DateiInfo1 = new Label();
		}
		if (DateiInfo2 == null)
		{
			DateiInfo2 = new Label();
		}
		// InitButtons must come first, because it loads Positions, which InitTabelle and the label
		// settings below index into.
		InitButtons();
		InitTabelle();
		m_Titel.m_Fontgr = 28;
		m_Titel.m_Pos = Positions[10];
		m_Text.m_Fontgr = 22;
		m_Text.m_Pos = Positions[10];
		m_Text.m_Alligment = TextAnchor.UpperLeft;
		SetTexte();
		DateiInfo1.m_Pos = Positions[12];
		DateiInfo1.m_Fontgr = 18;
		DateiInfo1.m_Farbe = Enums.Farbe.schwarz;
		DateiInfo1.m_Alligment = TextAnchor.MiddleCenter;
		DateiInfo2.m_Pos = Positions[13];
		DateiInfo2.m_Fontgr = 18;
		DateiInfo2.m_Farbe = Enums.Farbe.schwarz;
		DateiInfo2.m_Alligment = TextAnchor.MiddleCenter;
		ready = true;
	}

	private void InitButtons()
	{
		LoadPositons();
		BG = guiToken.Popup[2];
		Abr_Button = new Button();
		Abr_Button.m_Typ = 16;
		Abr_Button.m_Text = Sprache.Text(370);
		Abr_Button.m_Pos = Positions[1];
		Abr_Button.m_Ebene = 1;
		quickSaveButton = new Button();
		quickSaveButton.m_Typ = 14;
		quickSaveButton.m_Text = Sprache.Text(504);
		quickSaveButton.m_Pos = Positions[4];
		quickSaveButton.m_Ebene = 1;
		loadButton = new Button();
		loadButton.m_Typ = 14;
		loadButton.m_Text = Sprache.Text(503);
		loadButton.m_Pos = Positions[3];
		loadButton.m_Ebene = 1;
		saveButton = new Button();
		saveButton.m_Typ = 14;
		saveButton.m_Text = Sprache.Text(505);
		saveButton.m_Pos = Positions[5];
		saveButton.m_Ebene = 1;
		weiterButton = new Button();
		weiterButton.m_Typ = 14;
		weiterButton.m_Text = Sprache.Text(20);
		weiterButton.m_Pos = Positions[7];
		weiterButton.m_Ebene = 1;
		loeschenButton = new Button();
		loeschenButton.m_Typ = 15;
		loeschenButton.m_Text = Sprache.Text(506);
		loeschenButton.m_Pos = Positions[18];
		loeschenButton.m_Ebene = 1;
		PopDialog.MittelPos = Positions[11];
	}

	private void InitTabelle()
	{
		// A new table replaces the old one on every call, so the selected row and scroll state
		// start over.
		fileTabelle = new Tabelle();
		fileTabelle.m_Typ = 1;
		fileTabelle.m_Pos = Positions[8];
		fileTabelle.m_Scrollan = true;
		fileTabelle.m_AnzahlSpalten = 1;
		fileTabelle.m_SpaltenGroesse[0] = 14;
		fileTabelle.m_Fontgr = 18;
		fileTabelle.m_PadSteuerungan = false;
		fileTabelle.m_Pad_makiert = 0;
		fileTabelle.m_Scrollan = true;
		fileTabelle.m_ScrollAnzeigeElemente = 10;
		fileTabelle.m_ScroollScreenPos = Positions[21];
		fileTabelle.m_Scroll.ohenAbzug = true;
		fileTabelle.m_Auswahlbalken_aktiv = true;
		fileTabelle.m_Ueberschrift[0] = "";
		fileTabelle.m_selektiert = 0;
		fileTabelle.keinWahlmoeglich = false;
		fileTabelle.mitRahmen = true;
		// The text field is replaced as well; SetTexte then prefills it only if its text is empty
		// or a single space.
		textfeld = new Textfield();
		textfeld.m_Pos = Positions[14];
		textfeld.mit_Ueberschrift = false;
		tabelleReady = true;
	}

	public void SetTexte()
	{
		fileTabelle.NullstellenText();
		spielstaende.Clear();
		spielstandPfade.Clear();
		spielstandDatum.Clear();
		// The folder string ends in a slash and is passed unchanged to GetFiles, whose results
		// start with that same string; the Replace below strips it, so a file at
		// .../save/Spiel.sav becomes the name Spiel. Directory.GetFiles throws if the folder does
		// not exist.
		string speicherOrdner = Application.dataPath + "/../save/";
		string[] files = Directory.GetFiles(speicherOrdner, "*.sav");
		string spielstandName = "";
		for (int i = 0; i < files.Length; i++)
		{
			spielstandName = files[i];
			spielstandPfade.Add(Path.GetFullPath(files[i]));
			spielstandName = spielstandName.Replace(".sav", "");
			spielstandName = spielstandName.Replace(speicherOrdner, "");
			spielstaende.Add(spielstandName);
			// The date text is day.month.year, two line breaks, then hour:minute followed by
			// Sprache text 507. Only the minute is zero-padded, so a write at 9:05 shows 9:05 and
			// one at 14:30 shows 14:30.
			System.DateTime lastWriteTime = File.GetLastWriteTime(files[i]);
			string datumText = lastWriteTime.Day.ToString();
			datumText += ".";
			datumText += lastWriteTime.Month;
			datumText += ".";
			datumText += lastWriteTime.Year;
			datumText += "\n";
			datumText += "\n";
			datumText += lastWriteTime.Hour;
			datumText += ":";
			if (lastWriteTime.Minute < 10)
			{
				datumText += "0";
			}
			datumText += lastWriteTime.Minute;
			datumText = datumText + " " + Sprache.Text(507);
			spielstandDatum.Add(datumText);
		}
		fileTabelle.NullstellenText();
		foreach (string spielstaende2 in spielstaende)
		{
			fileTabelle.m_Spalten1.Add(spielstaende2);
		}
		fileTabelle.m_Anzahl = fileTabelle.m_Spalten1.Count;
		// The table shows 10 elements at once, so scrolling is turned on only from 11 saves
		// upward.
		if (fileTabelle.m_Anzahl <= 10)
		{
			fileTabelle.m_Scrollan = false;
		}
		else
		{
			fileTabelle.m_Scrollan = true;
		}
		// The name field is prefilled with the selected save only when the field is blank and that
		// row exists; with no saves, it stays as it is.
		if (textfeld.m_Text == "" || textfeld.m_Text == " ")
		{
			if (fileTabelle.m_selektiert < spielstandDatum.Count)
			{
				textfeld.m_Text = spielstaende[fileTabelle.m_selektiert];
			}
		}
	}

	public override bool Paint()
	{
		Schirmart = Schirm.Schirmtyp.PopUP;
		if (!ready)
		{
			return false;
		}
		// Becomes true when a click closes the dialog, starts a load or opens the delete popup;
		// saving through weiterButton leaves it false.
		bool result = false;
		PaintBG();
		PaintStretchBG();
		GUI_Token.PMatrix(recalc: true);
		PaintScreen();
		m_Titel.Paint();
		if (vomStartschirm)
		{
			m_Modus = SpeicherDialogModus.laden;
			weiterButton.m_Pos = Positions[7];
			weiterButton.m_Text = Sprache.Text(503);
		}
		switch (m_Modus)
		{
		case SpeicherDialogModus.menue:
			GUI.DrawTexture(Positions[15], GUI_Token.instance.BGSeite[15]);
			m_Titel.m_Text = Sprache.Text(454);
			m_Titel.Paint();
			Abr_Button.m_Pos = Positions[16];
			Abr_Button.m_Typ = 1;
			loadButton.m_Typ = 1;
			saveButton.m_Typ = 1;
			Abr_Button.m_Typ = 15;
			quickSaveButton.m_Typ = 1;
			if (Abr_Button.Paint())
			{
				KlickEvent(1);
				result = true;
			}
			if (loadButton.Paint())
			{
				KlickEvent(4);
			}
			// Save and quick save are offered only when the dialog was not opened from the start
			// screen.
			if (!vomStartschirm)
			{
				if (quickSaveButton.Paint())
				{
					KlickEvent(3);
				}
				if (saveButton.Paint())
				{
					KlickEvent(5);
				}
			}
			break;
		case SpeicherDialogModus.laden:
			GUI.DrawTexture(PopDialog.MittelPos, GUI_Token.instance.BGSeite[13]);
			m_Titel.m_Text = Sprache.Text(9);
			m_Titel.Paint();
			GUI.DrawTexture(Positions[9], GUI_Token.instance.BGSeite[14]);
			Abr_Button.m_Pos = Positions[1];
			Abr_Button.m_Typ = 16;
			if (Abr_Button.Paint())
			{
				KlickEvent(1);
				result = true;
			}
			weiterButton.m_Pos = Positions[7];
			weiterButton.m_Text = Sprache.Text(503);
			if (weiterButton.Paint())
			{
				KlickEvent(7);
				result = true;
			}
			fileTabelle.Paint();
			// The index check covers an empty save folder, where selection 0 has no entry in the
			// lists.
			if (fileTabelle.m_selektiert < spielstandDatum.Count)
			{
				DateiInfo1.m_Text = spielstandDatum[fileTabelle.m_selektiert];
				DateiInfo2.m_Text = spielstaende[fileTabelle.m_selektiert];
				DateiInfo1.Paint();
				DateiInfo2.Paint();
			}
			break;
		case SpeicherDialogModus.speichern:
			m_Titel.m_Text = Sprache.Text(504);
			m_Titel.Paint();
			GUI.DrawTexture(Positions[9], GUI_Token.instance.BGSeite[14]);
			Abr_Button.m_Pos = Positions[19];
			Abr_Button.m_Typ = 16;
			if (Abr_Button.Paint())
			{
				KlickEvent(1);
				result = true;
			}
			weiterButton.m_Pos = Positions[17];
			weiterButton.m_Text = Sprache.Text(502);
			if (weiterButton.Paint())
			{
				KlickEvent(8);
			}
			if (loeschenButton.Paint())
			{
				KlickEvent(9);
				result = true;
			}
			fileTabelle.Paint();
			fileTabelle.Paint();
			// m_Update marks a new selection in the table. Only then is the field overwritten with
			// that save's name, so typed text survives later frames.
			if (fileTabelle.m_Update)
			{
				if (fileTabelle.m_selektiert < spielstandDatum.Count)
				{
					textfeld.m_Text = spielstaende[fileTabelle.m_selektiert];
				}
				fileTabelle.m_Update = false;
			}
			// Paint returns the field's current text, and storing it back lets the typed name
			// reach the save click.
			textfeld.m_Text = textfeld.Paint();
			if (fileTabelle.m_selektiert < spielstandDatum.Count)
			{
				DateiInfo1.m_Text = spielstandDatum[fileTabelle.m_selektiert];
				DateiInfo2.m_Text = spielstaende[fileTabelle.m_selektiert];
				DateiInfo1.Paint();
				DateiInfo2.Paint();
			}
			break;
		}
		return result;
	}

	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
		case 1:
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			break;
		// Quick save always writes under "Auto", apart from the weekly autosaves.
		case 3:
			Game.SpeichereSpielstand("Auto");
			SpeicherAnzeigeDialog.FileName = "Auto";
			Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.SpeicherAnzeige);
			break;
		case 4:
			SetTexte();
			weiterButton.m_Text = Sprache.Text(503);
			m_Modus = SpeicherDialogModus.laden;
			break;
		case 5:
			SetTexte();
			weiterButton.m_Text = Sprache.Text(502);
			m_Modus = SpeicherDialogModus.speichern;
			break;
		case 6:
			m_Modus = SpeicherDialogModus.menue;
			break;
		case 7:
		{
			// With no saves listed, the load click does nothing.
			if (spielstandPfade.Count <= 0)
			{
				break;
			}
			LoadClass.isLoading = true;
			if (vomStartschirm)
			{
				Grafik_Start.GetInstance().LadeText.m_Text = Sprache.Text(44);
			}
			else
			{
				Grafik_Buero.instance.LadeText.m_Text = Sprache.Text(44);
			}
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			SwichtSchirmart(Schirmtyp.BGMenu);
			Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
			// The second argument to LadeSpielstand depends on where the load starts: 0 on the
			// start screen at first start, 1 on the start screen otherwise, and 2 in the game. In
			// the game, the office screen is made current first and visibility is updated after
			// the call.
			if (LevelControll.Erststart && vomStartschirm)
			{
				Game.LadeSpielstand(spielstandPfade[fileTabelle.m_selektiert], 0);
			}
			else if (vomStartschirm)
			{
				Game.LadeSpielstand(spielstandPfade[fileTabelle.m_selektiert], 1);
			}
			else
			{
				if (Main_Grafik.instance.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Buero)
				{
					Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
				}
				Game.LadeSpielstand(spielstandPfade[fileTabelle.m_selektiert], 2);
				LevelControll.instance.UpdateVisibility();
			}
			break;
		}
		case 8:
		{
			bool dateiVorhanden = false;
			// An existing file with the typed name is not written here; the overwrite popup gets
			// its full path and its name with extension, and the method returns.
			string path = Application.dataPath + "/../save/";
			if (File.Exists(path + textfeld.m_Text + ".sav"))
			{
				dateiVorhanden = true;
			}
			if (dateiVorhanden)
			{
				UeberschreibenDialog.FilePfad = path + textfeld.m_Text + ".sav";
				UeberschreibenDialog.FileName = textfeld.m_Text + ".sav";
				Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.DateiUeberschreiben);
				return;
			}
			// FileName gets the typed name without the extension, for the progress popup to show.
			SpeicherAnzeigeDialog.FileName = textfeld.m_Text;
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			Game.SpeichereSpielstand(textfeld.m_Text);
			Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.SpeicherAnzeige);
			break;
		}
		case 9:
		{
			bool loeschDateiVorhanden = false;
			string path2 = Application.dataPath + "/../save/";
			// Read before LoeschenDialog.GetInstance, which lays this dialog out anew with a new field.
			string name = textfeld.m_Text;
			if (File.Exists(path2 + name + ".sav"))
			{
				loeschDateiVorhanden = true;
			}
			// The delete popup opens even when no such file exists; its path fields are set only
			// for an existing file.
			if (loeschDateiVorhanden)
			{
				LoeschenDialog.GetInstance().UFilePfad = path2 + name + ".sav";
				LoeschenDialog.GetInstance().UFileName = name + ".sav";
			}
			Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.DateiLoeschen);
			break;
		}
		}
	}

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
		GetInstance();
	}

	/// <summary>
	/// The path is relative to the data folder, and the array that readPositions returns replaces
	/// Positions entirely.
	/// </summary>
	public void LoadPositons()
	{
		Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/SaveDialog.csv");
	}
}
