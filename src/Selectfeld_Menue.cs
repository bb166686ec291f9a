/*
 * Stacks a column of Selectfeld controls with optional OK and reset buttons below them, and drives
 * them by gamepad and mouse. The constructor creates the fields and, when Typ is above 0, the two
 * buttons; callers then set position, spacing, font size and m_Anzahl_Buttons and call StartB to
 * lay everything out. m_Sel holds a field index, -1 for none, 999 for OK or 998 for reset, and
 * both the stick navigation and Paint use those two codes.
 */
using UnityEngine;

public class Selectfeld_Menue
{

    public int AnzahlFelder;
    float PadTime;
    public float PadKlickTime;
    public int m_Fontgr;
    public Rect m_Startpos;
    public int m_Abstand;
    public int m_Sel;
    public int m_Typ;
    /// <summary>
    /// Number of buttons in use: 0 for none, 1 for OK only, 2 or more for OK and reset.
    /// </summary>
    public int m_Anzahl_Buttons ;
    public Button ok;
    public Button reset;

    /// <summary>
    /// Fixed at ten slots, so a count above 10 makes the constructor throw
    /// IndexOutOfRangeException.
    /// </summary>
    public Selectfeld[] sfeld = new Selectfeld[10];
    public Selectfeld_Menue(int Anzahl,int Typ=0)
    {
        AnzahlFelder = Anzahl;
        m_Typ = Typ;
        for (int i = 0; i < AnzahlFelder; i++)
        {
            sfeld[i] = new Selectfeld();
        }
        // ok and reset exist only when Typ is above 0, which is why every later access checks
        // m_Typ first.
        if (Typ >0)
        {
            ok = new Button();
            reset = new Button();
        }
    }
    public void StartB()
    {
        Rect temp = m_Startpos;

        for (int i = 0; i < AnzahlFelder; i++)
        {
            sfeld[i].m_Fontgr = m_Fontgr;
            sfeld[i].m_Pos = temp;
            sfeld[i].m_Typ = 1;
            // Each field gets the same five entries and starts on entry 0.
            sfeld[i].m_TextAnzahl = 5;
            sfeld[i].m_Text[0] = "Nicht im Editor";
            sfeld[i].m_Text[1] = "S 2";
            sfeld[i].m_Text[2] = "S 3";
            sfeld[i].m_Text[3] = "S 4";
            sfeld[i].m_Text[4] = "S 5";

            sfeld[i].m_Wert = 0;
            temp.yMin += m_Abstand;
            temp.yMax += m_Abstand;
        }
        // After the loop temp sits one step below the last field, which is where the buttons go.
        // With two buttons each takes half the width minus 1, and reset starts 2 pixels after OK:
        // a 300 wide row gives 149, a gap of 2, then 149.
        if(m_Typ>0)
        {
            ok.m_Fontgr = m_Fontgr;
            float width;
            width = temp.width;
            if(m_Anzahl_Buttons>1)
            {
                width = temp.width / 2 - 1;
            }
            temp.xMax = temp.xMin + width;
            ok.m_Pos = temp;
            ok.m_Text = Sprache.Text(502);

            if (m_Anzahl_Buttons > 1)
            {

                temp.xMin = temp.xMax + 2;
                temp.xMax = temp.xMin + width;
                reset.m_Fontgr = m_Fontgr;
                reset.m_Pos = temp;
                reset.m_Text = Sprache.Text(19);

            }
        }


        m_Sel = -1;
    }
    public int UpdatePadMenu()
    {
        if (Input.GetAxis("PadY") > 0.3F)
        {
            selElementHoch();

        }
        if (Input.GetAxis("PadY") < -0.3F)
        {
            selElementRunter();
        }
        // Left passes true and right passes false to the selected field, while the Y axis above
        // moves between rows.
        if (Input.GetAxis("PadX") < -0.3F)
        {
            ElementPad(true);

        }
        if (Input.GetAxis("PadX") > 0.3F)
        {
            ElementPad(false);
        }

        // PadA counts at most once per 0.6 seconds and reports m_Sel, including 999 or 998.
        if (Input.GetButton("PadA") && (PadKlickTime < Time.realtimeSinceStartup))
        {
            PadKlickTime = Time.realtimeSinceStartup + 0.6F;
            return m_Sel;
        }
        return -1;
    }

