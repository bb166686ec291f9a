/*
 * Shows the national-team dialog as a bar of six horizontal tabs, each backed by its own singleton
 * sub-dialog. GetInstance creates or refreshes the shared instance and fetches every sub-dialog
 * singleton again into static fields. Each frame Paint draws the label and the tab bar. A click on
 * a tab goes to KlickEvent, which prepares the matching sub-dialog, and then PaintMainScreen draws
 * it, so a tab index must mean the same sub-dialog in both switches.
 */
using UnityEngine;

public class NationalDialog_Eigene : PopDialog
{
	static NationalDialog_Eigene instance;
	public Label BoxU;
	public Button_Menue UnterNaviHori;
	public int ButtonSelektiert;
	static NationalDialog_Uebersicht dUebersicht;
	static NationalDialog_Aufstellung dAufstellung;
	static NationalDialog_Eigene_Freundschaft dFreundschaft;
	static NationalDialog_Eigene_Pokal dPokal;
	static NationalDialog_Kader dKader;
	static MannschaftsratSchirm mannschaftsratDialog;
	/// <summary>
	/// Drops the shared instance and passes the reset on to five of the sub-dialogs, so the next
	/// GetInstance builds everything again.
	/// </summary>
	public void Nullstellen()
	{
		instance = null;
		if(dUebersicht != null)
		{
			dUebersicht.Nullstellen();
		}
		if(dFreundschaft != null)
		{
			dFreundschaft.Nullstellen();
		}
		if(dAufstellung != null)
		{
			dAufstellung.Nullstellen();
		}
		if(dPokal != null)
		{
			dPokal.Nullstellen();
		}
		if(dKader != null)
		{
			dKader.Nullstellen();
		}
	}
	
	/// <summary>
	/// Only the first call registers the repaint handler and lays out the screen; later calls just
	/// refresh the tab captions. Both paths fetch the sub-dialog singletons again, because any of
	/// them may have been reset since the last call.
	/// </summary>
	public static NationalDialog_Eigene GetInstance()
	{
		if (instance == null)
		{
			instance = new NationalDialog_Eigene();
			dUebersicht = NationalDialog_Uebersicht.GetInstance();
			dAufstellung = NationalDialog_Aufstellung.GetInstance();
			dFreundschaft = NationalDialog_Eigene_Freundschaft.GetInstance();
			dPokal = NationalDialog_Eigene_Pokal.GetInstance();
			dKader = NationalDialog_Kader.GetInstance();
			mannschaftsratDialog = MannschaftsratSchirm.GetInstance();
			instance.CheckInEvents();
			instance.SetSchirm();
			
		}
		else
		{
			dUebersicht = NationalDialog_Uebersicht.GetInstance();
			dAufstellung = NationalDialog_Aufstellung.GetInstance();
			dFreundschaft = NationalDialog_Eigene_Freundschaft.GetInstance();
			dPokal = NationalDialog_Eigene_Pokal.GetInstance();
			dKader = NationalDialog_Kader.GetInstance();
			mannschaftsratDialog = MannschaftsratSchirm.GetInstance();
			instance.SetTexte();
			
		}
		instance.mit_Portrait = false;
		instance.mit_HUD = false;
		instance.mit_WeiterButton = false;
		instance.mit_Verein = false;
		instance.mit_QuickMenue = false;
		instance.mitIconMenue = false;
		instance.mit_Logo = false;
		
		return instance ;
	}
	
	/// <summary>
	/// Existing controls are kept and only restyled, so calling this again keeps the tab bar's
	/// current selection; a negative selection is moved to the first tab.
	/// </summary>
	public override void SetSchirm()
	{
		if(BoxU == null)
		{
			BoxU = new Label();
		}
		BoxU.m_Pos = PositionHolder.NationalDialogPos[4];
		BoxU.m_Alligment = TextAnchor.MiddleCenter;
		BoxU.m_Farbe = Enums.Farbe.weiss;
		BoxU.m_Fontgr = 18;


		if(UnterNaviHori ==null)
		{
			UnterNaviHori = new Button_Menue(6, false);
			UnterNaviHori.m_AnzahlButtons = 6;
		}
		UnterNaviHori.m_Startpos = PositionHolder.NationalDialogPos[5];
		UnterNaviHori.m_ButtonTyp = 25;
		UnterNaviHori.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		// Tabs sit side by side one pixel apart: a slot 150 wide gives a step of 151.
		UnterNaviHori.m_Abstand = (int)PositionHolder.NationalDialogPos[5].width;
		UnterNaviHori.m_Abstand++;
		UnterNaviHori.m_Fontgr = 18;
		UnterNaviHori.StartB();
		if(UnterNaviHori.m_Sel < 0)
		{
			UnterNaviHori.m_Sel = 0;
		}
		UnterNaviHori.m_Selector = true;
		SetTexte();
		
	}

