/*
 * Forwards a chance's scene request to a SzenenManager found by object name at Start, first
 * storing the chance and the acting user in static fields shared by all instances. In multiplayer
 * the user follows ball possession, with Heim giving the home user and anything else the guest;
 * otherwise it is the current player.
 */
using UnityEngine;

public class SSC_SzenenCom : MonoBehaviour
{
    private SzenenManager szenenManager;

    public static MatchEvent currentChance;
    public static Nutzer currentNutzer;
    
    private void Start()
    {
        GameObject gameObject_Govi_Manager = GameObject.Find("SzenenManager");

        if (gameObject_Govi_Manager != null)
        {
            szenenManager = gameObject_Govi_Manager.GetComponent<SzenenManager>();
        }
    }

    

    public void PlaySceneDemo(int welche, string was, MatchEvent cChance)
    {
        currentChance = cChance;

        if (Game.istMultiplayerSpiel)
        {
            if (currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
            {
                currentNutzer = Game.pNutzerHeim;
            }
            else
            {
                currentNutzer = Game.pNutzerGast;
            }
        }
        else
        {
            currentNutzer =Game.getcurrentPlayer();
        }

        // If no SzenenManager object existed at Start, the statics are still updated but no scene
        // is shown.
        if (szenenManager != null)
        {
           szenenManager.ShowTickerSzene(welche,was);
        }
    }
}
