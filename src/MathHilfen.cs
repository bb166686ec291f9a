/*
 * Integer math helpers: an integer root found by Newton's method with a final correction step, and
 * inclusive range checks for int and float.
 */
using UnityEngine;

/// <summary>
/// Liefert verschiedene Math Hilfen
/// </summary>
public class MathHilfen
{

    /// <summary>
    /// holt die Wurzel
    /// </summary>
    /// <param name="Zahl"></param>
    /// <param name="Grad"></param>
    /// <returns></returns>
    public static int GetWurzel(int Zahl, int Grad)
    {
        // Returns the Grad-th root of Zahl rounded toward zero. For example, 10 and 2 give 3: the
        // start guess is 9, Newton steps give 6 and 4, then 16 > 10 steps down to 3.
        int x = 0;
        if (Zahl == 0)
            return 0;
        // Even Grad with negative Zahl, and any Grad below 1, both give 0.
        if ((((Grad + 1) & 1) != 0) && Zahl < 0 || (Grad < 1))
            return 0;
        int a = 1;
        // a = 10^(9 / Grad) with integer division, for example 10000 for Grad 2 and 1000 for Grad
        // 3; it bounds the starting guess.
        for (int i = 0; i < 9 / Grad; ++i)
            a *= 10;
        int b;
        if (Zahl > a && Grad > 1)
        {
            b = Grad;
            // b grows as a power of Grad until Zahl / b is at most a.
            for (; Zahl / b > a; b *= Grad) { }
        }
        else
            b = Grad;
        int e = 1;
        for (int i = 0; i < Grad; ++i)
            e *= Zahl / b;
        int d = Grad;
        for (int i = 1; i < Grad; ++i)
            d *= Zahl / b;
        if (d == 0) d = 1;
        x = Zahl - (e - Zahl) / d;
        if (x > a)
            x /= b;
        a = x;
        // Newton steps stop when x no longer changes, or after 100 rounds.
        for (int i = 0; i < 100; ++i)
        {
            e = 1;
            for (int j = 0; j < Grad; ++j)
                e *= x;
            d = Grad;
            for (int j = 1; j < Grad; ++j)
                d *= x;
            x -= (e - Zahl) / d;
            if (a == x) break;
            a = x;
        }
        // Integer steps can overshoot, so x moves one step toward zero at a time until x^Grad no
        // longer exceeds Zahl in magnitude.
        for (; ; )
        {
            e = 1;
            for (int j = 0; j < Grad; ++j)
                e *= x;
            if (Zahl > 0 ? e <= Zahl : e >= Zahl) break;
            x += Zahl > 0 ? -1 : 1;
        }
        return x;
    }

    /// <summary>
    /// Wert zwischen Werte
    /// </summary>
    /// <param name="value"></param>
    /// <param name="lowerLimit"></param>
    /// <param name="upperLimit"></param>
    /// <returns></returns>
    public static bool WithinLimits(int value, int lowerLimit, int upperLimit)
    {
        // Both limits are inclusive.
        return value >= lowerLimit && value <= upperLimit;
    }


    public static bool WithinLimits(float value, float lowerLimit, float upperLimit)
    {
        return value >= lowerLimit && value <= upperLimit;
    }

}
