/*
 * Hosts the garage laptop screen as a singleton popup. It loads its layout rectangles from a CSV
 * file, draws a background, a vertical five-button navigation bar and an exit button, and hands
 * the body of the screen to one of five sub-dialogs picked by the selected button. The sub-dialogs
 * are fetched as their own singletons when this one is first built, and they read their layout
 * from this object's Positions array, so LoadPositons feeds all of them. Choosing a navigation
 * button stores it in ButtonSelektiert, calls that sub-dialog's Aufruf where it has one, and
 * rebuilds the screen. The exit button closes the popup through KlickEvent(8).
 */
using Enums;
using UnityEngine;

public class LaptopDialog : PopDialog
{
    static LaptopDialog _instance;
    public Bildbutton_Menue TopNavi;
    public Button ExitButton;
    /// <summary>
    /// Selected sub-screen; it is set from the navigation bar's return value and read by
    /// PaintMainScreen on every paint to choose which sub-dialog draws the body.
    /// </summary>
    public Laptopmenu ButtonSelektiert = 0;
    /// <summary>
    /// Layout rectangles; LoadPositons replaces this array, and the sub-dialogs index into it as
    /// well, for example entry 4 for their title box.
    /// </summary>
    public UnityEngine.Rect[] Positions = new Rect[50];
    public bool fullBG = true;
    public bool mitTopNavi = true;

    public LaptopDialog_Kaufen dKaufen;
    public LaptopDialog_Verkaufen dVerkaufen;
    public LaptopDialog_Lakieren dLakieren;
    public LaptopDialog_Parken dParken;
    public LaptopDialog_Fahren dFahren;

    public LaptopDialog() : base()
    {

    }
    /// <summary>
    /// Clears this singleton and each sub-dialog's singleton so the next GetInstance builds fresh
    /// objects and reloads the layout; sub-dialog fields that are still null are skipped.
    /// </summary>
    public void Nullstellen()
    {
        _instance = null;
        if (dKaufen != null)
            dKaufen.Nullstellen();
        if (dVerkaufen != null)
            dVerkaufen.Nullstellen();
        if (dLakieren != null)
            dLakieren.Nullstellen();
        if (dParken != null)
            dParken.Nullstellen();
        if (dFahren != null)
            dFahren.Nullstellen();
    }
    public static LaptopDialog GetInstance()
    {
        if (_instance == null)
        {
            // Assigned before the sub-dialogs are fetched, so their own calls back into
            // LaptopDialog.GetInstance reach this object instead of building a second one.
            _instance = new LaptopDialog();
            _instance.dKaufen = LaptopDialog_Kaufen.GetInstance();
            _instance.dVerkaufen = LaptopDialog_Verkaufen.GetInstance();
            _instance.dLakieren = LaptopDialog_Lakieren.GetInstance();
            _instance.dParken = LaptopDialog_Parken.GetInstance();
            _instance.dFahren = LaptopDialog_Fahren.GetInstance();
            _instance.CheckInEvents();
            _instance.SetSchirm();
        }

        // These display flags are reset on every call, not only on creation, so each caller,
        // including RePaint, gets the popup without portrait, HUD, logo and the other optional
        // parts.
        _instance.mit_Portrait = false;
        _instance.mit_HUD = false;
        _instance.mit_WeiterButton = false;
        _instance.mit_Verein = false;
        _instance.mit_QuickMenue = false;
        _instance.mitIconMenue = false;
        _instance.mit_Logo = false;
        return _instance;
    }

