/*
 * Shows the outcome of a Mannschaftsrat action as a dialog: a box with the action's button text, a
 * box with the result text, a list of Wirkung rows and an exit button. GetInstance hands out one
 * shared instance. On every call it reloads the layout rectangles from a CSV file and re-runs
 * InitSchirm. InitSchirm, InitButtons, SetWirkung and Paint each pick their rectangle from
 * Positions by the current m_ratModus. SetWirkung fills the Wirkung rows from dasResult, so it has
 * to run after dasResult is set. Paint rebuilds the label texts on every draw.
 */
using UnityEngine;

public class Mannschaftsrat_Aktion : PopDialog
{
    /// <summary>
    /// Shared instance created lazily by GetInstance and reused on every later call.
    /// </summary>
    public static Mannschaftsrat_Aktion instance;

    /// <summary>
    /// Replaced as a whole by LoadPositons. Each mode uses its own indices for the same element,
    /// such as 3, 4 or 7 for BoxU.
    /// </summary>
    public Rect[] Positions = new Rect[10];
    public Label BoxU;
    public Label BoxErg;

    private WirkungsLabel wirkung;

    public NAktionen dieAktion;
    public NAktionResult dasResult;
    public Button ExitButton;

    /// <summary>
    /// Kept between calls, so GetInstance re-applies the layout with the mode last passed to
    /// InitSchirm.
    /// </summary>
    private MannschaftsratSchirm.mannschaftsratmodus m_ratModus;

    /// <summary>
    /// Only the first call subscribes to RePaint, so the handler is never added twice. Every call
    /// reloads positions, re-applies the layout and resets the display flags below to false.
    /// </summary>
    public static Mannschaftsrat_Aktion GetInstance()
    {
        if (instance == null)
        {
            instance = new Mannschaftsrat_Aktion();
            instance.LoadPositons();
            instance.CheckInEvents();
            instance.InitSchirm(instance.m_ratModus);
        }
        else
        {
            instance.LoadPositons();
            instance.SetTexte();
            instance.InitSchirm(instance.m_ratModus);
        }
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;
        return instance;
    }


    /// <summary>
    /// Labels and the Wirkung block are created only when missing, so repeated calls reuse them and
    /// only update position and style. A mode outside the three cases leaves the previous positions
    /// in place.
    /// </summary>
    public void InitSchirm(MannschaftsratSchirm.mannschaftsratmodus tempModus)
    {

        m_ratModus = tempModus;

        if (BoxU == null)
        {
            BoxU = new Label();
        }

        switch (m_ratModus)
        {
            case MannschaftsratSchirm.mannschaftsratmodus.verein:
                BoxU.m_Pos = Positions[3];
                break;
            case MannschaftsratSchirm.mannschaftsratmodus.nationalteam:
                BoxU.m_Pos = Positions[4];
                break;
            case MannschaftsratSchirm.mannschaftsratmodus.popup:
                BoxU.m_Pos = Positions[7];
                break;
        }
        BoxU.m_Alligment = TextAnchor.MiddleLeft;
        BoxU.m_Farbe = Enums.Farbe.schwarz;
        BoxU.m_Fontgr = 20;

        if (BoxErg ==null)
        {
            BoxErg = new Label();
        }

        switch (m_ratModus)
        {
            case MannschaftsratSchirm.mannschaftsratmodus.verein:
                BoxErg.m_Pos = Positions[1];
                break;
            case MannschaftsratSchirm.mannschaftsratmodus.nationalteam:
                BoxErg.m_Pos = Positions[2];
                break;
            case MannschaftsratSchirm.mannschaftsratmodus.popup:
                BoxErg.m_Pos = Positions[6];
                break;
        }
        BoxErg.m_Alligment = TextAnchor.MiddleLeft;
        BoxErg.m_Farbe = Enums.Farbe.schwarz;
        BoxErg.m_Fontgr = 20;

        if (wirkung == null)
        {
            wirkung = new WirkungsLabel();
        }

        wirkung.m_schriftFarbe = Enums.Farbe.schwarz;

        SetTexte();
        InitButtons();
    }

    /// <summary>
    /// Type and layer are set only when the button is created. Its position is updated on every
    /// call.
    /// </summary>
    private void InitButtons()
    {
        if (ExitButton == null)
        {
            ExitButton = new Button();
            ExitButton.m_Typ = 29;
            ExitButton.m_Ebene = 1;
        }

        switch (m_ratModus)
        {
            case MannschaftsratSchirm.mannschaftsratmodus.verein:
                ExitButton.m_Pos = Positions[12];
                break;
            case MannschaftsratSchirm.mannschaftsratmodus.nationalteam:
                ExitButton.m_Pos = Positions[13];
                break;
            case MannschaftsratSchirm.mannschaftsratmodus.popup:
                ExitButton.m_Pos = Positions[8];
                break;
        }
    }

