/*
 * Reports a goal to schiriScript, with the action "tor", whenever the ball enters a trigger named
 * TORTRIGGER.
 */
using UnityEngine;

public class BallimTorTrigger : MonoBehaviour
{
    public SchiriScript schiriScript;

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "TORTRIGGER")
            schiriScript.SchiriAktion("tor");
    }
}
