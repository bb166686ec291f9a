/*
 * Shows a league standings table inside a PC dialog, picked through three linked vertical menus
 * for continent, nation and league. GetInstance keeps one shared instance, and the first call
 * builds everything through SetSchirm. SetSchirm resolves the selected league in
 * GetCurrentTabelle, lays out the menus, fills a new table from the ranking that
 * Liga_H.CalcRangfolge leaves in its static arrays, and sets the texts. Paint draws the menus,
 * table and three headers each time it is called. A click in any menu stores the new index and
 * reruns SetSchirm, so the whole screen is rebuilt from the new selection.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;

public class PCDialog_Statistik_Tabelle : PopDialog
{
	/// <summary>
	/// Shared instance returned by GetInstance; it is null until the first call and again after
	/// Nullstellen.
	/// </summary>
	private static PCDialog_Statistik_Tabelle instance;
	
	public Button_Menue NaviVertiKontinent;
	public Button_Menue NaviVertiNation;
	public Button_Menue NaviVertiLiga;
	/// <summary>
	/// Selected row indexes of the three menus. GetCurrentTabelle resets the nation and league
	/// indexes to 0 when they run past the current lists.
	/// </summary>
	public int ButtonSelektiertLiga;
	public int ButtonSelektiertKontinent;
	public int ButtonSelektiertNation;
	public Tabelle tab;
	/// <summary>
	/// Three header labels, created lazily in SetSchirm and painted on every Paint.
	/// </summary>
	public Label[] Ueber= new Label[3];
	/// <summary>
	/// Continent, nation and league resolved by the last GetCurrentTabelle call. SetNavi,
	/// SetTabelle and SetTexte read them, so GetCurrentTabelle must run first.
	/// </summary>
	Nation       pNation;
	Liga       pLiga;
	Kontinent     pKontienent;
	
	/// <summary>
	/// Clears the shared instance and the table's contents, so the next GetInstance constructs,
	/// registers and builds a new dialog.
	/// </summary>
	public void Nullstellen()
	{
		instance=null;
		tab.Nullstellen();
	}
	
	/// <summary>
	/// A new dialog is constructed, hooked to EventManager.RePaint and fully built. An existing one
	/// only has its texts refreshed and keeps its selection and table. Both paths switch off the
	/// portrait, HUD, continue button, club, quick menu, icon menu and logo flags.
	/// </summary>
	public static PCDialog_Statistik_Tabelle GetInstance()
	{
		if(instance == null)
		{
			instance = new PCDialog_Statistik_Tabelle();
			instance.CheckInEvents();
			instance.SetSchirm();
		}
		else
		{
			instance.SetTexte();
		}
		instance.mit_Portrait=false;
		instance.mit_HUD=false;
		instance.mit_WeiterButton=false;
		instance.mit_Verein=false;
		instance.mit_QuickMenue=false;
		instance.mitIconMenue=false;
		instance.mit_Logo=false;
		return instance;
	}
	
	/// <summary>
	/// Resolves the league to show from the three indexes and ranks its teams. A nation index past
	/// the new continent's list becomes 0; for example, index 5 becomes 0 after switching to a
	/// continent with 3 nations. The league index is handled the same way.
	/// </summary>
	void GetCurrentTabelle()
	{
		pKontienent = Main.instance.GetSpielewelt().m_Kontinente[ButtonSelektiertKontinent];

		if(ButtonSelektiertNation >= pKontienent.m_Nationen.Count)
		{
			ButtonSelektiertNation = 0;
			NaviVertiNation.m_Sel = 0;
		}
		pNation     = pKontienent.m_Nationen[ButtonSelektiertNation];
		
		if(ButtonSelektiertLiga >= pNation.m_Ligen.Count)
		{

			ButtonSelektiertLiga = 0;
			NaviVertiLiga.m_Sel  = 0;
		}
		// After the reset above, this holds only when the nation has no leagues (0 <= 0). In that
		// case the current user's own league is shown instead.
		if(pNation.m_Ligen.Count <= ButtonSelektiertLiga)
		{
			// Game.currentPlayer is used 1-based here, hence the minus one when indexing
			// Game.nutzer.
			pLiga = Game.nutzer[(Game.currentPlayer - 1)].m_Spielliga;
		}
		else
		{
			pLiga = pNation.m_Ligen[ButtonSelektiertLiga];
		}
		// Fills Liga_H's static ranking arrays, which SetTabelle reads by rank index.
		Liga_H.CalcRangfolge(pLiga.m_Mannschaften, false, false, null);
	}
	
	/// <summary>
	/// Rebuilds the whole screen for the current selection: league, labels, menus, a fresh table,
	/// then texts. This order matters because each later step reads the fields set by
	/// GetCurrentTabelle.
	/// </summary>
	public override void SetSchirm()
	{
		GetCurrentTabelle();

		
		// The labels are created once and restyled on every call, using positions 11 to 13 of the
		// PC dialog layout.
		if(Ueber[0]==null)
		    Ueber[0]= new Label();
		Ueber[0].m_Pos=PCDialog.GetInstance().Positions[11];
		Ueber[0].m_Alligment=TextAnchor.MiddleCenter;
		Ueber[0].m_Farbe=Enums.Farbe.weiss;
		Ueber[0].m_Fontgr=18;
	 	Ueber[0].m_BGImage=GUI_Token.instance.LabelBG[0];
		
		if(Ueber[1]==null)
		    Ueber[1]= new Label();
		Ueber[1].m_Pos=PCDialog.GetInstance().Positions[12];
		Ueber[1].m_Alligment=TextAnchor.MiddleCenter;
		Ueber[1].m_Farbe=Enums.Farbe.weiss;
		Ueber[1].m_Fontgr=18;
		Ueber[1].m_BGImage=GUI_Token.instance.LabelBG[0];
		
		if(Ueber[2]==null)
		    Ueber[2]= new Label();
		Ueber[2].m_Pos=PCDialog.GetInstance().Positions[13];
		Ueber[2].m_Alligment=TextAnchor.MiddleCenter;
		Ueber[2].m_Farbe=Enums.Farbe.weiss;
		Ueber[2].m_Fontgr=18;
		Ueber[2].m_BGImage=GUI_Token.instance.LabelBG[0];
		
		SetNavi();
		
		tab = new Tabelle();
		tab.m_Pos = new Rect(PCDialog.GetInstance().Positions[7]);
		SetTabelle();
		SetTexte();
	}
	
	/// <summary>
	/// The continent menu is created only once, and only its count is refreshed. The nation and
	/// league menus are created or ReSet with the current counts, because those depend on the
	/// parent selection.
	/// </summary>
	void SetNavi()
	{
		if(NaviVertiKontinent==null)
		{
			NaviVertiKontinent=new Button_Menue(Main.instance.GetSpielewelt().m_Kontinente.Count, false);
			NaviVertiKontinent.m_Startpos=PCDialog.GetInstance().Positions[8];
			NaviVertiKontinent.m_ButtonTyp  = 25;
			NaviVertiKontinent.m_Typ        = Bildbutton_Menue.MENUETYP.Vertical;
		}
		NaviVertiKontinent.m_AnzahlButtons = Main.instance.GetSpielewelt().m_Kontinente.Count;
		// Button spacing is the slot height plus 2; for example, a slot 30 high gives a spacing of
		// 32.
		NaviVertiKontinent.m_Abstand       = (int)PCDialog.GetInstance().Positions[8].height;
		NaviVertiKontinent.m_Abstand       += 2;
		
		NaviVertiKontinent.m_Fontgr             = 18;
		NaviVertiKontinent.m_Selector           = true;
		
		NaviVertiKontinent.m_ScrollAnzeigeElemente= 6;
		// When every continent fits in the 6 visible rows, the menu's right edge is moved out to
		// Positions[10].xMax.
		if(NaviVertiKontinent.m_ScrollAnzeigeElemente>=NaviVertiKontinent.m_AnzahlButtons)
		{
			NaviVertiKontinent.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
		}
		NaviVertiKontinent.StartB();
		// Assigned again after StartB so that SetScroll is given 6 visible rows.
		NaviVertiKontinent.m_ScrollAnzeigeElemente= 6;
		NaviVertiKontinent.mitScroll = true;
		NaviVertiKontinent.SetScroll(NaviVertiKontinent.m_ScrollAnzeigeElemente);
		NaviVertiKontinent.m_ScrollPos = PCDialog.GetInstance().Positions[15];

		
		// The mouse wheel area copies the scroll rectangle (Rect is a struct), then is stretched
		// horizontally from the buttons' left edge to Positions[10].xMax.
		NaviVertiKontinent.m_Scroll.m_MausradPos=NaviVertiKontinent.m_ScrollPos;
		NaviVertiKontinent.m_Scroll.m_MausradPos.xMin=NaviVertiKontinent.m_Startpos.xMin;

		NaviVertiKontinent.m_Scroll.m_MausradPos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
		NaviVertiKontinent.m_ScrollTyp          = 2;
		
		// A negative selection is clamped to 0.
		if(NaviVertiKontinent.m_Sel<0)
			NaviVertiKontinent.m_Sel=0;
		
		
		
		if(NaviVertiNation==null)
		{
			NaviVertiNation=new Button_Menue(pKontienent.m_Nationen.Count, false);
		}
		else
		{
			NaviVertiNation.ReSet(pKontienent.m_Nationen.Count, false);
		}
		NaviVertiNation.m_Startpos=PCDialog.GetInstance().Positions[9];
		NaviVertiNation.m_ButtonTyp  =25;
		NaviVertiNation.m_Typ        =Bildbutton_Menue.MENUETYP.Vertical;
		
		NaviVertiNation.m_AnzahlButtons=pKontienent.m_Nationen.Count;
		NaviVertiNation.m_Abstand=(int)PCDialog.GetInstance().Positions[9].height;
		NaviVertiNation.m_Abstand       += 2;
		
		NaviVertiNation.m_Fontgr             =18;
		NaviVertiNation.m_Selector           = true;
		
		NaviVertiNation.m_ScrollAnzeigeElemente=8;
		if(NaviVertiNation.m_ScrollAnzeigeElemente>=NaviVertiNation.m_AnzahlButtons)
		{
			NaviVertiNation.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
		}
		NaviVertiNation.StartB();
		NaviVertiNation.m_ScrollAnzeigeElemente=8;
		NaviVertiNation.mitScroll=true;
		NaviVertiNation.SetScroll(NaviVertiNation.m_ScrollAnzeigeElemente);
		NaviVertiNation.m_ScrollPos = PCDialog.GetInstance().Positions[14];
		NaviVertiNation.m_Scroll.m_MausradPos=NaviVertiNation.m_ScrollPos;
		NaviVertiNation.m_Scroll.m_MausradPos.xMin=NaviVertiNation.m_Startpos.xMin;
		NaviVertiNation.m_Scroll.m_MausradPos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
		NaviVertiNation.m_ScrollTyp          = 2;
		
		if(NaviVertiNation.m_Sel<0)
			NaviVertiNation.m_Sel=0;
		
		
		
		
		if(NaviVertiLiga==null)
		{
			NaviVertiLiga=new Button_Menue(pNation.m_Ligen.Count, false);
		}
		else
		{
			NaviVertiLiga.ReSet(pNation.m_Ligen.Count, false);
		}
		NaviVertiLiga.m_Startpos=PCDialog.GetInstance().Positions[10];
		NaviVertiLiga.m_ButtonTyp  =25;
		NaviVertiLiga.m_Typ        =Bildbutton_Menue.MENUETYP.Vertical;
		
		NaviVertiLiga.m_AnzahlButtons=pNation.m_Ligen.Count;
		NaviVertiLiga.m_Abstand=(int)PCDialog.GetInstance().Positions[10].height;
		NaviVertiLiga.m_Abstand       += 2;
		
		NaviVertiLiga.m_Fontgr             =18;
		NaviVertiLiga.m_Selector           = true;
		
		// The league menu shows 3 rows. With 3 or fewer leagues its right edge reaches
		// Positions[10].xMax; with more it stops at Positions[9].xMax.
		NaviVertiLiga.m_ScrollAnzeigeElemente=3;
		if(NaviVertiLiga.m_ScrollAnzeigeElemente>=NaviVertiLiga.m_AnzahlButtons)

			NaviVertiLiga.m_Startpos.xMax=(int)PCDialog.GetInstance().Positions[10].xMax;
		else
		  	NaviVertiLiga.m_Startpos.xMax=(int)PCDialog.GetInstance().Positions[9].xMax;
		
		NaviVertiLiga.StartB();
		NaviVertiLiga.m_ScrollAnzeigeElemente=3;
		NaviVertiLiga.mitScroll=true;
		NaviVertiLiga.SetScroll(NaviVertiLiga.m_ScrollAnzeigeElemente);
		NaviVertiLiga.m_ScrollPos = PCDialog.GetInstance().Positions[16];
		
		NaviVertiLiga.m_Scroll.m_MausradPos=NaviVertiLiga.m_ScrollPos;
		NaviVertiLiga.m_Scroll.m_MausradPos.xMin=NaviVertiLiga.m_Startpos.xMin;
		NaviVertiLiga.m_Scroll.m_MausradPos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
		NaviVertiLiga.m_ScrollTyp          = 2;
		
		if(NaviVertiLiga.m_Sel<0)
			NaviVertiLiga.m_Sel=0;
		
	}
	
	/// <summary>
	/// Fills one row per team in ranking order: rank, trend, crest, name, then the values from
	/// Liga_H.s_Spiele, s_TorVerhaeltnis and s_Punkte. All of these are indexed by rank a, so
	/// CalcRangfolge must already have run for the same league.
	/// </summary>
	void SetTabelle()
	{
		
		tab.Nullstellen();
		tab.m_AnzahlSpalten      =7;
		tab.m_SpaltenGroesse[0]  =2; tab.m_SpaltenArt[0]=1;
		tab.m_SpaltenGroesse[1]  =1;
		tab.m_SpaltenGroesse[2]  =1;
		tab.m_SpaltenGroesse[3]  =12; tab.m_SpaltenArt[3]=4;
		tab.m_SpaltenGroesse[4]  =2;  tab.m_SpaltenArt[4]=3;
		tab.m_SpaltenGroesse[5]  =2;  tab.m_SpaltenArt[5]=3;
		tab.m_SpaltenGroesse[6]  =2;  tab.m_SpaltenArt[6]=3;
		
		tab.m_PadSteuerungan     = false;
		tab.m_Pad_makiert        = 0;
		tab.m_Anzahl             =pLiga.m_Mannschaften.Count;
		tab.m_ScrollAnzeigeElemente    = 18;
		tab.SetScroll(tab.m_ScrollAnzeigeElemente );
		tab.m_Auswahlbalken_aktiv=false;
		tab.m_Ueberschrift[0]    = Sprache.Text(579);
		tab.m_Ueberschrift[1]    = "";
		tab.m_Ueberschrift[2]    = "";
		tab.m_Ueberschrift[3]    = Sprache.Text(125);
		tab.m_Ueberschrift[4]    = Sprache.Text(581);
		tab.m_Ueberschrift[5]    = Sprache.Text(582);
		tab.m_Ueberschrift[6]    = Sprache.Text(583);
		tab.m_selektiert         =-1;
		tab.keinWahlmoeglich     = true;
		tab.mitRahmen            = false;
		tab.m_Typ                = 0;
		
		tab.m_SpaltenInhalt[1]   =Tabelle.Inhalt.Tendenz;
		tab.m_SpaltenInhalt[2]   =Tabelle.Inhalt.VereinsWappen;
		for(int a = 0;a<tab.m_Anzahl;a++)
		{
			tab.m_Spalten1.Add((a+1).ToString());
			
			// The trend code compares the 0-based rank a with the team's stored place before the
			// matchday. It is "0" when unchanged or on matchday 1, "1" when the team now stands
			// higher (for example a=2 after place 4), and "2" when it stands lower.
			if(a==Liga_H.s_Rangfolge[a].m_vereinsStatistik.m_TabellenplatzVorSpieltag  || pLiga.m_aktSpieltag==1)
			{
				tab.m_Spalten2.Add("0");
			}

			else if(a<Liga_H.s_Rangfolge[a].m_vereinsStatistik.m_TabellenplatzVorSpieltag)
			{
				tab.m_Spalten2.Add("1");
			}
			else
			{
				
				tab.m_Spalten2.Add("2");
			}	
			// Row colour comes from the league's per-place colour list; places past the end of
			// that list get 0.
			if(a<(pLiga.m_TabellenplatzFarbe.Count))
			{
				tab.m_ZeilenFarbStatus.Add((int)pLiga.m_TabellenplatzFarbe[a]);
			}
			else
			{
				tab.m_ZeilenFarbStatus.Add(0);
			}
			
			
			tab.m_Spalten3.Add(Liga_H.s_Rangfolge[a].m_WappenNr.ToString());
			
			tab.m_Spalten4.Add(Liga_H.s_Rangfolge[a].m_Name);
			// Row indexes of user-controlled clubs are collected in m_marked.
			if(Liga_H.s_Rangfolge[a].istNutzerVerein())
			{
					tab.m_marked.Add(a);
			}
				
				
				tab.m_Spalten5.Add(Liga_H.s_Spiele[a].ToString());
				tab.m_Spalten6.Add(Liga_H.s_TorVerhaeltnis[a].ToString());
				tab.m_Spalten7.Add(Liga_H.s_Punkte[a].ToString());
		};
	}
	
	/// <summary>
	/// Writes the menu labels and header texts. The loops follow the current continent and nation
	/// lists, so each menu's button array must already hold at least that many buttons.
	/// </summary>
	void SetTexte()
	{	
		for(int a = 0;a<Main.instance.GetSpielewelt().m_Kontinente.Count;a++)
		{
			NaviVertiKontinent.button[a].m_Text=Main.instance.GetSpielewelt().m_Kontinente[a].m_Name;
			NaviVertiKontinent.button[a].m_Ebene=1;
		}
		for(int a = 0;a<pKontienent.m_Nationen.Count;a++)
		{
			NaviVertiNation.button[a].m_Text=pKontienent.m_Nationen[a].t_Name;
			NaviVertiNation.button[a].m_Ebene=1;
		}
		
		for(int a = 0;a<pNation.m_Ligen.Count;a++)
		{
			NaviVertiLiga.button[a].m_Text=pNation.m_Ligen[a].m_Name;
			NaviVertiLiga.button[a].m_Ebene=1;
		}
		Ueber[0].m_Text=Sprache.Text(592);
		Ueber[1].m_Text=Sprache.Text(593);
		Ueber[2].m_Text=Sprache.Text(1526);
	}
	
	
	
	/// <summary>
	/// Draws the menus, table and headers, and always returns false.
	/// </summary>
	public override bool Paint()
	{
		
		PaintNavi();
		tab.Paint();
		for(int i=0;i<3;i++)
		   Ueber[i].Paint();
		return false;
	}
	
	/// <summary>
	/// Each menu's Paint returns a clicked index, or a negative value when there is no click. A
	/// click stores the index, passes it to KlickEvent and rebuilds through SetSchirm, so any menu
	/// painted after it in the same call is already the rebuilt one.
	/// </summary>
	public void PaintNavi()
	{
		int temp=NaviVertiKontinent.Paint();
		if(temp>=0)
		{
			ButtonSelektiertKontinent=temp;
			KlickEvent(temp);
			SetSchirm();
		}
		temp=NaviVertiNation.Paint();
		if(temp>=0)
		{
			ButtonSelektiertNation=temp;
			KlickEvent(temp);
			SetSchirm();
		}
		
		temp=NaviVertiLiga.Paint();
		if(temp>=0)
		{
			ButtonSelektiertLiga=temp;
			KlickEvent(temp);
			SetSchirm();
		}

		
	}
	
	/// <summary>
	/// All cases 0 to 8 are empty; menu clicks take effect only through the SetSchirm calls in
	/// PaintNavi.
	/// </summary>
	public override void KlickEvent(int welches)
	{
		
		switch(welches)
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
		case 8:
			
			
			break;

		}
		
		
		
	}
	
	/// <summary>
	/// Subscribes the static RePaint to EventManager.RePaint; CheckOutEvents removes the same
	/// handler.
	/// </summary>
	public void CheckInEvents()
	{
		EventManager.RePaint +=new EventManager.RePaintDel(RePaint); 
	}
	
	void CheckOutEvents()
	{
		EventManager.RePaint -=new EventManager.RePaintDel(RePaint); 
	}
	
	/// <summary>
	/// A RePaint event changes nothing in this dialog.
	/// </summary>
	public static void RePaint()
	{	
	}
	
}
