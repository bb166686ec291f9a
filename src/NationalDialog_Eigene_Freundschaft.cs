/*
 * Lists the active friendly-match competitions, one for each continent whose test-match
 * competition is activated, in a scrollable vertical menu. It shows one matchday of the chosen
 * competition as a fixture table. SetSchirm does the central rebuild: it refreshes the list, takes
 * the competition from ButtonSelektiert and the matchday from SelSpieltag, lays out the selectors
 * and the menu, and rebuilds the table. Paint draws the menu and the table area, and calls
 * SetSchirm again whenever the competition or the matchday selection changes.
 */
using UnityEngine;
using System.Collections.Generic;

public class NationalDialog_Eigene_Freundschaft : PopDialog
{
	static NationalDialog_Eigene_Freundschaft instance;
	public Button_Menue NaviVerti;
	public int ButtonSelektiert;
	public SpieltagPlan plan;
	public PokalSpielTag pSpieltag;
	public Selectfeld spieltagSel;
	/// <summary>
	/// Zero-based matchday index: index 0 asks the competition for matchday 1. A negative value
	/// means the competition's current matchday is used.
	/// </summary>
	public int SelSpieltag;
	public Selectfeld tabelleSel;
	public int SelTabelle;
	Pokal pPokal;
	Welt pWelt;
	/// <summary>
	/// Rebuilt from the world on every refresh; menu button i shows entry i.
	/// </summary>
	public List<Pokal> dieFreundschaftsspiel = new List<Pokal>();
	public Label[] Ueber = new Label[3];
	public Label keinEintrag;
	public void Nullstellen()
	{
		instance = null;
		if(plan != null)
		{
			plan.Nullstellen();
		}
	}
	
	/// <summary>
	/// Every call lays the screen out again and refreshes the captions. SetSchirm fills pWelt
	/// before GetFreundschaftsspiele reads it.
	/// </summary>
	public static NationalDialog_Eigene_Freundschaft GetInstance()
	{
		if (instance == null)
		{
			instance = new NationalDialog_Eigene_Freundschaft();
			instance.CheckInEvents();
			instance.SetSchirm();
			instance.SetTexte();
			
		}
		else
		{
			instance.SetSchirm();
			instance.SetTexte();
		}
		instance.mit_Portrait = false;
		instance.mit_HUD = false;
		instance.mit_WeiterButton = false;
		instance.mit_Verein = false;
		instance.mit_QuickMenue = false;
		instance.mitIconMenue = false;
		instance.mit_Logo = false;
		instance.pWelt = Main.instance.GetSpielewelt();
		return instance ;
	}

	void GetCurrentSpieltag()
	{
		GetCurrentSpieltagFreundschaft();
		GetSpieltagsAnzeige();
		if(pPokal != null && pPokal.m_Aktiviert)
		{
			int terminierterSpieltag = pPokal.GetRundevomSpieltag(SelSpieltag + 1);
		}
	}
	 			
	/// <summary>
	/// Selections out of range wrap to the first matchday: with 3 matchdays and SelSpieltag 5, the
	/// index becomes 0 and matchday 1 is loaded. A negative index loads the current matchday and
	/// writes its round back as an index, or 0 if there is none.
	/// </summary>
	void GetSpieltagsAnzeige()
	{
		if(pPokal == null)
			return;
		int anzahl = pPokal.GetSpieltageAnzahl(pPokal.m_Runden);
		if(SelSpieltag > anzahl -1)
		{
			SelSpieltag = 0;
		}
		if(SelSpieltag >= 0)
		{
			pSpieltag = pPokal.GetSpieltag(SelSpieltag + 1);	
		}
		else
		{
			pSpieltag = pPokal.GetCurrentSpieltag();
			if(pSpieltag != null)
			SelSpieltag = pSpieltag.m_Runde -1;
			else
			SelSpieltag = 0 ;
		}
	}
	
	/// <summary>
	/// If the index is past the end of the refreshed list, it falls back to the first entry. With
	/// an empty list pPokal keeps its previous value.
	/// </summary>
	void GetCurrentSpieltagFreundschaft()
	{
		pWelt = Main.instance.GetSpielewelt();
		GetFreundschaftsspiele();
		if(ButtonSelektiert >= dieFreundschaftsspiel.Count)
		{
			ButtonSelektiert = 0;	
		}

		if(dieFreundschaftsspiel.Count > 0)
		{
			pPokal = dieFreundschaftsspiel[ButtonSelektiert];	
		}
	    
	}

