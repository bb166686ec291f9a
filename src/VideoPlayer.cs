/*
 * Plays video clips into render textures and draws them with IMGUI. SimpelVideoPlayer drives one
 * VideoPlayer into a 512x512 texture and starts playback 0.1 seconds after a clip is set.
 * UniversalVideoPlayer alternates between two players behind VideoControlScript objects. Each new
 * clip goes to the player named by videoTarget while the other is stopped, and Paint draws both
 * textures with alpha from GetBlendAlpha so the two can cross-fade. Both classes register a static
 * instance in Awake and survive scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class SimpelVideoPlayer : MonoBehaviour{

    public GameObject videoPlayer;
    private RenderTexture videoTexture;
    private Texture2D videoBG;
    private Rect rectFrame;
    private Rect rectWappen;
    public static SimpelVideoPlayer instance;
    public VideoPlayer VP;

    private void Awake() {
        instance = this;
    }

    private void Start()
    {
        DontDestroyOnLoad(this.gameObject);
        // 512x512 with a 16-bit depth buffer and no mipmaps, assigned as the player's target.
        videoTexture = new RenderTexture(512, 512, 16, RenderTextureFormat.ARGB32 );
        videoTexture.useMipMap = false;
        videoPlayer.GetComponent<VideoPlayer>().targetTexture = videoTexture;
    }

    public void PlayVideoManager(VideoClip clip, Texture2D m_Background = null, bool videoLoop = true) 
    {
        videoBG = m_Background;

        if(VP != null) { VP.Stop(); }

        VP.clip = clip;
        // StartVideo runs 0.1 seconds later and assigns targetTexture again, since ExternDisable
        // may have cleared it.
        Invoke("StartVideo", 0.1f);
        
    }

    public void StartVideo()
    {
        VP.targetTexture = videoTexture;
        VP.Play();
    }

    public bool Running() { if(VP.isPlaying){ return true; }else{ return false; } }

    public void PaintSimpel(Rect m_Pos) {
        GUI.color = new Color (1f, 1f, 1f, 1f);
        rectFrame = m_Pos;
        GUI.DrawTexture(rectFrame, videoTexture);
    }

    /// <summary>
    /// Draws in order background, crest, then the video over the whole frame, so later draws appear
    /// on top.
    /// </summary>
    public void Paint(Rect m_Pos, Texture2D m_Wappen, bool quadratisch = true) {

        rectFrame = m_Pos;
        GUI.color = new Color (1f, 1f, 1f, 1f);

        if(videoBG != null)
        {
            GUI.DrawTexture(rectFrame, videoBG);
        }

        if(m_Wappen != null)
        {
            if(quadratisch) {
                // A square crest is a third of the frame width. Otherwise the crest is 0.95 by 1/6
                // of the width, e.g. 570 by 100 for a width of 600. Either way it sits 10 units in
                // from the top-left corner.
                rectWappen = new Rect(rectFrame.x + 10, rectFrame.y + 10, rectFrame.width / 3, rectFrame.width / 3);
            }else{
                rectWappen = new Rect(rectFrame.x + 10, rectFrame.y + 10, (int)((rectFrame.width / 6) * 5.7), rectFrame.width / 6);
            }
            GUI.DrawTexture(rectWappen, m_Wappen);
        }

        GUI.color = new Color (1f, 1f, 1f, 1f);
        GUI.DrawTexture(rectFrame, videoTexture);

        GUI.color = new Color (1f, 1f, 1f, 1f);
    }

    /// <summary>
    /// Unlike OnDisable, this also detaches the texture from the player.
    /// </summary>
    public void ExternDisable()
    {
        if (VP.targetTexture != null){
            VP.targetTexture.Release();
            VP.targetTexture = null;
        }
    }

    private void OnDisable()
    {
        if(VP.targetTexture != null){
            VP.targetTexture.Release();
        }
    }

    public void StopVideos()
    {
        
    }

}

public class UniversalVideoPlayer : MonoBehaviour{

    public GameObject videoPlayer1;
    public GameObject videoPlayer2;
    private RenderTexture videoTexture1;
    private RenderTexture videoTexture2;

    public VideoControlScript videoCS1;
    public VideoControlScript videoCS2;

    private Texture2D videoBG;
    private Rect rectFrame;
    private Rect rectWappen;

    /// <summary>
    /// Either 1 or 2: the player that receives the next clip. It flips after every PlayVideoManager
    /// call.
    /// </summary>
    public int videoTarget = 1;
    public static UniversalVideoPlayer instance;

    // Use this for initialization
    private void Awake() {
        instance = this;
        videoTarget = 1;
    }

    private void Start()
    {
        DontDestroyOnLoad(this.gameObject);
        videoTexture1 = new RenderTexture(512, 512, 16, RenderTextureFormat.ARGB32 );
        videoTexture1.useMipMap = false;

        videoTexture2 = new RenderTexture(512, 512, 16, RenderTextureFormat.ARGB32 );
        videoTexture2.useMipMap = false;

        videoPlayer1.GetComponent<VideoPlayer>().targetTexture = videoTexture1;
        videoPlayer2.GetComponent<VideoPlayer>().targetTexture = videoTexture2;
    }

    public void PlayVideoManager(VideoClip clip, Texture2D m_Background = null, bool videoLoop = true) 
    {
        videoBG = m_Background;

        if(videoTarget == 1)
        {
            // The first clip goes to player 1, the second to player 2, the third to player 1
            // again, and the other player is stopped each time.
            videoCS1.PlayVideo(clip, 1.5f, videoLoop);
            videoCS2.StopVideo();
            videoTarget = 2;
        }else
        if(videoTarget == 2)
        {
            videoCS1.StopVideo();
            videoCS2.PlayVideo(clip, 1.5f, videoLoop);
            videoTarget = 1;
        }
    }

    public bool Running()
    {
        // True while either player reports playing.
        if(videoCS1.VP.isPlaying){ return true; }
        if(videoCS2.VP.isPlaying){ return true; }
        return false;
    }

    public void PaintSimpel(Rect m_Pos) {

        GUI.color = new Color (1f, 1f, 1f, 1f);
        rectFrame = m_Pos;

        // videoTarget already points at the next player, so this draws the texture of the other
        // player, the one started last.
        if(videoTarget == 1)
        {
            GUI.DrawTexture(rectFrame, videoTexture2);
        }else{
            GUI.DrawTexture(rectFrame, videoTexture1);
        }
    }

    public void Paint(Rect m_Pos, Texture2D m_Wappen = null, bool quadratisch = true) {

        rectFrame = m_Pos;
        GUI.color = new Color (1f, 1f, 1f, 1f);

        if(videoBG != null)
        {
            GUI.DrawTexture(rectFrame, videoBG);
        }

        if(m_Wappen != null)
        {
            if(quadratisch) {
                rectWappen = new Rect(rectFrame.x + 10, rectFrame.y + 10, rectFrame.width / 3, rectFrame.width / 3);
            }else{
                rectWappen = new Rect(rectFrame.x + 10, rectFrame.y + 10, (int)((rectFrame.width / 6) * 5.7), rectFrame.width / 6);
            }
            GUI.DrawTexture(rectWappen, m_Wappen);
        }

        // Both textures are drawn every call, with texture 2 on top, each faded by its own
        // script's alpha.
        float blendvar = videoCS1.GetBlendAlpha();
        GUI.color = new Color (1f, 1f, 1f, blendvar);
        GUI.DrawTexture(rectFrame, videoTexture1);

        blendvar = videoCS2.GetBlendAlpha();
        GUI.color = new Color (1f, 1f, 1f, blendvar);
        GUI.DrawTexture(rectFrame, videoTexture2);

        GUI.color = new Color (1f, 1f, 1f, 1f);
    }

    public void StopVideos()
    {
        // Passes the stop on to both control scripts.
        videoCS1.StopAllVideo();
        videoCS2.StopAllVideo();
    }
}
