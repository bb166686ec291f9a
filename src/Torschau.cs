/*
 * Plays a full-screen clip when this scene opens and then hands control to the next scene.
 * OnEnable picks one of two clips by whether the current player has a last match, plays it into a
 * render texture, and loads the club crest, portrait and labels. OnGUI draws that texture every
 * frame. With a match, a click after a short delay or the clip's end loads the next scene at once.
 * Without one, the end of the clip brings up a fading overlay, and a click on it loads the scene.
 */
using UnityEngine;
using UnityEngine.Video;
#pragma warning disable IDE1006

public class Torschau : MonoBehaviour
{
    public static bool videoRunning;
    public static bool videoGespielt;
    public VideoPlayer videoPlayer;
    public static Torschau instance;
    public static bool ausApartment;
    public static bool ausBuero;
    public Texture2D TPfeil;

    public RenderTexture rt;
    private float timer;
    private bool ohneSpiel;
    private Texture2D TeamWappen;
    private Texture2D SpielerBild;
    private Label TransLabel;
    private Label VereinLabel;
    private Label NameLabel;

    void Awake()
    {
        videoRunning = false;
        videoGespielt = false;
        // A stored value of 0 for "P7" skips the rest, so instance is not assigned to this object.
        if (PlayerPrefs.GetInt("P7", 1) == 0) { return; }
        // When LevelControll.Vorladen is true the flag starts as running, so OnEnable neither
        // chooses nor starts a clip.
        videoRunning = LevelControll.Vorladen;
        instance = this;

        if (TransLabel == null)
        {
            TransLabel = new Label();
        }
        if (VereinLabel == null)
        {
            VereinLabel = new Label();
        }
        if (NameLabel == null)
        {
            NameLabel = new Label();
        }
    }

    private void OnEnable()
    {
        alphaAmount = 0.0f;
        videoGespielt = false;
        if (!videoRunning)
        {
            if (Game.getcurrentPlayer() != null)
            {
                // No last match selects clip 0 and the no-match path: a click then cannot skip the
                // clip, and the overlay follows it.
                if (Game.getcurrentPlayer().m_letztesSpiel == null)
                {
                    videoPlayer.clip = VIDEO_Token.instance.SonderVideos[0];
                    ohneSpiel = true;
                }
                else
                {
                    videoPlayer.clip = VIDEO_Token.instance.SonderVideos[1];
                    ohneSpiel = false;
                }

                PlayVideo();
                // Clicks and the clip's end are ignored until 0.2 seconds after the start.
                timer = Time.timeSinceLevelLoad + 0.2f;
                bool gefunden = false;
                Nutzer spieler = Game.getcurrentPlayer();
                TeamWappen = Wappen_Token.GetVereinswappen(spieler.m_SpielVerein, ref gefunden);
                // The portrait is taken only when m_Foto_ID indexes into Potraits. Otherwise
                // SpielerBild keeps its earlier value, and LadeAbfrage skips it when null.
                if (GUI_Token.instance.Potraits.Count > spieler.m_Foto_ID)
                {
                    SpielerBild = GUI_Token.instance.Potraits[(int)spieler.m_Foto_ID];
                }

            }
            else
            {
                PlayVideo();
            }
        }
        SetLabels();
    }

    private void SetLabels()
    {
        if (TransLabel == null)
        {
            TransLabel = new Label();
        }
        if (VereinLabel == null)
        {
            VereinLabel = new Label();
        }
        if (NameLabel == null)
        {
            NameLabel = new Label();
        }

        TransLabel.m_Farbe = Enums.Farbe.gelb;
        TransLabel.m_Alligment = TextAnchor.MiddleCenter;
        TransLabel.mitSchatten = true;
        TransLabel.m_Fontgr = 50;
        TransLabel.m_Pos = TorschauDialog.Positions[46];
        TransLabel.m_Text = Sprache.Text(1931);

        VereinLabel.m_Farbe = Enums.Farbe.gelb;
        VereinLabel.mitSchatten = true;
        VereinLabel.m_Alligment = TextAnchor.MiddleCenter;
        VereinLabel.m_Fontgr = 30;
        VereinLabel.m_Pos = TorschauDialog.Positions[47];
        VereinLabel.m_Text = Game.getcurrentPlayer() != null ? Game.getcurrentPlayer().m_SpielVerein.GetNamenKurz(20) : "";

        NameLabel.m_Farbe = Enums.Farbe.gelb;
        NameLabel.mitSchatten = true;
        NameLabel.m_Alligment = TextAnchor.MiddleCenter;
        NameLabel.m_Fontgr = 30;
        NameLabel.m_Pos = TorschauDialog.Positions[48];
        NameLabel.m_Text = Game.getcurrentPlayer() != null ? Game.getcurrentPlayer().GetNamen() : "";

    }

