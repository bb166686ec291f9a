/*
 * Draws a lineup info box with a name row on top and, below it, a portrait on the left, a crest on
 * the right and an info label between them. Setting m_Pos works out every sub-rectangle again.
 * PaintInfobox draws the pieces and reports a right-click inside the box.
 */
using UnityEngine;

public class ZeitungsAufstellungsInfobox
{
  public Texture2D m_Bild;
  private Label m_namensLabel;
  private Label m_infoLabel;
  public Texture2D m_Portrait;
  public Texture2D m_Wappen;
  public Spieler m_Spieler;

  public bool realesBild = true;

  private Rect position;

  public Rect BildPos;
  public Rect WappenPos;

  public bool visible = true;

  public Rect m_Pos
  {
    // Only a full assignment of m_Pos runs RecalcPositions and moves the sub-rectangles.
    get => position;
    set
    {
      position = value;
      this.RecalcPositions();
    }
  }

  public ZeitungsAufstellungsInfobox()
  {
    this.visible = true;
    this.m_Bild = GUI_Token.instance.m_SpielerInfokarte_Transparent;
    this.m_namensLabel = new Label();
    this.m_namensLabel.m_Alligment = TextAnchor.MiddleCenter;
    this.m_namensLabel.m_Farbe = Enums.Farbe.schwarz;
    this.m_namensLabel.m_Fontgr = 14;

    this.m_infoLabel = new Label();
    this.m_infoLabel.m_Alligment = TextAnchor.UpperCenter;
    this.m_infoLabel.m_Farbe = Enums.Farbe.schwarz;
    this.m_infoLabel.m_Fontgr = 14;
  }

  private void RecalcPositions()
  {
    BildPos = m_Pos;
    // Example: a 200 by 100 box gives a 30-high name row, a 70 by 70 portrait at the left and
    // crest at the right starting at y+30, and a 60-wide info area between them.
    int heightBild = (int)(this.m_Pos.height * 0.7);
    float heightLabel = (int)(this.m_Pos.height * 0.3);

    // 30% nameLabel
    Rect namePos = this.m_Pos;
    namePos.yMax = namePos.y + heightLabel;
    this.m_namensLabel.m_noclipp = true;
    this.m_namensLabel.m_Pos = namePos;


    // x% Bild / y% Wappen
    this.BildPos.x = this.m_Pos.x;
    this.BildPos.xMax = this.BildPos.x + heightBild;
    this.BildPos.y = this.m_Pos.y + heightLabel;
    this.BildPos.yMax = this.BildPos.y + heightBild;

    float widthWappen = this.BildPos.width;

    this.WappenPos.x = this.m_Pos.xMax - heightBild;
    this.WappenPos.xMax = this.WappenPos.x + heightBild;
    this.WappenPos.y = this.m_Pos.y + heightLabel;
    this.WappenPos.yMax = this.WappenPos.y + heightBild;


    Rect infoPos = namePos;
    infoPos.x = this.BildPos.xMax;
    infoPos.xMax = this.WappenPos.x;

    // The info label starts under the name row and runs to the bottom, the same height as the
    // pictures.
    infoPos.y = namePos.yMax;
    infoPos.yMax = this.m_Pos.yMax;
    this.m_infoLabel.m_Pos = infoPos;
  }

  public bool PaintInfobox()
  {
    if (visible == false) return false;

    GUI.DrawTexture(this.m_Pos, this.m_Bild);
    if ((this.m_Portrait != null))
    {
      GUI.DrawTexture(this.BildPos, this.m_Portrait);
    }

    if ((this.m_Wappen != null))
    {
      GUI.DrawTexture(this.WappenPos, this.m_Wappen);
    }

    this.m_namensLabel.Paint();
    this.m_infoLabel.Paint();

    // Returns true only when the right mouse button is released over the box in this pass.
    if (Input.GetMouseButtonUp(1))
    {
      if (HF.MausRect(this.m_Pos))
      {
        return true;
      }
    }

    return false;
  }


  public void setSpielerName(string newName)
  {
    this.m_namensLabel.m_Text = newName;
  }

  public void setInfoText(string newInfo)
  {
    this.m_infoLabel.m_Text = newInfo;
  }
}
