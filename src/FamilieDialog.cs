/*
 * Shows the family popup: a four-tab icon bar on top and, below it, one of four sub-dialogs chosen
 * by ButtonSelektiert. GetInstance creates one shared instance together with its sub-dialogs.
 * SetSchirm sets the background, buttons and texts, and loads the layout table from a CSV file
 * under the data path. Paint draws the background, the tab bar and the selected sub-dialog. The
 * exit button closes the popup and resets tabs and sub-dialogs, while the static geblocked flag
 * stops the exit button and the tab bar from reacting.
 */
using UnityEngine;
public class FamilieDialog:PopDialog{
	/// <summary>
	/// Replaced by the array read from FamilieDialog.csv in LoadPositons; PaintTopNavi reads
	/// entries 129 and 130, so the loaded table needs more entries than the initial 50.
	/// </summary>
	public static Rect[] Positions=new Rect[50];
	private static FamilieDialog instance =null;
	public Bildbutton_Menue TopNavi;
	/// <summary>
	/// While true, the exit button does nothing and PaintTopNavi returns before the tab bar is
	/// drawn; SetSchirm and Nullstellen clear it.
	/// </summary>
	public static bool geblocked=false;
	public Button ExitButton;
	public FamilieDialog_Person dPerson;
	public FamilieDialog_Partner dPartner;
	public FamilieDialog_Kinder dKinder;
	public FamilieDialog_Mannschaft dMannschaft;
	public Enums.Familietopmenu ButtonSelektiert;
	public bool fullBG=true;
	public bool mitTopNavi=true;

	/// <summary>
	/// Resets the four sub-dialogs of the shared instance, then drops the instance so the next
	/// GetInstance builds a fresh one.
	/// </summary>
	public void Nullstellen(){
		if(instance!=null){
			if(instance.dPerson!=null)
				instance.dPerson.Nullstellen();
			if(instance.dPartner!=null)
				instance.dPartner.Nullstellen();
			if(instance.dKinder!=null)
				instance.dKinder.Nullstellen();
			if(instance.dMannschaft!=null)
				instance.dMannschaft.Nullstellen();
		}
		instance=null;

		geblocked=false;
	}
	//statische Methode
	public static FamilieDialog GetInstance(){
		// Sub-dialogs come from their own GetInstance and are prepared with Aufruf before this
		// dialog's layout is set.
		if(instance==null){
			instance=new FamilieDialog();
			instance.dPerson=FamilieDialog_Person.GetInstance();
			instance.dPerson.Aufruf();
			instance.dPartner=FamilieDialog_Partner.GetInstance();
			instance.dPartner.Aufruf();
			instance.dKinder=FamilieDialog_Kinder.GetInstance();
			instance.dKinder.Aufruf();
			instance.dMannschaft=FamilieDialog_Mannschaft.GetInstance();
			instance.dMannschaft.Aufruf();

			instance.CheckInEvents();
			instance.SetSchirm();
		}
		instance.mit_Portrait=false;
		instance.mit_HUD = false;
		instance.mit_WeiterButton=false;
		instance.mit_Verein=false;
		instance.mit_QuickMenue = false;
		instance.mitIconMenue = false;
		instance.mit_Logo = false;

		// Every call resets the tab bar selection to the first button; ButtonSelektiert itself is
		// not changed here.
		if(instance.TopNavi!=null){
			instance.TopNavi.m_Sel=0;
		}
		return instance;
	}
	public override void SetSchirm(){
		// SetBG runs before InitButtons, so it reads Positions before LoadPositons replaces the
		// array during this call.
		SetBG();
		InitButtons();
		SetTexte();
		geblocked=false;
	}
	public void SetBG(){
		BG=guiToken.FamiliePopupBackground;
		SetPos((int)Positions[0].xMin,(int)Positions[0].yMin,(int)Positions[0].xMax,(int)Positions[0].yMax);
	}
	private void InitButtons(){
		if(TopNavi==null){
			TopNavi=new Bildbutton_Menue(7);
			TopNavi.AnzahlButtons=4;
		}

		TopNavi.m_Startpos=Positions[1];
		TopNavi.m_Typ=Bildbutton_Menue.MENUETYP.Horizontal;
		// Tab spacing is one tab width plus 40, for example 160 for a slot 120 wide.
		TopNavi.m_Abstand=(int)Positions[1].width;
		TopNavi.m_Abstand+=40;
		TopNavi.m_Fontgr=16;
		TopNavi.StartB();
		// A negative selection is forced to the first tab, and ButtonSelektiert is set to match
		// it.
		if(TopNavi.m_Sel<0){
			TopNavi.m_Sel=0;
			ButtonSelektiert=(Enums.Familietopmenu)TopNavi.m_Sel;
		}
		for(int i=0;i<4;i++){
			TopNavi.button[i].m_textFarbe=2;
			// Tabs 0 to 3 take icon slots 16 to 19 from Icons, Icons_s and Icons_h.
			TopNavi.button[i].m_Bild=guiToken.Icons[16+i];
			TopNavi.button[i].m_Bild_s=guiToken.Icons_s[16+i];
			TopNavi.button[i].m_Bild_h=guiToken.Icons_h[16+i];
			TopNavi.button[i].m_TextUnten=false;
			TopNavi.button[i].mitText=true;
		}
		if(ExitButton==null){
			ExitButton=new Button();
			ExitButton.m_Typ=64;
			ExitButton.m_Ebene=1;
		}
		ExitButton.m_Pos=Positions[2];

		LoadPositons();
	}
	private void SetTexte(){
		TopNavi.button[0].m_Text=Sprache.Text(754);
		TopNavi.button[1].m_Text=Sprache.Text(1119);
		TopNavi.button[2].m_Text=Sprache.Text(729);
		TopNavi.button[3].m_Text=Sprache.Text(409);
	}
	
