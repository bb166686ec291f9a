/*
 * Both Unity hooks are empty, so the component adds no behaviour.
 */
using UnityEngine;

public class TimelineCameraUpdate : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
