/*
 * Declares Win32 messaging for talking to the host window: a COPYDATASTRUCT for WM_COPYDATA,
 * message constants and user32 imports. FindWindows looks up the main window by its title and then
 * its child view by name, filling one handle per call and returning true only once both are
 * cached.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class UnitySendMessage : MonoBehaviour
{
   
    /// <summary>
    /// Passed by reference to SendMessage with WM_COPYDATA: cbData is the byte count of the buffer
    /// at lpData, and dwData is a caller-chosen value.
    /// </summary>
    public struct COPYDATASTRUCT
    {
        public int dwData;
        public int cbData;
        public System.IntPtr lpData;
    }

    private const int APPCOMMAND_VOLUME_UP = 0xA0000;
    private const int APPCOMMAND_VOLUME_DOWN = 0x90000;
    private const int WM_APPCOMMAND = 0x319;
    private const int WM_COPYDATA = 0x4A;

    public System.IntPtr m_hWnd; // HBM-HBMMAIN
    public System.IntPtr m_ChildhWnd; // HBM-HBMCHILD
    public System.IntPtr hWndPalaz;

    [DllImport("user32.dll")]
    public static extern System.IntPtr SendMessage(System.IntPtr hWnd, uint Msg, int wParam, ref COPYDATASTRUCT lParam);

    [DllImport("user32.dll")]
    public static extern System.IntPtr FindWindow(string strClassName, string strWindowName);

    [DllImport("user32.dll", SetLastError = true)]
    public static extern System.IntPtr FindWindowEx(System.IntPtr hwndParent, System.IntPtr hwndChildAfter, System.IntPtr lpszClass, string lpszWindow);

    [DllImport("user32.dll")]
    public static extern bool SetWindowText(System.IntPtr hwnd, string lpString);

  
    public void SendTheMessage(string what)
    {

    }

    void SetWindowText()
    {
        SetWindowText(FindWindow(null, "EHM2020_3D"), "New Window Title - Yayyy");
    }

    /// <summary>
    /// Each call fills at most one handle and returns false while any handle is missing, so it must
    /// be called repeatedly. For example, the first call finds the main window, the second the
    /// child, and the third returns true. A failed lookup leaves the handle at zero for the next
    /// try.
    /// </summary>
    bool FindWindows()
    {
        if (m_hWnd == System.IntPtr.Zero)
        {
            m_hWnd = FindWindow(null, UnityCom.MainWindowName);
            return false;
        }
        if (m_ChildhWnd == System.IntPtr.Zero)
        {
            // Searches the main window's child windows by title, with no class filter.
            m_ChildhWnd = FindWindowEx(m_hWnd, System.IntPtr.Zero, System.IntPtr.Zero, UnityCom.ChildViewName);
            return false;
        }
        return true;
    }

    void Update()
    {
    }
}
