/*
 * Draws an action button in Unity's immediate-mode GUI: a GUI.Button or GUI.RepeatButton with an
 * empty caption, and three labels laid over it for the action text, the time cost and the money
 * cost. Each Paint call first runs Configuration. Configuration writes textures, colours, font and
 * alignment into the shared GUI.skin.button style according to m_Typ and m_selektiert. It then
 * calls ConfigurationLabels to recompute the label rectangles and texts from m_Pos and the current
 * values. Because the skin style is shared, those settings stay in effect for any later button
 * drawn with the same skin.
 */
using UnityEngine;

public class AktionButton
{
    /// <summary>
    /// Screen rectangle of the button; all three label rectangles are derived from it again on
    /// every Paint.
    /// </summary>
    public Rect m_Pos;
    /// <summary>
    /// When false, Paint draws nothing and reports no click.
    /// </summary>
    public bool m_Sichtbar = true;
    /// <summary>
    /// Switches Configuration to the AktionButton_sel_BG arrays and to the selected colour scheme.
    /// </summary>
    public bool m_selektiert;
    public string m_AktionsText;
    /// <summary>
    /// Shown in the lower-left label after the text Sprache.Text(669) and a colon.
    /// </summary>
    public int m_Zeitaufwand;
    /// <summary>
    /// Formatted by HF.FormatGTZ and followed by a euro sign in the lower-right label.
    /// </summary>
    public int m_Kosten;

    /// <summary>
    /// Taken from GUI_Token.instance in the constructor, so that singleton must exist before the
    /// first AktionButton is built.
    /// </summary>
    GUI_Token gui_Token;
    /// <summary>
    /// Written to GUI.skin.button.fontSize; the three labels keep their own size of 18 from
    /// InitLabels.
    /// </summary>
    public int m_Fontgr = 18;
    public FontStyle m_FontStyle;
    public bool m_gestrecht = true;
    /// <summary>
    /// When true, Paint uses RepeatButton and reports a held button again every m_KlickIntervall
    /// seconds instead of once per click.
    /// </summary>
    public bool m_Repeat;
    public float m_KlickIntervall;
    /// <summary>
    /// Earliest Time.realtimeSinceStartup value at which the next repeat may be reported.
    /// </summary>
    private float m_Klicktime;
    /// <summary>
    /// Index 0 to 5 in the order of the alligment enum, turned into a TextAnchor by Configuration;
    /// other values leave the skin alignment as it was. Types 19 to 23 overwrite this field with 3
    /// on every Paint.
    /// </summary>
    public int m_Alligment;
    /// <summary>
    /// Index into the four GUI_Token background arrays, so it must be valid in each of them. It
    /// also picks colours (type 2 gives black, normal-weight labels) and label margins (type 1
    /// gives a right margin of 70).
    /// </summary>
    public int m_Typ;
    /// <summary>
    /// Only buttons with layer 0 lose their hover and press look while
    /// Main_Grafik.BlockMainScreenInput is set.
    /// </summary>
    public int m_Ebene;
    public Label AktionsLabel;
    public Label ZeitLabel;
    public Label KostenLabel;
    /// <summary>
    /// Doubles both right-hand label margins in ConfigurationLabels.
    /// </summary>
    public bool vielAbstand;

    /// <summary>
    /// The order of these names matches the integer cases of the alignment switch in Configuration.
    /// </summary>
    public enum alligment
    {
        MiddleCenter,
        UpperLeft,
        MiddleLeft,
        MiddleRight,
        UpperRight,
        UpperCenter
    }

    public AktionButton()
    {
        m_Repeat = false;
        m_KlickIntervall = 0.1f;
        m_Alligment = 0;
        // Overrides the field initializer, so a new button starts with m_gestrecht false.
        m_gestrecht = false;
        m_Typ = 0;
        m_Ebene = 0;
        m_selektiert = false;
        gui_Token = GUI_Token.instance;
        InitLabels();
        vielAbstand = false;
    }

    /// <summary>
    /// Time and cost labels get the same rectangle in ConfigurationLabels; their LowerLeft and
    /// LowerRight anchors place them in opposite bottom corners.
    /// </summary>
    void InitLabels()
    {
        AktionsLabel = new Label();
        AktionsLabel.m_Farbe = Enums.Farbe.weiss;
        AktionsLabel.m_Fontgr = 18;
        AktionsLabel.m_FontStyle = FontStyle.Bold;
        AktionsLabel.m_Alligment = TextAnchor.UpperLeft;

        ZeitLabel = new Label();
        ZeitLabel.m_Farbe = Enums.Farbe.weiss;
        ZeitLabel.m_Alligment = TextAnchor.LowerLeft;
        ZeitLabel.m_Fontgr = 18;
        ZeitLabel.m_FontStyle = FontStyle.Bold;

        KostenLabel = new Label();
        KostenLabel.m_Farbe = Enums.Farbe.weiss;
        KostenLabel.m_Fontgr = 18;
        KostenLabel.m_FontStyle = FontStyle.Bold;
        KostenLabel.m_Alligment = TextAnchor.LowerRight;
    }

