/*
 * Holds static bounds MinEzB and MaxEZB, set to 0.25 and 10.
 */
using UnityEngine;

public class SC_SettingFinanzen
{
    public static float MinEzB = 0.25f;
    public static float MaxEZB = 10f;
}
