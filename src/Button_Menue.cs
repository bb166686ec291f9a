/*
 * Lays out a list of Button objects in a column, a row or a fixed grid, draws them each frame and
 * tracks a selected index for gamepad and mouse use. Callers set m_Startpos, m_Abstand, m_Typ,
 * m_Fontgr and m_ButtonTyp, then call StartB, which positions every button and records each
 * position in buttonBasis. Paint draws either all buttons or, once SetScroll has turned m_Scrollan
 * on, a window of m_ScrollAnzeigeElemente buttons starting at the position the ScrollElement
 * reports. UpdatePadMenu moves the selection with the stick and reports the selected index when
 * the A button is pressed, each with its own timer.
 */
using System.Collections.Generic;
using UnityEngine;

public class Button_Menue
{
    public int m_AnzahlButtons;
    /// <summary>
    /// Earliest realtimeSinceStartup at which the stick may move the selection again; each move
    /// pushes it 0.2 seconds ahead.
    /// </summary>
    float PadTime;
    /// <summary>
    /// Earliest time at which PadA counts again; a press pushes it 0.6 seconds ahead.
    /// </summary>
    public float PadKlickTime;
    public int m_Fontgr;
    public Rect m_Startpos;
    public int m_Abstand;
    /// <summary>
    /// Selected index, or -1 for none; StartB sets it to -1 unless m_Selector is set.
    /// </summary>
    public int m_Sel;
    public Bildbutton_Menue.MENUETYP m_Typ;
    public int m_ButtonTyp;
    public bool m_Selector;

