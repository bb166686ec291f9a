/*
 * Plays the assigned video once from frame 100 when the component is enabled while videoRunning is
 * false. The flag clears when the clip ends or when the left mouse button is released more than
 * two seconds after playback started. Disabling also clears the flag and releases and detaches the
 * player's target texture.
 */
using UnityEngine;
using UnityEngine.Video;

public class PopVideoHolder : MonoBehaviour
{
	private bool videoRunning;

	public VideoPlayer videoPlayer;

	public static PopVideoHolder instance;

	public static bool ausApartment;

	private float timer;

	private void Awake()
	{
		// With P7 stored as 0, videoRunning keeps its default false and instance stays unset, so
		// OnEnable still plays the video.
		if (PlayerPrefs.GetInt("P7", 1) == 0)
		{
			return;
		}
		videoRunning = LevelControll.Vorladen;
		instance = this;
	}

	private void OnEnable()
	{
		if (!videoRunning)
		{
			PlayVideo();
			timer = Time.timeSinceLevelLoad + 2f;
		}
	}

	private void OnDisable()
	{
		videoRunning = false;
		if (videoPlayer.targetTexture != null)
		{
			Debug.Log("Video Reset");
			videoPlayer.targetTexture.Release();
			videoPlayer.targetTexture = null;
		}
	}

	private void OnGUI()
	{
		if (videoRunning)
		{
			Input.GetKeyDown(KeyCode.Escape);
		}
		if (Input.GetMouseButtonUp(0) && timer < Time.timeSinceLevelLoad)
		{
			videoRunning = false;
		}
	}

	private void PlayVideo()
	{
		videoRunning = true;
		videoPlayer.frame = 100L;
		videoPlayer.isLooping = false;
		videoPlayer.loopPointReached += EndReached;
		videoPlayer.Play();
	}

	private void EndReached(VideoPlayer vp)
	{
		videoRunning = false;
	}
}