    public bool Paint()
    {
        bool enabled = false;

        if(!m_Sichtbar)
        {
            return false;
        }

        // Must run before the button call so that GUI.Button draws with this button's textures and
        // colours.
        Configuration();
        
        if(m_Repeat)
        {
            // RepeatButton is true on every frame while held, and the time check throttles it.
            // Example with an interval of 0.1: a press at 5.00 reports true and sets m_Klicktime
            // to 5.10; a frame at 5.05 reports false, and one at 5.11 reports true again.
            if (GUI.RepeatButton(m_Pos, ""))
            {
                if (Time.realtimeSinceStartup > m_Klicktime)
                {
                    m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
                    enabled = true;
                }
            }
        }
        else
        {
            if (GUI.Button(m_Pos, ""))
            {
                enabled = true;
            }
            else
            {
                enabled = false;
            }
        }       

        // Labels are drawn after the button so their text lies on top of its background.
        AktionsLabel.Paint();
        ZeitLabel.Paint();
        KostenLabel.Paint();

        return enabled;
    }

    /// <summary>
    /// Example with a height of 60, m_Typ 0 and vielAbstand false: eightpos is 4. The action label
    /// spans from xMin+10 to xMax-15 and from yMin+4 down 60 units. The time and cost labels span
    /// from xMin+10 to xMax-15, with their bottom at yMax-2 and their top 30 above that.
    /// </summary>
    private void ConfigurationLabels()
    {
        float pos = m_Pos.height;
        float eightpos = pos / 15;

        float offsetLeft = 10;
        float rightOffset = 15; //space towards the right btn border
        float timeLabelOffset = 15;
        // Type 1 reserves 70 units on the right of the action label. With vielAbstand this becomes
        // 140, and the time/cost margin becomes 30.
        if (m_Typ == 1) { 
            rightOffset = 70;
        }

        if(vielAbstand) {
            rightOffset *= 2;
            timeLabelOffset *= 2;
        }

        Rect rightHalfPos = m_Pos;
        rightHalfPos.xMin += offsetLeft;
        rightHalfPos.xMax -= rightOffset; //margin right side
        AktionsLabel.m_Pos = rightHalfPos;
        AktionsLabel.m_Pos.yMin += (eightpos);
        AktionsLabel.m_Pos.yMax = AktionsLabel.m_Pos.yMin + (pos);

        // rightHalfPos still carries xMin+10, so only the right edge changes for the two lower
        // labels.
        rightHalfPos.xMax = m_Pos.xMax - timeLabelOffset; //margin right side
        ZeitLabel.m_Pos = rightHalfPos;
        ZeitLabel.m_Pos.yMax -= (eightpos / 2);
        ZeitLabel.m_Pos.yMin = ZeitLabel.m_Pos.yMax - (pos / 2);

        rightHalfPos.xMax = m_Pos.xMax - timeLabelOffset; //margin right side
        KostenLabel.m_Pos = rightHalfPos;
        KostenLabel.m_Pos.yMax -= (eightpos / 2);
        KostenLabel.m_Pos.yMin = KostenLabel.m_Pos.yMax - (pos / 2);

        AktionsLabel.m_Text = m_AktionsText;
        ZeitLabel.m_Text = Sprache.Text(669)+": " + m_Zeitaufwand.ToString();
        KostenLabel.m_Text = Sprache.Text(224) + ": "+ HF.FormatGTZ(m_Kosten, 0,false)+" €";

        // Replaces the white bold look set in InitLabels with black normal text for type 2.
        if (m_Typ == 2)
        {
            AktionsLabel.m_Farbe = Enums.Farbe.schwarz;
            ZeitLabel.m_Farbe = Enums.Farbe.schwarz;
            KostenLabel.m_Farbe = Enums.Farbe.schwarz;

            AktionsLabel.m_FontStyle = FontStyle.Normal;
            ZeitLabel.m_FontStyle = FontStyle.Normal;
            KostenLabel.m_FontStyle = FontStyle.Normal;
        }
    }

