/*
 * Asks whether to overwrite the save named in the static FileName, which must be set before the
 * popup is shown. OK saves through Game.SpeichereSpielstand and opens the SpeicherAnzeige popup
 * for the same name. Cancel returns to Speicherdialog and fires event 0. Both paths clear FilePfad
 * and FileName afterwards.
 */
using UnityEngine;
using UnityEngine.Profiling;

public class UeberschreibenDialog : PopDialog
{
	private static UeberschreibenDialog instance;

	/// <summary>
	/// Hides PopDialog.MittelPos, so this dialog keeps its own copy of the frame position.
	/// </summary>
	public static Rect MittelPos;

	public static string FilePfad;

	public static string FileName;

	public UeberschreibenDialog()
	{
		mit_Portrait = false;
		mit_Logo = false;
		mit_HUD = false;
		mit_WeiterButton = false;
		mit_Verein = false;
		mit_HUD = false;
		mit_WeiterButton = false;
		mit_QuickMenue = false;
		mitIconMenue = false;
		SwichtSchirmart(Schirmtyp.PopUP);
		m_Titel = new Label();
		m_Titel.m_Text = "";
		m_Titel.m_Farbe = Enums.Farbe.schwarz;
		m_Text = new Label();
		m_Text.m_Farbe = Enums.Farbe.weiss;
		m_Text.m_Text = "";
		mit_Portrait = false;
		mit_Logo = false;
		mit_HUD = false;
		mit_WeiterButton = false;
		mit_Verein = false;
		mit_HUD = false;
		mit_WeiterButton = false;
		mit_QuickMenue = false;
		mitIconMenue = false;
	}

	public static UeberschreibenDialog GetInstance()
	{
		if (instance == null)
		{
			instance = new UeberschreibenDialog();
			instance.CheckInEvents();
		}
		// SetSchirm runs on every call and builds new OK and cancel buttons each time.
		instance.SetSchirm();
		return instance;
	}

	public override void SetSchirm()
	{
		BG = guiToken.Popup[2];
		Abr_Button = new Button();
		OK_Button = new Button();
		OK_Button.m_Typ = 14;
		Abr_Button.m_Typ = 16;
		Abr_Button.m_Ebene = 1;
		OK_Button.m_Ebene = 1;
		Abr_Button.m_Text = Sprache.Text(370);
		OK_Button.m_Text = Sprache.Text(175);
		OK_Button.m_Pos = SpeicherDialog.GetInstance().Positions[7];
		Abr_Button.m_Pos = SpeicherDialog.GetInstance().Positions[1];
		m_Titel.m_Farbe = Enums.Farbe.schwarz;
		m_Titel.m_Fontgr = 28;
		m_Titel.m_Pos = SpeicherDialog.GetInstance().Positions[10];
		m_Text.m_Fontgr = 22;
		m_Text.m_Farbe = Enums.Farbe.weiss;
		m_Text.m_Pos = SpeicherDialog.GetInstance().Positions[2];
		m_Text.m_Alligment = TextAnchor.UpperLeft;
		MittelPos = SpeicherDialog.GetInstance().Positions[11];
	}

	public override bool Paint()
	{
		PaintBG();
		PaintStretchBG();
		GUI_Token.PMatrix(true);
		PaintScreen();
		// Title and body are rebuilt on every pass from FileName, so a change to it shows at once.
		m_Titel.m_Text = Sprache.Text(510) + " " + FileName;
		m_Text.m_Text = Sprache.Text(511) + " " + FileName + " " + Sprache.Text(512);
		m_Titel.Paint();
		m_Text.Paint();
		GUI.DrawTexture(MittelPos, GUI_Token.instance.BGSeite[13]);
		if (OK_Button.Paint())
		{
			KlickEvent(1);
		}
		if (Abr_Button.Paint())
		{
			KlickEvent(2);
		}
		return false;
	}

	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
		default:
			return;
		case 1:
			Game.SpeichereSpielstand(FileName);
			// The name is handed to SpeicherAnzeigeDialog before FileName is cleared below.
			SpeicherAnzeigeDialog.FileName = FileName;
			Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.SpeicherAnzeige);
			EventManager.Value = m_KlickEvent;
			FilePfad = "";
			FileName = "";
			return;
		case 2:
			break;
		case 0:
			return;
		}
		// Cancel reopens the save dialog and fires event 0 before the names are cleared.
		Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Speicherdialog;
		EventManager.CallEvent(0);
		FilePfad = "";
		FileName = "";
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
}
