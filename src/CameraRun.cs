/*
 * Moves the camera forward with a sway while canRun is set, keeping its world height fixed. It
 * also advances the tutorial from step 5 to 6 on a mouse press. At tutorial steps 5, 6, 7 and 9,
 * the run motion is suppressed.
 */
using UnityEngine;

public class CameraRun : MonoBehaviour
{

    public Camera cam;
    private bool canRun;
    float timeSinceStart;
    // Start is called before the first frame update
    void Start()
    {


    }

    void LateUpdate()
    {
        if (Einstellungen.instance == null) return;

        if (Einstellungen.instance.TTutorial == 5)
        {
            if (Input.GetMouseButton(0))
            {
                TutorialDialog.SchirmBlocked = (int)TutorialDialog.BLOCK_MODE.Not;

               
                Einstellungen.instance.TTutorial = 6;
                Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial);

                GameStarter.instance.szenenManager.playerManager.SetSlowMotion(true);
            }
            return;
        }
        else if (Einstellungen.instance.TTutorial == 6 || Einstellungen.instance.TTutorial == 7)
        {
            return;
        }
        if (Einstellungen.instance.TTutorial == 9)
        {
            return;
        }
        if (canRun) UpdateRun();




    }

    void UpdateRun()
    {

        // The sway runs at 3.75 Hz sideways and 5 Hz vertically, while forward speed is 2.5 units
        // per second.
        float offsetXRun = Mathf.Sin(7.5f * 3.1415926f * timeSinceStart) / 200f;
        float offetYRun= Mathf.Sin(10f * 3.1415926f * timeSinceStart) / 500f;
       
        float Ycam = cam.transform.position.y;
        cam.transform.Translate(offsetXRun, offetYRun , 2.5f * Time.deltaTime);
        // Restoring the world y keeps the vertical sway and any tilt of the forward axis from
        // changing the camera height.
        cam.transform.position= new Vector3(cam.transform.position.x, Ycam, cam.transform.position.z);
        
        timeSinceStart += Time.deltaTime;

    }


    /// <summary>
    /// Resets the sway phase so every run starts with zero offset.
    /// </summary>
    public void SetRun(bool on)
    {
        canRun = on;
        timeSinceStart = 0;
    }
}
