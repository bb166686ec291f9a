/*
 * Runs a match-review dialog that frames four interchangeable sub-screens with the two clubs,
 * their crests, the result and the match name. GetInstance builds one shared instance, binds the
 * four sub-screen singletons, subscribes to repaint and loads the shared Positions layout, which
 * the sub-screens also index. Aufruf then fills the header from the user's last match, or from the
 * next fixture when there is none, and prepares the match sub-screen. Paint rebuilds the layout on
 * every frame, draws the header and forwards to the sub-screen held in ButtonSelektiert, which the
 * two arrow buttons cycle through SeitenWahl.
 */
using UnityEngine;
using UnityEngine.Video;
using Enums;

public class TorschauDialog : PopDialog
{
    public static TorschauDialog instance = null;
    /// <summary>
    /// Shared layout table that this dialog and its sub-screens index by slot number. It starts as
    /// 100 empty rects and is replaced by LoadPositons, so afterwards its length is whatever the
    /// CSV yields.
    /// </summary>
    public static Rect[] Positions = new Rect[100];

    // Named slots of Positions and of GUI_Token_Elemente.BackgroundsTorschau, numbered like the
    // screens that index them directly (TorschauSpiel, TorschauLeistung).
    public enum tsBackgrounds { Haupt = 0, vierter = 1, mitt = 2, dritter = 3, Kopf = 4, Ueber = 5, Ailton = 6 }
    /// <summary>
    /// These values equal the Positions slots that TorschauLeistung.PaintMainScreen draws into by
    /// literal index.
    /// </summary>
    public enum tsLeistung { BackgroundLinks = 16, TorschauVideo = 21, Kasten2 = 24, BackgroundInfo = 42, Kasten1 = 43 }
    public enum tsSpielerBewertungen { HeimAuswahlWappen = 9, GastAuswahlWappen = 10, BackgroundAufstellung = 11, KastenHeim = 12, KastenGast = 13, HeimWappenDick = 14, GastWappenDick = 15, UeberschriftHeim = 22, UeberschriftGast = 23 }

    public Button ExitButton;
    public Bildbutton vorButton;
    public Bildbutton zurueckButton;
    private Label HeimTeam;
    private Label AuswTeam;
    private Label Spielname;
    private Label SpielErgebnis;

    public Texture2D HeimWappen;
    public Texture2D AuswWappen;
    public Verein HeimVerein;
    public Verein AuswVerein;

    /// <summary>
    /// The four sub-screens are singletons fetched in GetInstance; only the one chosen by
    /// ButtonSelektiert is painted.
    /// </summary>
    public TorschauSpiel dSpiel;
    public TorschauNoten dNoten;
    public TorschauLeistung dLeistung;
    public TorschauLeistungMulti dLeistung2;
    /// <summary>
    /// Starts at the enum's default value and changes only through SeitenWahl.
    /// </summary>
    public Torschaumenu ButtonSelektiert;

    /// <summary>
    /// Both flags are set from the last match or the next fixture each time Aufruf runs, and
    /// Nullstellen clears them.
    /// </summary>
    public bool Pokalspiel = false;
    public bool Nationalspiel = false;

    public Spiel dasSpiel = null;

    /// <summary>
    /// These hold the next fixture only after GetFromNextSpiel took the cup or league branch;
    /// Nullstellen does not clear them.
    /// </summary>
    public LigaSpiel pLigaSpiel = null;
    public PokalSpiel pPokalSpiel = null;
    public Nutzer pNutzer = null;
    public bool fullBG = true;

    public TorschauDialog()
    {
    }

    //*******************************
    //Destruktor
    //*******************************
    public void Nullstellen()
    {
        // Resetting instance makes the next GetInstance build a fresh dialog and fetch the
        // sub-screens again; each sub-screen is reset through its own Nullstellen.
        dasSpiel = null;
        Pokalspiel = false;
        Nationalspiel = false;
        instance = null;

        if (dSpiel != null)
        {
            dSpiel.Nullstellen();
        }

        if (dNoten != null)
        {
            dNoten.Nullstellen();
        }

        if (dLeistung != null)
        {
            dLeistung.Nullstellen();
        }
        
        if (dLeistung2 != null)
        {
            dLeistung2.Nullstellen();
        }
    }

