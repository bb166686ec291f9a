/*
 * Base popup with a title, a body text and OK and cancel buttons, which subclasses reshape by
 * overriding SetSchirm, Paint and KlickEvent. The constructor calls the virtual SetSchirm, so a
 * subclass override runs during base construction. OK closes the popup, returns to zurueckSchirm
 * and fires EventManager event 4 with Value 1. Cancel returns with m_KlickEvent set to 0 and fires
 * nothing.
 */
using UnityEngine;
using UnityEngine.Profiling;

public class PopDialog : Schirm
{
	/// <summary>
	/// Only GetMainInstance creates and returns this shared plain dialog.
	/// </summary>
	private static PopDialog instance;

	public Label m_Titel;

	public Label m_Text;

	public Button Abr_Button;

	public Button OK_Button;

	public int m_KlickEvent;

	/// <summary>
	/// Screen restored on close. Every closing path resets it to Keiner afterwards.
	/// </summary>
	public Main_Grafik.PopSchirme zurueckSchirm;

	public static Rect MittelPos;

	public static bool PopUpSichtbar = false;

	public PopDialog()
	{
		SwichtSchirmart(Schirmtyp.PopUP);
		m_Titel = new Label();
		m_Titel.m_Farbe = Enums.Farbe.schwarz;
		m_Text = new Label();
		m_Text.m_Farbe = Enums.Farbe.weiss;
		zurueckSchirm = Main_Grafik.PopSchirme.Keiner;
		mit_Portrait = false;
		mit_HUD = false;
		mit_WeiterButton = false;
		mit_Verein = false;
		mit_QuickMenue = false;
		mitIconMenue = false;
		mit_Logo = false;
		SetSchirm();
	}

	public void SetKlick(int KlickEvent)
	{
		m_KlickEvent = KlickEvent;
	}

	public static PopDialog GetMainInstance()
	{
		if (instance == null)
		{
			instance = new PopDialog();
			// The dialog is centred at half the screen size: on 1920×1080 it sits at 480,270 and
			// measures 960×540.
			instance.SetPos(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4, Screen.width / 2, Screen.height / 2);
		}
		instance.SetSchirm();
		return instance;
	}

	public virtual void SetSchirm()
	{
		BG = guiToken.Popup[2];
		Abr_Button = new Button();
		if (OK_Button == null)
		{
			OK_Button = new Button();
		}
		OK_Button.m_Typ = 14;
		Abr_Button.m_Typ = 16;
		Abr_Button.m_Ebene = 1;
		OK_Button.m_Ebene = 1;
		Abr_Button.m_Text = Sprache.Text(370);
		OK_Button.m_Text = Sprache.Text(175);
		OK_Button.m_Pos = SpeicherDialog.GetInstance().Positions[7];
		Abr_Button.m_Pos = SpeicherDialog.GetInstance().Positions[1];
		m_Titel.m_Fontgr = 28;
		m_Titel.m_Pos = SpeicherDialog.GetInstance().Positions[10];
		m_Text.m_Fontgr = 22;
		m_Text.m_Pos = SpeicherDialog.GetInstance().Positions[2];
		m_Text.m_Alligment = TextAnchor.UpperLeft;
		MittelPos = SpeicherDialog.GetInstance().Positions[11];
	}

	public virtual void PaintModular(int WindowID)
	{
		guiToken.PaintBlank(2);
		// The position is recomputed on every pass, so the popup stays centred after the screen
		// size changes.
		SetPos(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4, Screen.width / 2, Screen.height / 2);
		Paint();
	}

	public virtual bool Paint()
	{
		PaintBG();
		PaintStretchBG();
		GUI_Token.PMatrix(true);
		PaintScreen();
		GUI.DrawTexture(MittelPos, GUI_Token.instance.BGSeite[13]);
		m_Titel.Paint();
		m_Text.Paint();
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

	public virtual void PaintScreen()
	{
	}

	public virtual void KlickEvent(int welches)
	{
		switch (welches)
		{
		default:
			return;
		case 1:
			m_KlickEvent = 1;
			Main_Grafik.instance.currentPopSchirm = zurueckSchirm;
			zurueckSchirm = Main_Grafik.PopSchirme.Keiner;
			// Value is set before CallEvent so that event 4's handlers see 1.
			EventManager.Value = m_KlickEvent;
			EventManager.CallEvent(4);
			return;
		case 2:
			m_KlickEvent = 0;
			Main_Grafik.instance.currentPopSchirm = zurueckSchirm;
			zurueckSchirm = Main_Grafik.PopSchirme.Keiner;
			return;
		// 3 closes like the other cases but fires event 2 and passes on whatever m_KlickEvent
		// holds, for example a value set through SetKlick.
		case 3:
			break;
		case 0:
			return;
		}
		Main_Grafik.instance.currentPopSchirm = zurueckSchirm;
		zurueckSchirm = Main_Grafik.PopSchirme.Keiner;
		EventManager.Value = m_KlickEvent;
		EventManager.CallEvent(2);
	}
}