    /// <summary>
    /// Picks background textures from the normal or selected arrays at index m_Typ. Base text
    /// colour is a dark grey of 0.2 when unselected, and 0.7 by default when selected (0.3 for
    /// types 3 and 27). Type 2 uses black with white hover text, and types 19 to 23 use white.
    /// Hover text stays black except where a case sets it.
    /// </summary>
    private void Configuration()
    {
        Color fontColor = Color.black;
        Color fontColor_h = Color.black;

        if (!m_selektiert)
        {
            fontColor.r = 0.2f;
            fontColor.g = 0.2f;
            fontColor.b = 0.2f;
            fontColor.a = 1;
            switch (m_Typ)
            {
                case 2:
                    fontColor = Color.black;
                    fontColor_h = Color.white;
                    break;
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                    // This overwrites the field itself, so types 19 to 23 always end up
                    // right-aligned whatever alignment was set before.
                    m_Alligment = 3;
                    fontColor = Color.white;
                    fontColor_h = Color.white;
                    break;
            }

            // Indexed by m_Typ without a range check, so the type must exist in AktionButtonBG and
            // AktionButtonBG_h.
            GUI.skin.button.normal.background = (Texture2D)gui_Token.AktionButtonBG[m_Typ];
            GUI.skin.button.normal.textColor = fontColor;
            GUI.skin.button.hover.background = (Texture2D)gui_Token.AktionButtonBG_h[m_Typ];
            GUI.skin.button.hover.textColor = fontColor_h;
            GUI.skin.button.fontSize = m_Fontgr;
            GUI.skin.button.fontStyle = m_FontStyle;
            GUI.skin.button.active.background = (Texture2D)gui_Token.AktionButtonBG_h[m_Typ];
        }
        else
        {
            switch (m_Typ)
            {
                case 2:
                    {
                        fontColor = Color.black;
                        fontColor_h = Color.white;
                    }
                    break;

                case 3:
                case 27:
                    {
                        fontColor.r = 0.3f;
                        fontColor.g = 0.3f;
                        fontColor.b = 0.3f;
                        fontColor.a = 1;
                    }
                    break;
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                    m_Alligment = 3;
                    fontColor = Color.white;
                    fontColor_h = Color.white;
                    break;

                default:
                    {
                        fontColor.r = 0.7f;
                        fontColor.g = 0.7f;
                        fontColor.b = 0.7f;
                        fontColor.a = 1;
                    }
                    break;
            }
            GUI.skin.button.normal.background = (Texture2D)gui_Token.AktionButton_sel_BG[m_Typ];//normal Backgound
            GUI.skin.button.normal.textColor = fontColor;
            GUI.skin.button.hover.background = (Texture2D)gui_Token.AktionButton_sel_BG_h[m_Typ]; //hover Background
            GUI.skin.button.hover.textColor = fontColor_h;
            GUI.skin.button.fontSize = m_Fontgr;
            GUI.skin.button.fontStyle = m_FontStyle;
            GUI.skin.button.active.background = gui_Token.AktionButton_sel_BG_h[m_Typ];
            GUI.skin.button.active.textColor = fontColor;
        }
        // Applies the font in both branches.
        GUI.skin.button.font = gui_Token.fontT;


        // Copies the normal look into hover and active so a base-layer button shows no feedback
        // while the main screen is blocked. The click itself still reaches Paint.
        if (Main_Grafik.BlockMainScreenInput && m_Ebene == 0)
        {
            GUI.skin.button.hover.background = GUI.skin.button.normal.background;
            GUI.skin.button.hover.textColor = GUI.skin.button.normal.textColor;
            GUI.skin.button.active.background = GUI.skin.button.normal.background;
            GUI.skin.button.active.textColor = GUI.skin.button.normal.textColor;
        }

        switch (m_Alligment)
        {
            case 0:
                GUI.skin.button.alignment = TextAnchor.MiddleCenter;
                break;

            case 1:
                GUI.skin.button.alignment = TextAnchor.UpperLeft;
                break;

            case 2:
                GUI.skin.button.alignment = TextAnchor.MiddleLeft;
                break;

            case 3:
                GUI.skin.button.alignment = TextAnchor.MiddleRight;
                break;

            case 4:
                GUI.skin.button.alignment = TextAnchor.UpperRight;
                break;
            case 5:
                GUI.skin.button.alignment = TextAnchor.UpperCenter;
                break;
        }
        // Runs last, after all skin settings, and sets the label rectangles and texts for the
        // Paint call in progress.
        ConfigurationLabels();
    }
}