    /// <summary>
    /// Header labels are written here, so they must already exist through SetSchirm, which
    /// GetInstance runs before returning.
    /// </summary>
    public void Aufruf(Nutzer dNutzer = null)
    {
        if (dNutzer == null)
        {
            pNutzer = Game.getcurrentPlayer();
        }
        else
        {
            pNutzer = dNutzer;
        }

        dasSpiel =  pNutzer.m_letztesSpiel;

        // A recorded last match takes priority; otherwise the header previews the next opponent's
        // fixture.
        if (dasSpiel != null)
        {
            GetFromLastSpiel(pNutzer);
        }
        else
        {
            GetFromNextSpiel(pNutzer);
        }

        // Only the match sub-screen is prepared here; the others are prepared by SeitenWahl when
        // they are selected.
        if (dSpiel != null)
        {
            dSpiel.Aufruf();
        }
        SetSchirm();
    }

    private void GetFromLastSpiel(Nutzer pNutzer)
    {
        // Passed by ref to both crest lookups; its value is not read in this method.
        bool Kategorie = false;


        Pokalspiel = pNutzer.m_letztesSpiel.istPokalspiel;

        HeimVerein = pNutzer.m_letztesSpiel.m_HeimTeam;
        HeimTeam.m_Text = HeimVerein.GetNamenKurz(30);
        HeimWappen = Wappen_Token.GetVereinswappen(HeimVerein,ref Kategorie);

        AuswVerein = pNutzer.m_letztesSpiel.m_GastTeam;
        AuswTeam.m_Text = AuswVerein.GetNamenKurz(30);
        AuswWappen = Wappen_Token.GetVereinswappen(AuswVerein, ref Kategorie);

        SpielErgebnis.m_Text = pNutzer.m_letztesSpiel.GetspielErgebnis();
        Spielname.m_Text = pNutzer.m_letztesSpiel.derSpielName;
        Nationalspiel = pNutzer.m_letztesSpiel.istLaenderspiel;
    }

    private void GetFromNextSpiel(Nutzer pNutzer)
    {
        bool Kategorie = false;

        // When neither fixture reference is filled, AktuellesSpiel is called on the opponent
        // record before the branches below read pPokalSpiel or pLigaSpiel.
        if (pNutzer.m_NutzerNextGegner.pLigaSpiel == null && pNutzer.m_NutzerNextGegner.pPokalSpiel == null)
        {
            // Reads through the static instance, whose pNutzer Aufruf has just set to the same
            // user, so instance must already be assigned.
            TorschauDialog.instance.pNutzer.m_NutzerNextGegner.AktuellesSpiel();
        }

        // A cup fixture takes its match name from the cup matchday string; a league fixture uses
        // the league matchday string and the league result.
        if (pNutzer.m_NutzerNextGegner.istPokalspiel)
        {
            Pokalspiel = true;

            pPokalSpiel = TorschauDialog.instance.pNutzer.m_NutzerNextGegner.pPokalSpiel;
            HeimVerein = pPokalSpiel.getHeimVerein();
            HeimTeam.m_Text = HeimVerein.GetNamenKurz(30);
            HeimWappen = Wappen_Token.GetVereinswappen(HeimVerein,ref Kategorie);

            AuswVerein = pPokalSpiel.getAuswaertsVerein();
            AuswTeam.m_Text = AuswVerein.GetNamenKurz(30);
            AuswWappen = Wappen_Token.GetVereinswappen(AuswVerein, ref Kategorie);

            SpielErgebnis.m_Text = pPokalSpiel.GetspielErgebnis();
            Spielname.m_Text = pPokalSpiel.getTagPokalSpieltagString();
        }
        else
        {
            Pokalspiel = false;

            pLigaSpiel = TorschauDialog.instance.pNutzer.m_NutzerNextGegner.pLigaSpiel;
            HeimVerein = pLigaSpiel.getHeimVerein();
            HeimTeam.m_Text = HeimVerein.GetNamenKurz(30);
            HeimWappen = Wappen_Token.GetVereinswappen(HeimVerein,ref Kategorie);

            AuswVerein = pLigaSpiel.getAuswaertsVerein();
            AuswTeam.m_Text = AuswVerein.GetNamenKurz(30);
            AuswWappen = Wappen_Token.GetVereinswappen(AuswVerein, ref Kategorie);

            SpielErgebnis.m_Text = pLigaSpiel.getTagLigaSpielResultat();
            Spielname.m_Text = pLigaSpiel.getTagLigaSpieltagString();
        }

        Nationalspiel = pNutzer.m_NutzerNextGegner.istLaenderspiel;
    }

