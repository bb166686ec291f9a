/*
 * Drives the aim-then-shoot sequence for one kick. InitAiming or InitPowerPrecision arms aiming,
 * after which the crosshair icon and aimingTarget follow the cursor wherever it hits
 * aimingCollider. A mouse press in FixedUpdate, while the player is in LADEN mode, ends aiming,
 * switches the player to SCHIESSEN and opens the shot gauge at the cursor. SetVirtualTarget then
 * turns the power and precision gauge values into an offset target point and a ball power, hides
 * the aiming objects and starts the shot through a MovementSimulator coroutine. Reset returns the
 * objects and flags to idle, and canAim is the shared switch that gates both cursor tracking and
 * the trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class AimingManager : MonoBehaviour
{
    public MovementSimulator movementSimulator;
    public ShootButtonAction shootButtonAction;
    public DistanceGauge distanceGauge;
    public PlayerManager playerManager;
  
    public GameObject objBall;
    public GameObject virtualTarget;
    public GameObject aimingTarget;
    public GameObject aimingCollider;
    public Sprite fadenkreuzGelb;
    public Sprite fadenkreuzGruen;

    public GameObject canvasAimingIcon;
    public Camera cam;
    public GameObject canvasShootGauge;

    public Canvas mainCanvas;

    /// <summary>
    /// Set by SetVirtualTarget as valuePower times 200, so a gauge value of 0.5 reads 100; the
    /// training debug panel displays it.
    /// </summary>
    public float percentPower;
    /// <summary>
    /// Stays at 100 inside the 0.2 to 0.3 precision window, drops below 100 for misses to the left
    /// and rises above 100 for misses to the right.
    /// </summary>
    public float percentPrecision;
    public bool canAim;
    public bool Kopfball;
    /// <summary>
    /// A Time.timeSinceLevelLoad deadline for a header; FixedUpdate fails the header once this time
    /// has passed while the player is still in LADEN.
    /// </summary>
    public float KopfballTiming;
    /// <summary>
    /// When false, the Init methods leave aimingCollider hidden, so the crosshair cannot track the
    /// cursor; Reset sets it back to true.
    /// </summary>
    public bool SetAimingColliderActive = true;

    void Awake()
    {

    }

    
    /// <summary>
    /// Also restores the yellow crosshair and the Free gauge mode, so the next Init call starts
    /// from a known state.
    /// </summary>
    public void Reset()
    {
        canAim = false;
        aimingCollider.SetActive(false);
        SetAimingColliderActive = true;
        aimingTarget.SetActive(false);
        virtualTarget.SetActive(false);
        canvasShootGauge.SetActive(false);
        canvasAimingIcon.SetActive(false);
        canvasAimingIcon.GetComponent<Image>().sprite = fadenkreuzGelb;
        distanceGauge.gameObject.SetActive(false);
        distanceGauge.Reset();
        shootButtonAction.progressMode = ShootButtonAction.WHITEGAUGE_MODE.Free;
        Kopfball = false;
        KopfballTiming = 0;
    }
    /// <summary>
    /// A keinKopfball value of true shows the distance gauge for a normal shot. False starts a
    /// header instead, with a deadline one second after this call that FixedUpdate checks.
    /// </summary>
    public void InitAiming(bool keinKopfball)
    {
        Debug.Log("AimingManager.InitAiming()");
        canAim = true;
       
        if (keinKopfball)
        {
            distanceGauge.gameObject.SetActive(true);
            distanceGauge.Reset();
            Kopfball = false;
        }
        else
        {
            distanceGauge.Reset();
            Kopfball = true;
            KopfballTiming = Time.timeSinceLevelLoad + 1;
            

        }
        if (SetAimingColliderActive)
        {
            aimingCollider.SetActive(true);
        }
        aimingTarget.SetActive(false);
        virtualTarget.SetActive(false);
        canvasShootGauge.SetActive(false);
        SetFadenkreuz(1);
        canvasAimingIcon.SetActive(true);

        shootButtonAction.progressMode = ShootButtonAction.WHITEGAUGE_MODE.Free;
    }

    /// <summary>
    /// Same setup as InitAiming, but with the green crosshair and without touching the header
    /// state.
    /// </summary>
    public void InitPowerPrecision()
    {
        Debug.Log("AimingManager.InitPowerPrecision()");
        canAim = true;
        if (SetAimingColliderActive)
        {
            aimingCollider.SetActive(true);
        }
        aimingTarget.SetActive(false);
        virtualTarget.SetActive(false);
        canvasShootGauge.SetActive(false);
        SetFadenkreuz(2);
        canvasAimingIcon.SetActive(true);

        shootButtonAction.progressMode = ShootButtonAction.WHITEGAUGE_MODE.Free;

        // At tutorial step 4 this advances to step 5, saves the step under preference slot 20 and
        // pauses the game with timeScale 0; CameraRun waits at step 5 for a press to continue.
        if(Einstellungen.instance.TTutorial== 4)
        {
            Einstellungen.instance.TTutorial = 5;
            Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial);
            Time.timeScale = 0;

        }
    }


    public void InitShoot()
    {
       

        canAim = false;
        aimingCollider.SetActive(false);
        aimingTarget.SetActive(false);
        virtualTarget.SetActive(false);
        canvasShootGauge.SetActive(true);
        canvasAimingIcon.SetActive(false);

        // ShootPower switches the white gauge from free movement to shot-power input.
        shootButtonAction.progressMode = ShootButtonAction.WHITEGAUGE_MODE.ShootPower;
        
    }

    /// <summary>
    /// A mode of 1 selects the yellow crosshair and 2 the green one; any other value leaves the
    /// sprite unchanged.
    /// </summary>
    public void SetFadenkreuz(int mode)
    {
        if (mode == 1)
        {
            canvasAimingIcon.GetComponent<Image>().sprite = fadenkreuzGelb;
        }
        if (mode == 2)
        {
            canvasAimingIcon.GetComponent<Image>().sprite = fadenkreuzGruen;
        }
    }
    private void Update()
    {
        // Once aiming has ended and the distance gauge is acting, the short loading mode is
        // promoted to full LADEN, except during tutorial step 4.
        if (!canAim && distanceGauge.activeAction && playerManager.curMode== PlayerManager.PLAYERMODE.LADEN_KURZ)
        {
          if(Einstellungen.instance.TTutorial != 4)
            {
                playerManager.SetMode(PlayerManager.PLAYERMODE.LADEN);
            }
            
        }

        // The icon is positioned in both Update and FixedUpdate so it follows the cursor at render
        // rate as well as at physics rate.
        if (canAim)
        {
            PositionCanvasAimingIcon();
        }
    }

    void FixedUpdate()
    {
        // A header only fails while the player is still loading; once the press has moved the
        // player to SCHIESSEN, the deadline has no effect.
        if (Kopfball)
        {
            if (Time.timeSinceLevelLoad > KopfballTiming)
            {
                if (playerManager.curMode == PlayerManager.PLAYERMODE.LADEN)
                {
                    distanceGauge.KopfballGescheitert();
                    KopfballTiming = 0;
                }
            }

        }
        
        if (canAim)
        {
            PositionCanvasAimingIcon();
        }

        // Input.GetMouseButton is true on every physics step while the button is held, so canAim
        // is cleared at once to make the trigger fire only once per aiming phase.
        if (canAim && Input.GetMouseButton(0))
        {
            // At tutorial step 6 the shot starts whatever the player mode is.
            if (playerManager.curMode == PlayerManager.PLAYERMODE.LADEN || Einstellungen.instance.TTutorial == 6)
            {
                canAim = false;
                playerManager.SetMode(PlayerManager.PLAYERMODE.SCHIESSEN);
                PositionCanvasShootGauge();
                canvasShootGauge.SetActive(true);
                shootButtonAction.InitShoot();
                // For a header, the ball stops following its animated dummy and the dummy position
                // is stored.
                if (Kopfball)
                {
                    GameStarter.instance.ballManager.syncBallFromDummy = false;
                    GameStarter.instance.ballManager.SaveBallDummyPos();
               }
            }
            

     }

    }


    /// <summary>
    /// Moves aimingTarget to the first collider under the cursor; with no hit, it stays where it
    /// was.
    /// </summary>
    void AimingTarget()
    {
        RaycastHit hit;
        Ray ray = cam.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit))
        {
            aimingTarget.transform.position = hit.point;
        }
    }

    void PositionCanvasAimingIcon()
    {
        // RaycastAll is used so that other colliders in front of aimingCollider do not block it;
        // only hits on aimingCollider move the icon and the target.
        RaycastHit[] hits = Physics.RaycastAll(cam.ScreenPointToRay(Input.mousePosition));


        foreach (RaycastHit hit in hits)
        {
            if (hit.collider.gameObject == aimingCollider)
            {
                Vector2 widlyApproxiamtedViewportPosition = cam.WorldToViewportPoint(hit.point);
                RectTransform canvasRectTransform = mainCanvas.GetComponent<RectTransform>();
                // Maps viewport 0..1 to canvas units centred on the middle. For example, viewport
                // (0.75, 0.5) on a 1920 by 1080 canvas gives (1440 - 960, 540 - 540) = (480, 0).
                Vector2 approxiamtedAnchoredPosition = new Vector2(widlyApproxiamtedViewportPosition.x * canvasRectTransform.sizeDelta.x - canvasRectTransform.sizeDelta.x * 0.5f, widlyApproxiamtedViewportPosition.y * canvasRectTransform.sizeDelta.y - canvasRectTransform.sizeDelta.y * 0.5f);

                canvasAimingIcon.GetComponent<RectTransform>().anchoredPosition = approxiamtedAnchoredPosition;
                aimingTarget.transform.position = hit.point;

            }

        }
    }
    void PositionCanvasShootGauge()
    {
        RaycastHit hit;
        Ray ray = cam.ScreenPointToRay(Input.mousePosition);
        bool isHitHappend = false;

        // Uses the nearest hit on any collider, unlike the aiming icon, which only reacts to
        // aimingCollider.
        if (Physics.Raycast(ray, out hit))
        {
            Debug.Log("hit: " + hit.point.ToString());
            Vector2 widlyApproxiamtedViewportPosition = cam.WorldToViewportPoint(hit.point);
            RectTransform canvasRectTransform = mainCanvas.GetComponent<RectTransform>();
            Vector2 approxiamtedAnchoredPosition = new Vector2(widlyApproxiamtedViewportPosition.x * canvasRectTransform.sizeDelta.x - canvasRectTransform.sizeDelta.x * 0.5f, widlyApproxiamtedViewportPosition.y * canvasRectTransform.sizeDelta.y - canvasRectTransform.sizeDelta.y * 0.5f);

            canvasShootGauge.GetComponent<RectTransform>().anchoredPosition = approxiamtedAnchoredPosition;

            isHitHappend = true;
        }
        else
        {
            Vector3 middlePointOfRay = ray.GetPoint(1);

            float percentAbsoluteScreenPoint = Mathf.Abs(Input.mousePosition.y - Screen.height);
            
            // Without a hit, a point 0.1 units along the ray is projected instead, so the gauge
            // still lands under the cursor.
            Vector2 widlyApproxiamtedViewportPosition = cam.WorldToViewportPoint(ray.GetPoint(0.1f));
            RectTransform canvasRectTransform = mainCanvas.GetComponent<RectTransform>();
            Vector2 approxiamtedAnchoredPosition = new Vector2(widlyApproxiamtedViewportPosition.x * canvasRectTransform.sizeDelta.x - canvasRectTransform.sizeDelta.x * 0.5f,
                widlyApproxiamtedViewportPosition.y * canvasRectTransform.sizeDelta.y - canvasRectTransform.sizeDelta.y * 0.5f);

            Debug.Log(canvasShootGauge.GetComponent<RectTransform>().anchoredPosition);
            canvasShootGauge.GetComponent<RectTransform>().anchoredPosition = approxiamtedAnchoredPosition;
            Debug.Log(canvasShootGauge.GetComponent<RectTransform>().anchoredPosition);
        }
 
    }
  
    /// <summary>
    /// valuePower and valuePrecision are gauge positions; 0.5 is ideal power and 0.2 to 0.3 is
    /// ideal precision.
    /// </summary>
    public void SetVirtualTarget(float valuePower, float valuePrecision)
    {
        percentPower = valuePower * 100 / 0.5f;
      
        float percent = 0;

        virtualTarget.transform.position = aimingTarget.transform.position;
        
        // height by distance
        float disBall = Vector3.Distance(objBall.transform.position, virtualTarget.transform.position);

        // Far shots raise the target more. A ball 18 units away gives (18 - 10) * 0.25 = 2, while
        // one 8 units away gives 8 * 0.1 = 0.8.
        if (disBall > 10)
        {
            float y = (disBall - 10) * 0.25f;
            virtualTarget.transform.Translate(0, y, 0);
        }
        else
        {
            float da = disBall * 0.1f;
            virtualTarget.transform.Translate(0, da, 0);
        }


        // power 
        percent = Mathf.Abs(valuePower - 0.5f) * 100 / 0.5f;
        // percent is the power error. A value of 0.5 gives 0; 0.25 or 0.75 give 50, so the target
        // drops by half its height and powerBall falls from 30 to 15; 0 or 1 give 100 and a
        // powerBall of 0.
        virtualTarget.transform.Translate(0, -virtualTarget.transform.position.y * percent / 100, 0);


        movementSimulator.powerBall = 30f - 30 * percent / 100;

        // precision
        if (valuePrecision < 0.2f)
        {
            // Low precision pulls the target left. A value of 0.1 gives (0.2 - 0.1) * 200 = 20
            // percent, a shift of 2 units and a percentPrecision of 80.
            percent = Mathf.Abs(valuePrecision - 0.2f) * 100 / 0.5f;
            virtualTarget.transform.Translate(-10 * percent / 100, 0, 0);
            percentPrecision = 100 - percent;
        }
        else if (valuePrecision > 0.3f)
        {
            // High precision mirrors this to the right. A value of 0.4 gives 20 percent, a shift
            // of 2 units to the right and a percentPrecision of 120.
            percent = Mathf.Abs(valuePrecision - 0.3f) * 100 / 0.5f;
            virtualTarget.transform.Translate(10 * percent / 100, 0, 0);
            percentPrecision = 100 + percent;
        }
        else
        {
            percentPrecision = 100;
        }

      

        // The target is placed and powerBall is set before ShootNow, so the shot starts from the
        // final values.
        aimingCollider.SetActive(false);
        aimingTarget.SetActive(false);
    

        virtualTarget.SetActive(false);
        canvasShootGauge.SetActive(false);
        ShootNow();

        if (!Kopfball)
        {
            SpielEffekte.instance.PlaySchuss();
        }
        else
        {
            SpielEffekte.instance.PlayKopfball();
        }
    }

    /// <summary>
    /// Marks the player as ABGELAUFEN and resets the distance gauge, then starts the ball flight
    /// coroutine on this component.
    /// </summary>
    void ShootNow()
    {
        playerManager.SetMode(PlayerManager.PLAYERMODE.ABGELAUFEN);
        distanceGauge.Reset();
        StartCoroutine(movementSimulator.ShootBallNow());
    }

}
