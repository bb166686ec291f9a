/*
 * Draws a table of up to three text columns with Unity's immediate-mode GUI, one row per index
 * from 0 to m_Anzahl-1, with optional vertical scrolling and a gamepad-style row selection.
 * Callers fill m_Spalten1..3 and, if they want bars, the percent lists. They then set m_Anzahl and
 * call SetScroll, so that the visible count and the scroll flag match the row count. Paint must
 * run inside OnGUI each frame: it lays out column rectangles from m_SpaltenGroesse, draws the
 * scrollbar when needed and then draws each visible row through TabellenZelle. Padlhochrunter
 * moves m_Auswahl with wrap-around and a time gate, and Paint highlights that row. All styling
 * goes through the shared GUI.skin, so settings made here stay in effect for later GUI calls.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;


public class KalkSchema
{
    public int m_Anzahl = 2;//2
    public int m_AnzahlSpalten = 3;//3
    GUI_Token guiToken;
    public int m_Auswahl;
    public Rect m_Pos;
    public Font m_Font;
    /// <summary>
    /// Relative widths of the first three columns; Paint reads entries below m_AnzahlSpalten, so
    /// that count must stay at most 3.
    /// </summary>
    public int[] m_SpaltenGroesse = new int[3];
    public bool m_Scrollan;
    /// <summary>
    /// First row index shown while scrolling; Paint writes it back from the scrollbar each frame.
    /// </summary>
    public int m_Scrollposition;
    public List<string> m_Spalten1 = new List<string>();
    public List<string> m_Spalten2 = new List<string>();
    /// <summary>
    /// Percent values for the bars under column 2 cells; entry i is used only for rows with i &gt;
    /// 0, and only when the list has more than i entries.
    /// </summary>
    public List<int> m_Spalten2Proz = new List<int>();
    public List<string> m_Spalten3 = new List<string>();
    public List<int> m_Spalten3Proz = new List<int>();
    public bool m_Auswahlbalken_aktiv;
    public bool m_Update;
    public bool m_PadSteuerungan;
    /// <summary>
    /// Index into guiToken.m_TabHintergrund for the selected row's background; Paint forces it to 0
    /// whenever pad control is off.
    /// </summary>
    public int m_Pad_makiert;
    public int m_SpaltenFarbStatus;
    public bool mitRahmen = true;

    public int m_ScrollAnzeigeElemente = 6;//6
    /// <summary>
    /// Real time before which Padlhochrunter takes no step; starting at 0.1 means no step is taken
    /// in the first 0.1 s.
    /// </summary>
    float m_Klicktime = 0.1f;
    public float KlickIntervall = 0.1f;
    public bool keinWahlmoeglich = true;

    public int m_Fontgr = 30;


    //Konstruktor
    public KalkSchema()
    {
        guiToken = GUI_Token.instance;
        // Nullstellen sets m_Anzahl to 0 and clears all column lists, so a new table paints no
        // rows until the caller adds data.
        Nullstellen();
        m_Font = guiToken.fontT;
    }

    public void Paint()
    {
        int start = 0, ende = 0;
        Rect tabellenGroesse = m_Pos;
        Rect umRahmen = tabellenGroesse;
        Color Farbe1 = Color.white;

        Rect[] SpaltenBreite = new Rect[10];
        //Rahmen Links Rechts obn
        if (mitRahmen)
        {
            // With a frame, 20 px are cut on the left and 30 px on the right, or 60 px when the
            // scrollbar needs room beside the table; the height becomes 40.
            if (m_Scrollan)
            {
                tabellenGroesse.xMin = m_Pos.xMin + 20;
                tabellenGroesse.xMax = m_Pos.xMax - 60;
                tabellenGroesse.yMax = m_Pos.yMin + 40;
                umRahmen = tabellenGroesse;
            }
            else
            {
                tabellenGroesse.xMin = m_Pos.xMin + 20;
                tabellenGroesse.xMax = m_Pos.xMax - 30;
                tabellenGroesse.yMax = m_Pos.yMin + 40;
                umRahmen = tabellenGroesse;
            }
        }

        //kein Pad PadHover
        if (m_Pad_makiert == 0 || !m_PadSteuerungan)
        {
            m_Pad_makiert = 0;//ja sonst muss ich dreimal klicken wenn ich 0 auf aktiv habe
        }

        // Without mitRahmen, umRahmen still equals m_Pos, so the table starts from m_Pos
        // unchanged.
        tabellenGroesse = umRahmen;////wg beleuchten Anzeigebereich
        int spaltenBreite = 0;

        // Sum of the relative widths; it divides the table width below, so it must not be zero.
        for (int i = 0; i < m_AnzahlSpalten; i++)
        {
            spaltenBreite = spaltenBreite + m_SpaltenGroesse[i];
        }

        // Despite its name this tracks the x position where the next column starts.
        float yStart = tabellenGroesse.xMin;
        for (int i = 0; i < m_AnzahlSpalten; i++)
        {
            SpaltenBreite[i].yMin = tabellenGroesse.yMin;
            SpaltenBreite[i].yMax = tabellenGroesse.yMin + 30;//Groesse der Basiszelle

            SpaltenBreite[i].xMin = yStart;

            // Each column gets its share of the width: with a 300 px table and sizes {1,1,1},
            // column 0 spans x0..x0+100 and column 1 starts one pixel later at x0+101.
            SpaltenBreite[i].xMax = SpaltenBreite[i].xMin + m_SpaltenGroesse[i] * ((tabellenGroesse.xMax - tabellenGroesse.xMin) / (float)spaltenBreite);

            yStart = SpaltenBreite[i].xMax + 1;

        }


        //unerklärliche weise wird in label farbe von textfield übernommen. deshalb ja dieser ganze mist
        GUI.skin.label.font = m_Font;
        GUI.skin.label.fontSize = m_Fontgr;
        GUI.skin.label.normal.textColor = Color.cyan;
        GUI.skin.label.alignment = TextAnchor.UpperLeft;


        //Scrollbar falls nötig links 3 zeilen nach oben unten/alles links 2zeilen/tabellenspalten/rand
        if (m_Scrollan)
        {
            // With 6 visible rows this bottom lies 12 + 6*30 = 192 px below the top; it only
            // shapes the scrollbar track, since the row height is reset further down.
            tabellenGroesse.yMax = tabellenGroesse.yMin + 12 + (m_ScrollAnzeigeElemente * 30);

            //Fahrradhuptrohr
            Rect huptrohr = tabellenGroesse;
            // The scrollbar sits 10 px right of the table, is 25 px wide, and ends 42 px above
            // that bottom, e.g. 150 px below the top for 6 rows.
            huptrohr.xMin = tabellenGroesse.xMax + 10;
            huptrohr.xMax = huptrohr.xMin + 25;
            huptrohr.yMax = huptrohr.yMax - 42;

            // Vertical Scrollbar Marker            Scrollhands Marker GUI_Scrollbar auf Land
            GUI.skin.verticalScrollbar.fixedWidth = 25;
            GUI.skin.verticalScrollbar.normal.background = guiToken.m_Scrollbar_bg[0];
            // The thumb size is the visible row count and the range is 0..m_Anzahl, so the value,
            // cast to int, is taken as the first visible row.
            m_Scrollposition = (int)GUI.VerticalScrollbar(huptrohr, m_Scrollposition, m_ScrollAnzeigeElemente, 0, m_Anzahl);

            // Vertical Scrollbar Marker            Scrollhands Marker für position bei länge etz
            GUI.skin.verticalScrollbarThumb.fixedWidth = 25;
            GUI.skin.verticalScrollbarThumb.normal.background = guiToken.m_Scrollbar_Mitte[0];
            GUI.skin.verticalScrollbarUpButton.normal.background = guiToken.m_Scrollbar_Mitte[0];

            GUI.skin.verticalScrollbarThumb.hover.background = guiToken.m_Scrollbar_Mitte_h[0];
            GUI.skin.verticalScrollbarThumb.active.background = guiToken.m_Scrollbar_Mitte_h[0];


            huptrohr.yMin = huptrohr.yMax;
            huptrohr.yMax = huptrohr.yMin + 30;

            GUI.skin.button.normal.background = guiToken.m_Scrollbar_Pfeiloben[0];
            GUI.skin.button.hover.background = guiToken.m_Scrollbar_Pfeiloben_h[0];
            GUI.skin.button.active.background = guiToken.m_Scrollbar_Pfeiloben_h[0];

            huptrohr.yMin = huptrohr.yMax;
            huptrohr.yMax = huptrohr.yMin + 30;

            GUI.skin.button.normal.background = guiToken.m_Scrollbar_Pfeilunten[0];
            GUI.skin.button.hover.background = guiToken.m_Scrollbar_Pfeilunten_h[0];
            GUI.skin.button.active.background = guiToken.m_Scrollbar_Pfeilunten_h[0];





        }
        else//links 3 zeilen nach oben unten/alles links 2zeilen/tabellenspalten/rand
        {
            tabellenGroesse.yMax = tabellenGroesse.yMin + 12 + (m_Anzahl * 45);
        }


        // Whichever branch ran, the first row is 35 px high; the step at the end of the loop then
        // gives later rows a 45 px height and pitch.
        tabellenGroesse.yMax = tabellenGroesse.yMin + 35;

        GUI.skin.button.active.background = guiToken.m_Zeile[0];

        // Show Items Between and slider position
        if (m_Scrollan)
        {
            start = m_Scrollposition;
            // Visible rows are start..ende-1; every column list in use must hold at least ende
            // entries, or the index throws.
            ende = start + m_ScrollAnzeigeElemente;


        }
        else
        {
            start = 0;
            ende = m_Anzahl;

        }

        //Elemente

        for (int i = start; i < ende; i++)
        {

            if (m_PadSteuerungan && i == m_Auswahl)
            {
                // The highlight is drawn before the cells so their text paints over it.
                GUI.DrawTexture(tabellenGroesse, guiToken.m_TabHintergrund[m_Pad_makiert]);
            }

            GUI.skin.button.normal.background = guiToken.m_Zeile[0];
            GUI.skin.button.hover.background = guiToken.m_Zeile_h[0];

            string tempText;


            Rect tempGroesse = tabellenGroesse;
            tempGroesse.yMin = tabellenGroesse.yMin;
            tempGroesse.yMax = tabellenGroesse.yMax;
            tempGroesse.xMin = SpaltenBreite[0].xMin;
            // Every column, not only the first, is narrowed by a sixth of column 0's width: with
            // column 0 at 100 px, each cell loses about 16.7 px on its right.
            tempGroesse.xMax = SpaltenBreite[0].xMax - (SpaltenBreite[0].width / 6);

            tempText = m_Spalten1[i];
            // An empty string or a single space counts as no content and gets no underline box.
            if (tempText != "" && tempText != " ")
            {
                GLine.PaintULinieBox(tempGroesse, 2, GLine.Farbe.blau, true);
            }
            TabellenZelle(tempText, tempGroesse, 0, Farbe1);

            //naechste Spalte wenn gross
            if (m_AnzahlSpalten > 1)
            {
                tempText = m_Spalten2[i];


                tempGroesse.xMin = SpaltenBreite[1].xMin;
                tempGroesse.xMax = SpaltenBreite[1].xMax - (SpaltenBreite[0].width / 6);

                if (tempText != "" && tempText != " ")
                {

                    GLine.PaintULinieBox(tempGroesse, 2, GLine.Farbe.gruen, true);
                    // Row 0 never gets a bar.
                    if (i > 0 && m_Spalten2Proz.Count > i)
                    {
                        Rect prozGroesse = tempGroesse;
                        prozGroesse.yMax = prozGroesse.yMax - 3;
                        // The bar runs from 15 px above the cell bottom, half the 30 px header
                        // cell, to 3 px above it, so it is 12 px high.
                        prozGroesse.yMin = tempGroesse.yMax - (SpaltenBreite[0].height / 2);
                        GBalken.PaintUBalken(prozGroesse, m_Spalten2Proz[i], 3, GBalken.Farbe.blau);
                    }

                }
                TabellenZelle(tempText, tempGroesse, 1, Farbe1);
                if (mitRahmen)
                {
                    // 2 px divider on the left edge of column 2, drawn only with a frame; column 3
                    // gets the same below.
                    GUI.DrawTexture(new Rect(tempGroesse.xMin, tempGroesse.yMin, 2, tempGroesse.height), guiToken.m_Linie);
                }
            }
            if (m_AnzahlSpalten > 2)
            {
                tempText = m_Spalten3[i];

                tempGroesse.xMin = SpaltenBreite[2].xMin;
                tempGroesse.xMax = SpaltenBreite[2].xMax - (SpaltenBreite[0].width / 6);

                if (tempText != "" && tempText != " ")
                {

                    GLine.PaintULinieBox(tempGroesse, 2, GLine.Farbe.rot, true);
                    if (i > 0 && m_Spalten3Proz.Count > i)
                    {
                        Rect prozGroesse = tempGroesse;
                        prozGroesse.yMax = prozGroesse.yMax - 3;
                        prozGroesse.yMin = tempGroesse.yMax - (SpaltenBreite[0].height / 2);
                        GBalken.PaintUBalken(prozGroesse, m_Spalten3Proz[i], 3, GBalken.Farbe.blau);
                    }

                }
                TabellenZelle(tempText, tempGroesse, 2, Farbe1);
                if (mitRahmen)
                {
                    GUI.DrawTexture(new Rect(tempGroesse.xMin, tempGroesse.yMin, 2, tempGroesse.height), guiToken.m_Linie);
                }
            }
            // Next row: yMin advances by 45 and the height becomes 45, so every row after the
            // first is 45 px tall.
            tabellenGroesse.yMin = tabellenGroesse.yMin + 45;
            tabellenGroesse.yMax = tabellenGroesse.yMin + 45;

        }

    }
    /// <summary>
    /// Resets the count, the flags and the scroll settings and clears all column data; m_Auswahl,
    /// m_Scrollposition, the column sizes and the font keep their values.
    /// </summary>
    public void Nullstellen()
    {
        keinWahlmoeglich = true;
        m_Auswahlbalken_aktiv = false;
        m_Update = false;
        m_Anzahl = 0;
        mitRahmen = true;

        m_Scrollan = false;
        m_ScrollAnzeigeElemente = 6;
        NullstellenText();
    }
    public void NullstellenText()
    {
        m_Spalten1.Clear();
        m_Spalten2.Clear();
        m_Spalten2Proz.Clear();
        m_Spalten3.Clear();
        m_Spalten3Proz.Clear();
    }
    /// <summary>
    /// Chooses between a fixed list and scrolling, so m_Anzahl must be set first: with 10 rows and
    /// Anzahl 6, scrolling is on with 6 visible rows; with 4 rows it is off and
    /// m_ScrollAnzeigeElemente becomes 4.
    /// </summary>
    public void SetScroll(int Anzahl)
    {
        // wenn zuwenig Elemente für die Scrollanzeige vorhanden
        if (m_Anzahl <= Anzahl)
        {
            m_ScrollAnzeigeElemente = m_Anzahl;
            m_Scrollan = false;
            return;

        }
        //Elemente sichtbar bis Scrollleiste starten
        m_ScrollAnzeigeElemente = Anzahl;
        m_Scrollan = true;

    }
    /// <summary>
    /// Draws one cell's text centred in white with a cyan hover colour; Fall does not affect the
    /// output.
    /// </summary>
    void TabellenZelle(string tempString, Rect tGroesse, int Fall, Color Farbe)
    {
        // Only the empty string is skipped; a single space still goes to GUI.Label.
        if (tempString == "")
        {
            return;
        }
        GUI.skin.label.normal.textColor = Farbe;
        GUI.skin.label.hover.textColor = Color.cyan;
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        // 3 px left inset; Rect is a struct, so the caller's rectangle is unchanged.
        tGroesse.xMin += 3;
        GUI.Label(tGroesse, tempString);
    }
    //für Maus und Pad
    public int Padlhochrunter(bool hoch)
    {

        // Moves the selection one row per call with wrap-around and returns it, or -1 when pad
        // control is off. A step happens only after KlickIntervall has passed since the last one;
        // calls in between return the unchanged selection. m_Update is set on every step for the
        // caller to read.
        if (m_PadSteuerungan)
        {
            //Eingabe von oben nach unten nimmt zu, von unten nach nimmt ab

            if (hoch)
            {
                //oben runter
                if (Time.realtimeSinceStartup > m_Klicktime)
                {
                    m_Klicktime = Time.realtimeSinceStartup + KlickIntervall;
                    if (m_Auswahl > 0)
                    {
                        m_Auswahl--;
                        m_Update = true;


                    }
                    else
                    {
                        // Up from row 0 wraps to the last row; with m_Anzahl 0 this gives -1.
                        m_Auswahl = m_Anzahl - 1;
                        m_Update = true;
                    }
                }
            }
            else
            {
                if (Time.realtimeSinceStartup > m_Klicktime)
                {
                    m_Klicktime = Time.realtimeSinceStartup + KlickIntervall;
                    if (m_Auswahl < m_Anzahl - 1)
                    {
                        m_Auswahl++;
                        m_Update = true;


                    }
                    else
                    {
                        // Down from the last row wraps to 0.
                        m_Auswahl = 0;
                        m_Update = true;
                    }
                }
            }

            return m_Auswahl;

        }
        else
        {
            return -1;
        }
    }

}
