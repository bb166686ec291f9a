/*
 * Saves screenshots as numbered PNG files in a save folder that Start creates if it is missing.
 */
using UnityEngine;

public class ScreenShotAction : MonoBehaviour
{


    // Start is called before the first frame update
    void Start()
    {
        if (!System.IO.Directory.Exists("save"))
        {
            System.IO.Directory.CreateDirectory("save");
        }


    }


    void MakeScreenShot() {

        string fname = "";
        int r = 1;
        bool saved = false;
        // Probes screen0001.png, screen0002.png and so on. Opening a missing file throws, which
        // ends the loop at the first free number: with 0001 and 0002 present, it writes
        // screen0003.png.
        while (!saved)
        {
            string nr = r.ToString("d4");
            fname = "save/screen" + nr + ".png";
            try
            {
                if (!saved)
                {
                    (new System.IO.StreamReader(fname)).Close();
                }
                r = r + 1;
            }
            catch (System.Exception)
            {

                saved = true;
            }
        }

        Debug.Log("Make Screenshot() " + fname);
        ScreenCapture.CaptureScreenshot(fname);

    }
}
