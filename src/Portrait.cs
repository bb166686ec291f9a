/*
 * Draws the portrait texture at index m_ArrayPos of the shared portrait array into m_Pos. The
 * default index -1 draws nothing.
 */
using UnityEngine;

public class Portrait
{
    public Rect m_Pos;
    public int m_Typ;		// 0 modern
    public int m_ArrayPos=-1;

    GUI_Token gui_Token;
    public Portrait()
    {
        m_Typ = 0;
        gui_Token = GUI_Token.instance;
    }
    public bool Paint()
    {
        Configuration();
        if (m_ArrayPos >= 0)
            GUI.DrawTexture(m_Pos, gui_Token.Potraits[m_ArrayPos]);
        return false;
    }
    void Configuration()
    {
    }
}
