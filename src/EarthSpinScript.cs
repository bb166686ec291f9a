using UnityEngine;

public class EarthSpinScript : MonoBehaviour
{
    public float speed = 10f;

    // Update is called once per frame
    void Update()
    {
        // Degrees per second around local up. At 10, one turn takes 36 s.
        transform.Rotate(Vector3.up, speed * Time.deltaTime);
    }
}
