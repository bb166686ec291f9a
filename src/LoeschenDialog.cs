/*
 * Shows a confirmation popup for deleting one save file. The caller sets UFilePfad and UFileName
 * before the popup is shown. Paint rebuilds the title and message from UFileName on every frame.
 * OK deletes the file and cancel does not, and both return to the save dialog. All positions are
 * borrowed from SpeicherDialog.
 */
using System.IO;
using UnityEngine;

public class LoeschenDialog : PopDialog
{
	public static LoeschenDialog instance;
	public string UFilePfad = "";
	public string UFileName = "";
	public static Rect MittelPos;

	public LoeschenDialog()
	{
		this.mit_Portrait = false;
		this.mit_Logo = false;
		this.mit_HUD = false;
		this.mit_WeiterButton = false;
		this.mit_Verein = false;
		this.mit_HUD = false;
		this.mit_WeiterButton = false;
		this.mit_QuickMenue = false;
		this.mitIconMenue = false;
		// The popup screen type is switched before the title and text labels exist. SetSchirm
		// fills in their layout later.
		base.SwichtSchirmart(Schirm.Schirmtyp.PopUP);
		this.m_Titel = new Label();
		this.m_Titel.m_Text = "";
		this.m_Titel.m_Farbe = Enums.Farbe.schwarz;
		this.m_Text = new Label();
		this.m_Text.m_Farbe = Enums.Farbe.weiss;
		this.m_Text.m_Text = "";
		this.mit_Portrait = false;
		this.mit_Logo = false;
		this.mit_HUD = false;
		this.mit_WeiterButton = false;
		this.mit_Verein = false;
		this.mit_HUD = false;
		this.mit_WeiterButton = false;
		this.mit_QuickMenue = false;
		this.mitIconMenue = false;
	}

	public static LoeschenDialog GetInstance()
	{
		if (LoeschenDialog.instance == null)
		{
			LoeschenDialog.instance = new LoeschenDialog();
			LoeschenDialog.instance.CheckInEvents();
		}
		// SetSchirm runs on every fetch and creates fresh OK and cancel Button objects, so no
		// button state carries over between fetches.
		LoeschenDialog.instance.SetSchirm();
		return LoeschenDialog.instance;
	}

	public override void SetSchirm()
	{
		this.BG = this.guiToken.Popup[2];
		this.Abr_Button = new Button();
		this.OK_Button = new Button();
		this.Abr_Button.m_Ebene = 1;
		this.OK_Button.m_Ebene = 1;
		this.OK_Button.m_Typ = 14;
		this.Abr_Button.m_Typ = 16;
		this.Abr_Button.m_Text = Sprache.Text(370);
		this.OK_Button.m_Text = Sprache.Text(175);
		this.OK_Button.m_Pos = SpeicherDialog.GetInstance().Positions[7];
		this.Abr_Button.m_Pos = SpeicherDialog.GetInstance().Positions[1];
		this.m_Titel.m_Farbe = Enums.Farbe.schwarz;
		this.m_Titel.m_Fontgr = 28;
		this.m_Titel.m_Pos = SpeicherDialog.GetInstance().Positions[10];
		this.m_Text.m_Fontgr = 22;
		this.m_Text.m_Farbe = Enums.Farbe.weiss;
		this.m_Text.m_Pos = SpeicherDialog.GetInstance().Positions[2];
		this.m_Text.m_Alligment = TextAnchor.UpperLeft;
		LoeschenDialog.MittelPos = SpeicherDialog.GetInstance().Positions[11];
	}

	public override bool Paint()
	{
		this.PaintBG();
		base.PaintStretchBG();
		GUI_Token.PMatrix(true);
		this.PaintScreen();
		// The strings are rebuilt on every frame, so a new UFileName shows up on the next paint.
		this.m_Titel.m_Text = Sprache.Text(513) + ": " + this.UFileName + ".";
		this.m_Text.m_Text = Sprache.Text(514) + " " + this.UFileName + " " + Sprache.Text(515);
		this.m_Titel.Paint();
		this.m_Text.Paint();
		GUI.DrawTexture(LoeschenDialog.MittelPos, GUI_Token.instance.BGSeite[13]);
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
		switch (welches)
		{
		case 0:
			break;
		case 1:
			// A path that no longer exists is skipped. An I/O error from File.Delete is not caught
			// here and leaves KlickEvent.
			if (File.Exists(this.UFilePfad))
			{
				File.Delete(this.UFilePfad);
			}
			// The save dialog's screen is rebuilt before it is shown again after the delete.
			SpeicherDialog.GetInstance().SetSchirm();
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Speicherdialog;
			break;
		case 2:
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Speicherdialog;
			break;
		default:
			break;
		}
	}

	public void CheckInEvents()
	{
		EventManager.RePaint += new EventManager.RePaintDel(LoeschenDialog.RePaint);
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= new EventManager.RePaintDel(LoeschenDialog.RePaint);
	}

	public static void RePaint()
	{
		// Each RePaint event re-runs SetSchirm through GetInstance.
		LoeschenDialog.GetInstance();
	}
}
