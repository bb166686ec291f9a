/*
 * Draws a card for one person. In full mode it shows the inherited button background, a portrait,
 * and the name, points and position labels; in short mode (kurz) it shows only centred name and
 * points text. istSpieler switches the background textures to the marked variant and, in short
 * mode, turns all text red. Paint returns true when the right mouse button is released and
 * HF.MausRect(m_Pos) holds. While visible is false it draws nothing and returns false.
 */
using UnityEngine;

public class Mannschaftsratvisitenkarte : Bildbutton
{
    public Label m_namensLabel;
    public Label m_PunkteLabel;
    public Label m_PunkteLabelKurzkarte;
    public Label m_PositionsLabel;

    public Texture2D m_Portrait;
    public bool kurz;
    public bool istSpieler;
    public bool realesBild = true;
    public Spieler m_Spieler;
    public bool visible = true;   

    public Mannschaftsratvisitenkarte() : base()
    {
        visible = true;
        m_namensLabel = new Label();
        m_namensLabel.m_Fontgr = 16;
        m_namensLabel.m_Text = Sprache.Text(589);

        m_PunkteLabel = new Label();
        m_PunkteLabel.m_Fontgr = 16;
        m_PunkteLabel.m_Text = Sprache.Text(1214);

        m_PunkteLabelKurzkarte = new Label();
        m_PunkteLabelKurzkarte.m_Fontgr = 16;
        m_PunkteLabelKurzkarte.m_Text = Sprache.Text(1214);

        m_PositionsLabel = new Label();
        m_PositionsLabel.m_Fontgr = 16;
        m_PositionsLabel.m_Text = Sprache.Text(1573);
    }

    /// <summary>
    /// Blanks all label texts and clears the portrait and the highlight. The constructor's default
    /// texts are not restored.
    /// </summary>
    public void Reset()
    {
        m_PunkteLabel.m_Text = "";
        m_PunkteLabelKurzkarte.m_Text = "";
        m_namensLabel.m_Text = "";
        m_PositionsLabel.m_Text = "";

        istSpieler = false;
        m_Portrait = null;
    }

    public bool Paint()
    {
        if (!visible)
            return false;

        if (!kurz)
        {
            // Runs before m_Bild, m_Bild_h and m_Bild_s are assigned below, so it sees the values
            // left from the previous call.
            base.Paint();
        }
      
        if (istSpieler)
        {
            m_Bild = aqp.RatStatusBoxMarked;
            m_Bild_h = aqp.RatStatusBoxMarked;
            m_Bild_s = aqp.RatStatusBoxMarked;

            if (kurz)
            {
                m_namensLabel.m_Farbe = Enums.Farbe.rot;
                m_PunkteLabel.m_Farbe = Enums.Farbe.rot;
                m_PunkteLabelKurzkarte.m_Farbe = Enums.Farbe.rot;
                m_PositionsLabel.m_Farbe = Enums.Farbe.rot;
            }
            else
            {
                m_namensLabel.m_Farbe = Enums.Farbe.schwarz;
                m_PunkteLabel.m_Farbe = Enums.Farbe.schwarz;
                m_PunkteLabelKurzkarte.m_Farbe = Enums.Farbe.schwarz;
                m_PositionsLabel.m_Farbe = Enums.Farbe.schwarz;
            }
        }
        else
        {
            m_Bild = aqp.RatStatusBox;
            m_Bild_h = aqp.RatStatusBox;
            m_Bild_s = aqp.RatStatusBox;
            m_namensLabel.m_Farbe = Enums.Farbe.schwarz;
            m_PunkteLabel.m_Farbe = Enums.Farbe.schwarz;
            m_PunkteLabelKurzkarte.m_Farbe = Enums.Farbe.schwarz;
            m_PositionsLabel.m_Farbe = Enums.Farbe.schwarz;
        }

        Rect MeineGroesse = new Rect(m_Pos.x, m_Pos.y, m_Pos.width, m_Pos.height);
       
        // The 0.6 value is overwritten below. The portrait is 0.67 of the card height, inset 0.08
        // of the height from the left and 0.24 from the top: for height 100 it is 67 px square at
        // offset (8, 24).
        int Wappengroesse = (int)(m_Pos.height * 0.6);
        int distanceheight = (int)(m_Pos.height * 0.24);
        int distancewidth = (int)(m_Pos.height * 0.08);

        Wappengroesse = (int)(m_Pos.height * 0.67);
        MeineGroesse.x = m_Pos.x + distancewidth;
        MeineGroesse.xMax = MeineGroesse.x + Wappengroesse;

        MeineGroesse.y = m_Pos.y + distanceheight;
        MeineGroesse.yMax = MeineGroesse.y + Wappengroesse;
        if (!kurz && m_Portrait != null)
            GUI.DrawTexture(MeineGroesse, m_Portrait);

        Rect r = new Rect(m_Pos.x, m_Pos.y, m_Pos.width, m_Pos.height);
        if (!kurz)
        {
            // In full mode the text column starts right of the portrait after a second inset, 16 +
            // 67 = 83 px in for height 100, and runs to the card's right edge.
            r.x = m_Pos.x + (distancewidth * 2) + Wappengroesse;
            r.xMax = m_Pos.xMax;
            m_namensLabel.m_Alligment = TextAnchor.MiddleLeft;
            m_PunkteLabel.m_Alligment = TextAnchor.MiddleLeft;
            m_PunkteLabelKurzkarte.m_Alligment = TextAnchor.MiddleLeft;
            m_PositionsLabel.m_Alligment = TextAnchor.MiddleLeft;
        }
        else
        {
            m_namensLabel.m_Alligment = TextAnchor.MiddleCenter;
            m_PunkteLabel.m_Alligment = TextAnchor.MiddleCenter;
            m_PunkteLabelKurzkarte.m_Alligment = TextAnchor.MiddleCenter;
            m_PositionsLabel.m_Alligment = TextAnchor.MiddleCenter;
        }

        // Each label row is half the portrait size tall. For height 100 at y 0 in full mode the
        // name spans 0–33, the points 30–63 (starting at 93% of the row) and the position 63–96.
        r.yMax = r.y + (int)(Wappengroesse * 0.5f);
        m_namensLabel.m_Pos = r;
        m_namensLabel.Paint();

        Rect r2 = r;
        if(!kurz)
        {
            r2.y = r.y + (int)((r.height) * 0.93F);
            r2.yMax = r2.y + r.height;
            m_PunkteLabel.m_Pos = r2;
            m_PunkteLabel.Paint();
        }
        else
        {
            // In short mode the points sit directly under the name; the position row is still
            // computed but is not drawn.
            r2.y = r.yMax;
            r2.yMax = r2.y + r.height;
            m_PunkteLabelKurzkarte.m_Pos = r2;
            m_PunkteLabelKurzkarte.Paint();
        }

    
        Rect r3 = r2;
        r3.y = r2.y + (int)((r2.height) * 1.03F);
        r3.yMax = r3.y + r2.height;
        r3.x = r.x;
        r3.xMax = r.xMax;
        if (!kurz)
        {
            m_PositionsLabel.m_Pos = r3;
            m_PositionsLabel.Paint();
        }

        if (Input.GetMouseButtonUp(1) && HF.MausRect(m_Pos))
        {
            return true;
        }


        return false;
    }

}
