/*
 * Draws the intro screen with immediate-mode GUI. The first clip plays into a render texture, then
 * flags are shown; clicking a flag stores its index under PlayerPrefs key "0" and plays the second
 * clip. When the second clip ends or is skipped, a full build loads "LoadLevel". A demo build
 * instead starts DemoTimer and shows a screen with two buttons, whose texture and captions depend
 * on the stored index. videonr and videoRunning decide which of these states OnGUI draws each
 * frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class IntroScene : MonoBehaviour
{
    /// <summary>
    /// Swidth and Sheight are set to 1920 by 1080 in SetPos. All rects below are laid out in that
    /// space.
    /// </summary>
    private int Swidth;

    private int Sheight;

    public Rect SRect;

    public Texture2D BG;

    public Texture2D BGDemo;

    public Texture2D BGDemoEN;

    public Texture2D[] Fahne = new Texture2D[6];

    public Texture2D[] Fahne_h = new Texture2D[6];

    public Rect[] PosFahne = new Rect[6];

    public Texture2D[] Logos = new Texture2D[2];

    public Rect[] PosLogos = new Rect[2];

    public string[] LabelText = new string[2];

    public Rect[] LabelPos = new Rect[2];

    public VideoClip[] vClips = new VideoClip[2];

    /// <summary>
    /// 1 during the first clip and flag selection. It becomes 2 once a flag is clicked.
    /// </summary>
    public int videonr = 1;

    private bool videoRunning;

    public RenderTexture rt;

    public VideoPlayer vp;

    public Font fontT;

    public Texture2D[] TKLogo = new Texture2D[2];

    public Texture2D[] TKLogoDemo = new Texture2D[2];

    public Rect TKLogoDemoPos;

    public Rect TKLogoPos;

    /// <summary>
    /// 0 means the timer has not started. It is set once, to the time since level load, when the
    /// second clip ends or is skipped in a demo build. The continue button appears two seconds
    /// after that.
    /// </summary>
    public float DemoTimer;

    public Bildbutton[] But = new Bildbutton[2];

    public Texture2D[] ButtonT = new Texture2D[2];

    /// <summary>
    /// Loads the first clip and delays playback by 0.2 seconds through Invoke.
    /// </summary>
    private void Awake()
    {
        PlayerPrefs.GetInt("P7", 1);
        videonr = 1;
        videoRunning = true;
        SetPos();
        vp.clip = vClips[0];
        Invoke("PlayVideo", 0.2f);
        DemoTimer = 0f;
    }

    private void SetPos()
    {
        Swidth = 1920;
        Sheight = 1080;


        LabelText[0] = "Sprache wählen | Choose language";
        LabelText[1] = "@2023 copyright by brivania games GmbH Mainz/Germany";
        // Each rect's xMax and yMax are set after its xMin and yMin to give its size. For example,
        // LabelPos[1] spans x 580 to 1380 and y 990 to 1040.
        LabelPos[1].xMin = 580f;
        LabelPos[1].xMax = LabelPos[1].xMin + 800f;
        LabelPos[1].yMin = 990f;
        LabelPos[1].yMax = LabelPos[1].yMin + 50f;

        LabelPos[0].xMin = 300f;
        LabelPos[0].xMax = LabelPos[0].xMin + 550f;
        LabelPos[0].yMin = 470f;
        LabelPos[0].yMax = LabelPos[0].yMin + 100f;



        PosFahne[0].xMin = 350f;
        PosFahne[0].xMax = PosFahne[0].xMin + 180f;
        PosFahne[0].yMin = 560f;
        PosFahne[0].yMax = PosFahne[0].yMin + 180f;
        PosFahne[1].xMin = 620f;
        PosFahne[1].xMax = PosFahne[1].xMin + 180f;
        PosFahne[1].yMin = PosFahne[0].yMin;
        PosFahne[1].yMax = PosFahne[1].yMin + 180f;


        // Creates the button if the inspector did not assign one.
        if (But[0] == null) But[0] = new Bildbutton();
        But[0].m_Pos.xMin = 600f;
        But[0].m_Pos.xMax = But[0].m_Pos.xMin + 300f;
        But[0].m_Pos.yMin = 980f;
        But[0].m_Pos.yMax = But[0].m_Pos.yMin + 60f;
        But[0].mitText = true;
        But[0].m_TextimButton = true;
        But[0].m_TextUnten = false;
        But[0].m_textFarbe = 1;
        But[0].m_Bild = ButtonT[0];
        But[0].m_Bild_h = ButtonT[1];
        But[0].m_Bild_s = ButtonT[1];
        But[0].m_Sondertyp = true;
        But[0].fontIntro = fontT;



        if (But[1] == null) But[1] = new Bildbutton();
        But[1].m_Pos.xMin = 1000f;
        But[1].m_Pos.xMax = But[1].m_Pos.xMin + 300f;
        // Shares the row of But[0]: But[0] spans x 600 to 900 and But[1] spans 1000 to 1300.
        But[1].m_Pos.yMin = But[0].m_Pos.yMin;
        But[1].m_Pos.yMax = But[1].m_Pos.yMin + 60f;
        But[1].mitText = true;
        But[1].m_TextimButton = true;
        But[1].m_Sondertyp = true;
        But[1].m_textFarbe = 1;
        But[1].m_TextUnten = false;
        But[1].m_Bild = ButtonT[0];
        But[1].m_Bild_h = ButtonT[1];
        But[1].m_Bild_s = ButtonT[1];
        But[1].fontIntro = fontT;





        PosLogos[0].xMin = 1580f;
        PosLogos[0].xMax = PosLogos[0].xMin + 250f;
        PosLogos[0].yMin = 100f;
        PosLogos[0].yMax = PosLogos[0].yMin + 250f;

        PosLogos[1].xMin = 300f;
        PosLogos[1].xMax = PosLogos[1].xMin + 550f;
        PosLogos[1].yMin = 450f;
        PosLogos[1].yMax = PosLogos[1].yMin + 150f;

        TKLogoPos.xMin = 100f;
        TKLogoPos.xMax = TKLogoPos.xMin + 819.2f;
        TKLogoPos.yMin = 80f;
        TKLogoPos.yMax = TKLogoPos.yMin + 316f;

        TKLogoDemoPos.xMin = 100f;
        TKLogoDemoPos.xMax = TKLogoDemoPos.xMin + 1152f;
        TKLogoDemoPos.yMin = 80f;
        TKLogoDemoPos.yMax = TKLogoDemoPos.yMin + 298.80002f;

    }

    private void endVideo()
    {
        videoRunning = false;
    }

    /// <summary>
    /// Chooses one of three states each frame: video playing, the demo end screen (videonr 2 in a
    /// demo build), or the background with flags.
    /// </summary>
    private void OnGUI()
    {
        // Covers the whole screen in real pixels. It is drawn before PMatrix is applied.
        Rect neu = new Rect(0f, 0f, 0f, 0f);
        neu.xMax = Screen.width;
        neu.yMax = Screen.height;
        if (videoRunning)


        {
            GUI.DrawTexture(neu, rt);

            // During the second clip, Escape acts like the clip's natural end. During the first
            // clip, it only stops playback so the flags show.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (videonr == 2)
                {
                    videoRunning = false;
                    if (!Game.istDemo) SceneManager.LoadScene("LoadLevel");
                    else if (DemoTimer == 0f) DemoTimer = Time.timeSinceLevelLoad;
                }
                else
                {
                    vp.Stop();
                    videoRunning = false;
                }
            }

            // Releasing the mouse during the first clip stops it, and endVideo clears the flag 0.1
            // seconds later.
            if (Input.GetMouseButtonUp(0) && videonr == 1)
            {
                vp.Stop();
                Invoke("endVideo", 0.1f);
            }

            if (Input.GetMouseButtonDown(0) && videonr == 2)
            {
                videoRunning = false;
                if (!Game.istDemo) SceneManager.LoadScene("LoadLevel");
                else
                {
                    if (DemoTimer == 0f) DemoTimer = Time.timeSinceLevelLoad;
                }
            }
            // Returning here keeps anything else from drawing over the video.
            return;
        }

        if ((videonr >= 2) && (Game.istDemo))
        {

            // Index 0 uses BGDemo and the first set of captions; any other index uses BGDemoEN.
            if (PlayerPrefs.GetInt("0") == 0)
            {
                GUI.DrawTexture(neu, BGDemo);

                GUI_Token.PMatrix();

                But[0].m_Text = "zur Steam Wishlist";
                But[1].m_Text = "weiter";


                if (But[0].Paint())
                {
                    Application.OpenURL("https://store.steampowered.com/app/1676860/Torschtzenknig/");
                }

                // Short-circuit evaluation keeps Paint from being called, so the button is not
                // drawn, until two seconds after DemoTimer. For example, DemoTimer 5.0 shows it
                // after 7.0.
                if (Game.istDemo && (Time.timeSinceLevelLoad > (DemoTimer + 2.0f)) && But[1].Paint())
                {
                    SceneManager.LoadScene("LoadLevel");

                }
            }
            else
            {
                GUI.DrawTexture(neu, BGDemoEN);

                But[0].m_Text = "to Steam Wishlist";
                But[1].m_Text = "Continue";

                GUI_Token.PMatrix();

                if (But[0].Paint())
                {
                    Application.OpenURL("https://store.steampowered.com/app/1676860/Torschtzenknig/");

                }

                if (Game.istDemo && (Time.timeSinceLevelLoad > (DemoTimer + 2.0f)) && But[1].Paint())
                {
                    SceneManager.LoadScene("LoadLevel");
                }

            }

            return;
        }




        GUI.DrawTexture(neu, BG);
        GUI_Token.PMatrix();
        PaintBilder();

        // Picks the logo by the stored index and by whether this is a demo build.
        if (PlayerPrefs.GetInt("0") == 0)
        {
            if (Game.istDemo) GUI.DrawTexture(TKLogoDemoPos, TKLogoDemo[0]);
            else GUI.DrawTexture(TKLogoPos, TKLogo[0]);
        }
        else
        {
            if (Game.istDemo) GUI.DrawTexture(TKLogoDemoPos, TKLogoDemo[1]);
            else GUI.DrawTexture(TKLogoPos, TKLogo[1]);
        }

        // Changes to GUI.skin persist for later GUI calls, so the prompt is drawn black and then
        // the colours are set to white for the second label.
        GUI.skin.label.fontSize = 28;
        GUI.skin.label.alignment = TextAnchor.MiddleCenter;
        GUI.skin.label.normal.textColor = new Color(0f, 0f, 0f, 1f);
        GUI.skin.label.hover.textColor = new Color(0f, 0f, 0f, 1f);
        GUI.skin.label.font = fontT;

        // The prompt shows only until a flag has been chosen.
        if (videonr < 2) GUI.Label(LabelPos[0], LabelText[0]);

        GUI.skin.label.normal.textColor = new Color(1f, 1f, 1f, 1f);
        GUI.skin.label.hover.textColor = new Color(1f, 1f, 1f, 1f);
        GUI.skin.label.fontSize = 28;
        GUI.skin.label.font = fontT;

        GUI.Label(LabelPos[1], LabelText[1]);
    }

    /// <summary>
    /// Stores the hovered flag's index at once, so the logos drawn below follow the hover.
    /// Releasing the mouse over a flag switches to the second clip.
    /// </summary>
    private void PaintBilder()
    {
        if (videonr < 2)
        {
            for (int i = 0; i < 2; i++)
            {
                if (HF.MausRect(PosFahne[i]))
                {
                    PlayerPrefs.SetInt("0", i);
                    GUI.DrawTexture(PosFahne[i], Fahne_h[i]);
                    if (((i < 2) || (!Game.istDemo)) && (Input.GetMouseButtonUp(0)))
                    {
                        PlayerPrefs.SetInt("0", i);
                        vp.clip = vClips[1];
                        videonr = 2;
                        PlayVideo();
                    }
                }
                else
                {
                    GUI.DrawTexture(PosFahne[i], Fahne[i]);
                }
            }

            if (PlayerPrefs.GetInt("0") == 0)
            {
                GUI.DrawTexture(PosLogos[0], Logos[0]);
            }
            else
            {
                GUI.DrawTexture(PosLogos[0], Logos[2]);
            }

            GUI.DrawTexture(PosLogos[1], Logos[1]);
        }
    }

    /// <summary>
    /// Fetches the VideoPlayer from "Main Camera", turns off looping and has EndReached called at
    /// the clip's end.
    /// </summary>
    private void PlayVideo()
    {
        videoRunning = true;
        VideoPlayer vp = GameObject.Find("Main Camera").GetComponent<VideoPlayer>();
        vp.isLooping = false;
        vp.loopPointReached += EndReached;
        vp.Play();
    }

    /// <summary>
    /// At the end of the second clip, it cuts playback speed to a tenth and then loads the scene or
    /// starts the demo timer. It always clears videoRunning, so OnGUI leaves the video state.
    /// </summary>
    private void EndReached(VideoPlayer vp)
    {
        if (videonr == 2)
        {
            vp.playbackSpeed = vp.playbackSpeed / 10f;
            if (!Game.istDemo) SceneManager.LoadScene("LoadLevel");
            else
            {
                if (DemoTimer == 0f) DemoTimer = Time.timeSinceLevelLoad;
            }
        }
        videoRunning = false;
    }

    /// <summary>
    /// Releases the player's target render texture and detaches it.
    /// </summary>
    private void OnDisable()
    {
        if (vp.targetTexture != null)
        {
            Debug.Log("Video Reset");
            vp.targetTexture.Release();
            vp.targetTexture = null;
        }
    }
}