	public void PaintSelektfelder()
	{
		if(spieltagSel == null)
		{
			spieltagSel = new Selectfeld();
			spieltagSel.m_Ebene = Button_Tab.EBENE.MenuePunkte;
		}
		// Values run from 0 to the number of scheduled matchdays minus one, so 4 scheduled gives 0
		// to 3; a stored index above that is shown as the maximum.
		spieltagSel.m_TextAnzahl = pPokal != null ? pPokal.GetSpieltageTerminiert(pPokal.m_Runden) - 1 : 0;
		
		spieltagSel.m_MinWert = 0;
		spieltagSel.m_MaxWert = spieltagSel.m_TextAnzahl ;
		spieltagSel.m_DeltaWert = 1;
		spieltagSel.m_Intervall = 1;
		spieltagSel.m_Pos = PositionHolder.NationalDialogPos[6];
		spieltagSel.m_Typ = 3;
		spieltagSel.BonusText = Sprache.Text(58);
		spieltagSel.m_Fontgr = 18;
		spieltagSel.mit_Ueberschrift = false;
		
		spieltagSel.m_Ueberrolllen = true;
		if( SelSpieltag < spieltagSel.m_MaxWert)
		spieltagSel.m_Wert =  SelSpieltag ;
		else
		spieltagSel.m_Wert = spieltagSel.m_MaxWert;
		
		// The group selector exists only for competitions with a group phase, with one value per
		// group.
		if(pPokal != null && pPokal.m_Gruppenphase > 0)
		{
			if(tabelleSel == null)
			{
				tabelleSel = new Selectfeld();
				tabelleSel.m_Ebene = Button_Tab.EBENE.MenuePunkte;
			}
			tabelleSel.m_TextAnzahl = pPokal.m_Gruppenanzahl;
			tabelleSel.m_MinWert = 0;
			tabelleSel.m_MaxWert = tabelleSel.m_TextAnzahl - 1;
			tabelleSel.m_DeltaWert = 1;
			tabelleSel.m_Intervall = 1;
			tabelleSel.m_Pos = PositionHolder.NationalDialogPos[6];
			tabelleSel.m_Typ = 3;
			tabelleSel.BonusText = Sprache.Text(577)+ " ";
			tabelleSel.m_Fontgr = 18;
			tabelleSel.mit_Ueberschrift = false;
			
			tabelleSel.m_Ueberrolllen = true;
			if( SelTabelle < tabelleSel.m_MaxWert)
			tabelleSel.m_Wert =  SelTabelle;
			else
			tabelleSel.m_Wert = tabelleSel.m_MaxWert;
		}
		
	}
	
