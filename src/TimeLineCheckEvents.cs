/*
 * Takes the director list from the TimeLineControll on the same object at Awake, sharing the same
 * list rather than a copy; activePlayableDirector is not set here.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Playables;


public class TimeLineCheckEvents : MonoBehaviour
{
    public List<PlayableDirector> playableDirectors;
    public PlayableDirector activePlayableDirector;

    void Awake()
    {
        playableDirectors = GetComponent<TimeLineControll>().playableDirectors;
    }
   
}
