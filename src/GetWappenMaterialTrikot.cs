/*
 * Sets the crest texture of a jersey material for the current user, working out National again on
 * each call. National is true only when the next match is international and the user's player is
 * in the national squad. It then means the flag Fahnen[m_NationID] unless a tournament is running;
 * otherwise the club crest of m_SpielVerein is used.
 */
using UnityEngine;

public class GetWappenMaterialTrikot : MonoBehaviour
{
    private void OnEnable()
    {
        GetWappenMaterialTrikot.instance = this;
        this.GetWappenMat();
    }

    public void GetWappenMat()
    {
        if (GetWappenMaterialTrikot.instance != null && this.WappenMat != null)
        {            
            // The flag is reset and stored on the static instance, which OnEnable has just set to
            // this object.
            GetWappenMaterialTrikot.instance.National = false;            
            Verein teamTrikot = Game.nutzer[Game.currentPlayer - 1].m_SpielVerein; //get verein
            if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel) //wenn Laenderspiel stattfindet
            {
                if (Game.nutzer[Game.currentPlayer - 1].m_Nationalteam.istimAufgebot(Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler)) // ist spieler im nationalteam aufgestellt
                {
                    GetWappenMaterialTrikot.instance.National = true;
                }
            }

            bool nationalWappen;
            if (!GetWappenMaterialTrikot.instance.National || Game.IstTurnier())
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
    public static GetWappenMaterialTrikot instance;
    public bool National;
}
