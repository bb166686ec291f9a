/*
 * Holds a texture array and publishes itself statically once Unity calls Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Autobilder_Token : MonoBehaviour {
    public static Autobilder_Token instance;
    void Start () {
        // The instance stays null before Start runs; a later-started copy replaces it.
        instance = this;

    }

    public Texture2D[] Autos = new Texture2D[1];

}
