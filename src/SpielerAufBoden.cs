/*
 * Keeps the player on the floor: after animation, each toe that is less than 0.02 high lifts the
 * root by its shortfall, also in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SpielerAufBoden : MonoBehaviour
{
    public GameObject rootPlayer;

    public GameObject leftToe;
    public GameObject rightToe;




    void LateUpdate()
    {
        float offset = 0.02f;

        float diffLeft = leftToe.transform.position.y - offset;
        float diffRight = rightToe.transform.position.y - offset;

        // The lifts add up: if both toes are low, the root rises by both amounts. For example,
        // toes at 0.01 and 0.0 raise it by 0.01 + 0.02 = 0.03.
        if (diffLeft <= 0)
        {
            rootPlayer.transform.Translate(0f, -diffLeft, 0f);
        }
        if (diffRight <= 0)
        {
            rootPlayer.transform.Translate(0f, -diffRight, 0f);
        }
    }
}
