/*
 * Shows the national team popup, with a top row of navigation buttons or a flag, an exit button
 * and the NationalDialog_Eigene sub-dialog below. GetInstance creates and lays out the single
 * instance once and re-fetches the sub-dialog on every call. keineUMannschaften starts true and is
 * not reassigned in this class, so SetTexte loads the team's crest into Fahne and PaintTopNavi
 * draws it instead of the navigation. The exit button sends 8 to KlickEvent, which changes the
 * main camera mode and closes the popup.
 */
using UnityEngine;

public class NationalDialog : PopDialog
{
	private static NationalDialog instance;
	public Bildbutton_Menue TopNavi;
	public Button ExitButton;
	public int TeamSelektiert;
	public NationalDialog_Eigene dEigene;
	public Label BoxU;
	public Texture2D Fahne;
	/// <summary>
	/// Set only here. It decides between the navigation-button path and the flag path in SetTexte
	/// and PaintTopNavi.
	/// </summary>
	private bool keineUMannschaften = true;

	public NationalDialog()
	{
		TeamSelektiert = 0;
	}

	public void Nullstellen()
	{
		this.TeamSelektiert = 0;
		NationalDialog.instance = null;
		if (this.dEigene != null)
		{
			// The reset is passed on so the sub-dialog starts over together with this dialog.
			this.dEigene.Nullstellen();
		}
	}

	public static NationalDialog GetInstance()
	{
		if (NationalDialog.instance == null)
		{
			NationalDialog.instance = new NationalDialog();
			NationalDialog.instance.dEigene = NationalDialog_Eigene.GetInstance();
			NationalDialog.instance.CheckInEvents();
			NationalDialog.instance.SetSchirm();
		}
		else
		{
			// The sub-dialog is re-fetched on every call, so dEigene always refers to whatever
			// NationalDialog_Eigene.GetInstance returns at that moment.
			NationalDialog.instance.dEigene = NationalDialog_Eigene.GetInstance();
		}
		NationalDialog.instance.mit_Portrait = false;
		NationalDialog.instance.mit_HUD = false;
		NationalDialog.instance.mit_WeiterButton = false;
		NationalDialog.instance.mit_Verein = false;
		NationalDialog.instance.mit_QuickMenue = false;
		NationalDialog.instance.mitIconMenue = false;
		NationalDialog.instance.mit_Logo = false;
		return NationalDialog.instance;
	}

	public override void SetSchirm()
	{
		this.BG = this.guiToken.WimpelBoxen[0];
		this.InitButtons();
		// The rect edges are truncated to int before SetPos.
		base.SetPos((int)PositionHolder.NationalDialogPos[0].xMin, (int)PositionHolder.NationalDialogPos[0].yMin, (int)PositionHolder.NationalDialogPos[0].xMax, (int)PositionHolder.NationalDialogPos[0].yMax);
		this.SetTexte();
	}

	private void InitButtons()
	{
		if (this.BoxU == null)
		{
			this.BoxU = new Label();
		}
		this.BoxU.m_Pos = PositionHolder.NationalDialogPos[20];
		this.BoxU.m_Alligment = TextAnchor.MiddleLeft;
		this.BoxU.m_Farbe = Enums.Farbe.weiss;
		this.BoxU.m_Fontgr = 18;
		if (this.TopNavi == null)
		{
			this.TopNavi = new Bildbutton_Menue(7);
			this.TopNavi.AnzahlButtons = 3;
		}
		this.TopNavi.m_Startpos = PositionHolder.NationalDialogPos[1];
		this.TopNavi.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		// The spacing is the button height plus 3 px. A height of 40 gives a step of 43.
		this.TopNavi.m_Abstand = (int)PositionHolder.NationalDialogPos[1].height;
		this.TopNavi.m_Abstand += 3;
		this.TopNavi.m_Fontgr = 16;
		this.TopNavi.StartB();
		// A negative m_Sel means nothing is selected, so the first button becomes the default.
		if (this.TopNavi.m_Sel < 0)
		{
			this.TopNavi.m_Sel = 0;
			this.TeamSelektiert = this.TopNavi.m_Sel;
		}
		for (int i = 0; i < this.TopNavi.AnzahlButtons; i++)
		{
			this.TopNavi.button[i].m_Bild = this.guiToken.Icons[7];
			this.TopNavi.button[i].m_Bild_s = this.guiToken.Icons_s[7];
			this.TopNavi.button[i].m_Bild_h = this.guiToken.Icons_h[7];
			this.TopNavi.button[i].m_TextUnten = false;
			this.TopNavi.button[i].mitText = false;
			this.TopNavi.button[i].m_textFarbe = 1;
			this.TopNavi.button[i].m_Fontgr = 16;
		}
		if (this.ExitButton == null)
		{
			this.ExitButton = new Button();
			this.ExitButton.m_Typ = 55;
			this.ExitButton.m_Ebene = 1;
		}
		this.ExitButton.m_Pos = PositionHolder.NationalDialogPos[2];
	}

