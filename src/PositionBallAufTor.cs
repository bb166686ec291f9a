/*
 * On Fire1, moves the ball to each hit of a 100-unit mouse ray, farthest first, then one unit back
 * along its local z; the nearest hit sets the final spot.
 */
using UnityEngine;

public class PositionBallAufTor : MonoBehaviour
{
    public GameObject objBall;

    void Update()
    {
        if(Input.GetButtonDown("Fire1"))
        {
            RaycastHit[] hits = Physics.RaycastAll(Camera.main.ScreenPointToRay(Input.mousePosition), 100.0F);
            System.Array.Sort(hits, (a, b) => b.distance.CompareTo(a.distance));
            foreach (RaycastHit hit in hits)
            {
                Debug.Log(hit.collider.gameObject.name);
                objBall.transform.position = hit.point;
                objBall.transform.Translate(0,0,-1);
            }
        }
    }
}
