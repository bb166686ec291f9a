/*
 * Draws a popup dialog built on Box: a background chosen by type, a heading, body text, a
 * Textfield for input and an OK button. The constructor builds the labels, picks texture and
 * colours by type and creates the button, then calls SetPos. SetPos lays out every part as a
 * percentage of the popup height. Paint draws the parts in order and returns PaintButtons' result,
 * 1 when OK was clicked and 0 otherwise. Subclasses can replace the buttons by overriding
 * InitPopupButtons and PaintButtons.
 */
using UnityEngine;

public class ButtonInputPopup: Box {
    /// <summary>
    /// Selects the texture, the label colours and the layout variant; type 2 has its own geometry.
    /// </summary>
    private int m_Typ;

    /// <summary>
    /// SetPos caches these in whole pixels. The percent maths uses integer division, so 333 * 10 /
    /// 100 gives 33.
    /// </summary>
    protected int popupHeight;
    protected int popupWidth;

    private Button OKButton;

    private Label UeberschriftLabel;

    private Label TextLabel;

    private Rect TextBackgroundRect;

	
	public Textfield inputfeld;

    //constructor
    public ButtonInputPopup(int newTyp, Rect newPos, string newUeberschrift, string newText)
    {
		
		
        m_Typ = newTyp;

        UeberschriftLabel = new Label();
        UeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
        UeberschriftLabel.m_Fontgr = 24;
        UeberschriftLabel.m_Text = newUeberschrift;

        TextLabel = new Label();
        // Provisional only; SetPos overwrites the whole rect.
        TextLabel.m_Pos.y = UeberschriftLabel.m_Pos.yMax;
        TextLabel.m_Alligment = TextAnchor.UpperLeft;
        TextLabel.m_Fontgr = 16;
        TextLabel.m_Text = newText;

        // Types outside 0–5 leave m_Bild unset and the label colours at their defaults.
        switch (m_Typ)
        {
            case 0:
                m_Bild = GUI_Token.instance.Popup[0];
                UeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
                TextLabel.m_Farbe = Enums.Farbe.weiss;
                break;

            case 1:
                m_Bild = GUI_Token.instance.Popup[1];
                UeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
                TextLabel.m_Farbe = Enums.Farbe.weiss;
                break;

            case 2:

                m_Bild = GUI_Token.instance.Popup[2];
                UeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
                TextLabel.m_Farbe = Enums.Farbe.schwarz;
                break;

            case 3:

                m_Bild = GUI_Token.instance.Popup[3];
                UeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
                TextLabel.m_Farbe = Enums.Farbe.schwarz;
                break;
            
            case 4:

                m_Bild = GUI_Token.instance.Popup[4];
                UeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
                TextLabel.m_Farbe = Enums.Farbe.weiss;


                break;

            case 5:

                m_Bild = GUI_Token.instance.Popup[5];
                UeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
                TextLabel.m_Farbe = Enums.Farbe.schwarz;


                break;
        }	

        // The button is created before SetPos, so the SetButtonPos call inside SetPos can place
        // it.
        InitPopupButtons();

        SetPos(newPos);

    }

    /// <summary>
    /// Overrides may create other buttons. SetButtonPos only places OKButton and skips it when it
    /// is null.
    /// </summary>
    protected virtual void InitPopupButtons()
    {
        OKButton = new Button();
        if (m_Typ == 2)
        {
            OKButton.m_Typ = 15;
        }
        OKButton.m_Text = Sprache.Text(175);


        SetButtonPos();
    }

