/*
 * Reports a goal to GameStarter when the assigned ball enters this trigger; other colliders are
 * ignored.
 */
using UnityEngine;

public class GoalCollider : MonoBehaviour
{
    public GameStarter gameStarter;
    public GameObject objBall;

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject == objBall)
        {
            gameStarter.GameMakeGoal();
        }
    }
}
