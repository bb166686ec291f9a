using UnityEngine;
using UnityEngine.Video;

/// <summary>
/// Holds the video clips: the advisor's clips (clipAilton, by clip number 0..29), his match
/// comments by grade (AiltonTorschau 0..6), the two goal-show intros (SonderVideos), the try-out
/// clips (aufdemFeld 0..4) and the manager's faces (ManagerEmotion 0..2, each 7 moods) with the
/// office background they play on. Clips the scene does not assign stay empty, and the players
/// then show nothing; the missing background is a blank placeholder.
/// </summary>
public class VIDEO_Token : MonoBehaviour
{
    public static VIDEO_Token instance;

    /// <summary>
    /// One set of mood clips, indexed like Stimmungsgesicht's faces 0..6.
    /// </summary>
    [System.Serializable]
    public class Emotionsvideos
    {
        public VideoClip[] clipEmotion = new VideoClip[7];
    }

    public VideoClip[] clipAilton = new VideoClip[30];
    public VideoClip[] AiltonTorschau = new VideoClip[7];
    public VideoClip[] SonderVideos = new VideoClip[2];
    public VideoClip[] aufdemFeld = new VideoClip[5];
    public Emotionsvideos[] ManagerEmotion = new Emotionsvideos[3];
    public Texture2D bgBuero;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);

        for (int i = 0; i < ManagerEmotion.Length; i++)
        {
            if (ManagerEmotion[i] == null)
                ManagerEmotion[i] = new Emotionsvideos();
        }
        if (bgBuero == null)
        {
            bgBuero = new Texture2D(512, 512);
            bgBuero.name = "Buero_Hintergrund";
        }
    }
}
