/*
 * Draws a drop-down list with pictures using Unity's immediate-mode GUI and returns the chosen row
 * index. FillArray appends matching entries to the text, picture and mark lists. Paint must then
 * be called on every GUI pass. When closed, it draws the selected entry with its picture and an
 * arrow button; when open, it also draws the rows below the header, with an optional ScrollElement
 * scrollbar to the right. Every drawing step writes textures and colours into the shared GUI.skin
 * styles before its own GUI call, so those settings carry over to whatever GUI code draws
 * afterwards. Clicking a row stores its index, closes the list and sets m_Update.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.Timeline;
using TMPro;

public class PictureListbox
{

	public int m_selektiert;
	public bool m_offen;
	public Rect m_Pos;
	/// <summary>
	/// These three lists stay the same length only when filled through FillArray; Paint indexes
	/// m_Bild and m_Elementtext with the same row numbers.
	/// </summary>
	public List< string> m_Elementtext = new List<string>();
	public List< bool > m_Elementmarkiert = new List<bool>();
	public List< Texture2D>  m_Bild = new List<Texture2D>();


	public bool  m_Update;
	Texture2D m_Background1; 
	Texture2D m_Pfeil1;
	Texture2D m_Pfeil2;
	Texture2D m_Pfeil3;
	Texture2D m_Pfeil4;
	Texture2D m_Box;
    Texture2D m_Button_bg;
    Texture2D m_Button_bg_h;
    Texture2D m_Scrollbar_Mitte;
    Texture2D m_Scrollbar_Pfeiloben;
    Texture2D m_Scrollbar_Pfeilunten;
    Texture2D m_Scrollbar_Mitte_h;
    Texture2D m_Scrollbar_Pfeiloben_h;
    Texture2D m_Scrollbar_Pfeilunten_h;
    Texture2D m_Scrollbar_bg;
    public FontStyle m_FontStyle;

    public bool mit_Ueberschrift;
    public Label Ueberschrift;
    public bool staendigAuf;

    public bool m_Scrollan;
    /// <summary>
    /// Number of rows shown at once when m_Scrollan is set; it also fixes the height of the
    /// mouse-wheel area handed to the scrollbar.
    /// </summary>
    public int m_ScrollAnzeigeElemente = 6;
    public float m_Klicktime = 0.1f;
    public float KlickIntervall = 0.1f;
    int m_Scrollposition;
    GUI_Token guiToken;
    ScrollElement m_Scroll;
    /// <summary>
    /// Height of one row in pixels; without scrolling the open list area is 12 plus this times the
    /// row count, e.g. 12 + 4 * 33 = 144 for four rows.
    /// </summary>
    int Feldgr = 33;

    public PictureListbox()
    {
        m_Scroll = new ScrollElement();
        m_Klicktime = 0.1f;
        KlickIntervall = 0.1f;
        m_offen = false;
        m_Update = false;
        m_Scrollposition = 0;
        m_selektiert = 0;
        m_Pos = new Rect(100, 100, 240, 50);
        guiToken = GUI_Token.instance;
        mit_Ueberschrift = false;
        Ueberschrift = new Label();
        staendigAuf = false;
    }

    public void FillArray( string Text, Texture2D Bild)
    {
        m_Elementtext.Add( Text);
        m_Bild.Add(Bild);
        m_Elementmarkiert.Add(false);
     }

    /// <summary>
    /// Marks exactly the element at index welches and clears every other mark; an index outside the
    /// list clears all marks.
    /// </summary>
    public void MarkiereElement( int welches)
    {
        for (int i = 0; i < m_Elementmarkiert.Count; i++)
        {
            if (i == welches)
            {
                m_Elementmarkiert[i] = true;
            }
            else
            {
                m_Elementmarkiert[i] = false;
            }
        }
    }

    /// <summary>
    /// Returns 0 without drawing when the list is empty. Otherwise it clamps an out-of-range
    /// m_selektiert to 0, draws the open or closed form and returns the selected index.
    /// </summary>
    public int Paint()
     {
        if (m_Elementtext.Count <= 0)
        {
            return 0;
        }
        if (m_selektiert >= m_Elementtext.Count)
        {
            m_selektiert = 0;
        }
        if (m_selektiert < 0)
        {
            m_selektiert = 0;
        }
        // staendigAuf forces the open form on every call, so a header click that closes the list
        // is undone on the next Paint.
        if (staendigAuf)
        {
            m_offen = true;
        }
        if ( m_offen)
        {
            if (PaintButtonAuf(m_Pos, m_Elementtext[m_selektiert]))
            {
                m_offen = false;
            }
        }
        else
        {
            if (PaintButtonZu(m_Pos, m_Elementtext[m_selektiert], m_Bild[m_selektiert]))
            {
                m_offen = true;
            }
        }

        // The heading sits directly above m_Pos and is two thirds of its height: for m_Pos
        // spanning y 100 to 150, the heading spans about 66.7 to 100.
        if (mit_Ueberschrift)
        {
            Ueberschrift.m_Pos = m_Pos;
            Ueberschrift.m_Pos.yMax -= m_Pos.height;
            Ueberschrift.m_Pos.yMin = Ueberschrift.m_Pos.yMax - m_Pos.height / 1.5f;
            Ueberschrift.Paint();
        }
        return m_selektiert;
     }

    /// <summary>
    /// Returns true when either the text area or the arrow is clicked, which Paint turns into
    /// opening the list.
    /// </summary>
    bool PaintButtonZu(Rect Groesse, string Text, Texture2D Bild)
    {
        bool bGedrueckt = false;
        Color Farbe = new Color();

        Farbe.r = 0.2f;
        Farbe.g = 0.2f;
        Farbe.b = 0.2f;
        Farbe.a = 1.0f;

        GUI.skin.button.normal.background = guiToken.m_Background1;
        GUI.skin.button.normal.textColor = Farbe;

        Farbe.r = 0.5f;
        Farbe.g = 0.8f;
        Farbe.b = 0.5f;
        Farbe.a = 1.0f;

        GUI.skin.button.hover.background = guiToken.m_Background1;
        GUI.skin.button.hover.textColor = Farbe;


        Farbe.r = 0.8f;
        Farbe.g = 0.2f;
        Farbe.b = 0.2f;
        Farbe.a = 1.0f;
        GUI.skin.button.active.background = guiToken.m_Background1;
        GUI.skin.button.active.textColor = Farbe;
        // The text button leaves 30 pixels free on the right. The arrow is then 35 pixels wide,
        // ending 10 pixels further left and inset 10 pixels top and bottom, so it overlaps the
        // right end of the text button.
        Groesse.xMax -= 30;

        if (GUI.Button(Groesse, Text))
        {
           bGedrueckt = true;
        }

     
        Groesse.xMax -= 10;
        Groesse.xMin = Groesse.xMax - 35;
        Groesse.yMin += 10;
        Groesse.yMax -= 10;
        GUI.skin.button.normal.background = guiToken.m_Pfeil1;
        GUI.skin.button.hover.background = guiToken.m_Pfeil2;
        GUI.skin.button.active.background = guiToken.m_Pfeil3;
        if ( GUI.Button(Groesse, ""))
        {
            bGedrueckt = true;
        }



        // The picture is inset 20 percent of the height at top and bottom, kept square, and starts
        // half the height in from the left edge: for a 50-pixel-high m_Pos it is 30 pixels square
        // and starts 25 pixels in.
        Rect PicPos = m_Pos;
        PicPos.yMin += 20 * PicPos.height / 100;
        PicPos.yMax -= 20 * PicPos.height / 100;
        PicPos.xMin = m_Pos.xMin + m_Pos.height / 2;
        PicPos.xMax = PicPos.xMin + PicPos.height;
        DrawPic(Bild, PicPos);

        return bGedrueckt;
    }

    void  DrawPic(Texture2D Bild, Rect Pos)
    {
        GUI.DrawTexture(Pos, Bild);
    }
    /// <summary>
    /// Returns true only when the header is clicked, or the arrow unless staendigAuf is set;
    /// returning early skips drawing the rows for that pass. A row click closes the list by setting
    /// m_offen directly, and the method then returns false.
    /// </summary>
    bool PaintButtonAuf(Rect Groesse, string Text)
    {
        Rect Quad = m_Pos;
        Color Farbe = new Color(0.1f, 0.1f, 0.1f, 1.0f);
        int iMin = 0;
        int iMax = 0;

        Rect BackGr = Groesse;
        Groesse = BackGr;
        Groesse.yMax += 12 + (m_ScrollAnzeigeElemente * Feldgr);
        
        float ScrollWert;
        ScrollWert = 0.0f;
        if (HF.MausRect(Groesse))
        {
            ScrollWert = Input.GetAxis("Mouse ScrollWheel");
        }

        Groesse = BackGr;

        Farbe.r = 0.2f;
        Farbe.g = 0.2f;
        Farbe.b = 0.2f;
        Farbe.a = 1.0f;

        GUI.skin.button.normal.background = guiToken.m_Background1;
        GUI.skin.button.normal.textColor = Farbe;

        Farbe.r = 0.5f;
        Farbe.g = 0.8f;
        Farbe.b = 0.5f;
        Farbe.a = 1.0f;

        GUI.skin.button.hover.background = guiToken.m_Background1;
        GUI.skin.button.hover.textColor = Farbe;


        Farbe.r = 0.8f;
        Farbe.g = 0.2f;
        Farbe.b = 0.2f;
        Farbe.a = 1.0f;
        GUI.skin.button.active.background = guiToken.m_Background1;
        GUI.skin.button.active.textColor = Farbe;
        Groesse.xMax -= 30;

        if (GUI.Button(Groesse, Text))
        {
            return true;
        }


        Groesse.xMax -= 10;
        Groesse.xMin = Groesse.xMax - 35;
        Groesse.yMin += 10;
        Groesse.yMax -= 10;
        GUI.skin.button.normal.background = guiToken.m_Pfeil3;
        GUI.skin.button.hover.background = guiToken.m_Pfeil4;
        GUI.skin.button.active.background = guiToken.m_Pfeil4;
        // With staendigAuf the arrow is not drawn at all, so the open list can only be closed
        // through the header button.
        if (!(staendigAuf) && GUI.Button(Groesse, ""))
        {
            return true;
        }

        // Backgr
        Groesse = BackGr;
        // The row area starts at the bottom of the header and is 30 pixels narrower. This leaves a
        // strip on its right where ScrollElement, which places its bar at the area's right edge,
        // draws the scrollbar.
        Groesse.xMax -= 30;
        Groesse.yMin = Groesse.yMax;

        Rect Backgroung2 = BackGr;
        // The scroll position is kept in this class: m_Scrollposition is copied into the
        // scrollbar, and the value it returns is stored for the next pass and used to choose the
        // first row drawn below.
        if (m_Scrollan)
        {
            

            m_Scroll.m_Groesse = Groesse;
            m_Scroll.m_ScrollAnzeigeElemente = m_ScrollAnzeigeElemente;
            m_Scroll.m_Typ = 0;
            m_Scroll.m_Scrollposition = m_Scrollposition;
            m_Scroll.m_Anzahl = m_Elementtext.Count;
            // The mouse-wheel area covers the header plus the full visible list height, so wheel
            // input over the header also scrolls.
            Backgroung2.yMax += 12 + ( m_ScrollAnzeigeElemente * Feldgr);
            m_Scroll.m_XAbstand = 0;
            m_Scroll.m_YAbstandunten = 6;
            m_Scroll.m_YAbstandOben = 5;
            m_Scroll.m_MausradPos = Backgroung2;
            m_Scroll.m_Klicktime = m_Klicktime;
            m_Scroll.KlickIntervall = KlickIntervall;
            m_Scroll.ZeilenHoehe = Feldgr;
            m_Scrollposition = m_Scroll.Paint();
        }
        else
        {
            // Without scrolling the box grows to hold every row.
            Groesse.yMax = Groesse.yMin + 12 + (m_Elementtext.Count*Feldgr);

        }

        GUI.skin.box.normal.background = guiToken.m_Box;
        GUI.skin.box.hover.background = guiToken.m_Box;
        GUI.skin.box.active.background = guiToken.m_Box;
        GUI.skin.box.focused.background = guiToken.m_Box;
        GUI.skin.box.onNormal.background = guiToken.m_Box;
        GUI.skin.box.onHover.background = guiToken.m_Box;

        GUI.Box(Groesse, "");
        // Rows start 6 pixels below the top of the box, and each is Feldgr high.
        Groesse.yMin += 6;
        Groesse.yMax = Groesse.yMin + Feldgr;
        
        Farbe = new Color(0.1f, 0.1f, 0.1f, 1.0f);

        GUI.skin.button.normal.textColor = Farbe;
        GUI.skin.button.normal.background = guiToken.m_Button_bg;

        Farbe.r = 0.5f;
        Farbe.g = 0.66f;
        Farbe.b = 0.32f;
        Farbe.a = 1.0f;

        GUI.skin.button.hover.textColor = Farbe;
        GUI.skin.button.hover.background = guiToken.m_Button_bg_h;

        Farbe.r = 0.5f;
        Farbe.g = 0.66f;
        Farbe.b = 0.32f;
        Farbe.a = 1.0f;
        GUI.skin.button.active.textColor = Farbe;
        GUI.skin.button.active.background = guiToken.m_Button_bg;
        // With scrolling, only m_ScrollAnzeigeElemente rows starting at m_Scrollposition are
        // drawn. Rows past the end of the lists are not drawn.
        if (m_Scrollan)
        {
            iMin = m_Scrollposition;
            iMax = Math.Min(iMin + m_ScrollAnzeigeElemente, m_Elementtext.Count);
        }
        else
        {
            iMin = 0;
            iMax = m_Elementtext.Count;
        }
        for (int i = iMin; i < iMax; i++)
        {
            // The count check keeps a shorter mark list from throwing. A marked row gets grey
            // text, and the colour is reset to the dark default after each row so the mark does
            // not carry over to the next one.
            if (m_Elementmarkiert.Count > i && m_Elementmarkiert[i] == true)
            {
                Farbe.r = 0.6f;
                Farbe.g = 0.6f;
                Farbe.b = 0.6f;
                Farbe.a = 1.0f;

                GUI.skin.button.normal.textColor = Farbe;
            }
            // A row click selects that row, closes the list and raises m_Update; only Nullstellen
            // clears m_Update again.
            if (GUI.Button(Groesse, m_Elementtext[i]))
            {
                m_selektiert = i;
                m_offen = false;
                m_Update = true;
            }
            // Uses the same picture placement as the closed form, computed from the row rectangle
            // but with the horizontal start taken from m_Pos: a 33-pixel row yields a picture
            // about 19.8 pixels square.
            Rect PicPos = Groesse;
            PicPos.yMin += 20 * PicPos.height / 100;
            PicPos.yMax -= 20 * PicPos.height / 100;
            PicPos.xMin = m_Pos.xMin + m_Pos.height / 2;
            PicPos.xMax = PicPos.xMin + PicPos.height;
            DrawPic(m_Bild[i], PicPos);

            Groesse.yMin += Feldgr;
            Groesse.yMax = Groesse.yMin + Feldgr;

            Farbe = new Color(0.1f, 0.1f, 0.1f, 1.0f);

            GUI.skin.button.normal.textColor = Farbe;
        }

        // Markiertes anzeigen
        Rect PictMarkiert = m_Pos;
        PictMarkiert.yMin += 20 * PictMarkiert.height / 100;
        PictMarkiert.yMax -= 20 * PictMarkiert.height / 100;
        PictMarkiert.xMin = m_Pos.xMin + m_Pos.height / 2;
        PictMarkiert.xMax = PictMarkiert.xMin + PictMarkiert.height;
        DrawPic(m_Bild[m_selektiert], PictMarkiert);

        return false;
     }

	/// <summary>
	/// Empties all three lists and restores the scroll settings. m_selektiert and m_Scrollposition
	/// keep their values, and Paint clamps m_selektiert on its next call.
	/// </summary>
	public void Nullstellen()
	{
		m_Elementtext.Clear();
        m_Elementmarkiert.Clear();
		m_Bild.Clear();
        m_Scrollan = false;
        m_ScrollAnzeigeElemente = 6;
        m_Update = false;
	} 


	
}
