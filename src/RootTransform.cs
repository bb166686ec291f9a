/*
 * Records the parent's position when enabled, and after each animation update resets the parent's
 * X and Z to it while leaving Y free, also in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class RootTransform : MonoBehaviour
{
   
    public Vector3 posRoot;
    public GameObject objRoot;


    void OnEnable()
    {
        objRoot = transform.parent.gameObject;
        posRoot = objRoot.transform.position;
    }

    void OnDisable()
    {

    }

    void LateUpdate()
    {
        if (!gameObject.activeSelf) return;

        objRoot.transform.position = new Vector3(posRoot.x, objRoot.transform.position.y, posRoot.z);
    }
}
