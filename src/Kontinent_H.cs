/*
 * Pairs a table of years with land IDs, and finds a continent's index in the game world's
 * continent list.
 */
using System;
using Random = UnityEngine.Random;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;

public class Kontinent_H
{

    public static int[] EM_Jahr = new int[] { 1992, 1996, 2000, 2004, 2008, 2012, 2016, 2020, 2024, 2028 };
    /// <summary>
    /// Parallel to EM_Jahr: the value at each index belongs to the year at the same index.
    /// </summary>
    public static int[] EM_LandID = new int[] { 150, 54, 17, 136, 126, 135, 46, 54, 33, 54 };

    public static int GetKontinentNr(Kontinent pKonti)
    {
        for (int a = 0; a < Main.instance.GetSpielewelt().m_Kontinente.Count; a++)
        {
            if (pKonti == Main.instance.GetSpielewelt().m_Kontinente[a])
                return a;
        }
        // A continent not in the list also yields 0, the same result as the first continent.
        return 0;
    }

}
