using UnityEngine;

public class LookWithMouse : MonoBehaviour
{
    public Transform playerBody;
    public float mouseSensitivity = 100f;
    private float xRotation = 0f;

    // Start is called before the first frame update
    void Start()
    {
        // Locked keeps the cursor centred and hidden, so mouse movement turns the view and the
        // cursor cannot leave the window.
        Cursor.lockState = CursorLockMode.Locked;
    }

    // Update is called once per frame
    void Update()
    {
        float mouseX = (Input.GetAxis("Mouse X") * mouseSensitivity) * Time.deltaTime;
        float mouseY = (Input.GetAxis("Mouse Y") * mouseSensitivity) * Time.deltaTime;

        // Subtracted so that moving the mouse up gives a negative x angle, which looks up in
        // Unity.
        xRotation -= mouseY;
        xRotation = Mathf.Clamp(xRotation, -90f, 90f);//don't look to far up or down

        // Pitch goes on this transform only. Yaw turns the whole body.
        transform.localRotation = Quaternion.Euler(xRotation, 0f, 0f);//apply camera to up and down rotation
        playerBody.Rotate(Vector3.up * mouseX);//apply player to left and right rotation

    }
}