	public override void SetSchirm()
	{
		// Must run first, so that pPokal and pSpieltag are current for the selectors and the table
		// below.
		GetCurrentSpieltag();
		if(keinEintrag == null)
		{
			keinEintrag = new Label();
		}
		keinEintrag.m_Pos = PositionHolder.NationalDialogPos[7];
		keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
		keinEintrag.m_Farbe = Enums.Farbe.schwarz;
		keinEintrag.m_Fontgr = 20;
		keinEintrag.m_Text = Sprache.Text(571);
		if(Ueber[0] == null)
		{
			Ueber[0] = new Label();
		}
		Ueber[0].m_Pos = PositionHolder.NationalDialogPos[8];
		Ueber[0].m_Alligment = TextAnchor.MiddleCenter;
		Ueber[0].m_Farbe = Enums.Farbe.weiss;
		Ueber[0].m_Fontgr = 18;
		Ueber[0].m_BGImage = GUI_Token.instance.LabelBG[0];

		if(Ueber[1] == null)
		{
			Ueber[1] = new Label();
		}
		Ueber[1].m_Pos = PositionHolder.NationalDialogPos[9];
		Ueber[1].m_Alligment = TextAnchor.MiddleCenter;
		Ueber[1].m_Farbe = Enums.Farbe.weiss;
		Ueber[1].m_Fontgr = 18;
		Ueber[1].m_BGImage = GUI_Token.instance.LabelBG[0];
		
		if(Ueber[2] == null)
		{
			Ueber[2] = new Label();
		}
		Ueber[2].m_Pos = PositionHolder.NationalDialogPos[10];
		Ueber[2].m_Alligment = TextAnchor.MiddleCenter;
		Ueber[2].m_Farbe = Enums.Farbe.weiss;
		Ueber[2].m_Fontgr = 18;
		Ueber[2].m_BGImage = GUI_Token.instance.LabelBG[0];
		PaintSelektfelder();

		int anzahlPokale = GetFreundschaftsspiele();
		

		
		// The menu is created once; after that its buttons are recreated only when the number of
		// competitions has changed.
		if(NaviVerti == null)
		{
			NaviVerti = new Button_Menue(anzahlPokale, false);
			NaviVerti.m_Startpos = PositionHolder.NationalDialogPos[93];
			NaviVerti.m_ButtonTyp = 25;
			NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
		}
		else
		{
			NaviVerti.m_AnzahlButtons = anzahlPokale;
			if(NaviVerti.m_AnzahlButtons != NaviVerti.button.Count)
			{
				NaviVerti.recreateButtons(NaviVerti.m_AnzahlButtons, false);
			}
		}
		
		NaviVerti.m_AnzahlButtons = anzahlPokale;
		if(anzahlPokale > 0)
		{
			NaviVerti.m_Abstand = (int)PositionHolder.NationalDialogPos[93].height;
			NaviVerti.m_Abstand +=2;
			NaviVerti.m_Fontgr = 18;
			NaviVerti.m_ScrollAnzeigeElemente = 10;
			// If all competitions fit in the ten visible rows, the menu is widened to the right
			// edge of layout slot 12.
			if(NaviVerti.m_ScrollAnzeigeElemente >= NaviVerti.m_AnzahlButtons)
			{
				NaviVerti.m_Startpos.xMax = (int)PositionHolder.NationalDialogPos[12].xMax;
			}
			NaviVerti.StartB();
			NaviVerti.m_ScrollAnzeigeElemente = 10;
			NaviVerti.mitScroll = true;
			NaviVerti.SetScroll(NaviVerti.m_ScrollAnzeigeElemente);
			NaviVerti.m_ScrollPos = new Rect(PositionHolder.NationalDialogPos[19]);
			NaviVerti.m_Scroll.m_MausradPos = NaviVerti.m_ScrollPos;
			NaviVerti.m_Scroll.m_MausradPos.xMin = NaviVerti.m_Startpos.xMin;
			NaviVerti.m_ScrollTyp = Bildbutton_Menue.SCROLLTYP.Vertikal;
			NaviVerti.m_Scroll.KlickIntervall = 2;
			
			// Selections 0 to 6 are copied into the menu; from 7 on, m_Selector is switched off.
			if(ButtonSelektiert >=0 && ButtonSelektiert < 7)
			{
				NaviVerti.m_Sel = ButtonSelektiert;
			}
			
			if(NaviVerti.m_Sel < 0 )
			{
				NaviVerti.m_Sel = 0;
			}
			if(ButtonSelektiert >=7)
			{
				NaviVerti.m_Selector = false;
			}
			else
			{
				NaviVerti.m_Selector =true;
			}
		}
		
		// A new table is built each time, so it matches the matchday that was just loaded.
		if(pSpieltag != null)
		{
			plan = new SpieltagPlan();
			plan.m_Pos = new Rect(PositionHolder.NationalDialogPos[15]);
			SetTabelle();
		}
		// Captions come last because SetTexte indexes both the menu buttons and the competition
		// list with the same count.
		SetTexte();
		
	}
	
	public int GetFreundschaftsspiele()
	{
		dieFreundschaftsspiel.Clear();
		for(int i = 0; i < pWelt.m_Kontinente.Count; i++)
		{
			if(pWelt.m_Kontinente[i].m_NTTests.m_Aktiviert)
			{
				dieFreundschaftsspiel.Add(pWelt.m_Kontinente[i].m_NTTests);
			}
		}
		
		return dieFreundschaftsspiel.Count;
	}
	
