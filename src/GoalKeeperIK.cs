/*
 * Sets the goalkeeper's inverse kinematics in each animator IK pass. While SetIK has it on, the
 * head looks at the ball, and within 2 units of the ball the right hand is pulled to it. While it
 * is off, those weights are zeroed. The Animator comes from the same object in Start.
 */
using UnityEngine;

public class GoalKeeperIK : MonoBehaviour
{
    public GameObject objBall;
    private Animator animatorLive;
    /// <summary>
    /// Starts on, but GoalKeeperAI_Mixamo.Reset switches it off.
    /// </summary>
    private bool ikActive = true;

    void Start()
    {
        animatorLive = GetComponent<Animator>();
    }

    public void SetIK(bool on)
    {
        ikActive = on;
    }

    /// <summary>
    /// Unity calls this for animator layers that have an IK pass enabled.
    /// </summary>
    void OnAnimatorIK(int layerIndex)
    {
        if (ikActive)
        {
            if (Vector3.Distance(gameObject.transform.position, objBall.transform.position) < 2)
            {
                animatorLive.SetIKPositionWeight(AvatarIKGoal.RightHand, 1);
                animatorLive.SetIKPosition(AvatarIKGoal.RightHand, objBall.transform.position);
                animatorLive.SetIKRotationWeight(AvatarIKGoal.LeftHand, 1);
                animatorLive.SetIKPosition(AvatarIKGoal.LeftHand, objBall.transform.position);
            }
            else
            {
                if (animatorLive != null)
                {
                    animatorLive.SetIKPositionWeight(AvatarIKGoal.RightHand, 0);
                    animatorLive.SetIKRotationWeight(AvatarIKGoal.LeftHand, 0);
                }
            }

            if (animatorLive != null)
            {
                animatorLive.SetLookAtWeight(1);
                animatorLive.SetLookAtPosition(objBall.transform.position);
            }
        } else
        {
            if (animatorLive != null)
            {
                animatorLive.SetIKPositionWeight(AvatarIKGoal.RightHand, 0);
                animatorLive.SetIKRotationWeight(AvatarIKGoal.LeftHand, 0);
                animatorLive.SetLookAtWeight(0);
            }

        }
    }
}
