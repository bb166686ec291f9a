/*
 * Draws a multi-column table with Unity's immediate-mode GUI and reports which row the user
 * picked. Callers fill up to ten parallel string lists, one per column, then set m_Anzahl, column
 * widths, headers and per-column content kinds, and call Paint from OnGUI every frame. Paint draws
 * the frame, a header row, an optional ScrollElement and one clickable button per visible row. It
 * hands each cell to TabellenZelle, which first lets PaintSpaltenArt draw a background and pick
 * the alignment, then draws text or an image. Nullstellen and NullstellenText empty the table
 * between fillings, SetScroll switches scrolling on or off, and Padlhochrunter moves a gamepad
 * highlight at a limited repeat rate; all drawing writes into the shared GUI.skin styles.
 */
using System.Collections.Generic;
using UnityEngine;

public class Zeitungs_PokalTabelle{
	private GUI_Token guiToken;
	private Wappen_Token wappen_Token;
	/// <summary>
	/// Row count. Paint reads this many entries from every column list it draws, so it must not
	/// exceed their lengths. Nullstellen sets it to 0.
	/// </summary>
	public int m_Anzahl=2;
	/// <summary>
	/// Number of columns drawn, at most 10 because every per-column array has ten slots.
	/// </summary>
	public int m_AnzahlSpalten=5;
	/// <summary>
	/// Pad-highlighted row. Padlhochrunter moves it and wraps around at both ends.
	/// </summary>
	public int m_Auswahl=0;
	/// <summary>
	/// Relative column widths, scaled to the inner width. Example: sizes {1,3} in a 400 px wide
	/// area give columns of 100 and 300 px, the second starting 1 px after the first ends.
	/// </summary>
	public int[] m_SpaltenGroesse=new int[10];
	public bool mitRahmen=true;
	/// <summary>
	/// If element 0 is anything but "", the first row slot shows these headers. The unset array
	/// holds null, which also counts as not "".
	/// </summary>
	public string[] m_Ueberschrift=new string[10];
	/// <summary>
	/// Selected row, returned by Paint. It is set to -1 on click while keinWahlmoeglich is true.
	/// </summary>
	public int m_selektiert=0;
	public Rect m_Pos;
	public Font m_Font;

//automatische Scrollbar
	public bool m_Scrollan=false;
	/// <summary>
	/// First visible row, written back from m_Scroll.Paint every frame.
	/// </summary>
	public int  m_Scrollposition=0;

	/// <summary>
	/// Rows per visible window and the divisor for the row height. 0 means all m_Anzahl rows share
	/// the height.
	/// </summary>
	public int m_ScrollAnzeigeElemente=6;
	public bool m_Auswahlbalken_aktiv=false;//die Auswahl wird markiert
	/// <summary>
	/// Set by row clicks in Paint and by moves in Padlhochrunter. In this class only Nullstellen
	/// clears it.
	/// </summary>
	public bool m_Update=false;///wird zurückgesetzt falls Wahl

//Kontrolle Pad
	public bool m_PadSteuerungan=false;//alles auf Pad w'ahlbar
	public int m_Pad_makiert=0;//makiert

//Spalteninhalt
	public enum Inhalt{Text,Fahne,LigaWappen,VereinsWappen,Tendenz} 
	public Inhalt[] m_SpaltenInhalt= new Inhalt[10];

//Spalteninhalt Text
	public List<string> m_Spalten1 = new List<string>();
	public List<string> m_Spalten2 = new List<string>();
	public List<string> m_Spalten3 = new List<string>();
	public List<string> m_Spalten4 = new List<string>();
	public List<string> m_Spalten5= new List<string>();
	public List<string> m_Spalten6 = new List<string>();
	public List<string> m_Spalten7 = new List<string>();
	public List<string> m_Spalten8 = new List<string>();
	public List<string> m_Spalten9 = new List<string>();
	public List<string> m_Spalten10 = new List<string>();
	/// <summary>
	/// Row indexes whose type 2, 3 and 4 cells use the marked texture. Only Nullstellen clears it,
	/// not NullstellenText.
	/// </summary>
	public List<int> m_marked = new List<int>();
	/// <summary>
	/// Per-column decoration code read by PaintSpaltenArt. Only the constructor zeroes it, and
	/// Nullstellen leaves it alone.
	/// </summary>
	public int[] m_SpaltenArt=new int[10];
	/// <summary>
	/// Per-row index into guiToken.m_SpaltenPlatz for column type 1. Rows past the end of the list
	/// use 0.
	/// </summary>
	public List<int>  m_ZeilenFarbStatus=new List<int>();
	/// <summary>
	/// Rows that get the hover row texture as their normal background. A shorter list means the
	/// remaining rows are unmarked.
	/// </summary>
	public List<bool> m_Elementmarkiert=new List<bool>();

