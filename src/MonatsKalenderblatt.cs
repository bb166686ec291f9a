/*
 * Draws one calendar cell with five stacked text slots and an optional crest texture. Paint draws
 * the crest first and then each slot. Before each slot, Configuration writes that slot's font
 * size, alignment and colours into the shared GUI.skin.label. It then calls SetLabels, which
 * recomputes every slot rectangle and the crest rectangle from m_Pos, so a moved m_Pos takes
 * effect on the next paint.
 */
using UnityEngine;
public class MonatsKalenderblatt
{
    public Texture2D Wappen;
    public Rect m_Pos;		// das gesamte Blatt
    public Rect m_WappenPos;		// Position Wappen
    public string[] m_Texte = new string[5];
    public Rect[] m_localPos = new Rect[5];
    public TextAnchor[] m_Alligment = new TextAnchor[5];
    public int[] m_Fontgr = new int[5];
    public Enums.Farbe[] m_Farbe = new Enums.Farbe[5];
    public Enums.Farbe[] m_HoverFarbe = new Enums.Farbe[5];
    public bool m_selektiert;
    public int m_Ebene;
    public bool Nationalteam;
    public MonatsKalenderblatt()
    {
        m_selektiert = false;
        m_Pos = new Rect(100, 100, 240, 50);
        for (int i = 0; i < m_Texte.Length; i++)
        {
            m_Texte[i] = "";
            m_Alligment[i] = TextAnchor.MiddleCenter;
            m_Fontgr[i] = 18;
            m_Farbe[i] = Enums.Farbe.schwarz;
            m_HoverFarbe[i] = Enums.Farbe.grau;
            m_localPos[i] = m_Pos;
        }
        m_WappenPos = m_Pos;
        m_Alligment[0] = TextAnchor.UpperCenter;		// tag
        m_Alligment[1] = TextAnchor.MiddleCenter;
        m_Ebene = 1;
        SetLabels();

        Wappen = null;
        Nationalteam = false;
    }
    public bool Paint()
    {
        bool ret = false;
        Color  C = new Color(1f, 1f, 1f, 1f);
        if (Wappen != null) GUI.DrawTexture(m_WappenPos,Wappen);

        for (int i = 0; i < m_Texte.Length; i++)
        {
            // Configuration ends with SetLabels, which sets every m_Farbe entry to schwarz, so the
            // switch below reads schwarz for each slot. C is declared outside the loop, so a
            // colour with no case here keeps the previous slot's colour.
            Configuration(i);
            switch (m_Farbe[i])
            {
                case Enums.Farbe.weiss: C.r = 1f; C.g = 1f; C.b = 1f; C.a = 1f; break;
                case Enums.Farbe.schwarz: C.r = 0f; C.g = 0f; C.b = 0f; C.a = 1f; break;
                case Enums.Farbe.rot: C.r = (float)HF.RGBzuFarbe(245); C.g = (float)HF.RGBzuFarbe(39); C.b = (float)HF.RGBzuFarbe(39); break;
                case Enums.Farbe.blau: C.r = (float)HF.RGBzuFarbe(18); C.g = (float)HF.RGBzuFarbe(146); C.b = (float)HF.RGBzuFarbe(159); break;
                case Enums.Farbe.hellgrau: C.r = (float)HF.RGBzuFarbe(200); C.g = (float)HF.RGBzuFarbe(200); C.b = (float)HF.RGBzuFarbe(200); break;
                case Enums.Farbe.dunkelgrau: C.r = (float)HF.RGBzuFarbe(100); C.g = (float)HF.RGBzuFarbe(100); C.b = (float)HF.RGBzuFarbe(100); break;
            }
            GUI.skin.label.normal.textColor = C;
            GUI.skin.label.hover.textColor = C;
            if (Main_Grafik.BlockMainScreenInput && m_Ebene == 0) GUI.skin.label.hover.textColor = GUI.skin.label.normal.textColor;
            Rect r = m_localPos[i];
            // Text is inset by 3 units on both sides.
            r.xMin += 3.0f; r.xMax -= 3.0f;
            GUI.Label(r, m_Texte[i]);
        }

        return ret;
    }
    public void SetLabels()
    {
        for (int z = 0; z < m_Fontgr.Length; z++)
        {
            m_Farbe[z] = Enums.Farbe.schwarz;
            m_HoverFarbe[z] = Enums.Farbe.dunkelgrau;
            m_localPos[z] = m_Pos;
            // Slots are stacked 26 units apart below a 5-unit top margin, with 5 more before slot
            // 3. For yMin 100 the tops are 105, 131, 157, 188 and 209. Each slot is as tall as the
            // whole cell, so lower slots reach past its bottom.
            m_localPos[z].yMin = m_Pos.yMin + 5f + (26 * z);
			if (z==3) m_localPos[z].yMin += 5f;
            m_localPos[z].yMax = m_localPos[z].yMin + m_Pos.height;
        }
        // The crest is a 65-unit square aligned with the top of slot 1 and set 45 units in from
        // the cell's left edge.
        m_WappenPos.yMin = m_localPos[1].yMin;
        m_WappenPos.yMax = m_localPos[1].yMin + 65;
        m_WappenPos.xMin = m_localPos[1].xMin + 45;
        m_WappenPos.xMax = m_WappenPos.xMin + m_WappenPos.height;
        m_Alligment[0] = TextAnchor.UpperCenter;
        m_Alligment[1] = TextAnchor.UpperCenter;
        m_Alligment[2] = TextAnchor.UpperCenter;
        m_Alligment[3] = TextAnchor.UpperCenter;
        m_Alligment[4] = TextAnchor.UpperCenter;
    }


    /// <summary>
    /// Clears the texts, crest and national-team flag. Font sizes, colours and positions stay as
    /// they are.
    /// </summary>
    public void TextNullstellen()
    {
        for (int i = 0; i < m_Texte.Length; i++)
        {
            m_Texte[i] = "";
        }
        Wappen = null;
        Nationalteam = false;
    }
    void Configuration(int i)
    {
        Color C = new Color(1f, 1f, 1f, 1f);
        switch (m_Farbe[i])
        {
            case Enums.Farbe.weiss: C.r = 1f; C.g = 1f; C.b = 1f; C.a = 1f; break;
            case Enums.Farbe.schwarz: C.r = 0f; C.g = 0f; C.b = 0f; C.a = 1f; break;
            case Enums.Farbe.blau: C.r = (float)HF.RGBzuFarbe(18); C.g = (float)HF.RGBzuFarbe(146); C.b = (float)HF.RGBzuFarbe(159);  break;
        }
        GUI.skin.label.normal.textColor = C;
        GUI.skin.label.active.textColor = C;
        // The hover colour is always this fixed RGB value, whatever m_Farbe holds. Normal and
        // active follow m_Farbe.
        C.r = (float)HF.RGBzuFarbe(18); C.g = (float)HF.RGBzuFarbe(146); C.b = (float)HF.RGBzuFarbe(159);
        GUI.skin.label.hover.textColor = C;
        GUI.skin.label.fontSize = m_Fontgr[i];
        GUI.skin.label.alignment = m_Alligment[i];
        GUI.skin.label.normal.background = null;
        GUI.skin.label.active.background = null;
        GUI.skin.label.hover.background = null;
		SetLabels();
    }
}
