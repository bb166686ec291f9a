/*
 * Shows a confirm-or-cancel popup tied to a ticker event object, kept as one instance that
 * GetMainInstance makes at half the screen size in its centre. SetSchirm takes its rectangles from
 * SpeicherDialog's layout table, and Paint draws the labels and both buttons. Clicks go to
 * KlickEvent, which closes the popup and clears tickerevent_SM.EventAktiv. Layout, drawing and
 * click handling are virtual so subclasses can replace them.
 */
using UnityEngine;

public class SpielAktionDialog : Schirm
{
	private static SpielAktionDialog instance;

	public Label m_Titel;

	public Label m_Text;

	public Button Abr_Button;

	public Button OK_Button;

	public int m_KlickEvent;

	public Main_Grafik.PopSchirme zurueckSchirm;

	public static Rect MittelPos;

	/// <summary>
	/// Must be assigned before OK or cancel is clicked, because both clicks write to its
	/// EventAktiv.
	/// </summary>
	public SC_Tickerevent_SM tickerevent_SM;

	public SpielAktionDialog()
	{
		SwichtSchirmart(Schirmtyp.PopUP);
		m_Titel = new Label();
		m_Titel.m_Farbe = Enums.Farbe.schwarz;
		m_Text = new Label();
		m_Text.m_Farbe = Enums.Farbe.weiss;
		SetSchirm();
		zurueckSchirm = Main_Grafik.PopSchirme.Keiner;
		mit_Portrait = false;
		mit_HUD = false;
		mit_WeiterButton = false;
		mit_Verein = false;
		mit_QuickMenue = false;
		mitIconMenue = false;
		mit_Logo = false;
	}

	public void SetKlick(int KlickEvent)
	{
		m_KlickEvent = KlickEvent;
	}

	public static SpielAktionDialog GetMainInstance()
	{
		if (instance == null)
		{
			instance = new SpielAktionDialog();
			// x is half the width minus a quarter: on a 1920 by 1080 screen, the box starts at
			// 480, 270 and is 960 by 540.
			instance.SetPos(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4, Screen.width / 2, Screen.height / 2);
		}
		instance.SetSchirm();
		return instance;
	}

	public virtual void SetSchirm()
	{
		BG = guiToken.Popup[2];
		// Buttons are made once, so their text is kept; type, layer and position are reset on each
		// call.
		if (Abr_Button == null)
		{
			Abr_Button = new Button();
			Abr_Button.m_Text = Sprache.Text(370);
		}
		if (OK_Button == null)
		{
			OK_Button = new Button();
			OK_Button.m_Text = Sprache.Text(175);
		}
		OK_Button.m_Typ = 14;
		Abr_Button.m_Typ = 16;
		Abr_Button.m_Ebene = 1;
		OK_Button.m_Ebene = 1;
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
		GUI_Token.instance.PaintBlank(2);
		// The position is recomputed from the current screen size on every call before painting.
		SetPos(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4, Screen.width / 2, Screen.height / 2);
		Paint();
	}

	public virtual bool Paint()
	{
		PaintBG();
		PaintStretchBG();
		GUI_Token.PMatrix(recalc: true);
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
		// OK sets m_KlickEvent to 1 and publishes it through EventManager.Value; cancel sets it to
		// 0 and publishes nothing.
		switch (welches)
		{
		case 1:
			tickerevent_SM.EventAktiv = false;
			m_KlickEvent = 1;
			zurueckSchirm = Main_Grafik.PopSchirme.Keiner;
			Main_Grafik.instance.currentPopSchirm = zurueckSchirm;
			Main_Grafik.instance.currentPop2Schirm = Main_Grafik.PopSchirme.Keiner;
			EventManager.Value = m_KlickEvent;
			break;
		case 2:
			m_KlickEvent = 0;
			tickerevent_SM.EventAktiv = false;
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			zurueckSchirm = Main_Grafik.PopSchirme.Keiner;
			Main_Grafik.instance.currentPop2Schirm = Main_Grafik.PopSchirme.Keiner;
			break;
		case 3:
			// Code 3 returns to the stored popup and clears it, then passes m_KlickEvent to
			// EventManager.Value before calling event 2.
			Main_Grafik.instance.currentPopSchirm = zurueckSchirm;
			zurueckSchirm = Main_Grafik.PopSchirme.Keiner;
			EventManager.Value = m_KlickEvent;
			EventManager.CallEvent(2);
			break;
		}
	}
}
