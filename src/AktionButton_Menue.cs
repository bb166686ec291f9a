/*
 * Lays out and draws a row, column or grid of AktionButton objects, and tracks which one is
 * selected by mouse click or gamepad. StartB must run after the layout fields (m_Startpos,
 * m_Abstand, m_Typ, font size, button type) are set: it writes each button's rectangle and keeps a
 * copy in buttonBasis. Paint then draws either every button or, with scrolling on, a window of
 * them moved into the first buttonBasis slots, and returns the clicked index. UpdatePadMenu moves
 * m_Sel with the stick through selElementHoch and selElementRunter, and returns m_Sel when the A
 * button fires.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class AktionButton_Menue 
{
	/// <summary>
	/// Loops in StartB and Paint, and the selection wrap-around, use this count rather than
	/// button.Count.
	/// </summary>
	public int AnzahlButtons;
	
	public List<AktionButton> button = new List<AktionButton>();	
	/// <summary>
	/// Real time before which stick input is ignored; each accepted step pushes it 0.2 s ahead.
	/// </summary>
	private float PadTime = 0f;
	
	/// <summary>
	/// Real time before which the A button is ignored; UpdatePadMenu sets it 0.6 s ahead after each
	/// accepted press.
	/// </summary>
	public float PadKlickTime = 0f;
	
	/// <summary>
	/// Turns scrolling off, resets the visible count to 6 and calls RemoveAll on button and
	/// buttonBasis; the constructor and ReSet add the buttons again right after.
	/// </summary>
	public void Nullstellen()
	{
		mitScroll = false;
        this.button.RemoveAll();
	    this.buttonBasis.RemoveAll();
        m_Scrollan = false;
		m_ScrollAnzeigeElemente = 6;
	}
	
	/// <summary>
	/// Unscrolled rectangle of each button as StartB computed it; in scroll mode Paint uses entry k
	/// as the slot for the k-th visible button.
	/// </summary>
	public List<Rect> buttonBasis = new List<Rect>();
	
	
	public int m_Fontgr;
	public Rect m_Startpos;
	public int m_Abstand;	
	/// <summary>
	/// Selected index, or -1 for none; StartB sets -1 unless m_Selector is true.
	/// </summary>
	public int m_Sel;
	public Bildbutton_Menue.MENUETYP m_Typ;
	public int m_ButtonTyp;
	/// <summary>
	/// When true, a click moves the selection and the selected button is drawn highlighted; when
	/// false, a click sets m_Sel to -1.
	/// </summary>
	public bool m_Selector;
	
	public bool mitScroll;
	public ScrollElement m_Scroll;
	public Rect m_ScrollPos;	
	public int m_ScrollTyp;
	public bool m_Scrollan;
	/// <summary>
	/// First button index shown while scrolling; PaintScrollelement reads it back from the
	/// ScrollElement on each paint.
	/// </summary>
	public int m_Scrollposition;
	public int m_ScrollAnzeigeElemente = 6;
	
	public bool vielAbstand;

	
	////////////////////////////////////////////////////
	// Constructor
	////////////////////////////////////////////////////
	public AktionButton_Menue(int Anzahl)
	{
		this.Nullstellen();
		this.m_Scroll = new ScrollElement();
		this.PadKlickTime = 0f;
		this.AnzahlButtons = Anzahl;
		this.m_Selector = false;
		this.vielAbstand = false;
		for(int i=0; i<this.AnzahlButtons; i++)
		{
			AktionButton but = new AktionButton();
			this.button.Add( but );
		}
	}
	
	////////////////////////////////////////////////////
	// SetSScroll
	// Scrollanzeige aktivieren
	////////////////////////////////////////////////////
	public void SetScroll(int Anzahl)
	{
		// Scrolling is switched on only when there are more buttons than Anzahl; for example, 10
		// buttons with SetScroll(6) show 6 at a time, while SetScroll(12) turns scrolling off and
		// shows all 10.
		if (this.AnzahlButtons>Anzahl)
		{
			this.m_Scroll.m_ScrollAnzeigeElemente = Anzahl;	
			this.m_ScrollAnzeigeElemente = Anzahl;
			this.m_Scrollan = true;
		}
		else
		{
			this.m_Scroll.m_ScrollAnzeigeElemente = this.AnzahlButtons;	
			this.m_ScrollAnzeigeElemente = this.AnzahlButtons;
			this.m_Scrollan = false;	
		}
	}
	
	////////////////////////////////////////////////////
	// ReSet
	////////////////////////////////////////////////////
	public void ReSet(int Anzahl)
	{
		// Nullstellen also turns scrolling off, so SetScroll has to be called again after ReSet;
		// m_Selector is cleared as well.
		this.Nullstellen();
		this.PadKlickTime = 0f;
		this.AnzahlButtons = Anzahl;
		this.m_Selector = false;
		for(int i=0; i<this.AnzahlButtons; i++)
		{
			AktionButton but = new AktionButton();
			this.button.Add( but );
		}
	}
	
	///////////////////////////////////////////////////
	// StartB
	// buttons start in positions
	///////////////////////////////////////////////////
	public void StartB()
	{	
        // buttonBasis is rebuilt on every call, one entry per button in index order.
        this.buttonBasis.RemoveAll();

        Rect pos = this.m_Startpos;
		// With too few button objects, ReSet rebuilds the list, which also clears m_Selector and
		// the scroll settings before layout continues.
		if (this.AnzahlButtons>this.button.Count)
		this.ReSet(this.AnzahlButtons);
		
		for(int i=0 ; i<this.AnzahlButtons; i++)
		{
			this.button[i].m_Fontgr = m_Fontgr;
			this.button[i].vielAbstand = this.vielAbstand;
			// Rect is a struct, so each button keeps its own copy while pos moves on to the next
			// slot.
			this.button[i].m_Pos = pos;
			this.buttonBasis.Add( pos );			
			this.button[i].m_Typ = m_ButtonTyp;
			// After button i is placed, pos is advanced to the slot for button i+1 according to
			// the layout type.
			switch(this.m_Typ)
			{
			case Bildbutton_Menue.MENUETYP.Vertical:
				pos.yMin += this.m_Abstand;
				pos.yMax += this.m_Abstand;
			break;
			case Bildbutton_Menue.MENUETYP.Horizontal:
				pos.xMin += this.m_Abstand;
				pos.xMax += this.m_Abstand;
			break;
			case Bildbutton_Menue.MENUETYP.H4_V5:
				// The row break comes after indices 4, 8, 12 and 16: buttons 0–4 fill the first
				// row, 5–8 the second and 9–12 the third.
				if  ( (i==4)
				   || (i==8)
				   || (i==12)
				   || (i==16)   )
				{
					pos.yMin += this.m_Abstand;
					pos.yMax += this.m_Abstand;
					pos.xMin  = this.m_Startpos.xMin;
					pos.xMax  = this.m_Startpos.xMax;
				}
				else
				{
					pos.xMin += this.m_Abstand;
					pos.xMax += this.m_Abstand;
				}
			break;
			case Bildbutton_Menue.MENUETYP.H5_V4:
				// Breaks after indices 5, 10 and 15: row one holds buttons 0–5, then 6–10 and
				// 11–15.
				if (		(i==5)
				        ||	(i==10)
                        ||	(i==15)
				   )
				{
					pos.yMin += this.m_Abstand;
					pos.yMax += this.m_Abstand;
					pos.xMin  = this.m_Startpos.xMin;
					pos.xMax  = this.m_Startpos.xMax;
				}
				else
				{
					pos.xMin += this.m_Abstand;
					pos.xMax += this.m_Abstand;
				}
			break;
			case Bildbutton_Menue.MENUETYP.H6_V2:
				// Breaks after 5, 11 and 17, six buttons per row. The row step is 1.2 times the
				// height of button 0 instead of m_Abstand; for example, height 40 moves the next
				// row down by 48.
				if  ( (i==5)||(i==11)||(i==17) )
				{
					pos.yMin += (this.button[0].m_Pos.yMax - this.button[0].m_Pos.yMin)*1.2f;
					pos.yMax += (this.button[0].m_Pos.yMax - this.button[0].m_Pos.yMin)*1.2f;
					pos.xMin  = this.m_Startpos.xMin;
					pos.xMax  = this.m_Startpos.xMax;	 
					// With 11 or 15 buttons, the following row starts half a button width further
					// right; for example, width 100 gives an offset of 50.
					if ( (this.AnzahlButtons==11)||(this.AnzahlButtons==15) )
					{
						pos.xMin+=(this.button[0].m_Pos.xMax-this.button[0].m_Pos.xMin)/2;
						pos.xMax+=(this.button[0].m_Pos.xMax-this.button[0].m_Pos.xMin)/2;
					}
				}
				else
				{
					pos.xMin += this.m_Abstand;
					pos.xMax += this.m_Abstand;
				}
				this.buttonBasis[i] = this.button[i].m_Pos;
			break;
			}
		}
		if (this.m_Selector == false)
			this.m_Sel = -1;
	}
	
	///////////////////////////////////////////////////
	// UpdatePadMenu
	///////////////////////////////////////////////////
	public int UpdatePadMenu()
	{
		// Only stick values beyond ±0.3 count. The Horizontal layout reads PadX and every other
		// layout reads PadY; a positive value moves to the next index, a negative one to the
		// previous.
		if (this.m_Typ != Bildbutton_Menue.MENUETYP.Horizontal)
		{
			if (Input.GetAxis("PadY")>0.3f) 
			{
				this.selElementHoch();
			}
			if (Input.GetAxis("PadY")<-0.3f) 
			{
				this.selElementRunter();
			}
		}
		else
		{
			if (Input.GetAxis("PadX")>0.3f) 
			{
				this.selElementHoch();
			}
			if (Input.GetAxis("PadX")<-0.3f) 
			{
				this.selElementRunter();
			}
		}
		// A press is reported at most once per 0.6 s of real time, and a held button repeats at
		// that rate; calls without an accepted press return -1.
		if (Input.GetButton("PadA") && (this.PadKlickTime<Time.realtimeSinceStartup))
		{
			this.PadKlickTime = Time.realtimeSinceStartup+0.6f;
			return this.m_Sel;
		}
		return -1;
	}
	
	////////////////////////////////////////////////////
	// getSelection
	////////////////////////////////////////////////////
	public int getSelection()
	{
		return this.m_Sel;
	}
	
	////////////////////////////////////////////////////
	// setSelection
	////////////////////////////////////////////////////
	public void setSelection(int newSelection)
	{
		this.m_Sel = newSelection;
	}

    /// <summary>
    /// selectFirst an element.
    /// </summary>
    public void selectFirstElement()
    {
        this.m_Sel = 0;
        // Stick steps are ignored for 0.2 s after this, so a held stick cannot move off entry 0 at
        // once.
        this.PadTime = Time.realtimeSinceStartup + 0.2f;
    }
	
	////////////////////////////////////////////////////
	// selElementHoch - select emenent in button-list
	////////////////////////////////////////////////////
	public void selElementHoch()
	{
		// At most one step per 0.2 s. Past the last index it wraps to 0 (with 5 buttons, 4 goes to
		// 0), and -1 also goes to 0.
		if (Time.realtimeSinceStartup > this.PadTime)
		{
			if (this.m_Sel<this.AnzahlButtons-1)
			{
				this.m_Sel++;
			}
			else this.m_Sel = 0;
			this.PadTime = Time.realtimeSinceStartup + 0.2f;
		}
	}

    ////////////////////////////////////////////////////
    // selElementRunter - select emenent in button-list
    ////////////////////////////////////////////////////
    public void selElementRunter()
	{
		// Steps down at most once per 0.2 s; from 0 or -1 it wraps to AnzahlButtons-1, for example
		// 4 with 5 buttons.
		if (Time.realtimeSinceStartup > this.PadTime)
		{
			if (this.m_Sel>0)
			{
				this.m_Sel--;
			}
			else this.m_Sel = this.AnzahlButtons-1;;
			this.PadTime = Time.realtimeSinceStartup + 0.2f;
		}
	}
	
	////////////////////////////////////////////////////
	// PaintScrollelement
	////////////////////////////////////////////////////
	public void PaintScrollelement()
	{
		this.m_Scroll.m_Groesse = this.m_ScrollPos;	
		// Row height is the scroll area's height truncated to int, divided by the visible count:
		// 300 and 6 give 50. The visible count must be nonzero here.
		int Hoehe = (int)this.m_ScrollPos.height / this.m_ScrollAnzeigeElemente;		
		this.m_Scroll.m_XAbstand = 0;
		this.m_Scroll.m_YAbstandOben = 0;
		this.m_Scroll.m_YAbstandunten = 0;
		this.m_Scroll.m_Typ = this.m_ScrollTyp;
		this.m_Scroll.m_ScrollAnzeigeElemente = this.m_ScrollAnzeigeElemente;
		this.m_Scroll.m_Scrollposition = this.m_Scrollposition;
		this.m_Scroll.m_Anzahl = this.AnzahlButtons;
		this.m_Scroll.m_Klicktime = 0.2f;
		this.m_Scroll.KlickIntervall = 0.2f;
		this.m_Scroll.ZeilenHoehe = Hoehe;
		// ScrollElement.Paint returns the new first visible index, which Paint uses straight away
		// for this pass.
		this.m_Scrollposition = this.m_Scroll.Paint();
	}	
	
	///////////////////////////////////////////////////
	// Paint
	///////////////////////////////////////////////////
	public int Paint()
	{
		int print=-1;
		int start=0,
			ende=0;
		
		// With scrolling, buttons from m_Scrollposition to
		// m_Scrollposition+m_ScrollAnzeigeElemente-1 are drawn; for example, position 3 with 6
		// visible draws buttons 3–8.
		if (this.m_Scrollan)
		{
			this.PaintScrollelement();
			start = this.m_Scrollposition;
			ende = start + this.m_ScrollAnzeigeElemente;			
		}
		else
		{
			start = 0;
			ende = this.AnzahlButtons;
		}	
		int p2 = 0;
		for(int i=start; i<ende; i++)
		{
			if (this.m_Scrollan)
				this.button[i].m_Pos = this.buttonBasis[p2];
			if ( (i==this.m_Sel)&&(this.m_Selector) )
				this.button[i].m_selektiert = true;
			else
                this.button[i].m_selektiert = false;

            bool clicked =  (this.button[i].Paint());   
			if (clicked)
			{
				// If several buttons report a click in one pass, the last index wins.
				print = i;
				if (this.m_Selector)
				{
					this.m_Sel = i;
					this.button[i].m_selektiert = true;
				}
				else
					this.m_Sel = -1;
			}
			p2++;
				
		}
		return print;
	}
}
