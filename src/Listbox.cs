/*
 * Implements a drop-down list in immediate-mode GUI that is painted every frame. FillText adds an
 * item and keeps the text and mark lists the same length, and MarkiereElement greys out one item's
 * text. Paint draws either the closed header (PaintButtonZu) or the header plus the item list
 * (PaintButtonAuf), toggles m_offen when the header or arrow is clicked, and returns the selected
 * index. Picking an item stores it in m_selektiert, closes the list and sets m_Update for the
 * caller. Each draw writes into the shared GUI.skin button, box and scrollbar styles, so controls
 * painted afterwards inherit those backgrounds and colors.
 */
using System.Collections.Generic;
using UnityEngine;

public class Listbox
{
    public int m_selektiert;
    public Rect m_Pos;
    private Texture2D m_Background1;
    private Texture2D m_Pfeil1;
    private Texture2D m_Pfeil2;
    private Texture2D m_Pfeil3;
    private Texture2D m_Pfeil4;
    private Texture2D m_Box;
    private Texture2D m_Button_bg;
    private Texture2D m_Button_bg_h;

    private Texture2D m_Scrollbar_Mitte;
    private Texture2D m_Scrollbar_Pfeiloben;
    private Texture2D m_Scrollbar_Pfeilunten;
    private Texture2D m_Scrollbar_Mitte_h;
    private Texture2D m_Scrollbar_Pfeiloben_h;
    private Texture2D m_Scrollbar_Pfeilunten_h;
    private Texture2D m_Scrollbar_bg;

    
    /// <summary>
    /// When true, only m_ScrollAnzeigeElemente rows are shown, starting at m_Scrollposition, with a
    /// scrollbar and step buttons beside them.
    /// </summary>
    public bool m_Scrollan;
    private int m_Scrollposition;
    public bool m_offen;
    /// <summary>
    /// Set true when an item is clicked. Within this class only Nullstellen clears it, so the
    /// caller resets it after reacting.
    /// </summary>
    public bool m_Update;
    public bool mit_Ueberschrift;
    public Label Ueberschrift;
    /// <summary>
    /// Keeps the list open every frame and hides the arrow that would close it.
    /// </summary>
    public bool staendigAuf;
    private GUI_Token guiToken;
    public List<string> m_Elementtext = new List<string>();
    public List<bool> m_Elementmarkiert = new List<bool>();
    public int m_ScrollAnzeigeElemente = 6;
    /// <summary>
    /// A step button acts only once real time passes m_Klicktime, and each step pushes that time
    /// KlickIntervall seconds ahead. Holding a button therefore scrolls about ten rows per second
    /// with the defaults.
    /// </summary>
    public float m_Klicktime = 0.1f;
    public float KlickIntervall = 0.1f;
    /// <summary>
    /// Row height in pixels. Without scrolling the open list is 12 plus the item count times 33
    /// tall.
    /// </summary>
    int Feldgr = 33;
    public FontStyle m_FontStyle;
    public int m_Fontgr = 20;

    public Listbox()
    {
        m_Klicktime = 0.1f;       
        KlickIntervall = 0.1f;
        m_offen = false;
        m_Update = false;
        m_Scrollposition = 0;
        m_selektiert = 0;
       
        m_Pos = new Rect(100f, 100f, 240f, 50f);
        guiToken = GUI_Token.instance;
        mit_Ueberschrift = false;
        Ueberschrift = new Label();
        staendigAuf = false;
    }

    public void FillText(string Text)
    {
        m_Elementtext.Add(Text);
        m_Elementmarkiert.Add(false);
    }

    /// <summary>
    /// Marks only index welches and clears every other mark; an out-of-range index clears all of
    /// them.
    /// </summary>
    public void MarkiereElement(int welches)
    {
        for(int i=0; i< m_Elementmarkiert.Count; i++)
        {
            if(i == welches)
            {
                m_Elementmarkiert[i] = true;
            }
            else
            {
                m_Elementmarkiert[i] = false;
            }
        }
    }

