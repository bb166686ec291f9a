/*
 * Draws a club information card as an image button. It shows a crest at the top, then eleven rows
 * that pair a localized heading on the left with a value from m_VereinsText on the right, and
 * optionally three negotiation rows from m_VerhandlungsText. The constructor creates and styles
 * every label. SetBoxPos must run once m_Pos is set, to lay out the crest and rows. Paint fills in
 * the texts and draws, returning the base button's result.
 */
using UnityEngine;

public class VereinsInfoLabel : Bildbutton
{
  private Box vereinsInfoHintergrund;
  private GUI_Token guiToken;
  private Rect wappenRect;
  public Texture2D m_Wappen;

  /// <summary>
  /// The heading and value labels at the same index share one rectangle and differ only in
  /// alignment, left versus right.
  /// </summary>
  private Label[] ueberschriftLabel = new Label[11];
  private Label[] textLabel = new Label[11];

  private Label[] ueberschriftVerhandlungLabel = new Label[3];
  private Label[] textVerhandlungLabel = new Label[3];

  public string[] m_VereinsText = new string[11];
  public string[] m_VerhandlungsText = new string[3];

  public VereinsInfoLabel()
  {
    if (guiToken == null)
    {
      guiToken = GUI_Token.instance;
    }

    m_Bild = guiToken.vereinsBox;
    m_Bild_h = guiToken.vereinsBox_h;


    // Normale Vereinsinfos
    for (int i = 0; i < 11; i++)
    {
      this.ueberschriftLabel[i] = new Label();
      this.ueberschriftLabel[i].m_Alligment = TextAnchor.MiddleLeft;
      this.ueberschriftLabel[i].m_Farbe = Enums.Farbe.schwarz;
      this.ueberschriftLabel[i].m_Fontgr = 20;
      this.textLabel[i] = new Label();
      this.textLabel[i].m_Alligment = TextAnchor.MiddleRight;
      this.textLabel[i].m_Farbe = Enums.Farbe.schwarz;
      this.textLabel[i].m_Fontgr = 20;
    }

    // Verhandlungsinfos
    for (int i = 0; i < 3; i++)
    {
      this.ueberschriftVerhandlungLabel[i] = new Label();
      this.ueberschriftVerhandlungLabel[i].m_Alligment = TextAnchor.MiddleLeft;
      this.ueberschriftVerhandlungLabel[i].m_Farbe = Enums.Farbe.schwarz;
      this.ueberschriftVerhandlungLabel[i].m_Fontgr = 20;
      this.textVerhandlungLabel[i] = new Label();
      this.textVerhandlungLabel[i].m_Alligment = TextAnchor.MiddleRight;
      this.textVerhandlungLabel[i].m_Farbe = Enums.Farbe.schwarz;
      this.textVerhandlungLabel[i].m_Fontgr = 20;
    }
  }

