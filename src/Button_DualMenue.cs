/*
 * Lays out and draws a list or grid of ButtonDual objects with optional scrolling, and tracks a
 * selected index from clicks or gamepad input. StartB computes each rectangle and its buttonBasis
 * copy. Paint then draws all buttons, or a scrolled window of them moved into the first
 * buttonBasis slots, passes m_Ebene to each button and returns the clicked index. UpdatePadMenu
 * steps m_Sel through selElementHoch and selElementRunter, paced by PadTime, and returns it on an
 * A press paced by PadKlickTime. When StartB finds too few buttons, it rebuilds them and returns,
 * so it must be called again to lay them out.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class Button_DualMenue 
{
	public int AnzahlButtons;
    /// <summary>
    /// Copied onto every drawn button in Paint.
    /// </summary>
    public int m_Ebene;
    public List<ButtonDual> button = new List<ButtonDual>();	
	private float PadTime = 0f;

	public float PadKlickTime = 0f;
	
	/// <summary>
	/// Turns scrolling off, sets the visible count to 6 and calls RemoveAll on both lists; callers
	/// add buttons afterwards.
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
	/// Unscrolled rectangles from StartB; when scrolling, Paint uses entry k as the slot for the
	/// k-th visible button.
	/// </summary>
	public List<Rect> buttonBasis = new List<Rect>();
	
	public int m_Fontgr;
	public Rect m_Startpos;
	public int m_Abstand;	
	public int m_Sel;
	public Bildbutton_Menue.MENUETYP m_Typ;
	public int m_ButtonTyp;
	public bool m_Selector;
    /// <summary>
    /// When true, StartB leaves each button's own m_Typ as it is instead of overwriting it with
    /// m_ButtonTyp.
    /// </summary>
    public bool ignorem_ButtonTyp;

    public bool mitScroll;
	public ScrollElement m_Scroll;
	public Rect m_ScrollPos;	
	public int m_ScrollTyp;
	public bool m_Scrollan;
	public int m_Scrollposition;
	public int m_ScrollAnzeigeElemente = 6;
	
	////////////////////////////////////////////////////
	// Constructor
	////////////////////////////////////////////////////
	public Button_DualMenue(int Anzahl)
	{
        Nullstellen();
		m_Scroll = new ScrollElement();
		PadKlickTime = 0f;
		AnzahlButtons = Anzahl;
		m_Selector = false;
		for(int i=0; i<AnzahlButtons; i++)
		{
			ButtonDual but = new ButtonDual();
			this.button.Add(but);
		}
	}

    /// <summary>
    /// Sets the count and appends that many new buttons to whatever the list already holds, which
    /// is why StartB calls RemoveAll on it first.
    /// </summary>
    public void recreateButtons(int Anzahl)
    {
        AnzahlButtons = Anzahl;
        for (int i = 0; i < AnzahlButtons; i++)
        {
            button.Add(new ButtonDual());
        }
    }

	
	////////////////////////////////////////////////////
	// SetSScroll
	// Scrollanzeige aktivieren
	////////////////////////////////////////////////////
	public void SetScroll(int Anzahl)
	{
		// Only the ScrollElement's count is set here. Paint reads this class's
		// m_ScrollAnzeigeElemente (6 after Nullstellen), and PaintScrollelement copies that value
		// over the one written here.
		if (AnzahlButtons>Anzahl)
		{
			m_Scroll.m_ScrollAnzeigeElemente = Anzahl;	
			m_Scrollan = true;
		}
		else
		{
			m_Scroll.m_ScrollAnzeigeElemente = AnzahlButtons;	
			m_Scrollan = false;	
		}
	}
	
	////////////////////////////////////////////////////
	// ReSet
	////////////////////////////////////////////////////
	public void ReSet(int Anzahl)
	{
		// Also turns scrolling off and clears m_Selector.
		Nullstellen();
		PadKlickTime = 0f;
		AnzahlButtons = Anzahl;
		m_Selector = false;
		for(int i=0 ; i<AnzahlButtons; i++)
		{
            ButtonDual buton = new ButtonDual();
            this.button.Add(buton);
		}
	}
	
	///////////////////////////////////////////////////
	// StartB
	// buttons start in positions
	///////////////////////////////////////////////////
	public void StartB()
	{
        buttonBasis.RemoveAll();
        Rect pos = m_Startpos;

		// With too few buttons, the list is rebuilt and the method returns before any layout,
		// leaving buttonBasis empty; a second StartB call positions the buttons.
		if (AnzahlButtons>button.Count)
		{
            this.button.RemoveAll();
            this.recreateButtons(AnzahlButtons);
            return;
		}
		for(int i=0; i<AnzahlButtons; i++)
		{
			button[i].m_Fontgr = m_Fontgr;
			button[i].m_Pos = pos;
			buttonBasis.Add(pos);
            if (!ignorem_ButtonTyp)
                button[i].m_Typ = m_ButtonTyp;
			switch(m_Typ)
			{
			case Bildbutton_Menue.MENUETYP.Vertical:
				pos.yMin += m_Abstand;
				pos.yMax += m_Abstand;
			break;
			case Bildbutton_Menue.MENUETYP.Horizontal:
				pos.xMin += m_Abstand;
				pos.xMax += m_Abstand;
			break;
			case Bildbutton_Menue.MENUETYP.H4_V5:
				// Breaks after 4, 8, 12 and 16: buttons 0–4 form the first row, then 5–8, 9–12 and
				// 13–16.
				if  (     (i==4)
				       || (i==8)
				       || (i==12)
				       || (i==16)   
				    )
				{
					pos.yMin += m_Abstand;
					pos.yMax += m_Abstand;
					pos.xMin  = m_Startpos.xMin;
					pos.xMax  = m_Startpos.xMax;
				}
				else
				{
					pos.xMin += m_Abstand;
					pos.xMax += m_Abstand;
				}
			break;
			case Bildbutton_Menue.MENUETYP.H5_V4:
				// Breaks after 5, 10 and 15, giving rows 0–5, 6–10 and 11–15.
				if (			(i==5)
				            ||	(i==10)
				            ||	(i==15)
				    )
				{
					pos.yMin += m_Abstand;
					pos.yMax += m_Abstand;
					pos.xMin  = m_Startpos.xMin;
					pos.xMax  = m_Startpos.xMax;
				}
				else
				{
					pos.xMin += m_Abstand;
					pos.xMax += m_Abstand;
				}
			break;
			case Bildbutton_Menue.MENUETYP.H6_V2:
				// Six per row. Rows step down by 1.2 times button 0's height, and with 11 or 15
				// buttons the next row shifts right by half a button width; for example, height 40
				// and width 100 give 48 down and 50 right.
				if  ( (i==5)||(i==11)||(i==17) )
				{
					pos.yMin += (button[0].m_Pos.yMax - button[0].m_Pos.yMin)*1.2f;
					pos.yMax += (button[0].m_Pos.yMax - button[0].m_Pos.yMin)*1.2f;
					pos.xMin  = m_Startpos.xMin;
					pos.xMax  = m_Startpos.xMax;	 
					if ( (AnzahlButtons==11)||(AnzahlButtons==15) )
					{
						pos.xMin+=(button[0].m_Pos.xMax-button[0].m_Pos.xMin)/2;
						pos.xMax+=(button[0].m_Pos.xMax-button[0].m_Pos.xMin)/2;
					}
				}
				else
				{
					pos.xMin += m_Abstand;
					pos.xMax += m_Abstand;
				}
				buttonBasis[i] = button[i].m_Pos;
			break;
			}
		}
		// Without selector mode, no entry starts selected.
		if (m_Selector == false)
			m_Sel = -1;
	}
	
	///////////////////////////////////////////////////
	// UpdatePadMenu
	///////////////////////////////////////////////////
	public int UpdatePadMenu()
	{
		// A stick value beyond ±0.3 steps the selection, reading PadX for Horizontal and PadY for
		// the other layouts. The A button yields m_Sel at most once per 0.6 s, and -1 otherwise.
		if (m_Typ != Bildbutton_Menue.MENUETYP.Horizontal)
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
		if (Input.GetButton("PadA") && (PadKlickTime<Time.realtimeSinceStartup))
		{
			PadKlickTime = Time.realtimeSinceStartup+0.6f;
			return m_Sel;
		}
		return -1;
	}
	
	////////////////////////////////////////////////////
	// getSelection
	////////////////////////////////////////////////////
	public int getSelection()
	{
		return m_Sel;
	}
	
	////////////////////////////////////////////////////
	// setSelection
	////////////////////////////////////////////////////
	public void setSelection(int newSelection)
	{
		m_Sel = newSelection;
	}

    /// <summary>
    /// selectFirst an emement.
    /// </summary>
    public void selectFirstElement()
    {
        m_Sel = 0;
        PadTime = Time.realtimeSinceStartup + 0.2f;
    }

    ////////////////////////////////////////////////////
    // selElementHoch - select emenent in button-list
    ////////////////////////////////////////////////////
    public void selElementHoch()
	{
		// One step per 0.2 s; past the last index it wraps to 0, and -1 also goes to 0.
		if (Time.realtimeSinceStartup > PadTime)
		{
			if (m_Sel<AnzahlButtons-1)
			{
				m_Sel++;
			}
			else m_Sel = 0;
			PadTime = Time.realtimeSinceStartup + 0.2f;
		}
	}

    ////////////////////////////////////////////////////
    // selElementRunter - select emenent in button-list
    ////////////////////////////////////////////////////
    public void selElementRunter()
	{
		if (Time.realtimeSinceStartup > PadTime)
		{
			// From 0 or -1 it wraps to the last index, for example 7 with 8 buttons.
			if (m_Sel>0)
			{
				m_Sel--;
			}
			else m_Sel = AnzahlButtons-1;;
			PadTime = Time.realtimeSinceStartup + 0.2f;
		}
	}
	
	////////////////////////////////////////////////////
	// PaintScrollelement
	////////////////////////////////////////////////////
	public void PaintScrollelement()
	{
		m_Scroll.m_Groesse = m_ScrollPos;	
		// Row height is the area height truncated to int, divided by the visible count (240/6 =
		// 40), so the count must be nonzero. The click interval here is 0.15 s, and m_Klicktime is
		// left unchanged.
		int Hoehe = (int)m_ScrollPos.height / m_ScrollAnzeigeElemente;		
		m_Scroll.m_XAbstand = 0;
		m_Scroll.m_YAbstandOben = 0;
		m_Scroll.m_YAbstandunten = 0;
		m_Scroll.m_Typ = m_ScrollTyp;
		m_Scroll.m_ScrollAnzeigeElemente = m_ScrollAnzeigeElemente;
		m_Scroll.m_Scrollposition = m_Scrollposition;
		m_Scroll.m_Anzahl = AnzahlButtons;
		m_Scroll.KlickIntervall = 0.15f;
		m_Scroll.ZeilenHoehe = Hoehe;
		// Paint uses the returned first visible index in the same pass.
		m_Scrollposition = m_Scroll.Paint();
	}	
	
	///////////////////////////////////////////////////
	// Paint
	///////////////////////////////////////////////////
	public int Paint()
	{
		int print = -1;
		int start = 0,
			ende = 0;
		
		// Scrolling draws m_ScrollAnzeigeElemente buttons starting at m_Scrollposition; for
		// example, position 2 with 6 visible draws buttons 2–7.
		if (m_Scrollan)
		{
			PaintScrollelement();
			start = m_Scrollposition;
			ende = start + m_ScrollAnzeigeElemente;			
		}
		else
		{
			start = 0;
			ende = AnzahlButtons;
		}	
		int scrollElement = 0;
		for(int i=start; i<ende; i++)
		{
			if (m_Scrollan)
				button[i].m_Pos = buttonBasis[scrollElement];
			if ( (i==m_Sel)&&(m_Selector) )
				button[i].m_selektiert = true;
			else
				button[i].m_selektiert = false;
            button[i].m_Ebene = m_Ebene;
            if (button[i].Paint())
			{
				// A later click in the same pass overrides an earlier one.
				print = i;
				if (m_Selector)
				{
					m_Sel = i;
					button[i].m_selektiert = true;
				}
				else
					m_Sel = -1;
			}
			scrollElement++;				
		}
		return print;
	}
}
