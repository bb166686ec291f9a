/*
 * Draws a business card button with a portrait, plus a name label and an info label laid out
 * around it. The layout is worked out again from m_Pos on each Paint.
 */
using UnityEngine;

public class Visitenkarte : Bildbutton
{
  public bool visible = true;

  public Label m_namensLabel;
  public Label m_infoLabel;
  public Texture2D m_Portrait;

  public Visitenkarte()
  {
    this.m_Bild = aqp.m_Visitenkarte;
    this.m_namensLabel = new Label();
    this.m_namensLabel.m_Alligment = TextAnchor.UpperLeft;
    this.m_namensLabel.m_Farbe = Enums.Farbe.schwarz;
    this.m_namensLabel.m_Fontgr = 24;
    this.visible = true;
    this.m_infoLabel = new Label();
    this.m_infoLabel.m_Alligment = TextAnchor.UpperLeft;
    this.m_infoLabel.m_Farbe = Enums.Farbe.schwarz;
    this.m_infoLabel.m_Fontgr = 16;
  }

  public bool Paint(int bildModus = 0)
  {
    // When hidden, it returns false without painting the base button.
    if (visible == false) return false;

    bool bla = base.Paint();
    Rect pos = this.m_Pos;
    int heightBild = (int)(this.m_Pos.height * 0.6);
    int distance = (int)(this.m_Pos.height * 0.1);
    // Mode 0 gives a square portrait 60% of the height, inset 10% from the left. Mode 1 keeps the
    // left edge and uses a strip 40% high and 5.7 times as wide. Other modes keep the full width
    // at 60% height.
    switch (bildModus)
    {
      case 0:
        heightBild = (int)(this.m_Pos.height * 0.6);
        pos.x = this.m_Pos.x + distance;
        pos.xMax = pos.x + heightBild;
        break;
      case 1:
        heightBild = (int)(this.m_Pos.height * 0.4);
        pos.xMax = pos.x + (int)(heightBild * 5.7);
        break;
    }
    pos.y = this.m_Pos.y + distance;
    pos.yMax = pos.y + heightBild;


    if ((this.m_Portrait != null))
    {
      GUI.DrawTexture(pos, this.m_Portrait);
    }

    Rect pos2 = pos;
    pos2.y = pos.yMax;
    pos2.xMax = this.m_Pos.xMax - distance;
    // The name label sits under the portrait in the height left after the portrait and two
    // margins; e.g. height 100 in mode 0 puts the portrait at y+10 to y+70 and the name at y+70 to
    // y+90.
    int heightLabel = (int)(this.m_Pos.height - (heightBild + (distance * 2)));
    pos2.yMax = pos2.y + heightLabel;
    this.m_namensLabel.m_Pos = pos2;
    this.m_namensLabel.Paint();


    Rect pos3 = pos;
    pos3.x = pos.xMax + distance;
    int widthLabel = (int)(this.m_Pos.xMax - distance - pos3.x);
    pos3.xMax = pos3.x + widthLabel;
    pos3.yMax = this.m_Pos.yMax;
    this.m_infoLabel.m_Pos = pos3;
    this.m_infoLabel.Paint();


    return bla;
  }
}
