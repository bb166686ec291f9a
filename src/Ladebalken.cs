/*
 * Draws a loading bar as LadeS[0] with one fill texture on top, chosen each frame from
 * LoadClass.Ladestand.
 */
using UnityEngine;

public class Ladebalken
{
    Rect m_Pos;
    public int Stand;
    public GUI_Token guiToken;
      
    public Ladebalken(Rect dPos)
    {
        m_Pos = dPos;
        guiToken = GUI_Token.instance;
        SetLadebalken();
    }

    void SetLadebalken()
    {

    }

    public void Paint()
    {
        Stand = LoadClass.Ladestand;
        // Integer division happens before rounding: Stand 45 gives 46/10 = 4, which draws
        // LadeS[5].
        int tmp2 = Mathf.RoundToInt( (1+Stand)/10);

        if(tmp2 > 10)
        {
            tmp2 = 10;
        }
        
        GUI.DrawTexture(m_Pos, guiToken.LadeS[0]);
        GUI.DrawTexture(m_Pos, guiToken.LadeS[1 + (tmp2)]);
    }
}
