/*
 * Steps an integer value with two repeating image buttons and the mouse wheel over m_Pos. Paint
 * calls Configuration, which resets the range to 0..AnzahlElemente-1 and creates the buttons on
 * first use. PaintPfeile then applies clicks and wheel steps and returns the value. richtung
 * reports the last step as -1 or +1 and is left untouched when nothing changes.
 */
using UnityEngine;

public class PfeilSelectfeld
{
    // Begriff eigentlich falsch, da im Prinzip nur zwei Buttons, deren Wert (-1 oder +1) zum DisplayWert addiert wird
    public int AnzahlElemente;
	
    public Rect linkerPfeil;                // linker Pfeil zum Umblättern
    public Rect rechterPfeil;               // rechter Pfeil

    public Rect m_Pos;
    int tempWert;
    public bool m_selektiert;

    public Bildbutton hochButton;
    public Bildbutton runterButton;

    public int m_MinWert=0;
    public int m_MaxWert=0;
    public int m_Wert
    {
        get
        {
            return tempWert;
        }
        set
        {
             tempWert = value;
        }
    }
    public float m_KlickIntervall;
    float m_Klicktime;

    public int m_Ebene;    // zu welcher Dialogebene gehört das Element

    public bool m_Ueberrolllen= true;

    public int Paint(ref int richtung)
    {
		// With no elements nothing is drawn and -1 is returned.
		if (AnzahlElemente == 0) return -1;
        Configuration();

        int ret = PaintPfeile(ref richtung);
        if (ret < 0) { ret = 0; m_Wert = ret; }

        return m_Wert;
    }
    public void Configuration()
    {
        m_KlickIntervall = 0.2f;

        m_MinWert = 0;
        m_MaxWert = AnzahlElemente-1;
        // hochButton sits on linkerPfeil, shows the runterButton images and lowers the value.
        // runterButton does the reverse on rechterPfeil.
        if (hochButton == null)
        {
            hochButton = new Bildbutton();
            hochButton.m_Bild = GUI_Token.instance.runterButton;
            hochButton.m_Bild_h = GUI_Token.instance.runterButton_h;
            hochButton.m_Repeat = true;
            hochButton.m_KlickIntervall = m_KlickIntervall;
        }
        hochButton.m_Pos = new Rect(linkerPfeil);

        if (runterButton == null)
        {
            runterButton = new Bildbutton();
            runterButton.m_Bild = GUI_Token.instance.hochButton;
            runterButton.m_Bild_h = GUI_Token.instance.hochButton_h;
            runterButton.m_Repeat = true;
            runterButton.m_KlickIntervall = m_KlickIntervall;
        }
        runterButton.m_Pos = new Rect(rechterPfeil);
    }
    public void Nullstellen()
    {
    }
    public int PaintPfeile(ref int richtung)
    {
        float scroll = 0;
        if (HF.MausRect(m_Pos))
        {
            scroll = Input.GetAxis("Mouse ScrollWheel");
        }

        if (hochButton.Paint())
        {
            // Clicks count only when main-screen input is not blocked or the field belongs to a
            // dialog level above 0.
            if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
            {
                m_Wert -= 1;
                richtung = -1;
            }
        }
        if (runterButton.Paint())
        {
            if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
            {
                m_Wert += 1;
                richtung = 1;
            }
        }

        // Button steps wrap when m_Ueberrolllen is set: with 5 elements, 4 + 1 becomes 0 and 0 - 1
        // becomes 4. The upper check is skipped when m_MaxWert is negative.
        if (m_Ueberrolllen)
        {
            if (m_Wert < m_MinWert) m_Wert = m_MaxWert;
            if (m_Wert > m_MaxWert && m_MaxWert >= 0) m_Wert = m_MinWert;
        }
        else
        {
            if (m_Wert < m_MinWert) m_Wert = m_MinWert;
            if (m_Wert > m_MaxWert && m_MaxWert >= 0) m_Wert = m_MaxWert;
        }

        // Wheel steps are limited to one per m_KlickIntervall (0.2 s) of real time. They always
        // clamp at the ends, even when wrapping is on.
        if (Time.realtimeSinceStartup > m_Klicktime)
        {
            if (!Main_Grafik.BlockMainScreenInput || m_Ebene > 0)
            {
                if (scroll > 0)
                {
                    m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
                    m_Wert++;
                    richtung = 1;
                    if (m_Wert > m_MaxWert && m_MaxWert >= 0) m_Wert = m_MaxWert;
                }
                else if (scroll < 0)
                {
                    m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
                    m_Wert--;
                    richtung = -1;
                    if (m_Wert < m_MinWert) m_Wert = m_MinWert;
                }
            }
        }
        return m_Wert;
    }
}
