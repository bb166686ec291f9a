/*
 * Draws one axis-aligned line from the top-left corner of m_Pos, using m_Linie for vertical lines
 * and m_Linie_h for horizontal ones.
 */
using UnityEngine;

public class Line
{
    public Rect m_Pos;
    public int m_Dicke;
    public bool m_horizontal;
    GUI_Token gui_Token;
    public Line()
    {
        m_Dicke = 2;
        m_horizontal = false;
        gui_Token = GUI_Token.instance;
    }

    public void Paint()
    {
        Configuration();
        if (m_horizontal == false)
        {
            // Only the length of m_Pos along the line is used; the line is m_Dicke pixels thick (2
            // by default).
            GUI.DrawTexture(new Rect(m_Pos.xMin, m_Pos.yMin, m_Dicke, m_Pos.height) ,gui_Token.m_Linie);
        }
        if(m_horizontal == true)
        {
            GUI.DrawTexture(new Rect(m_Pos.xMin, m_Pos.yMin, m_Pos.width, m_Dicke), gui_Token.m_Linie_h);
        }

    }

    void Configuration()
    {
       

    }
}