	/// <summary>
	/// Fills five columns: home name, home flag, score, away flag and away name. The name columns
	/// are five times as wide as the others. Each row adds one entry to every column list and to
	/// the highlight list, so all lists stay the same length. Matches are sorted by date, and a
	/// date header row goes before the first match of each later day. Example: days 10, 10 and 12
	/// give header, match, match, header, match, so m_Anzahl goes from 3 to 5.
	/// </summary>
	void SetTabelle()
	{
		//TabellenInit
		
		plan.m_AnzahlSpalten = 5;
		
		plan.m_SpaltenGroesse[0] = 5;
		plan.m_SpaltenArt[0] = 5;
		
		plan.m_SpaltenGroesse[1] = 1;
		plan.m_SpaltenArt[1] = 0;
		
		plan.m_SpaltenGroesse[2] = 1;
		plan.m_SpaltenArt[2] = 1;
		
		plan.m_SpaltenGroesse[3] = 1;
		plan.m_SpaltenArt[3] = 0;
		
		plan.m_SpaltenGroesse[4] = 5;
		plan.m_SpaltenArt[4] = 0;
		
		plan.m_Zeilenabstand = 8;
		
		plan.m_PadSteuerungan = false;
		
		plan.m_Pad_makiert = 0;
		plan.m_Anzahl = pSpieltag.m_dSpiele.Count;
		
		//füllen
		plan.m_ScrollAnzeigeElemente = 9;
		plan.SetScroll(plan.m_ScrollAnzeigeElemente);
		plan.m_ScrollScreenPos = new Rect(PositionHolder.NationalDialogPos[13]);
		plan.m_Auswahlbalken_aktiv = false;
		plan.m_ZeilenUeberschrift[0] = Sprache.Text(58); 
		plan.m_selektiert = -1;
		plan.keinWahlmoeglich = true;
		plan.m_Typ = 0;
		plan.m_SpaltenInhalt[1] = Tabelle.Inhalt.Fahne;
		plan.m_SpaltenInhalt[3] = Tabelle.Inhalt.Fahne;
		
		int lastTage = 0;
		pSpieltag.SortSpieltagDate();
		for(int i = 0; i < pSpieltag.m_dSpiele.Count; i++)
		{
			
			if(pSpieltag.m_dSpiele[i].jahresTag > lastTage)
			{
				lastTage = pSpieltag.m_dSpiele[i].jahresTag;
				string datum =Main.instance.GetSpielewelt().weltKalender.Jahrestag[pSpieltag.m_dSpiele[i].jahresTag].GetDatumString(true, false);
				plan.m_Spalten1.Add("S1O2N" + datum); 	
				plan.m_Spalten2.Add(""); 
				plan.m_Spalten3.Add(""); 
				plan.m_Spalten4.Add(""); 
				plan.m_Spalten5.Add("");
				plan.m_Elementmarkiert.Add(false); 	
				plan.m_Anzahl++;
				
			}
			
			string vNameH = pSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.m_Name;
			// The winner's name is upper-cased once the match is finished: the home name for 1,
			// the away name for 2.
			int Sieger = Spiel_H.GetSpielrundenSieger(pSpieltag.m_dSpiele[i]);
			if(Sieger ==1 && pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.fertig)
			{
				vNameH = vNameH.ToUpper();	
			}
			
			plan.m_Spalten1.Add(vNameH);
			plan.m_Spalten2.Add(pSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.GetFahneNr().ToString()); 
			
			
			// Scheduled matches show a dash instead of a score; a bye shows only the home side and
			// the bye text.
			if((pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.termin
			   || pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.grobtermin))
			{
				plan.m_Spalten3.Add(" - "); 
				plan.m_Spalten4.Add(pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.GetFahneNr().ToString()); 
				plan.m_Spalten5.Add(pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.m_Name); 
			}
			else if(pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.spielfrei)
			{
				plan.m_Spalten3.Add(""); 
				plan.m_Spalten4.Add(""); 
				plan.m_Spalten5.Add(Sprache.Text(578)); 	

			}
				
			else
			{
				// Finished matches show the score, with a second line for extra time or penalties.
				if(pSpieltag.m_dSpiele[i].m_SpielendeEnum == PokalSpiel.SpielEnde.Verlaengerung)
				{
					plan.m_Spalten3.Add(pSpieltag.m_dSpiele[i].m_HeimTore.ToString() + " : " + pSpieltag.m_dSpiele[i].m_AuswTore.ToString() + "\n" + Sprache.Text(337) ); 	
				}
				else if(pSpieltag.m_dSpiele[i].m_SpielendeEnum == PokalSpiel.SpielEnde.Elfmeterschiessen)
				{
					plan.m_Spalten3.Add(pSpieltag.m_dSpiele[i].m_HeimTore.ToString() + " : " + pSpieltag.m_dSpiele[i].m_AuswTore.ToString() + "\n" + Sprache.Text(338)); 	
				}
				else
				{
					plan.m_Spalten3.Add(pSpieltag.m_dSpiele[i].m_HeimTore.ToString() + " : " + pSpieltag.m_dSpiele[i].m_AuswTore.ToString()); 
				}
				
				plan.m_Spalten4.Add(pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.GetFahneNr().ToString()); 
				string auNameA = pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.m_Name;
				if(Sieger == 2 && pSpieltag.m_dSpiele[i].m_ArtEnum == PokalSpiel.Spielart.fertig )
				{
					auNameA = auNameA.ToUpper();	
				}
				plan.m_Spalten5.Add(auNameA); 	
			}
			
			// Rows that involve the player's club are highlighted.
			if(pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.istNutzerVerein() 
			   || pSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.istNutzerVerein())
			{
				plan.m_Elementmarkiert.Add(true); 	
			}
			else
			{
				plan.m_Elementmarkiert.Add(false); 
			}
			
		}
		
		// Scrolling is set up again now that all rows, including headers, are in the lists.
		plan.m_ScrollAnzeigeElemente = 9;
		plan.SetScroll(plan.m_ScrollAnzeigeElemente);
		plan.m_ScrollScreenPos = new Rect(PositionHolder.NationalDialogPos[13]);
	}
	
