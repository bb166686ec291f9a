/*
 * Plays a VideoClip on a VideoPlayer and runs a fade value that other code reads through
 * GetBlendAlpha. PlayVideo stops and clears the previous video, stores the new clip, picks a loop
 * offset, prepares the player and starts a fade-in. Update then moves the alpha toward 1 or 0 at
 * blendInterval units per second. When looping is on, the frame-ready callback seeks back whenever
 * playback passes the middle plus the offset, so a section around the clip's middle repeats.
 * StopVideo only fades out, while StopAllVideo resets the alpha and stops playback at once.
 */
using Selrarel;
using UnityEngine;
using UnityEngine.Video;

public class VideoControlScript : MonoBehaviour
{
    public VideoPlayer VP;

    private VideoClip vcNormal;

    /// <summary>
    /// Offset in frames from the clip's middle; SetTargetFrame sets it and clamps it to the clip's
    /// length.
    /// </summary>
    private int reverseFrame = 120;

    private bool reverse = false;

    private bool showNextFrame = false;

    private bool playLooped = false;

    /// <summary>
    /// 1 = move up;  2 = move down; 0 = stand
    /// </summary>
    private int blendingDirection = 0;

    private float blendInterval = 1.0f;

    private float blendingTimer = 0.0f;

    private float blendAlpha = 0f;

    public AudioSource audios;

    private void Start()
    {
        blendAlpha = 0f;
        VP = GetComponent<VideoPlayer>();

        VP.playbackSpeed = 1;
        VP.sendFrameReadyEvents = true;
        VP.frameReady += Vp_frameReady;
    }

    private void Update()
    {
        if (blendingDirection == 1)
        {
            // The step is added before the check, so the alpha can pass 1 by one frame's step
            // before the fade ends on the next frame.
            if (blendAlpha < 1f)
            {
                blendAlpha += blendInterval * Time.deltaTime;
            }
            else
            {
                blendingDirection = 0;
            }
        }
        if (blendingDirection == 2)
        {
            if (blendAlpha > 0f)
            {
                blendAlpha -= blendInterval * Time.deltaTime;
            }
            else
            {
                blendingDirection = 0;
            }
        }
    }

    public void PlayVideo(VideoClip clip, float _interval, bool _videoloop)
    {
        if (VP != null)
        {
            VP.Stop();

            if (VP.targetTexture != null)
            {
                VP.targetTexture.Release();
            }
        }

        // The clip has to be stored first, because SetTargetFrame reads its frameCount.
        vcNormal = clip;
        playLooped = _videoloop;
        SetTargetFrame(1);
        InitVideoPlayer();
        blendInterval = _interval;
        InitBlending();

        VP.Play();
    }

    public void StopVideo()
    {
        // This only starts the fade-out; the video keeps playing until it is stopped some other
        // way.
        blendingDirection = 2;
    }

    public void StopAllVideo()
    {
        blendAlpha = 0f;
        InitBlending();
        blendingDirection = 0;
        VP.Stop();
    }

    public void SetEffekteSound()
    {
        if (Einstellungen.instance.TEffekte)
        {
            VP.audioOutputMode = VideoAudioOutputMode.AudioSource;

            VP.SetTargetAudioSource(0, audios);
            // The setting is divided by 100 to turn a 0–100 value into the 0–1 range of
            // AudioSource volume.
            audios.volume = (float)(Einstellungen.instance.EffekteLautstaerke / 100.0f);
        }
        else
        {
            VP.audioOutputMode = VideoAudioOutputMode.None;
        }
    }

    private void InitVideoPlayer()
    {
        VP.clip = vcNormal;
        VP.frame = 0;
        VP.Prepare();

        reverse = false;
    }

    private void Vp_frameReady(VideoPlayer source, long frameIdx)
    {
        if (showNextFrame == true)
        {
            showNextFrame = false;
        }

        int currentFrame = (int)frameIdx;

        var halfFrame = (int)(vcNormal.frameCount / 2);

        // Example: with 1000 frames the half is 500 and the offset is 380, so reaching frame 880
        // seeks back to frame 120.
        var reverseHalfFrame = (int)(vcNormal.frameCount / 2) + reverseFrame;

        // Frame-ready events only arrive because Start turned on sendFrameReadyEvents.
        if (frameIdx >= reverseHalfFrame && playLooped == true)
        {
            VP.Pause();

            var decresFrame = (int)(vcNormal.frameCount / 2) - reverseFrame;

            VP.frame = decresFrame;

            showNextFrame = true;

            VP.targetTexture.Release();

            VP.Prepare();
            VP.Play();
        }
    }

    private void SetTargetFrame(int nr)
    {
        if (nr == 1)
            reverseFrame = 380;

        if (nr == 2)
            reverseFrame = 280;

        if (nr == 3)
            reverseFrame = 110;

        // The clamp keeps the seek target at frame 2 or later. Example: with 600 frames the half
        // is 300, so 380 is cut to 298 and the loop runs from frame 598 back to frame 2.
        if (reverseFrame >= (int)(vcNormal.frameCount / 2) - 2)
        {
            reverseFrame = (int)(vcNormal.frameCount / 2) - 2;
        }

        showNextFrame = true;

        if (VP != null)
        {
            if (VP.targetTexture != null)
            {
                VP.targetTexture.Release();
            }
        }
    }

    private void InitBlending()
    {
        blendingDirection = 1;
    }

    public float GetBlendAlpha()
    {
        return blendAlpha;
    }

    public void ClearDebug()
    {
    }

    public void OnButtonPlay()
    {
        VP.Play();
    }

    private void OnDisable()
    {
        if (VP.targetTexture != null)
        {
            VP.targetTexture.Release();
        }
    }
}