    public bool mitScroll=false;
    public ScrollElement m_Scroll;
    public Rect m_ScrollPos;
    public int m_ScrollTyp;
    public bool m_Scrollan=false;
    public int m_Scrollposition=0;
    public bool ignorem_ButtonTyp=false;
    bool m_mitDebug;
    /// <summary>
    /// Resets scrolling and calls RemoveAll on both lists but leaves m_AnzahlButtons as it is, so
    /// StartB rebuilds the list whenever its count differs from m_AnzahlButtons.
    /// </summary>
    public void Nullstellen()
    {
        mitScroll = false;
        button.RemoveAll();
        buttonBasis.RemoveAll();
        m_Scrollan = false;
        m_ScrollAnzeigeElemente = 6;

    }
    public List<Button> button= new List<Button>();
    /// <summary>
    /// Laid-out rectangle of each slot from StartB; while scrolling, Paint copies slot k's
    /// rectangle onto the k-th visible button.
    /// </summary>
    public List<Rect> buttonBasis = new List<Rect>();
    public int m_ScrollAnzeigeElemente=6;
    /// <summary>
    /// Nullstellen runs before m_Scroll is created, which works because it does not touch m_Scroll.
    /// </summary>
    public Button_Menue(int Anzahl,bool mitDebug=false)
    {
        m_mitDebug = mitDebug;
        Nullstellen();
        m_Scroll = new ScrollElement();
        PadKlickTime = 0;
        m_AnzahlButtons = Anzahl;
        m_Selector=false;
        for(int anz=0;anz<m_AnzahlButtons;anz++)
        {
            button.Add(new Button());
        }
    }
    /// <summary>
    /// Appends Anzahl new buttons without removing existing ones, so callers here call RemoveAll
    /// first; with mitStartBAufruf the new buttons are laid out at once.
    /// </summary>
    public void recreateButtons(int Anzahl,bool mitStartBAufruf=false)
    {
        m_AnzahlButtons=Anzahl;
        for(int anz=0;anz<m_AnzahlButtons;anz++)
        {
            button.Add(new Button());
        }
        if(mitStartBAufruf==true)
        {
            StartB();
        }
    }
    /// <summary>
    /// Scrolling turns on only when there are more buttons than Anzahl visible slots: 10 buttons
    /// with Anzahl 6 scroll, while 4 buttons with Anzahl 6 do not, and the scroll element is then
    /// told to show all 4.
    /// </summary>
    public void SetScroll(int Anzahl)
    {
        if(m_AnzahlButtons<=Anzahl)
        {
            m_Scroll.m_ScrollAnzeigeElemente=m_AnzahlButtons;
            m_Scrollan=false;
            return;
        }
        m_Scroll.m_ScrollAnzeigeElemente=Anzahl;
        m_Scrollan = true;
    }
    public void ReSet(int Anzahl, bool SelektorAus = false)
    {
        Nullstellen();
        PadKlickTime = 0;

        m_AnzahlButtons = Anzahl;

        if (SelektorAus == true)
        {
            m_Selector = false;
        }
        button.RemoveAll();
        // The true argument makes recreateButtons run StartB, so the new buttons get positions and
        // m_Sel is reset.
        recreateButtons(m_AnzahlButtons, true);

    }
    public void StartB()
    {
        buttonBasis.RemoveAll();
        Rect temp=m_Startpos;
        // Rebuilds the list when its length does not match the wanted count, so the indexing below
        // stays in range.
        if(m_AnzahlButtons!=button.Count)
        {
            button.RemoveAll();
            recreateButtons(m_AnzahlButtons);
        }
        for(int anz=0;anz<m_AnzahlButtons;anz++)
        {
            button[anz].m_Fontgr=m_Fontgr;
            button[anz].m_Pos=temp;
            buttonBasis.Add(temp);
            // ignorem_ButtonTyp lets callers keep button types they set on individual buttons
            // before StartB.
            if (ignorem_ButtonTyp == false)
            {
                button[anz].m_Typ = m_ButtonTyp;
            }
            switch (m_Typ)
            {
                case Bildbutton_Menue.MENUETYP.Vertical:
                    {
                        temp.yMin += m_Abstand;
                        temp.yMax += m_Abstand;
                    }
                    break;
                case Bildbutton_Menue.MENUETYP.Horizontal:
                    {
                        temp.xMin += m_Abstand;
                        temp.xMax += m_Abstand;
                    }
                    break;
                // The index checks run after button anz is placed and move the next one. Traced
                // through: buttons 0 to 4 fill the first row, then 5 to 8, 9 to 12 and 13 to 16
                // form rows of four, and the row step uses m_Abstand just like the column step.
                case Bildbutton_Menue.MENUETYP.H4_V5:
                    {
                        if ((anz == 4) || (anz == 8) || (anz == 12) || (anz == 16))
                        {
                            temp.yMin += m_Abstand;
                            temp.yMax += m_Abstand;
                            temp.xMin = m_Startpos.xMin;
                            temp.xMax = m_Startpos.xMax;
                        }
                        else
                        {
                            temp.xMin += m_Abstand;
                            temp.xMax += m_Abstand;
                        }
                    }
                    break;
                // Same scheme with breaks after 5, 10 and 15, so the rows hold buttons 0 to 5, 6
                // to 10, 11 to 15 and 16 onward.
                case Bildbutton_Menue.MENUETYP.H5_V4:
                    {
                        if ((anz == 5) || (anz == 10) || (anz == 15))
                        {
                            temp.yMin += m_Abstand;
                            temp.yMax += m_Abstand;
                            temp.xMin = m_Startpos.xMin;
                            temp.xMax = m_Startpos.xMax;
                        }
                        else
                        {
                            temp.xMin += m_Abstand;
                            temp.xMax += m_Abstand;
                        }
                    }
                    break;
                // Breaks after 5, 11 and 17 give rows of six. The row step is 1.2 times the height
                // of button 0, which was placed on the first pass, so a 40 pixel button gives a 48
                // pixel step; with 11 or 15 buttons each new row starts half a button width
                // further right.
                case Bildbutton_Menue.MENUETYP.H6_V2:
                    {
                        if ((anz == 5) || (anz == 11) || (anz == 17))
                        {
                            temp.yMin += ((button[0].m_Pos.yMax-button[0].m_Pos.yMin)*1.2f);
                            temp.yMax += ((button[0].m_Pos.yMax - button[0].m_Pos.yMin) * 1.2f);
                            temp.xMin = m_Startpos.xMin;
                            temp.xMax = m_Startpos.xMax;
                            if(m_AnzahlButtons==11 || m_AnzahlButtons==15)
                            {
                                temp.xMin += ((button[0].m_Pos.xMax - button[0].m_Pos.xMin)/2);
                                temp.xMax += ((button[0].m_Pos.xMax - button[0].m_Pos.xMin) / 2);
                            }
                        }
                        else
                        {
                            temp.xMin += m_Abstand;
                            temp.xMax += m_Abstand;
                        }
                    }
                    break;



            }



        }
        if (m_Selector == false)
        {
            m_Sel = -1;
        }
    }
    public int UpdatePadMenu()
    {
        // Non-horizontal menus use the Y stick and horizontal ones use the X stick. Deflections
        // above 0.3 count; smaller ones are ignored.
        if (m_Typ != Bildbutton_Menue.MENUETYP.Horizontal)
        {
            if (Input.GetAxis("PadY") > 0.3F)
            {
                selElementHoch();

            }
            if (Input.GetAxis("PadY") < -0.3F)
            {
                selElementRunter();
            }
        }
        else
        {
            if (Input.GetAxis("PadX") > 0.3F)
            {
                selElementHoch();

            }
            if (Input.GetAxis("PadX") < -0.3F)
            {
                selElementRunter();
            }
        }
        // PadA fires at most once per 0.6 seconds while held and returns m_Sel, which may be -1
        // when nothing is selected; every other frame returns -1.
        if (Input.GetButton("PadA")&&(PadKlickTime < Time.realtimeSinceStartup))
        {
            PadKlickTime = Time.realtimeSinceStartup + 0.6F;
            return m_Sel;
        }
        return -1;
    }
    public int getSelection()
    {
        return m_Sel;
    }

