/*
 * Draws a vertical scrollbar with up and down arrow buttons beside a content rectangle and returns
 * the index of the first visible row. Before each Paint the owner sets the public fields,
 * including the current position, and it keeps the returned value. The bar also reacts to the
 * mouse wheel while the pointer is inside m_MausradPos. m_Typ selects both a layout and a texture
 * set from GUI_Token, and all styling goes through the shared GUI.skin.
 */
using UnityEngine;

public class ScrollElement
{

    public int m_Scrollposition;
    public int m_Anzahl;
    public Rect m_Groesse;
    public Rect m_MausradPos;
    public int m_ScrollAnzeigeElemente;
    public int m_Typ;
    public int ZeilenHoehe;
    public int m_YAbstandOben = 4;
    public int m_YAbstandunten = 4;
    /// <summary>
    /// An absolute Time.realtimeSinceStartup deadline for the next arrow step. Each step moves it
    /// KlickIntervall seconds ahead, so with the 0.1 default a held arrow moves at most about ten
    /// rows per second.
    /// </summary>
    public float m_Klicktime = 0.1f;
    public float KlickIntervall = 0.1f;
    public int m_XAbstand;
    public bool ohenAbzug;

    GUI_Token guiToken;

    /// <summary>
    /// Sets both vertical margins to 0, overriding the field initialisers of 4.
    /// </summary>
    public ScrollElement()
    {
       
        ohenAbzug = false;
        guiToken = GUI_Token.instance;
        m_XAbstand = 0;
        m_YAbstandOben = 0;
        m_YAbstandunten = 0;
        Nullstellen();
    }

    public void Nullstellen()
    {
    }

