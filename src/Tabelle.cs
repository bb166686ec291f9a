/*
 * Draws a Unity IMGUI table of up to ten string columns inside a frame and reports which row the
 * user picked, either by mouse click or by the stepped up and down moves of Padlhochrunter.
 * Callers fill m_Spalten1 to m_Spalten10 with one string per row, then set m_Anzahl, the column
 * sizes, the titles and the content kinds, optionally call SetScroll, and call Paint on every GUI
 * pass. Paint lays out the frame, the header, an optional ScrollElement and each visible row. Each
 * row is a blank button with cells drawn over it by TabellenZelle, which reads each string as text
 * or as a texture index and lets PaintSpaltenArt add per-column backgrounds and label styling.
 * Nullstellen clears the data and the per-column hit rectangles, which the first Paint after it
 * records into TabellenSpaltenKlickbereich objects. Styling is written into the shared GUI.skin
 * and left there, so later GUI code in the same pass sees it.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// Holds one column's hit rectangles, one for each row drawn, in the order Tabelle.Paint added
/// them.
/// </summary>
public class TabellenSpaltenKlickbereich 
{
    /// <summary>
    /// Filled by Tabelle.Paint only on its first pass after a reset, so entry i is the i-th row
    /// drawn in that pass and not an absolute row number.
    /// </summary>
    public List<Rect> m_Klickbereiche = new List<Rect>();

    public TabellenSpaltenKlickbereich()
    {
        if (m_Klickbereiche == null)
            m_Klickbereiche = new List<Rect>();

        this.Nullstellen();
    }

    /// <summary>
    /// Empties the list, recreating it if it was set to null, so that the next Tabelle.Paint
    /// records fresh rectangles.
    /// </summary>
    public void Nullstellen()
    {
        if (m_Klickbereiche == null)
            m_Klickbereiche = new List<Rect>();

        m_Klickbereiche.Clear();
    }

    /// <summary>
    /// Walks all rectangles and keeps the last index for which HF.MausRect returns true, then adds
    /// scrollZuschlag to turn a visible slot into a row number. It returns -1 when nothing matches.
    /// Example: slot 2 matches and scrollZuschlag is 4, so 6 is returned. Where rectangles overlap,
    /// the later one wins.
    /// </summary>
    public int checkKlick(int scrollZuschlag)
    {
        int tNumb = -1;
        int counter = 0;
        foreach (Rect tm_Spaltenklick in m_Klickbereiche)
        {
            if (HF.MausRect(tm_Spaltenklick))
            {
                // The offset is added only on a match, so the -1 result is never shifted.
                tNumb = counter + scrollZuschlag;
            }

            counter++;

        }
        return tNumb;
    }
}


/// <summary>
/// Draws the table with IMGUI, keeps its row data in per-column string lists and tracks selection,
/// scroll position and pad cursor state between passes.
/// </summary>
public class Tabelle
{
    /// <summary>
    /// The constructor's call to Nullstellen sets this to 0. Paint draws rows up to this count, or
    /// up to the scroll window, and clamps m_selektiert against it.
    /// </summary>
    public int m_Anzahl = 2; // Max voreinstellung 2 Zeilen für dynamische Tabelle
    /// <summary>
    /// Valid range is 1 to 10, since every per-column array has ten slots and there are ten lists.
    /// Nullstellen does not reset it.
    /// </summary>
    public int m_AnzahlSpalten = 5; // Max voreinstellung 5 Spalten für dynamische Tabelle

    /// <summary>
    /// Relative widths: Paint splits the content width in proportion to the first m_AnzahlSpalten
    /// entries, so their sum must be above zero.
    /// </summary>
    public int[] m_SpaltenGroesse = new int[10];
    /// <summary>
    /// The header row is skipped only when entry 0 is exactly "". The array starts filled with
    /// nulls, which are not "", so a header row takes up one row height unless entry 0 is set to
    /// "".
    /// </summary>
    public string[] m_Ueberschrift = new string[10];

    /// <summary>
    /// TabellenZelle switches on this entry to decide how to read each cell string of the column.
    /// Nullstellen resets every entry to Text.
    /// </summary>
    public Inhalt[] m_SpaltenInhalt = new Inhalt[10]; //0 Bei String; 1 bei Fahne; 2 bei ligapokal
    /// <summary>
    /// Each entry is created in the constructor before Nullstellen runs, because Nullstellen resets
    /// all of them.
    /// </summary>
    protected TabellenSpaltenKlickbereich[] m_spaltenKlickbereiche = new TabellenSpaltenKlickbereich[10]; //Angaben benötigt um Klick auf Überschrift zu erkennen

    public enum Inhalt { Text = 0, Fahne = 1, LigaWappen = 2, VereinsWappen = 3, Tendenz = 4 }
    // Names that callers give to m_Typ and to m_ZeilenFarbStatus values, as their twin screens
    // (PCDialog_Statistik_*) write them as numbers.
    public static class TYP { public const int mitGrafiken = 0; }
    public static class FarbStatus { public const int MeineTeamsHell = 1, ohne = 5; }

    /// <summary>
    /// Row strings of column 1, indexed by row number. Each list of a drawn column needs an entry
    /// for every row index Paint visits; otherwise the List indexer throws.
    /// </summary>
    public List<string> m_Spalten1 = new List<string>();
    public List<string> m_Spalten2 = new List<string>();
    public List<string> m_Spalten3 = new List<string>();
    public List<string> m_Spalten4 = new List<string>();
    public List<string> m_Spalten5 = new List<string>();
    public List<string> m_Spalten6 = new List<string>();
    public List<string> m_Spalten7 = new List<string>();
    public List<string> m_Spalten8 = new List<string>();
    public List<string> m_Spalten9 = new List<string>();
    public List<string> m_Spalten10 = new List<string>();
    /// <summary>
    /// Row indices listed here are drawn bold in art-0 columns and with the marked textures in
    /// art-2, art-3 and art-4 columns.
    /// </summary>
    public List<int> m_marked = new List<int>();

    /// <summary>
    /// Read by PaintSpaltenArt for each column. In the code, 1 draws an m_SpaltenPlatz texture
    /// chosen by the row's color code, 4 moves the text 26 units right, 5 and 6 wrap text at the
    /// top left or top right, and other values draw nothing extra.
    /// </summary>
    public int[] m_SpaltenArt = new int[10]; // 0= normal 1=Mittig 2= normal marked 3= Mittig marked 4= normal Platz) 5= Linksbündig
    /// <summary>
    /// Per-row code passed to PaintSpaltenArt as FarbcodeZeile, where art-1 columns use it to index
    /// guiToken.m_SpaltenPlatz. Rows beyond the end of the list use 0.
    /// </summary>
    public List<int> m_ZeilenFarbStatus = new List<int>();

    /// <summary>
    /// Controls both the frame and separator textures and whether the content area is inset from
    /// m_Pos.
    /// </summary>
    public bool mitRahmen = true;

    /// <summary>
    /// A row whose entry is true gets m_Zeile_h as its normal button background; this is checked
    /// after, and so overrides, the selection bar.
    /// </summary>
    public List<bool> m_Elementmarkiert = new List<bool>();
    /// <summary>
    /// The number of visible rows when scrolling, and also the divisor that turns content height
    /// into row height; 0 makes m_Anzahl the divisor.
    /// </summary>
    public int m_ScrollAnzeigeElemente = 6;

    /// <summary>
    /// A click sets this to the clicked row, or to -1 when keinWahlmoeglich is true. Paint returns
    /// it and resets it to 0 when it is at or past m_Anzahl.
    /// </summary>
    public int m_selektiert; // gibt Aktuelle Tablle mit Abgelesenen Werten an
    public Rect m_Pos; //Startposition
    public Font m_Font;
    public bool m_Scrollan;
    /// <summary>
    /// Index of the first visible row. Paint copies it into m_Scroll and takes back the value
    /// returned by m_Scroll.Paint.
    /// </summary>
    public int m_Scrollposition;
    /// <summary>
    /// When true, the m_selektiert row is drawn with the selection bar textures.
    /// </summary>
    public bool m_Auswahlbalken_aktiv;

    /// <summary>
    /// Set to true by row clicks and by Padlhochrunter moves, and cleared only by Nullstellen, so
    /// callers reset it after reacting.
    /// </summary>
    public bool m_Update;

    public bool m_PadSteuerungan;
    /// <summary>
    /// Index into guiToken.m_TabHintergrund and m_Auswahlbalken. Paint forces it to 0 whenever pad
    /// control is off.
    /// </summary>
    public int m_Pad_makiert;
    private GUI_Token guiToken;
    private Wappen_Token wappen_Token;

    /// <summary>
    /// The earliest Time.realtimeSinceStartup at which Padlhochrunter accepts its next step. Paint
    /// also hands this value to m_Scroll.
    /// </summary>
    private float m_Klicktime = 0.1f;
    public float KlickIntervall = 0.1f;

    /// <summary>
    /// The row under the pad cursor; Paint draws m_TabHintergrund behind it.
    /// </summary>
    public int m_Auswahl;
    public int m_SpaltenFarbStatus;
    /// <summary>
    /// Frame texture choice: 0 uses m_Rahmen[0], 1 uses m_RahmenB, and any other value draws no
    /// texture while the insets still apply.
    /// </summary>
    public int m_Farbe;
    /// <summary>
    /// Layout type: 0, 2 and 5 share the inset frame and the separator lines, and 3 is inset more
    /// narrowly when not scrolling. Any other type, and type 3 while scrolling, draws a larger
    /// outer frame and keeps m_Pos as the content area.
    /// </summary>
    public int m_Typ;
    public int m_Fontgr = 20;

    /// <summary>
    /// Becomes true once a Paint since the last reset has recorded the hit rectangles. Later passes
    /// add nothing, so the rectangles stay those of that first pass even after scrolling.
    /// </summary>
    private bool m_klickbereicheGesetzt;

    /// <summary>
    /// When its xMin is not 0, Paint gives this rectangle to the scroll element instead of the
    /// computed row area.
    /// </summary>
    public Rect m_ScroollScreenPos;

    public ScrollElement m_Scroll;

    /// <summary>
    /// While true, a click sets m_selektiert to -1 instead of selecting the row. Nullstellen sets
    /// it back to true, so callers must clear it after each reset to allow selection.
    /// </summary>
    public bool keinWahlmoeglich = true;
    public bool m_HighsocreTabelleNoClip;

    public Tabelle()
    {
        m_HighsocreTabelleNoClip = false;
        m_ScroollScreenPos = new Rect();
        m_ScroollScreenPos.xMin = 0;
        m_Scroll = new ScrollElement();
        guiToken = GUI_Token.instance;
        wappen_Token = Wappen_Token.instance;

        for (int i = 0; i < 10; i++)
        {
            m_SpaltenArt[i] = 0;
            m_spaltenKlickbereiche[i] = new TabellenSpaltenKlickbereich();
        }

        // Must come after the loop, because Nullstellen calls Nullstellen on every
        // m_spaltenKlickbereiche entry, which would be null before it. It also sets m_Anzahl to 0
        // and turns scrolling off.
        Nullstellen();
        m_Font = guiToken.fontT;

        m_Typ = 0;
        m_Farbe = 0;
    }

    /// <summary>
    /// Runs one IMGUI pass and returns m_selektiert, so it must be called from OnGUI code. It works
    /// out the content rectangle from the frame, splits it into column rectangles, draws the header
    /// and the scroll element, and then draws each visible row.
    /// </summary>
    public virtual int Paint()
    {
        int start = 0;
        int stop = 0;
        // tempRect and border both start as m_Pos. border stays m_Pos unless a type 0, 2, 3 or 5
        // frame branch below insets it.
        Rect tempRect = m_Pos;
        Rect border = tempRect;
        Color flagcolor = Color.black;

        Rect[] SpRect = new Rect[10];
        if (mitRahmen)
        {
            if (m_Scrollan == true)
            {
                if (m_Typ == 0 || m_Typ == 2 || m_Typ == 5)
                {
                    // Example: m_Pos spanning x 100 to 500 gives content from 120 to 440 here, and
                    // from 120 to 470 in the non-scrolling branch.
                    tempRect.xMin = m_Pos.xMin + 20f;
                    tempRect.xMax = m_Pos.xMax - 60f;
                    tempRect.yMin = m_Pos.yMin + 10;
                    // yMax extends 20 past m_Pos, so the row area reaches below the frame texture.
                    tempRect.yMax = m_Pos.yMax + 20;
                    border = tempRect;
                    switch (m_Farbe)
                    {
                        case 0:
                            GUI.DrawTexture(new Rect(m_Pos.xMin, m_Pos.yMin, m_Pos.width, m_Pos.height), guiToken.m_Rahmen[0]);
                            break;
                        case 1:
                            GUI.DrawTexture(new Rect(m_Pos.xMin, m_Pos.yMin, m_Pos.width, m_Pos.height), guiToken.m_RahmenB);
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // The frame texture is drawn on a rectangle grown by 5 on each side, 1 at the
                    // top and 13 at the bottom, while border keeps m_Pos.
                    tempRect.xMin = m_Pos.xMin - 5;
                    tempRect.xMax = m_Pos.xMax + 5;
                    tempRect.yMin = m_Pos.yMin - 1;
                    tempRect.yMax = m_Pos.yMax + 13;
                    GUI.DrawTexture(new Rect(tempRect.xMin, tempRect.yMin, tempRect.width, tempRect.height), guiToken.m_Rahmen[1]);
                }

            }
            else
            {

                if (m_Typ == 0 || m_Typ == 2 || m_Typ == 5)
                {
                    tempRect.xMin = m_Pos.xMin + 20f;
                    tempRect.xMax = m_Pos.xMax - 30f;
                    tempRect.yMin = m_Pos.yMin + 10;
                    tempRect.yMax = m_Pos.yMax + 20;
                    border = tempRect;
                    switch (m_Farbe)
                    {
                        case 0:
                            GUI.DrawTexture(new Rect(m_Pos.xMin, m_Pos.yMin, m_Pos.width, m_Pos.height), guiToken.m_Rahmen[0]);
                            break;
                        case 1:
                            GUI.DrawTexture(new Rect(m_Pos.xMin, m_Pos.yMin, m_Pos.width, m_Pos.height), guiToken.m_RahmenB);
                            break;

                        default:
                            break;
                    }
                }
                else if (m_Typ == 3)
                {
                    tempRect.xMin = m_Pos.xMin + 10;
                    tempRect.xMax = m_Pos.xMax - 20;
                    tempRect.yMin = m_Pos.yMin + 10;
                    tempRect.yMax = m_Pos.yMax + 20;
                    border = tempRect;
                    switch (m_Farbe)
                    {
                        case 0:
                            GUI.DrawTexture(new Rect(m_Pos.xMin, m_Pos.yMin, m_Pos.width, m_Pos.height), guiToken.m_Rahmen[0]);
                            break;
                        case 1:
                            GUI.DrawTexture(new Rect(m_Pos.xMin, m_Pos.yMin, m_Pos.width, m_Pos.height), guiToken.m_RahmenB);
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    tempRect.xMin = m_Pos.xMin - 5;
                    tempRect.xMax = m_Pos.xMax + 5;
                    tempRect.yMin = m_Pos.yMin - 1;
                    tempRect.yMax = m_Pos.yMax + 13;
                    GUI.DrawTexture(new Rect(tempRect.xMin, tempRect.yMin, tempRect.width, tempRect.height), guiToken.m_Rahmen[2]);
                }

            }
        } //ende if(mitRahmen)

        // With pad control off, the pad index falls back to 0, so the textures picked below use
        // entry 0.
        if (m_Pad_makiert == 0 || m_PadSteuerungan == false)
        {
            m_Pad_makiert = 0;
        }

        tempRect = border;

        int spaltensumme = 0;

        for (int counter = 0; counter < m_AnzahlSpalten; counter++)
        {
            spaltensumme += m_SpaltenGroesse[counter];
        }

        var tempXpos = tempRect.xMin;

        int tempAnzahl = m_ScrollAnzeigeElemente;
        if (m_ScrollAnzeigeElemente == 0) tempAnzahl = m_Anzahl;

        // Row height shared by the header and every row. Example: a content height of 280 with 7
        // visible rows gives rows 40 high.
        float tempYabstand = tempRect.height / tempAnzahl;

        for (int counter = 0; counter < m_AnzahlSpalten; counter++)
        {
            SpRect[counter].yMin = tempRect.yMin;
            SpRect[counter].yMax = tempRect.yMin + tempYabstand;
            SpRect[counter].xMin = tempXpos;
            // The width factor is a float, so the division does not truncate. Example: sizes
            // {1,3}, a width of 200 and xMin 0 give column 0 from 0 to 50, and column 1 starts at
            // 51 and ends at 201.
            SpRect[counter].xMax = SpRect[counter].xMin + m_SpaltenGroesse[counter] * (tempRect.xMax - tempRect.xMin) / spaltensumme;
            tempXpos = SpRect[counter].xMax + 1;
        }

        // These skin settings stay in GUI.skin after Paint returns and affect any later labels.
        GUI.skin.label.font = m_Font;
        GUI.skin.label.fontSize = m_Fontgr;
        GUI.skin.label.normal.textColor = Color.black;
        GUI.skin.label.alignment = TextAnchor.UpperCenter;
        if (m_HighsocreTabelleNoClip) GUI.skin.label.clipping = GUI.skin.label.clipping = TextClipping.Overflow;

        if (m_Ueberschrift[0] != "")
        {
            GUI.skin.label.clipping = TextClipping.Overflow;
            for (int counter = 0; counter < m_AnzahlSpalten; counter++)
            {
                GUI.Label(SpRect[counter], m_Ueberschrift[counter]);
            }
            // When a header is drawn, the rows begin one row height lower.
            tempRect.yMin += tempYabstand;
            tempRect.yMax = tempRect.yMin + tempYabstand;
        }

        if (m_Scrollan == true)
        {
            // The scroll element covers the area below the header unless m_ScroollScreenPos
            // overrides it.
            m_Scroll.m_Groesse = tempRect;
            if (m_ScroollScreenPos.xMin != 0)
            {
                m_Scroll.m_Groesse = m_ScroollScreenPos;
            }

            // Each table type sets its own scroll margins and scroll type. A type not listed here
            // leaves whatever values m_Scroll already had.
            if (m_Typ == 1)
            {
                m_Scroll.m_XAbstand = 12;
                m_Scroll.m_YAbstandOben = 10;
                m_Scroll.m_YAbstandunten = 10;
                m_Scroll.m_Typ = 1;
            }
            else if (m_Typ == 5)
            {
                m_Scroll.m_XAbstand = -15;
                m_Scroll.m_YAbstandOben = (int)tempYabstand + 10;
                m_Scroll.m_YAbstandunten = -10;
                m_Scroll.m_Typ = 5;
            }
            else if (m_Typ == 3)
            {
                m_Scroll.m_XAbstand = 5;
                m_Scroll.m_YAbstandOben = 8;
                m_Scroll.m_YAbstandunten = 1;
                m_Scroll.m_Typ = 4;
            }
            else if (m_Typ == 0 || m_Typ == 2)
            {
                m_Scroll.m_XAbstand = -15;
                m_Scroll.m_YAbstandOben = (int)tempYabstand + 10;
                m_Scroll.m_YAbstandunten = -10;
                m_Scroll.m_Typ = 2;
            }
            // The state is copied into m_Scroll on every pass, so changes made to the table fields
            // take effect there on the next Paint.
            m_Scroll.m_ScrollAnzeigeElemente = m_ScrollAnzeigeElemente;
            m_Scroll.m_Scrollposition = m_Scrollposition;
            m_Scroll.m_Anzahl = m_Anzahl;
            m_Scroll.m_MausradPos = m_Pos;
            m_Scroll.m_Klicktime = m_Klicktime;
            m_Scroll.KlickIntervall = KlickIntervall;
            m_Scroll.ZeilenHoehe = (int)tempYabstand;

            // Reads back the scroll position after the user's scrolling, so the row window below
            // already reflects it.
            m_Scrollposition = m_Scroll.Paint();
        }
        else
        {
            tempRect.yMax = tempRect.yMin + 12 + m_Anzahl * tempYabstand; // Position y Max hier bei nicht scrollbarer Tabelle berechnen
        }

        // Rows start 6 units lower. yMax is reset to one row height for both the scrolling and the
        // non-scrolling cases.
        tempRect.yMin += 6;
        tempRect.yMax = tempRect.yMin + tempYabstand;

        // Types 5 and 3 reuse the m_Zeile row textures of types 2 and 0; every other type indexes
        // m_Zeile with m_Typ itself.
        int tempFall = m_Typ;
        if (m_Typ == 5) tempFall = 2;
        if (tempFall == 3) tempFall = 0;

        GUI.skin.button.active.background = guiToken.m_Zeile[tempFall];

        // When scrolling, the window covers m_ScrollAnzeigeElemente rows starting at the scroll
        // position. Example: position 4 with 6 visible rows draws rows 4 to 9.
        if (m_Scrollan == true)
        {
            start = m_Scrollposition;
            stop = start + m_ScrollAnzeigeElemente;
        }
        else
        {
            start = 0;
            stop = m_Anzahl;
        }

        int tempRonMenue = 0;
        bool tempbool = false;

        for (int counter = start; counter < stop; counter++)
        {
            // flagcolor stays black either way; only the color code changes with the row.
            if (m_ZeilenFarbStatus.Count > counter)
            {
                flagcolor = Color.black;
                tempRonMenue = m_ZeilenFarbStatus[counter];
            }
            else
            {
                flagcolor = Color.black;
                tempRonMenue = 0;
            }

            if (m_marked.Contains(counter))
            {
                tempbool = true;
            }
            else
            {
                tempbool = false;
            }

            // The pad background is drawn before the button, so the button and the cells appear
            // over it.
            if (m_PadSteuerungan == true && counter == m_Auswahl) GUI.DrawTexture(tempRect, guiToken.m_TabHintergrund[m_Pad_makiert]);

            if (counter == m_selektiert && m_Auswahlbalken_aktiv == true)
            {
                // Types 0, 2, 3 and 5 pick the selection bar by pad index; other types always use
                // entry 0 of the second bar set.
                if (m_Typ == 0 || m_Typ == 2 || m_Typ == 3 || m_Typ == 5)
                {
                    GUI.skin.button.normal.background = guiToken.m_Auswahlbalken[m_Pad_makiert];
                    GUI.skin.button.hover.background = guiToken.m_Auswahlbalken_h[m_Pad_makiert];
                }
                else
                {
                    GUI.skin.button.normal.background = guiToken.m_Auswahlbalken2[0];
                    GUI.skin.button.hover.background = guiToken.m_Auswahlbalken2_h[0];
                }
            }
            else
            {
                GUI.skin.button.normal.background = guiToken.m_Zeile[tempFall];
                if (m_Typ == 0 || m_Typ == 2 || m_Typ == 3 || m_Typ == 5)
                {
                    // For these types the hover texture equals the normal one, so rows show no
                    // hover change.
                    GUI.skin.button.hover.background = guiToken.m_Zeile[tempFall];
                }
                else
                {
                    GUI.skin.button.hover.background = guiToken.m_Zeile_h[tempFall];
                }
            }
            if (m_Elementmarkiert.Count > counter && m_Elementmarkiert[counter] == true)
            {
                GUI.skin.button.normal.background = guiToken.m_Zeile_h[tempFall];
            }

            // An empty button over the whole row catches the click before the cells are drawn on
            // top of it.
            if (GUI.Button(tempRect, ""))
            {
                m_Update = true;
                if (keinWahlmoeglich) m_selektiert = -1;
                else if (counter != m_selektiert)
                {
                    m_selektiert = counter;
                }
            }

            string printString;
            // tempRect3 is the cell rectangle; it keeps the row's height and is moved column by
            // column along the row.
            Rect tempRect3 = tempRect;
            tempRect3.yMin = tempRect.yMin;
            tempRect3.yMax = tempRect.yMax;
            tempRect3.xMin = SpRect[0].xMin;
            tempRect3.xMax = SpRect[0].xMax;

            printString = m_Spalten1[counter];
            // Rectangles are recorded only during the first pass after a reset, so each column's
            // list matches the rows drawn in that pass.
            if (!m_klickbereicheGesetzt)
            {
                m_spaltenKlickbereiche[0].m_Klickbereiche.Add(tempRect3);
            }
            TabellenZelle(printString, tempRect3, 0, flagcolor, tempRonMenue, tempbool);

            if (m_AnzahlSpalten > 1)
            {
                printString = m_Spalten2[counter];
                tempRect3.xMin = SpRect[1].xMin;
                tempRect3.xMax = SpRect[1].xMax;
                if (!m_klickbereicheGesetzt)
                {
                    m_spaltenKlickbereiche[1].m_Klickbereiche.Add(tempRect3);
                }
                TabellenZelle(printString, tempRect3, 1, flagcolor, tempRonMenue, tempbool);
                if (mitRahmen)
                {
                    if (m_Typ == 0 || m_Typ == 2 || m_Typ == 3 || m_Typ == 5)
                    {
                        GUI.DrawTexture(new Rect(tempRect3.xMin, tempRect3.yMin, 2, tempRect3.height), guiToken.m_Linie);
                    }
                }
            }
            if (m_AnzahlSpalten > 2)
            {

                printString = m_Spalten3[counter];
                tempRect3.xMin = SpRect[2].xMin;
                tempRect3.xMax = SpRect[2].xMax;
                if (!m_klickbereicheGesetzt)
                {
                    m_spaltenKlickbereiche[2].m_Klickbereiche.Add(tempRect3);
                }
                TabellenZelle(printString, tempRect3, 2, flagcolor, tempRonMenue, tempbool);
                if (mitRahmen)
                {
                    if (m_Typ == 0 || m_Typ == 2 || m_Typ == 3 || m_Typ == 5)
                    {
                        GUI.DrawTexture(new Rect(tempRect3.xMin, tempRect3.yMin, 2, tempRect3.height), guiToken.m_Linie);
                    }
                }
            }
            if (m_AnzahlSpalten > 3)
            {
                // Columns 4 and 5 are drawn only for types 0, 2, 3 and 5. For other types their
                // strings and hit rectangles are skipped, while columns 6 to 10 are still drawn.
                if (m_Typ == 0 || m_Typ == 2 || m_Typ == 3 || m_Typ == 5)
                {
                    printString = m_Spalten4[counter];
                    tempRect3.xMin = SpRect[3].xMin;
                    tempRect3.xMax = SpRect[3].xMax;
                    if (!m_klickbereicheGesetzt)
                    {
                        m_spaltenKlickbereiche[3].m_Klickbereiche.Add(tempRect3);
                    }
                    TabellenZelle(printString, tempRect3, 3, flagcolor, tempRonMenue, tempbool);
                    if (mitRahmen)
                    {
                        GUI.DrawTexture(new Rect(tempRect3.xMin, tempRect3.yMin, 2, tempRect3.height), guiToken.m_Linie);
                    }
                }
            }
            if (m_AnzahlSpalten > 4)
            {
                if (m_Typ == 0 || m_Typ == 2 || m_Typ == 3 || m_Typ == 5)
                {
                    printString = m_Spalten5[counter];
                    tempRect3.xMin = SpRect[4].xMin;
                    tempRect3.xMax = SpRect[4].xMax;
                    if (!m_klickbereicheGesetzt)
                    {
                        m_spaltenKlickbereiche[4].m_Klickbereiche.Add(tempRect3);
                    }
                    TabellenZelle(printString, tempRect3, 4, flagcolor, tempRonMenue, tempbool);
                    if (mitRahmen)
                    {
                        GUI.DrawTexture(new Rect(tempRect3.xMin, tempRect3.yMin, 2, tempRect3.height), guiToken.m_Linie);
                    }
                }
            }
            if (m_AnzahlSpalten > 5)
            {
                printString = m_Spalten6[counter];
                tempRect3.xMin = SpRect[5].xMin;
                tempRect3.xMax = SpRect[5].xMax;
                if (!m_klickbereicheGesetzt)
                {
                    m_spaltenKlickbereiche[5].m_Klickbereiche.Add(tempRect3);
                }
                TabellenZelle(printString, tempRect3, 5, flagcolor, tempRonMenue, tempbool);
                if (mitRahmen)
                {
                    GUI.DrawTexture(new Rect(tempRect3.xMin, tempRect3.yMin, 2, tempRect3.height), guiToken.m_Linie);
                }
            }
            if (m_AnzahlSpalten > 6)
            {
                printString = m_Spalten7[counter];
                tempRect3.xMin = SpRect[6].xMin;
                tempRect3.xMax = SpRect[6].xMax;
                if (!m_klickbereicheGesetzt)
                {
                    m_spaltenKlickbereiche[6].m_Klickbereiche.Add(tempRect3);
                }
                TabellenZelle(printString, tempRect3, 6, flagcolor, tempRonMenue, tempbool);
                if (mitRahmen)
                {
                    GUI.DrawTexture(new Rect(tempRect3.xMin, tempRect3.yMin, 2, tempRect3.height), guiToken.m_Linie);
                }
            }
            if (m_AnzahlSpalten > 7)
            { 
                printString = m_Spalten8[counter];
                tempRect3.xMin = SpRect[7].xMin;
                tempRect3.xMax = SpRect[7].xMax;
                if (!m_klickbereicheGesetzt)
                {
                    m_spaltenKlickbereiche[7].m_Klickbereiche.Add(tempRect3);
                }
                TabellenZelle(printString, tempRect3, 7, flagcolor, tempRonMenue, tempbool);
                if (mitRahmen)
                {
                    GUI.DrawTexture(new Rect(tempRect3.xMin, tempRect3.yMin, 2, tempRect3.height), guiToken.m_Linie);
                }
            }
            if (m_AnzahlSpalten > 8)
            {
                printString = m_Spalten9[counter];
                tempRect3.xMin = SpRect[8].xMin;
                tempRect3.xMax = SpRect[8].xMax;
                if (!m_klickbereicheGesetzt)
                {
                    m_spaltenKlickbereiche[8].m_Klickbereiche.Add(tempRect3);
                }
                TabellenZelle(printString, tempRect3, 8, flagcolor, tempRonMenue, tempbool);
                if (mitRahmen)
                {
                    GUI.DrawTexture(new Rect(tempRect3.xMin, tempRect3.yMin, 2, tempRect3.height), guiToken.m_Linie);
                }
            }
            if (m_AnzahlSpalten > 9)
            {
                printString = m_Spalten10[counter];
                tempRect3.xMin = SpRect[9].xMin;
                tempRect3.xMax = SpRect[9].xMax;
                if (!m_klickbereicheGesetzt)
                {
                    m_spaltenKlickbereiche[9].m_Klickbereiche.Add(tempRect3);
                }
                TabellenZelle(printString, tempRect3, 9, flagcolor, tempRonMenue, tempbool);
                if (mitRahmen)
                {
                    GUI.DrawTexture(new Rect(tempRect3.xMin, tempRect3.yMin, 2, tempRect3.height), guiToken.m_Linie);
                }
            }

            // Moves the row rectangle down by one row height for the next row.
            tempRect.yMin += tempYabstand;
            tempRect.yMax = tempRect.yMin + tempYabstand;
        }

        // Example: m_Anzahl drops from 10 to 4 while row 7 is selected, so the selection becomes
        // 0. A value of -1 is left unchanged.
        if (m_selektiert >= m_Anzahl)
        {
            m_selektiert = 0;
        }

        m_klickbereicheGesetzt = true;
        return m_selektiert;
    }

    /// <summary>
    /// Resets the table to an empty, non-scrolling, non-selectable state with text columns. The
    /// constructor calls it, so an override runs during construction.
    /// </summary>
    public virtual void Nullstellen()
    {
        keinWahlmoeglich = true;
        m_Auswahlbalken_aktiv = false;

        m_Update = false;
        m_Anzahl = 0;
        mitRahmen = true;

        m_Scrollan = false;
        m_ScrollAnzeigeElemente = 6;

        for (int i = 0; i < 10; i++)
        {
            m_SpaltenInhalt[i] = Inhalt.Text;
            m_spaltenKlickbereiche[i].Nullstellen();
        }

        // Clearing this flag makes the next Paint record new hit rectangles for the rows it draws.
        m_klickbereicheGesetzt = false;
        m_marked.Clear();

        NullstellenText();
    }

    /// <summary>
    /// Clears all row strings and per-row markers, but leaves m_Anzahl and the hit rectangles in
    /// place. The caller has to set m_Anzahl to match the refilled lists.
    /// </summary>
    public void NullstellenText()
    {
        m_Spalten1.Clear();
        m_Spalten2.Clear();
        m_Spalten3.Clear();
        m_Spalten4.Clear();
        m_Spalten5.Clear();
        m_Spalten6.Clear();
        m_Spalten7.Clear();
        m_Spalten8.Clear();
        m_Spalten9.Clear();
        m_Spalten10.Clear();
        m_marked.Clear();
        m_ZeilenFarbStatus.Clear();
        m_Elementmarkiert.Clear();
    }

    /// <summary>
    /// Call after setting m_Anzahl, since scrolling is turned on only when there are more rows than
    /// Anzahl. Example: 20 rows with SetScroll(6) scroll with 6 visible rows; 4 rows with
    /// SetScroll(6) do not scroll.
    /// </summary>
    public void SetScroll(int Anzahl)
    {
        // Stored in both cases, so Paint still divides the height by Anzahl. In the 4-row example,
        // each row is therefore one sixth of the content height.
        m_ScrollAnzeigeElemente = Anzahl;
        if (m_Anzahl > Anzahl)
        {
            m_Scroll.m_ScrollAnzeigeElemente = Anzahl;
            m_Scrollan = true;
        }
        else
        {
            m_Scroll.m_ScrollAnzeigeElemente = m_Anzahl;
            m_Scrollan = false;
        }
    }
    /// <summary>
    /// Draws one cell, with its string read according to the column's m_SpaltenInhalt.
    /// </summary>
    private void TabellenZelle(string tempString, Rect tGroesse, int Fall, Color Farbe, int FarbcodeZeile, bool marked)
    {
        // Returns before any skin change or PaintSpaltenArt call, so an empty cell gets no column
        // background.
        if (tempString == "")
        {
            return;
        }

        GUI.skin.label.normal.textColor = Farbe;
        GUI.skin.label.hover.textColor = Color.cyan;

        // The alignment is set before PaintSpaltenArt, so arts 1 to 6 can override it.
        if (m_AnzahlSpalten == 1) GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        else GUI.skin.label.alignment = TextAnchor.MiddleLeft;

        if (m_Typ == 1) GUI.skin.label.alignment = TextAnchor.MiddleLeft;

        // The 3-unit left padding also shifts art backgrounds and icons.
        tGroesse.xMin += 3;

        // Passed by ref because art 4 moves the left edge of the rectangle used below.
        PaintSpaltenArt(Fall, ref tGroesse, FarbcodeZeile, marked);

        switch (m_SpaltenInhalt[Fall])
        {
            default:

                break;

            case Inhalt.Text:

                if (m_Typ == 1)
                {
                    tGroesse.xMin += 10;

                    GUI.Label(tGroesse, tempString);

                    tGroesse.xMin -= 10;
                }
                else if ((m_Typ == 2 || m_Typ == 5) && m_SpaltenArt[Fall] == 5)
                {
                    tGroesse.xMin += 5;

                    GUI.Label(tGroesse, tempString);

                    tGroesse.xMin -= 5;
                }
                else if ((m_Typ == 2 || m_Typ == 5)  && m_SpaltenArt[Fall] == 6)
                {
                    tGroesse.xMax -= 10;

                    GUI.Label(tGroesse, tempString);

                    tGroesse.xMax += 10;
                }
                else
                {
                    GUI.Label(tGroesse, tempString);
                }

                break;

            // The string is an index into guiToken.Fahnen; "-1" means nothing is drawn.
            case Inhalt.Fahne:

                if (tempString == "-1")
                {
                    return;
                }

                if (tempString != null)
                {
                    // Centers a square with the cell's height. Example: width 100 and height 30
                    // move xMin by 35 and make the square 30 wide.
                    tGroesse.xMin += tGroesse.width / 2 - tGroesse.height / 2;
                    tGroesse.xMax = tGroesse.xMin + tGroesse.height;

                    // int.Parse throws FormatException on non-numeric text, so strings in this
                    // column must be integers.
                    int index = int.Parse(tempString);
                    // An index outside the array, or a null entry, draws nothing.
                    if (index < guiToken.Fahnen.Length && index >= 0 && guiToken.Fahnen[index] != null)
                        GUI.DrawTexture(tGroesse, guiToken.Fahnen[index]);
                }

                break;

            case Inhalt.LigaWappen:

                if (tempString == "-1")
                {
                    return;
                }

                if (tempString != null)
                {
                    tGroesse.xMin += tGroesse.width / 2 - tGroesse.height / 2;
                    tGroesse.xMax = tGroesse.xMin + tGroesse.height;
                    // The rectangle loses 3 units at the top and 6 at the bottom, then its width
                    // is set to half its new height. Example: a height of 30 becomes 21, giving a
                    // width of 10.5.
                    tGroesse.yMin += 3;
                    tGroesse.yMax -= 6;
                    tGroesse.xMax = tGroesse.xMin + tGroesse.height/2;

                    if (wappen_Token.liga[int.Parse(tempString)] != null)
                        GUI.DrawTexture(tGroesse, wappen_Token.liga[int.Parse(tempString)]);
                }

                break;

            case Inhalt.VereinsWappen:

                if (tempString == "-1")
                {
                    return;
                }

                if (tempString != null)
                {
                    tGroesse.xMin += tGroesse.width / 2 - tGroesse.height / 2;
                    tGroesse.xMax = tGroesse.xMin + tGroesse.height;

                    // The texture comes from the static Wappen_Token.GetVereinswappen; a null
                    // result draws nothing.
                    Texture2D texture = Wappen_Token.GetVereinswappen(int.Parse(tempString));
                    if (texture != null)
                    {
                        GUI.DrawTexture(tGroesse, texture);
                    }
                }

                break;

            case Inhalt.Tendenz:

                if (tempString == "-1")
                {
                    return;
                }

                // The strings "-1" and "99" both draw nothing.
                if (tempString == "99")
                {
                    return;
                }

                if (tempString != null)
                {
                    // Only the left edge moves, so the image reaches from there to the cell's
                    // right edge. Example: width 100 and height 30 give an image 65 wide.
                    tGroesse.xMin += tGroesse.width / 2 - tGroesse.height / 2;

                    int index = int.Parse(tempString);
                    Texture2D Tendenz_image = guiToken.m_Tendenz[index];
                    if (Tendenz_image != null)
                    {
                        GUI.DrawTexture(tGroesse, Tendenz_image);
                    }
                }

                break;

        }
    }

    /// <summary>
    /// Applies the column's art to the shared label skin. It may draw a background and, for art 4,
    /// move the rectangle's left edge.
    /// </summary>
    public void PaintSpaltenArt(int Fall, ref Rect tGroesse, int FarbcodeZeile, bool marked)
    {
        switch (m_SpaltenArt[Fall])
        {
            default:

                break;

            case 0:

                // The font style is set only for art 0. Cells of other arts keep whatever style
                // the last art-0 cell left in GUI.skin.
                if (marked)
                {
                    GUI.skin.label.fontStyle = FontStyle.Bold;
                }
                else
                {
                    GUI.skin.label.fontStyle = FontStyle.Normal;
                }

                break;

            case 1:

                // FarbcodeZeile selects the background from guiToken.m_SpaltenPlatz; values such
                // as FarbStatus.MeineTeamsHell are passed in as these indices.
                GUI.DrawTexture(tGroesse, guiToken.m_SpaltenPlatz[FarbcodeZeile]);
                GUI.skin.label.alignment = TextAnchor.MiddleCenter;

                break;

            case 2:

                if (!marked)
                {
                    GUI.DrawTexture(tGroesse, guiToken.m_SpaltenArt[0]);
                }
                else
                {
                    GUI.DrawTexture(tGroesse, guiToken.m_SpaltenArt_marked[0]);
                }
                GUI.skin.label.alignment = TextAnchor.MiddleCenter;

                break;

            case 3:

                if (!marked)
                {
                    GUI.DrawTexture(tGroesse, guiToken.m_SpaltenArt[1]);
                }
                else
                {
                    GUI.DrawTexture(tGroesse, guiToken.m_SpaltenArt_marked[1]);
                }
                GUI.skin.label.alignment = TextAnchor.MiddleCenter;

                break;

            case 4:

                if (!marked)
                {
                    GUI.DrawTexture(tGroesse, guiToken.m_SpaltenArt[0]);
                }
                else
                {
                    GUI.DrawTexture(tGroesse, guiToken.m_SpaltenArt_marked[0]);
                }
                // Moves the text 26 units right of the background's left edge.
                tGroesse.xMin = tGroesse.xMin + 26;
                GUI.skin.label.alignment = TextAnchor.MiddleLeft;

                break;
            case 5:

                GUI.skin.label.alignment = TextAnchor.UpperLeft;
                // Nothing in this class turns wordWrap off again, so it stays on for labels drawn
                // afterwards.
                GUI.skin.label.wordWrap = true;

                break;
            case 6:

                GUI.skin.label.alignment = TextAnchor.UpperRight;
                GUI.skin.label.wordWrap = true;

                break;
        }
    }

    /// <summary>
    /// Moves the pad cursor one row at most once per KlickIntervall and returns the cursor row. It
    /// returns -1 while pad control is off.
    /// </summary>
    public int Padlhochrunter(bool hoch)
    { //true für hoch runter für false
        if (m_PadSteuerungan == true)
        {
            if (hoch == true)
            {
                // Example: with KlickIntervall 0.1, a step at 5.00 s blocks further steps until
                // just after 5.10 s. Calls made in between only return the current row.
                if (Time.realtimeSinceStartup > m_Klicktime)
                {
                    m_Klicktime = Time.realtimeSinceStartup + KlickIntervall;

                    // Moving up from row 0 wraps to the last row. With m_Anzahl at 0 this gives
                    // -1.
                    if (m_Auswahl > 0) { m_Auswahl--; m_Update = true; }
                    else { m_Auswahl = m_Anzahl - 1; m_Update = true; }
                }
            }
            else
            {
                if (Time.realtimeSinceStartup > m_Klicktime)
                {
                    m_Klicktime = Time.realtimeSinceStartup + KlickIntervall;

                    // Moving down from the last row wraps to row 0.
                    if (m_Auswahl < m_Anzahl - 1) { m_Auswahl++; m_Update = true; }
                    else { m_Auswahl = 0; m_Update = true; }
                }
            }
            // Returned even when throttling skipped the step.
            return m_Auswahl;
        }
        else
        {
            return (-1);
        }
    }

}
