/*
 * Shows the top scorers of a league, picked through continent, nation and league menus.
 * GetInstance keeps one shared dialog. SetSchirm resolves the league, has it compute its scorer
 * list with CalcTorjaeger, lays out a no-entry label, headers and menus, then fills a new
 * SpielerKlickTabelle with at most 100 players. Paint draws the menus, table and headers, plus the
 * no-entry label when the list is empty. A menu click stores the index and rebuilds everything
 * through SetSchirm, and the static RePaint handler calls GetInstance to refresh the texts of the
 * existing dialog.
 */
using UnityEngine;
using System;
using UnityEngine.EventSystems;

public class PCDialog_Statistik_Torjaeger : PopDialog
{
	/// <summary>
	/// Shared instance returned by GetInstance; it is null until the first call and again after
	/// Nullstellen.
	/// </summary>
	private static PCDialog_Statistik_Torjaeger instance;
	
	public Button_Menue NaviVertiKontinent;
	public Button_Menue NaviVertiNation;
	public Button_Menue NaviVertiLiga;
	/// <summary>
	/// Selected menu indexes. GetCurrentTabelle resets the nation and league indexes to 0 when they
	/// run past the current lists.
	/// </summary>
	public int ButtonSelektiertLiga;
	public int ButtonSelektiertKontinent;
	public int ButtonSelektiertNation;
	public SpielerKlickTabelle tab;
	/// <summary>
	/// Label shown over the table area when the league has no scorers.
	/// </summary>
	public Label keinEintrag;
	public Label[] Ueber= new Label[3];
	/// <summary>
	/// Continent, nation and league resolved by GetCurrentTabelle and read by SetNavi, SetTabelle
	/// and SetTexte.
	/// </summary>
	Nation       pNation;
	Liga       pLiga;
	Kontinent     pKontienent;
	
	/// <summary>
	/// Clears the shared instance and the table, so the next GetInstance builds a new dialog.
	/// </summary>
	public void Nullstellen()
	{
		instance=null;
		tab.Nullstellen();
	}
	
