using System;
using UnityEngine;




/// <summary>
/// A class containing helper functions for the game.
/// </summary>
public class Helpers
{
    private static System.Random randomizer;
    /// <summary>
    /// The divisor is 1000 with scale 1, so 100.0; for example, 12345 gives 123.45.
    /// </summary>
    private static decimal MakeDecimal(int value) => (decimal)value / new decimal(1000, 0, 0, false, 1);

    public static string MakeDecimalString(int value) => MakeDecimal(value).ToString("0.##");

    public static string MakeDecimalString(float value) => value.ToString("0.00");

    /// <summary>
    /// The cast to int cuts toward zero, so 12399 gives "123".
    /// </summary>
    public static string MakeCutDecimalString(int value) => ((int)MakeDecimal(value)).ToString() ?? "";

    /// <summary>
    /// A central randomization instance to reduce codes which use multiple instances of a randomizer
    /// </summary>
    public static System.Random Randomizer
    {
        // Created on first use and then shared; nothing here locks, so this is for the main thread
        // only.
        get
        {
            if (randomizer == null)
            {
                randomizer = new System.Random();
            }

            return randomizer;
        }
    }
}
