/*
 * Pressing 0 throws objBall from (-2, 2, 0) with a random yaw, switching its Rigidbody to physics
 * and pushing it along its local x axis.
 */
using UnityEngine;

public class BallWurf : MonoBehaviour
{
    public GameObject objBall;
 
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            Init_Wurf();
        }
    }

    private void Init_Wurf()
    {
        objBall.transform.position = new Vector3(-2, 2, 0);
        float randomRichtung = Random.Range(20f, -20f);
        objBall.transform.eulerAngles = new Vector3(0, randomRichtung, 0);
        objBall.GetComponent<Rigidbody>().isKinematic = false;
        // Spin scales with the yaw, so a straight throw gets almost none.
        objBall.GetComponent<Rigidbody>().AddTorque(Vector3.left * randomRichtung);
        objBall.GetComponent<Rigidbody>().AddRelativeForce(800, 0, 0);
    }
}
