/*
 * Stores the object's position when it wakes, in edit mode as well as play mode, and reads the
 * current position every LateUpdate.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



[ExecuteInEditMode]
public class FixTimelinePlayerPosition : MonoBehaviour
{
    private Vector3 posStart;
    bool isTimeline = true;


    private void Awake()
    {
        posStart = gameObject.transform.position;

    }
    private void LateUpdate()
    {
        Vector3 playerPosition = gameObject.transform.position;
        

    }


}
