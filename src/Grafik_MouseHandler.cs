/*
 * Handles per-frame mouse input for 3D scene objects tagged "3DGUI". Each frame, while input is
 * allowed, the code casts a ray from the main camera through the cursor against targetLayer.
 * Hovering moves the hit object, or its whole object group, onto the "Selection" layer and shows
 * its tooltip, while the other registered hover objects go back to "Default". A left or right
 * click reads the MouseMenue on the hit object and turns it into an Mpunkte value. HandleSelection
 * dispatches that value to a scene load, a popup, an office screen or a camera mode. HoverObjecte
 * is the shared registry that hover resets walk over, so GetAllHoverObjects must fill it before
 * resets can reach any object.
 */
using System.Collections.Generic;
using UnityEngine;

public class Grafik_MouseHandler : MonoBehaviour
{

    private int fingerID = -1;
    /// <summary>
    /// Layer mask used by both raycasts, in GetHoverObject and GetClickedObject. Colliders on
    /// layers outside this mask can be neither hovered nor clicked.
    /// </summary>
    public LayerMask targetLayer;
    /// <summary>
    /// Registry of MouseHover components whose objects are reset to the "Default" layer when
    /// something else or nothing is hovered. GetAllHoverObjects appends to it without duplicates;
    /// nothing in this class removes entries.
    /// </summary>
    public List<MouseHover> HoverObjecte = new List<MouseHover>();
    /// <summary>
    /// Cached on the first Newtonlinks or Newtonrechts selection and reused after that, so the tag
    /// lookup runs only until a component is found.
    /// </summary>
    private NewtonCradle newtonC;
    /// <summary>
    /// Static object that a Laptop selection activates without a null check, so it must be assigned
    /// before that selection is handled.
    /// </summary>
    public static GameObject RenderCamGarage;
    /// <summary>
    /// Compared against Time.timeSinceLevelLoad. While it is larger, MouseMoveHandler skips new
    /// highlighting. For example, Sperrzeit = 3 suppresses highlighting until three seconds after
    /// the level loaded.
    /// </summary>
    public static float Sperrzeit = 0;

    /// <summary>
    /// Polls input each frame, with click handling before hover handling. In Testmode both run
    /// whatever the current screen is. Otherwise they run only while currentSpielSchirm is not the
    /// enum value 0.
    /// </summary>
    private void Update ()
    {
        if(Main_Grafik.GetInstance().Testmode)
        {
            MouseClickHandler();
            MouseMoveHandler();
        }
        else
        {
            if (Main_Grafik.instance.currentSpielSchirm != 0)
            {
                MouseClickHandler();
                MouseMoveHandler();
            }
        }
    }

    /// <summary>
    /// Registers every active "3DGUI"-tagged object that carries a MouseHover into HoverObjecte.
    /// UpdateVisibility runs before the scan, so the scene's visibility controller has made its
    /// changes when FindGameObjectsWithTag collects objects. It runs again afterwards. Passing
    /// false skips both visibility passes.
    /// </summary>
    public void GetAllHoverObjects(bool mitVisibility = true)
    {
        if (mitVisibility != false) UpdateVisibility();
        // FindGameObjectsWithTag returns only active objects. An object that is inactive at call
        // time is not registered until a later call finds it active.
        GameObject[] gos = GameObject.FindGameObjectsWithTag("3DGUI");
        int anzahl = 0;
        for (int i = 0; i < gos.Length; i++)
        {
            MouseHover mh = gos[i].GetComponent<MouseHover>();
            // The Contains check keeps the registry free of duplicates, so repeated calls, for
            // example after a visibility change, only add newly found components.
            if (mh != null && !HoverObjecte.Contains(mh))
            {
                HoverObjecte.Add(mh);
                anzahl++;
            }
        }
        if (mitVisibility != false) UpdateVisibility();
    }

