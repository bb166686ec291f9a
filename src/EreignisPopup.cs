/*
 * Shows an event popup over other screens. It has a heading and a text, plus either a row of
 * choice buttons or, after SetWirkung, a two-column result list with an OK button. All rects come
 * from the static Positions, which LoadPositons reads from a CSV. The indices are: 0 box, 1
 * heading, 2 OK, 3 onward choice buttons, 6 text, 7 results, 8 overlay. Positions starts with a
 * single entry, and the constructor's SetPos reads up to index 7, so LoadPositons has to run
 * before construction. Paint returns 0 when nothing was clicked, the 1-based choice number, or 99
 * for OK.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Popup-Fenster auf anderen Schirmen.
/// Positionen siehe CSV EreignisPopup.csv
/// </summary>
public class EreignisPopup
{
    private Texture2D m_Bild;
    /// <summary>
    /// A one-entry array that stands until LoadPositons replaces it.
    /// </summary>
    private static Rect[] Positions = new Rect[1];

    private Rect m_Pos;
    private Label UeberschriftLabel;
    private Label TextLabel;
    private Button OKButton;

    private Label ResultTextUeberschriftLabel;
    private Label ResultTextWertLabel;

    public NAktionResult dasResult;

    private int buttonZahl;
    private List<Button> PopupButtons = new List<Button>();

    public bool resultAnzeige;
    //flag wurde es auf mit Resultat angezeigt?

    public EreignisPopup(string newUeberschrift, string newText)
    {
        UeberschriftLabel = new Label();
        UeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
        UeberschriftLabel.m_Fontgr = 24;
        UeberschriftLabel.m_Text = newUeberschrift;

        TextLabel = new Label();
        TextLabel.m_Alligment = TextAnchor.UpperLeft;
        TextLabel.m_Fontgr = 20;
        TextLabel.m_Text = newText;

        // The result labels start out with the text passed in; SetWirkung overwrites them.
        ResultTextUeberschriftLabel = new Label();
        ResultTextUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
        ResultTextUeberschriftLabel.m_Fontgr = 20;
        ResultTextUeberschriftLabel.m_Text = newText;

        ResultTextWertLabel = new Label();
        ResultTextWertLabel.m_Alligment = TextAnchor.UpperRight;
        ResultTextWertLabel.m_Fontgr = 20;
        ResultTextWertLabel.m_Text = newText;

        m_Bild = GUI_Token.instance.Boxen[25];

        UeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
        TextLabel.m_Farbe = Enums.Farbe.weiss;
        ResultTextUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        ResultTextWertLabel.m_Farbe = Enums.Farbe.weiss;

        InitPopupButtons();
        SetPos();
    }

    // ********** Configs ***********


    private void InitPopupButtons()
    {
        PopupButtons.Clear();
        buttonZahl = 0;
    }

    public void PreparePopupButtons(int buttonAnzahl, string ueberschriften)
    {
        // Button i is placed at Positions[3 + i]. The heading string must hold at least
        // buttonAnzahl parts separated by '|'. For example, "Ja|Nein" with 2 fills slots 3 and 4.
        buttonZahl = buttonAnzahl;
        PopupButtons.Clear();
        Button newButton = new Button();

        //überschriften '|'-getrennt
        string[] allUeberschriften;
        allUeberschriften = ueberschriften.Split('|');
        for (int i = 0; i < buttonZahl; i++)
        {
            newButton = new Button();
            newButton.m_Text = allUeberschriften[i];
            newButton.m_Typ = 68;
            newButton.m_Pos = Positions[3 + i];
            newButton.m_Ebene = 1;
            PopupButtons.Add(newButton);
        }
    }

    public void SetPos()
    {
        m_Pos = Positions[0];
        UeberschriftLabel.m_Pos = Positions[1];
        TextLabel.m_Pos = Positions[6];
        ResultTextUeberschriftLabel.m_Pos = Positions[7];
        // Both result labels share one rect, and their left and right alignment splits it into
        // columns.
        ResultTextWertLabel.m_Pos = Positions[7];
        SetButtonPos();
    }

    private void SetButtonPos()
    {
        // Empties the choice buttons, so PreparePopupButtons must be called after any SetPos.
        PopupButtons.Clear();
        if (OKButton == null)
        {
            OKButton = new Button();
        }
        OKButton.m_Typ = 15;
        OKButton.m_Text = Sprache.Text("ok");
        OKButton.m_Pos = Positions[2];
    }

    //Atributmethoden

    public void InitSchirm(MannschaftsratSchirm.mannschaftsratmodus tempModus)
    {
        SetTexte();
    }

    public void setText(string newText)
    {
        TextLabel.m_Text = newText;
    }

    public void setUeberschrift(string newUeberschrift)
    {
        UeberschriftLabel.m_Text = newUeberschrift;
    }

    public void SetWirkung(string zusatzString="")
    {
        string newUeberschriftText="";
        string newText = "";

        for (int a = 0; a < dasResult.m_Wirkung.Count; a++)
        {
            // Only effects with a nonzero resultat are listed. Each one adds a line to both labels
            // so the name and its value stay on the same row, for example "3 " followed by the
            // effect's suffix.
            if (dasResult.m_Wirkung[a].resultat != 0)
            {
                newUeberschriftText += replaceKeywords(Wirk_H.WirkungsText[(int)dasResult.m_Wirkung[a].m_WirkungsArt]) + "\n";
                newText += replaceKeywords(dasResult.m_Wirkung[a].resultat.ToString());
                newText += " " + Wirk_H.m_WirkungZusatz[(int)dasResult.m_Wirkung[a].m_WirkungsArt] + "\n";
            }
        }
        // The extra string replaces the main text.
        TextLabel.m_Text = zusatzString;
        ResultTextUeberschriftLabel.m_Text = newUeberschriftText;
        ResultTextWertLabel.m_Text = newText;
        // Switches the popup to result mode, which uses box 26 and the OK button.
        resultAnzeige = true;
    }

    // ********** Paint ***********

    public int Paint()
    {
        if (resultAnzeige)
        {
            m_Bild = GUI_Token.instance.Boxen[26];
        }
        else
        {
            m_Bild = GUI_Token.instance.Boxen[25];
        }

        // The matrix is reset to identity before PaintBlank(2), and PMatrix(true) is called before
        // the popup itself is drawn.
        GUI.matrix = Matrix4x4.identity;

        GUI_Token.instance.PaintBlank(2);
        GUI_Token.PMatrix(true);
        GUI.DrawTexture(m_Pos, m_Bild, ScaleMode.StretchToFill);
        GUI.DrawTexture(Positions[8], GUI_Token.instance.Boxen[27], ScaleMode.StretchToFill);

        UeberschriftLabel.Paint();
        TextLabel.Paint();

        if (resultAnzeige)
        {
            ResultTextUeberschriftLabel.Paint();
            ResultTextWertLabel.Paint();
        }
        return PaintButtons();
    }

    private int PaintButtons()
    {
        // Numbering starts at 1 so that 0 can mean no click.
        int buttonIndex = 1;
        if ( resultAnzeige==false)
        {
            foreach (Button button in PopupButtons)
            {
                if (button.Paint())
                {
                    return buttonIndex;
                }
                buttonIndex++;
            }
            return 0;
        }
        else
        {
            if (OKButton.Paint())
            {
                resultAnzeige = false;
                // OK reloads the layout, and the SetPos call clears the choice buttons. The popup
                // then returns to text mode and reports 99.
                LoadPositons();
                SetPos();
                return 99;
            }
            return 0;
        }
    }

    // ********** Interne Methoden ***********

    private void SetTexte()
    {
    }

    // Hilfsmethoden

    //setzt alle Keywords im übergebenen String auf die entsprechenden Werte
    private string replaceKeywords(string ausgangsString)
    {
        string resultString = ausgangsString;
        // SPIELERNAME becomes the name of Wirk_H.aktSpieler, shortened with the argument 16, or
        // the localized fallback when aktSpieler is null. The general keyword replacement runs
        // afterwards.
        if (resultString.Contains("SPIELERNAME"))
        {
            string name = Sprache.Text("Sp_name");
            if (Wirk_H.aktSpieler != null)
            {
                name = Wirk_H.aktSpieler.GetNameGekuerzt(16, false);
            }
            resultString = resultString.Replace("SPIELERNAME", name);
        }

        resultString = StringReplacer.replaceKeywords(resultString);

        return resultString;
    }

    public static void LoadPositons()
    {
        // The CSV is read from the Layout folder under "welt", next to the Unity data folder.
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/EreignisPopup.csv");
    }
}
