/*
 * Draws a clickable text label with Unity's immediate-mode GUI and reports a click as the return
 * value of Paint. Paint first applies base font and colour settings to the shared label skin in
 * Configuration. It then sets the text colour to m_HoverFarbe while the mouse is over m_Pos and to
 * m_Farbe otherwise, optionally drawing a selection background and a marker dot. A release of the
 * left mouse button over the label counts as a click at most once per m_KlickIntervall of real
 * time. When m_Tooltip_an is set, PaintTooltip shows a Tooltip below the label after the pointer
 * has stayed on it for TT_Verzoegerung seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class KlickLabel
{
    GUI_Token guiToken;
    public Rect m_Pos;
    public string m_Text;
    public TextAnchor m_Alligment;
    public int m_Fontgr;
    public Enums.Farbe m_Farbe;
    public Enums.Farbe m_HoverFarbe;
    public bool m_selektiert;
    public bool mit_Punkt;
    public Texture2D Hintergrund;
    public Texture2D punkt, punkt_h;
    /// <summary>
    /// Real time before which further clicks are ignored; it starts at 0, so the first click
    /// counts.
    /// </summary>
    float m_Klicktime;
    public bool m_Tooltip_an;
    public string m_Tooltip_Text;
    Tooltip m_tooltip;
    public int m_Tooltip_Typ;
    /// <summary>
    /// Records that the pointer is already on the label, so TT_Start is set only on entry.
    /// </summary>
    bool TT_aktiv;
    float TT_Start;
    public float TT_Verzoegerung = 1.0f;
    public float m_KlickIntervall;
    /// <summary>
    /// Layer of the label; layer 0 loses its hover colour while Main_Grafik.BlockMainScreenInput is
    /// set.
    /// </summary>
    public int m_Ebene;

    //Konstruktor
    public KlickLabel()
    {
        m_Ebene = 0;
        mit_Punkt = false;
        m_KlickIntervall=0.1f;
        m_selektiert = false;
        m_Pos = new Rect(100, 100, 240, 50);
        m_Text = "";
        m_Alligment = TextAnchor.MiddleCenter;
        m_Fontgr = 25;
        m_Farbe = Enums.Farbe.schwarz;
        m_HoverFarbe = Enums.Farbe.weiss;
        m_Tooltip_an = false;

        m_tooltip = new Tooltip();
        guiToken = GUI_Token.instance;
        // Textures come from the shared GUI_Token instance, so it must exist before a KlickLabel
        // is built.
        Hintergrund = this.guiToken.KlickLabelSel;
        punkt = this.guiToken.Punkt;
        punkt_h = this.guiToken.Punkt_h;

    }
    public bool Paint()
    {
        Configuration();
        bool klick = false;

        if (m_selektiert)
        {
            // The background extends 8 px left of m_Pos so that it also covers the dot drawn at
            // xMin-8.
            GUI.DrawTexture(new Rect(this.m_Pos.xMin - 8, this.m_Pos.yMin, this.m_Pos.width + 8, this.m_Pos.height), Hintergrund);
        }
        if (this.mit_Punkt)
        {
            if (HF.MausRect(new Rect(this.m_Pos.xMin, this.m_Pos.yMin, this.m_Pos.width, this.m_Pos.height)))
            {
                GUI.DrawTexture(new Rect(this.m_Pos.xMin - 8, this.m_Pos.yMin + 2, 12, 12), punkt_h);
            }
            else //grün Pad
            {
                GUI.DrawTexture(new Rect(this.m_Pos.xMin - 8, this.m_Pos.yMin + 2, 12, 12), punkt);
            }
        }

        //mouse hover
        Color tempfarbe = new Color(1, 1, 1, 1);
        bool hvr = false;
        if (HF.MausRect(new Rect(this.m_Pos.xMin, this.m_Pos.yMin, this.m_Pos.width, this.m_Pos.height)))//hover hier nicht gut
        {
            //mouseover
            switch (this.m_HoverFarbe)
            {
                case Enums.Farbe.weiss:
                    tempfarbe.r = 1.0f;
                    tempfarbe.g = 1.0f;
                    tempfarbe.b = 1.0f;
                    tempfarbe.a = 1.0f;
                    break;

                case Enums.Farbe.schwarz:
                    tempfarbe.r = 0;
                    tempfarbe.g = 0;
                    tempfarbe.b = 0;
                    tempfarbe.a = 1;
                    break;


                case Enums.Farbe.blau:
                    tempfarbe.r = HF.RGBzuFarbe(18);
                    tempfarbe.g = HF.RGBzuFarbe(146);
                    tempfarbe.b = HF.RGBzuFarbe(159);
                    break;


                case Enums.Farbe.rot:
                    tempfarbe.r = HF.RGBzuFarbe(245);
                    tempfarbe.g = HF.RGBzuFarbe(39);
                    tempfarbe.b = HF.RGBzuFarbe(39);
                    break;
                case Enums.Farbe.hellgrau:
                    tempfarbe.r = HF.RGBzuFarbe(200);
                    tempfarbe.g = HF.RGBzuFarbe(200);
                    tempfarbe.b = HF.RGBzuFarbe(200);
                    break;
                case Enums.Farbe.dunkelgrau:
                    tempfarbe.r = HF.RGBzuFarbe(100);
                    tempfarbe.g = HF.RGBzuFarbe(100);
                    tempfarbe.b = HF.RGBzuFarbe(100);
                    break;
            }
            tempfarbe.a = 1;
            hvr = true;
        }
        else
        {
            switch (this.m_Farbe) //Text in Farbe
            {
                case Enums.Farbe.weiss:
                    tempfarbe.r = 1.0f;
                    tempfarbe.g = 1.0f;
                    tempfarbe.b = 1.0f;
                    tempfarbe.a = 1.0f;
                    break;

                case Enums.Farbe.schwarz:
                    tempfarbe.r = 0;
                    tempfarbe.g = 0;
                    tempfarbe.b = 0;
                    tempfarbe.a = 1;
                    break;

                case Enums.Farbe.rot:
                    tempfarbe.r = HF.RGBzuFarbe(245);
                    tempfarbe.g = HF.RGBzuFarbe(39);
                    tempfarbe.b = HF.RGBzuFarbe(39);
                    break;

                case Enums.Farbe.blau:
                    tempfarbe.r = HF.RGBzuFarbe(18);
                    tempfarbe.g = HF.RGBzuFarbe(146);
                    tempfarbe.b = HF.RGBzuFarbe(159);
                    break;
                case Enums.Farbe.hellgrau:
                    tempfarbe.r = HF.RGBzuFarbe(200);
                    tempfarbe.g = HF.RGBzuFarbe(200);
                    tempfarbe.b = HF.RGBzuFarbe(200);
                    break;
                case Enums.Farbe.dunkelgrau:
                    tempfarbe.r = HF.RGBzuFarbe(100);
                    tempfarbe.g = HF.RGBzuFarbe(100);
                    tempfarbe.b = HF.RGBzuFarbe(100);
                    break;
            }

        }
        // Setting hover to the same colour keeps the skin's hover state from changing the text
        // colour; the active colour stays as Configuration set it.
        GUI.skin.label.normal.textColor = tempfarbe;
        GUI.skin.label.hover.textColor = tempfarbe;
        if(Main_Grafik.BlockMainScreenInput && this.m_Ebene==0)
        {
            // For base-layer labels, hover matches normal while main screen input is blocked; only
            // the colour is affected here.
            GUI.skin.label.hover.textColor = GUI.skin.label.normal.textColor;
            
        }
        GUI.Label(this.m_Pos, this.m_Text);
        // A click needs a button release in this frame while the pointer is inside m_Pos; &
        // evaluates both operands, which are plain bools.
        if (Input.GetMouseButtonUp(0) & hvr)
        {

            if(Time.realtimeSinceStartup > m_Klicktime)
            {
                // With the default 0.1 s interval, a second release within 0.1 s returns false.
                m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
                klick = true;
            }
           
        }

        if (this.m_Tooltip_an)
        {
            this.PaintTooltip();
        }
        return klick;
    }
    public void PaintTooltip()
    {
        if (this.m_Tooltip_an == false)
        {
            return;
        }
        // Position, type and text are copied on every call, so changes to m_Pos or the tooltip
        // fields apply at once.
        this.m_tooltip.m_Pos = this.m_Pos;
        this.m_tooltip.m_Typ = this.m_Tooltip_Typ;
        //unter Schild setzen 
        this.m_tooltip.m_Pos.yMin = this.m_tooltip.m_Pos.yMin + this.m_Pos.height + (this.m_Pos.height / 5);
        this.m_tooltip.m_Pos.yMax = this.m_tooltip.m_Pos.yMin + this.m_Pos.height;
        this.m_tooltip.m_Text = this.m_Tooltip_Text;
        if (HF.MausRect(this.m_Pos))
        {
            if (this.TT_aktiv == false)
            {
                this.TT_aktiv = true;
                // Uses Time.time, which is scaled game time, unlike the real-time click gate; with
                // a time scale of 0 the delay does not run out.
                this.TT_Start = Time.time + this.TT_Verzoegerung;

            }
            if (Time.time > this.TT_Start)
            {

                m_tooltip.Paint();
            }



        }
        else
        {
            // Leaving the label resets the flag, so the delay restarts on the next entry.
            this.TT_aktiv = false;
        }
    }
    /// <summary>
    /// Maps only weiss, schwarz and blau; other colours stay white. Paint overwrites the normal and
    /// hover colours afterwards, so from here only the active colour, font size, alignment, cleared
    /// backgrounds and normal font style reach the label.
    /// </summary>
    void Configuration()
    {
        //Standard
        Color tempfarbe = new Color(1, 1, 1, 1);
        switch (this.m_Farbe) //Text in Farbe
        {
            case Enums.Farbe.weiss:
                tempfarbe.r = 1.0f;
                tempfarbe.g = 1.0f;
                tempfarbe.b = 1.0f;
                tempfarbe.a = 1.0f;
                break;

            case Enums.Farbe.schwarz:
                tempfarbe.r = 0;
                tempfarbe.g = 0;
                tempfarbe.b = 0;
                tempfarbe.a = 1;
                break;

            case Enums.Farbe.blau:
                tempfarbe.r = HF.RGBzuFarbe(18);
                tempfarbe.g = HF.RGBzuFarbe(146);
                tempfarbe.b = HF.RGBzuFarbe(159);
                break;


        }
        GUI.skin.label.normal.textColor = tempfarbe;
        GUI.skin.label.active.textColor = tempfarbe;
        tempfarbe.r = HF.RGBzuFarbe(18);
        tempfarbe.g = HF.RGBzuFarbe(146);
        tempfarbe.b = HF.RGBzuFarbe(159);
        GUI.skin.label.hover.textColor = tempfarbe;
        //Schrift
        GUI.skin.label.fontSize = this.m_Fontgr;
        GUI.skin.label.alignment = this.m_Alligment;
        GUI.skin.label.normal.background = null;
        GUI.skin.label.active.background = null;
        GUI.skin.label.hover.background = null;
        GUI.skin.label.fontStyle = FontStyle.Normal;

    }
}
