/*
 * Enabling this object hands the parent's Rigidbody to physics and disabling it makes the body
 * kinematic again, also in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Timeline_BallPhysics : MonoBehaviour
{
    void OnEnable()
    {
        gameObject.transform.parent.gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }

    void OnDisable()
    {
        gameObject.transform.parent.gameObject.GetComponent<Rigidbody>().isKinematic = true;
    }


    void LateUpdate()
    {
    }

}
