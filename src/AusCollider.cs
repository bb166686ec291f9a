/*
 * Sets manager.Abschlag whenever the ball enters or stays inside this trigger.
 */
using UnityEngine;

public class AusCollider : MonoBehaviour
{

    public SzenenManager manager;
    public GameObject objBall;

    
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject == objBall)
        {
            manager.Abschlag = true;
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject == objBall)
        {
            manager.Abschlag = true;
        }
    }
}
