/*
 * Slows the ball and raises hit flags when it touches colliders picked out by their GameObject
 * name, checking every contact point of each collision. The instance flag hasHitSomething and the
 * static flags Pfosten and TW are only ever set to true here, and nothing here sets them back to
 * false; the two statics are shared by every instance.
 */
using UnityEngine;
using UnityEngine.Timeline;
using UnityEngine.Playables;
using System.Linq;
using UnityEngine.Rendering;

public class BallHitSomething : MonoBehaviour
{
    public bool hasHitSomething = false;
    public static bool Pfosten;
    public static bool TW;
    private void OnCollisionEnter(Collision collision)
    {
        // The slow-down runs once per contact, so a collision with two contacts on NetzHinten
        // divides the velocity by 1.5 twice, that is by 2.25.
        foreach (ContactPoint contact in collision.contacts)
        {
            string colName = contact.otherCollider.gameObject.name;
            Rigidbody ballRigidBody = GetComponent<Rigidbody>();
            
            //abbremsung
            if (colName == "NetzHinten" || colName == "NetzLinks" || colName == "NetzRechts" || colName == "NetzOben")
            {
                ballRigidBody.velocity /= 1.5f;
                hasHitSomething = true;
            }
            if (colName == "PfostenLinks" || colName == "PfostenRechts" || colName == "Latte")
            {
                ballRigidBody.velocity /= 1.1f;
                hasHitSomething = true;
                BallHitSomething.Pfosten = true;
            }
            if (colName == "Box_Null")
            {
                ballRigidBody.velocity /= 1.1f;
                hasHitSomething = true;
            }

            if (colName.Contains("Bip001"))
            {
                hasHitSomething = true;
                BallHitSomething.TW = true;
            }

            if (colName.Contains("dummy"))
            {
                hasHitSomething = true;                
            }
        }
    }
}
