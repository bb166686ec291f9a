/*
 * Forwards four events to gkScript.AnimEvent as fixed strings; gkScript must be assigned, and the
 * first three methods also log the event.
 */
using UnityEngine;

public class GoalkeeperAnimEvents : MonoBehaviour
{
    public GoalKeeperAI_Mixamo gkScript;
    
    public void Anim_StartJump()
    {
        Debug.Log("Anim_StartJump!");
        gkScript.AnimEvent("start_jump");
    }

    public void Anim_CatchBall()
    {
        Debug.Log("Anim_CatchBall!");
        gkScript.AnimEvent("catch_ball");
    }

    public void Anim_CatchReady()
    {
        Debug.Log("Anim_CatchReady!");
        gkScript.AnimEvent("catch_ready");
    }

    public void Anim_CenterIdle()
    {        
        gkScript.AnimEvent("center_idle");
    }
}