    public override void SetSchirm()
    {
        // Order matters: the layout must be loaded before the background and buttons read
        // Positions, and the buttons must exist before SetTexte writes their captions.
        LoadPositons();
        SetBG();
        InitButtons();
        SetTexte();
    }
    public void SetBG()
    {
        BG = guiToken.PCBoxen[15];
        // The rectangle is passed as its corner coordinates, truncated to whole pixels.
        SetPos((int)Positions[0].xMin, (int)Positions[0].yMin, (int)Positions[0].xMax, (int)Positions[0].yMax);
    }
    void InitButtons()
    {
        // The menu object is created only once; the layout settings below are reapplied on every
        // SetSchirm so a reloaded CSV takes effect.
        if (TopNavi == null)
        {
            TopNavi = new Bildbutton_Menue(7);
            TopNavi.AnzahlButtons = 5;
        }
        TopNavi.m_Startpos = Positions[1];
        TopNavi.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        // Spacing is the height of Positions[1] plus 25, so a 40-pixel-high entry gives a step of
        // 65.
        TopNavi.m_Abstand = (int)Positions[1].height;
        TopNavi.m_Abstand += 25;
        TopNavi.m_Fontgr = 16;
        TopNavi.StartB();
        // A negative selection after StartB counts as none chosen, so the first button and its
        // sub-screen become the default.
        if (TopNavi.m_Sel < 0)
        {
            TopNavi.m_Sel = 0;
            ButtonSelektiert = (Laptopmenu)TopNavi.m_Sel;
        }
        for (int i = 0; i < 5; i++)
        {
            // Buttons 0 to 4 take icons 11 to 15 from each of the three icon sets.
            TopNavi.button[i].m_Bild = guiToken.Icons[11 + i];
            TopNavi.button[i].m_Bild_s = guiToken.Icons_s[11 + i];
            TopNavi.button[i].m_Bild_h = guiToken.Icons_h[11 + i];
            TopNavi.button[i].m_TextUnten = false;
            TopNavi.button[i].m_TextimButton = true;
            TopNavi.button[i].mitText = true;
        }
        if (ExitButton == null)
        {
            ExitButton = new Button();
            ExitButton.m_Typ = 63;
            ExitButton.m_Ebene = 1;
        }
        ExitButton.m_Pos = Positions[2];
        
    }
    void SetTexte()
    {
        TopNavi.button[0].m_Text = Sprache.Text(1389);
        TopNavi.button[1].m_Text = Sprache.Text(1390);
        TopNavi.button[2].m_Text = Sprache.Text(1391);
        TopNavi.button[3].m_Text = Sprache.Text(1392);
        TopNavi.button[4].m_Text = Sprache.Text(1393);
    }
    public override bool Paint()
    {
        GUI_Token.PMatrix(true);


        PaintStretchBG();
        PaintScreen();

        if (mitTopNavi)
            PaintTopNavi();
        PaintMainScreen(ButtonSelektiert);
        return false;
    }

    public void PaintMainScreen(Laptopmenu welcher)
    {
        switch (welcher)
        {
            case Laptopmenu.Kaufen:
                GetGarageCars.ActivateRenderCam(false);
                dKaufen.Paint();
                break;
            case Laptopmenu.Verkaufen:
                dVerkaufen.Paint();
                break;
            case Laptopmenu.Lakieren:
                dLakieren.Paint();
                break;
            case Laptopmenu.Umparken:
                dParken.Paint();
                break;
            case Laptopmenu.Fahren:
                dFahren.Paint();
                break;
        }
    }

    public void toggleTopNavi(bool nurZeichnen)
    {

        TopNavi.toggleModus(nurZeichnen);
    }

    public void PaintTopNavi()
    {
        // A non-negative return from the menu is read as the index of the button just clicked and
        // cast to Laptopmenu.
        int ret = TopNavi.Paint();
        if (ExitButton.Paint())
        {
            KlickEvent(8);
        }
        if (ret >= 0)
        {
            ButtonSelektiert = (Laptopmenu)ret;
            // The buy screen gets no Aufruf here; it loads its data in its own GetInstance.
            if (ButtonSelektiert == Laptopmenu.Verkaufen)
                dVerkaufen.Aufruf();
            if (ButtonSelektiert == Laptopmenu.Lakieren)
                dLakieren.Aufruf();
            if (ButtonSelektiert == Laptopmenu.Umparken)
                dParken.Aufruf();
            if (ButtonSelektiert == Laptopmenu.Fahren)
                dFahren.Aufruf();
            TopNavi.button[(int)ButtonSelektiert].m_selektiert = true;
            // KlickEvent acts only on 8, so navigation indices pass through it; SetSchirm then
            // reloads the layout file and rebuilds the bar.
            KlickEvent(ret);
            SetSchirm();
        }
    }

    public override void PaintStretchBG()
    {
        GUI.DrawTexture(Positions[0], BG);
    }

    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 8:
                // Exit: the garage render camera is switched off in every scene and the content
                // folder only outside the garage scene; then the popup is closed and event 0 is
                // raised.
                GetGarageCars.ActivateRenderCam(false);
                if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Garage)
                GetGarageCars.ActivateContentFolder(false);
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.CallEvent(0);
                break;
                

        }
    }

    public void CheckInEvents()
    {
        // The static RePaint is hooked to the shared event; CheckOutEvents removes the same
        // handler.
        EventManager.RePaint += RePaint;
    }
    void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }
    new public static void RePaint()
    {
        // Calling GetInstance recreates the dialog after Nullstellen and reapplies the display
        // flags.
        GetInstance();
    }
    public void LoadPositons()
    {
        // The path is resolved from the parent folder of Application.dataPath.
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/LaptopDialog.csv");
    }
}
