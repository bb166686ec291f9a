/*
 * Shows a full-screen health popup with two tabs, treadmill and staff, each drawn by its own
 * singleton sub-dialog. GetInstance builds the single instance on first use, links the
 * sub-dialogs, subscribes to the global repaint event and lays out the screen. Paint then draws
 * the background, the tab bar and the sub-dialog of the selected tab. Clicking a tab switches the
 * selection; clicking the back button clears the host's current popup and so closes the dialog.
 */
using UnityEngine;
using Enums;
public class GesundheitDialog : PopDialog
{
	/// <summary>
	/// Click code for the back button; it differs from the tab indices 0 and 1 that PaintTopNavi
	/// passes to KlickEvent.
	/// </summary>
	private const int ExitKlick = 8;
	private static GesundheitDialog instance = null;
	public Button_Menue TopNavi;
	public Button ExitButton;
	public static Rect[] Positions = new Rect[100];
	public GesundheitLaufband dLaufband;
	public GesundheitPersonal dPers;
	public Gesundheittopmenu ButtonSelektiert = Gesundheittopmenu.Laufband;
	public bool fullBG = true;
	public bool mitTopNavi = true;
	
	public GesundheitDialog()
	{
		
	}
	
	/// <summary>
	/// Clears the singleton and resets both sub-dialogs, so the next GetInstance builds and lays
	/// out a fresh instance.
	/// </summary>
	public void Nullstellen()
	{
		GesundheitDialog.instance = null;
		if(dLaufband!= null)dLaufband.Nullstellen();
		if(dPers!= null)dPers.Nullstellen();
	}
	
	public static GesundheitDialog GetInstance()
	{
		if(instance==null)
		{
			instance = new GesundheitDialog();
			instance.dLaufband = GesundheitLaufband.GetInstance();
			instance.dPers = GesundheitPersonal.GetInstance();
			instance.CheckInEvents();
			instance.SetSchirm();
		}

		// These host-screen flags are reset to false on every call, not just on creation.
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
		this.SetBG();
		InitButtons();
		SetTexte();
	}
	public void SetBG()
	{
		BG = GUI_Token_Elemente.instance.BackgroundsFitness[0];
		SetPos(
			(int) Positions[0].xMin,
			(int) Positions[0].yMin,
			(int) Positions[0].xMax,
			(int) Positions[0].yMax);
	}
	private void InitButtons()
	{
		if(TopNavi == null)
		{
			TopNavi = new Button_Menue(2, false);
			TopNavi.m_AnzahlButtons = 2;
		}

		// Tabs step horizontally by the tab width plus 5 pixels, e.g. a width of 120 gives a
		// spacing of 125.
		TopNavi.m_Startpos = Positions[1];
		TopNavi.m_ButtonTyp = (int) (Enums.Buttons.TabMenueLaufband);
		TopNavi.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		TopNavi.m_Abstand = (int)Positions[1].width;
		TopNavi.m_Abstand += 5;
		TopNavi.m_Fontgr = 18;

		TopNavi.StartB();
		// A negative selection means no tab is chosen yet, so the first tab (Laufband) is
		// selected.
		if(TopNavi.m_Sel<0)
		{
			TopNavi.m_Sel = 0;
			ButtonSelektiert = (Gesundheittopmenu)TopNavi.m_Sel;
		}
		TopNavi.m_Selector = true;

		if(this.ExitButton == null)
		{
			this.ExitButton = new Button();
			this.ExitButton.m_Typ = (int) (Enums.Buttons.ICON_Back);
			this.ExitButton.m_Ebene = (int) Bildbutton.BUTTONEBENEN.BottomButtonsPaused;
		}
		this.ExitButton.m_Pos = Positions[2];
		// Rereads the layout file after the buttons have already taken their rectangles from the
		// current Positions array.
		LoadPositons();
	}
	
	private void SetTexte()
	{
		// Assumes StartB has created at least two tab buttons.
		this.TopNavi.button[0].m_Text = Sprache.Text(467);
		this.TopNavi.button[0].m_Ebene = (int) Bildbutton.BUTTONEBENEN.BottomButtonsPaused;
		this.TopNavi.button[1].m_Text = Sprache.Text(468);
		this.TopNavi.button[1].m_Ebene = (int) Bildbutton.BUTTONEBENEN.BottomButtonsPaused;
	}
	
	public override bool Paint()
	{
		GUI_Token.PMatrix(true);
		this.PaintStretchBG();
		this.PaintScreen();
		if(mitTopNavi)this.PaintTopNavi();
		this.PaintMainScreen(ButtonSelektiert);
		return false;
	}
	
	public void PaintMainScreen(Gesundheittopmenu welcher)
	{
		Gesundheittopmenu g = (Gesundheittopmenu)welcher;
		switch(g)
		{
			case Gesundheittopmenu.Laufband:
				dLaufband.Paint();
				break;
			case Gesundheittopmenu.Personal:
				dPers.Paint();
				break;
		}
	}
	public void PaintTopNavi()
	{	
		int t = TopNavi.Paint();

		// A negative result means no tab was clicked this frame; otherwise it is the tab index,
		// cast directly to the enum.
		if(t >= 0)
		{
			ButtonSelektiert = (Gesundheittopmenu)t;
			if(ButtonSelektiert == Gesundheittopmenu.Personal)
			{
				this.SetSchirm();

				dPers.Aufruf();
			}
			else
			{	
				dLaufband.Aufruf();	
			}

			TopNavi.button[(int)ButtonSelektiert].m_selektiert = true;
			KlickEvent(t);
		}



		if(ExitButton.Paint())
		{
			this.KlickEvent(ExitKlick);
		}
	}
	
	public override void PaintStretchBG()
	{
		GUI.DrawTexture(Positions[0], BG);
	}

	public override void KlickEvent(int welches)
	{
		switch(welches)
		{
			case ExitKlick:
			{
				Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;

				break;
			}
		}
	}
	
	public void CheckInEvents()
	{
		EventManager.RePaint+= RePaint;
	}
	
	private void CheckOutEvents()
	{
		EventManager.RePaint-= RePaint;	
	}
	
	
	public static void RePaint()
	{
		// GetInstance reapplies the popup flags and recreates the dialog if Nullstellen has
		// cleared it.
		GetInstance();
	}
	
	
	public static void LoadPositons()
	{
		Positions = PosReader.readPositions( Application.dataPath + "/../welt/Layout/GesundheitDialog.csv");		
	}
}
