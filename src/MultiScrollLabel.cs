/*
 * Shows several text columns side by side in a scroll view, each column's width given as a
 * percentage of the text width. Config runs at the start of every Paint and rebuilds one Label per
 * text, sizes the content to the tallest column and lays the columns out left to right. Paint then
 * draws them. Once the content is at least as tall as the view, it also draws up and down buttons
 * and a position marker, and the buttons move the scroll offset by 20 px.
 */
using System.Collections.Generic;
using UnityEngine;

public class MultiScrollLabel : ScrollLabel
{
    public List<string> m_Texte = new List<string>();
    public List<Label> dLabels = new List<Label>();
    public List<int> m_Prozente = new List<int>();
    public Enums.Farbe m_SchriftFarbe;

    /// <summary>
    /// m_Texte and m_Prozente are parallel lists: Config reads one percentage per text, so texts
    /// are added only through AddText.
    /// </summary>
    public void ClearText()
    {
        m_Texte.Clear();
        m_Prozente.Clear();
    }

    public void AddText(string newText, int prozent)
    {
        m_Texte.Add(newText);
        m_Prozente.Add(prozent);
    }

    public override bool Paint()
    {
        Config();
        Rect scrollgruppe = m_Pos;
        scrollPosition = GUI.BeginScrollView(scrollgruppe, scrollPosition, scrollViewRect);
        foreach (Label tmpL in dLabels)
        {
            tmpL.Paint();
        }
        GUI.EndScrollView();
      
        if(!schmalScroll)
        {
            hoch.m_Pos = new Rect(m_Pos.xMax - 40, m_Pos.yMin, 25, 25);
            runter.m_Pos = new Rect(m_Pos.xMax - 40, m_Pos.yMax - 25, 25, 25);
        }
        else
        {
            hoch.m_Pos = new Rect(m_Pos.xMax - 30, m_Pos.yMin, 15, 15);
            runter.m_Pos = new Rect(m_Pos.xMax - 30, m_Pos.yMax - 15, 15, 15);
        }


        
 
        Rect ThumbPos = hoch.m_Pos;
        // The marker position is the scroll offset as a whole percentage of the scrollable length,
        // times the marker's travel. For a 300 px view with 25 px buttons the travel is 300 - 50 -
        // 25 = 225, and an offset of 50 out of 200 gives 25% and a marker 56 px below the up
        // button.
        int Blaenge = (int)scrollViewRect.height - (int)scrollgruppe.height;
        int a = 0; // wert vom thumpunkt
        int BzahlPunkte = (int)(runter.m_Pos.y - hoch.m_Pos.yMax - ThumbPos.width); // wiederholungen bis unten;

        if (scrollPosition.y >0 )
        {
            a = (int)(scrollPosition.y * 100 / Blaenge) * BzahlPunkte/100;
        }
        ThumbPos.y = hoch.m_Pos.yMax + a;
        // Keeps the square marker from running past the down button.
        if(ThumbPos.yMax> runter.m_Pos.y)
        {
            ThumbPos.y = runter.m_Pos.y - ThumbPos.width;
        }
       
        ThumbPos.yMax = ThumbPos.y + ThumbPos.width;

        if(m_Hoehe + m_Bildhohe >= m_Pos.height)
        {
            Rect tmp = hoch.m_Pos;
            tmp.yMax = runter.m_Pos.yMax;
            GUI.DrawTexture(tmp, guiToken.ScrollHintergrund);
            GUI.DrawTexture(ThumbPos, guiToken.ScrollMarker);
            
            if (hoch.Paint() == true)
            {
                scrollPosition.y -= 20;
            }
           
            if (runter.Paint() == true)
            {
                scrollPosition.y += 20;
            }
        }
      
        return false;
    }

    protected override void Config()
    {
        // Clears the shared skin's scrollbar and slider styles, which affects all GUI drawing
        // after this point.
        GUI.skin.verticalScrollbarThumb = null;
        GUI.skin.verticalSlider = null;
        GUI.skin.verticalSliderThumb = null;
        GUI.skin.verticalScrollbar = null;

        zButton.m_Text = Sprache.Text(19);

        if (dLabels == null)
        {
            dLabels = new List<Label>();
        }
        dLabels.Clear();
    
        if (dLabel == null)
        {
            dLabel = new Label();
        }
        dLabel.m_Text = m_Text;
        dLabel.m_Fontgr = m_Fontgr;
        dLabel.m_Farbe = m_SchriftFarbe;
        dLabel.m_Alligment = TextAnchor.UpperLeft;
       
        // Converting the string looks up the current skin's Label style, so setting fontSize here
        // changes that shared style.
        GUIStyle style = "Label";
        style.fontSize = m_Fontgr;
        // m_InnerGroesse still holds the previous call's value here, because it is recomputed
        // below. Each column is measured at its share of that width: width 400 at 25% gives 100.
        float targetHeight = style.CalcHeight(new GUIContent(m_Text), m_InnerGroesse.width);
        float targetHeight2 = style.CalcHeight(new GUIContent(m_Text), m_InnerGroesse.width);
        int spalte = 0;
        foreach (string tmpI in m_Texte)
        {
            targetHeight2 = style.CalcHeight(new GUIContent(tmpI), (int)m_InnerGroesse.width * m_Prozente[spalte++] / 100);
            if (targetHeight2 > targetHeight)
            {
                targetHeight = targetHeight2;
            }
        }
        m_Hoehe = (int)targetHeight;

        if(!schmalScroll)
        {
            // The layout with narrow buttons leaves 10 px more width for text.
            m_InnerGroesse = new Rect(10, 0, m_Pos.width - 65, m_Hoehe + m_Bildhohe);
        }
        else
        {
            m_InnerGroesse = new Rect(10, 0, m_Pos.width - 55, m_Hoehe + m_Bildhohe);
        }
      
        dLabel.m_Pos = new Rect(m_InnerGroesse.xMin, m_InnerGroesse.yMin + m_Bildhohe, m_InnerGroesse.width, m_Hoehe + m_Bildhohe);
        scrollViewRect = new Rect(0, 0, m_Pos.width, m_Hoehe + m_Bildhohe);

        for (int i = 0; i < m_Texte.Count; i++)
        {
            Label tmpL = new Label();
            tmpL.m_Text = m_Texte[i];
            dLabels.Add(tmpL);
        }

        Rect ZeilenGroesse = dLabel.m_Pos;
        int gesBreite = (int)dLabel.m_Pos.width;
        int xzahler = 0;
        foreach (Label tmpL in dLabels)
        {
            if (xzahler == 0)
            {
                ZeilenGroesse.x = ZeilenGroesse.x;

            }
            else
            {
                ZeilenGroesse.x = ZeilenGroesse.xMax;
            }

            // Each column starts where the previous one ended and takes an integer percentage of
            // the width: with 335 px split 40/60 the widths are 134 and 201.
            ZeilenGroesse.xMax = ZeilenGroesse.x + gesBreite * m_Prozente[xzahler] / 100;      

            tmpL.m_Fontgr = m_Fontgr;
            tmpL.m_Pos = ZeilenGroesse;
            tmpL.m_Farbe = m_SchriftFarbe;
            tmpL.m_Alligment = TextAnchor.UpperLeft;
            xzahler++;
        }
    }
}
