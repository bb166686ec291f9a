/*
 * Drives the character's head turn through Animator IK. On each IK pass, a look-at weight blends
 * up while a timeline object is active and down otherwise, aimed at the object named "handball"
 * found at Start. Other scripts call StopHeadTurn to speed up the blend and ResetHeadTurn to
 * restore the normal rate. Further helpers set hand and foot IK goals: one pins the left hand to a
 * bone of an opponent found by path, one keeps the feet above a scaled minimum height, and one
 * reaches either hand to a target.
 */
using UnityEngine;

[ExecuteInEditMode]
public class IKPlayerAction : MonoBehaviour
{
    public GameObject Timeline_KopfZumBall;
    public GameObject Timeline_BallInHand_R;   //Mittelhand
    public GameObject Timeline_BallInHand_L;   // Mittelhand
    public GameObject Timeline_Festmachen; //aktive Szene

    private BallInHand scriptBallInHand;
    public GameObject FestmachGegner;
    /// <summary>
    /// Earliest time for the next search for the opponent bone, so a failing GameObject.Find runs
    /// at most every 0.2 seconds.
    /// </summary>
    private float timerCheckFestmachgegner;


    /// <summary>
    /// Current look-at weight. It starts half blended and moves by turnSpeed per second in
    /// IK_HeadTurn.
    /// </summary>
    float weightTurn = 0.5f;
    float turnSpeed = 0.6f;

    private float scaleCharacter;

   
    public Animator animator;

    GameObject objBall;
    GameObject objTest;
    GameObject objZiel;

    GameObject objReach;  
    bool leftHandReach;
    bool rightHandReach;

    void Start()
    {
        objBall = GameObject.Find("handball");
        objTest = GameObject.Find("ha_kameramann3");

        // objZiel is the only look target that IK_HeadTurn reads.
        objZiel = objBall;

        animator = GetComponent<Animator>();
    }



    /// <summary>
    /// Unity calls this during the IK pass of each animator layer that has IK Pass enabled.
    /// </summary>
    void OnAnimatorIK(int layerIndex)
    {
        IK_HeadTurn();
    }

   

    private void LateUpdate()
    {
         IK_BallInHand();
    }
    void IK_Festmachen()
    {
        if (Timeline_Festmachen == null) return;

        // Until the bone is found, the path search repeats at most every 0.2 seconds. Once it is
        // found, the left hand is pinned to it at full weight.
        if (FestmachGegner == null)
        {
            if (Time.time > timerCheckFestmachgegner)
            {
                FestmachGegner = GameObject.Find("Angriff/Angriff_1/spieler_haut//Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Spine2/Bip01 Neck/Bip01 R Clavicle");
                timerCheckFestmachgegner = Time.time + 0.2f;
            }
        }
        else
        {
            animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, 1);
            animator.SetIKPosition(AvatarIKGoal.LeftHand, FestmachGegner.transform.position);
        }
    }

    void IK_BallInHand()
    {
      

    }

   

    void IK_HeadTurn()
    {
        if (Timeline_KopfZumBall == null) return;

        if (Timeline_KopfZumBall.activeSelf)
        {
            // Example: at 60 fps with turnSpeed 0.6, the weight rises by about 0.01 per frame, so
            // going from 0 to 1 takes about 1.7 seconds. The limit is checked before the step, so
            // the weight can end slightly above 1 or below 0.
            if (weightTurn < 1) weightTurn += turnSpeed * Time.deltaTime;
        }
        else
        {
            if (weightTurn > 0) weightTurn -= turnSpeed * Time.deltaTime;
        }
        animator.SetLookAtWeight(weightTurn);
        if (objZiel != null)
        {

            // Aims half a unit below the target and caps the height at 3, so the gaze point never
            // rises above y 3.
            Vector3 ZielPunkt = objZiel.transform.position - new Vector3(0, 0.5f, 0);
            if (ZielPunkt.y > 3) ZielPunkt.y = 3.0f;
            
            animator.SetLookAtPosition(ZielPunkt);
        }
    }


    public void ResetHeadTurn()
    {
        turnSpeed = 0.6f;
    }

    /// <summary>
    /// Doubles the blend speed and applies one step at once. The weight falls only if
    /// Timeline_KopfZumBall is already inactive, and the speed stays doubled until ResetHeadTurn.
    /// </summary>
    public void StopHeadTurn()
    {
        turnSpeed = 1.2f;
        IK_HeadTurn();
    }

    void IK_FootOnGround()
    {
        scaleCharacter = transform.parent.gameObject.transform.localScale.y;

        // Minimum foot height is 0.1 divided by the parent's Y scale; for example, a scale of 0.5
        // gives 0.2.
        float groundPosY = 0.1f / scaleCharacter;

        //Linker Fuß
        Vector3 FootPos = animator.GetIKPosition(AvatarIKGoal.LeftFoot);
        animator.SetIKPositionWeight(AvatarIKGoal.LeftFoot, 1);
        // Only a foot below that height is raised, keeping its x and z. The weight is set to 1
        // either way, so a foot above the minimum is held at its current IK position.
        if (FootPos.y < groundPosY)
        {
            animator.SetIKPosition(AvatarIKGoal.LeftFoot, new Vector3(FootPos.x, groundPosY, FootPos.z));
        }

        //rechter Fuß
        Vector3 FootPosR = animator.GetIKPosition(AvatarIKGoal.RightFoot);
        animator.SetIKPositionWeight(AvatarIKGoal.RightFoot, 1);
        if (FootPosR.y < groundPosY)
        {
            animator.SetIKPosition(AvatarIKGoal.RightFoot, new Vector3(FootPosR.x, groundPosY, FootPosR.z));
        }

    }

    void IK_ReachObject()
    {
        // Nothing happens without a target; with both flags set, both hands reach for the same
        // point.
        if (objReach != null)
        {

            if (rightHandReach)
            {
                animator.SetIKPositionWeight(AvatarIKGoal.RightHand, 1);
                animator.SetIKPosition(AvatarIKGoal.RightHand, objReach.transform.position);
            }

            if (leftHandReach)
            {
                animator.SetIKPositionWeight(AvatarIKGoal.LeftHand, 1);
                animator.SetIKPosition(AvatarIKGoal.LeftHand, objReach.transform.position);
            }
        }
    }
}
