/*
 * Provides a singleton popup menu whose buttons open SpeicherDialog in one of two modes, show
 * other popups, pass a Credits selection to the mouse handler, quit the application, or close the
 * popup. GetInstance creates the instance once, subscribes it to EventManager.RePaint, and on each
 * call runs SetSchirm and resets the display flags. SetSchirm picks the background and rebuilds
 * the buttons from Positions. LoadPositons reloads Positions from a CSV file only at the end of
 * InitButtons, so buttons built in one call take the rects read by the call before. Paint draws
 * background, a logo picked by language and the buttons.
 */
using UnityEngine;

public class OptionenDialog : PopDialog
{
    private static OptionenDialog instance;

    /// <summary>
    /// Positions[0] is the background rect, Positions[1] the logo rect and Positions[2] to
    /// Positions[8] the button rects. LoadPositons replaces the whole array, so the file must yield
    /// at least nine entries.
    /// </summary>
    public Rect[] Positions = new Rect[9];
    public Button[] Buttons = new Button[7];

    public OptionenDialog()
    { }
    
    /// <summary>
    /// SetSchirm runs on every call, so the button texts follow a language switch. The display
    /// flags are reset on every call.
    /// </summary>
    public static OptionenDialog GetInstance()
    {
        if (instance == null)
        {
            instance = new OptionenDialog();
            instance.CheckInEvents();
        }
        instance.SetSchirm();
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;

        return instance;
    }

    public override void SetSchirm()
    {
        BG = guiToken.Popup[6];

        InitButtons();
    }
    private void InitButtons()
    {
        for (int a = 0; a < 5; a++)
        {
            Buttons[a] = new Button();
            Buttons[a].m_Typ = 3;
            Buttons[a].m_Fontgr = 28;
            Buttons[a].m_Ebene = 1;
            Buttons[a].m_Pos = Positions[2 + a];
        }

        Buttons[0].m_Text = Sprache.Text(500);
        Buttons[1].m_Text = Sprache.Text(5);
        if (Sprache.Sprach_ID == 1) { Buttons[1].m_Text = Sprache.Text(5).ToLower(); }
        Buttons[2].m_Text = Sprache.Text(501);
        Buttons[3].m_Text = Sprache.Text(12);
        Buttons[4].m_Text = Sprache.Text(370);

        // This loop builds all seven buttons with their final texts. Button a takes Positions[2 +
        // a], so button 6 uses Positions[8].
        for (int a = 0; a < 7; a++)
        {
            Buttons[a] = new Button();
            Buttons[a].m_Typ = 3;
            Buttons[a].m_Fontgr = 28;
            Buttons[a].m_Ebene = 1;
            Buttons[a].m_Pos = Positions[2 + a];
        }

        Buttons[0].m_Text = Sprache.Text(503);
        Buttons[1].m_Text = Sprache.Text(502);
        Buttons[2].m_Text = Sprache.Text(500);
        Buttons[3].m_Text = Sprache.Text(5);
        // When Sprach_ID is 1 the text for this button is lowercased with ToLower.
        if (Sprache.Sprach_ID == 1) { Buttons[3].m_Text = Sprache.Text(5).ToLower(); }
        Buttons[4].m_Text = Sprache.Text(501);
        Buttons[5].m_Text = Sprache.Text(12);
        Buttons[6].m_Text = Sprache.Text(370);

        // Runs after the buttons have copied their rects, so the rects loaded here take effect on
        // the next SetSchirm call.
        LoadPositons();
    }
    public override bool Paint()
    {
        GUI_Token.PMatrix();
        PaintStretchBG();
        // The logo is indexed by Main_Grafik.SpracheNr, so the Logo array needs an entry for each
        // value that field takes.
        GUI.DrawTexture(Positions[1], GUI_Token.instance.Logo[Main_Grafik.SpracheNr]);
        PaintScreen();

        for (int a = 0; a < 7; a++)
        {
            // Button a raises event 2 + a, so button 0 gives 2 and button 6 gives 8, matching the
            // cases in KlickEvent.
            if (Buttons[a].Paint()) { KlickEvent(2 + a); }
        }

        for (int a = 0; a < 5; a++)
        {
            if (Buttons[a].Paint()) { KlickEvent(4 + a); }
        }

        return false;
    }
    public override void PaintStretchBG()
    {
        GUI.DrawTexture(Positions[0], BG);
    }
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            //Screen-Buttons
            case 2:
                // Cases 2 and 3 differ only in title text and mode. Both clear SpeicherDialog's
                // static vomStartschirm flag, show the popup and then set m_Modus on the same
                // singleton.
                SpeicherDialog.vomStartschirm = false;
                SpeicherDialog.GetInstance().m_Titel.m_Text = Sprache.Text(9);
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Speicherdialog);
                SpeicherDialog.GetInstance().m_Modus = SpeicherDialog.SpeicherDialogModus.laden;
                break;
            case 3:
                SpeicherDialog.vomStartschirm = false;
                SpeicherDialog.GetInstance().m_Titel.m_Text = Sprache.Text(504);
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Speicherdialog);
                SpeicherDialog.GetInstance().m_Modus = SpeicherDialog.SpeicherDialogModus.speichern;
                break;
            case 4:
                // Shows the popup Neustart, whose NeustartDialog handles the following clicks.
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Neustart);
                break;
            case 5:
                EinstellungenDialog.vomStartschirm = false;
                EinstellungenDialog.GetInstance().m_Titel.m_Text = Sprache.Text(5);
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.EinstellungenDialog);
                break;
            case 6:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;

                // Closes this popup first, then passes the Credits entry to the level's mouse
                // handler.
                LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.Credits);
                break;
            case 7:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.Value = m_KlickEvent;
                // Application.Quit is ignored when running inside the Unity editor; in a built
                // player it ends the application.
                Application.Quit();
                break;
            case 8:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.CallEvent(0);
                break;
        }
    }
    //Events-----------------------
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }
    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }
    public static void RePaint()
    {
        GetInstance();
    }
    //Events-----------------------
    //DateiHandling
    public void LoadPositons()
    {
        // The CSV path is resolved from the parent folder of Application.dataPath, in welt/Layout.
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/OptionenDialog.csv");
    }

}
