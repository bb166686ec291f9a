/*
 * Draws a clickable card with a portrait, with the name, sympathy text and bar, and trainer info
 * stacked beside it. All sizes derive from the card height; bildModus 0 draws a square portrait
 * inset by a margin, and mode 1 draws a wide strip 5.7 times its height, starting at the left
 * edge.
 */
using UnityEngine;

public class Spielervisitenkarte : Bildbutton {
    public Label m_SympathieTextLabel;
    public Label m_TrainerInfoLabel;
    public Label m_namensLabel;
    public bool visible = true;
    public Texture2D m_Portrait;
    public bool realesBild = true;
    public int sympathie;

    public Spielervisitenkarte() {
        this.m_Bild = aqp.m_TrainerVisitenkarte;
        this.m_Bild_h = aqp.m_TrainerVisitenkarte_h;
        this.m_Bild_s = aqp.m_TrainerVisitenkarte_s;
        this.m_SympathieTextLabel = new Label();
        this.m_SympathieTextLabel.m_Alligment = TextAnchor.UpperLeft;
        this.m_SympathieTextLabel.m_Farbe = Enums.Farbe.weiss;
        this.m_SympathieTextLabel.m_Fontgr = 16;
        this.m_SympathieTextLabel.m_Text = Sprache.Text(596);
        this.visible = true;
        this.m_namensLabel = new Label();
        this.m_namensLabel.m_Alligment = TextAnchor.UpperLeft;
        this.m_namensLabel.m_Farbe = Enums.Farbe.weiss;
        this.m_namensLabel.m_Fontgr = 16;
        this.m_namensLabel.m_Text = Sprache.Text(589);
        this.m_TrainerInfoLabel = new Label();
        this.m_TrainerInfoLabel.m_Alligment = TextAnchor.UpperLeft;
        this.m_TrainerInfoLabel.m_Farbe = Enums.Farbe.weiss;
        this.m_TrainerInfoLabel.m_Fontgr = 16;
        this.m_TrainerInfoLabel.m_Text = Sprache.Text(594);
    }

    /// <summary>
    /// Draws nothing; the card is drawn through PaintSpielerkarte.
    /// </summary>
    public bool Paint() {
        return false;
    }

    public int PaintSpielerkarte(int bildModus = 0) {
        if (!visible) {
            return 0;
        }

        int result = PaintKlick();

        Rect position = m_Pos;
        // Any other bildModus keeps the full card width for the portrait rect.
        int bildGroesse = (int)((double)m_Pos.height * 0.6);
        int rand = (int)((double)m_Pos.height * 0.12);
        switch (bildModus) {
            case 0:
                bildGroesse = (int)((double)m_Pos.height * 0.6);
                position.x = m_Pos.x + (float)rand;
                position.xMax = position.x + (float)bildGroesse;
                break;
            case 1:
                bildGroesse = (int)((double)m_Pos.height * 0.4);
                position.xMax = position.x + (int)(bildGroesse * 5.7);
                break;
        }
        position.y = m_Pos.y + (float)rand;
        position.yMax = position.y + (float)bildGroesse;
        if (m_Portrait != null) {
            GUI.DrawTexture(position, m_Portrait);
        }

        Rect position2 = position;
        position2.x = position.xMax + (float)rand;
        // Text width is 0.7 of the space left beside the portrait; for a 400 by 100 card in mode
        // 0, the portrait is 60 by 60 at 12,12, textBreite is 229, and the name label spans 84 to
        // 427.5 at y 12 with height 30.
        int textBreite = (int)((m_Pos.width - (bildGroesse + rand)) * 0.7f);
        position2.xMax = position2.x + (float)textBreite * 1.5f;
        position2.yMax = position2.y + (int)(bildGroesse * 0.5f);
        m_namensLabel.m_Pos = position2;
        m_namensLabel.Paint();

        Rect pos = position2;
        // Each row starts 1.03 times the height of the row above lower down, truncated; the
        // sympathy text row starts at y 42 and is 0.3 of textBreite wide.
        pos.y = position2.y + (int)(position2.height * 1.03f);
        pos.yMax = pos.y + position2.height;
        pos.xMax = pos.x + textBreite * 0.3f;
        m_SympathieTextLabel.m_Pos = pos;
        m_SympathieTextLabel.Paint();

        Rect pos2 = pos;
        pos2.y = pos.y + (int)(pos.height * 1.03f);
        pos2.yMax = pos2.y + pos.height;
        pos2.x = position2.x;
        pos2.xMax = position2.xMax;
        m_TrainerInfoLabel.m_Pos = pos2;
        m_TrainerInfoLabel.Paint();

        Rect pos3 = pos;
        pos3.yMax += 5f;
        pos3.x = pos.xMax + 10f;
        pos3.xMax = m_Pos.xMax - (float)rand;
        // The bar spans from 10 right of the sympathy text to the right margin, with a height of
        // 0.085 of its width; in the example it runs from 162.7 to 388 and is about 19 high.
        pos3.yMax = pos3.y + pos3.width * 0.085f;
        GBalken.PaintNBalkenmitText(pos3, sympathie, 0, 0, "");
        return result;
    }
}
