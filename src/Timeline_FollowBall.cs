/*
 * Turns the camera toward objBall every frame, easing it round rather than snapping; flow_target
 * is created once and starts at the ball's position.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Timeline_FollowBall : MonoBehaviour
{
    public Camera camera;
    public GameObject objBall;
    GameObject flow_target;

    void OnEnable()
    {
        // Created only once, at the scene root, and reused when the component is enabled again.
        if(flow_target == null)
        {
            flow_target = new GameObject();
        }
        flow_target.transform.position = objBall.transform.position;
    }

    void OnDisable()
    {
    }


    void LateUpdate()
    {
        Quaternion q = Quaternion.LookRotation(objBall.transform.position - camera.transform.position);
        // Using Time.deltaTime as t closes that fraction of the remaining angle each frame; at 60
        // fps that is about 1/60, so the camera trails a moving ball.
        camera.transform.rotation = Quaternion.Slerp(camera.transform.rotation, q, Time.deltaTime * 1f);
    }

}
