/*
 * Draws a single text label through Unity's immediate-mode GUI, optionally with a drop shadow and
 * a background texture. Paint styles the shared GUI.skin.label before each GUI.Label call:
 * ConfigurationSchatten for the shadow pass and Configuration for the main text. DragLabel derives
 * from it and only adds a field.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Label
{

    GUI_Token gui_Token;
    public Rect m_Pos;
    public string m_Text;
    public TextAnchor m_Alligment;
    public int m_Fontgr;
    public Enums.Farbe m_Farbe;
    public FontStyle m_FontStyle;
    public bool m_gestrecht = true;
    public Texture2D m_BGImage;
    public bool mitSchatten;
    /// <summary>
    /// True lets text run past m_Pos; false clips it to the rectangle.
    /// </summary>
    public bool m_noclipp;
    /// <summary>
    /// Font for the shadow pass when no GUI_Token is available.
    /// </summary>
    public Font fontIntro;

    //Konstruktor
    public Label()
    {
        fontIntro = null;
        m_BGImage = null;
        m_gestrecht = false;
        m_Pos = new Rect(100, 100, 240, 50);
        m_Text = "";
        m_Alligment = TextAnchor.MiddleCenter;
        m_Fontgr = 24;
        m_Farbe = Enums.Farbe.weiss;
        m_FontStyle = FontStyle.Normal;
        // If no GUI_Token instance exists this stays null and Paint relies on fontIntro.
        gui_Token = GUI_Token.instance;
        mitSchatten = false;
        m_noclipp = false;
    }
    public virtual void Paint()
    {

        // Nothing is drawn when neither a GUI_Token nor fontIntro is available.
        if (this.gui_Token == null && this.fontIntro == null)
        {
            return;
        }


        if (this.mitSchatten)
        {
            // The shadow is the same size, shifted 2 px right and down, and is drawn first so the
            // main text lies on top.
            Rect posSchatten = m_Pos;
            posSchatten.xMin += 2;
            posSchatten.xMax += 2;
            posSchatten.yMin += 2;
            posSchatten.yMax += 2;
            ConfigurationSchatten();
            GUI.Label(posSchatten, this.m_Text);
        }

        // The background texture is drawn after the shadow text and before the main text, so
        // within m_Pos it covers the shadow.
        Configuration();

        if (this.m_BGImage != null)
        {
            GUI.DrawTexture(m_Pos, m_BGImage);
        }

        GUI.Label(m_Pos, this.m_Text);
    }
    /// <summary>
    /// Picks a contrasting shadow colour: black for weiss and gelb, white for schwarz; other
    /// colours keep the initial white. Only this pass sets the font, preferring the token's font
    /// over fontIntro.
    /// </summary>
    void ConfigurationSchatten()
    {
        //Standard
        Color tempfarbe = new Color(1, 1, 1, 1);
        switch (this.m_Farbe) //Schattenfarbe
        {
            case Enums.Farbe.weiss:
                tempfarbe.r = 0.0f;
                tempfarbe.g = 0.0f;
                tempfarbe.b = 0.0f;
                tempfarbe.a = 1.0f;
                break;
            case Enums.Farbe.schwarz:
                tempfarbe.r = 1.0f;
                tempfarbe.g = 1.0f;
                tempfarbe.b = 1.0f;
                tempfarbe.a = 1.0f;
                break;
            case Enums.Farbe.gelb:
                tempfarbe.r = 0.0f;
                tempfarbe.g = 0.0f;
                tempfarbe.b = 0.0f;
                tempfarbe.a = 1.0f;
                break;
        }

        GUI.skin.label.normal.textColor = tempfarbe;
        GUI.skin.label.hover.textColor = tempfarbe;

        if (this.gui_Token != null)
        {
            GUI.skin.label.font = this.gui_Token.fontT;

        }
        else if (this.fontIntro != null)
        {
            GUI.skin.label.font = this.fontIntro;

        }

        GUI.skin.label.fontSize = this.m_Fontgr;
        GUI.skin.label.alignment = this.m_Alligment;
        GUI.skin.label.fontStyle = m_FontStyle;
    }
    /// <summary>
    /// Sets no font, so the main text uses whatever font the shared label skin holds, which is the
    /// one ConfigurationSchatten set when a shadow was drawn just before; colours not listed stay
    /// white.
    /// </summary>
    void Configuration()
    {
        //Standard
        Color tempfarbe = new Color(1, 1, 1, 1);
        switch (this.m_Farbe) //Textfarbe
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
                tempfarbe.r = HF.RGBzuFarbe(42);
                tempfarbe.g = HF.RGBzuFarbe(148);
                tempfarbe.b = HF.RGBzuFarbe(210);
                tempfarbe.a = 1.0f;
                break;

            case Enums.Farbe.dunkelgrau:
                tempfarbe.r = HF.RGBzuFarbe(100);
                tempfarbe.g = HF.RGBzuFarbe(100);
                tempfarbe.b = HF.RGBzuFarbe(100);
                break;

            case Enums.Farbe.gelb:
                tempfarbe.r = HF.RGBzuFarbe(236);
                tempfarbe.g = HF.RGBzuFarbe(190);
                tempfarbe.b = HF.RGBzuFarbe(0);
                break;

            case Enums.Farbe.grau:
                tempfarbe.r = 0.2f;
                tempfarbe.g = 0.2f;
                tempfarbe.b = 0.2f;
                tempfarbe.a = 1.0f;
                break;

            case Enums.Farbe.zwischengrau:
                tempfarbe.r = HF.RGBzuFarbe(70);
                tempfarbe.g = HF.RGBzuFarbe(70);
                tempfarbe.b = HF.RGBzuFarbe(70);
                break;

            case Enums.Farbe.hellgrau:
                tempfarbe.r = 0.7f;
                tempfarbe.g = 0.8f;
                tempfarbe.b = 0.8f;
                tempfarbe.a = 1.0f;
                break;

            case Enums.Farbe.rot:
                tempfarbe.r = 0.8f;
                tempfarbe.g = 0.1f;
                tempfarbe.b = 0.1f;
                tempfarbe.a = 1.0f;
                break;

            case Enums.Farbe.dunkelgruen:
                tempfarbe.r = 0.29f;
                tempfarbe.g = 0.41f;
                tempfarbe.b = 0.25f;
                tempfarbe.a = 1.0f;
                break;

        }

        GUI.skin.label.normal.textColor = tempfarbe;
        GUI.skin.label.hover.textColor = tempfarbe;


        GUI.skin.label.fontSize = this.m_Fontgr;
        GUI.skin.label.fontStyle = m_FontStyle;
        if (this.m_noclipp)
        {
            GUI.skin.label.clipping = TextClipping.Overflow;

        }
        else
        {
            GUI.skin.label.clipping = TextClipping.Clip;

        }
        GUI.skin.label.alignment = this.m_Alligment;


    }

}


/// <summary>
/// Label subclass that adds m_AusgangsPos and inherits Paint unchanged.
/// </summary>
public class DragLabel : Label
{

    public Rect m_AusgangsPos;


}
