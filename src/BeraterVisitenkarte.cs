/*
 * Draws a consultant's business card as a Bildbutton, with a portrait, a name label and an info
 * label placed on it. The m_Typ setter picks the card background and hover images. Paint derives
 * every rectangle from fractions of the card height, with adjustments for types 1 and 3 and for
 * the bildModus argument. Paint returns the click result of the base button, and draws nothing
 * when visible is false.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class BeraterVisitenkarte : Bildbutton
{
    public Label m_namensLabel;
    public Label m_infoLabel;
    public Texture2D m_Portrait;

    /// <summary>
    /// Backing field; assign through m_Typ so that the card images follow.
    /// </summary>
    private int typ;

    public int m_Typ
    {
        get { return typ; }
        // Types 0 and 3 share the business card image and its hover variant. Types 1 and 2 use one
        // image for both normal and hover. Any other value changes only the stored type and leaves
        // the images as they were.
        set
        {
            typ = value;
            switch (typ)
            {
                case 0:
                case 3:
                    {
                        m_Bild = aqp.m_Visitenkarte;
                        m_Bild_h = aqp.m_Visitenkarte_h;
                    }
                    break;
                case 1:
                    {
                        m_Bild = GUI_Token_Elemente.instance.BackgroundsFitness[2];
                        m_Bild_h = GUI_Token_Elemente.instance.BackgroundsFitness[2];
                    }
                    break;
                case 2:
                    {
                        m_Bild = aqp.m_InfoVisitenkarte;
                        m_Bild_h = aqp.m_InfoVisitenkarte;
                    }
                    break;
            }
        }
    }
    public bool visible = true;

    public BeraterVisitenkarte(int Typ = 0)
    {
        // Goes through the property so the background images are set before the first Paint.
        m_Typ = Typ;
        //Kartendaten:
        m_namensLabel = new Label();

        m_namensLabel.m_Alligment = TextAnchor.UpperLeft;
        m_namensLabel.m_Farbe = Enums.Farbe.schwarz;
        m_namensLabel.m_Fontgr = 24;
        visible = true;

        m_infoLabel = new Label();
        m_infoLabel.m_Alligment = TextAnchor.UpperLeft;
        m_infoLabel.m_Farbe = Enums.Farbe.schwarz;
        m_infoLabel.m_Fontgr = 16;
    }

    /// <summary>
    /// bildModus 0 gives a square portrait at the left. Mode 1 gives a strip 5.7 times as wide as
    /// it is high. Other values keep the full card width with a height of 0.6 of the card.
    /// </summary>
    public bool Paint(int bildModus = 0)
    {
        if (!visible)
        {
            return false;
        }

        // The base card is painted first so the portrait and labels appear over it.
        bool Klick = base.Paint();

        Rect imgPos = m_Pos;
        // Example with a card height of 200, type 0 and mode 0: the image is 120, the header
        // offset 10, the side offset 5 and the text offset 6, so the portrait is 120 by 120 at
        // (x+5, y+10).
        int imgHeight = (int)(m_Pos.height * 0.6);
        int headerOffset = (int)(m_Pos.height * 0.05);
        int sideOffset = (int)(m_Pos.height * 0.025);
        int sideTextOffset = (int)(m_Pos.height * 0.03);

        if (m_Typ == 3)
        {
            headerOffset = (int)(m_Pos.height * 0.1);
            sideOffset = (int)(m_Pos.height * 0.1);
        }

        switch (bildModus)
        {
            case 0:
                {
                    imgHeight = (int)(m_Pos.height * 0.6);
                    if (m_Typ == 1) { //Fitnessstudioberater
                        // The fitness card uses a smaller portrait of 0.51 of the height, with
                        // wider margins of 0.14 on top and at the side.
                        imgHeight = (int)(m_Pos.height * 0.51);
                        headerOffset = (int)(m_Pos.height * 0.14);
                        sideOffset = (int)(m_Pos.height * 0.14);
                    }

                    imgPos.x = m_Pos.x + sideOffset;
                    imgPos.xMax = imgPos.x + imgHeight;
                }
                break;

            case 1:
                {
                    imgHeight = (int)(m_Pos.height * 0.4);
                    // In this mode the strip starts at the card's left edge, without the side
                    // offset.
                    imgPos.xMax = imgPos.x + (int)(imgHeight * 5.7);
                }
                break;
        }

        if(m_Typ == 1)
        {//Fitnessstudio berater
            // Fitness cards shift the portrait a further 9 units down.
            imgPos.y = m_Pos.y + headerOffset + 9;
        }
        else
        {
            imgPos.y = m_Pos.y + headerOffset;
        }
        imgPos.yMax = imgPos.y + imgHeight;

        //Bild
        if (m_Portrait != null)
        {
            GUI.DrawTexture(imgPos, m_Portrait);
        }


        //Title
        Rect namePos = imgPos;
        namePos.xMin += 4;

        // Space left below the portrait once the image and twice the header are taken away; the
        // name starts a fifth of it below the image. With the example values, rest is 60 and the
        // name sits 12 below the portrait.
        int rest = (int)(m_Pos.height - ((imgHeight) + 2 * headerOffset));
        namePos.y = imgPos.yMax + (int)((float)(rest) * 0.2f);
        if (m_Typ == 1) {//Fitnessstudio berater
            namePos.y = imgPos.yMax + 11;
        }

        namePos.xMax = m_Pos.xMax - sideOffset;
        // The name label is a fixed 40 units tall, whatever the card size.
        namePos.yMax = +namePos.y + 40;
        m_namensLabel.m_Pos = namePos;
        m_namensLabel.Paint();


        //Profil
        Rect profilPos = imgPos;
        // The info label sits to the right of the portrait, starting at the portrait's top and
        // reaching the card bottom.
        profilPos.x = imgPos.xMax + sideTextOffset;
        int rest2 = (int)(m_Pos.width - (imgHeight + sideTextOffset));
        profilPos.xMax = profilPos.x + rest2;
        profilPos.yMax = m_Pos.yMax;
        m_infoLabel.m_Pos = profilPos;
        m_infoLabel.Paint();

        return Klick;
    }
}
