/*
 * Turns its object 0.1 degrees about its local Y axis every frame.
 */
using UnityEngine;

public class CameraRotator : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(new Vector3(0, 0.1f, 0));
    }
}
