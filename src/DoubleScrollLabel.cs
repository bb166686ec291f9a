/*
 * Draws a scrollable text panel in which two labels share one rectangle, one aligned left and one
 * aligned right, inside a GUI scroll view with a hand-drawn scrollbar made of up and down buttons,
 * a background and a marker. Paint calls Config at the start of every frame. Config measures the
 * text height, sizes the inner rect and the scroll view, and copies text, font size, colour and
 * alignment into both labels. Paint then draws the view and places the marker in proportion to
 * scrollPosition.y. Base-class fields such as m_Pos, scrollPosition, hoch and runter carry the
 * state between frames.
 */
using UnityEngine;

public class DoubleScrollLabel : ScrollLabel
{
    public Enums.Farbe m_SchriftFarbe;
    public string m_ZweitText;
    public Label dZweitLabel;

    //********** Paint ********

    public override bool Paint()
    {
        Config();

        Rect Pos = new Rect(m_Pos.xMin, m_Pos.yMin, m_Pos.width, m_Pos.height);

        //Scrollfeld

        scrollPosition = GUI.BeginScrollView(Pos, scrollPosition, scrollViewRect);

        if (dLabel != null)
        {
            dLabel.Paint();
        }

        if (dZweitLabel != null)
        {
            dZweitLabel.Paint();
        }

        GUI.EndScrollView();

        //Leiste
        if (!schmalScroll)
        {
            hoch.m_Pos = new Rect(m_Pos.xMax - 40, m_Pos.yMin, 25, 25);
            runter.m_Pos = new Rect(m_Pos.xMax - 40, m_Pos.yMax - 25, 25, 25);
        }
        else
        {
            hoch.m_Pos = new Rect(m_Pos.xMax - 30, m_Pos.yMin, 15, 15);
            runter.m_Pos = new Rect(m_Pos.xMax - 30, m_Pos.yMax - 15, 15, 15);
        }

        Rect LeistenMarker = hoch.m_Pos;

        // This is the scrollable range, content height minus visible height. For example, content
        // 500 and view 300 give 200.
        int mitte = ((int)(scrollViewRect.height)) - ((int)Pos.height);

        int Pixelhoehe = 0;

        // This is the free track between the two buttons, less the marker size. The marker is
        // square, so its width also serves as its height.
        int unterteilung = (int)(runter.m_Pos.y - hoch.m_Pos.yMax - LeistenMarker.width);

        if (scrollPosition.y > 0)
        {
            // The scroll fraction is first turned into an integer percent and then applied to the
            // track. For example, y 100 of range 200 gives 50%, and a track of 150 gives 75
            // pixels.
            Pixelhoehe = (((int)((scrollPosition.y * 100) / mitte)) * (unterteilung)) / 100;
        }

        LeistenMarker.y = hoch.m_Pos.yMax + Pixelhoehe;

        // Keeps the marker from running over the down button.
        if (LeistenMarker.yMax > runter.m_Pos.y)
        {
            LeistenMarker.y = runter.m_Pos.y - LeistenMarker.width;
        }

        LeistenMarker.yMax = LeistenMarker.y + LeistenMarker.width;

        // The bar and its buttons appear only when the text height plus the image height reaches
        // the visible height.
        if (m_Hoehe + m_Bildhohe >= m_Pos.height)
        {
            Rect Hinter = hoch.m_Pos;
            Hinter.yMax = runter.m_Pos.yMax;

            GUI.DrawTexture(Hinter, guiToken.ScrollHintergrund);
            GUI.DrawTexture(LeistenMarker, guiToken.ScrollMarker);

            if (hoch.Paint())
            {
                // Each button click moves the view by 20 pixels.
                scrollPosition.y -= 20;
            }

            if (runter.Paint())
            {
                scrollPosition.y += 20;
            }
        }

        return false;
    }

    protected override void Config()
    {
        // Clears the skin's vertical scrollbar and slider styles, because Paint draws its own bar.
        GUI.skin.verticalScrollbarThumb = null;
        GUI.skin.verticalSlider = null;
        GUI.skin.verticalSliderThumb = null;
        GUI.skin.verticalScrollbar = null;

        zButton.m_Text = Sprache.Text("schliessen");
        dLabel.m_Text = m_Text;
        dLabel.m_Fontgr = m_Fontgr;
        dLabel.m_Farbe = Enums.Farbe.schwarz;
        dLabel.m_Alligment = TextAnchor.UpperLeft;

        GUIStyle Style1 = "Label";
        Style1.fontSize = m_Fontgr;
        // The measurement uses m_InnerGroesse.width as it stood before the rect is rebuilt below,
        // that is, the width from the previous call.
        float HoeheV2 = Style1.CalcHeight(new GUIContent(m_Text), m_InnerGroesse.width);

        m_Hoehe = (int)HoeheV2;


        if (!schmalScroll)
        {
            // The inner width leaves 65 pixels for the wide bar, or 55 for the narrow one.
            m_InnerGroesse = new Rect(10, 0, m_Pos.width - 65, m_Hoehe + m_Bildhohe);
        }
        else
        {
            m_InnerGroesse = new Rect(10, 0, m_Pos.width - 55, m_Hoehe + m_Bildhohe);
        }

        // The text starts below an image area that is m_Bildhohe tall.
        dLabel.m_Pos = new Rect(m_InnerGroesse.xMin, m_InnerGroesse.yMin + m_Bildhohe, m_InnerGroesse.width, m_Hoehe + m_Bildhohe);


        scrollViewRect = new Rect(0, 0, m_Pos.width, m_Hoehe + m_Bildhohe);

        if (dZweitLabel == null)
        {
            dZweitLabel = new Label();
        }

        dZweitLabel.m_Text = m_ZweitText;
        dZweitLabel.m_Fontgr = m_Fontgr;
        // The second label reuses the first label's rect, and its UpperRight alignment turns it
        // into a right-hand column.
        dZweitLabel.m_Pos = dLabel.m_Pos;
        dZweitLabel.m_Farbe = m_SchriftFarbe;
        dZweitLabel.m_Alligment = TextAnchor.UpperRight;

        // Replaces the black colour set above with m_SchriftFarbe.
        dLabel.m_Farbe = m_SchriftFarbe;
        dLabel.m_Alligment = TextAnchor.UpperLeft;
    }
}
