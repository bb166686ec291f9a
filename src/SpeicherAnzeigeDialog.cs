/*
 * Shows the progress of a save or load in a popup. While LoadClass reports loading, it draws a
 * progress bar; once loading is done, it shows a finished message built from FileName and an OK
 * button that closes the popup. The single instance is built on the first GetInstance call, which
 * also hooks RePaint into EventManager.RePaint. Every later GetInstance call re-runs SetSchirm,
 * which takes its rectangles from SpeicherDialog's layout table.
 */
using UnityEngine;

public class SpeicherAnzeigeDialog : PopDialog
{
	private static SpeicherAnzeigeDialog instance;

	private Ladebalken ladebalken;

	/// <summary>
	/// SpeicherDialog sets this before it shows the popup. It is placed between two Sprache texts
	/// in the status line, and the OK click resets it to an empty string.
	/// </summary>
	public static string FileName;

	public SpeicherAnzeigeDialog()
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
		m_Titel.m_Text = Sprache.Text(1799);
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

	/// <summary>
	/// RePaint is registered only when the instance is first made, but SetSchirm runs on every
	/// call, so each repaint event lays the popup out again.
	/// </summary>
	public static SpeicherAnzeigeDialog GetInstance()
	{
		if (instance == null)
		{
			instance = new SpeicherAnzeigeDialog();
			instance.CheckInEvents();
		}
		instance.SetSchirm();
		return instance;
	}

	public override void SetSchirm()
	{
		// Rectangle 20 of SpeicherDialog's table holds the bar. A new bar is made on each
		// SetSchirm, and its value is set from LoadClass.Ladestand at paint time.
		Rect rect = SpeicherDialog.GetInstance().Positions[20];
		ladebalken = new Ladebalken(rect);
		BG = guiToken.Popup[2];
		OK_Button = new Button();
		OK_Button.m_Typ = 14;
		OK_Button.m_Ebene = 1;
		OK_Button.m_Text = Sprache.Text(175);
		OK_Button.m_Pos = SpeicherDialog.GetInstance().Positions[18];
		m_Titel.m_Farbe = Enums.Farbe.schwarz;
		m_Titel.m_Fontgr = 28;
		m_Titel.m_Pos = SpeicherDialog.GetInstance().Positions[10];
		m_Text.m_Fontgr = 22;
		m_Text.m_Farbe = Enums.Farbe.weiss;
		m_Text.m_Pos = SpeicherDialog.GetInstance().Positions[2];
		m_Text.m_Alligment = TextAnchor.UpperLeft;
	}

	public override bool Paint()
	{
		PaintBG();
		PaintStretchBG();
		GUI_Token.PMatrix(recalc: true);
		PaintScreen();
		m_Titel.Paint();
		// Both conditions are needed: with Ladestand at 100 but isLoading still true, the bar and
		// the in-progress text keep showing.
		if (LoadClass.Ladestand >= 100 && !LoadClass.isLoading)
		{
			m_Text.m_Text = Sprache.Text(1800) + " " + FileName + " " + Sprache.Text(1801);
			// In developer turbo mode, the popup closes itself on the first finished frame without
			// waiting for OK.
			if (TestBott.entwicklerTurbo)
			{
				KlickEvent(1);
			}
			if (OK_Button.Paint())
			{
				KlickEvent(1);
			}
		}
		else
		{
			DrawLoading();
			m_Text.m_Text = Sprache.Text(1800) + " " + FileName + " " + Sprache.Text(1802);
		}
		m_Text.Paint();
		return false;
	}

	private void DrawLoading()
	{
		ladebalken.Stand = LoadClass.Ladestand;
		ladebalken.Paint();
	}

	public override void KlickEvent(int welches)
	{
		// Only code 1 acts: it closes the popup, passes m_KlickEvent to EventManager.Value and
		// clears FileName.
		if (welches != 0 && welches == 1)
		{
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			EventManager.Value = m_KlickEvent;
			FileName = "";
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
}