	void SetTexte()
	{
		Ueber[0].m_Text = Sprache.Text(339);
		for(int i = 0; i < NaviVerti.m_AnzahlButtons; i++)
		{
			NaviVerti.button[i].m_Text = dieFreundschaftsspiel[i].m_Name;
			NaviVerti.button[i].m_Ebene = Button_Tab.EBENE.MenuePunkte;
			NaviVerti.button[i].m_Padding = 10;
		}
		
	}
	
	
	/// <summary>
	/// The table is built here if none exists yet or if it has no rows.
	/// </summary>
	public override bool Paint()
	{
		UnityEngine.GUI.DrawTexture(PositionHolder.NationalDialogPos[3], (Texture)guiToken.PCBoxen[1]);
		
		if(pSpieltag == null)
		{
			keinEintrag.Paint();
		}
		else
		{
			if(plan == null)
			{
				plan = new SpieltagPlan();
				plan.m_Pos = new Rect(PositionHolder.NationalDialogPos[15]);
				SetTabelle();	
			}
			else
			{
				if(plan.m_Anzahl == 0)
				{
					plan.m_Pos = new Rect(PositionHolder.NationalDialogPos[15]);
					SetTabelle();
				}
				
			}
		}
		
		// The heading and the menu appear only when at least one competition is active.
		if(NaviVerti.m_AnzahlButtons > 0)
		{
			Ueber[0].Paint();
		}	
		if(NaviVerti.m_AnzahlButtons > 0)
		{
			PaintNavi();
			
		}
		PaintTabellenBereich();
		return false;
	}
	
	/// <summary>
	/// When the matchday selector changes, the new index is stored and the whole screen is rebuilt.
	/// With one matchday or none, the selector is hidden, and any index other than zero is reset to
	/// 0, again followed by a rebuild.
	/// </summary>
	public void PaintTabellenBereich()
	{
		if(spieltagSel.m_TextAnzahl > 0)
		{
			int spielt = spieltagSel.Paint();	
			if(spielt != SelSpieltag)
			{
				SelSpieltag = spieltagSel.m_Wert;
				SetSchirm();
			}
		}
		else if(SelSpieltag != 0)
		{
			SelSpieltag = 0;
			SetSchirm();
		}
		if(pSpieltag != null)
		{
			plan.Paint();
		}
	}	
	 		
	/// <summary>
	/// A click stores the competition index and rebuilds the screen. The matchday index is kept and
	/// wraps in GetSpieltagsAnzeige if the new competition has fewer matchdays.
	/// </summary>
	public void PaintNavi()
	{
		
		int nav = NaviVerti.Paint();
		if(nav >= 0)
		{
			NaviVerti.m_Selector = true;
			ButtonSelektiert = nav;
			KlickEvent(nav);
			SetSchirm();
		}

	}
	
	/// <summary>
	/// Every case is empty, so a menu click acts only through the SetSchirm call in PaintNavi.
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
			default:
				break;
		} 
	}//end function 
	public void CheckInEvents()
	{
	    EventManager.RePaint += new EventManager.RePaintDel(RePaint);
	}//end function
	//Ausklinken
	void CheckOutEvents()
	{
		EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
	}

	public static void RePaint()
	{
	}
	
}