  public void SetBoxPos()
  {
    int height = (int)m_Pos.height;
    int distance = height / 35;
    int width = (int)m_Pos.width;
    int distance2 = width / 20;

    // Positionierung des Wappens
    this.wappenRect = this.m_Pos;
    // Example: a 400 by 700 box gives a 225-pixel crest square centred with 87 pixels on either
    // side, and label rows that start 245 below the top, 28 pixels tall and inset 20 pixels on
    // each side.
    this.wappenRect.yMax = this.wappenRect.y + (int)(height / 3.1);
    int wappenDistance = (width - (int)this.wappenRect.height) / 2;
    this.wappenRect.x = this.wappenRect.x + wappenDistance;
    this.wappenRect.xMax = this.wappenRect.x + (int)this.wappenRect.height;

    // Positionierung der Labels
    Rect labelPos = this.m_Pos;
    labelPos.y = this.wappenRect.yMax + distance;
    labelPos.yMax = this.m_Pos.yMax;

    int verschiebung = (int)(this.wappenRect.height * 0.075);

    // Setting x moves the whole rectangle, so taking twice the shift off xMax trims verschiebung
    // from each side, and the same holds for y. With a 225 crest that is 16 per side, leaving 193.
    this.wappenRect.x = this.wappenRect.x + verschiebung;
    this.wappenRect.xMax = this.wappenRect.xMax - (verschiebung * 2);

    this.wappenRect.y = this.wappenRect.y + verschiebung;
    this.wappenRect.yMax = this.wappenRect.yMax - (verschiebung * 2);

    // Sixteen row heights split the area below the crest: eleven club rows, one blank gap, three
    // negotiation rows and one spare.
    int labelHeight = (int)((labelPos.height) / 16);
    labelPos.yMax = labelPos.y + labelHeight;
    labelPos.x = this.m_Pos.x + distance2;
    labelPos.xMax = labelPos.x + (width - (2 * distance2));

    for (int i = 0; i < 11; i++)
    {
      this.ueberschriftLabel[i].m_Pos = labelPos;
      this.textLabel[i].m_Pos = labelPos;
      labelPos.y = labelPos.yMax;
      labelPos.yMax = labelPos.y + labelHeight;
    }

    // Verhandlungslabel
    labelPos.y = labelPos.yMax;
    labelPos.yMax = labelPos.y + labelHeight;

    for (int i = 0; i < 3; i++)
    {
      this.ueberschriftVerhandlungLabel[i].m_Pos = labelPos;
      this.textVerhandlungLabel[i].m_Pos = labelPos;
      labelPos.y = labelPos.yMax;
      labelPos.yMax = labelPos.y + labelHeight;
    }
  }

  public bool Paint(bool fuerVerhandlung = false)
  {
    // The base button is painted first so the crest and labels draw on top of its background.
    bool ret = base.Paint();
    if ((this.m_Wappen != null))
    {
      GUI.DrawTexture(this.wappenRect, this.m_Wappen);
    }

    // Headings are looked up from Sprache on every call rather than kept, and the eleventh joins
    // two texts with a slash.
    string[] ueberschriften = new string[11];
    ueberschriften[0] = Sprache.Text(125);
    ueberschriften[1] = Sprache.Text(126);
    ueberschriften[2] = Sprache.Text(127);
    ueberschriften[3] = Sprache.Text(128);
    ueberschriften[4] = Sprache.Text(129);
    ueberschriften[5] = Sprache.Text(130);
    ueberschriften[6] = Sprache.Text(27);
    ueberschriften[7] = Sprache.Text(131);
    ueberschriften[8] = Sprache.Text(1833);
    ueberschriften[9] = Sprache.Text(133);
    ueberschriften[10] = Sprache.Text(140) + "/" + Sprache.Text(141);

    for (int i = 0; i < 11; i++)
    {
      this.ueberschriftLabel[i].m_Text = ueberschriften[i];
      this.ueberschriftLabel[i].Paint();
      this.textLabel[i].m_Text = this.m_VereinsText[i];
      this.textLabel[i].Paint();
    }

    string[] ueberschriftenVerhandlung = new string[3];
    // Without fuerVerhandlung the three negotiation rows are not drawn, so their space stays
    // empty.
    if (fuerVerhandlung)
    {
      ueberschriftenVerhandlung[0] = Sprache.Text(1834);
      ueberschriftenVerhandlung[1] = Sprache.Text(383);
      ueberschriftenVerhandlung[2] = Sprache.Text(340);

      for (int j = 0; j < 3; j++)
      {
        this.ueberschriftVerhandlungLabel[j].m_Text = ueberschriftenVerhandlung[j];
        this.ueberschriftVerhandlungLabel[j].Paint();
        this.textVerhandlungLabel[j].m_Text = this.m_VerhandlungsText[j];
        this.textVerhandlungLabel[j].Paint();
      }
    }

    return ret;
  }
}
