/*
 * Drives a shot through numbered modes kept in curMode; each SetMode call switches camera
 * breathing and running, slow motion, the start dialog and aiming. The shoot button enters mode 2,
 * which arms aiming and the distance gauge; the gauge moves to 3 near the ball, and 4 is the shot.
 * A failed header (10) shows a notice whose OK runs GameStarter.Auswertung. Header scenes outside
 * goal-wall mode skip camera running and go straight from 2 to 3.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;
using UnityEngine.Events;

public class PlayerManager : MonoBehaviour
{
    public Camera cam;
    public GameStarter gameStarter;
    public GoalKeeperAI_Mixamo goalKeeper;
    public AimingManager aimingManager;
    public TimelineManager timelineManager;
    public GameObject dlgStart;
    public GameObject dlgHinweis;
    public GameObject buttonReset;

    public int curMode;
    /// <summary>
    /// Depth-of-field override from the camera's volume profile, filled by SetDOF.
    /// </summary>
    private DepthOfField depthOfField;

    // Names for the modes of SetMode: charging starts in zone 2 and moves on to 3, the shot is 4,
    // after it no further shot (5); training records its own mode, which SetMode leaves alone.
    public static class PLAYERMODE
    {
        public const int LADEN_KURZ = 2, LADEN = 3, SCHIESSEN = 4, ABGELAUFEN = 5, TRAINING = 6;
    }

    void Start()
    {
        SetDOF(0);
    }

    public void Reset()
    {
        SetMode(0);
        dlgStart.SetActive(false);
    }

    /// <summary>
    /// 
    /// 0   Idlepos     herumlaufen
    /// 1   Startpos    kein running -> Zoomcam
    /// 2	Ballschlag-Zone noch entfernt
    /// 3	Ballschlag-Zone nahe
    /// 4	Ballschlag
    /// 5	Ball im Netz
    /// 10	Kopfball verbockt
    /// 
    /// </summary>
    /// <param name="mode"></param>
    public void SetMode(int mode)
    {
        // Stored first, so code reading curMode during the side effects, including the nested
        // SetMode(3), sees the new value.
        curMode = mode;
        if (mode == 0)
        {
            // nichts spannendes .. 
            GetComponent<CameraBreathe>().SetBreathe(true);
        }
        else if (mode == 1)
        {
            // Vorbereitung - startanzeige (Start-Dialog)
            dlgStart.SetActive(true);
            GetComponent<CameraBreathe>().SetBreathe(false);
            GetComponent<CameraRun>().SetRun(false);
            SetSlowMotion(false);
        }
        else if (mode == 2)
        {
            dlgStart.SetActive(false);
            GetComponent<CameraBreathe>().SetBreathe(false);
            // The camera runs toward the ball unless the scene's first action is kopfball;
            // goal-wall mode always runs.
            if (gameStarter.SceneMode == "game_torwand")
            {
                GetComponent<CameraRun>().SetRun(true);
            }
            else if (gameStarter.szenenManager.curSzeneData.aktion[0] != "kopfball")
            {
                GetComponent<CameraRun>().SetRun(true);
            }
            SetSlowMotion(true);
            timelineManager.PlayAfterFreeze();
            if (gameStarter.SceneMode == "game_torwand")
            {
                aimingManager.InitAiming(true);
            }
            else
            {
                aimingManager.InitAiming(gameStarter.szenenManager.curSzeneData.aktion[0] != "kopfball");
            }
            // Gauge Init follows InitAiming and reads the ball position and threshold input afresh
            // for this attempt.
            aimingManager.distanceGauge.Init();
            dlgStart.SetActive(false);
            
            // Headers have no run-up, so power precision starts at once.
            if (gameStarter.SceneMode != "game_torwand" && gameStarter.szenenManager.curSzeneData.aktion[0] == "kopfball")
            {
                SetMode(3);
            }
        }
        else if (mode == 3)
        {
            aimingManager.InitPowerPrecision();
        }
        else if (mode == 4)
        {
            GetComponent<CameraBreathe>().SetBreathe(false);
            if (gameStarter.SceneMode != "game_torwand")
            {
                if (gameStarter.szenenManager.curSzeneData.aktion[0] != "kopfball")
                {
                    GetComponent<CameraRun>().SetRun(true);
                }
            }
            else
            {
                GetComponent<CameraRun>().SetRun(true);
                // In goal-wall mode the goalkeeper's TorBlock object is hidden for the shot.
                gameStarter.goalKeeperAI_Mixamo.TorBlock.SetActive(false);
            }

            SetSlowMotion(true);

            aimingManager.InitShoot();
        }
        else if (mode == 5)
        {
            GetComponent<CameraBreathe>().SetBreathe(true);
            GetComponent<CameraRun>().SetRun(false);
            SetSlowMotion(false);
        }
        else if (mode == 10)
        {
            // Failure path: aiming is cleared, normal speed restored, and the notice's OK leads to
            // Auswertung through AfterUeberBallGelaufen.
            aimingManager.Reset();
            GetComponent<CameraBreathe>().SetBreathe(true);
            GetComponent<CameraRun>().SetRun(false);
            SetSlowMotion(false);
            string overtext = Sprache.Text(1939);
            dlgHinweis.GetComponent<DlgHinweis>().ShowDialog(overtext, AfterUeberBallGelaufen);
        }
    }

    public void AfterUeberBallGelaufen()
    {
        gameStarter.Auswertung();
    }

    private void SetDOF(int mode)
    {
        DepthOfField tmpDOF;
        // Fetches the override on each call; mode 1 focuses on the aiming target minus one unit,
        // mode 2 on the ball, mode 0 only caches it.
        if (cam.gameObject.GetComponent<Volume>().profile.TryGet(out tmpDOF))
        {
            depthOfField = tmpDOF;
        }
        if (mode == 1)
        {
            depthOfField.focusMode.value = DepthOfFieldMode.UsePhysicalCamera;
            float dist = Vector3.Distance(cam.transform.position, aimingManager.aimingTarget.transform.position);
            depthOfField.focusDistance.value = dist - 1.0f;
        }
        if (mode == 2)
        {
            depthOfField.focusMode.value = DepthOfFieldMode.UsePhysicalCamera;
            float dist = Vector3.Distance(cam.transform.position, aimingManager.objBall.transform.position);
            depthOfField.focusDistance.value = dist;
        }
    }

    public void SetSlowMotion(bool on)
    {
        if (on == true)
        {
            // Only switching off sets fixedDeltaTime, to 0.02 × 1 = 0.02; switching on leaves it
            // unchanged, so physics steps come less often in real time.
            Time.timeScale = 0.3f;
        }
        else
        {
            Time.timeScale = 1;
            Time.fixedDeltaTime = 0.02f * Time.timeScale;
        }
    }

    public void OnClickSchiessen()
    {
        // Ignored while TutorialDialog.SchirmBlocked is 2; tutorial step 3 advances to 4 and is
        // saved under key 20 before the shot starts.
        if(TutorialDialog.SchirmBlocked != 2)
        { 
            if (Einstellungen.instance.TTutorial == 3)
            {
                Einstellungen.instance.TTutorial = 4;
                Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial);
            }

            SC_SpielszeneSim.istWerteTor(false);

            SetMode(2);
        }
    }

    public void OnClickMitspieler()
    {
    }
}
