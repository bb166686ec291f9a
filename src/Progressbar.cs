/*
 * Draws a horizontal bar from three textures, with m_Stand as the filled percentage; nothing is
 * drawn while m_Stand is 0 or below.
 */
using UnityEngine;

public class Progressbar
{

    public int m_Stand;
    public int m_Typ;

    public Rect m_Pos;
    private GUI_Token guiToken;
    public bool m_aufsteigend;
    public float currentValue;
    public float targetValue;
     public Progressbar()
    {
        m_Typ = 0;
        m_Stand = 0;
        m_aufsteigend = true;
        guiToken = GUI_Token.instance;
    }

    void calculateProzent()
    {
        float proz = 100f - (((float)currentValue / (float)targetValue) * 100f);
        m_Stand = (int)proz;

    }

    public void Paint()
    {
        int stand = m_Stand;

        if (stand > 0)
        {
            GUI.DrawTexture(m_Pos, guiToken.ProgressBar);
            // The background covers everything to the right of the filled part: with a width of
            // 200 and m_Stand 30, 60 pixels stay filled and 140 are covered.
            GUI.DrawTexture(new Rect(m_Pos.xMin + m_Stand * m_Pos.width / 100, m_Pos.yMin, (100 - m_Stand) * m_Pos.width / 100, m_Pos.height), guiToken.ProgressBar_BG);
            GUI.DrawTexture(m_Pos, guiToken.ProgressBar_Rand);
        }
    }
}
