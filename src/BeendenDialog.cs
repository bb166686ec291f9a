/*
 * Shows a modal quit confirmation popup with a title, explanatory text, a centre image and
 * OK/cancel buttons. GetInstance lazily creates one shared dialog and runs SetSchirm again on
 * every call, which rebuilds both buttons and re-reads the layout rectangles from SpeicherDialog's
 * position table. Paint draws everything on each GUI pass and passes button clicks to KlickEvent,
 * where OK clears the active popup and quits the application and cancel only clears the popup.
 */
using UnityEngine;

public class BeendenDialog : PopDialog
{
	public BeendenDialog()
	{
		this.SwichtSchirmart(Schirm.Schirmtyp.PopUP);
		this.mit_Portrait = false;
		this.mit_Logo = false;
		this.mit_HUD = false;
		this.mit_WeiterButton = false;
		this.mit_Verein = false;
		this.mit_HUD = false;
		this.mit_WeiterButton = false;
		this.mit_QuickMenue = false;
		this.mitIconMenue = false;
		this.m_Titel = new Label();
		this.m_Titel.m_Text = Sprache.Text(508);
		this.m_Titel.m_Farbe = Enums.Farbe.schwarz;
		this.m_Text = new Label();
		this.m_Text.m_Text = Sprache.Text(509);
		this.m_Text.m_Farbe = Enums.Farbe.schwarz;
	}

	public static BeendenDialog GetInstance()
	{
		if (BeendenDialog.instance == null)
		{
			BeendenDialog.instance = new BeendenDialog();
		}
		BeendenDialog.instance.SetSchirm();
		return BeendenDialog.instance;
	}

	/// <summary>
	/// Runs on every GetInstance call, so the buttons are new objects each time, and the black text
	/// colour set in the constructor is replaced by white here.
	/// </summary>
	public override void SetSchirm()
	{
		this.BG = this.guiToken.Popup[2];
		this.Abr_Button = new Button();
		this.OK_Button = new Button();
		this.OK_Button.m_Typ = 14;
		this.Abr_Button.m_Typ = 16;
		this.Abr_Button.m_Text = Sprache.Text(370);
		this.Abr_Button.m_Ebene = 1;
		this.OK_Button.m_Text = Sprache.Text(175);
		this.OK_Button.m_Pos = SpeicherDialog.GetInstance().Positions[7];
		this.OK_Button.m_Ebene = 1;
		this.Abr_Button.m_Pos = SpeicherDialog.GetInstance().Positions[1];
		this.m_Titel.m_Fontgr = 28;
		this.m_Titel.m_Pos = SpeicherDialog.GetInstance().Positions[10];
		this.m_Text.m_Fontgr = 22;
		this.m_Text.m_Farbe = Enums.Farbe.weiss;
		this.m_Text.m_Pos = SpeicherDialog.GetInstance().Positions[2];
		this.m_Text.m_Alligment = TextAnchor.UpperLeft;
		// MittelPos is static, so it keeps the rectangle from the most recent SetSchirm call, and
		// Paint reads it from there.
		BeendenDialog.MittelPos = SpeicherDialog.GetInstance().Positions[11];
	}

	public override bool Paint()
	{
		this.PaintBG();
		this.PaintStretchBG();
		GUI_Token.PMatrix(true);
		this.PaintScreen();
		this.m_Titel.Paint();
		this.m_Text.Paint();
		GUI.DrawTexture(BeendenDialog.MittelPos, GUI_Token.instance.BGSeite[13]);
		if (this.OK_Button.Paint())
		{
			this.KlickEvent(1);
		}
		if (this.Abr_Button.Paint())
		{
			this.KlickEvent(2);
		}
		return false;
	}

	public override void KlickEvent(int welches)
	{
		if (welches == 1)
		{
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			EventManager.Value = this.m_KlickEvent;
			Application.Quit();
			return;
		}
		if (welches == 2)
		{
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			return;
		}
		// Paint does not raise case 3; this case closes the popup and fires event 2 with this
		// dialog's click value instead of quitting.
		if (welches != 3)
		{
			return;
		}
		Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
		EventManager.Value = this.m_KlickEvent;
		EventManager.CallEvent(2);
	}

	public static BeendenDialog instance;

	public static Rect MittelPos;
}
