/*
 * Keeps the first TeamHolder as a static instance holding both Team references; later copies
 * destroy their object.
 */
using UnityEngine;

public class TeamHolder : MonoBehaviour
{
    public Team AbwehrTeam;
    public Team AngriffTeam;

    public static TeamHolder instance;

    private void Awake()
    {
        if(instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
}