	private void SetTexte()
	{
		if (!this.keineUMannschaften)
		{
			this.BoxU.m_Text = Sprache.Text(496);
		}
		else
		{
			bool istUnterMS = true;
			// istUnterMS is passed by reference but not read afterwards.
			this.Fahne = Wappen_Token.GetVereinswappen(Game.getcurrentPlayer().m_Nationalteam, ref istUnterMS);
			this.BoxU.m_Text = Sprache.Text(496);
		}
		// The first navigation button gets an empty caption.
		this.TopNavi.button[0].m_Text = "";
		this.TopNavi.button[1].m_Text = Sprache.Text(569);
		this.TopNavi.button[2].m_Text = Sprache.Text(570);
	}

	public override bool Paint()
	{
		GUI_Token.PMatrix(true);
		this.PaintStretchBG();
		this.PaintScreen();
		this.PaintTopNavi();
		this.PaintMainScreen(this.TeamSelektiert);
		return false;
	}

	public void PaintMainScreen(int welcher)
	{
		this.BoxU.Paint();
		this.dEigene.Paint();
	}

	public void SelectTopNaviPoint(int newSelection)
	{
		int auswahl = newSelection;
		// A negative selection is ignored. Otherwise the choice is stored in both this dialog and
		// TopNavi, and then the screen is rebuilt.
		if (auswahl >= 0)
		{
			this.TeamSelektiert = newSelection;
			this.TopNavi.button[this.TeamSelektiert].m_selektiert = true;
			this.TopNavi.m_Sel = this.TeamSelektiert;
			this.KlickEvent(auswahl);
			this.SetSchirm();
		}
	}

	public void PaintTopNavi()
	{
		// The value stays 0 on the flag path and is only used when the navigation was painted.
		int geklickt = 0;
		if (!this.keineUMannschaften)
		{
			geklickt = this.TopNavi.Paint();
		}
		else if (this.Fahne != null)
		{
			GUI.DrawTexture(PositionHolder.NationalDialogPos[91], this.Fahne);
		}
		if (this.ExitButton.Paint())
		{
			this.KlickEvent(8);
		}
		// A negative geklickt means no button was clicked this frame.
		if (!this.keineUMannschaften && geklickt >= 0)
		{
			this.TeamSelektiert = geklickt;
			this.TopNavi.button[this.TeamSelektiert].m_selektiert = true;
			this.KlickEvent(geklickt);
			this.SetSchirm();
		}
	}

	public override void PaintStretchBG()
	{
		GUI.DrawTexture(PositionHolder.NationalDialogPos[0], this.BG);
	}

	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
		case 0:
			break;
		case 1:
			break;
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			break;
		case 7:
			break;
		default:
			if (welches != 8)
			{
				break;
			}
			// The camera call is skipped when no main camera exists, but the popup still closes.
			if (Camera.main != null)
			{
				Camera.main.GetComponent<RotateMoveCamera>().SetCamMode(5);
			}
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			break;
		}
	}

	public void CheckInEvents()
	{
		EventManager.RePaint += new EventManager.RePaintDel(RePaint);
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
	}

	/// <summary>
	/// Empty, so the handler registered in CheckInEvents has no effect.
	/// </summary>
	public static void RePaint()
	{
	}
}
