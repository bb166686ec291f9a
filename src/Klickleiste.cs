/*
 * Implements a horizontal slider for an integer m_Wert between m_MinWert and m_MaxWert, drawn with
 * textures from GUI_Token and a DragElement knob. SetKnobPos turns the value into the knob
 * rectangle and into the width of the filled part, m_AnzeigePos; SetPos and MausKlickPos both end
 * in it. Paint handles mouse wheel and click input for types 0 and 2 and then draws the bar
 * according to m_Typ, so it must run inside OnGUI each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Klickleiste
{

    protected GUI_Token guiToken;
    public Rect m_Pos;
    public Rect m_AnzeigePos;

    public DragElement Knob;
    public int m_Typ;

    public int m_Wert, m_MinWert, m_MaxWert;
    /// <summary>
    /// When exactly 0, MausRad undoes each upward wheel step.
    /// </summary>
    public int m_CurrentMax;
    float m_Klicktime;
    public float m_KlickIntervall;



    //Konstruktor
    public Klickleiste()
    {
        m_CurrentMax = -1;
        m_KlickIntervall = 0.05f;
        Knob = new DragElement();
        Knob.DragBasis = this;
        this.SetPos(new Rect(100, 100, 240, 50));
        this.m_AnzeigePos = new Rect(100, 100, 0, 50);
        guiToken = GUI_Token.instance;
        m_Typ = 0;
    }
    public void SetPos(Rect Pos)
    {
        this.m_Pos = Pos;
        SetKnobPos(m_Wert);

    }
    /// <summary>
    /// Needs m_MaxWert to differ from m_MinWert. The value maps onto the width minus the height, so
    /// the knob fits inside the bar: width 240, height 50, range 0..100 and value 50 give len 95, a
    /// 60 px knob (the height plus 5 px above and below) starting at xMin+95, and a fill ending at
    /// the knob's centre, xMin+125.
    /// </summary>
    public void SetKnobPos(int Wert)
    {
        Rect KnobRahmen = this.m_Pos;
        this.m_Wert = Wert;

        int len = (int)((Wert - this.m_MinWert) * (this.m_Pos.width - this.m_Pos.height) / (this.m_MaxWert - this.m_MinWert));
        m_AnzeigePos = m_Pos;
        m_AnzeigePos.xMax = KnobRahmen.xMin + len;
        KnobRahmen.xMin = KnobRahmen.xMin + len;
        KnobRahmen.yMin = KnobRahmen.yMin - 5;
        KnobRahmen.yMax = KnobRahmen.yMax + 5;
        KnobRahmen.xMax = KnobRahmen.xMin + KnobRahmen.height;
        //anz machen
        m_AnzeigePos.xMax = m_AnzeigePos.xMax + (KnobRahmen.width / 2);
        Knob.SetPos(KnobRahmen, false);
    }
    public bool MausRad() //löst wert verändern aus
    {
        // The wheel is read only while the pointer is over the bar; otherwise delta stays 0 and
        // nothing changes.
        float delta = 0.0f;
        if (HF.MausRect(this.m_Pos))
        {
            delta = Input.GetAxis("Mouse ScrollWheel");//GameController
        }
        //zeit einhalten
        if (Time.realtimeSinceStartup > m_Klicktime)
        {
            //er drückt runter zieht nach rechts=Diff klein
            if (delta < 0.0f)
            {
                m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
                this.m_Wert = this.m_Wert + 1;
                // True only when m_CurrentMax is exactly 0, which cancels the increment.
                if (m_CurrentMax <= 0 && m_CurrentMax >= 0)
                {
                    this.m_Wert = this.m_Wert - 1;
                }

                // A negative m_MaxWert disables the upper clamp here.
                if (this.m_Wert > this.m_MaxWert && this.m_MaxWert >= 0)
                {
                    this.m_Wert = this.m_MaxWert;
                }

            }
            else if (delta > 0.0f)
            {
                m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
                this.m_Wert = this.m_Wert - 1;

                if (this.m_Wert < this.m_MinWert)
                {
                    this.m_Wert = this.m_MinWert;
                }
            }


        }


        // Always false; the new value is left in m_Wert.
        return false;
    }
    public bool MausKlick()
    {
        if (HF.MausRect(this.m_Pos) && Input.GetMouseButtonUp(0))
        {
            this.MausKlickPos();
        }
        return false;
    }
   
    public void MausKlickPos()//Slider hier so richtig dass knopf unter maus pos bleibt
    {
        float Posx = Input.mousePosition.x;

        // Maps the screen mouse x into native GUI coordinates, then into the range from m_MinWert
        // to m_MaxWert: x at the bar's middle with range 0..100 gives about 50.
        float neuWert = (((GUI_Token.native_width * Posx / Screen.width) - this.m_Pos.xMin) / this.m_Pos.width * (m_MaxWert - this.m_MinWert)) + this.m_MinWert;

        // For a 0..100 range, positions above 99.3 snap to 100 so that a click can reach the
        // maximum.
        if (m_MaxWert == 100 && neuWert > 99.3f)
        {
            neuWert = 100.0f; //weil nur in pixeln gearbeitet wird
        }



        // Types 0 and 1 pass the old and new values through SliderSteuerung.CalSliderValue; other
        // types take the truncated position directly, and both results are clamped below.
        if (this.m_Typ == 0 || m_Typ == 1)
        {
            m_Wert = SliderSteuerung.CalSliderValue(m_Wert, (int)neuWert);
        }
        else
        {
            m_Wert = (int)neuWert;
        }


        if (this.m_Wert > this.m_MaxWert)
        {
            this.m_Wert = this.m_MaxWert;
        }

        if (this.m_Wert < this.m_MinWert)
        {
            this.m_Wert = this.m_MinWert;
        }

        this.SetKnobPos(this.m_Wert);
    }


    public bool Paint()
    {
        // Types 1 and other values only draw; they take no input here.
        if (m_Typ == 0 || m_Typ == 2)
        {
            this.MausRad();
            this.MausKlick();
        }


        float prozent = ((float)(this.m_Wert) - (float)this.m_MinWert) / ((float)m_MaxWert - (float)m_MinWert);
        // Small non-zero fills are pulled toward 12%, so a tiny value stays visible: 0.02 becomes
        // 0.02 + 0.10/1.9 ≈ 0.073, while 0 stays 0.
        if (prozent > 0.0f && prozent < 0.12f)
        {
            prozent = prozent + (0.12f - prozent) / 1.9f;
        }

        //0= normal 1= normal zu sicherheit
        if (m_Typ == 0)
        {

            GUI.DrawTexture(m_Pos, guiToken.m_SliderBar[0]);
            // The texture coordinates take the left prozent part of the fill texture and stretch
            // it over m_AnzeigePos.
            GUI.DrawTextureWithTexCoords(m_AnzeigePos, guiToken.m_SliderBar[1], new Rect(0.0f, 0.0f, prozent, 1.0f), true);
            Knob.Paint(true);

        }
        else if (m_Typ == 2)
        {
            GUI.DrawTexture(m_Pos, guiToken.m_SliderBar[0]);
            GUI.DrawTextureWithTexCoords(m_AnzeigePos, guiToken.m_SliderBar[3], new Rect(0.0f, 0.0f, prozent, 1.0f), true);
            Knob.Paint(true);
        }
        else if (m_Typ == 1)
        {
            // Above 98% the empty background is not drawn; types 1 and other values draw no knob.
            if (prozent > 0.98f)
            {
                GUI.DrawTextureWithTexCoords(m_AnzeigePos, guiToken.m_SliderBar[2], new Rect(0.0f, 0.0f, prozent, 1.0f), true);
            }
            else
            {
                GUI.DrawTexture(m_Pos, guiToken.m_SliderBar[0]);
                GUI.DrawTextureWithTexCoords(m_AnzeigePos, guiToken.m_SliderBar[2], new Rect(0.0f, 0.0f, prozent, 1.0f), true);

            }
        }
        else
        {

            if (prozent > 0.98f)
            { //100%
                GUI.DrawTextureWithTexCoords(m_AnzeigePos, guiToken.m_SliderBar[2], new Rect(0.0f, 0.0f, prozent, 1.0f), true);
            }
            else
            {
                GUI.DrawTexture(m_Pos, guiToken.m_SliderBar[0]);
                GUI.DrawTextureWithTexCoords(m_AnzeigePos, guiToken.m_SliderBar[2], new Rect(0.0f, 0.0f, prozent, 1.0f), true);
            }
        }







        return false;

    }
}