	public override bool Paint(){
		// Draw order: matrix setup, background, screen, the tab bar if enabled, then the content
		// of the selected tab.
		GUI_Token.PMatrix(true);
		PaintStretchBG();
		PaintScreen();
		if(mitTopNavi)
			PaintTopNavi();
		PaintMainScreen(ButtonSelektiert);
		return false;
	}
	public void PaintMainScreen(Enums.Familietopmenu welcher){
		switch(welcher){
			case Enums.Familietopmenu.Person:
				instance.dPerson.Paint();
			break;
			case Enums.Familietopmenu.Partner:
				instance.dPartner.Paint();
			break;
			case Enums.Familietopmenu.Kinder:
				instance.dKinder.Paint();
			break;
			case Enums.Familietopmenu.Mannschaften:
				instance.dMannschaft.Paint();
			break;
			default:
			break;
		}
	}

	public void toggleTopNavi(bool nurZeichnen){
		TopNavi.toggleModus(nurZeichnen);
	}

	public void PaintTopNavi(){
		GUI.DrawTexture(Positions[129],GUI_Token_Elemente.instance.BackgroundsFamilie[0]);
		GUI.DrawTexture(Positions[130],GUI_Token_Elemente.instance.BackgroundsFamilie[1]);

		// The exit button is painted before the block test, so it is still drawn while blocked but
		// does nothing.
		if(ExitButton.Paint()){
			if(!geblocked)
				this.KlickEvent(8);
		}
		if(geblocked==true)return;

		int  on=TopNavi.Paint();
		// A tab click prepares the matching sub-dialog with Aufruf before it is painted;
		// KlickEvent takes no action for indexes 0 to 7.
		if(on>=0){
			ButtonSelektiert=(Enums.Familietopmenu)on;
			switch(ButtonSelektiert){
			case Enums.Familietopmenu.Partner:
				instance.dPartner.Aufruf();
				break;
			case Enums.Familietopmenu.Kinder:
				instance.dKinder.Aufruf();
				break;
			case Enums.Familietopmenu.Mannschaften:
				instance.dMannschaft.Aufruf();
				break;
			case Enums.Familietopmenu.Person:
				instance.dPerson.Aufruf();
				break;
			}
			TopNavi.button[(int)ButtonSelektiert].m_selektiert=true;
			this.KlickEvent(on);
		}
	}
	public override void PaintStretchBG(){
		GUI.DrawTexture(Positions[0],BG);
	}
	public override void KlickEvent(int welches){
		switch(welches){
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
			case 8:
			// Closes the popup and resets the tab and sub-dialog states, so the next opening
			// starts on the person tab with both sub-popups off.
			Main_Grafik.instance.currentPopSchirm=Main_Grafik.PopSchirme.Keiner;
			instance.ButtonSelektiert=Enums.Familietopmenu.Person;
			instance.dPerson.SetSchirm();
			instance.dPartner.SetSchirm();
			
			instance.dMannschaft.SetSchirm();
			instance.dKinder.SetSchirm();
			instance.dPartner.hochzeitsPopupAnzeigen=false;
			instance.dMannschaft.popupModus=0;
			break;
		}
	}
	public void CheckInEvents(){
		EventManager.RePaint+=RePaint;
	}
	
	private void CheckOutEvents(){
		EventManager.RePaint-=RePaint;
	}
	/// <summary>
	/// Each repaint event goes through GetInstance, which rebuilds the dialog if Nullstellen
	/// dropped it and resets the tab bar selection.
	/// </summary>
	public static  void RePaint(){
		GetInstance();
	}
	public static void LoadPositons(){
		Positions=PosReader.readPositions(Application.dataPath+"/../welt/Layout/FamilieDialog.csv");
	}
}
