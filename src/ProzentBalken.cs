/*
 * Draws a percentage bar whose fill colour depends on the value, plus optional value and heading
 * labels that share one font colour.
 */
using UnityEngine;
using UnityEngine.Networking;
using System;




[System.Serializable]
/// <summary>
/// Der prozentbalken kann einfach verwendet werden wie ein Label. Hauptsächlich aber wird er dazu verwendet den Fortschritt von Erfolgen darzustellen.
/// </summary>
public class Prozentbalken
{
    public UnityEngine.Rect m_Pos;
    public bool mitUeberschrift = false;
    public bool mitWertAnzeige = true;

    public Label werteLabel;
    public Label ueberschriftLabel;

    private Enums.Farbe schriftfarbe;
    /// <summary>
    /// Setting this pushes the colour into both labels at once; the constructor only copies the
    /// default field value.
    /// </summary>
    public Enums.Farbe m_Schriftfarbe
    {
        get { return schriftfarbe; }
        set
        {
            schriftfarbe = value;
            if (werteLabel != null)
            {
                werteLabel.m_Farbe = schriftfarbe;
            }
            if (ueberschriftLabel != null)
            {
                ueberschriftLabel.m_Farbe = schriftfarbe;
            }
        }
    }

    private int prozent;
    public int m_Prozent
    {
        get { return prozent; }
        // Values are clamped to the range 0 to 100, and the value label text is updated at once so
        // it always matches the drawn bar.
        set
        {
            if (value > 100)
            {
                prozent = 100;
            }
            else if (value < 0)
            {
                prozent = 0;
            }
            else
            {
                prozent = value;
            }

            werteLabel.m_Text = prozent.ToString();
        }
    }



    public Prozentbalken()
    {
        werteLabel = new Label();
        werteLabel.m_Farbe = this.schriftfarbe;
        werteLabel.m_Fontgr = 18;
        werteLabel.m_FontStyle = FontStyle.Bold;

        ueberschriftLabel = new Label();
        ueberschriftLabel.m_Farbe = this.schriftfarbe;
        ueberschriftLabel.m_Fontgr = 18;
        ueberschriftLabel.m_FontStyle = FontStyle.Bold;
    }

    /// <summary>
    /// The fill sits inside a margin of 30 percent of the height on every side: for a 200 by 50
    /// rectangle the margin is 15, the fill is 20 high and at most 170 wide, so 40 percent gives 68
    /// pixels.
    /// </summary>
    public void Paint()
    {
        UnityEngine.GUI.DrawTexture(m_Pos, GUI_Token.instance.prozentbalkenHintergrund);
        UnityEngine.Rect balkenRect = m_Pos;  
        int rand = (int)(balkenRect.height * 0.3);

        balkenRect.y = m_Pos.y + rand;
        balkenRect.yMax = balkenRect.y + (m_Pos.height - rand * 2); 

        balkenRect.x = m_Pos.x + rand;
        int maxWidthForBalken = (int)(m_Pos.width -  rand*2);
        maxWidthForBalken = (maxWidthForBalken * prozent) / 100;
        balkenRect.xMax = balkenRect.x + maxWidthForBalken;

        // Texture index 2 is used for the range 67 to 100, index 1 for 34 to 66, and index 0 for
        // anything else, with the ranges tested through MathHilfen.WithinLimits.
        if (MathHilfen.WithinLimits( prozent, 67, 100) || (prozent >= 100))
        {
            UnityEngine.GUI.DrawTexture(balkenRect, GUI_Token.instance.prozentFarbbalken[2]);
        }
        else if (MathHilfen.WithinLimits(prozent, 34, 66))
        {
            UnityEngine.GUI.DrawTexture(balkenRect, GUI_Token.instance.prozentFarbbalken[1]);
        }
        else
        {
            UnityEngine.GUI.DrawTexture(balkenRect, GUI_Token.instance.prozentFarbbalken[0]);
        }
      
        // The labels are painted at their own m_Pos, which this class never sets.
        if (this.mitWertAnzeige)
        {
            this.werteLabel.Paint();
        }

        if (this.mitUeberschrift)
        {
            this.ueberschriftLabel.Paint();
        }
    }
}
