/*
 * Turns on the on-screen debug text and the Logger only if a file named debug_an.txt exists in the
 * folder above the application's data path; otherwise both stay off.
 */
using UnityEngine;

public class LiveDebug : MonoBehaviour
{
    public UnityEngine.UI.Text textLiveDebug;
    public SchiriScript schiriScript;
    public BallActionSound ballActionSound;

    private bool debug_an;

    void Awake()
    {
        textLiveDebug.enabled = false;
        debug_an = false;
        Logger.loggerActive = false;

        Debug.Log(Application.dataPath);

        if (System.IO.File.Exists(Application.dataPath + "/../debug_an.txt"))
        {
            debug_an = true;
            textLiveDebug.enabled = true;
            Logger.loggerActive = true;
        }
    }

    void Update()
    {
        if (!debug_an) return;
    }
}
