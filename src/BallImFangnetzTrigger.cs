/*
 * When a collider named one of the four trigger names enters this trigger, the referee script is
 * told to act on "fangnetz".
 */
using UnityEngine;

public class BallImFangnetzTrigger : MonoBehaviour
{
    public SchiriScript schiriScript;

    void OnTriggerEnter(Collider other)
    {
        if ((other).name == "TriggerLinks" || other.name == "TriggerLinksMitte" || other.name == "TriggerRechtsMitte" || 
            other.name == "TriggerRechts")
        {
            Debug.Log("BallImFangnetz!");
            schiriScript.SchiriAktion("fangnetz");
        }
            
    }
}
