using UnityEngine;
using System.Security.Cryptography;
using System;
using System.Security;
using System.Security.Principal;
using System.Security.AccessControl;

/// <summary>
/// liefert über eine Fonktion Zufallszahlen in einem Multiplikator Rahmen 
/// </summary>
public static class RandN
{
    public static System.Random Randomizer
    {
        get
        {
            // Created on first read with a time-based seed. The methods below use
            // UnityEngine.Random instead.
            if (randomizer == null)
            {
                randomizer = new System.Random();
            }
            return randomizer;
        }
    }

    private static System.Random randomizer;

    public static float Fl()
    {
        // Unity's float Range can return both 0 and 1.
        float Zufall = UnityEngine.Random.Range(0f, 1f);

        return Zufall;
    }


    public static int Int(int Multi)
    { // Rückgabe von 0 bis kleiner Multi 
        float Zufall = UnityEngine.Random.Range(0f, 1f);

        int randomNumber = (int)(Multi * Zufall);

        return randomNumber;
    }
    /// <summary>
    ///  gibt Werte von 0 bis kleiner Multi zurück
    /// </summary>
    /// <param name="Multi"></param>
    /// <returns></returns>
    public static int GetZufall(int Multi)
    { // Rückgabe von 0 bis kleiner Multi 
        float Zufall = UnityEngine.Random.Range(0f, 1f);

        int randomNumber = (int)(Multi * Zufall);

        return randomNumber;
    }

    /// <summary>
    ///  gibt Werte von kleiner 0 bis kleiner Multi zurück
    /// </summary>
    /// <param name="Multi"></param>
    /// <returns></returns>
    public static float GetZufall(float Multi)
    { // Rückgabe von 0 bis kleiner Multi 
        float Zufall = UnityEngine.Random.Range(0f, 1f);

        float randomNumber = (float)(Multi * Zufall);

        return randomNumber;
    }

    /// <summary>
    /// Gibt einen Zufallswert von kleiner / gleich Min bis gleich / kleiner Max
    /// </summary>
    /// <param name="Min"></param>
    /// <param name="Max"></param>
    /// <returns></returns>
    public static int GetZufallRange(int Min, int Max)
    {

        float Zufall = UnityEngine.Random.Range(0f, 1f);

        // Only 101 steps, so with Min 0 and Max 1000 the results are multiples of 10.
        int randomNumber = (int)(100 * Zufall);

        // E.g. Min 10, Max 20, randomNumber 55: 55 * 10 / 100 = 5, giving 15. Max comes only from
        // randomNumber 100. The product overflows int once Max - Min exceeds about 21 million.
        return Min + (Mathf.Abs(randomNumber * (Max - Min) / 100));
    }
}