    public int Paint()
    {
        // Typ is a normalised copy: 3 and 4 become 0, and 3 also switches ohenAbzug on for this
        // call and every later one. The layout branches below still test the raw m_Typ.
        int Typ = m_Typ;
        if (Typ == 4) Typ = 0;
        if(Typ == 3)
        {
            Typ = 0;
            ohenAbzug = true;
        }
        if (Typ == 1) Typ = 1;

        int btgr = 30;
        // Without ohenAbzug, the content height is recomputed from the row count and the caller's
        // yMax is ignored: 6 rows of 33 give 12 + 198 = 210. With ohenAbzug, the margins are
        // zeroed instead.
        if (ohenAbzug)
        {
            m_YAbstandOben = 0;
            m_YAbstandunten = 0;
        }
        else
        {
            m_Groesse.yMax = m_Groesse.yMin + 12 + (m_ScrollAnzeigeElemente * ZeilenHoehe);
        }
        Rect ScrollPos = m_Groesse;
       
        // The bar starts at the right edge of the content.
        ScrollPos.xMin = m_Groesse.xMax;


        if (m_Typ == 1)        // Scrollposition Strategien
        {
            ScrollPos.xMin += m_XAbstand;
            btgr = 34;
            ScrollPos.xMax = ScrollPos.xMin + btgr;
            ScrollPos.yMin += ZeilenHoehe + m_YAbstandOben;
            ScrollPos.yMax -= ZeilenHoehe;
            ScrollPos.yMax -= m_YAbstandunten;
        }
        else if( m_Typ == 2 || m_Typ == 6 || m_Typ == 7) // Missions/Achievements
        {
            btgr = 40;
            ScrollPos.xMin += btgr;
            
            ScrollPos.xMin += m_XAbstand;
            ScrollPos.xMax = ScrollPos.xMin + btgr;
            ScrollPos.yMin += m_YAbstandOben;
            ScrollPos.yMax -= btgr;
            ScrollPos.yMax -= m_YAbstandunten;
        }
        else if (m_Typ == 3)       // Scrollposition Staedte
        {
            ScrollPos.xMin += m_XAbstand;
            btgr = 25;
            ScrollPos.xMax = ScrollPos.xMin + btgr;
            ScrollPos.yMin += ZeilenHoehe + m_YAbstandOben;
            ScrollPos.yMax -= m_YAbstandunten;
        }
        else if (m_Typ == 4)       // Scrollposition Laender
        {
            ScrollPos.xMin += m_XAbstand;
            btgr = 25;
            ScrollPos.xMax = ScrollPos.xMin + btgr;
            ScrollPos.yMin += ZeilenHoehe + m_YAbstandOben;
            ScrollPos.yMax -= ZeilenHoehe;
            ScrollPos.yMax -= m_YAbstandunten;
        }
        else if (m_Typ == 5) // Statistiktyp
        {
            btgr = 40;
            ScrollPos.xMin += btgr;
            ScrollPos.xMin += m_XAbstand;
            ScrollPos.xMax = ScrollPos.xMin + btgr;
            ScrollPos.yMin += m_YAbstandOben;
            ScrollPos.yMax -= btgr;
            ScrollPos.yMax -= m_YAbstandunten;
        }
        else           // Normale Scrollradposition
        {
            // The default layout reserves twice the button size below the track for the arrows.
            // With btgr 30, the track ends 60 pixels plus m_YAbstandunten above the bottom, and
            // the two 30-pixel arrows fill that gap.
            ScrollPos.xMin += m_XAbstand;
            ScrollPos.xMax = ScrollPos.xMin + btgr;
            ScrollPos.yMin += m_YAbstandOben;
			ScrollPos.yMax -= btgr *2;
			ScrollPos.yMax -= m_YAbstandunten;
		}

        // iTyp picks the texture set: 5 maps to 3, 6 to 4 and 7 to 5, while layouts 3 and 4 use
        // set 0 through Typ.
        int iTyp = Typ;
        if (Typ == 5) iTyp = 3;
        if (m_Typ == 6) iTyp = 4;
        if (m_Typ == 7) iTyp = 5;

        GUI.skin.verticalScrollbarThumb.stretchHeight = false;
        GUI.skin.verticalScrollbar.fixedWidth = btgr;
        GUI.skin.verticalScrollbar.fixedHeight = 0;
        GUI.skin.verticalScrollbarThumb.fixedWidth = btgr;
        GUI.skin.verticalScrollbarThumb.fixedHeight = 0;

        GUI.skin.verticalScrollbar.normal.background = guiToken.m_Scrollbar_bg[iTyp];
        GUI.skin.verticalScrollbarThumb.normal.background = guiToken.m_Scrollbar_Mitte[iTyp];
        GUI.skin.verticalScrollbarUpButton.normal.background = guiToken.m_Scrollbar_Mitte[iTyp];
        GUI.skin.verticalScrollbarDownButton.normal.background = guiToken.m_Scrollbar_Mitte[iTyp];
        GUI.skin.verticalScrollbarThumb.hover.background = guiToken.m_Scrollbar_Mitte_h[iTyp];
        GUI.skin.verticalScrollbarThumb.active.background = guiToken.m_Scrollbar_Mitte_h[iTyp];
        // The thumb size is the number of visible rows out of m_Anzahl, so the thumb's top can
        // reach m_Anzahl minus that number. The float result is truncated to a whole row.
        m_Scrollposition = (int)GUI.VerticalScrollbar(ScrollPos, m_Scrollposition, m_ScrollAnzeigeElemente, 0, m_Anzahl);


        // Scrollbar Pfeile
        if (Typ == 1)
        {
            // Layout 1 puts the up arrow at the top of the content and the down arrow at its
            // bottom. Layouts 2 to 7 put the up arrow just above the track and the down arrow at
            // the bottom. The default stacks both arrows directly below the track.
            ScrollPos.yMin = m_Groesse.yMin + m_YAbstandOben;
            ScrollPos.yMax = ScrollPos.yMin + btgr;
        }
        else if( Typ == 2 || Typ == 6 || Typ == 7 || m_Typ == 3 || m_Typ == 4 || m_Typ == 5)
        {
            ScrollPos.yMax = ScrollPos.yMin;
            ScrollPos.yMin = ScrollPos.yMax - btgr;
        }
		else
		{

			ScrollPos.yMin = ScrollPos.yMax;
			ScrollPos.yMax = ScrollPos.yMin + btgr;
		}
		GUI.skin.button.normal.background = guiToken.m_Scrollbar_Pfeiloben[iTyp];
        GUI.skin.button.hover.background = guiToken.m_Scrollbar_Pfeiloben_h[iTyp];
        GUI.skin.button.active.background = guiToken.m_Scrollbar_Pfeiloben_h[iTyp];
        // RepeatButton reports true on every pass while it is held; the deadline check turns that
        // into one step per KlickIntervall, and the position stops at 0.
        if ( GUI.RepeatButton(ScrollPos, "") )
        {
            if (Time.realtimeSinceStartup > m_Klicktime)
            {
                m_Klicktime = Time.realtimeSinceStartup + KlickIntervall;
                if (m_Scrollposition > 0)
                {
                    m_Scrollposition--;
                }
            }

        }

        if (Typ == 1)
        {
            ScrollPos.yMin = m_Groesse.yMax - btgr - m_YAbstandunten;
            ScrollPos.yMax = ScrollPos.yMin + btgr;
        }
        else if( Typ == 2 || Typ == 6 || Typ == 7 || m_Typ == 3 || m_Typ == 4 || m_Typ == 5)
        {
            ScrollPos.yMin = m_Groesse.yMax - btgr- m_YAbstandunten;
            ScrollPos.yMax = ScrollPos.yMin + btgr;
        }
        else
        {
            ScrollPos.yMin = ScrollPos.yMax;
            ScrollPos.yMax = ScrollPos.yMin + btgr;
        }
        GUI.skin.button.normal.background = guiToken.m_Scrollbar_Pfeilunten[iTyp];
        GUI.skin.button.hover.background = guiToken.m_Scrollbar_Pfeilunten_h[iTyp];
        GUI.skin.button.active.background = guiToken.m_Scrollbar_Pfeilunten_h[iTyp];
        if (GUI.RepeatButton(ScrollPos, "") )
        {
            if (Time.realtimeSinceStartup > m_Klicktime)
            {
                m_Klicktime = Time.realtimeSinceStartup + KlickIntervall;

                // This bound keeps a full page visible: 10 rows with 6 shown allow positions 0 to
                // 4. When there are fewer rows than a page, the arrow never moves the position.
                if (m_Scrollposition < m_Anzahl - m_ScrollAnzeigeElemente)
                {
                    m_Scrollposition++;
                }

            }

        }
        // Mausrad
        float ScrollWert;
        ScrollWert = 0;
        if (HF.MausRect(m_MausradPos))
        {
            ScrollWert = Input.GetAxis("Mouse ScrollWheel");
        }
        // The wheel moves exactly one row per pass, whatever the axis magnitude. A negative value
        // scrolls down and a positive one scrolls up, within the same bounds as the arrows.
        if (ScrollWert < 0)
        {
            if (m_Scrollposition < m_Anzahl - m_ScrollAnzeigeElemente)
            {
                m_Scrollposition++;
            }
        }
        else if (ScrollWert > 0)
        {
            if (m_Scrollposition > 0)
            {
                m_Scrollposition--;
            }
        }

        return m_Scrollposition;

    }

}