	/// <summary>
	/// Assumes SetSchirm has already created the label and all six buttons; the caption order must
	/// match the cases in KlickEvent and PaintMainScreen.
	/// </summary>
	void SetTexte()
	{
		BoxU.m_Text = "";
		UnterNaviHori.button[0].m_Text = Sprache.Text(572);
		UnterNaviHori.button[0].m_Ebene = Button_Tab.EBENE.MenuePunkte;
		UnterNaviHori.button[1].m_Text = Sprache.Text(339);
		UnterNaviHori.button[1].m_Ebene = Button_Tab.EBENE.MenuePunkte;
		UnterNaviHori.button[2].m_Text = Sprache.Text(573);
		UnterNaviHori.button[2].m_Ebene = Button_Tab.EBENE.MenuePunkte;     
		UnterNaviHori.button[3].m_Text = Sprache.Text(574);
		UnterNaviHori.button[3].m_Ebene = Button_Tab.EBENE.MenuePunkte;
		UnterNaviHori.button[4].m_Text = Sprache.Text(575);
		UnterNaviHori.button[4].m_Ebene = Button_Tab.EBENE.MenuePunkte;
		UnterNaviHori.button[5].m_Text = Sprache.Text(576);
		UnterNaviHori.button[5].m_Ebene = Button_Tab.EBENE.MenuePunkte;

	}

	
	public override bool Paint()
	{
		
		
		BoxU.m_Pos = PositionHolder.NationalDialogPos[4];
		BoxU.Paint();
		
		
		PaintNavi();
		PaintMainScreen(ButtonSelektiert);
		
		return false;
	}
	public void PaintMainScreen(int welcher)
	{
		switch(welcher)
		{
		case 0:
			dPokal.Paint();
			break;
		case 1:
			dFreundschaft.Paint();
			break;
		case 2:
			dAufstellung.Paint();
			break;
		case 3:
			dKader.Paint();
			break;	
		case 4:
			dUebersicht.Paint();
			break;	
		case 5:
			mannschaftsratDialog.Paint();
			break;
		default:
			break;
		}
	}
	
	 		
	public void PaintNavi()
	{
		
		// Only a non-negative result counts as a click, which switches the active tab before
		// PaintMainScreen runs in the same frame.
		int nav = UnterNaviHori.Paint();
		if(nav >= 0)
		{
			ButtonSelektiert = nav;
			KlickEvent(nav);
			
		}
			
		Rect but = UnterNaviHori.button[ButtonSelektiert].m_Pos;
	}
	
	/// <summary>
	/// Tab 4 first starts the ranking calculation and points the overview at the current player's
	/// national team. Tab 5 sets the council screen to national-team mode. Index 8 is not a tab: it
	/// closes the pop-up and raises the end-button event.
	/// </summary>
	public override void KlickEvent(int welches)
	{
		switch(welches)
		{
		case 0:
			dPokal.SetSchirm();
			break;
		case 1:
			dFreundschaft.SetSchirm();
			break;
		case 2:
			dAufstellung.SetSchirm();
			break;
		case 3:
			dKader.SetSchirm();
			break;
		case 4:
			Main.instance.StartRankingCalculation();
			dUebersicht.m_Verein = Game.getcurrentPlayer().m_Nationalteam;
			dUebersicht.SetSchirm();
            dUebersicht.GetCurrentTabelleStart();
			break;
		case 5:
			     mannschaftsratDialog.m_ratModus = MannschaftsratSchirm.mannschaftsratmodus.nationalteam;		
	        mannschaftsratDialog.PrepareMannschaftsrat(true);
			
			break;	 
	
		case 8 :
		  	 Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
	     	 EventManager.CallEvent(EventManager.Event.NationalDialog_Eigene_EndeButton_Click);  
			break;
		default:
			break;
		}
		
	}
	
	public void CheckInEvents()
	{
	    // RePaint is an empty static handler; CheckOutEvents removes it again with an equal
	    // delegate.
	    EventManager.RePaint += new EventManager.RePaintDel(RePaint);
	}//end function
	//Ausklinken
	private void CheckOutEvents()
	{
		EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
	}
	
	public static void RePaint()
	{
	}
	
}