	public int m_SpaltenFarbStatus=0;
	/// <summary>
	/// Nullstellen sets this to true, so selection must be enabled again after every reset.
	/// </summary>
	public bool keinWahlmoeglich=true;
	/// <summary>
	/// Real-time timestamp before which pad moves are ignored. Paint also passes it to the scroll
	/// element.
	/// </summary>
	private float m_Klicktime=0.1f;
	public float KlickIntervall=0.1f;
	public int m_Fontgr=14;
	public int m_Farbe=0;//0 wenn weiß, 1 wenn d hell
	/// <summary>
	/// Paint treats 0 and 2 alike, gives 3 smaller insets, and draws every other value with the
	/// enlarged outer frame. It also skips columns 4 and 5 for any value other than 0, 2 or 3.
	/// </summary>
	public int m_Typ=0;//0 wenn breit, 1 wenn spaltenformat, 4 Tabelle aber normal
	/// <summary>
	/// A non-zero xMin makes this rect replace the computed scrollbar area.
	/// </summary>
	public Rect m_ScroollScreenPos;

//ScrollbarElement
	public ScrollElement m_Scroll;
	///Konstruktor
	public Zeitungs_PokalTabelle(){
        m_ScroollScreenPos=new Rect();
	    m_ScroollScreenPos.xMin=0;
		m_Scroll=new ScrollElement();
		// Both singletons must exist before construction, because the default font is read from
		// guiToken.
		guiToken=GUI_Token.instance;
		wappen_Token=Wappen_Token.instance;
		Nullstellen();
		m_Font = guiToken.fontT;
		m_Typ=0;
		m_Farbe=0;

		// The column decoration codes are only set here, so they survive every call to
		// Nullstellen.
		for (int i = 0; i < 10; i++)
		{
			m_SpaltenArt[i]=0;//1 für ok button wie bei ligatabelle inhalt eingerückt
		}
		
	}



