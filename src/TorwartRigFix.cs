/*
 * On every LateUpdate, after animation has posed the rig, overwrites the local position and
 * rotation of objNeck1 and objHead with fixed values, replacing any animated pose of those bones.
 */
using UnityEngine;

public class TorwartRigFix : MonoBehaviour
{
    public GameObject objNeck1;
    public GameObject objHead;
   
    // Update is called once per frame
    void LateUpdate()
    {
        objNeck1.transform.localPosition = new Vector3(-0.088f, 0.018f, 0.002f);
        objNeck1.transform.localEulerAngles = new Vector3(1, 0, -1.5f);
        objHead.transform.localPosition = new Vector3(-0.065f, -0.010f, -0.002f);
        objHead.transform.localEulerAngles = new Vector3(0.759f, -0.826f, 22.151f);
    }
}