    /// <summary>
    /// Cycles forward through the fields, then to OK if there is at least one button, then to reset
    /// if there are at least two, then back to 0; with 3 fields and 2 buttons the order is 0, 1, 2,
    /// 999, 998, 0. From -1 it goes to 0. The codes are set even when m_Typ is 0, and only the
    /// highlight needs the buttons.
    /// </summary>
    public void selElementHoch()
    {
        if (Time.realtimeSinceStartup > PadTime)
        {
            if (m_Sel < AnzahlFelder - 1)
            {
                m_Sel++;
                if (m_Typ > 0)
                {
                    ok.m_selektiert = false;
                    reset.m_selektiert = false;
                }
            }
            else
            {
                if ((m_Sel == AnzahlFelder - 1) && m_Anzahl_Buttons >= 1)
                {
                    m_Sel = 999;
                    if (m_Typ > 0)
                    {
                        ok.m_selektiert = true;
                        reset.m_selektiert = false;
                    }
                }
                else
                {
                    if ((m_Sel == 999) && m_Anzahl_Buttons >= 2)
                    {
                        m_Sel = 998;
                        if (m_Typ > 0)
                        {
                            ok.m_selektiert = false;
                            reset.m_selektiert = true;
                        }
                    }
                    else
                    {
                        m_Sel = 0;
                        if (m_Typ > 0)
                        {
                            ok.m_selektiert = false;
                            reset.m_selektiert = false;
                        }
                    }
                }

            }

            PadTime = Time.realtimeSinceStartup + 0.2F;
        }

    }

    /// <summary>
    /// Reverse of selElementHoch: with 3 fields and 2 buttons the order is 2, 1, 0, 998, 999, 2.
    /// From 0 with a single button it goes to 999, and from 999 or -1 it goes to the last field.
    /// </summary>
    public void selElementRunter()
    {
        if (Time.realtimeSinceStartup > PadTime)
        {
            if (m_Sel > 0 && m_Sel < 998)
            {
                m_Sel--;
                if (m_Typ > 0)
                {
                    ok.m_selektiert = false;
                    reset.m_selektiert = false;
                }
            }
            else
            {
                if (m_Sel == 998)
                {
                    m_Sel = 999;
                    if (m_Typ > 0)
                    {
                        ok.m_selektiert = true;
                        reset.m_selektiert = false;
                    }
                }
                else
                {
                    if ((m_Sel == 0) && m_Anzahl_Buttons >= 1)
                    {
                        if (m_Anzahl_Buttons >= 2)
                        {

                            m_Sel = 998;
                            if (m_Typ > 0)
                            {
                                ok.m_selektiert = false;
                                reset.m_selektiert = true;
                            }
                        }
                        else
                        {
                            m_Sel = 999;
                            if (m_Typ > 0)
                            {
                                ok.m_selektiert = true;
                                reset.m_selektiert = false;
                            }
                        }
                    }
                    else
                    {
                        m_Sel = AnzahlFelder - 1;
                        if (m_Typ > 0)
                        {
                            ok.m_selektiert = false;
                            reset.m_selektiert = false;
                        }
                    }
                }
            }
            PadTime = Time.realtimeSinceStartup + 0.2F;
        }
    }
    public void ElementPad(bool rechts)
    {
        // The codes 998 and 999, and -1, have no field to change.
        if (m_Sel > 900)
        {
            return;
        }
        if (m_Sel < 0)
        {
            return;
        }

        // Shares PadTime with up and down moves, so one 0.2 second delay covers both axes.
        if (Time.realtimeSinceStartup > PadTime)
        {
            sfeld[m_Sel].ElementPad(rechts);
            PadTime = Time.realtimeSinceStartup + 0.2F;
        }

    }

    public int Paint()
    {
        int temp = -1;
        for (int i = 0; i < AnzahlFelder; i++)
        {
            if (i == m_Sel)
            {
                sfeld[i].m_selektiert = true;
            }
            else
            {
                sfeld[i].m_selektiert = false;
            }
            sfeld[i].Paint();
        }

        if (m_Typ > 0)
        {
            // Returns 999 for an OK click and 998 for a reset click, matching m_Sel's codes,
            // otherwise -1; an OK click returns before reset is drawn in that frame.
            if ((m_Anzahl_Buttons > 0)&&ok.Paint())
            {
                return 999;
            }
            if ((m_Anzahl_Buttons >1)&&reset.Paint())
            {
                return 998;
            }
        }
        return temp;
    }
}
