/*
 * Draws up to five name and value rows stacked 40 units apart. Each row uses one rectangle for a
 * left-aligned name and a right-aligned value.
 */
using UnityEngine;

public class WirkungsLabel
{
    public Label[] Wirkungname = new Label[5];
    public Label[] WirkungWert = new Label[5];

    public Rect m_Pos;
    public int m_Anzahl;
    Enums.Farbe schriftFarbe;
    public Enums.Farbe m_schriftFarbe
    {
        get { return schriftFarbe; }
        // Setting the color pushes it into all ten labels at once.
        set { schriftFarbe = value; setFarbe(); }
    }

    /// <summary>
    /// m_Pos is still empty when this runs, so Configuration replaces these positions on each
    /// Paint. The color starts as the enum's first value.
    /// </summary>
    public WirkungsLabel()
    {
        float abstandy = 40.0f;
        m_Anzahl = 0;
        Rect defaultRect = m_Pos;
        for (int i = 0; i < Wirkungname.Length; i++)
        {
            if (Wirkungname[i] == null)
            {
                Wirkungname[i] = new Label();
            }
            Wirkungname[i].m_Pos = defaultRect;
            Wirkungname[i].m_Alligment = TextAnchor.MiddleLeft;
            Wirkungname[i].m_Farbe = m_schriftFarbe;
            Wirkungname[i].m_Fontgr = 18;
            if (WirkungWert[i] == null)
            {
                WirkungWert[i] = new Label();
            }
            WirkungWert[i].m_Pos = defaultRect;
            WirkungWert[i].m_Alligment = TextAnchor.MiddleRight;
            WirkungWert[i].m_Farbe = m_schriftFarbe;
            WirkungWert[i].m_Fontgr = 18;
            defaultRect.yMin += abstandy;
            defaultRect.yMax = defaultRect.yMin + m_Pos.height;
        }
    }

    void setFarbe()
    {
        for (int i = 0; i < 5; i++)
        {
            Wirkungname[i].m_Farbe = m_schriftFarbe;
            WirkungWert[i].m_Farbe = m_schriftFarbe;
        }
    }

    /// <summary>
    /// m_Anzahl chooses how many rows are drawn and must stay between 0 and 5.
    /// </summary>
    virtual public void Paint()
    {
        Configuration();
        for (int i = 0; i < m_Anzahl; i++)
        {
            Wirkungname[i].Paint();
            WirkungWert[i].Paint();
        }
    }
    /// <summary>
    /// Row positions follow m_Pos at each paint: with y 100 and height 30, row 0 spans 100 to 130
    /// and row 1 spans 140 to 170.
    /// </summary>
    void Configuration()
    {
        float abstandy = 40.0f;
        Rect defaultRect = m_Pos;
        for (int i = 0; i < 5; i++)
        {
            Wirkungname[i].m_Pos = defaultRect;
            WirkungWert[i].m_Pos = defaultRect;
            defaultRect.yMin += abstandy;
            defaultRect.yMax = defaultRect.yMin + m_Pos.height;
        }


    }


}
