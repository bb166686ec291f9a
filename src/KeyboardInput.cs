/*
 * Polls keys every frame and maps them to menu, debug and developer actions. Escape first leaves
 * the office's Ailton or tournament screen, then either opens the quit popup or closes open
 * popups. F1, Shift+S, O and N reload layout positions, switch language, step through performance
 * videos or skip music. Left Shift plus Left Control unlock cheats, scene jumps, simulation flags,
 * test mails and a player-strength switch. The blocks are independent ifs, so one frame can
 * trigger several of them.
 */
using UnityEngine;

public class KeyboardInput : MonoBehaviour
{
    // Start is called before the first frame update
    public Sprache sp;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {


            // Applies only on the office screen: the background goes back to 3D, the area is
            // cleared, the screen is redrawn and main-screen input is unblocked. The popup check
            // below still runs on the same press.
            if (Grafik_Buero.currentBereich == Grafik_Buero.Schirme.Ailton || Game.IstTurnier())
            {
                if (Main_Grafik.instance.currentSpielSchirm == Main_Grafik.SpielSchirme.Grafik_Buero)
                {
                    Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BG3D);
                    Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                    Grafik_Buero.instance.RePaint();
                    Main_Grafik.BlockMainScreenInput = false;
                }
            }

            // With no popup open at either level, Escape asks to quit, except during the listed
            // tutorial steps; otherwise it closes both popup levels.
            if (Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Keiner & Main_Grafik.instance.currentPop2Schirm == Main_Grafik.PopSchirme.Keiner)
            {

                if (Einstellungen.instance.TTutorial != Einstellungen.TutorialTypes.HauptMenu && Einstellungen.instance.TTutorial != Einstellungen.TutorialTypes.LvlIntro && Einstellungen.instance.TTutorial != Einstellungen.TutorialTypes.Sonderfarben && Einstellungen.instance.TTutorial != Einstellungen.TutorialTypes.Forum1 && Einstellungen.instance.TTutorial != Einstellungen.TutorialTypes.Forum2)
                {
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Beenden);

                    // The visibility controller may not exist in the current scene, hence the null
                    // check before refreshing.
                    if (WorkSpaceVisibilityController.instance != null)
                    {
                        WorkSpaceVisibilityController.getInstance().CheckVisibility();
                    }
                }
            }
            else
            {
                Main_Grafik.instance.currentPop2Schirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;

                if (WorkSpaceVisibilityController.instance != null)
                {
                    WorkSpaceVisibilityController.getInstance().CheckVisibility();
                }
            }

        }

        // Releasing F1 reloads two position sources; the press itself, handled below, reloads each
        // dialog's layout.
        if (Input.GetKeyUp(KeyCode.F1))
        {
            PositionHolder.ReLoadPositions();
            AufstellungsReader.ReLoadPositions();
        }
        //der Sprachewechsler
        if (Input.GetKey(KeyCode.LeftShift))
        {
            if (Input.GetKeyDown(KeyCode.S))
            {
                // Toggles between language 0 and 1; any value of 1 or more goes back to 0.
                if (Main_Grafik.SpracheNr < 1) Main_Grafik.SpracheNr += 1;
                else Main_Grafik.SpracheNr = 0;

                sp.Sprache_Aendern(Main_Grafik.SpracheNr);
            }
        }
        //Positionsreader
        if (Input.GetKeyDown(KeyCode.F1))
        {
            Main_Grafik.LoadPositons();
            Grafik_Start.LoadPositons();
            GesundheitDialog.LoadPositons();
            TorschauDialog.LoadPositons();
            VorspielDialog.LoadPositons();
            Grafik_Spielwoche.LoadPositons();
            ErfolgeDialog.LoadPositons();
            TaktikboardSchirm.LoadPositons();
            FamilieDialog.LoadPositons();
            SpielerinfoDialog.LoadPositons();
            iPadDialog.LoadPositons();
            ZeitungDialog.LoadPositons();
            TutorialDialog.LoadPositons();
            Trainingswerte_Schirm.LoadPositons();
            Buero_SponsorVertraege.LoadPositons();
            AnleitungsDialog.LoadPositons();
            TransferDialog.LoadPositons();
        }
        if (Input.GetKeyDown(KeyCode.O))
        {
            // Steps through videos 0 to 6, wrapping from 6 back to 0, and shows the selected one.
            TorschauLeistung.LeistungsVideo += 1;
            if (TorschauLeistung.LeistungsVideo > 6)
            {
                TorschauLeistung.LeistungsVideo = 0;
            }

            TorschauLeistung.GetInstance().Aufruf();
        }


        //MusikSkip
        if (Input.GetKeyDown(KeyCode.N))
        {
            MusicPlayer.instance.PlayMusic();
        }
        //Entwickler-Funktionen
        if (Input.GetKey(KeyCode.LeftShift))
        {
            if (Input.GetKey(KeyCode.LeftControl))
            {
                // Shift+Ctrl+G books 1,000,000 as casino income; H and J set partner happiness to
                // 95 or 0; K makes the player ill.
                if (Input.GetKeyDown(KeyCode.G))
                {
                    Game.getcurrentPlayer().EinnahmenVerrechnen(1000000L, Kalkulation.Kontobewegung.Casiongewinne, "");
                }
                else if (Input.GetKeyDown(KeyCode.H))
                {
                    Game.getcurrentPlayer().privatLeben.setLPGlueck(95);   //95
                }
                else if (Input.GetKeyDown(KeyCode.J))
                {
                    Game.getcurrentPlayer().privatLeben.setLPGlueck(0);
                }
                else if (Input.GetKeyDown(KeyCode.K))
                {
                    Game.getcurrentPlayer().m_NutzerSpieler.Krankheit();
                }
                else if (Input.GetKeyDown(KeyCode.F))
                {
                    // Shift+Ctrl+F forces a pending phone item. The partner number is set to at
                    // least 1 so GUIMenue need not draw a random one, and the count is set to 1 so
                    // Enter shows the indexed message instead of exiting.
                    if (Game.getcurrentPlayer().privatLeben.LP_Nummer <= 0)
                    {
                        Game.getcurrentPlayer().privatLeben.LP_Nummer = 1;
                    }

                    Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 1;
                }
            }
        }
        //Levelskip1
        if (Input.GetKey(KeyCode.LeftShift))
        {
            if (Input.GetKey(KeyCode.LeftControl))
            {
                // Shift+Ctrl plus a digit from 1 to 7 loads the scene named in that branch.
                if (Input.GetKeyDown(KeyCode.Alpha1))
                {
                    LevelControll.instance.LadeSzene(Enums.LevelScenes.Buero); 
                }

                if (Input.GetKeyDown(KeyCode.Alpha2))
                {
                    LevelControll.instance.LadeSzene(Enums.LevelScenes.Wohnzimmer);
                }

                if (Input.GetKeyDown(KeyCode.Alpha3))
                {
                    LevelControll.instance.LadeSzene(Enums.LevelScenes.Trainigsplatz);
                }

                if (Input.GetKeyDown(KeyCode.Alpha4))
                {
                    LevelControll.instance.LadeSzene(Enums.LevelScenes.Stadion);
                }

                if (Input.GetKeyDown(KeyCode.Alpha5))
                {
                    LevelControll.instance.LadeSzene(Enums.LevelScenes.Umkleide);
                }

                if (Input.GetKeyDown(KeyCode.Alpha6))
                {
                    LevelControll.instance.LadeSzene(Enums.LevelScenes.Casino);
                }

                if (Input.GetKeyDown(KeyCode.Alpha7))
                {
                    LevelControll.instance.LadeSzene(Enums.LevelScenes.Garage);
                }
            }
        }
        //WeekStateMachine Entwickler-Turbo
        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl))
        {
            if (Input.GetKeyDown(KeyCode.T))
            {
                // All three flags are flipped together, so each inverts its own current value;
                // they match afterward only if they matched before.
                TestBott.entwicklerTurbo = !TestBott.entwicklerTurbo;
                TestBott.AlleSpieleSimulieren = !TestBott.AlleSpieleSimulieren;
                TestBott.ImmerTrainingCo = !TestBott.ImmerTrainingCo;
               
                Debug.Log("<color=green>WeekStateMachine Entwickler Turbo " + TestBott.entwicklerTurbo.ToString() + "</color>");
            }
        }


        //"V" erzwinge Vereinsangebote
        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl))
        {
            // Shift+Ctrl+V regenerates club offers and refreshes office visibility; the player
            // lookup itself runs on every frame the modifiers are held.
            Nutzer aktiverspieler = Game.getcurrentPlayer();
            if (aktiverspieler != null)
            {
                if (Input.GetKeyDown(KeyCode.V))
                {
                    aktiverspieler.m_Verhandlungen.initVereinsAngebote(false);

                    WorkSpaceVisibilityController.getInstance().CheckVisibility();
                }
            }
        }

        //"M" Mails in der Mail-Folder füllen zum testen
        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl))
        {
            Nutzer aktiverspieler = Game.getcurrentPlayer();
            if (aktiverspieler != null)
            {
                if (Input.GetKeyDown(KeyCode.M))
                {
                    // Shift+Ctrl+M delivers 21 mails with ids 0 to 20, each passed the same three
                    // empty strings.
                    string[] sp = new string[3];
                    sp[0] = "";
                    sp[1] = "";
                    sp[2] = "";
                    for (uint i = 0; i < 21; i++)
                    {
                        aktiverspieler.m_Mailbox.receiveMail(i, sp, -99, 999, true);
                    }
                }
            }
        }

        //Nutzerstaerke wechseln
        if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl))
        {
            // Reads the player by array index currentPlayer - 1, unlike the getcurrentPlayer calls
            // above.
            Nutzer aktiverspieler = Game.nutzer[Game.currentPlayer - 1];
            if (aktiverspieler != null)
            {
                Enums.StaerkeStufe staerkestufe_alt = aktiverspieler.m_NutzerSpieler.GetStaerkeStufe();
                Enums.StaerkeStufe staerkestufe_neu = staerkestufe_alt;

                // X steps the strength level up and Y steps it down. Going below 0 wraps to
                // unvergleichlich and going above 9 wraps to miserabel. The player is then rebuilt
                // at the new level.
                if (Input.GetKeyDown(KeyCode.X))
                {
                    staerkestufe_neu++;
                }
                else if (Input.GetKeyDown(KeyCode.Y))
                {
                    staerkestufe_neu--;
                }

                if (staerkestufe_alt != staerkestufe_neu)
                {
                    if ((int)staerkestufe_neu < 0)
                    {
                        staerkestufe_neu = Enums.StaerkeStufe.unvergleichlich;
                    }
                    else if ((int)staerkestufe_neu > 9)
                    {
                        staerkestufe_neu = Enums.StaerkeStufe.miserabel;
                    }

                    //Nutzerstaerke geändert
                    aktiverspieler.InitNutzerSpieler(staerkestufe_neu);

                    Debug.Log("<color=green>Neue Staerkestufe " + staerkestufe_neu.ToString() + "</color>");
                    return;
                }
            }
            else
            {
                Debug.Log("<color=red>Kein Nutzer</color>");
            }
        }
    }
}
