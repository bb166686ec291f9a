/*
 * Adds a small vertical sine bob to the camera on every LateUpdate while canBreathe is set; Start
 * switches it on.
 */
using UnityEngine;

public class CameraBreathe : MonoBehaviour
{

    public Camera cam;
    public bool canBreathe;

    // Start is called before the first frame update
    void Start()
    {
        SetBreathe(true);

    }

    void LateUpdate()
    {
        if (canBreathe) UpdateBreathe();
    }

    void UpdateBreathe()
    {
        // Each frame moves the camera by at most 1/500 unit along its own y axis.
        float offetYBreathe = Mathf.Sin(Time.time * 2) / 500;
        cam.transform.Translate(0, offetYBreathe, 0);
    }

    public void SetBreathe(bool on)
    {
        canBreathe = on;
    }
}
