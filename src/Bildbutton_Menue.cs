/*
 * Lays out and draws up to 20 image buttons, each with an optional frame, in a line or grid, and
 * tracks a selected index by click or gamepad. StartB places the button and frame rectangles from
 * m_Startpos, m_Abstand and m_Typ. Paint highlights the button at m_Sel, returns the clicked index
 * and draws frames when m_mitRahmen is set. UpdatePadMenu and the selElement methods share PadTime
 * and PadKlickTime to pace stick and A-button input, and the MENUETYP layout values are also used
 * by the other button menus.
 */
using UnityEngine;

public class Bildbutton_Menue 
{
    // Name that callers give to m_ScrollTyp 2, the vertical scroll of the menus.
    public static class SCROLLTYP { public const int Vertikal = 2; }

    /// <summary>
    /// Layout chosen by m_Typ in the StartB methods. StartB here has no H6_V2 case, so with that
    /// type every button keeps m_Startpos.
    /// </summary>
    public enum MENUETYP
    {
        Horizontal = 0,
        Vertical = 1,
        H4_V5 = 2,
        H5_V4 = 3,
        H6_V2 = 4
    }

    public int AnzahlButtons;
	
	/// <summary>
	/// Fixed capacity of 20: the constructor, StartB and Paint index these arrays up to
	/// AnzahlButtons, which must stay at or below 20.
	/// </summary>
	public Bildbutton[] button = new Bildbutton[20];	
	public Rahmen[] rahmen = new Rahmen[20];	
	private float PadTime = 0f;

	public float PadKlickTime = 0f;
	
	public int m_Fontgr;
	public Rect m_Startpos;
	public int m_Abstand;	
	public int m_Sel;
	public MENUETYP	m_Typ;
	public bool	m_mitRahmen;	
	
	////////////////////////////////////////////////////
	// Constructor
	////////////////////////////////////////////////////
	public Bildbutton_Menue(int Anzahl)
	{		
		PadKlickTime = 0f;
		AnzahlButtons = Anzahl;
		// Only the first Anzahl slots get objects; the rest stay null.
		for(int i=0; i<this.AnzahlButtons; i++)
		{
			this.button[i] = new Bildbutton();
			this.rahmen[i] = new Rahmen();
		}
	}
	
	///////////////////////////////////////////////////
	// StartB
	// buttons start in positions
	///////////////////////////////////////////////////
	public void StartB()
	{
		Rect pos = m_Startpos;
		
		for(int i=0 ; i<this.AnzahlButtons; i++)
		{
			this.button[i].m_Fontgr = m_Fontgr;
			this.button[i].m_Pos = pos;
			// The frame gets the same rectangle as its button.
			this.rahmen[i].m_Pos = button[i].m_Pos;
			switch(m_Typ)
			{
                case MENUETYP.Vertical:
                    {
				        pos.yMin += m_Abstand;
				        pos.yMax += m_Abstand;
			        }
			    break;
                case MENUETYP.Horizontal:
                    {
    				    pos.xMin += m_Abstand;
					    pos.xMax += m_Abstand;
                    }
                    break;
			    case Bildbutton_Menue.MENUETYP.H4_V5:
                    {
                        // Breaks after 3, 7, 11 and 15, four buttons per row: 0–3, 4–7, 8–11,
                        // 12–15, then 16–19.
                        if  ( (i==3)
				           || (i==7)
				           || (i==11)
				           || (i==15)   )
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
			        }
                    break;
                case MENUETYP.H5_V4:
                    {
                        // Breaks after 4, 9 and 14, five per row: 0–4, 5–9, 10–14, then 15–19.
                        if ((i == 4)
                                || (i == 9)
                                || (i == 14)
                                )
                        {
                            pos.yMin += m_Abstand;
                            pos.yMax += m_Abstand;
                            pos.xMin = m_Startpos.xMin;
                            pos.xMax = m_Startpos.xMax;
                        }
                        else
                        {
                            pos.xMin += m_Abstand;
                            pos.xMax += m_Abstand;
                        }
                    }
                    break;
            }
		}
	}
	
	///////////////////////////////////////////////////
	// UpdatePadMenu
	///////////////////////////////////////////////////
	public int UpdatePadMenu()
	{
		// A stick value beyond ±0.3 steps the selection, reading PadX for Horizontal and PadY
		// otherwise. The A button returns m_Sel at most every 0.6 s, and -1 is returned otherwise.
		if (m_Typ != Bildbutton_Menue.MENUETYP.Horizontal)
		{
			if (Input.GetAxis("PadY")>0.3f) 
			{
				selElementHoch();
			}
			if (Input.GetAxis("PadY")<-0.3f) 
			{
				selElementRunter();
			}
		}
		else
		{
			if (Input.GetAxis("PadX")>0.3f) 
			{
				selElementHoch();
			}
			if (Input.GetAxis("PadX")<-0.3f) 
			{
				selElementRunter();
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

    ////////////////////////////////////////////////////
    // selectFirst an emement.
    ////////////////////////////////////////////////////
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
		// One step per 0.2 s, wrapping past the last index to 0.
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
			// From 0 or below, it wraps to AnzahlButtons-1.
			if (m_Sel>0)
			{
				m_Sel--;
			}
			else m_Sel = AnzahlButtons-1;;
			PadTime = Time.realtimeSinceStartup + 0.2f;
		}
	}

    /// <summary>
    /// Copies the nurZeichnen flag onto each of the first AnzahlButtons buttons.
    /// </summary>
    public void toggleModus(bool nurZeichnen)
    {
        for(int i = 0; i < AnzahlButtons; i++)
        {
            button[i].nurZeichnen = nurZeichnen;
        }
    }

    ///////////////////////////////////////////////////
    // Paint
    ///////////////////////////////////////////////////
    public int Paint()
    {
        int print = -1;
        for(int i = 0; i < AnzahlButtons; i++)
        {
            // Here the highlight follows m_Sel with no selector flag.
            if(i == m_Sel)
            {
                button[i].m_selektiert = true;
            }
            else
                button[i].m_selektiert = false;

            if(button[i].Paint())
            {
                // A click counts only on a button with an image; that button then also becomes the
                // selection.
                if(button[i].m_Bild != null)
                {
                    print = i;
                    this.m_Sel = print;
                }
            }
            // Each frame is drawn after its button and is highlighted by the same m_Sel, which
            // already includes a click from this pass.
            if(this.m_mitRahmen)
            {
                if(i == m_Sel)
                {
                    rahmen[i].m_selektiert = true;
                }
                else
                    rahmen[i].m_selektiert = false;

                rahmen[i].Paint();
            }
        }
        return print;
    }
}
