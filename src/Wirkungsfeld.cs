/*
 * Draws an effect field for one Tendenz value: a texture chosen by Welche with a text label beside
 * it, greyed when istAusgegraut is set. m_Typ 1 draws one large button texture with the label over
 * its right four fifths. Other values draw a frame texture plus a small icon square before the
 * label.
 */
using UnityEngine;

public class Wirkungsfeld
{
  public Enums.Tendenz Welche;
  public Rect m_Pos;
  public Label TLabel;
  public int m_Typ; // 0 = kleines Feld für Freelancer, 1= großes Feld für Mitarbeiter
  public bool visible = true;
  public bool istAusgegraut;

  public Wirkungsfeld()
  {
    m_Typ = 0;
    TLabel = new Label();
    TLabel.m_BGImage = null;
    TLabel.m_gestrecht = false;
    // m_Pos is still its default here, so Paint sets the label position again each time.
    TLabel.m_Pos = m_Pos;
    TLabel.m_Text = "";
    TLabel.m_Alligment = TextAnchor.MiddleLeft;
    TLabel.m_Fontgr = 18;
    TLabel.m_Farbe = Enums.Farbe.schwarz;
  }

  public void Paint()
  {
    int rand = 6;
    Rect posi = this.m_Pos;
    if (visible)
    {
      if (m_Typ == 1)
      {
        if (istAusgegraut == false)
        {
          TLabel.m_Farbe = Enums.Farbe.schwarz;
          GUI.DrawTexture(posi, GUI_Token.instance.m_ButtonTendenz[(int)Welche]);
        }
        else
        {
          TLabel.m_Farbe = Enums.Farbe.zwischengrau;
          GUI.DrawTexture(posi, GUI_Token.instance.m_ButtonTendenzGrau[(int)Welche]);
        }

        // The label starts a fifth of the width in; e.g. a 250-wide field puts it from 50 to 250
        // relative to the left edge.
        posi.xMin += m_Pos.width / 5;
        posi.xMax = m_Pos.xMax;
        TLabel.m_Pos = posi;
        TLabel.Paint();
      }
      else
      {
        if (istAusgegraut == false)
        {
          TLabel.m_Farbe = Enums.Farbe.schwarz;
          GUI.DrawTexture(posi, GUI_Token.instance.m_FeinTendenz[7]);
        }
        else
        {
          TLabel.m_Farbe = Enums.Farbe.zwischengrau;
          GUI.DrawTexture(posi, GUI_Token.instance.m_FeinTendenzGrau[7]);
        }

        Rect sPos = m_Pos;
        posi.xMin = sPos.xMin + sPos.height;

        sPos.xMin = sPos.xMin + 5;

        posi = sPos;
        // The icon is a square of the field's height, 5 pixels in from the left and shrunk by rand
        // at top and bottom. The rand is then added back so the label spans the full height to the
        // right of the icon.
        posi.xMax = sPos.xMin + sPos.height;
        posi.yMin = posi.yMin + rand;
        posi.yMax = posi.yMax - rand;

        if (istAusgegraut == false)
        {
          GUI.DrawTexture(posi, GUI_Token.instance.m_FeinTendenz[(int)Welche]);
        }
        else
        {
          GUI.DrawTexture(posi, GUI_Token.instance.m_FeinTendenzGrau[(int)Welche]);
        }

        posi.yMin = posi.yMin - rand;
        posi.yMax = posi.yMax + rand;

        posi.xMin = posi.xMax;
        posi.xMax = m_Pos.xMax;
        TLabel.m_Pos = posi;
        TLabel.Paint();
      }
    }
  }
}