    private void OnDisable()
    {
        Main_Grafik.BlockMainScreenInput = false;
        videoRunning = false;
        // LadeAbfrage leaves GUI.color at its fade alpha, so it is set back to opaque white here
        // before the render texture is released and detached.
        GUI.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        rt.Release();
        videoPlayer.targetTexture = null;
    }
    void OnGUI()
    {
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), rt);
        // Skipping by click works only with a match. Without one, the clip runs to its end and the
        // overlay takes over.
        if (Input.GetMouseButtonUp(0) && timer < Time.timeSinceLevelLoad && !ohneSpiel)
        {
            EndeIntro();
        }

        if (ohneSpiel && videoGespielt)
        {
            Main_Grafik.BlockMainScreenInput = true;
            LadeAbfrage();
        }
    }
    void PlayVideo()
    {
        videoPlayer.targetTexture = rt;
        videoRunning = true;
        videoPlayer.isLooping = false;
        videoPlayer.loopPointReached += EndReached;
        videoPlayer.Play();
    }


    float alphaAmount = 0.0f;

    void LadeAbfrage()
    {
        if (alphaAmount < 1.0f)
        {
            // At 0.15 per second the overlay becomes fully opaque after about 6.7 seconds (1 /
            // 0.15). The alpha also fades the images, labels and arrow drawn after it.
            alphaAmount += 0.15f * Time.deltaTime;
        }
        GUI.color = new Color(1.0f, 1.0f, 1.0f, alphaAmount);
        GUI.DrawTexture(TorschauDialog.Positions[50], GUI_Token.instance.m_Blackbox[0]);
        if (SpielerBild != null)
        {
            GUI.DrawTexture(TorschauDialog.Positions[44], SpielerBild);
        }
        if (TeamWappen != null)
        {
            GUI.DrawTexture(TorschauDialog.Positions[45], TeamWappen);
        }

        // timer here is the one EndeIntro set, so clicks in the first second after the clip ends
        // are ignored.
        if (Input.GetMouseButtonUp(0) && timer < Time.timeSinceLevelLoad)
        {
            LadedasLevel();
        }
        TransLabel.Paint();
        NameLabel.Paint();
        VereinLabel.Paint();
        GUI.DrawTexture(TorschauDialog.Positions[49], TPfeil);

    }
    void LadedasLevel()
    {
        if (ausBuero || ausApartment)
        {
            // Returns to the scene recorded before this one. If none is recorded, or it is this
            // scene, Wohnzimmer loads instead. Without either flag, the training ground follows.
            if (LevelControll.LastLevel != Enums.LevelScenes.Nichts && LevelControll.LastLevel != Enums.LevelScenes.Torschau)
            {
                LevelControll.instance.LadeSzene(LevelControll.LastLevel, false);
            }
            else
            {
                LevelControll.instance.LadeSzene(Enums.LevelScenes.Wohnzimmer, false);
            }
        }
        else
        {
            LevelControll.instance.LadeSzene(Enums.LevelScenes.Trainigsplatz, false);
        }

    }

    void EndeIntro()
    {
        videoRunning = false;
        videoGespielt = true;
        timer = Time.timeSinceLevelLoad + 1; // 1 sek Zeit bevor nächste Szene geladen wird
        // With a match, the next scene loads right away and the mouse handler gets the Torschau
        // selection. Without one, only the flags change, and OnGUI then shows the overlay.
        if (!ohneSpiel)
        {
            LadedasLevel();
            LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.Torschau);
        }
    }
    void EndReached(UnityEngine.Video.VideoPlayer vp)
    {
        // The clip's end counts only after the delay set when it started.
        if (timer < Time.timeSinceLevelLoad)
        {
            EndeIntro();
        }
    }
}
