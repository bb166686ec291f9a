/*
 * On start, copies the camera's Euler angles to this object with pitch forced to 90 and yaw to 45,
 * logging before and after.
 */
using UnityEngine;

public class Billboard : MonoBehaviour {
    public Camera mainCamera;

    // Use this for initialization
    void Start () {
        Vector3 v = mainCamera.transform.eulerAngles;

        v.x = 90f;
        v.y = 45f; //(0 Süd) (+90 W) (+180 N) (+270 o)
                   
        Debug.Log(mainCamera.gameObject.name + " " + mainCamera.transform.eulerAngles.ToString());

        transform.eulerAngles = v;

        Debug.Log(v);
        Debug.Log(transform.eulerAngles);

    }

}
