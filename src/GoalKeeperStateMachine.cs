/*
 * Drives a goalkeeper through idle, a walk back to its start, and a catch move, acting on the
 * Animator's transform. Init_SM must run first, since the other methods use animator and startPos.
 * Set_SM switches state and does the entry work once. Update_SM plays a timed straight-line shift
 * that StartRunTranslation arms. LateUpdate_SM applies per-state corrections.
 */
using UnityEngine;

public class GoalKeeperStateMachine : MonoBehaviour
{

    // state for goalie
    public enum stateGoalie
    {
        standing_idle,
        walk_to_place,
        action_idle,
        catch_ball,
    }

    // state of the goalie
    stateGoalie myStateGoalie = stateGoalie.standing_idle;
    private Vector3 startPos;
    private Animator animator;
    private GameObject ball;

    private float lastDistance;
    private Vector3 frameTranslation;
    private float actionTime = 0.17f;
    private bool runTranslation;

    private Vector3 startPosition;
    private Vector3 endPosition;
    float t;
    float timeToReachTarget;

    public void Init_SM(Animator _animator, Vector3 _startPos, GameObject _ball)
    {
        runTranslation = false;
        myStateGoalie = stateGoalie.standing_idle;
        animator = _animator;
        startPos = _startPos;
        ball = _ball;
    }

    // called by the game
    public void Set_SM(stateGoalie _state)
    {
        // The state already starts as standing_idle, so calling this with that state right after
        // Init_SM returns here and does not snap the keeper to startPos.
        if (_state == myStateGoalie) return;
        myStateGoalie = _state;
        if (myStateGoalie == stateGoalie.standing_idle)
        {
            animator.transform.position = startPos;
            animator.transform.eulerAngles = new Vector3(0, 180f, 0);
            animator.CrossFade("goalkeeper_idle", 0.1f);           
        }
        if (myStateGoalie == stateGoalie.walk_to_place)
        {
            Debug.Log("Set_SM: walk_to_place");
            // on first frame
            lastDistance = 100.0f;
            animator.transform.LookAt(startPos);
            animator.CrossFade("walking", 0.1f);
        }

        if (myStateGoalie == stateGoalie.catch_ball)
        {            
            Debug.Log("Set_SM: catch_ball");
            timeToReachTarget = 0.5f;

            // frameTranslation is only set here, so StartRunTranslation must follow this state
            // change; before that the offset is zero.
            frameTranslation = new Vector3(-1.5f, 1.2f, 0) ;
            t = 0.0f;
            runTranslation = false;
            startPosition = animator.gameObject.transform.position;
            endPosition = startPosition + frameTranslation;
        }
    }

    /// <summary>
    /// Recomputes both ends from the current position, so the shift starts wherever the keeper
    /// stands now; t is not reset here and relies on Set_SM having zeroed it.
    /// </summary>
    public void StartRunTranslation()
    {
        startPosition = animator.gameObject.transform.position;
        endPosition = startPosition + frameTranslation;

        runTranslation = true;
    }

    // called by the game
    public void Update_SM()
    {
        
        if (runTranslation)
        {
            // t grows by deltaTime/0.5, so the move covers the offset in about half a second; at
            // 60 fps each frame adds about 0.033.
            t += Time.deltaTime / timeToReachTarget;
            if (t < 1f)
            {
                animator.transform.position = Vector3.Lerp(startPosition, endPosition, t);    
            }
            else
            {
                runTranslation = false;
            }
        }
    }

    public void LateUpdate_SM()
    {       

        if (myStateGoalie == stateGoalie.walk_to_place)
        {            
            animator.transform.LookAt(startPos);            

            var distanceToTarget = Vector3.Distance(animator.transform.position, startPos);
            if (distanceToTarget < 0.1f)
            {
                // Entering standing_idle teleports the keeper to startPos, so the last gap under
                // 0.1 is closed instantly.
                Set_SM(stateGoalie.standing_idle);
            }
        }

        if (myStateGoalie == stateGoalie.catch_ball)
        {
            var goaliePos = animator.transform.position;            
            // Forces z to 0 on each call while catching, overriding any z change from the
            // animation or the translation.
            animator.transform.position =  new Vector3(goaliePos.x, goaliePos.y, 0);
        }

    }
}