	///hauptzeichenmethode
///<summary>
///Diese Methode zeichnet den Inhalt der Tabelle
///</summary>
///<returns>Die relative Position der ausgewählten Zeile</returns>
	public int Paint(){
		// Half-open range [istElement, obEle) of row indexes drawn this frame.
		int istElement=0;
		int obEle=0;
		Rect pos=m_Pos;
		Rect innenpos=pos;
		Color tempColor=Color.black;
		Rect[] Spaltenpos = new Rect[10];
		// With mitRahmen false no frame is drawn and the rows fill m_Pos.
		if(mitRahmen){
			if(m_Scrollan){
				// The right inset here is 60 instead of the 30 used without scrolling, which
				// leaves room for the scrollbar. yMax extends 20 px below the frame.
				if(m_Typ == 0 || m_Typ ==2){
					pos.xMin=m_Pos.xMin+20;
					pos.xMax=m_Pos.xMax-60;
					pos.yMin=m_Pos.yMin+10;
					pos.yMax=m_Pos.yMax+20;
				    innenpos=pos;
					switch(m_Farbe){
						case 0:
							GUI.DrawTexture(new Rect(m_Pos.xMin,m_Pos.yMin,m_Pos.width,m_Pos.height),guiToken.m_Rahmen[0]);
							break;
						case 1:
							GUI.DrawTexture(new Rect(m_Pos.xMin,m_Pos.yMin,m_Pos.width,m_Pos.height),guiToken.m_RahmenB);
							break;
					}
				}
				else{
					// These types grow the frame 5 px on each side but leave innenpos unchanged,
					// so their rows are laid out in m_Pos itself.
					pos.xMin=m_Pos.xMin-5;
					pos.xMax=m_Pos.xMax + 5;
					pos.yMin=m_Pos.yMin-1;
					pos.yMax=m_Pos.yMax+13;
					GUI.DrawTexture(new Rect(pos.xMin,pos.yMin,pos.width,pos.height),guiToken.m_Rahmen[1]);
				}
			}
			else{
				if(m_Typ==0 || m_Typ ==2){
					pos.xMin=m_Pos.xMin+20;
					pos.xMax=m_Pos.xMax-30;
					pos.yMin=m_Pos.yMin+10;
					pos.yMax=m_Pos.yMax+20;
				    innenpos=pos;
					switch(m_Farbe){
						case 0:
							GUI.DrawTexture(new Rect(m_Pos.xMin,m_Pos.yMin,m_Pos.width,m_Pos.height),guiToken.m_Rahmen[0]);
							break;
						case 1:
							GUI.DrawTexture(new Rect(m_Pos.xMin,m_Pos.yMin,m_Pos.width,m_Pos.height),guiToken.m_RahmenB);
							break;
					}
				}
				else if(m_Typ==3){
					pos.xMin=m_Pos.xMin+10;
					pos.xMax=m_Pos.xMax-20;
					pos.yMin=m_Pos.yMin+10;
					pos.yMax=m_Pos.yMax+20;
				    innenpos=pos;
					switch(m_Farbe){
						case 0:
							GUI.DrawTexture(new Rect(m_Pos.xMin,m_Pos.yMin,m_Pos.width,m_Pos.height),guiToken.m_Rahmen[0]);
							break;
						case 1:
							GUI.DrawTexture(new Rect(m_Pos.xMin,m_Pos.yMin,m_Pos.width,m_Pos.height),guiToken.m_RahmenB);
							break;
					}
				}
				else{
					pos.xMin=m_Pos.xMin-5;
					pos.xMax=m_Pos.xMax+5;
					pos.yMin=m_Pos.yMin-1;
					pos.yMax=m_Pos.yMax+13;
					GUI.DrawTexture(new Rect(pos.xMin,pos.yMin,pos.width,pos.height),guiToken.m_Rahmen[2]);
				
				}
			}
		}
		// Without pad control the highlight texture index falls back to 0.
		if(m_Pad_makiert==0 || !m_PadSteuerungan){
			m_Pad_makiert=0;
		}
		pos=innenpos;
		///Skalieren wegen unterschiedlichen Auflösungen
		int Spaltenwert=0;
		// Total of the relative widths, used as the divisor when scaling columns.
		for (var j = 0; j < m_AnzahlSpalten; j++)
		{
		    Spaltenwert=Spaltenwert+m_SpaltenGroesse[j];
		}
		var Spaltenstart=pos.xMin;
		int relaAnzeigeElemente=m_ScrollAnzeigeElemente;
		if(m_ScrollAnzeigeElemente==0){
			relaAnzeigeElemente=m_Anzahl;
		}
		// Row height. Example: inner height 300 with 6 visible rows gives 50 px. The header, if
		// any, takes the first of those slots.
		float Yralauflösung=pos.height/relaAnzeigeElemente;
		for (int i = 0; i < m_AnzahlSpalten; i++)
		{
			Spaltenpos[i].yMin=pos.yMin;
		    Spaltenpos[i].yMax=pos.yMin+Yralauflösung;
		    Spaltenpos[i].xMin =Spaltenstart;
		    // Each column ends at its share of the inner width; the next one starts 1 px further
		    // on.
		    Spaltenpos[i].xMax=Spaltenpos[i].xMin +(m_SpaltenGroesse[i]*(pos.xMax-pos.xMin)/Spaltenwert);
		    Spaltenstart=Spaltenpos[i].xMax+1;
		}
		// These settings change the shared skin, so they also affect GUI code drawn after this
		// table.
		GUI.skin.label.font=m_Font;
		GUI.skin.label.fontSize=m_Fontgr;//14
		GUI.skin.label.normal.textColor=Color.black;
		GUI.skin.label.alignment=TextAnchor.UpperCenter;
		if(m_Ueberschrift[0]!=""){
			GUI.skin.label.clipping=TextClipping.Overflow;
			for (var i = 0; i < m_AnzahlSpalten; i++)
			{
				GUI.Label(Spaltenpos[i],m_Ueberschrift[i]);
			}
			// The header takes one row slot, and the rows begin below it.
			pos.yMin=pos.yMin+Yralauflösung;
			pos.yMax=pos.yMin+Yralauflösung;
		}
//automatisch!
		if(m_Scrollan){
			m_Scroll.m_Groesse=pos;
			// m_ScroollScreenPos overrides the computed area only when its xMin was set to
			// something other than 0.
			if(m_ScroollScreenPos.xMin!=0){
				m_Scroll.m_Groesse=m_ScroollScreenPos;
			}
			if(m_Typ==1){
				m_Scroll.m_XAbstand=12;
			    m_Scroll.m_YAbstandOben=10;
			    m_Scroll.m_YAbstandunten=10;
				m_Scroll.m_Typ=1;
			}
			else if(m_Typ==3){
				m_Scroll.m_XAbstand=5;
			    m_Scroll.m_YAbstandOben=8;
			    m_Scroll.m_YAbstandunten=1;
				m_Scroll.m_Typ=4;
			}
			else if(m_Typ==0||m_Typ==2){

				m_Scroll.m_XAbstand=-15;
			    // Types 0 and 2 start the scrollbar one row height plus 10 px lower, so it sits
			    // beside the rows rather than the header.
			    m_Scroll.m_YAbstandOben=(int)Yralauflösung+10;
			    m_Scroll.m_YAbstandunten=-10;
				m_Scroll.m_Typ=2;
			}
				// The scroll element's state is copied in every frame. Its Paint returns the
				// possibly changed first visible row.
				m_Scroll.m_ScrollAnzeigeElemente=m_ScrollAnzeigeElemente;
				m_Scroll.m_Scrollposition=m_Scrollposition;
				m_Scroll.m_Anzahl=m_Anzahl;
				m_Scroll.m_MausradPos=m_Pos;
				m_Scroll.m_Klicktime=m_Klicktime;
				m_Scroll.KlickIntervall=KlickIntervall;
				m_Scroll.ZeilenHoehe=(int)Yralauflösung;
			m_Scrollposition=m_Scroll.Paint();
		}
		else{
			pos.yMax=pos.yMin+12+(m_Anzahl*Yralauflösung);
		}
		// Rows start 6 px below the header slot and advance by one row height each.
		pos.yMin=pos.yMin+6;
		pos.yMax=pos.yMin+Yralauflösung;
		// Type 3 uses the same row textures as type 0.
		int tempTyp=m_Typ;
		if(tempTyp==3){
			tempTyp=0;
		}
		GUI.skin.button.active.background=guiToken.m_Zeile[tempTyp];
		if(m_Scrollan){
			istElement=m_Scrollposition;
			// Example: scroll position 4, 6 visible rows and 8 rows in total draw rows 4 to 7.
			obEle=Mathf.Min(istElement+m_ScrollAnzeigeElemente,m_Anzahl);
		}
		else{
			istElement=0;
			obEle=m_Anzahl;
		}
		var CodeFarbpos=0;
		bool isMarked=false;
		for (var i = istElement; i < obEle; i++)
		{
			if(i<m_ZeilenFarbStatus.Count){
				tempColor=Color.black;
				CodeFarbpos=	m_ZeilenFarbStatus[i];
			}
			else{
				tempColor=Color.black;
				CodeFarbpos=0;
			}
			if(m_marked.Contains(i)){
				isMarked=true;
			}
			else{
				isMarked=false;
			}
			// The pad highlight is drawn under the row button, so the button is painted over it.
			if(m_PadSteuerungan && i==m_Auswahl){
				GUI.DrawTexture(pos,guiToken.m_TabHintergrund[m_Pad_makiert]);
			}
			// Types 0, 2 and 3 choose the bar texture by m_Pad_makiert; the others always use
			// texture 0.
			if(i==m_selektiert && m_Auswahlbalken_aktiv){
				if(m_Typ==0 || m_Typ ==2 ||m_Typ==3){
					GUI.skin.button.normal.background=guiToken.m_Auswahlbalken[m_Pad_makiert];
					GUI.skin.button.hover.background=guiToken.m_Auswahlbalken_h[m_Pad_makiert];
				}
				else{
					GUI.skin.button.normal.background=guiToken.m_Auswahlbalken2[0];
					GUI.skin.button.hover.background=guiToken.m_Auswahlbalken2_h[0];	
				}
			}
			else{
				GUI.skin.button.normal.background=guiToken.m_Zeile[tempTyp];
				if(m_Typ!=0 && m_Typ !=2 && m_Typ !=3){
					GUI.skin.button.hover.background=guiToken.m_Zeile_h[tempTyp];
				}
				else{
					GUI.skin.button.hover.background=guiToken.m_Zeile[tempTyp];
				}
			}
			// Marking overrides whatever normal background the selection branch chose.
			if(m_Elementmarkiert.Count>i && m_Elementmarkiert[i]){
				GUI.skin.button.normal.background=guiToken.m_Zeile_h[tempTyp];
			}
			// The button has no label, so the cells drawn afterwards appear on top of it. A click
			// reports a change even when the row stays the same.
			if(GUI.Button(pos,"")){
				m_Update=true;
				if(keinWahlmoeglich){
					m_selektiert=-1;
				}
				else if(i!=m_selektiert){
					m_selektiert=i;
				}
				
			}
			string tempString;
			var tSpaltenpos=pos;
			tSpaltenpos.yMin=pos.yMin;
			tSpaltenpos.yMax=pos.yMax;
			tSpaltenpos.xMin=Spaltenpos[0].xMin;
			tSpaltenpos.xMax=Spaltenpos[0].xMax;
			// Every shown row must have an entry in m_Spalten1 (and in each further list up to
			// m_AnzahlSpalten), otherwise indexing throws. With scrolling on, rows run to
			// m_Scrollposition+m_ScrollAnzeigeElemente, capped at m_Anzahl.
			tempString=m_Spalten1[i];
			TabellenZelle(tempString,tSpaltenpos,0,tempColor,CodeFarbpos,isMarked);
			// Columns after the first get a 2 px divider at their left edge when framed. Columns 2
			// and 3 draw it only for types 0, 2 and 3, columns 6 to 10 for every type.
			if(m_AnzahlSpalten>1){
				tempString=m_Spalten2[i];
				tSpaltenpos.xMin=Spaltenpos[1].xMin;
				tSpaltenpos.xMax=Spaltenpos[1].xMax;
				TabellenZelle(tempString,tSpaltenpos,1,tempColor,CodeFarbpos,isMarked);
				if(mitRahmen){
					if(m_Typ==0 || m_Typ ==2 || m_Typ ==3){
						GUI.DrawTexture(new Rect(tSpaltenpos.xMin,tSpaltenpos.yMin,2,tSpaltenpos.height),guiToken.m_Linie);
					}
				}
			}
			if(m_AnzahlSpalten>2){
				tempString=m_Spalten3[i];
				tSpaltenpos.xMin=Spaltenpos[2].xMin;
				tSpaltenpos.xMax=Spaltenpos[2].xMax;
				TabellenZelle(tempString,tSpaltenpos,2,tempColor,CodeFarbpos,isMarked);
				if(mitRahmen){
					if(m_Typ==0 || m_Typ ==2 || m_Typ ==3){
						GUI.DrawTexture(new Rect(tSpaltenpos.xMin,tSpaltenpos.yMin,2,tSpaltenpos.height),guiToken.m_Linie);
					}
				}
			}
			if(m_AnzahlSpalten>3){
				// Other types draw nothing in columns 4 and 5 but still draw columns 6 to 10.
				if(m_Typ==0 || m_Typ ==2 ||m_Typ ==3){
					tempString=m_Spalten4[i];
					tSpaltenpos.xMin=Spaltenpos[3].xMin;
					tSpaltenpos.xMax=Spaltenpos[3].xMax;
					TabellenZelle(tempString,tSpaltenpos,3,tempColor,CodeFarbpos,isMarked);
					if(mitRahmen){
						GUI.DrawTexture(new Rect(tSpaltenpos.xMin,tSpaltenpos.yMin,2,tSpaltenpos.height),guiToken.m_Linie);
					}
				}
			}
			if(m_AnzahlSpalten>4){
				if(m_Typ==0 || m_Typ ==2||m_Typ ==3){
					tempString=m_Spalten5[i];
					tSpaltenpos.xMin=Spaltenpos[4].xMin;
					tSpaltenpos.xMax=Spaltenpos[4].xMax;
					TabellenZelle(tempString,tSpaltenpos,4,tempColor,CodeFarbpos,isMarked);
					 if(mitRahmen){
						GUI.DrawTexture(new Rect(tSpaltenpos.xMin,tSpaltenpos.yMin,2,tSpaltenpos.height),guiToken.m_Linie);
					}
				}
			}
			if(m_AnzahlSpalten>5){
				tempString=m_Spalten6[i];
				tSpaltenpos.xMin=Spaltenpos[5].xMin;
				tSpaltenpos.xMax=Spaltenpos[5].xMax;
				TabellenZelle(tempString,tSpaltenpos,5,tempColor,CodeFarbpos,isMarked);
				if(mitRahmen){
					GUI.DrawTexture(new Rect(tSpaltenpos.xMin,tSpaltenpos.yMin,2,tSpaltenpos.height),guiToken.m_Linie);
				}
			}
			if(m_AnzahlSpalten>6){
					tempString=m_Spalten7[i];
					tSpaltenpos.xMin=Spaltenpos[6].xMin;
					tSpaltenpos.xMax=Spaltenpos[6].xMax;
					TabellenZelle(tempString,tSpaltenpos,6,tempColor,CodeFarbpos,isMarked);
					if(mitRahmen){
						GUI.DrawTexture(new Rect(tSpaltenpos.xMin,tSpaltenpos.yMin,2,tSpaltenpos.height),guiToken.m_Linie);
					}
			}
			if(m_AnzahlSpalten>7){
				tempString=m_Spalten8[i];
				tSpaltenpos.xMin=Spaltenpos[7].xMin;
				tSpaltenpos.xMax=Spaltenpos[7].xMax;
				TabellenZelle(tempString,tSpaltenpos,7,tempColor,CodeFarbpos,isMarked);
				if(mitRahmen){
					GUI.DrawTexture(new Rect(tSpaltenpos.xMin,tSpaltenpos.yMin,2,tSpaltenpos.height),guiToken.m_Linie);
				}
			}
			if(m_AnzahlSpalten>8){
				tempString=m_Spalten9[i];
				tSpaltenpos.xMin=Spaltenpos[8].xMin;
				tSpaltenpos.xMax=Spaltenpos[8].xMax;
				TabellenZelle(tempString,tSpaltenpos,8,tempColor,CodeFarbpos,isMarked);
				if(mitRahmen){
					GUI.DrawTexture(new Rect(tSpaltenpos.xMin,tSpaltenpos.yMin,2,tSpaltenpos.height),guiToken.m_Linie);
				}
			}
			if(m_AnzahlSpalten>9){
				tempString=m_Spalten10[i];
				tSpaltenpos.xMin=Spaltenpos[9].xMin;
				tSpaltenpos.xMax=Spaltenpos[9].xMax;
				TabellenZelle(tempString,tSpaltenpos,9,tempColor,CodeFarbpos,isMarked);
				if(mitRahmen){
					GUI.DrawTexture(new Rect(tSpaltenpos.xMin,tSpaltenpos.yMin,2,tSpaltenpos.height),guiToken.m_Linie);
				}
			}
		
			pos.yMin=pos.yMin+Yralauflösung;
			pos.yMax=pos.yMin+Yralauflösung;
		}
		//falls zum rand geklickt wird zurücksetzen!
		if(m_selektiert>=m_Anzahl){
			m_selektiert=0;
		}

		return m_selektiert;
	}
	///Die Spalteninhalte werde gelöscht
	public void Nullstellen(){
		m_marked.Clear();
		keinWahlmoeglich=true;
		m_Auswahlbalken_aktiv=false;
		m_Update = false;
		m_Anzahl=0;
		mitRahmen=true;
	    m_Scrollan =  false;
		m_ScrollAnzeigeElemente = 6;
		for (int i = 0; i < 10; i++)
		{
			m_SpaltenInhalt[i]=Inhalt.Text;
		}
		NullstellenText();
	}
	///Der Text der Spalten wird gelöscht
	public void NullstellenText(){
		// Leaves m_Anzahl as it is, so the lists must be refilled or m_Anzahl lowered before the
		// next Paint.
		m_Spalten1.Clear();
		m_Spalten2.Clear();
		m_Spalten3.Clear();
		m_Spalten4.Clear();
		m_Spalten5.Clear();
		m_Spalten6.Clear();
		m_Spalten7.Clear();
		m_Spalten8.Clear();
		m_Spalten9.Clear();
		m_Spalten10.Clear();
		m_ZeilenFarbStatus.Clear();
		m_Elementmarkiert.Clear();
	}
	///Scrollbar erstellen, falls Anzahl Elemente größer als Zeilen Anzeige
	public void SetScroll(int Anzahl){
		if(m_Anzahl<=Anzahl){
			m_Scroll.m_ScrollAnzeigeElemente=m_Anzahl;
			m_Scrollan=false;
		}
		else{
			m_Scroll.m_ScrollAnzeigeElemente=Anzahl;
			m_Scrollan=true;
		}
	}
	///Inhalt der Zeile wird angezeigt, Fall für Art
	private void TabellenZelle(string tempString,Rect tGroesse,int Fall,Color Farbe,int FarbcodeZeile,bool marked){
		// An empty cell draws nothing, not even its column decoration.
		if(tempString==""){
			return;
		}
		GUI.skin.label.normal.textColor=Farbe;
		GUI.skin.label.hover.textColor=Color.cyan;
		if(m_AnzahlSpalten==1){
			GUI.skin.label.alignment=TextAnchor.MiddleCenter;
		}
		else{
			GUI.skin.label.alignment=TextAnchor.MiddleLeft;
		}
		if(m_Typ==1){
			GUI.skin.label.alignment=TextAnchor.MiddleLeft;
		}
		// Cells start 3 px inside the column. PaintSpaltenArt may shift this further and override
		// the alignment chosen above.
		tGroesse.xMin=tGroesse.xMin+3;
		PaintSpaltenArt(Fall,ref tGroesse,FarbcodeZeile,marked);
		switch(m_SpaltenInhalt[Fall]){
			case Inhalt.Text:
					if(m_Typ==1){
						tGroesse.xMin=tGroesse.xMin+10;
						GUI.Label(tGroesse,tempString);
						tGroesse.xMin=tGroesse.xMin-10;
					}
					else if(m_Typ==2 && m_SpaltenArt[Fall]==5){
						tGroesse.xMin=tGroesse.xMin+5;
						GUI.Label(tGroesse,tempString);
						tGroesse.xMin=tGroesse.xMin-5;
					}
					else if(m_Typ==2 && m_SpaltenArt[Fall]==6){
						tGroesse.xMax=tGroesse.xMax-10;
						GUI.Label(tGroesse,tempString);
						tGroesse.xMax=tGroesse.xMax+10;
					}
					else{
						GUI.Label(tGroesse,tempString);
					}
				break;
			case Inhalt.Fahne:
				// int.Parse below throws on any string that is not an integer, so image columns
				// must hold numbers.
				if(tempString=="-1"){//nichts machen
					break;
				}
				else if(tempString!=null){
					// Centers a square as high as the row. Example: a 100 px wide, 30 px high cell
					// draws at xMin+35, 30 px wide.
					tGroesse.xMin=tGroesse.xMin+(tGroesse.width/2)-tGroesse.height/2;
					tGroesse.xMax=tGroesse.xMin+tGroesse.height;
					int Land=int.Parse(tempString);
					if(Land<guiToken.Fahnen.Length && Land>=0 && guiToken.Fahnen[Land]!=null){
						GUI.DrawTexture(tGroesse,guiToken.Fahnen[Land]);
					}
				}
				break;
			case Inhalt.LigaWappen:
				if(tempString=="-1"){//nichts machen
					break;
				}
				else if(tempString!=null){
					tGroesse.xMin=tGroesse.xMin+(tGroesse.width/2)-tGroesse.height/2;
					tGroesse.xMax=tGroesse.xMin+tGroesse.height;
					// The square shrinks by 9 px in height and is then made half as wide as that
					// height. Example: a 30 px row gives a 21 px by 10.5 px crest.
					tGroesse.yMin=tGroesse.yMin+3;
					tGroesse.yMax=tGroesse.yMax-6;
				    tGroesse.xMax=tGroesse.xMin+tGroesse.height/2;
					int Land=int.Parse(tempString);
					if(wappen_Token.liga[Land]!=null){
						GUI.DrawTexture(tGroesse,wappen_Token.liga[Land]);
					}
				}
				break;
			case Inhalt.VereinsWappen:
				if(tempString=="-1"){//nichts machen
					break;
				}
				else if(tempString!=null){
					tGroesse.xMin=tGroesse.xMin+(tGroesse.width/2)-tGroesse.height/2;
					tGroesse.xMax=tGroesse.xMin+tGroesse.height;
					int ClubId=int.Parse(tempString);
						// Fetched through a static method. A null result draws nothing.
						Texture2D Wappen= Wappen_Token.GetVereinswappen(ClubId);
					if(Wappen!=null){
						GUI.DrawTexture(tGroesse,Wappen);
					}	
				}
				break;
			case Inhalt.Tendenz:
				if(tempString=="-1"){//nichts machen
					break;
				}
				else if(tempString!=null){
					// Only the left edge moves, so the image stretches to the cell's right edge.
					// The value 99 and out-of-range indexes draw nothing.
					tGroesse.xMin=tGroesse.xMin+(tGroesse.width/2)-tGroesse.height/2;
					int Tendenz=int.Parse(tempString);
					if(Tendenz>=0 && Tendenz<guiToken.m_Tendenz.Length && Tendenz!=99){
						Texture2D text= guiToken.m_Tendenz[Tendenz];
						if(text!=null){
							GUI.DrawTexture(tGroesse,text);
						}
					}	
				}
				break;
		}
	}
	///Art der Spalte wird gezeichnet 1=ok-Button ,2= ok-Button platz,4 ok-Button blauButton
	public void PaintSpaltenArt(int Fall, ref Rect tGroesse,int FarbcodeZeile,bool marked){
		switch(m_SpaltenArt[Fall]){
			case 0:
				break;
			case 1:
				// The background is chosen by the row's color code from m_ZeilenFarbStatus.
				GUI.DrawTexture(tGroesse,guiToken.m_SpaltenPlatz[FarbcodeZeile]);
				GUI.skin.label.alignment=TextAnchor.MiddleCenter;
				break;
			case 2:
				if(!marked){
					GUI.DrawTexture(tGroesse,guiToken.m_SpaltenArt[0]);
				}
				else{
					GUI.DrawTexture(tGroesse,guiToken.m_SpaltenArt_marked[0]);
				}
				GUI.skin.label.alignment=TextAnchor.MiddleCenter;
				break;
			case 3:
				if(!marked){
					GUI.DrawTexture(tGroesse,guiToken.m_SpaltenArt[1]);
				}
				else{
					GUI.DrawTexture(tGroesse,guiToken.m_SpaltenArt_marked[1]);
				}
				GUI.skin.label.alignment=TextAnchor.MiddleCenter;
				break;
			case 4:
				if(!marked){
					GUI.DrawTexture(tGroesse,guiToken.m_SpaltenArt[0]);
				}
				else{
					GUI.DrawTexture(tGroesse,guiToken.m_SpaltenArt_marked[0]);
				}
				tGroesse.xMin=tGroesse.xMin+26;
				GUI.skin.label.alignment=TextAnchor.MiddleLeft;
				break;
			case 5:
				GUI.skin.label.alignment=TextAnchor.UpperLeft;
				GUI.skin.label.wordWrap=true;
				break;
			case 6:
				GUI.skin.label.alignment=TextAnchor.UpperRight;
				GUI.skin.label.wordWrap=true;
				break;

		}
	}
		///Sprung zur nächsten makierten Zeile
	public int Padlhochrunter (bool hoch){
		// Up lowers the index and down raises it, both wrapping. Example: 5 rows at index 0,
		// moving up gives 4.
		if(m_PadSteuerungan){
			if(hoch){
				// Calls within KlickIntervall of the last move are ignored. With 0.1 s, a held
				// direction moves about ten rows per second.
				if(Time.realtimeSinceStartup>m_Klicktime){
					m_Klicktime = Time.realtimeSinceStartup+KlickIntervall;
					if(m_Auswahl>0){
						m_Auswahl--;
						m_Update=true;
					}
					else{
						m_Auswahl=m_Anzahl-1;
						m_Update=true;
					}
				}
			}
			else{
				if(Time.realtimeSinceStartup>m_Klicktime){
				m_Klicktime = Time.realtimeSinceStartup+KlickIntervall;
					if(m_Auswahl<m_Anzahl-1){
						m_Auswahl++;
						m_Update=true;
					}
					else{
						m_Auswahl=0;
						m_Update=true;
					}
				}
			}
			// Returns the current row even when a throttled call did not move it.
			return m_Auswahl;
		}
		else{
			return -1;
		}
	}

}
