/*
 * Recolours two shared materials by copying the properties of a white or black template material
 * into one of them.
 */
using UnityEngine;

public class ColorChanger : MonoBehaviour
{
    public Material ColorWhite;
    public Material ColorBlack;

    public Material MatatPlayer;
    public Material MatatTW;
       
    /// <summary>
    /// Farbe 0 copies the white template and 1 the black one; any other value leaves the target
    /// unchanged. setCol2 picks MatatTW instead of MatatPlayer. Every renderer sharing the target
    /// material sees the change.
    /// </summary>
    public void ChangeFontColor(int Farbe, bool setCol2 = false)
    {
        if (!setCol2)
        {
            if (Farbe == 0)
            {
                MatatPlayer.CopyPropertiesFromMaterial(ColorWhite);
            }
            else if (Farbe == 1)
            {
                MatatPlayer.CopyPropertiesFromMaterial(ColorBlack);

            }
        }
        else
        {
            if (Farbe == 0)
            {
                MatatTW.CopyPropertiesFromMaterial(ColorWhite);
            }
            else if (Farbe == 1)
            {
                MatatTW.CopyPropertiesFromMaterial(ColorBlack);

            }
        }

    }
}
