/*
 * Imports the Win32 GetOpenFileName file dialog from Comdlg32.dll and adds a static wrapper that
 * forwards the OpenFileName object.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class DllTest
{
    [DllImport("Comdlg32.dll", CharSet = CharSet.Auto, SetLastError = true, ThrowOnUnmappableChar = true)]
    public static extern bool GetOpenFileName([In, Out] OpenFileName ofn);

    public static bool GetOpenFileName1([In, Out] OpenFileName ofn)
    {
        return GetOpenFileName(ofn);
    }
}