    /// <summary>
    /// Chooses the visibility controller for the current scene. BueroStart and Buero share the
    /// workspace controller, called with false. Umkleide, Wohnzimmer and Garage each have their own
    /// controller. Any other scene does nothing.
    /// </summary>
    public void UpdateVisibility()
    {
        switch (LevelControll.instance.CurrentScene)
        {
            case Enums.LevelScenes.BueroStart:
            case Enums.LevelScenes.Buero:
                WorkSpaceVisibilityController.getInstance().CheckVisibility(false);
                break;
            case Enums.LevelScenes.Umkleide:
                KabineVIsibilityController.getInstance().CheckVisibility();
                break;
            case Enums.LevelScenes.Wohnzimmer:
                WohnzimmerVisibilityController.getInstance().CheckVisibility();
                break;
            case Enums.LevelScenes.Garage:
                GarageVisibilityController.getInstance().CheckVisibility();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Highlights what the cursor is over. It returns early while main-screen input is blocked or
    /// while the Spielengine scene is current. In the latter case GetHoverObject is not called at
    /// all, so tooltips and layer resets also stop there.
    /// </summary>
    private void MouseMoveHandler ()
    {
        if(Main_Grafik.BlockMainScreenInput)
        {
            return;
        }

        if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Spielengine)
        {
            return;
        }

        List<GameObject> selObjects = new List<GameObject> ();
        // GetHoverObject returns null when there is no main camera. It returns an empty list when
        // the ray misses or hits an object without MouseHover; in those cases it has already reset
        // the registry and hidden the tooltip.
        selObjects = GetHoverObject ();

        if (selObjects == null)
            return;

        if (selObjects.Count <= 0)
            return;

        // This check comes after GetHoverObject. During the lock the tooltip is still shown and
        // the registry is still reset on a miss; only moving objects onto "Selection" and
        // resetting the others is skipped.
        if(Sperrzeit > Time.timeSinceLevelLoad)
        {
            return;
        }

        // Each hovered object goes onto "Selection", and then the registry is walked. A single
        // entry whose ObjectLayer differs from the current object is set back to "Default". A
        // multi entry resets each member that is not in selObjects, so a group hovered as a whole
        // stays highlighted together.
        foreach (GameObject g in selObjects)
        {
            if (g.layer.ToString () != "Selection")
            {
                g.layer = LayerMask.NameToLayer ("Selection");
                for (int i = 0; i < HoverObjecte.Count; i++)
                {
                    if (!HoverObjecte[i].Multi)
                    {
                        if (HoverObjecte[i].ObjectLayer != g)
                        {
                            HoverObjecte[i].ObjectLayer.layer = LayerMask.NameToLayer("Default");
                        }
                    }
                    else
                    {
                        // Example: selObjects is [A, B] from a hovered group, and another
                        // registered multi entry holds [B, C]. Here C goes back to "Default" while
                        // B is left on its current layer, because B appears in selObjects.
                        for (int k = 0; k < HoverObjecte[i].ObjectLayerMulti.Length; k++)
                        {
                            bool doIt = true;
                            for (int m = 0; m < selObjects.Count; m++)
                            {
                                if (HoverObjecte[i].ObjectLayerMulti[k] == selObjects[m])
                                {
                                    doIt = false;
                                }

                            }
                            if (doIt)
                            {
                                HoverObjecte[i].ObjectLayerMulti[k].layer = LayerMask.NameToLayer("Default");
                            }

                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Turns a mouse click into a menu point and passes it on. Blocked main-screen input, an open
    /// object menu (BlockObjekteMenue), or a tournament game on the Grafik_Buero screen discard the
    /// click before any raycast.
    /// </summary>
    private void MouseClickHandler () {

        if (Main_Grafik.BlockMainScreenInput)
        {
            return;
        }

        if (Main_Grafik.BlockObjekteMenue == true)
        {
            return;
        }

        if(Game.IstTurnier() && Main_Grafik.instance.currentSpielSchirm == Main_Grafik.SpielSchirme.Grafik_Buero)
        {
            return;
        }

        // The value stays Nichts when no button went down this frame or when the hit object is not
        // tagged "3DGUI". In that case nothing is dispatched at the end, apart from the tutorial
        // returns.
        MouseMenue.Mpunkte selPunkt = MouseMenue.Mpunkte.Nichts;
        // The left button is checked first, with else-if, so a frame where both buttons go down
        // uses the left-button menu point (MenuepunktLinks).
        if (Input.GetMouseButtonDown (0))
        {
            GameObject clickedObject = GetClickedObject ();
            
            if (clickedObject == null)
            {
                return;
            }

            if (clickedObject.CompareTag("3DGUI"))
            {
                // A "3DGUI"-tagged object is expected to carry a MouseMenue; its left-button point
                // is taken here.
                selPunkt = clickedObject.GetComponent<MouseMenue>().MenuepunktLinks;
            }


        } else if (Input.GetMouseButtonDown (1))
        {
            GameObject clickedObject = GetClickedObject ();

            if (clickedObject == null) { return; }

            if (clickedObject && clickedObject.CompareTag("3DGUI"))
            {
                // The right button reads MenuepunktRechts from the same MouseMenue component.
                selPunkt = clickedObject.GetComponent<MouseMenue>().MenuepunktRechts;
            }
        }

        // Tutorial gate. At TTutorial 0 every click is dropped. At values up to 2 other than 0,
        // only TorwandTraining passes. Above 2 there is no restriction. Example: at TTutorial 1 a
        // door click returns here, while TorwandTraining reaches HandleSelection, which raises
        // TTutorial to 2.
        if (Einstellungen.instance.TTutorial <= 2)
        {
            if (Einstellungen.instance.TTutorial == 0)
            {
                return;
            }

            if (selPunkt != MouseMenue.Mpunkte.TorwandTraining)
            {
                return;
            }
        }

        if (selPunkt != MouseMenue.Mpunkte.Nichts) HandleSelection (selPunkt);
    }

    /// <summary>
    /// Executes a menu point. It is public, so callers that use it directly bypass
    /// MouseClickHandler's input and tutorial guards. The main camera is looked up once up front
    /// for the camera-mode cases. Unlisted values do nothing beyond the GUIMenue reset.
    /// </summary>
    public void HandleSelection (MouseMenue.Mpunkte selPunkt) {

        GameObject hauptkamObj = GameObject.FindGameObjectWithTag("MainCamera");

        // Every selection except FreundinVideo first resets GUIMenue when an instance exists. The
        // FreundinVideo case later calls GUIMenue.instance.Enter itself.
        if (selPunkt != MouseMenue.Mpunkte.FreundinVideo)
        {
            if(GUIMenue.instance != null) GUIMenue.instance.Nullstellen();
        }

        // Popup cases mostly set currentBereich to Nichts and call ShowPopUp. The office-screen
        // "_An" cases switch to the Grafik_Buero screen if needed, set a Bereich, repaint and mark
        // VollbildBlock. The matching "_Aus" cases reset the Bereich to Nichts and clear popup and
        // input blocking.
        switch (selPunkt)
        {
            case MouseMenue.Mpunkte.TuerBuero:
                LevelControll.instance.LadeSzene (Enums.LevelScenes.Buero);
                break;
            case MouseMenue.Mpunkte.TuerWohnzimmer:
                LevelControll.instance.LadeSzene (Enums.LevelScenes.Wohnzimmer);
                break;
            // Before the dressing-room scene loads, the co-trainer sets a lineup for the next
            // opponent. For a cup game it receives the cup and international flags plus the cup
            // match's m_Art, or 0 when there is no pPokalSpiel object. For any other game it
            // receives false, false and 0.
            case MouseMenue.Mpunkte.TuerKabine:
                if(Game.getcurrentPlayer().m_NutzerNextGegner.istPokalspiel)
                {
                    if (Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel != null)
                        Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(Game.getcurrentPlayer().m_NutzerNextGegner.istPokalspiel, Game.getcurrentPlayer().m_NutzerNextGegner.istLaenderspiel, Game.getcurrentPlayer().m_NutzerNextGegner.pPokalSpiel.m_Art);
                    else
                        Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(Game.getcurrentPlayer().m_NutzerNextGegner.istPokalspiel, Game.getcurrentPlayer().m_NutzerNextGegner.istLaenderspiel, 0);
                }
                else
                {
                    Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(false, false, 0);
                }
                
                // The jersey colour is updated before LadeSzene is called for Umkleide.
                KabineVIsibilityController.instance.UpdateTrikotfarbe();
                LevelControll.instance.LadeSzene (Enums.LevelScenes.Umkleide);
                break;
            case MouseMenue.Mpunkte.TuerTraining:
                LevelControll.instance.LadeSzene (Enums.LevelScenes.Trainigsplatz);
                break;
            // The mode string is written both to PlayerPrefs and, if a GameStarter exists, to its
            // SceneMode. This is the only Spielengine load here that passes true as the second
            // LadeSzene argument.
            case MouseMenue.Mpunkte.TuerStadion:
                PlayerPrefs.SetString("mode", "game_spieltag");
                if (GameStarter.instance != null)
                    GameStarter.instance.SceneMode = "game_spieltag";
                LevelControll.instance.LadeSzene (Enums.LevelScenes.Spielengine, true);
                break;
            // Popup and input blocking are cleared before leaving for the Casino, so they are not
            // carried into the next scene.
            case MouseMenue.Mpunkte.TuerCasino:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Casino;

                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                LevelControll.instance.LadeSzene (Enums.LevelScenes.Casino);
                break;
            // The garage content folder is activated right after the Garage load is requested.
            case MouseMenue.Mpunkte.TuerGarage:
                LevelControll.instance.LadeSzene(Enums.LevelScenes.Garage);
                GetGarageCars.ActivateContentFolder(true);
                break;
            // Unlike the goal-wall, goalkeeper and match-day entries, this training mode leaves
            // currentPopSchirm and BlockMainScreenInput as they are.
            case MouseMenue.Mpunkte.SchussTraining:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                PlayerPrefs.SetString("mode", "game_training");

                if (GameStarter.instance != null)
                    GameStarter.instance.SceneMode = "game_training";

                LevelControll.instance.LadeSzene(Enums.LevelScenes.Spielengine);
                break;
            // When the tutorial is at step 1, this selection moves it to step 2 and sets
            // TutorialDialog.SchirmBlocked to 1. Because of the gate in MouseClickHandler, at step
            // 2 clicks still pass only for this point.
            case MouseMenue.Mpunkte.TorwandTraining:

                if(Einstellungen.instance.TTutorial == 1)
                {
                    TutorialDialog.SchirmBlocked = 1;
                    Einstellungen.instance.TTutorial = 2;
                }

                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                PlayerPrefs.SetString("mode", "game_torwand");
                if (GameStarter.instance != null)
                    GameStarter.instance.SceneMode = "game_torwand";

                LevelControll.instance.LadeSzene (Enums.LevelScenes.Spielengine);
                break;
            // Same sequence as TorwandTraining, with its own mode string and no tutorial step.
            case MouseMenue.Mpunkte.torwartTraining:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                PlayerPrefs.SetString("mode", "game_torwart");
                if (GameStarter.instance != null)
                    GameStarter.instance.SceneMode = "game_torwart";

                LevelControll.instance.LadeSzene(Enums.LevelScenes.Spielengine);
                break;
            // Starts the match-day engine without the extra LadeSzene argument that TuerStadion
            // passes.
            case MouseMenue.Mpunkte.Spieltag3D:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                PlayerPrefs.SetString("mode", "game_spieltag");
                if (GameStarter.instance != null)
                    GameStarter.instance.SceneMode = "game_spieltag";

                LevelControll.instance.LadeSzene (Enums.LevelScenes.Spielengine);
                break;
            // PCDialog.Aufruf runs before the popup is shown, so the dialog is prepared when it
            // opens.
            case MouseMenue.Mpunkte.PC:
                PCDialog.GetInstance().Aufruf();
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.PCDialog);
                break;

            // Outside the Garage scene, DebugMode 0 activates the garage content and falls through
            // to the render camera and laptop popup. Any other DebugMode opens a hint dialog and
            // returns before the camera is touched. Inside the Garage scene the content step is
            // skipped.
            case MouseMenue.Mpunkte.Laptop:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Garage)
                {
                    if (Einstellungen.instance.DebugMode == 0)
                    {
                        GetGarageCars.ActivateContentFolder(true);
                    }
                    else
                    {
                        // The hint popup is opened first; its type, title and text are then filled
                        // in the same call.
                        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                        Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                        Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = "Im Debug Modus nicht vorhanden.";
                        Main_Grafik.instance.HinweisDialog.m_Text.m_Text = "Im Release Modus klappt das hier.";
                        return;
                    }
                }

                RenderCamGarage.SetActive(true);
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.LaptopDialog);
                break;
            // The camera mode changes only when an object tagged "MainCamera" exists. A
            // RotateMoveCamera component is assumed to be on it.
            case MouseMenue.Mpunkte.Nationalteam:
                if (hauptkamObj != null)
                {
                    hauptkamObj.GetComponent<RotateMoveCamera> ().SetCamMode (3);
                }
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.NationalDialog);
                break;
            // Toggles the camera on the static RotateMoveCamera.Zoom flag: mode 6 when it is
            // false, mode 5 when it is true. Auszoom below always uses mode 5.
            case MouseMenue.Mpunkte.Einzoom:
                if (hauptkamObj != null)
                {
                    if (!RotateMoveCamera.Zoom)
                    {
                        hauptkamObj.GetComponent<RotateMoveCamera>().SetCamMode(6);
                    }
                    else
                    {
                        hauptkamObj.GetComponent<RotateMoveCamera>().SetCamMode(5);
                    }
                }
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                break;
            case MouseMenue.Mpunkte.Auszoom:
                if (hauptkamObj != null)
                {
                    hauptkamObj.GetComponent<RotateMoveCamera>().SetCamMode(5);
                }
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                break;
            case MouseMenue.Mpunkte.Wimpel:
                if (hauptkamObj != null)
                {
                    hauptkamObj.GetComponent<RotateMoveCamera> ().SetCamMode (4);
                }
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.VereinDialog);
                break;
            // Closing the PC view only clears the office area and repaints.
            case MouseMenue.Mpunkte.PC_aus:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.instance.RePaint ();
                break;
            // The order matters. The screen switch comes first, then the popup and input block are
            // cleared. Next the Bereich is set, contract info is refreshed with false and the
            // screen is repainted. Only then are VollbildBlock and the input block set.
            // folgevertraegeAn repeats this with true.
            case MouseMenue.Mpunkte.Vertraege_An:
                if (Main_Grafik.instance.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Buero)
                    Main_Grafik.instance.changeSchirm (Main_Grafik.SpielSchirme.Grafik_Buero);
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Vereinsvertrag;
                Grafik_Buero.GetInstance().UpdateVereinsVertragInfos(false);
                Grafik_Buero.instance.RePaint ();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                Main_Grafik.BlockMainScreenInput = true;
                break;
            case MouseMenue.Mpunkte.Vertraege_Aus:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.instance.RePaint ();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                break;
            case MouseMenue.Mpunkte.folgevertraegeAn:
                if (Main_Grafik.instance.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Buero)
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Vereinsvertrag;
                Grafik_Buero.GetInstance().UpdateVereinsVertragInfos(true);
                Grafik_Buero.instance.RePaint();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                Main_Grafik.BlockMainScreenInput = true;
                break;
            case MouseMenue.Mpunkte.folgevertraegeAus:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.instance.RePaint();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                break;
            // Sets VollbildBlock but leaves BlockMainScreenInput false, unlike the contract and
            // sponsor-offer screens.
            case MouseMenue.Mpunkte.beraterAngebote_An:
                if (Main_Grafik.instance.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Buero)
                    Main_Grafik.instance.changeSchirm (Main_Grafik.SpielSchirme.Grafik_Buero);
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.BeraterAngebote;
                Grafik_Buero.instance.RePaint ();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                break;
            case MouseMenue.Mpunkte.beraterAngebote_Aus:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.instance.RePaint ();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                break;
            // SetTexte runs after RePaint, once the SponsorAngebote Bereich is active.
            case MouseMenue.Mpunkte.sponsorAngebote_An:
                if (Main_Grafik.instance.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Buero)
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.SponsorAngebote;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.SponsorAngebotsSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                Main_Grafik.BlockMainScreenInput = true;
                break;
            // Unlike most "_An" cases, this one neither clears the popup first nor changes
            // BlockMainScreenInput.
            case MouseMenue.Mpunkte.AiltonScreen:
                if (Main_Grafik.instance.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Buero)
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);

                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Ailton;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.AiltonSchirm.SetSchirm();
                Grafik_Buero.instance.AiltonSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                break;
            // Texts of the sponsor-offer screen are refreshed on close as well, after the Bereich
            // is reset.
            case MouseMenue.Mpunkte.sponsorAngebote_Aus:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.SponsorAngebotsSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                break;
            // Opens the sponsor overview. It does not clear the popup before switching Bereich,
            // but it does block main-screen input at the end.
            case MouseMenue.Mpunkte.sponsorUebersicht_An:
                if (Main_Grafik.instance.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Buero)
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.SponsorUebersicht;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.SponsorVertragsSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                Main_Grafik.BlockMainScreenInput = true;
                break;
            case MouseMenue.Mpunkte.sponsorUebersicht_Aus:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.SponsorVertragsSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                break;
            // The club-offer screen is initialised with 0 here; vereinsAngebotUebersicht_An uses
            // the same screen with 1. Input is not blocked in either case.
            case MouseMenue.Mpunkte.vereinsAngebote_An:
                if (Main_Grafik.instance.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Buero)
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.VereinsAngebote;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.VereinsAngebotsSchirm.InitVereinsAngebotSchirm(0);
                Grafik_Buero.instance.VereinsAngebotsSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                break;
            case MouseMenue.Mpunkte.vereinsAngebote_Aus:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.VereinsAngebotsSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                break;
            case MouseMenue.Mpunkte.vereinsAngebotUebersicht_An:
                if (Main_Grafik.instance.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Buero)
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.VereinsAngebote;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.VereinsAngebotsSchirm.InitVereinsAngebotSchirm(1);
                Grafik_Buero.instance.VereinsAngebotsSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                break;
            case MouseMenue.Mpunkte.vereinsAngebotUebersicht_Aus:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.VereinsAngebotsSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                break;
            // The loan-offer screen follows the club-offer pattern: 0 here, 1 for
            // leihAngebotUebersicht_An.
            case MouseMenue.Mpunkte.leihAngebote_An:
                if (Main_Grafik.instance.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Buero)
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.LeihAngebote;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.LeihAngebotsSchirm.InitLeihAngebotSchirm(0);
                Grafik_Buero.instance.LeihAngebotsSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                break;
            case MouseMenue.Mpunkte.leihAngebote_Aus:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.LeihAngebotsSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                break;
            case MouseMenue.Mpunkte.leihAngebotUebersicht_An:
                if (Main_Grafik.instance.currentSpielSchirm != Main_Grafik.SpielSchirme.Grafik_Buero)
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.LeihAngebote;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.LeihAngebotsSchirm.InitLeihAngebotSchirm(1);
                Grafik_Buero.instance.LeihAngebotsSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                break;
            case MouseMenue.Mpunkte.leihAngebotUebersicht_Aus:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.instance.RePaint();
                Grafik_Buero.instance.LeihAngebotsSchirm.SetTexte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                break;
            // The tablet dialog instance is reset before the popup opens.
            case MouseMenue.Mpunkte.Tablet:
                iPadDialog.ResetInstance();
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.iPadDialog);
                break;
            // Closing the tablet forwards Tablet to GUIMenue.instance.Enter; here
            // GUIMenue.instance is used without the null check from the start of the method.
            case MouseMenue.Mpunkte.Tablet_aus:
                GUIMenue.instance.Enter(MouseMenue.Mpunkte.Tablet);
                break;
            // The popup and input block are cleared before GUIMenue.Enter runs. VollbildBlock is
            // set only afterwards.
            case MouseMenue.Mpunkte.FreundinVideo:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                GUIMenue.instance.Enter(MouseMenue.Mpunkte.FreundinVideo);
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                break;
            // Torschau.ausApartment is set before the Torschau scene load is requested.
            case MouseMenue.Mpunkte.TVShow:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                Torschau.ausApartment = true;
                LevelControll.instance.LadeSzene(Enums.LevelScenes.Torschau);
                break;
            // In a tournament the ceremony runs in WM mode. From Buero, BueroStart or Nichts, the
            // award lists are recomputed over the game world and the mode is set to alles. From
            // any other scene, Preisverleihung.Modus keeps its current value.
            case MouseMenue.Mpunkte.Preisverleihung:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Preisverleihung;
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                if (Game.IstTurnier())
                {
                    Preisverleihung.Modus = Preisverleihung.PreisverleihungMode.WM;
                }
                else if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero || LevelControll.instance.CurrentScene == Enums.LevelScenes.BueroStart || LevelControll.instance.CurrentScene == Enums.LevelScenes.Nichts)
                {
                    Debug.Log("Demo Preisverleihung");
                    Welt_H.CalcTopSpielerKontinent(Main.instance.GetSpielewelt());
                    Welt_H.CalcBallondOr(Main.instance.GetSpielewelt());
                    Welt_H.CalcFollower(Main.instance.GetSpielewelt());
                    Welt_H.CalcPrestigeSpieler(5, Main.instance.GetSpielewelt());
                    Welt_H.CalcLigaAllStars(Main.instance.GetSpielewelt());
                    Welt_H.CalcLigaTorjaeger(Main.instance.GetSpielewelt());
                    Welt_H.CalcLigaTopSpieler(Main.instance.GetSpielewelt());
                    Welt_H.CalcGoldenerSchuh(5, Main.instance.GetSpielewelt());
                    Welt_H.CalcLigaTopSpieler(Main.instance.GetSpielewelt());
                    Welt_H.CalcTopSpieler(5, Main.instance.GetSpielewelt());
                    Welt_H.CalcAllstar(Main.instance.GetSpielewelt(), true);

                    Preisverleihung.Modus = Preisverleihung.PreisverleihungMode.alles;
                }
                LevelControll.instance.LadeSzene(Enums.LevelScenes.Preisverleihung);
                break;
            // Reuses the Preisverleihung scene and Bereich. Credits mode is set only from Buero,
            // BueroStart or Nichts; otherwise Modus is left unchanged.
            case MouseMenue.Mpunkte.Credits:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Preisverleihung;
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                Main_Grafik.BlockMainScreenInput = false;
                if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero || LevelControll.instance.CurrentScene == Enums.LevelScenes.BueroStart || LevelControll.instance.CurrentScene == Enums.LevelScenes.Nichts)
                {
                    Preisverleihung.Modus = Preisverleihung.PreisverleihungMode.Credits;
                }
                LevelControll.instance.LadeSzene(Enums.LevelScenes.Preisverleihung);
                break;
            case MouseMenue.Mpunkte.Familie:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.Familie);
                break;
            case MouseMenue.Mpunkte.Gesundheit:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.Gesundheit);
                break;
            case MouseMenue.Mpunkte.Torschau:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.Torschau);
                break;
            // OptionVorspielDialog mirrors whether the Spielengine level is already loaded.
            // VorspielDialog is reset if it exists before the popup opens.
            case MouseMenue.Mpunkte.Vorspiel:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                if (LevelControll.instance.Levelschongeladen(Enums.LevelScenes.Spielengine))
                {
                    Grafik_Spiel.instance.OptionVorspielDialog = true;
                }
                else
                {
                    Grafik_Spiel.instance.OptionVorspielDialog = false;
                }
                if (VorspielDialog.instance != null)
                {
                    VorspielDialog.instance.Nullstellen();
                }
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.Vorspiel);
                break;
            case MouseMenue.Mpunkte.NeustartPopUp:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.Neustart);
                break;
            case MouseMenue.Mpunkte.BetragsPopUp:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.Betrag);
                break;
            // The title is set from a Sprache text id before the popup opens. The save, settings
            // and video dialogs below follow the same order.
            case MouseMenue.Mpunkte.speicheranzeigedialog:
                SpeicherAnzeigeDialog.GetInstance().m_Titel.m_Text = Sprache.Text(1844);
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.SpeicherAnzeige);
                break;
            // SpeicherDialog.vomStartschirm is cleared before the save dialog opens;
            // EinstellungenDialog below does the same with its own flag.
            case MouseMenue.Mpunkte.speicherdialogPopup:
                SpeicherDialog.vomStartschirm = false;
                SpeicherDialog.GetInstance().m_Titel.m_Text = Sprache.Text(504);
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Speicherdialog);
                break;
            case MouseMenue.Mpunkte.optionenDialog:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.OptionenDialog);
                break;
            case MouseMenue.Mpunkte.EinstellungenDialog:
                EinstellungenDialog.vomStartschirm = false;
                EinstellungenDialog.GetInstance().m_Titel.m_Text = Sprache.Text(5);
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.EinstellungenDialog);
                break;
            case MouseMenue.Mpunkte.Video:
                VideoDialog.GetInstance().m_Titel.m_Text = Sprache.Text(1845);
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.Video);
                break;
            case MouseMenue.Mpunkte.AufstellungsDialog:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.AufstellungsDialog);
                break;
            case MouseMenue.Mpunkte.UrlaubsDialog:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp (Main_Grafik.PopSchirme.UrlaubsDialog);
                break;
            case MouseMenue.Mpunkte.KalenderDialog:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.KalenderDialog);
                break;

            case MouseMenue.Mpunkte.SaisonZeitung:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.SaisonZeitung);
                break;

            case MouseMenue.Mpunkte.SaisonAnfangZeitung:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.SaisonAnfangZeitung);
                break;
            // The newspaper is prepared for the current player before its popup is shown.
            case MouseMenue.Mpunkte.SpielZeitung:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                ZeitungDialog_Spiel.GetInstance().PrepareZeitung(Game.getcurrentPlayer());
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.SpielZeitung);
                break;

            // StarteBall receives false for Newtonlinks and true for Newtonrechts. After a ball is
            // started the method returns at once; the break is reached only when no NewtonCradle
            // was found.
            case MouseMenue.Mpunkte.Newtonlinks:
                if(newtonC==null)
                {
                    newtonC = GameObject.FindWithTag("Newton").GetComponent<NewtonCradle>();
                }

                if(newtonC!=null)
                {
                    newtonC.StarteBall(false);
                    return;
                }

                break;

            case MouseMenue.Mpunkte.Newtonrechts:
                if (newtonC == null)
                {
                    newtonC = GameObject.FindWithTag("Newton").GetComponent<NewtonCradle>();
                }

                if (newtonC != null)
                {
                    newtonC.StarteBall(true);
                    return;
                }

                break;


            // Opening from the office sets ausSpiel to false and MultplayerTyp to 0. The in-game
            // variant below sets ausSpiel to true and blocks main-screen input, but leaves
            // currentBereich and MultplayerTyp unchanged.
            case MouseMenue.Mpunkte.TaktikboardDialog:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                TaktikboardSchirm.ausSpiel = false;
                TaktikboardSchirm.MultplayerTyp = 0;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.TaktikboardDialog);
                break;
            case MouseMenue.Mpunkte.TaktikboardDialogSpiel:
                TaktikboardSchirm.ausSpiel = true;
                Main_Grafik.BlockMainScreenInput = true;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.TaktikboardDialog);
                break;
            case MouseMenue.Mpunkte.MannschaftsratDialog:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.MannschaftsratDialog);
                break;
            // The dialog's player is set to the current user's player before the popup reads it.
            case MouseMenue.Mpunkte.Spielerinfo:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                SpielerinfoDialog.GetInstance().pSpieler = Game.getcurrentPlayer().m_NutzerSpieler;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
                break;
            // Uses the same zoom toggle as Einzoom, then opens the achievements popup.
            case MouseMenue.Mpunkte.Erfolge:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                if (hauptkamObj != null)
                {
                    if (!RotateMoveCamera.Zoom)
                    {
                        hauptkamObj.GetComponent<RotateMoveCamera>().SetCamMode(6);
                    }
                    else
                    {
                        hauptkamObj.GetComponent<RotateMoveCamera>().SetCamMode(5);
                    }
                }
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Erfolge);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Returns null when there is no main camera. On a hit with a MouseHover it shows that object's
    /// tooltip and returns its ObjectLayer, or every ObjectLayerMulti entry. Other registry entries
    /// are not reset here; MouseMoveHandler does that. On a miss, or a hit without MouseHover, the
    /// registry is reset, the tooltip is hidden and an empty list is returned.
    /// </summary>
    private List<GameObject> GetHoverObject () {

        List<GameObject> list = new List<GameObject> ();
        if (Camera.main == null) { return null; }
        RaycastHit hit;
        var ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        if (Physics.Raycast (ray, out hit, Mathf.Infinity, targetLayer)) {
            MouseHover mouseHover = hit.collider.gameObject.GetComponent<MouseHover> ();
            if (mouseHover != null)
            {
                // Without a hoverTextmesh the tooltip is hidden and the object's name is logged in
                // red rich text.
                if (mouseHover.hoverTextmesh != null) {
                    GUI_Token.instance.hoverTooltip.ShowTooltip (mouseHover.hoverTextmesh.transform, mouseHover.hoverTextmesh.text);
                } else
                {
                    Debug.Log("<color=red>" + mouseHover.name + " hat noch keinen hoverTextmesh</color>");
                    GUI_Token.instance.hoverTooltip.HideTooltip ();
                }
                if (!mouseHover.Multi) {
                    list.Add (mouseHover.ObjectLayer);
                    return list;
                } else {
                    for (int i = 0; i < mouseHover.ObjectLayerMulti.Length; i++) {
                        list.Add (mouseHover.ObjectLayerMulti[i]);
                    }
                    return list;
                }
            } else {     
                // The hit collider has no MouseHover, so nothing is highlighted and every
                // registered entry is moved back to "Default".
                for (int i = 0; i < HoverObjecte.Count; i++)
                {
                    if (!HoverObjecte[i].Multi)
                    {
                        if (HoverObjecte[i].ObjectLayer.layer.ToString() != "Default")
                        {
                            HoverObjecte[i].ObjectLayer.layer = LayerMask.NameToLayer("Default");
                        }
                    } else
                    {
                        for (int k = 0; k < HoverObjecte[i].ObjectLayerMulti.Length; k++)
                        {
                            if (HoverObjecte[i].ObjectLayerMulti[k].layer.ToString() != "Default")
                            {
                                HoverObjecte[i].ObjectLayerMulti[k].layer = LayerMask.NameToLayer("Default");
                            }
                        }
                    }
                }
                GUI_Token.instance.hoverTooltip.HideTooltip ();
                return list;
            }

        } else {
            // The ray hit nothing on targetLayer. The tooltip is hidden and the same registry
            // reset runs before an empty list is returned.
            GUI_Token.instance.hoverTooltip.HideTooltip ();
            for (int i = 0; i < HoverObjecte.Count; i++)
            {
                if (!HoverObjecte[i].Multi)
                {
                    if (HoverObjecte[i].ObjectLayer.layer.ToString() != "Default")
                    {
                        HoverObjecte[i].ObjectLayer.layer = LayerMask.NameToLayer("Default");
                    }
                } else
                {
                    for (int k = 0; k < HoverObjecte[i].ObjectLayerMulti.Length; k++)
                    {
                        if (HoverObjecte[i].ObjectLayerMulti[k].layer.ToString() != "Default")
                        {
                            HoverObjecte[i].ObjectLayerMulti[k].layer = LayerMask.NameToLayer("Default");
                        }
                    }
                }
            }
            return list;
        }
    }

    /// <summary>
    /// Returns the GameObject under the cursor for a click, or null. It also returns null without a
    /// main camera, or when HF.MausRect is true for one of the checked rectangles; those guards run
    /// before the raycast.
    /// </summary>
    GameObject GetClickedObject () {
        if (Camera.main == null) { return null; }
        // Read up front but used only while Main_Grafik.MenueOpen is true.
        Rect speedUp = SideMenue.Positions[1];

        if (HF.MausRect(Main_Grafik.instance.Positions[10]))
        {
            return null;
        }

        // This rectangle is checked only when Game.MitspielerAnzahl is above 1; with exactly one
        // it is skipped.
        if (HF.MausRect(Main_Grafik.instance.Positions[21]) && Game.MitspielerAnzahl > 1)
        {
            return null;
        }

        if (HF.MausRect(Main_Grafik.instance.Positions[12]))
        {
            return null;
        }

        if (Main_Grafik.MenueOpen && HF.MausRect(speedUp))
        {
            return null;
        }

        RaycastHit hit;
        var ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        // Returns the collider's GameObject whatever its tag; MouseClickHandler checks for "3DGUI"
        // afterwards.
        if (Physics.Raycast (ray, out hit, Mathf.Infinity, targetLayer)) {
            return hit.collider.gameObject;
        }
        return null;
    }
}
