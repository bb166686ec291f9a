/*
 * Plays a video chosen by m_ailtonRat.m_ID inside a popup and overlays timed subtitles. Once
 * playback ends, it shows five result lines and applies the result on confirmation. GetInstance
 * creates the shared instance once, subscribing it to repaint events and loading the subtitle
 * books, and on every call rewinds the subtitle pointer. StartVideo picks and starts the clip.
 * Paint then runs each frame and detects the end of playback from VideoGestartet, StartZeit and
 * the player state. The single forward button first jumps to the result screen; a second click
 * stops the video, closes the popup and applies the result.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class VideoDialog: PopDialog
{
    public AiltonRat m_ailtonRat;

    private Button weiterButton;

    private VIDEO_Token video_Token;

    private UniversalVideoPlayer universalVideoPlayer;

    private bool VideoFertig;

    private bool VideoGestartet;

    private float StartZeit;

    private Label AiltonText;

    private Label AiltonUeber;

    private Label Untertitel;

    private IconButton Wiederh;

    /// <summary>
    /// Index of the next subtitle entry; it moves on by one per call once playback passes that
    /// entry's Endtime, and GetInstance and StartVideo reset it to 0.
    /// </summary>
    private int UntertitelZeiger;

    private Label[] labels = new Label[5];

    public static VideoDialog instance;

    /// <summary>
    /// Subtitle books indexed by m_ailtonRat.m_ID for a non-zero Sprache.Sprach_ID; UBuecherDE
    /// holds them for ID 0. LoadUntertitel fills slots 0 to 29 only in the array matching the
    /// language active at load time. The other array keeps null slots, which SetUntertitelSchirm
    /// treats as no subtitle.
    /// </summary>
    public UntertitelBuch[] UBuecher = new UntertitelBuch[40];


    public UntertitelBuch[] UBuecherDE = new UntertitelBuch[40];


    public VideoDialog(bool startSchirm = false)
    {
        VideoFertig = false;
        VideoGestartet = false;
        StartZeit = 0f;
        universalVideoPlayer = UniversalVideoPlayer.instance;
        video_Token = VIDEO_Token.instance;
        SwichtSchirmart(Schirm.Schirmtyp.PopUP);
        m_Titel = new Label();
        m_Titel.m_Text = Sprache.Text(1845);
        m_Titel.m_Farbe = Enums.Farbe.weiss;
        mit_Portrait = false;
        mit_HUD = false;
        mit_WeiterButton = false;
        mit_Verein = false;
        mit_QuickMenue = false;
        mitIconMenue = false;
        mit_Logo = false;
        SetSchirm();
    }

    public static VideoDialog GetInstance()
    {
        // First call only: construct, subscribe to RePaint, build the widgets and load the
        // subtitles. SetSchirm already ran in the constructor and runs again here, reusing its
        // labels but replacing weiterButton through InitButtons.
        if (instance == null)
        {
            instance = new VideoDialog(startSchirm: false);
            instance.CheckInEvents();
            instance.SetSchirm();
            instance.LoadUntertitel();
        }
        // RePaint calls GetInstance, so every repaint event rewinds UntertitelZeiger and turns the
        // popup flags off again. SetUntertitelSchirm then steps the pointer forward one entry per
        // call until it reaches an entry not yet ended.
        instance.UntertitelZeiger = 0;
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;
        return instance;
    }

    public void FillValues()
    {
        SetSchirm();
    }

    /// <summary>
    /// Can be called repeatedly: labels are created only when missing, while positions, texts and
    /// styles are reapplied from the Buero_Ailton layout each time.
    /// </summary>
    public override void SetSchirm()
    {
        for (int i = 0; i < labels.Length; i++)
        {
            if (labels[i] == null)
            {
                labels[i] = new Label();
            }
        }
        if (AiltonText == null)
        {
            AiltonText = new Label();
        }
        if (AiltonUeber == null)
        {
            AiltonUeber = new Label();
        }
        if (Untertitel == null)
        {
            Untertitel = new Label();
        }
        if (Wiederh == null)
        {
            Wiederh = new IconButton();
        }
        Wiederh.m_Pos = Buero_Ailton.GetInstance().Positions[47];
        Wiederh.m_Typ = 7;
        Wiederh.m_KlickIntervall = 1f;
        InitButtons();
        m_Titel.m_Fontgr = 20;
        m_Titel.m_Pos = Buero_Ailton.GetInstance().Positions[38];
        AiltonUeber.m_Text = Sprache.Text(173);
        AiltonUeber.m_Fontgr = 22;
        AiltonUeber.m_Pos = Buero_Ailton.GetInstance().Positions[46];
        AiltonUeber.m_Alligment = TextAnchor.MiddleCenter;
        AiltonUeber.m_Farbe = Enums.Farbe.schwarz;
    }

    private void InitButtons()
    {
        // Also sets the background and builds a fresh forward button at slot 37, dropping any
        // earlier button object.
        BG = guiToken.Ailton[2];
        weiterButton = new Button();
        weiterButton.m_Typ = 15;
        weiterButton.m_Text = Sprache.Text(174);
        weiterButton.m_Ebene = 1;
        weiterButton.m_Pos = Buero_Ailton.GetInstance().Positions[37];
    }

    public void StartVideo()
    {
        weiterButton.m_Text = Sprache.Text(174);
        // The one-second lead keeps Paint from reading a player that has not started yet as
        // finished; a video started at 10.0 s can be detected as ended only after 11.0 s.
        StartZeit = Time.timeSinceLevelLoad + 1f;
        VideoFertig = false;
        VideoGestartet = true;
        // Both players are stopped and set to play once, so a previous clip in either player can
        // neither keep running nor loop.
        universalVideoPlayer.videoCS1.VP.isLooping = false;
        universalVideoPlayer.videoCS2.VP.isLooping = false;
        universalVideoPlayer.videoCS2.VP.Stop();
        universalVideoPlayer.videoCS1.VP.Stop();
        universalVideoPlayer.videoCS1.SetEffekteSound();
        universalVideoPlayer.videoCS2.SetEffekteSound();
        UntertitelZeiger = 0;
        VideoClip clip = null;
        
        // IDs 1 to 13 map to clip slots in a fixed mixed order, 14 to 29 use the same slot number,
        // and 0 or any other ID falls back to slot 0. For example, m_ID 3 plays clipAilton[2] and
        // m_ID 40 plays clipAilton[0].
        switch (m_ailtonRat.m_ID)
        {
            case 1:
                clip = video_Token.clipAilton[12];
                break;
            case 2:
                clip = video_Token.clipAilton[5];
                break;
            case 3:
                clip = video_Token.clipAilton[2];
                break;
            case 4:
                clip = video_Token.clipAilton[6];
                break;
            case 5:
                clip = video_Token.clipAilton[7];
                break;
            case 6:
                clip = video_Token.clipAilton[11];
                break;
            case 7:
                clip = video_Token.clipAilton[10];
                break;
            case 8:
                clip = video_Token.clipAilton[8];
                break;
            case 9:
                clip = video_Token.clipAilton[4];
                break;
            case 10:
                clip = video_Token.clipAilton[1];
                break;
            case 11:
                clip = video_Token.clipAilton[3];
                break;
            case 12:
                clip = video_Token.clipAilton[13];
                break;
            case 13:
                clip = video_Token.clipAilton[9];
                break;
            case 14:
                clip = video_Token.clipAilton[14];
                break;
            case 15:
                clip = video_Token.clipAilton[15];
                break;
            case 16:
                clip = video_Token.clipAilton[16];
                break;
            case 17:
                clip = video_Token.clipAilton[17];
                break;
            case 18:
                clip = video_Token.clipAilton[18];
                break;
            case 19:
                clip = video_Token.clipAilton[19];
                break;
            case 20:
                clip = video_Token.clipAilton[20];
                break;
            case 21:
                clip = video_Token.clipAilton[21];
                break;
            case 22:
                clip = video_Token.clipAilton[22];
                break;
            case 23:
                clip = video_Token.clipAilton[23];
                break;
            case 24:
                clip = video_Token.clipAilton[24];
                break;
            case 25:
                clip = video_Token.clipAilton[25];
                break;
            case 26:
                clip = video_Token.clipAilton[26];
                break;
            case 27:
                clip = video_Token.clipAilton[27];
                break;
            case 28:
                clip = video_Token.clipAilton[28];
                break;
            case 29:
                clip = video_Token.clipAilton[29];
                break;
            case 0:
            default:
                clip = video_Token.clipAilton[0];
                break;
        }
        universalVideoPlayer.PlayVideoManager(clip);
    }

    public override bool Paint()
    {
        Rect rect = Buero_Ailton.GetInstance().Positions[36];
        SetPos((int)rect.xMin, (int)rect.yMin, (int)rect.width, (int)rect.height);
        bool result = false;
        GUI_Token.PMatrix(recalc: true);
        PaintBG();
        PaintStretchBG();
        universalVideoPlayer.Paint(Buero_Ailton.GetInstance().Positions[39]);
        UnityEngine.GUI.DrawTexture(Buero_Ailton.GetInstance().Positions[44], guiToken.Ailton[3]);
        PaintScreen();
        AiltonUeber.Paint();
        if (Wiederh.Paint())
        {
            StartVideo();
        }

        // Fires once per run: after the one-second lead, for a started video whose player has
        // stopped, it sets VideoFertig and switches the forward button's text.
        if (StartZeit < Time.timeSinceLevelLoad && VideoGestartet && !universalVideoPlayer.Running() && !VideoFertig)
        {
            VideoFertig = true;
            weiterButton.m_Text = Sprache.Text(175);
        }

        // A click while VideoFertig is false only jumps to the result screen, without stopping
        // playback; a click once it is true closes the dialog through KlickEvent(1).
        if (weiterButton.Paint())
        {
            if (!VideoFertig)
            {
                KlickEvent(0);
                weiterButton.m_Text = Sprache.Text(175);
            }
            else
            {
                KlickEvent(1);
            }
        }
        // Paint returns false in every case.
        return result;
    }

    public void PaintResultSchirm()
    {
        UnityEngine.GUI.DrawTexture(Buero_Ailton.GetInstance().Positions[40], guiToken.Ailton[6]);
        // SetResultSchirm reruns each frame and also draws the result icons, so it must run inside
        // the GUI paint pass, before the labels are painted over them.
        SetResultSchirm();
        AiltonText.Paint();
        for (int i = 0; i < 5; i++)
        {
            labels[i].Paint();
        }
    }

    public void SetUntertitelSchirm(int Sprache)
    {
        VideoControlScript videoControlScript = null;
        Untertitel.mitSchatten = true;
        // Subtitle timing is read from the player chosen by videoTarget: 1 means videoCS2, any
        // other value videoCS1.
        if (universalVideoPlayer.videoTarget == 1)
        {
            videoControlScript = universalVideoPlayer.videoCS2;
        }
        else
        {
            videoControlScript = universalVideoPlayer.videoCS1;
        }
        Untertitel.m_Text = "";
        // Sprache here is the int parameter, not the Sprache class: non-zero reads UBuecher, 0
        // reads UBuecherDE.
        if (Sprache != 0)
        {
            // An entry shows only between its Starttime and Endtime; past Endtime the pointer
            // advances and this frame stays blank. With entries 1.0–3.0 s and 3.5–5.0 s: at 2.0 s
            // entry 0 shows, at 3.2 s the pointer moves to 1, at 3.4 s nothing shows, at 4.0 s
            // entry 1 shows. Past the last entry nothing shows.
            if (UBuecher[m_ailtonRat.m_ID] != null && UBuecher[m_ailtonRat.m_ID].UBuch.Count > 0 && UBuecher[m_ailtonRat.m_ID].UBuch.Count > UntertitelZeiger && videoControlScript.VP.time > UBuecher[m_ailtonRat.m_ID].UBuch[UntertitelZeiger].Starttime)
            {
                if (videoControlScript.VP.time < UBuecher[m_ailtonRat.m_ID].UBuch[UntertitelZeiger].Endtime)
                {
                    Untertitel.m_Text = UBuecher[m_ailtonRat.m_ID].UBuch[UntertitelZeiger].Text;
                }
                else
                {
                    UntertitelZeiger++;
                }
            }
        }
        else if (UBuecherDE[m_ailtonRat.m_ID] != null && UBuecherDE[m_ailtonRat.m_ID].UBuch.Count > 0 && UBuecherDE[m_ailtonRat.m_ID].UBuch.Count > UntertitelZeiger && videoControlScript.VP.time > UBuecherDE[m_ailtonRat.m_ID].UBuch[UntertitelZeiger].Starttime)
        {
            if (videoControlScript.VP.time < UBuecherDE[m_ailtonRat.m_ID].UBuch[UntertitelZeiger].Endtime)
            {
                Untertitel.m_Text = UBuecherDE[m_ailtonRat.m_ID].UBuch[UntertitelZeiger].Text;
            }
            else
            {
                UntertitelZeiger++;
            }
        }
        Untertitel.m_Fontgr = 36;
        Untertitel.m_Pos = Buero_Ailton.GetInstance().Positions[50];
        Untertitel.m_Alligment = TextAnchor.MiddleCenter;
        Untertitel.m_Farbe = Enums.Farbe.weiss;
    }

    public void SetResultSchirm()
    {
        for (int i = 0; i < 5; i++)
        {
            labels[i].m_Text = m_ailtonRat.GetResultText(i);
        }

        AiltonText.m_Text = Sprache.Text(1981);
        AiltonText.m_Fontgr = 22;
        AiltonText.m_Pos = Buero_Ailton.GetInstance().Positions[45];
        AiltonText.m_Alligment = TextAnchor.MiddleLeft;
        AiltonText.m_Farbe = Enums.Farbe.schwarz;
        labels[0].m_Fontgr = 18;
        labels[0].m_Pos = Buero_Ailton.GetInstance().Positions[41];
        labels[0].m_Alligment = TextAnchor.MiddleLeft;
        labels[0].m_Farbe = Enums.Farbe.weiss;
        // Each icon is a square left of its label: right edge 10 px before the label, width two
        // thirds of the label height, top 5 px lower, and height equal to that width. A label at x
        // 200, y 100, height 30 gives x 170 to 190 and y 105 to 125.
        Rect pos = Buero_Ailton.GetInstance().Positions[41];
        pos.xMax = pos.xMin - 10f;
        pos.xMin = pos.xMax - pos.height / 3f * 2f;
        pos.yMin += 5f;
        pos.yMax = pos.yMin + pos.width;
        if (labels[0].m_Text != "")
        {
            UnityEngine.GUI.DrawTexture(pos, guiToken.Ailton[5]);
        }
        labels[1].m_Fontgr = 18;
        labels[1].m_Pos = Buero_Ailton.GetInstance().Positions[42];
        labels[1].m_Alligment = TextAnchor.MiddleLeft;
        labels[1].m_Farbe = Enums.Farbe.weiss;
        pos = Buero_Ailton.GetInstance().Positions[42];
        pos.xMax = pos.xMin - 10f;
        pos.xMin = pos.xMax - pos.height / 3f * 2f;
        pos.yMin += 5f;
        pos.yMax = pos.yMin + pos.width;
        if (labels[1].m_Text != "")
        {
            UnityEngine.GUI.DrawTexture(pos, guiToken.Ailton[4]);
        }
        labels[2].m_Fontgr = 18;
        labels[2].m_Pos = Buero_Ailton.GetInstance().Positions[43];
        labels[2].m_Alligment = TextAnchor.MiddleLeft;
        labels[2].m_Farbe = Enums.Farbe.weiss;
        labels[3].m_Fontgr = 18;
        labels[3].m_Pos = Buero_Ailton.GetInstance().Positions[48];
        labels[3].m_Alligment = TextAnchor.MiddleLeft;
        labels[3].m_Farbe = Enums.Farbe.weiss;
        pos = Buero_Ailton.GetInstance().Positions[48];
        pos.xMax = pos.xMin - 10f;
        pos.xMin = pos.xMax - pos.height / 3f * 2f;
        pos.yMin += 5f;
        pos.yMax = pos.yMin + pos.width;
        if (labels[3].m_Text != "")
        {
            UnityEngine.GUI.DrawTexture(pos, guiToken.Ailton[5]);
        }
        labels[4].m_Fontgr = 18;
        labels[4].m_Pos = Buero_Ailton.GetInstance().Positions[49];
        labels[4].m_Alligment = TextAnchor.MiddleLeft;
        labels[4].m_Farbe = Enums.Farbe.weiss;
        pos = Buero_Ailton.GetInstance().Positions[49];
        pos.xMax = pos.xMin - 10f;
        pos.xMin = pos.xMax - pos.height / 3f * 2f;
        pos.yMin += 5f;
        pos.yMax = pos.yMin + pos.width;
        if (labels[4].m_Text != "")
        {
            UnityEngine.GUI.DrawTexture(pos, guiToken.Ailton[5]);
        }
    }

    public override void PaintScreen()
    {
        // After playback the result screen replaces the subtitles. Before that, subtitles appear
        // only when enabled in Einstellungen; Sprach_ID 0 selects the UBuecherDE books and any
        // other ID the UBuecher books.
        bool tUntertitel = Einstellungen.instance.TUntertitel;
        m_Titel.Paint();
        if (VideoFertig)
        {
            PaintResultSchirm();
        }
        else if (Sprache.Sprach_ID == 0 && tUntertitel)
        {
            SetUntertitelSchirm(0);
            Untertitel.Paint();
        }
        else if (Sprache.Sprach_ID != 0 && tUntertitel)
        {
            SetUntertitelSchirm(1);
            Untertitel.Paint();
        }
    }

    public override void KlickEvent(int welches)
    {
        // Code 0 only marks the video as finished. Code 1 calls MusikLautLaut and stops both
        // players. It also clears both flags so a later StartVideo begins fresh, closes the popup
        // and office area, and applies m_ailtonRat's result.
        switch (welches)
        {
            case 0:
                VideoFertig = true;
                break;
            case 1:
                MusicPlayer.instance.MusikLautLaut();
                universalVideoPlayer.StopVideos();
                VideoFertig = false;
                VideoGestartet = false;
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                m_ailtonRat.ResultatAnwenden();
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                break;
        }
    }

    public void CheckInEvents()
    {
        EventManager.RePaint += RePaint;
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }

    public static void RePaint()
    {
        GetInstance();
    }

    public void LoadUntertitel()
    {
        LoadUntertitelText("0.utor", 0);
        LoadUntertitelText("1.utor", 1);
        LoadUntertitelText("2.utor", 2);
        LoadUntertitelText("3.utor", 3);
        LoadUntertitelText("4.utor", 4);
        LoadUntertitelText("5.utor", 5);
        LoadUntertitelText("6.utor", 6);
        LoadUntertitelText("7.utor", 7);
        LoadUntertitelText("8.utor", 8);
        LoadUntertitelText("9.utor", 9);
        LoadUntertitelText("10.utor", 10);
        LoadUntertitelText("11.utor", 11);
        LoadUntertitelText("12.utor", 12);
        LoadUntertitelText("13.utor", 13);
        LoadUntertitelText("14.utor", 14);
        LoadUntertitelText("15.utor", 15);
        LoadUntertitelText("16.utor", 16);
        LoadUntertitelText("17.utor", 17);
        LoadUntertitelText("18.utor", 18);
        LoadUntertitelText("19.utor", 19);
        LoadUntertitelText("20.utor", 20);
        LoadUntertitelText("21.utor", 21);
        LoadUntertitelText("22.utor", 22);
        LoadUntertitelText("23.utor", 23);
        LoadUntertitelText("24.utor", 24);
        LoadUntertitelText("25.utor", 25);
        LoadUntertitelText("26.utor", 26);
        LoadUntertitelText("27.utor", 27);
        LoadUntertitelText("28.utor", 28);
        LoadUntertitelText("29.utor", 29);
    }

    public void LoadUntertitelText(string Path, int nr)
    {
        string text = "";
        // The folder follows Sprache.Sprach_ID at load time, and the same test picks the target
        // array, so a book from the Englisch folder always lands in UBuecher and one from Deutsch
        // in UBuecherDE.
        if (Sprache.Sprach_ID != 0)
        {
            text = UnityEngine.Application.dataPath + "/../welt/Config/Untertitel/Englisch/" + Path;
        }
        else
        {
            text = UnityEngine.Application.dataPath + "/../welt/Config/Untertitel/Deutsch/" + Path;
        }
        UntertitelBuch buch = new UntertitelBuch();
        Deb.Log("Lade " + text);
        buch.FillUBuch(text);
        if (buch != null)
        {
            if (Sprache.Sprach_ID != 0)
            {
                UBuecher[nr] = buch;
            }
            else
            {
                UBuecherDE[nr] = buch;
            }
        }
    }
}