    public int Paint()
    {
       
      
       // With an empty list nothing is drawn and 0 is returned. A selection outside the list falls
       // back to the first item.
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

       if (staendigAuf)
       {
           m_offen = true;
       }
        if (m_offen == true)
        {
            if (PaintButtonAuf(m_Pos, m_Elementtext[m_selektiert]))
            {
               
                m_offen = false;
            }
        }
        else
        {
            if (PaintButtonZu(m_Pos, m_Elementtext[m_selektiert]))
            {
              
                m_offen = true;
            }
        }

        if (mit_Ueberschrift)
        {
            // Places the heading directly above the header, two thirds as tall: for m_Pos at y 100
            // with height 50 it spans y 66.7 to 100.
            Ueberschrift.m_Pos = m_Pos;
            Ueberschrift.m_Pos.yMax -= m_Pos.height;
            Ueberschrift.m_Pos.yMin = Ueberschrift.m_Pos.yMax - (m_Pos.height / 1.5F);
            Ueberschrift.Paint();
        }
        return m_selektiert;
    }

    /// <summary>
    /// Returns true when either the text button or the arrow is clicked. If the text button is
    /// clicked, the arrow is not drawn that frame.
    /// </summary>
    bool PaintButtonZu(Rect Groesse, string Text)
    {
        GUI.skin.button.fontSize = m_Fontgr;
        Color mycolor;
        mycolor.r = 0.2F;
        mycolor.g = 0.2F;
        mycolor.b = 0.2F;
        mycolor.a = 1F;
        GUI.skin.button.normal.background = guiToken.m_Background1;
        GUI.skin.button.normal.textColor = mycolor;

        mycolor.r = 0.5F;
        mycolor.g = 0.8F;
        mycolor.b = 0.5F;
        mycolor.a = 1F;
        GUI.skin.button.hover.background = guiToken.m_Background1;
        GUI.skin.button.hover.textColor = mycolor;
        
        mycolor.r = 0.8F;
        mycolor.g = 0.2F;
        mycolor.b = 0.2F;
        mycolor.a = 1F;
        GUI.skin.button.active.background = guiToken.m_Background1;
        GUI.skin.button.active.textColor = mycolor;

        // The text button loses 30 px on the right. The arrow then ends 10 px further left and is
        // 35 px wide, so with the default rect (x 100, width 240) the text spans 100–310, the
        // arrow 265–300, inset 10 px top and bottom.
        Groesse.xMax -= 30;
        if (GUI.Button(Groesse, Text) == true)
        {
            return true;
        }

        Groesse.xMax = Groesse.xMax - 10;
        Groesse.xMin = Groesse.xMax - 35;
        Groesse.yMin += 10;
        Groesse.yMax -= 10;

        GUI.skin.button.normal.background = guiToken.m_Pfeil1;
        GUI.skin.button.hover.background = guiToken.m_Pfeil2;
        GUI.skin.button.active.background = guiToken.m_Pfeil3;
        if (GUI.Button(Groesse, "") == true)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Draws the header and the open item list below it. Returns true only when the header or arrow
    /// is clicked; a click on an item closes the list itself and returns false.
    /// </summary>
    bool PaintButtonAuf(Rect Groesse, string Text)
    {
        Color MyTextColor = new Color(0.1F, 0.1F, 0.1F, 1F);
        int ElementAnfang = 0;
        int ElementEnde = 0;
        Rect maingruppe = Groesse;

        Color mycolor;
        mycolor.r = 0.2F;
        mycolor.g = 0.2F;
        mycolor.b = 0.2F;
        mycolor.a = 1F;
        GUI.skin.button.normal.background = guiToken.m_Background1;
        GUI.skin.button.normal.textColor = mycolor;

        mycolor.r = 0.5F;
        mycolor.g = 0.8F;
        mycolor.b = 0.5F;
        mycolor.a = 1F;
        GUI.skin.button.hover.background = guiToken.m_Background1;
        GUI.skin.button.hover.textColor = mycolor;

        mycolor.r = 0.8F;
        mycolor.g = 0.2F;
        mycolor.b = 0.2F;
        mycolor.a = 1F;
        GUI.skin.button.active.background = guiToken.m_Background1;
        GUI.skin.button.active.textColor = mycolor;

        Groesse.xMax -= 30;
        if (GUI.Button(Groesse, Text) == true)
        {
            return true;
        }

        Groesse.xMax = Groesse.xMax - 10;
        Groesse.xMin = Groesse.xMax - 35;
        Groesse.yMin += 10;
        Groesse.yMax -= 10;

        GUI.skin.button.normal.background = guiToken.m_Pfeil3;
        GUI.skin.button.hover.background = guiToken.m_Pfeil4;
        GUI.skin.button.active.background = guiToken.m_Pfeil4;
        // With staendigAuf the arrow is skipped, but a click on the header still returns true, and
        // Paint reopens the list on its next call.
        if (!staendigAuf)
        {
            if (GUI.Button(Groesse, "") == true)
            {
                return true;
            }
        }

        Groesse = maingruppe;

        Groesse.xMax -= 30;
        // The list box starts at the header's bottom edge and uses its reduced width.
        Groesse.yMin = Groesse.yMax;
        if (m_Scrollan == true)
        {
            int tmp = 20;
            // The box fits the visible rows: with 6 rows it is 12 + 6 × 33 = 210 px tall.
            Groesse.yMax = Groesse.yMin + 12 + (m_ScrollAnzeigeElemente * Feldgr);
            Rect Scrollregion = Groesse;
            Scrollregion.xMin = Groesse.xMax;
            Scrollregion.xMax = Scrollregion.xMin + tmp;
            // The scrollbar sits right of the box, 20 px wide, and is shortened at the bottom to
            // leave room for the two 20 px step buttons stacked under it.
            Scrollregion.yMin += 6;
            Scrollregion.yMax -= 45;

            GUI.skin.verticalScrollbar.fixedWidth = tmp;
            GUI.skin.verticalScrollbar.normal.background = guiToken.m_Scrollbar_bg[0];
            // The thumb covers the visible row count within a range of 0 to the item count, and
            // the float result is truncated to a whole row. The thumb styles set after this call
            // apply to later draws, not to this one.
            m_Scrollposition = (int)GUI.VerticalScrollbar(Scrollregion, m_Scrollposition, m_ScrollAnzeigeElemente, 0, m_Elementtext.Count);
            GUI.skin.verticalScrollbarThumb.fixedWidth = tmp;
            GUI.skin.verticalScrollbarThumb.normal.background = guiToken.m_Scrollbar_Mitte[0];
            GUI.skin.verticalScrollbarUpButton.normal.background = guiToken.m_Scrollbar_Mitte[0];
            GUI.skin.verticalScrollbarThumb.hover.background = guiToken.m_Scrollbar_Mitte_h[0];
            GUI.skin.verticalScrollbarThumb.active.background = guiToken.m_Scrollbar_Mitte_h[0];
            
            Scrollregion.yMin = Scrollregion.yMax;
            Scrollregion.yMax = Scrollregion.yMin + 20;

            GUI.skin.button.normal.background = guiToken.m_Scrollbar_Pfeiloben[0];
            GUI.skin.button.hover.background = guiToken.m_Scrollbar_Pfeiloben_h[0];
            GUI.skin.button.active.background = guiToken.m_Scrollbar_Pfeiloben_h[0];
            if (GUI.RepeatButton(Scrollregion, "") == true)
            {
                if (Time.realtimeSinceStartup > m_Klicktime)
                {
                    m_Klicktime = Time.realtimeSinceStartup + KlickIntervall;
                    if(m_Scrollposition >0)
                    {
                        m_Scrollposition--;
                    }
                    
                }
            }

            Scrollregion.yMin = Scrollregion.yMax;
            Scrollregion.yMax = Scrollregion.yMin + 20;

            GUI.skin.button.normal.background = guiToken.m_Scrollbar_Pfeilunten[0];
            GUI.skin.button.hover.background = guiToken.m_Scrollbar_Pfeilunten_h[0];
            GUI.skin.button.active.background = guiToken.m_Scrollbar_Pfeilunten_h[0];
            if (GUI.RepeatButton(Scrollregion, "") == true)
            {
                if (Time.realtimeSinceStartup > m_Klicktime)
                {
                    m_Klicktime = Time.realtimeSinceStartup + KlickIntervall;
                    // Stops at the last full page: with 10 items and 6 visible the position goes
                    // no higher than 4.
                    if (m_Scrollposition < m_Elementtext.Count - m_ScrollAnzeigeElemente)
                    {
                        m_Scrollposition++;
                    }
                }
            }

        }
        else
        {
            Groesse.yMax = Groesse.yMin + 12 + (m_Elementtext.Count * Feldgr);
        }
        GUI.skin.box.normal.background = guiToken.m_Box;
        GUI.skin.box.hover.background = guiToken.m_Box;
        GUI.skin.box.active.background = guiToken.m_Box;
        GUI.skin.box.focused.background = guiToken.m_Box;
        GUI.skin.box.onNormal.background = guiToken.m_Box;
        GUI.skin.box.onHover.background = guiToken.m_Box;

        GUI.Box(Groesse, "");

        Groesse.yMin += 6;
        Groesse.yMax = Groesse.yMin + Feldgr;

        mycolor = MyTextColor;
        GUI.skin.button.normal.textColor = mycolor;
        GUI.skin.button.normal.background = guiToken.m_Button_bg;
        mycolor.r = 0.5F;
        mycolor.g = 0.66F;
        mycolor.b = 0.32F;
        mycolor.a = 1F;
        GUI.skin.button.hover.textColor = mycolor;
        GUI.skin.button.hover.background = guiToken.m_Button_bg_h;
        mycolor.r = 0.5F;
        mycolor.g = 0.66F;
        mycolor.b = 0.32F;
        mycolor.a = 1F;
        GUI.skin.button.active.textColor = mycolor;
        GUI.skin.button.active.background = guiToken.m_Button_bg;


        if (m_Scrollan == true)
        {
            // With scrolling, rows are indexed from m_Scrollposition for m_ScrollAnzeigeElemente
            // rows without a count check, so scrolling needs at least that many items.
            ElementAnfang = m_Scrollposition;
            ElementEnde = ElementAnfang + m_ScrollAnzeigeElemente;         
        }
        else
        {
            ElementAnfang = 0;
            ElementEnde = m_Elementtext.Count;
        }

        for (int m = ElementAnfang; m < ElementEnde; m++)
        {
            // The count check allows a mark list shorter than the text list. A marked row gets
            // grey text, which is reset after each row.
            if(m_Elementmarkiert.Count> m)
            {
                if (m_Elementmarkiert[m])
                {
                    mycolor.r = 0.6F;
                    mycolor.g = 0.6F;
                    mycolor.b = 0.6F;
                    mycolor.a = 1F;
                    GUI.skin.button.normal.textColor = mycolor;
                }
            }

            if (GUI.Button(Groesse, m_Elementtext[m]) == true)
            {              
                m_selektiert = m;
                m_offen = false;
                m_Update = true;
            }
            Groesse.yMin += Feldgr;
            Groesse.yMax = Groesse.yMin + Feldgr;

            mycolor = MyTextColor;
            GUI.skin.button.normal.textColor = mycolor;
        }

        return false;
    }

    /// <summary>
    /// Empties both lists and resets scrolling and m_Update. m_selektiert and m_Scrollposition keep
    /// their values, and Paint clamps the selection on its next call.
    /// </summary>
    public void Nullstellen()
    {
        m_Elementtext.Clear();
        m_Elementmarkiert.Clear();
        m_Scrollan = false;
        m_ScrollAnzeigeElemente = 6;
        m_Update = false;
    }
}
