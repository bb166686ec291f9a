/*
 * Each GUI pass draws bg stretched over the whole screen, then draws the render texture on top of
 * it, scaled to fill the screen and cropped to keep its aspect.
 */
using UnityEngine;

public class TransRenderer : MonoBehaviour
{
    public Texture2D bg;
    public RenderTexture rt;

    // Use this for initialization
    void Start()
    {
    }

    void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bg);
        Color drawColor = new Color(1f, 1f, 1f, 1f);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), rt, ScaleMode.ScaleAndCrop);
    }
}
