/*
 * Controls the visibility and placement of every direct child under the HEIM and GAST roots.
 * ShowOnlyTimelinePlayer hides all children first and then re-enables the listed objects, so a
 * listed object stays visible even if it sits under one of the roots.
 */
using System.Collections.Generic;
using UnityEngine;

public class MannschaftVerhalten : MonoBehaviour
{
    public GameObject HEIM;
    public GameObject GAST;

    public void ResetPositionAlle()
    {
        ResetMannschaft(HEIM);
        ResetMannschaft(GAST);
    }

    public void ShowOnlyTimelinePlayer(List<GameObject> listPlayer)
    {
        //hide all players
        HideMannschaft(HEIM);
        HideMannschaft(GAST);

        foreach(GameObject player in listPlayer)
        {
            player.SetActive(true);
        }
    }

    public void HideAll()
    {        
        HideMannschaft(HEIM);
        HideMannschaft(GAST);
    }

    void HideMannschaft(GameObject mannschaft)
    {
        foreach (Transform child in mannschaft.transform)
        {
            child.gameObject.SetActive(false);
        }
    }

    void ResetMannschaft(GameObject mannschaft)
    {
        foreach (Transform child in mannschaft.transform)
        {
            // Sets the world position, not the local one, to the origin for each child.
            child.transform.position = Vector3.zero;
        }
    }
   
}
