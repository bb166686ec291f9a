/*
 * Puts a crest or national flag texture on a material for the current user. The last enabled
 * component becomes the static instance. The static GetWappenMat acts only on that instance, while
 * UpdateWappenMat acts on its own object.
 */
using UnityEngine;

public class GetWappenMaterial : MonoBehaviour
{
    private void OnEnable()
    {
        GetWappenMaterial.instance = this;
        GetWappenMaterial.GetWappenMat();
    }

    /// <summary>
    /// With National set, the material gets the flag Fahnen[m_NationID]. During a tournament, or
    /// without National, it gets the club crest of m_SpielVerein.
    /// </summary>
    public static void GetWappenMat()
    {
        if (GetWappenMaterial.instance != null && GetWappenMaterial.instance.WappenMat != null)
        {
            bool nationalWappen;
            if (!GetWappenMaterial.instance.National || Game.IstTurnier())
            {
                nationalWappen = false;
                GetWappenMaterial.instance.WappenMat.mainTexture = Wappen_Token.GetVereinswappen(Game.nutzer[Game.currentPlayer - 1].m_SpielVerein, ref nationalWappen);
            }
            else
            {
                int nationID = Game.nutzer[Game.currentPlayer - 1].m_NationID;
                GetWappenMaterial.instance.WappenMat.mainTexture = GUI_Token.instance.Fahnen[nationID];
            }
        }
    }

    public void UpdateWappenMat()
    {
        if (this.WappenMat != null)
        {
            bool nationalWappen;
            if (!this.National || Game.IstTurnier())
            {
                nationalWappen = false;
                this.WappenMat.mainTexture = Wappen_Token.GetVereinswappen(Game.nutzer[Game.currentPlayer - 1].m_SpielVerein, ref nationalWappen);
            }
            else
            {
                int nationID = Game.nutzer[Game.currentPlayer - 1].m_NationID;
                this.WappenMat.mainTexture = GUI_Token.instance.Fahnen[nationID];
            }
        }
    }

    public Material WappenMat;
    public static GetWappenMaterial instance;
    public bool National;
}