    public void setSelection(int newSelection)
    {
        this.m_Sel = newSelection;
    }

    /// <summary>
    /// The 0.2 second delay keeps a stick that is still held from moving off the first element
    /// right away.
    /// </summary>
    public void selectFirstElement()
    {
        this.m_Sel = 0;
        PadTime = Time.realtimeSinceStartup + 0.2F;
    }

    /// <summary>
    /// Steps forward with wrap-around, at most once per 0.2 seconds: with 5 buttons, 4 goes to 0
    /// and -1 goes to 0.
    /// </summary>
    public void selElementHoch()
    {
        if (Time.realtimeSinceStartup > PadTime)
        {
            if (m_Sel < (m_AnzahlButtons - 1))
            {
                m_Sel++;
            }
            else 
            {
                m_Sel = 0;
            }
            PadTime = Time.realtimeSinceStartup + 0.2F;
        }

    }

    /// <summary>
    /// Steps backward with the same delay; 0 or -1 goes to the last index.
    /// </summary>
    public void selElementRunter()
    {
        if (Time.realtimeSinceStartup > PadTime)
        {
            if (m_Sel > 0)
            {
                m_Sel--;
            }
            else 
            {
                m_Sel = (m_AnzahlButtons - 1);
            }
            PadTime = Time.realtimeSinceStartup + 0.2F;
        }
    }






    public void PaintScrollelement()
    {
        m_Scroll.m_Groesse = m_ScrollPos;
        int temp;
        // Row height is the scroll area height split over the visible slots by integer division,
        // for example 300 / 6 = 50.
        temp = ((int)m_ScrollPos.height) / m_ScrollAnzeigeElemente;
        m_Scroll.m_XAbstand = 0;
        m_Scroll.m_YAbstandOben = 0;
        m_Scroll.m_YAbstandunten = 0;
        m_Scroll.m_Typ = m_ScrollTyp;
        m_Scroll.m_ScrollAnzeigeElemente = m_ScrollAnzeigeElemente;
        m_Scroll.m_Scrollposition = m_Scrollposition;
        m_Scroll.m_Anzahl = m_AnzahlButtons;
        m_Scroll.KlickIntervall = 0.15F;
        m_Scroll.ZeilenHoehe = temp;
        // ScrollElement.Paint returns the first visible index, possibly changed, and Paint uses it
        // straight after this call.
        m_Scrollposition = m_Scroll.Paint();

    }

    /// <summary>
    /// Returns the index of the button clicked this frame, the last one if several report a click,
    /// or -1.
    /// </summary>
    public int Paint()
    {

        int temp = -1;
        int start;
        int end;
        if (m_Scrollan == false)
        {
            start = 0;
            end = m_AnzahlButtons;
        }
        else
        {
            PaintScrollelement();
            start = m_Scrollposition;
            // The window is m_ScrollAnzeigeElemente buttons long from the scroll position;
            // position 3 with 6 slots draws buttons 3 to 8.
            end = m_Scrollposition + m_ScrollAnzeigeElemente;
        }
        // bs counts the visible slots, so each drawn button takes the rectangle of its on-screen
        // slot rather than its own laid-out one.
        int bs=0;
        for (int Buttons = start; Buttons < end; Buttons++)
        {
            if (m_Scrollan == true)
            {
                button[Buttons].m_Pos = buttonBasis[bs];
            }
            // The highlight is reassigned from m_Sel every frame, so no more than one button stays
            // highlighted.
            if((Buttons==m_Sel)&&m_Selector==true)
            {
                button[Buttons].m_selektiert = true;
            }
            else
            {
                button[Buttons].m_selektiert=false;
            }
            if(button[Buttons].Paint())
            {
                temp= Buttons;
                if(m_Selector==true)
                {
                    m_Sel=Buttons;
                    button[Buttons].m_selektiert=true;
                }
                else
                {
                    // Without a selector a click clears m_Sel, so nothing stays selected.
                    m_Sel=-1;
                }
            }
            bs++;
        }
        return temp;
    }
}
