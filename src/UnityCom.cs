/*
 * Runs as a singleton that, starting 10 seconds after Start and then every 5 seconds, quits the
 * application when no window with the main window's title exists, unless forceQuit is off. A
 * second instance logs and destroys its GameObject.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class UnityCom : MonoBehaviour
{
    public string DebugText = "vers 6\n";
    public bool forceQuit = true;

    public static bool isActive = false;
    public static UnityCom instance;
    public static string MainWindowName = "Handball Manager 2021";
    public static string ChildViewName = "HBMCHILDVIEW";

    
    [DllImport("user32.dll")]

    public static extern System.IntPtr FindWindow(string strClassName, string strWindowName);

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            Logger.Log("Init Sing " + instance.DebugText);
            return;
        }
        Logger.Log("Keine Zweite Instanze");
       Destroy(gameObject);
    }

    void Start()
    {
        InvokeRepeating("FinishTest",10,5);
    }

    void FinishTest()
    {
        if (forceQuit)
        {
            // FindWindow with a null class matches by window title alone, and IntPtr.Zero means no
            // such window exists.
            if (FindWindow(null, MainWindowName) == System.IntPtr.Zero)
            {
                Application.Quit();
                Debug.Log("App Quit");
            }
        }
    }
}
