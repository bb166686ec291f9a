using UnityEngine;

[ExecuteInEditMode]
public class Timeline_BallRolling : MonoBehaviour
{
    Vector3 lastPos;
    GameObject objBall;

    /// <summary>
    /// lastPos is reset here, so the first frame after enabling gives zero distance and no jump.
    /// </summary>
    void OnEnable()
    {
        objBall = gameObject.transform.parent.gameObject;
        lastPos = objBall.transform.position;
    }

    void OnDisable()
    {
    }


    void LateUpdate()
    {
        float distance = Vector3.Distance(lastPos, objBall.transform.position);
        // The horizontal axis perpendicular to the direction is used as the rotation axis; if there
        // is no motion, normalized is zero and nothing turns.
        Vector3 DirVector = Vector3.Cross(Vector3.up, objBall.transform.position - lastPos);
        DirVector = DirVector.normalized;

        // The spin scales with the distance per frame, not with the frame time; 1 mm of travel
        // gives 10 degrees.
        float scale = distance * 10000;
        Vector3 RotVector = new Vector3(scale * Time.deltaTime, scale * Time.deltaTime, 0);
        objBall.transform.Rotate(DirVector, scale, Space.World);
        lastPos = objBall.transform.position;
    }

}
