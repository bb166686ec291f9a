/*
 * Draws bg in a fixed 550 by 500 pixel area at the top left, behind GUI that uses a lower depth.
 */
using UnityEngine;

public class TransRenderer2 : MonoBehaviour
{
    public Texture2D bg;

    void OnGUI()
    {
        GUI.depth = 10;
        GUI.DrawTexture(new Rect(0, 0, 550, 500), bg);
    }
}
