/*
 * Publishes itself as the static instance on Start and survives scene loads, so TutorialDialog can
 * draw its Goalinho and Blasen textures.
 */
using UnityEngine;

public class Tutorial_Token : MonoBehaviour
{
	void Start ()
    {
        instance = this;
        DontDestroyOnLoad(this.gameObject);
    }

    public static Tutorial_Token instance;
    public Texture2D[] Goalinho = new Texture2D[1];
    public Texture2D[] Blasen = new Texture2D[1];
    public Texture2D[] BGTurnierEnde = new Texture2D[1];
}
