/*
 * Runs the two-stage shot gauge with mouse button 0. While held, the power bar rises to 0.5 and
 * falls back; releasing starts the direction bar, which fills until a press or passing 0.5 fires.
 * Firing calls GameStarter.GameShootBall, passes both fills to AimingManager.SetVirtualTarget and
 * resets the bars a second later. Tutorial steps 6 to 10 force the button, freeze time or block
 * input.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShootButtonAction : MonoBehaviour
{
    public AimingManager aimingManager;
    public GameStarter gameStarter;
    public UnityEngine.UI.Toggle togglePerfekterSchuss;

    public bool buttonPressed;
    public Image progressPower;
    public Image progressDirection;

    private float timerProgress;
    // progressMode 0 rests (Free), 2 fills the power, 3 the direction, 4 has shot.
    public static class WHITEGAUGE_MODE { public const int Free = 0, ShootPower = 2; }
    public int progressMode;
    private float progressAdd;

    void Awake()
    {
        ProgressReset();
    }

    public void InitShoot()
    {
        progressMode = 2;
        progressAdd = 0.03f;
        timerProgress = Time.time;
    }

    void Update()
    {
        bool buttonIsPressed = Input.GetMouseButton(0);
        float timeMod = Time.timeScale; 

        if (Einstellungen.instance.TTutorial == 6) {
			buttonIsPressed = true;
		}

		if (Einstellungen.instance.TTutorial == 7) { 
           return;
        }

        //tutorial schirm kurz nach handlung anhalten 
		if (Einstellungen.instance.TTutorial == 8 && progressMode == 3 && progressDirection.fillAmount >= 0.25f) {           
            Debug.Log("Setze TTutorial auf 9");
            Einstellungen.instance.TTutorial = 9;
            Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial);

            Time.timeScale = 0;
            return;
		}
		if (Einstellungen.instance.TTutorial == 9 && progressMode == 3) {        
             return;
        }

        if (Einstellungen.instance.TTutorial == 10 && progressMode == 3) { 
             buttonIsPressed = true;
        }


        //wird gedrücktgehalten berechne schlaggewalt andernfals endet bei 50% schaltet auf anderen Modus
        if (progressMode == 1 & buttonIsPressed)
        {
            progressMode = 2;
            progressAdd = 0.03f;
            timerProgress = Time.time;

        }
        else if (buttonIsPressed && progressMode == 2 && Time.time > timerProgress)
        {       
            // Steps come every 0.03 × timeScale seconds. From 0 the 17th step gives 0.51, clamped
            // to 0.5 and reversed; nine steps down give 0.23, where progressAdd becomes 0 and the
            // bar stays.
            progressPower.fillAmount += progressAdd;
            if (progressPower.fillAmount > 0.5f)
            {
                progressPower.fillAmount = 0.5f;
                progressAdd = progressAdd * -1;
                if (Einstellungen.instance.TTutorial == 6)
                {
                    Einstellungen.instance.TTutorial = 7;
                    Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial);
                    Time.timeScale = 0;
                }
            }
            else if (progressAdd < 0 && progressPower.fillAmount <= 0.25f)
            {
                progressAdd = 0;
            }
            timerProgress = Time.time + (0.03f * timeMod);
        }
        else if (!buttonIsPressed && progressMode == 2)
        {
            progressMode = 3;
            progressAdd = 0.03f;
            // Returns so the direction stage begins on the next frame.
            return;
        }

        //Richtung und Schuss
        if (!buttonIsPressed && progressMode == 3 && Time.time > timerProgress)
        {
            // Direction steps come every 0.04 × timeScale seconds; from 0 the 17th step passes 0.5
            // and fires the shot.
            progressDirection.fillAmount += 0.03f;
            timerProgress = Time.time + (0.04f * timeMod);
            if (progressDirection.fillAmount > 0.5f)
            {
                progressMode = 4;
                Debug.Log("Shoot!");
                // The perfect-shot toggle overrides the bars to power 0.5 and direction 0.25
                // before they are passed on.
                if (togglePerfekterSchuss.isOn)
                {
                    progressPower.fillAmount = 0.5f;
                    progressDirection.fillAmount = 0.25f;
                }
                gameStarter.GameShootBall();
                aimingManager.SetVirtualTarget(progressPower.fillAmount, progressDirection.fillAmount);
                // Mode 4 keeps Update idle during the one scaled second before the reset.
                Invoke("ProgressReset", 1.0f);
                return;
            }
        }
        else if (buttonIsPressed && progressMode == 3)
        {
            progressMode = 4;
            if (togglePerfekterSchuss.isOn)
            {
                progressPower.fillAmount = 0.5f;
                progressDirection.fillAmount = 0.25f;
            }
            gameStarter.GameShootBall();
            aimingManager.SetVirtualTarget(progressPower.fillAmount, progressDirection.fillAmount);
            Invoke("ProgressReset", 1.0f);
        }
    }

    /// <summary>
    /// Mode 0 makes Update ignore input until InitShoot starts a new shot.
    /// </summary>
    private void ProgressReset()
    {
        progressPower.fillAmount = 0.0f;
        progressDirection.fillAmount = 0.0f;
        progressAdd = 0.03f;
        progressMode = 0;
    }
}