    public void SetPos(Rect newPos)
    {

        m_Pos = newPos;

        popupHeight = (int)newPos.height;
        popupWidth = (int)newPos.width;

        UeberschriftLabel.m_Pos = m_Pos;
        if (m_Typ == 2)
        {
            // Type 2 heading: inset 10% of the height on left and right, in a band from 10% to 20%
            // of the height. With height 400 at y 0 it runs from y 40 to 80.
            UeberschriftLabel.m_Pos.x = m_Pos.x + popupHeight * 10 / 100;
            UeberschriftLabel.m_Pos.xMax = m_Pos.xMax - popupHeight * 10 / 100;
            UeberschriftLabel.m_Pos.y = m_Pos.y + popupHeight * 10 / 100;
            UeberschriftLabel.m_Pos.yMax = UeberschriftLabel.m_Pos.y + popupHeight * 10 / 100;
        }
        else
        {
            // Other types: the heading spans the top 20% at full width.
            UeberschriftLabel.m_Pos.yMax = m_Pos.y + popupHeight * 20 / 100;
        }

        TextLabel.m_Pos = m_Pos;
        if (m_Typ == 2)
        {
            // Type 2: the text is inset 50% of the height on each side and its backdrop 40%. With
            // height 400 at y 0, the text runs y 120–280 and the backdrop y 100–260.
            TextLabel.m_Pos.x = m_Pos.x + popupHeight * 50 / 100;
            TextLabel.m_Pos.xMax = m_Pos.xMax - popupHeight * 50 / 100;
            TextLabel.m_Pos.y = m_Pos.y + popupHeight * 30 / 100;
            TextLabel.m_Pos.yMax = TextLabel.m_Pos.y + popupHeight * 40 / 100;

            TextBackgroundRect = m_Pos;
            TextBackgroundRect.x = m_Pos.x + popupHeight * 40 / 100;
            TextBackgroundRect.xMax = m_Pos.xMax - popupHeight * 40 / 100;
            TextBackgroundRect.y = m_Pos.y + popupHeight * 25 / 100;
            TextBackgroundRect.yMax = TextBackgroundRect.y + popupHeight * 40 / 100;
            
        }
        else
        {
        // Other types: the text runs from the top to 30% above the bottom. It starts 10% of the
        // height in and is 70% of the height wide.
        TextLabel.m_Pos.yMax = m_Pos.yMax - popupHeight * 30 / 100;
        TextLabel.m_Pos.x += popupHeight * 10 / 100;
        TextLabel.m_Pos.xMax = TextLabel.m_Pos.x + popupHeight * 70 / 100;
        }

        // The input field takes the text's horizontal extent and a band from 30% to 20% above the
        // bottom. Height 400 at y 0 gives y 280–320.
        Rect inputfeldPos = TextLabel.m_Pos;

        inputfeldPos.y = m_Pos.yMax - popupHeight * 30 / 100;
        inputfeldPos.yMax = inputfeldPos.y + popupHeight * 10 / 100;
		
		// Created only once, so repeated SetPos calls keep the entered text.
		if(inputfeld == null){
		inputfeld = new Textfield();
		}
        inputfeld.m_Pos = inputfeldPos;
        inputfeld.m_Fontgr = 18;
        inputfeld.mit_Ueberschrift = true;
        inputfeld.Ueberschrift.m_Farbe = Enums.Farbe.weiss;
        inputfeld.Ueberschrift.m_Fontgr = 18;

        SetButtonPos();

    }

    private void SetButtonPos()
    {
        if (OKButton != null)
        {
            OKButton.m_Pos = m_Pos;
            if (m_Typ == 2)
            {
                // Type 2: the OK button sits from 15% to 5% above the bottom. It starts 66% of the
                // height from the left edge and is 56% of the height wide.
                OKButton.m_Pos.y = m_Pos.yMax - popupHeight * 15 / 100;
                OKButton.m_Pos.yMax = OKButton.m_Pos.y + popupHeight * 10 / 100;

                OKButton.m_Pos.x += popupHeight * 66 / 100;
                OKButton.m_Pos.xMax = OKButton.m_Pos.x + popupHeight * 56 / 100;
            }
            else
            {
                // Other types: from 20% to 5% above the bottom, 40% of the height in and 20% of
                // the height wide. Height 400 at x 0, y 0 gives x 160–240, y 320–380.
                OKButton.m_Pos.y = m_Pos.yMax - popupHeight * 20 / 100;
                OKButton.m_Pos.yMax = OKButton.m_Pos.y + popupHeight * 15 / 100;

                OKButton.m_Pos.x += popupHeight * 40 / 100;
                OKButton.m_Pos.xMax = OKButton.m_Pos.x + popupHeight * 20 / 100;
            }

        }
    }

    public void setText(string newText)
    {
        TextLabel.m_Text = newText;

    }

    public void setUeberschrift(string newUeberschrift)
    {
        UeberschriftLabel.m_Text = newUeberschrift;
    }


    public int Paint(bool ausgegrauterHintergrund = false)
    {
        // The blank overlay is drawn with the identity matrix, then GUI_Token.PMatrix(true) runs
        // before the popup's own parts are drawn.
        if (ausgegrauterHintergrund)
        {
            GUI.matrix = Matrix4x4.identity;

            GUI_Token.instance.PaintBlank(2);

            GUI_Token.PMatrix(true);
        }

        // Box.Paint draws m_Bild stretched, since m_scaleMode stays 0.
        base.Paint();

        UeberschriftLabel.Paint();


        if (m_Typ == 2)
        {
            GUI.DrawTexture(TextBackgroundRect, GUI_Token.instance.m_Blackbox[5]);
        }
        TextLabel.Paint();
		
		// Writing Paint's result back keeps the typed text in inputfeld.m_Text across frames.
		inputfeld.m_Text = inputfeld.Paint();
		
        return PaintButtons();
    }

    /// <summary>
    /// Overrides may return other codes for extra buttons; this version returns only 1 for OK.
    /// </summary>
    protected virtual int PaintButtons()
    {
        
        if(OKButton.Paint()){
            return 1;
        }
        return 0;
    }
}
