/*
 * Draws a notice pop-up with a title, a text and an OK button, and runs one of several follow-up
 * actions when OK is pressed. GetMainInstance keeps a shared instance that is sized to the middle
 * half of the screen. On every call it lays out the controls from the SpeicherDialog layout. Paint
 * maps m_Typ to a click event. KlickEvent then sets the pop-up screen, raises world-time or Back
 * events, quits the application or, in the demo, returns to team selection.
 */
using UnityEngine;

public class HinweisDialog : Schirm
{
    public Label m_Titel;
    public Label m_Text;
    public new Button OK_Button;
    /// <summary>
    /// Value passed on through EventManager.Value by events 1 and 3; case 1 overwrites it with 1
    /// first.
    /// </summary>
    public int m_KlickEvent;
    /// <summary>
    /// Pop-up screen to return to when the notice closes; events 1 and 3 reset it to "Keiner"
    /// afterwards.
    /// </summary>
    public Main_Grafik.PopSchirme zurueckSchirm;
    private static HinweisDialog instance;
    public static Rect MittelPos;

    /// <summary>
    /// Chooses what OK does, as mapped in Paint; 0 is the default set in the constructor.
    /// </summary>
    public int m_Typ;

    /// <summary>
    /// Sets up the labels before SetSchirm, because SetSchirm only positions them and would fail on
    /// null labels.
    /// </summary>
    public HinweisDialog()
    {
        SwichtSchirmart(Schirmtyp.PopUP);
        m_Titel = new Label();
        m_Titel.m_Farbe = Enums.Farbe.schwarz;
        m_Text = new Label();
        m_Text.m_Farbe = Enums.Farbe.weiss;
        SetSchirm();
        zurueckSchirm = Main_Grafik.PopSchirme.Keiner;
        mit_Portrait = false;
        mit_HUD = false;
        mit_WeiterButton = false;
        mit_Verein = false;
        mit_QuickMenue = false;
        mitIconMenue = false;
        mit_Logo = false;
        m_Typ = 0;
    }

    public void SetKlick(int KlickEvent)
    {
        m_KlickEvent = KlickEvent;
    }

    /// <summary>
    /// A 1920×1080 screen gives x = 960 − 480 = 480, y = 540 − 270 = 270, and a 960×540 size, a
    /// rectangle centred on the screen.
    /// </summary>
    public static HinweisDialog GetMainInstance()
    {
        if (instance == null)
        {
            instance = new HinweisDialog();
            instance.SetPos(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 4,
                UnityEngine.Screen.height / 2 - UnityEngine.Screen.height / 4, UnityEngine.Screen.width / 2,
                UnityEngine.Screen.height / 2);
        }

        // Runs on every call, so each request gets a new OK button and fresh positions.
        instance.SetSchirm();
        return instance;
    }

    /// <summary>
    /// All positions come from SpeicherDialog's layout, and MittelPos is published statically with
    /// the button's slot.
    /// </summary>
    public virtual void SetSchirm()
    {
        BG = guiToken.Popup[2];

        OK_Button = new Button();
        OK_Button.m_Typ = 15;
        OK_Button.m_Ebene = 1;
        OK_Button.m_Text = Sprache.Text(175);
        OK_Button.m_Pos = SpeicherDialog.GetInstance().Positions[22];

        m_Titel.m_Fontgr = 28;
        m_Titel.m_Pos = SpeicherDialog.GetInstance().Positions[10];

        m_Text.m_Fontgr = 22;
        m_Text.m_Pos = SpeicherDialog.GetInstance().Positions[2];
        m_Text.m_Alligment = TextAnchor.UpperLeft;

        MittelPos = SpeicherDialog.GetInstance().Positions[22];
    }

    /// <summary>
    /// Recomputes the centred rectangle on every frame, so it follows changes in screen size.
    /// </summary>
    public virtual void PaintModular(int WindowID) //Zum Einbauen in Modular-Schirm
    {
        guiToken.PaintBlank(2);
        SetPos(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 4,
            UnityEngine.Screen.height / 2 - UnityEngine.Screen.height / 4, UnityEngine.Screen.width / 2,
            UnityEngine.Screen.height / 2);
        Paint();
    }

