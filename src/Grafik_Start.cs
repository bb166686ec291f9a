/*
 * Drives the start-menu screens: a lazily built singleton records the active screen in the static
 * currentSchirm, fetches that screen's own singleton and drops its references to all the others.
 * changeSchirm is the entry point for switching. StartDarstellung must run before the first Paint,
 * because it creates the loading bar that the popup layer uses. Each Paint call draws the active
 * screen, then a loading layer while LoadClass.isLoading is set, then an optional debug popup. The
 * loading layer also sets GUIEbene, which PopUpBlocker reports to callers while loading is shown.
 */
using UnityEngine;

public class Grafik_Start
{
    /// <summary>
    /// Each value names a screen that changeSchirm can select; each has a matching field below that
    /// is only kept non-null while it is the current screen.
    /// </summary>
    public enum SchirmeStart { DebugSchirm, StartSchirm, SpielEinstellungStartSchirm,NationenStartSchirm, SpielerStartSchirm, MannschaftswahlSchirm, RealKarriereSchirm, SpielerFaehigkeiten, SpielerEigenschaften};

    private LadeDebugSchirm ladeDebugSchirm;
    private StartSchirm startSchirm;
    private SpielerStartSchirm spielerStartSchirm;
    private SpielEinstellungStartSchirm spielEinstellungStartSchirm;
    private NationenStartSchirm nationenStartSchirm;
    private TestGUISchirm testGUISchirm;
    private MannschaftswahlSchirm mannschaftswahlSchirm;
    private RealeKarriereStartSchirm realKarriereSchirm;
    private SpielerFaehigkeitenSchirm spielerFaehigkeiten;
    private SpielerEigenschaften spielerEigenschaften;
    private Ladebalken laden;
    private PopUp debugPop;
    private bool showDebugFenster = false;
    private bool TestGUI = false;
    public static Grafik_Start instance = null;
    /// <summary>
    /// Static, so every caller shares the selected screen, and it is already StartSchirm before
    /// changeSchirm is first called.
    /// </summary>
    public static SchirmeStart currentSchirm = SchirmeStart.StartSchirm;
    /// <summary>
    /// 1 while the loading layer is painted and 0 otherwise; PaintPopUpCanvas sets it again on
    /// every call.
    /// </summary>
    public int GUIEbene = 0;
    public Label LadeText;

    public static Grafik_Start GetInstance()
    {
        if (Grafik_Start.instance == null)
        {
            // instance is assigned before LoadPositons runs, because that method writes
            // instance.Positions and would fail on a null instance.
            Grafik_Start.instance = new Grafik_Start();

            
            LoadPositons();
            instance.LadeText = new Label();
            // Uses the same x position and width as the loading bar that StartDarstellung creates
            // at x 1160, 544 wide.
            instance.LadeText.m_Pos = new Rect(1160, 235, 544, 285);
            instance.LadeText.m_Fontgr = (int)34;
            instance.LadeText.m_FontStyle = FontStyle.Bold;
            instance.LadeText.m_Farbe = Enums.Farbe.blau;
            instance.LadeText.m_Alligment = TextAnchor.MiddleCenter;
            // The text comes from the localised string table by its numeric id.
            instance.LadeText.m_Text = Sprache.Text(1108);


        }

        return instance;
    }
    public static void LoadPositons()
    {
        // Reads the layout rectangles from a CSV in the welt/Layout folder next to the application
        // data folder, replacing the one-element default array; the save and settings dialogs then
        // load their own positions in the same pass.
        instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Start.csv");
        //Speicherdialog laden
        SpeicherDialog.GetInstance().LoadPositons();
        EinstellungenDialog.LoadPositons();


    }

    public Rect[] Positions = new Rect[1];
    public void StartDarstellung()
    {
        testGUISchirm = TestGUISchirm.GetInstance();
        // Switching here fills startSchirm, so the first PaintBGCanvas has a screen to draw.
        changeSchirm(SchirmeStart.StartSchirm);       
        laden = new Ladebalken(new Rect(1160, 400, 544, 102));
        if (showDebugFenster)
        {
            // The debug popup only exists when showDebugFenster is true, which matches the same
            // check in Paint before PaintDebugCanvas is called.
            debugPop = new PopUp(new Rect(480, 720, 960, 360), 99);
        }
    }

    public void changeSchirm(SchirmeStart cSchirm)
    {
        // Order matters: currentSchirm is set first so that getCurrentInstance fetches the new
        // screen, and resetOldSchirme runs last so that it keeps exactly that one reference.
        currentSchirm = cSchirm;

        getCurrentInstance();

        resetOldSchirme();
    }

