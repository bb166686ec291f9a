/*
 * Draws a selectable frame as an untitled button. Its textures come from GUI_Token arrays indexed
 * by m_Typ, with separate sets for the selected and unselected states.
 */
using UnityEngine;

public class Rahmen
{

    public Rect m_Pos;
    public int m_Typ;
    public bool m_selektiert;
    GUI_Token gui_Token;

    public Rahmen()
    {
        m_Typ = 0;
        m_selektiert = false;
        gui_Token = GUI_Token.instance;

    }

    /// <summary>
    /// Each click toggles m_selektiert; the method returns true only for the click that selects,
    /// not for the one that clears.
    /// </summary>
    public bool Paint()
    {

        Configuration();

        if (GUI.Button(m_Pos, ""))
        {
            if( !m_selektiert)
            {
                m_selektiert = true;
                return true;
            }
            else
            {
                m_selektiert = false;
                
            }
        }
        return false;
    }

    /// <summary>
    /// Text colours are set only in the selected state, so an unselected frame uses whatever
    /// colours the shared skin already holds.
    /// </summary>
    void Configuration()
    {
        gui_Token = GUI_Token.instance;
        Color Norm = new Color(0, 0, 0, 1);
        if ( ! m_selektiert)
        {

            GUI.skin.button.normal.background = gui_Token.Rahmen[m_Typ];
            GUI.skin.button.hover.background = gui_Token.Rahmen_h[m_Typ];
            GUI.skin.button.active.background = gui_Token.Rahmen_h[m_Typ];
        }
        else
        {
            GUI.skin.button.normal.background = gui_Token.RahmenS[m_Typ];
            GUI.skin.button.normal.textColor = Color.white;
            GUI.skin.button.hover.background = gui_Token.RahmenS_h[m_Typ];
            GUI.skin.button.hover.textColor = Color.white;
            GUI.skin.button.active.background = gui_Token.RahmenS_h[m_Typ];
            GUI.skin.button.active.textColor = Norm;
        }
    }
}