    public virtual bool Paint()
    {
        PaintBG();
        PaintStretchBG();
        GUI_Token.PMatrix(true);
        PaintScreen();
        m_Titel.Paint();
        m_Text.Paint();
        // OK maps types 0→1, 2→2, 4→2, 5→5 and 6→6; any other type, such as 1 or 3, makes the
        // button do nothing.
        if (OK_Button.Paint())
        {
            if (m_Typ == 0)
            {
                KlickEvent(1);
            }
            else if (m_Typ == 2)
            {
                KlickEvent(2);
            }
            else if (m_Typ == 4)
            {
                KlickEvent(2);
            }
            else if (m_Typ == 4)
            {
                KlickEvent(4);
            }
            else if (m_Typ == 5)
            {
                KlickEvent(5);
            }
            else if (m_Typ == 6)
            {
                KlickEvent(6);
            }

        }

        return false;
    }

    public virtual void PaintScreen()
    {
    }

    public virtual void KlickEvent(int welches)
    {
        switch (welches)
        {
            // Closes the tournament pop-up flag and restores the return screen before raising
            // StartWeiter, so handlers see that screen. Afterwards the pop-up is cleared to
            // "Keiner" and Back is raised.
            case 1:
                Main.instance.GetSpielewelt().weltKalender.weekStateMachine.m_WeltTagStatemachine
                    .TurnierPopup = false;
                m_KlickEvent = 1;
                Main_Grafik.instance.currentPopSchirm = zurueckSchirm;
                zurueckSchirm = Main_Grafik.PopSchirme.Keiner;
                LevelLoaded.DeaktiviereObjekte();
                EventManager.Value = m_KlickEvent;
                EventManager.CallEvent(EventManager.WeltzeitEvents.StartWeiter);
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.CallEvent(EventManager.HintergrundEventTypes.Back);
                break;
            case 2:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                // Switches off the garage render camera; the content folder is also hidden unless
                // the current scene is the garage.
                GetGarageCars.ActivateRenderCam(false);
                if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Garage)
                {
                    GetGarageCars.ActivateContentFolder(false);
                }
                EventManager.CallEvent(EventManager.HintergrundEventTypes.Back);
                break;
            case 6:
                // A return screen of VollbildBlock is not restored; the pop-up simply closes.
                if (zurueckSchirm == Main_Grafik.PopSchirme.VollbildBlock)
                {
                    Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                }
                else
                {
                    Main_Grafik.instance.currentPopSchirm = zurueckSchirm;
                }
              
                GetGarageCars.ActivateRenderCam(false);
                if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Garage)
                {
                    GetGarageCars.ActivateContentFolder(false);
                }
                EventManager.CallEvent(EventManager.HintergrundEventTypes.Back);
                break;
            // Restores the return screen and starts world time without raising Back, passing
            // m_KlickEvent as the event value.
            case 3:
                Main_Grafik.instance.currentPopSchirm = zurueckSchirm;
                zurueckSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.Value = m_KlickEvent;
                EventManager.CallEvent(EventManager.WeltzeitEvents.Start);
                break;
            case 4:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.CallEvent(EventManager.HintergrundEventTypes.Back);
                // Raises Back before quitting, so listeners run first.
                Application.Quit();
                break;
            case 5:
                // Acts only in the demo. It resets the game to team selection, switches off every
                // scene except the office, and makes the scene at build index 3 the active one.
                if (Game.istDemo)
                {
                    Game.Rausschmiss = false;
                    LevelLoaded.DeaktiviereObjekte();
                    EventManager.Value = 1;
                    EventManager.CallEvent(EventManager.WeltzeitEvents.StartWeiter);
                    Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                    LoadClass.FuellLaden = false;
                    LevelControll.instance.CurrentScene = Enums.LevelScenes.Nichts;
                    Game.Modus = Game.Spielmodie.MannschaftWaehlen;
                    Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                    LevelControll.instance.AlleSzenenDeativierenAusser(Enums.LevelScenes.Buero, false);
                    UnityEngine.SceneManagement.SceneManager.SetActiveScene(
                        UnityEngine.SceneManagement.SceneManager.GetSceneByBuildIndex(3));
                    Main_Grafik.instance.currentSpielSchirm = Main_Grafik.SpielSchirme.Grafik_Start;
                    
                }

                break;
        }
    }
}