    /// <summary>
    /// Creates the singleton on first use; later calls only reapply the layout. The background
    /// flags below are set false on every call, including repaint callbacks, so a change to them
    /// elsewhere lasts only until the next RePaint.
    /// </summary>
    public static TorschauDialog GetInstance()
    {
        if (instance == null)
        {
            instance = new TorschauDialog();
            instance.dSpiel = TorschauSpiel.GetInstance();
            instance.dNoten = TorschauNoten.GetInstance();
            instance.dLeistung = TorschauLeistung.GetInstance();
            instance.dLeistung2 = TorschauLeistungMulti.GetInstance();

            instance.CheckInEvents();
            // On first creation SetSchirm runs before LoadPositons, so this first layout uses
            // whatever Positions held; Paint calls SetSchirm again on every frame and picks up the
            // loaded rects.
            instance.SetSchirm();
            LoadPositons();
        }
        else
        {
            instance.SetSchirm();
        }

        //Hintergrundlayout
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
    /// Reapplies the background, the buttons and the label layout from Positions. It runs from
    /// GetInstance and on every Paint, so a change in Positions shows on the next frame.
    /// </summary>
    public override void SetSchirm()
    {
        SetBG();
        InitButtons();
        InitLabels();
        SetTexte();
    }

    public void SetBG()
    {
        // Slot 0 of both tables (tsBackgrounds.Haupt) is the dialog background; its rect edges are
        // truncated to ints for SetPos, e.g. xMin 12.7 becomes 12.
        BG = GUI_Token_Elemente.instance.BackgroundsTorschau[0];
        SetPos((int)Positions[0].xMin, (int)Positions[0].yMin, (int)Positions[0].xMax, (int)Positions[0].yMax);
    }

    private void InitButtons()
    {
        // Buttons are created once and keep their type and images; only their rects are refreshed
        // from slots 1 to 3 on each call.
        if (ExitButton == null)
        {
            ExitButton = new Button();
            ExitButton.m_Typ = 55;
            ExitButton.m_Ebene = 1;
        }
       
        ExitButton.m_Pos = Positions[1]; 
        

        if (vorButton == null)
        {
            vorButton = new Bildbutton();
            vorButton.m_Bild = guiToken.zeitungButton[3];
            vorButton.m_Bild_h = guiToken.zeitungButtonHover[3];
        }
        vorButton.m_Pos = Positions[2]; 
        
        if (zurueckButton == null)
        {
            zurueckButton = new Bildbutton();
            zurueckButton.m_Bild = guiToken.zeitungButton[4];
            zurueckButton.m_Bild_h = guiToken.zeitungButtonHover[4];
        }
        zurueckButton.m_Pos = Positions[3];
        
    }

    private void InitLabels()
    {
        if (HeimTeam == null)
        {
            HeimTeam = new Label();
        }

        // Style and position are reassigned on every call, but the text set by Aufruf survives
        // because the label objects are reused. Slots 5 to 8 hold the home name, away name, result
        // and match name.
        HeimTeam.m_Fontgr = 24;
        HeimTeam.m_Farbe = Enums.Farbe.schwarz;
        HeimTeam.m_Pos = Positions[5];
        HeimTeam.m_Alligment = TextAnchor.MiddleCenter;

        if (AuswTeam == null)
        {
            AuswTeam = new Label();
        }

        AuswTeam.m_Fontgr = 24;
        AuswTeam.m_Farbe = Enums.Farbe.schwarz;
        AuswTeam.m_Pos = Positions[6];
        AuswTeam.m_Alligment = TextAnchor.MiddleCenter;

        if (SpielErgebnis == null)
        {
            SpielErgebnis = new Label();
        }

        SpielErgebnis.m_Fontgr = 32;
        SpielErgebnis.m_Farbe = Enums.Farbe.weiss;
        SpielErgebnis.m_Pos = Positions[7];
        SpielErgebnis.m_Alligment = TextAnchor.MiddleCenter;

        if (Spielname == null)
        {
            Spielname = new Label();
        }

        Spielname.m_Fontgr = 18;
        Spielname.m_Farbe = Enums.Farbe.weiss;
        Spielname.m_Pos = Positions[8];
        Spielname.m_Alligment = TextAnchor.MiddleCenter;
    }

    private void SetTexte()
    {
    }

    //********************************
    // Alles Zeichnung
    //********************************

    public override bool Paint()
    {
        // Layout is rebuilt before each draw, which also picks up the Positions loaded after the
        // first SetSchirm.
        SetSchirm();
        GUI_Token.PMatrix(true);

        //Main
        PaintStretchBG();

        PaintScreen();

        //Bildbuttons
        if (vorButton.Paint())
        {
            // A true result from Paint means a click in this frame; the forward arrow maps to
            // event 2 and so to SeitenWahl(true), the back arrow to event 3.
            KlickEvent(2);
        }
        if (zurueckButton.Paint())
        {
            KlickEvent(3);
        }
        //Buttons
        if (ExitButton.Paint())
        {
            KlickEvent(8);
        }

        // Header labels are drawn after the buttons and the sub-screen last, so the sub-screen
        // lies over anything drawn before it.
        PaintVereine();

        //Mainscreen
        PaintMainScreen(ButtonSelektiert);

        return false;
    }

    private void PaintVereine()
    {
        HeimTeam.Paint();
        AuswTeam.Paint();
        Spielname.Paint();
        SpielErgebnis.Paint();
    }

    public void PaintMainScreen(Torschaumenu welcher)
    {
        // A selection without a case here paints no sub-screen.
        switch (welcher)
        {
            case Torschaumenu.Spiel:
                dSpiel.Paint();
                break;
            case Torschaumenu.Noten:
                dNoten.Paint();
                break;
            case Torschaumenu.Leistung:
                dLeistung.Paint();
                break;
            case Torschaumenu.Leistung2:
                dLeistung2.Paint();
                break;
        }
    }

    public override void PaintStretchBG()
    {
        GUI.DrawTexture(Positions[0], BG);
    }

    /// <summary>
    /// Moves ButtonSelektiert around a ring and prepares the target screen through its Aufruf
    /// before switching. Forward in single player goes Spiel to Noten to Leistung and back to
    /// Spiel; multiplayer inserts Leistung2 after Leistung. Backward runs the same ring in reverse,
    /// e.g. from Spiel it goes to Leistung2 in multiplayer and to Leistung otherwise.
    /// </summary>
    private void SeitenWahl(bool plus)
    {
        switch (ButtonSelektiert)
        {
            case Torschaumenu.Spiel:
                if (plus)
                {
                    dNoten.Aufruf();
                    ButtonSelektiert = Torschaumenu.Noten;
                }
                else
                {
                    if (Game.istMultiplayerSpiel)
                    {
                        dLeistung2.Aufruf();
                        ButtonSelektiert = Torschaumenu.Leistung2;
                    }
                    else
                    {
                        dLeistung.Aufruf();
                        ButtonSelektiert = Torschaumenu.Leistung;
                    }
                }
                break;

            case Torschaumenu.Noten:
                if (plus)
                {
                    dLeistung.Aufruf();
                    ButtonSelektiert = Torschaumenu.Leistung;
                }
                else
                {
                    dSpiel.Aufruf();
                    ButtonSelektiert = Torschaumenu.Spiel;
                }
                break;

            case Torschaumenu.Leistung:
                if (plus)
                {
                    if (Game.istMultiplayerSpiel)
                    {
                        dLeistung2.Aufruf();
                        ButtonSelektiert = Torschaumenu.Leistung2;
                    }
                    else
                    {
                        dSpiel.Aufruf();
                        ButtonSelektiert = Torschaumenu.Spiel;
                    }
                }
                else
                {
                    dNoten.Aufruf();
                    ButtonSelektiert = Torschaumenu.Noten;
                }
                break;
            case Torschaumenu.Leistung2:
                if (plus)
                {
                    dSpiel.Aufruf();
                    ButtonSelektiert = Torschaumenu.Spiel;
                }
                else
                {
                    dLeistung.Aufruf();
                    ButtonSelektiert = Torschaumenu.Leistung;
                }
                break;
        }
    }

    //********************************
    // Events Keys
    //********************************

    //Button Klick
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            //Auswahlbutton links
            case 2:
                SeitenWahl(true);
                break;

            //Auswahlbutton rechts
            case 3:
                SeitenWahl(false);
                break;

            case 8:
                // The match is closed through the day state machine only when the review was not
                // opened from the apartment or the office.
                if (!Torschau.ausApartment && !Torschau.ausBuero)
                {
                    Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().spielAbschliessen();
                }

                // The performance screen's video is disabled on every exit, whichever sub-screen
                // is showing, before the pop screen is cleared.
                dLeistung.universalVideoPlayer.ExternDisable();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                break;
        }
    }

    //reactiviert den Delegaten für Screenfresh
    public void CheckInEvents()
    {
        // RePaint is static, so the delegate targets no instance and the matching removal in
        // CheckOutEvents works from any object.
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    //deaktiviert den Delegaten für Screenfresh
    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    //Repaintevent
    public static void RePaint()
    {
        // A repaint event only re-runs GetInstance, which recreates the dialog after Nullstellen
        // and otherwise reapplies the layout.
        GetInstance();
    }

    public static void LoadPositons()
    {
        // The CSV is read from welt/Layout one folder above Application.dataPath, and the returned
        // array replaces the table shared by this dialog and its sub-screens.
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/TorschauDialog.csv");
    }
}