    /// <summary>
    /// A null result or a null Wirkung list sets the row count to 0, so no rows are shown. For
    /// example, two entries give m_Anzahl 2 and fill rows 0 and 1.
    /// </summary>
    public void SetWirkung()
    {
        switch (m_ratModus)
        {
            case MannschaftsratSchirm.mannschaftsratmodus.verein:
                wirkung.m_Pos = Positions[14];
                break;
            case MannschaftsratSchirm.mannschaftsratmodus.nationalteam:
                wirkung.m_Pos = Positions[15];
                break;
            case MannschaftsratSchirm.mannschaftsratmodus.popup:
                wirkung.m_Pos = Positions[5];
                break;
        }

        if (dasResult == null)
        {
            wirkung.m_Anzahl = 0;
            return;
        }

        if (dasResult.m_Wirkung == null)
        {
            wirkung.m_Anzahl = 0;
            return;
        }

        if (dasResult.m_Wirkung.Count < 0)
        {
            wirkung.m_Anzahl = 0;
            return;
        }

        wirkung.m_Anzahl = dasResult.m_Wirkung.Count;

        for (int i = 0; i < dasResult.m_Wirkung.Count; i++)
        {
            // The Wirkung kind, cast to int, selects the name text.
            wirkung.Wirkungname[i].m_Text = replaceKeywords(Wirk_H.WirkungsText[(int)dasResult.m_Wirkung[i].m_WirkungsArt]);
            // The value at row index i is joined by a space to the suffix selected by the Wirkung
            // kind.
            wirkung.WirkungWert[i].m_Text = replaceKeywords(Wirk_H.m_WirkungWert[i].ToString()) + " " + Wirk_H.m_WirkungZusatz[(int)dasResult.m_Wirkung[i].m_WirkungsArt];
        }
    }

    private void SetTexte()
    {
       
    }

    /// <summary>
    /// The SPIELERNAME placeholder is replaced before the general replacer runs, so this local
    /// value takes effect first.
    /// </summary>
    string replaceKeywords(string ausgangsString)
    {
        string manipulate = ausgangsString;


        if (manipulate.Contains("SPIELERNAME"))
        {
            // Used as a fallback when Wirk_H.aktSpieler is null.
            string spielerNachname = Sprache.Text(43);

            if (Wirk_H.aktSpieler != null)
            {
                // The name is shortened with a limit of 16.
                spielerNachname = Wirk_H.aktSpieler.GetNameGekuerzt(16, false);
            }
            manipulate = manipulate.Replace("SPIELERNAME", spielerNachname);
        }

        manipulate = StringReplacer.replaceKeywords(manipulate);

        return manipulate;
    }

    /// <summary>
    /// Draws the background box for the mode, then the labels, the exit button and the Wirkung
    /// rows, and always returns false.
    /// </summary>
    public override bool Paint()
    {
        switch (m_ratModus)
        {
            case MannschaftsratSchirm.mannschaftsratmodus.verein:
                GUI.DrawTexture(Positions[10], guiToken.RatResultBox);
                break;
            case MannschaftsratSchirm.mannschaftsratmodus.nationalteam:
                GUI.DrawTexture(Positions[11], guiToken.RatResultBox);
                break;
            case MannschaftsratSchirm.mannschaftsratmodus.popup:
                GUI.DrawTexture(Positions[9], guiToken.RatResultBox);
                break;
        }

        // dieAktion is dereferenced on every paint, so it must be set before the dialog is drawn.
        BoxU.m_Text = replaceKeywords(dieAktion.m_ButtonText);
        BoxU.Paint();

        if (dasResult != null)
        {
            BoxErg.m_Text = replaceKeywords(dasResult.m_Text);
        }
        else
        {
            // Without a result, the result box is cleared instead of showing the previous text.
            BoxErg.m_Text = "";
        }
        

        BoxErg.Paint();

        if (ExitButton.Paint())
        {
            // The layout is re-applied before KlickEvent(1) hides the popup.
            InitSchirm(m_ratModus);
            KlickEvent(1);
        }

        wirkung.Paint();
        return false;
    }

    /// <summary>
    /// Code 1 hides the Mannschaftsrat popup. Code 8 clears the current pop screen and raises event
    /// 0. Any other code does nothing.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 1:
                MannschaftsratSchirm.PopUpSichtbar = false;
                break;
            case 8:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.CallEvent(0);
                break;
        }
    }

    public void CheckInEvents()
    {
        // Paired with CheckOutEvents, which removes the same handler.
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    public static void RePaint()
    {
        
    }

    public void LoadPositons()
    {
        // The path is resolved against the parent of the application's data folder.
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/mannschaftsRatAktion.csv");
    }
}
