/*
 * Debug keys drive the scenePlay director: 1 plays from the start, 2 plays from five seconds in, 3
 * pauses and 4 resumes.
 */
using UnityEngine;
using UnityEngine.Playables;

public class Test : MonoBehaviour
{
    public PlayableDirector scenePlay;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            scenePlay.time = 0;
            scenePlay.Play();
        }

        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            scenePlay.time = 5;
            scenePlay.Play();
        }

        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            scenePlay.Pause();
        }

        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            scenePlay.Resume();
        }

    }
}
