/*
 * Turns a character's head toward the ball through the Animator's look-at IK, fading the effect in
 * while Timeline_KopfZumBall is active and out while it is not. Start finds the ball and head bone
 * by name, and ExecuteInEditMode lets this also run in the editor.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
[ExecuteInEditMode]
public class PlayerIK : MonoBehaviour
{

    float weightTurn = 0.5f;
    float turnSpeed = 0.6f;
    public GameObject Timeline_KopfZumBall;
    public GameObject objBall;
    public GameObject Head;

    private void Start()
    {
        objBall = GameObject.Find("BallDummy");
        Head = GameObject.Find(this.gameObject.name + "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Spine2/Bip01 Neck/Bip01 Head");

        //at start all players ivactive/hide
        Timeline_KopfZumBall.SetActive(false);
    }

    private void OnAnimatorIK(int layerIndex)
    {
        if (objBall != null && Head != null)
        {
            IK_HeadTurn();
        }
    }

    void IK_HeadTurn()
    {
        if (Timeline_KopfZumBall == null)
        {
            return;
        }

        if (Timeline_KopfZumBall.activeSelf)
        {                        
            if (weightTurn < 1)
            {
                // At turnSpeed 0.6 per second, a full fade from 0 to 1 takes about 1.7 seconds.
                weightTurn += turnSpeed * Time.deltaTime; 
            }            
        }
        else
        {
            if (weightTurn > 0)
            {
                weightTurn -= turnSpeed * Time.deltaTime;
            }
        }

        GetComponent<Animator>().SetLookAtWeight(weightTurn);
        var lookAtPos = objBall.transform.position - new Vector3(0, 0.5f, 0);
        // Aims half a unit below the ball and caps the target height at 3; a ball at y = 4 gives
        // 3.5, which is capped to 3.
        if (lookAtPos.y > 3)
        {
            lookAtPos.y = 3;
        }
        GetComponent<Animator>().SetLookAtPosition(lookAtPos);
    }
   
}
