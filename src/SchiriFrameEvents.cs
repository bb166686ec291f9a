/*
 * Forwards an animation event to the referee script, which plays the whistle sound.
 */
using UnityEngine;

public class SchiriFrameEvents : MonoBehaviour
{
    public SchiriScript schiriScript;

    public void EventPfiff()
    {
        Debug.Log("SchiriFrameEvents.eventPfiff");
        schiriScript.EventPfiff();
    }
}