	/// <summary>
	/// A new dialog is constructed, registered and fully built, while an existing one only has its
	/// texts refreshed. Both paths switch off the portrait, HUD, continue button, club, quick menu,
	/// icon menu and logo flags.
	/// </summary>
	public static PCDialog_Statistik_Torjaeger GetInstance()
	{
		if(instance == null)
		{
			instance = new PCDialog_Statistik_Torjaeger();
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
	/// Resolves the league to show. A nation or league index beyond the new list falls back to 0;
	/// for example, nation 5 under a continent with 3 nations becomes 0.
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
		// Holds only when the nation has no leagues, and then the current user's league
		// (Game.currentPlayer used 1-based) is shown.
		if(pNation.m_Ligen.Count <= ButtonSelektiertLiga)
		{
			pLiga = Game.nutzer[(Game.currentPlayer - 1)].m_Spielliga;
		}
		else
		{
			pLiga = pNation.m_Ligen[ButtonSelektiertLiga];
		}
		// Builds the league's m_TorjaegerListe, which SetTabelle reads by row index.
		pLiga.CalcTorjaeger (false);
	}
	
	/// <summary>
	/// Rebuilds the whole screen. GetCurrentTabelle runs first because every later step reads the
	/// league, nation and continent it sets.
	/// </summary>
	public override void SetSchirm()
	{
		GetCurrentTabelle();

		
		// The no-entry label occupies the same rectangle as the table, Positions[7].
		if(keinEintrag==null)
			keinEintrag=new Label();
		keinEintrag.m_Pos=PCDialog.GetInstance().Positions[7];
		keinEintrag.m_Alligment=TextAnchor.MiddleCenter;
		keinEintrag.m_Farbe=Enums.Farbe.schwarz;
		keinEintrag.m_Fontgr=20;
		keinEintrag.m_Text=Sprache.Text(571);
		
		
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
		
		tab = new SpielerKlickTabelle();
		tab.m_Pos = new Rect(PCDialog.GetInstance().Positions[7]);
		SetTabelle();
		SetTexte();
	}
	
	/// <summary>
	/// The continent menu is created once; the nation and league menus are created or ReSet with
	/// counts taken from the current parent selection.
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
		// Spacing is slot height plus 2; for example, a height of 30 gives 32.
		NaviVertiKontinent.m_Abstand       = (int)PCDialog.GetInstance().Positions[8].height;
		NaviVertiKontinent.m_Abstand       += 2;
		
		NaviVertiKontinent.m_Fontgr             = 18;
		NaviVertiKontinent.m_Selector           = true;
		
		NaviVertiKontinent.m_ScrollAnzeigeElemente= 6;
		// When every button fits in the visible rows, the menu's right edge extends to
		// Positions[10].xMax.
		if(NaviVertiKontinent.m_ScrollAnzeigeElemente>=NaviVertiKontinent.m_AnzahlButtons)
		{
			NaviVertiKontinent.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
		}
		NaviVertiKontinent.StartB();
		// Assigned again after StartB so that SetScroll receives 6 rows.
		NaviVertiKontinent.m_ScrollAnzeigeElemente= 6;
		NaviVertiKontinent.mitScroll = true;
		NaviVertiKontinent.SetScroll(NaviVertiKontinent.m_ScrollAnzeigeElemente);
		NaviVertiKontinent.m_ScrollPos = PCDialog.GetInstance().Positions[15];

		
		// The wheel area copies the scroll rectangle, then spans from the buttons' left edge to
		// Positions[10].xMax.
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
		
		// With 3 or fewer leagues the menu reaches Positions[10].xMax; with more it stops at
		// Positions[9].xMax.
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
	/// Five columns: rank, crest, player name, club name and season goals, with widths 2, 2, 12, 12
	/// and 3.
	/// </summary>
	void SetTabelle()
	{
		
		tab.Nullstellen();
		tab.m_AnzahlSpalten      =5;
		tab.m_SpaltenGroesse[0]  =2; tab.m_SpaltenArt[0]=1;
		tab.m_SpaltenGroesse[1]  =2;
		tab.m_SpaltenGroesse[2]  =12; tab.m_SpaltenArt[2]=4;
		tab.m_SpaltenGroesse[3]  =12;  tab.m_SpaltenArt[3]=4;
		tab.m_SpaltenGroesse[4]  =3;  tab.m_SpaltenArt[4]=3;
		
		tab.m_PadSteuerungan     = false;
		tab.m_Pad_makiert        = 0;
	
		// The row count is capped at 100; for example, 240 scorers give 100 rows and 35 give 35.
		tab.m_Anzahl             =100;
		if(pLiga.m_TorjaegerListe.Count < tab.m_Anzahl)
		{
			tab.m_Anzahl=pLiga.m_TorjaegerListe.Count;
		}
		tab.m_ScrollAnzeigeElemente    = 18;
		tab.SetScroll(tab.m_ScrollAnzeigeElemente );
		tab.m_Auswahlbalken_aktiv=false;
		tab.m_Ueberschrift[0]    = Sprache.Text(579);
		tab.m_Ueberschrift[1]    = "";
		tab.m_Ueberschrift[2]    = Sprache.Text(589);
		tab.m_Ueberschrift[3]    = Sprache.Text(125);
		tab.m_Ueberschrift[4]    = Sprache.Text(741);
		tab.m_selektiert         =-1;
		tab.keinWahlmoeglich     = true;
		tab.mitRahmen            = false;
		tab.m_Typ                = 0;
		// Column 2 holds the player names. m_Spieler receives each player in row order alongside
		// them.
		tab.m_klickbareSpalte = 2;
		
		
		tab.m_SpaltenInhalt[1]   =Tabelle.Inhalt.VereinsWappen;
		
		for(int a = 0;a<tab.m_Anzahl;a++)
		{
			tab.m_Spalten1.Add((a+1).ToString());
			
			// The first row gets colour status 1 and every other row gets 5.
			if(a==0)
			{
			  
				tab.m_ZeilenFarbStatus.Add(1);
			
			}
			else
			{
				tab.m_ZeilenFarbStatus.Add(5);	
			}	
			Verein verein = null;
			Spieler sp = null;
			if(pLiga.m_TorjaegerListe.Count > a)
			{	
				sp=pLiga.m_TorjaegerListe[a];
				// A negative team ID leaves the crest and club cells blank. Otherwise the club is
				// looked up by ID in the league and its name is shortened to 20.
				if (sp.m_MannschaftsID >= 0)
				{
					verein = pLiga.GetVereinMitID ((ushort)sp.m_MannschaftsID);
					
					tab.m_Spalten2.Add(verein.m_WappenNr.ToString ());
					tab.m_Spalten4.Add(verein.GetNamenKurz (20));
				}
				else
				{
					tab.m_Spalten2.Add ("");
					tab.m_Spalten4.Add("");
				}
				// Player names are shortened to 20.
				tab.m_Spalten3.Add(sp.GetNameGekuerzt(20, false));
				tab.m_Spalten5.Add(sp.stats.m_Saisontore.ToString  ());
				tab.m_Spieler.Add (sp);
			}
			else
			{
				tab.m_Spalten1.Add ("");
				tab.m_Spalten2.Add ("");
				tab.m_Spalten3.Add ("");
				tab.m_Spalten4.Add ("");
				tab.m_Spalten5.Add ("");
			}
		};
	}
	
	/// <summary>
	/// Writes the menu labels and headers. Each menu needs at least as many buttons as the list it
	/// is labelled from.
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
	/// Always returns false. With an empty list, the no-entry label is drawn over the table area.
	/// </summary>
	public override bool Paint()
	{
		
		PaintNavi();
		tab.Paint();
		if(tab.m_Anzahl==0)
			keinEintrag.Paint();
		for(int i=0;i<3;i++)
		   Ueber[i].Paint();
		return false;
	}
	
	/// <summary>
	/// A click in any menu stores the index, passes it to KlickEvent and rebuilds through SetSchirm
	/// before the next menu is painted.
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
	/// Cases 0 to 8 are empty; menu clicks take effect through the SetSchirm calls in PaintNavi.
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
	/// Subscribes the static RePaint to EventManager.RePaint; CheckOutEvents removes it.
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
	/// Each RePaint event goes through GetInstance. That refreshes the existing dialog's texts, or
	/// builds a new dialog if the instance was cleared.
	/// </summary>
	public static void RePaint()
	{	
	GetInstance();
	}
}
