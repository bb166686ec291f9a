/*
 * Holds texture arrays assigned in the Unity inspector, grouped by screen, and publishes the
 * component through the static instance once Unity calls Start.
 */
using System.Collections;

using UnityEngine;

public class GUI_Token_Elemente : MonoBehaviour
{
    [Header("Torschau")]
    public Texture2D[] BackgroundsTorschau = new Texture2D[1];
    /// <summary>
    /// The comparison rows read entries 8 and 9 of this array, so the array assigned in the
    /// inspector needs at least ten entries.
    /// </summary>
    public Texture2D[] BackgroundsVorSpiel = new Texture2D[1];
    public Texture2D[] WerteLinks = new Texture2D[1];
    public Texture2D[] WerteRechts = new Texture2D[1];

    [Header("Charakterentwicklung")]
    public Texture2D[] CharaBalken = new Texture2D[3];

    [Header("Fitness")]
    public Texture2D[] BackgroundsFitness = new Texture2D[1];

    [Header("Garage")]
    public Texture2D[] BackgroundsGarage = new Texture2D[1];

    [Header("Familie")]
    public Texture2D[] BackgroundsFamilie = new Texture2D[1];

    [Header("Trikot")]
    public Texture2D[] BackgroundsTrikot = new Texture2D[1];

    [Header("Torschaudialog")]
    public Texture2D[] pauseButton = new Texture2D[1];
    public Texture2D[] weiterButton = new Texture2D[1];

    public static GUI_Token_Elemente instance;

    IEnumerator Start()
    {
        // Until Start has run, instance stays null for every class that reads it.
        instance = this;
        return null;
    }
}
