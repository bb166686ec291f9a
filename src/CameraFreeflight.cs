/*
 * Turns the object in place while the right mouse button is held: horizontal mouse motion sets
 * yaw, held within ±20 degrees, and vertical motion sets pitch, held within ±10. If a Rigidbody is
 * attached, its rotation is frozen so physics cannot turn the object against the script.
 */
using UnityEngine;

public class CameraFreeflight : MonoBehaviour
{
    public float speedNormal = 10f;
    public float speedFast = 50f;

    public float mouseSensitivityX = 5f;
    public float mouseSensitivityY = 5f;

    private float rotY = 0.0f; // rotation around the up/y axis
    private float rotX = 0.0f; // rotation around the right/x axis

    void Start()
    {
        if (GetComponent<Rigidbody>())
        {
            GetComponent<Rigidbody>().freezeRotation = true;
        }
    }

    void Update()
    {
        if (Input.GetMouseButton(1))
        {
            rotX += Input.GetAxis("Mouse X") * mouseSensitivityX;
            // The angles add up across frames and are then clamped, so the view stops at the edge
            // of its range instead of wrapping around.
            rotX = Mathf.Clamp(rotX, -20, 20);
            rotY += Input.GetAxis("Mouse Y") * mouseSensitivityY;
            rotY = Mathf.Clamp(rotY, -10, 10);
            // Pitch is negated so that moving the mouse up tilts the view upward. The whole local
            // rotation is replaced each frame.
            transform.localEulerAngles = new Vector3(-rotY, rotX, 0);
        }
    }
}
