/*
 * Holds portrait texture arrays for five staff roles, set in the Inspector, and from Start on
 * exposes them through a static instance that survives scene loads.
 */
using UnityEngine;

public class BeraterBilderToken : MonoBehaviour
{
    public static BeraterBilderToken instance;
    public Texture2D[] beraterBilder = new Texture2D[1];
    public Texture2D[] physioBilder = new Texture2D[1];
    public Texture2D[] fitnessTrainerBilder = new Texture2D[1];
    public Texture2D[] personalCoachBilder = new Texture2D[1];
    public Texture2D[] reporterBilder = new Texture2D[1];
    void Start()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
