/*
 * Sets visibility for the scene this controller sits in. CheckVisibility hides both doors during
 * the vorspiel and nachspiel substates of the player's day, hides the Wimpel during tournaments
 * and then refreshes the side menu. UpdateTrikotfarbe reapplies crest materials to the pennant and
 * flag first, then to each jersey and jersey crest slot.
 */
using UnityEngine;


public class KabineVIsibilityController : MonoBehaviour
{
    public GameObject bueroTuer;
    public GameObject arenaTuer;


    public static KabineVIsibilityController instance = null;
    public GameObject Wimpel;

    public GetTrikotMaterial[] kabinenTrikots = new GetTrikotMaterial[6];
    public GetWappenMaterialTrikot[] kabinenTrikotsWappen = new GetWappenMaterialTrikot[6];

    public GetWappenMaterial MatWimpel;
    public GetWappenMaterial MatFahne;
    
    public static KabineVIsibilityController getInstance()
    {
        return instance;
    }


    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

    }

    public void CheckVisibility()
    {
        // The substate comes from the world calendar's week state machine, and the doors show in
        // every substate except vorspiel and nachspiel.
        SpielerTagStatemachine.SpielerTagState prio = Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState();
        if (prio == SpielerTagStatemachine.SpielerTagState.vorspiel || prio == SpielerTagStatemachine.SpielerTagState.nachspiel)
        {
            bueroTuer.SetActive(false);
            arenaTuer.SetActive(false);
        }
        else
        {
            bueroTuer.SetActive(true);
            arenaTuer.SetActive(true);
        }
        

        if (Game.IstTurnier())
        {
            Wimpel.SetActive(false);
        }
        else
        {
            Wimpel.SetActive(true);
        }

        Main_Grafik.instance.sideMenue.UpdateMenue(Game.getcurrentPlayer());

    }

    public void UpdateWimpel()
    {
        MatWimpel.UpdateWappenMat();
        MatFahne.UpdateWappenMat();
    }

    public void UpdateTrikotfarbe()
    {
        UpdateWimpel();

        // Both loops run over the arrays' actual Length, which the inspector may change from six,
        // and empty slots are skipped.
        for (int i = 0; i < kabinenTrikots.Length; i++)
        {
            if(kabinenTrikots[i] != null)
            {
                kabinenTrikots[i].UpdateTrikotfarbe();
            }
        }

        
        for (int i = 0; i < kabinenTrikotsWappen.Length; i++)
        {
            if(kabinenTrikotsWappen[i] != null)
            {
                kabinenTrikotsWappen[i].GetWappenMat();
            }
        }
    }

    


}
