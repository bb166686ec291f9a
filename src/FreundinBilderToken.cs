/*
 * Keeps portrait and body textures across scene loads, reachable through the static instance once
 * Start has run.
 */
using UnityEngine;

public class FreundinBilderToken : MonoBehaviour
{
    public static FreundinBilderToken instance;
    public Texture2D[] Portrait = new Texture2D[1];
    public Texture2D[] Koerper = new Texture2D[1];
    void Start()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
