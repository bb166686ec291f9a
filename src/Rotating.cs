/*
 * While running is true, turns its GameObject by the given angles in degrees per frame, so the
 * speed depends on frame rate; otherwise it holds local rotation at zero.
 */
using UnityEngine;

public class Rotating : MonoBehaviour {

	public float xAngle;
	public float yAngle;
	public float zAngle;
	public bool running;

	// Update is called once per frame
	void Update () {
		if(running)
			gameObject.transform.Rotate(xAngle, yAngle, zAngle, Space.Self);
		else
			gameObject.transform.localEulerAngles = Vector3.zero;
	}
}