    /// <summary>
    /// Besides fetching the singleton, some screens are prepared on every switch: the player screen
    /// gets NextPlayer(true), and the ability, attribute, team-choice and career screens get
    /// SetSchirm, so entering the same screen again repeats that setup.
    /// </summary>
    public void getCurrentInstance()
    {
        switch (currentSchirm)
        {
            case SchirmeStart.DebugSchirm:
                ladeDebugSchirm = LadeDebugSchirm.GetInstance();
                break;

            case SchirmeStart.StartSchirm:
                startSchirm = StartSchirm.GetInstance();
                break;

            case SchirmeStart.SpielEinstellungStartSchirm:
                spielEinstellungStartSchirm = SpielEinstellungStartSchirm.GetInstance();
                break;
            case SchirmeStart.NationenStartSchirm:
                nationenStartSchirm = NationenStartSchirm.GetInstance();
                break;

            case SchirmeStart.SpielerStartSchirm:
                spielerStartSchirm = SpielerStartSchirm.GetInstance();
                spielerStartSchirm.NextPlayer(true);
                break;

            case SchirmeStart.SpielerFaehigkeiten:
                spielerFaehigkeiten = SpielerFaehigkeitenSchirm.GetInstance();
                spielerFaehigkeiten.SetSchirm();
                break;

            case SchirmeStart.SpielerEigenschaften:
                spielerEigenschaften = SpielerEigenschaften.GetInstance();
                spielerEigenschaften.SetSchirm();
                break;

            case SchirmeStart.MannschaftswahlSchirm:
                mannschaftswahlSchirm = MannschaftswahlSchirm.GetInstance();
                mannschaftswahlSchirm.SetSchirm();
                break;
            case SchirmeStart.RealKarriereSchirm:
                realKarriereSchirm = RealeKarriereStartSchirm.GetInstance();
                realKarriereSchirm.SetSchirm();
                break;
        }
    }

    /// <summary>
    /// Nulls every screen field except the current one; switching to NationenStartSchirm, for
    /// example, clears the other eight references.
    /// </summary>
    public void resetOldSchirme()
    {
        if (currentSchirm != SchirmeStart.DebugSchirm)
        {
            ladeDebugSchirm = null;
        }
        if (currentSchirm != SchirmeStart.StartSchirm)
        {
            startSchirm = null;
        }
        if (currentSchirm != SchirmeStart.SpielEinstellungStartSchirm)
        {
            spielEinstellungStartSchirm = null;
        }
        if (currentSchirm != SchirmeStart.NationenStartSchirm)
        {
            nationenStartSchirm = null;
        }
        if (currentSchirm != SchirmeStart.SpielerStartSchirm)
        {
            spielerStartSchirm = null;
        }
        if (currentSchirm != SchirmeStart.SpielerFaehigkeiten)
        {
            spielerFaehigkeiten = null;
        }
        if (currentSchirm != SchirmeStart.SpielerEigenschaften)
        {
            spielerEigenschaften = null;
        }
        if (currentSchirm != SchirmeStart.MannschaftswahlSchirm)
        {
            mannschaftswahlSchirm = null;
        }
        if (currentSchirm != SchirmeStart.RealKarriereSchirm)
        {
            realKarriereSchirm = null;
        }
    }

    

    public void Paint()
    {
        // This order draws the loading layer and the debug popup on top of the active screen.
        PaintBGCanvas();
        PaintPopUpCanvas();
        if (showDebugFenster)
            PaintDebugCanvas();
    }

    public bool PopUpBlocker()
    {
        // Returns true while GUIEbene is non-zero, which PaintPopUpCanvas sets only during
        // loading.
        if (GUIEbene != 0)
        {
            return true;

        }
        return false;
    }

    public void PaintBGCanvas()
    {
        // When TestGUI is set, the test GUI screen that StartDarstellung fetched is drawn instead
        // of the normal screen.
        if (TestGUI)
        {
            testGUISchirm.Paint();
        }
        else
        {
            switch (currentSchirm)
            {
                case SchirmeStart.StartSchirm:
                    // Only the start screen is fetched here on demand when its field is empty;
                    // that frame draws nothing and the next frame paints it. The other cases rely
                    // on changeSchirm having filled their field.
                    if (startSchirm != null)
                    {
                        startSchirm.Paint();
                    }
                    else
                    {
                        getCurrentInstance();
                    }
                    break;

                case SchirmeStart.DebugSchirm:
                    ladeDebugSchirm.Paint();
                    break;

                case SchirmeStart.SpielEinstellungStartSchirm:
                    spielEinstellungStartSchirm.Paint();
                    break;

                case SchirmeStart.SpielerStartSchirm:
                    spielerStartSchirm.Paint();
                    break;

                case SchirmeStart.SpielerFaehigkeiten:
                    spielerFaehigkeiten.Paint();
                    break;

                case SchirmeStart.SpielerEigenschaften:
                    spielerEigenschaften.Paint();
                    break;

                case SchirmeStart.MannschaftswahlSchirm:
                    mannschaftswahlSchirm.Paint();
                    break;
                case SchirmeStart.RealKarriereSchirm:
                    realKarriereSchirm.Paint();
                    break;
                case SchirmeStart.NationenStartSchirm:
                    nationenStartSchirm.Paint();
                    break;

            }
        }

    }
    public void RePaint()
    {
        // Selects the current screen again, which reruns its setup calls and clears the other
        // screens.
        changeSchirm(currentSchirm);
    }
    public void PaintPopUpCanvas()
    {
        GUI_Token.PMatrix(true);
        if (LoadClass.isLoading)
        {
            Main_Grafik.PaintLogo();
            // The extra Ailton image is shown during loading only on the player and game-settings
            // start screens.
            if (currentSchirm == SchirmeStart.SpielerStartSchirm || currentSchirm == SchirmeStart.SpielEinstellungStartSchirm)
            {
                Main_Grafik.PaintAilton();
            }

            laden.Paint();
            LadeText.Paint();
            // Set on every frame that loading is shown, so PopUpBlocker is true during loading and
            // turns false on the first frame after it ends.
            GUIEbene = 1;
        }
        else
        {
            GUIEbene = 0;
        }
    }

    public void PaintDebugCanvas()
    {
        debugPop.Paint();
    }
}
