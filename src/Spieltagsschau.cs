/*
 * Plays a video on a VideoPlayer whenever the component is enabled while no video is flagged as
 * running. Awake, which runs before OnEnable, sets the flag from LevelControll.Vorladen. When the
 * PlayerPrefs key "P7" is 0, Awake leaves the flag false instead. OnDisable clears the flag, so
 * the next enable plays again.
 */
using UnityEngine;
using UnityEngine.Video;

public class Spieltagsschau : MonoBehaviour
{
    bool videoRunning;
   public VideoPlayer videoPlayer;
    float timer;
    void Awake()
    {
        if(PlayerPrefs.GetInt("P7", 1) == 0)
        {
            return;
        }
        videoRunning = LevelControll.Vorladen;
    }

	void OnEnable () {
        if(!videoRunning)
        {
            PlayVideo();
            timer = Time.timeSinceLevelLoad + 2.0f;
        }
    }
    private void OnDisable()
    {
        videoRunning = false;
    }

    private void OnGUI()
    {
        if (videoRunning)
        {
           Input.GetKeyDown(KeyCode.Escape);
        }
    }
    private void PlayVideo()
    {
        videoRunning = true;
        videoPlayer.frame = 100;
        videoPlayer.isLooping = false;
        videoPlayer.loopPointReached += EndReached;
        videoPlayer.Play();
    }

    private void EndReached(VideoPlayer vp)
    {
    }
}
