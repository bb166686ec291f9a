using UnityEngine;

/// <summary>
/// The Newton's cradle on the office desk (the object tagged "Newton"). A click on its left or
/// right end (MouseMenue.Mpunkte.Newtonlinks / Newtonrechts) lifts that end's outer ball by giving
/// it a push away from the others; the swinging is left to the physics.
/// </summary>
public class NewtonCradle : MonoBehaviour
{
    public Rigidbody linkeKugel;
    public Rigidbody rechteKugel;

    /// <summary>
    /// Speed change of the push, along the ball's own x axis.
    /// </summary>
    public float Stoss = 2f;

    public void StarteBall(bool rechts)
    {
        Rigidbody kugel = rechts ? rechteKugel : linkeKugel;
        if (kugel == null)
        {
            return;
        }
        float richtung = rechts ? 1f : -1f;
        kugel.AddRelativeForce(new Vector3(richtung * Stoss, 0f, 0f), ForceMode.VelocityChange);
    }
}
