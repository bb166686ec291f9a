/*
 * Runs the award ceremony and the credits sequence. On enable, it collects the distinct
 * continents, nations and leagues of the human players, chooses a starting award from the static
 * Modus, and shows that award's trophy, video, title and either a top-five ranking or an
 * eleven-player all-star team. Every frame while SMrunning is set, Update advances a state machine
 * (sm for awards, c_sm for credits) using the seconds since the category started, and a mouse
 * click skips it one state ahead. The public methods StarteKategorie, EndePokal, PlatzAktivieren
 * and the animation triggers are the hooks that move the ceremony forward. EndePokal either steps
 * to the next continent, nation or league for the same award or advances currentPokal, and it
 * loads another scene once the mode's sequence is finished.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using System.Linq;
using UnityEngine.Video;
using UnityEngine.SceneManagement;
/// <summary>
/// The integer value of currentPokal indexes Pokale and TitelText, so their inspector order must
/// follow the order of Enums.SpielerPokale.
/// </summary>
public class Preisverleihung : MonoBehaviour {

    #region Aktuelle Modus Einstellung
    /// <summary>
    /// OnEnable maps each mode to its first award: Weltfussballer starts at Torjaeger, WM at
    /// Weltmeister and Credits at the credit pages. Both alles and GoldenerBall fall into the final
    /// branch and start at EuropFussballer.
    /// </summary>
    public enum   PreisverleihungMode
    {
        alles,
        GoldenerBall,
        Weltfussballer,
        Credits,
        WM
    }
    /// <summary>
    /// Writes the static Modus, so the change is shared by every instance. It only takes effect at
    /// the next OnEnable, which is where the first award is chosen.
    /// </summary>
    public void       SetPreisverleihungsMode(PreisverleihungMode welcher) {  Modus = welcher; }
    #endregion

    /// <summary>
    /// Holds one trophy object per award index. Its Count also bounds the award sequence in
    /// StarteKategorie: an index at or past Count stops the sequence.
    /// </summary>
    public List<GameObject> Pokale = new List<GameObject>();
    /// <summary>
    /// ShowPokalVideo reads fixed positions up to 11 (Credits), so this list needs at least twelve
    /// clips.
    /// </summary>
    public List<VideoClip> VideoListe = new List<VideoClip>();
    /// <summary>
    /// ShowTitel activates only the entry at the current award's index and deactivates the rest.
    /// Its loop runs to Pokale.Count, so this list needs at least that many entries.
    /// </summary>
    public List<GameObject> TitelText = new List<GameObject>();
    /// <summary>
    /// ShowTitel writes to fixed slots 0 to 14, one per award. Slot 11 is never written there.
    /// </summary>
    public List<TextMeshPro> TitelTextUI = new List<TextMeshPro>();

    /// <summary>
    /// Holds the award being shown. Its integer value doubles as an index and is stepped by one in
    /// EndePokal and in the skip branches of BerechnePokal.
    /// </summary>
    public Enums.SpielerPokale currentPokal;
    /// <summary>
    /// Holds the distinct continents of the human players, in first-seen order, and is indexed by
    /// currentKonti. BerechnePokal adds the current player's continent if the list is empty, so
    /// index 0 is always present there.
    /// </summary>
    private List<Kontinent> RelevanteKonti = new List<Kontinent>();
    /// <summary>
    /// Holds the distinct nations of the human players, indexed by currentNation. Kanone, FudJahres
    /// and AllstarNat all read from it with the same counter.
    /// </summary>
    private List<Nation> RelevanteNationen = new List<Nation>();
    /// <summary>
    /// Holds the distinct player leagues except those with m_Rang 1, indexed by currentLiga. An
    /// empty list makes BerechnePokal skip the Torjaeger award.
    /// </summary>
    private List<Liga> RelevanteLigen = new List<Liga>();
    /// <summary>
    /// Holds the ranking lines. The podium awards write positions 0 to 4, so at least five are
    /// required.
    /// </summary>
    public List<TextMeshPro> Platz = new List<TextMeshPro>();
    /// <summary>
    /// Holds the all-star slots. BerechnePokal and ShowAllstar touch indices 0 to 10, so eleven
    /// entries are required.
    /// </summary>
    public List<TextMeshPro> Allstar = new List<TextMeshPro>();
    /// <summary>
    /// Index 0 is the text group active only in credits mode; index 1 is active for every award
    /// mode.
    /// </summary>
    public GameObject[] TexteObjekte = new GameObject[2];
    /// <summary>
    /// PlaetzeDetivieren and SetCreditSeite loop over exactly ten entries, so all ten must be
    /// assigned.
    /// </summary>
    public GameObject[] CreditTexte = new GameObject[10];
    /// <summary>
    /// Holds the text components filled page by page in SetCreditSeite, in the same slot order as
    /// CreditTexte.
    /// </summary>
    public List<TextMeshPro> CreditTexteText = new List<TextMeshPro>();
    /// <summary>
    /// ShowPokal turns its running flag on for every award except Kanone.
    /// </summary>
    public Rotating rotatinScript;

    /// <summary>
    /// Plays the award video. SetEffekteSound decides whether its audio goes to the effects
    /// AudioSource or is switched off.
    /// </summary>
    public VideoPlayer videoplayer;
    /// <summary>
    /// Award state machine ticked in Update whenever Modus is not Credits. A click can move it
    /// forward only up to state 9.
    /// </summary>
    public Preisverleihung_SM sm;
    /// <summary>
    /// realtimeSinceStartup at the start of the current category. Because it is real time,
    /// Time.timeScale does not affect the elapsed value given to the state machines.
    /// </summary>
    public float KategorieZeit;
    /// <summary>
    /// BerechnePokal sets this to true when Game.istNutzerSpieler accepts the first-placed entry.
    /// For Weltmeister, it is true when the winning team equals the current player's team. All-star
    /// awards and credits always leave it false.
    /// </summary>
    public bool SpieleristSieger = false;
    /// <summary>
    /// currentKonti, currentNation and currentLiga are positions into the three Relevante lists.
    /// EndePokal advances them for awards given per region and resets all three to 0 when it moves
    /// to a new award.
    /// </summary>
    public int currentKonti = 0;
    public int currentNation = 0;
    public int currentLiga = 0;

    /// <summary>
    /// Holds the two buttons painted only on the demo end screen in OnGUI. SetButtons sets their
    /// layout on every enable.
    /// </summary>
    public Bildbutton[] But = new Bildbutton[2];
    /// <summary>
    /// SetButtons assigns index 0 to m_Bild, and index 1 to both m_Bild_h and m_Bild_s.
    /// </summary>
    public Texture2D[] ButtonT = new Texture2D[2];

    /// <summary>
    /// The podium is shown for ranking awards and hidden for all-star awards and credits.
    /// </summary>
    public GameObject Podest;
    public Animator anim;
    /// <summary>
    /// Static, so the value survives scene loads and is shared by all instances. Set it before this
    /// component is enabled.
    /// </summary>
    public static PreisverleihungMode Modus = PreisverleihungMode.alles;
    /// <summary>
    /// Gates Update: while false, clicks are ignored and neither state machine is ticked. EndePokal
    /// clears it when a sequence ends or the scene is left.
    /// </summary>
    public bool SMrunning;
    /// <summary>
    /// Credits state machine. SetCreditSeite writes its Zeilen count and its per-line times in
    /// CaseTimeZeile.
    /// </summary>
    public Credits_SM c_sm;
    /// <summary>
    /// Holds the next credit page to fill. SetCreditSeite reads it and moves it one on. Values 0 to
    /// 8 produce a page; anything higher leaves every line hidden.
    /// </summary>
    public int CSeite = 0;
    /// <summary>
    /// While true, OnGUI draws the end screen. EndePokal sets it after the last WM award when
    /// Game.istDemo is true.
    /// </summary>
    public bool DemoEnde = false;
    /// <summary>
    /// OnEnable looks this up on the object named "EffekteToken", and it becomes the target of the
    /// video's audio track.
    /// </summary>
    public AudioSource audios;

    /// <summary>
    /// Runs on every enable, so each visit starts the ceremony fresh from the mode's first award.
    /// </summary>
    void OnEnable()
    {

        DemoEnde = false;



        // The lookup happens before SetEffekteSound so that the video audio is routed to this
        // source. If no object of that name exists, audios keeps whatever it held before.
        GameObject Audios = GameObject.Find("EffekteToken");
        if (Audios != null)
            audios = Audios.GetComponent<AudioSource>();
        SetEffekteSound();
        // Clears the lists, counters and page number so entries from an earlier ceremony do not
        // carry over into the lists filled below.
        Nullstellen();
        // Starts the category timer, so the first tick of the state machine sees an elapsed time
        // near zero.
        SetKategorieZeit();
        KategorieZeit = Time.realtimeSinceStartup;
        if (true)
        {
            // Each of the Game.MitspielerAnzahl players contributes a continent, a nation and a
            // league, each added only if not already present. For example, two players in one
            // nation but in two leagues that both have a rank other than 1 give one continent, one
            // nation and two leagues.
            for (int m = 0; m < Game.MitspielerAnzahl; m++)
            {
                {
                    Kontinent SpielKonti;
                    bool Vertreten;
                    SpielKonti = Game.nutzer[m].m_Spielkontinent;
                    Vertreten = false;
                    // Duplicates are found by comparing with == against every entry already
                    // collected. This keeps each continent once, in the order the players were
                    // visited.
                    for (int i = 0; i < RelevanteKonti.Count; i++)
                    { if (RelevanteKonti[i] == SpielKonti) Vertreten = true;  }
                    if (Vertreten == false) RelevanteKonti.Add(SpielKonti);
                }
                {
                    Nation SpielNation;
                    bool Vertreten;
                    SpielNation = Game.nutzer[m].m_Spielnation;
                    Vertreten = false;
                    for (int i = 0; i < RelevanteNationen.Count; i++)
                    { if (RelevanteNationen[i] == SpielNation) Vertreten = true;  }
                    if (Vertreten == false) RelevanteNationen.Add(Game.nutzer[m].m_Spielnation);
                }
                {
                    Liga SpielLiga;
                    bool Vertreten;
                    SpielLiga = Game.nutzer[m].m_Spielliga;
                    Vertreten = false;
                    // A league with m_Rang 1 counts as already present and is never added. If
                    // every player's league has rank 1, RelevanteLigen stays empty and the
                    // Torjaeger award is skipped.
                    if (SpielLiga.m_Rang == 1)
                        Vertreten = true;
                    /// Nur die Ligen anzeigen die auch eine zweite Liga 
                    for (int i = 0; i < RelevanteLigen.Count; i++)
                    { if (RelevanteLigen[i] == SpielLiga) Vertreten = true;  }
                    if (Vertreten == false) RelevanteLigen.Add(Game.nutzer[m].m_Spielliga);
                }
            }
        }

        // In Weltfussballer mode the sequence starts at Torjaeger, so any awards before it in the
        // enum order are not shown.
        if (Modus == PreisverleihungMode.Weltfussballer)
        {
            currentPokal = Enums.SpielerPokale.Torjaeger;
            TexteObjekte[0].SetActive(false);
            TexteObjekte[1].SetActive(true);
            StarteKategorie();
        }
        else if (Modus == PreisverleihungMode.Credits)
        {
            // Credits mode only selects the credit text group here. It does not call
            // StarteKategorie, so no credit page is filled at this point.
            currentPokal = Enums.SpielerPokale.Credits;
            TexteObjekte[0].SetActive(true);
            TexteObjekte[1].SetActive(false);
        }
        else if (Modus == PreisverleihungMode.WM)
        {
            currentPokal = Enums.SpielerPokale.Weltmeister;
            TexteObjekte[0].SetActive(false);
            TexteObjekte[1].SetActive(true);
            StarteKategorie();
            SMrunning = true;
        }
        else
        {
            // Reached by alles and GoldenerBall.
            currentPokal = Enums.SpielerPokale.EuropFussballer;
            TexteObjekte[0].SetActive(false);
            TexteObjekte[1].SetActive(true);
            StarteKategorie();
        }

        // Every mode turns the state machine on here, so Update starts ticking it from the next
        // frame.
        SMrunning = true;

        SetButtons();
    }

    /// <summary>
    /// Lays out two 300 by 60 buttons side by side at y 980: the first spans x 600 to 900 and the
    /// second x 1000 to 1300. OnGUI calls GUI_Token.PMatrix(true) before painting them. A new
    /// Bildbutton is created only when a slot is null, so buttons assigned in the inspector are
    /// reused.
    /// </summary>
    void SetButtons()
    {
        if (But[0] == null) But[0] = new Bildbutton();

        But[0].m_Pos.xMin = 600.0f;
        But[0].m_Pos.xMax = But[0].m_Pos.xMin + 300.0f;
        But[0].m_Pos.yMin = 980.0f;
        But[0].m_Pos.yMax = But[0].m_Pos.yMin + 60.0f;
        But[0].mitText = true;
        But[0].m_TextimButton = true;
        But[0].m_TextUnten = false;
        But[0].m_textFarbe = 1;
        But[0].m_Bild = ButtonT[0];
        But[0].m_Bild_h = ButtonT[1];
        But[0].m_Bild_s = ButtonT[1];
        But[0].m_Sondertyp = true;
        But[0].fontIntro = GUI_Token.instance.fontT;

        if (But[1] == null)
            But[1] = new Bildbutton();

        But[1].m_Pos.xMin = 1000.0f;
        But[1].m_Pos.xMax = But[1].m_Pos.xMin + 300.0f;
        // The second button copies the first button's top edge, so both stay on one row.
        But[1].m_Pos.yMin = But[0].m_Pos.yMin;
        But[1].m_Pos.yMax = But[1].m_Pos.yMin + 60.0f;
        But[1].mitText = true;
        But[1].m_TextimButton = true;
        But[1].m_Sondertyp = true;
        But[1].m_textFarbe = 1;
        But[1].m_TextUnten = false;
        But[1].m_Bild = ButtonT[0];
        But[1].m_Bild_h = ButtonT[1];
        But[1].m_Bild_s = ButtonT[1];
        But[1].fontIntro = GUI_Token.instance.fontT;

    }
    /// <summary>
    /// Resets ceremony progress: the credit page, the winner flag, the three collected lists and
    /// the three counters. It then hides the lines that belong to the current mode.
    /// </summary>
    public void Nullstellen() {
        CSeite = 0;
        SpieleristSieger = false;
        RelevanteLigen.Clear();
        RelevanteKonti.Clear();
        RelevanteNationen.Clear();
        currentKonti = 0; currentLiga = 0; currentNation = 0;
        PlaetzeDetivieren();
    }
    /// <summary>
    /// In credits mode, nr selects one of the ten CreditTexte. Otherwise it selects a Platz line,
    /// so nr must be within that list's range.
    /// </summary>
    public void PlatzAktivieren(int nr)
    {
        if (Modus == PreisverleihungMode.Credits)
        {
            CreditTexte[nr].gameObject.SetActive(true);
            return;

        }

        Platz[nr].gameObject.SetActive(true);
    }
    /// <summary>
    /// Hides only the lines of the active mode. Credits mode leaves the Platz lines untouched, and
    /// the award modes leave CreditTexte untouched.
    /// </summary>
    public void PlaetzeDetivieren()
    {

        if (Modus == PreisverleihungMode.Credits)
        {
            for (int i = 0; i < 10; i++)
                CreditTexte[i].gameObject.SetActive(false);
            return;

        }
        for (int i = 0; i < Platz.Count; ++i)
            Platz[i].gameObject.SetActive(false);
    }

    /// <summary>
    /// Draws only the demo end screen: a full-screen background and two buttons, built each IMGUI
    /// pass while DemoEnde is set. PlayerPrefs.GetInt returns 0 for a missing key. So when key "0"
    /// is absent or holds 0, the German labels and background 0 are used; otherwise the English
    /// labels and background 1 are used.
    /// </summary>
    void OnGUI()
    {
        // Starts from an empty rect at the origin and stretches it to the current screen size in
        // pixels.
        Rect r = new Rect(0, 0, 0, 0);
        r.xMax = Screen.width;
        r.yMax = Screen.height;

        if (DemoEnde)
        {
            if (PlayerPrefs.GetInt("0") == 0)
            {
                GUI.DrawTexture(r, Tutorial_Token.instance.BGTurnierEnde[0]);
                GUI_Token.PMatrix(true);
                But[0].m_Text = "zur Steam Wishlist";
                But[1].m_Text = "Neues Turnier";
                // When Paint reports a click, Application.OpenURL opens the store page in the
                // system browser.
                if (But[0].Paint())
                {
                    Application.OpenURL("https://store.steampowered.com/app/STEAM_APP_ID/Torschtzenknig/");
                }
                // Leaves the ceremony for a new tournament. DemoEnde is cleared first so the
                // screen is not drawn again. The scene objects are then deactivated, event 3 is
                // raised with value 1, the popup, loading and scene bookkeeping is reset, and team
                // selection is set. Finally every scene except Buero is deactivated and build
                // index 3 is made active. This block matches the one in the other language branch
                // and the non-demo path of EndePokal, so keep all three in step.
                if (But[1].Paint())
                {
                    DemoEnde = false;
                    LevelLoaded.DeaktiviereObjekte();
                    EventManager.Value = 1;
                    EventManager.CallEvent(3);
                    Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                    LoadClass.FuellLaden = false;
                    LevelControll.instance.CurrentScene = Enums.LevelScenes.Nichts;
                    Game.Modus = Game.Spielmodie.MannschaftWaehlen;
                    Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                    LevelControll.instance.AlleSzenenDeativierenAusser(Enums.LevelScenes.Buero, false);
                    SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(3));
                    Main_Grafik.instance.currentSpielSchirm = Main_Grafik.SpielSchirme.Grafik_Start;
                }
            }
            else
            {
                GUI.DrawTexture(r, Tutorial_Token.instance.BGTurnierEnde[1]);
                But[0].m_Text = "to Steam Wishlist";
                But[1].m_Text = "new tournament";
                GUI_Token.PMatrix(true);
                if (But[0].Paint())
                {
                    Application.OpenURL("https://store.steampowered.com/app/STEAM_APP_ID/Torschtzenknig/");
                }
                if (But[1].Paint())
                {
                    DemoEnde = false;
                    LevelLoaded.DeaktiviereObjekte();
                    EventManager.Value = 1;
                    EventManager.CallEvent(3);
                    Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                    LoadClass.FuellLaden = false;
                    LevelControll.instance.CurrentScene = Enums.LevelScenes.Nichts;
                    Game.Modus = Game.Spielmodie.MannschaftWaehlen;
                    Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                    LevelControll.instance.AlleSzenenDeativierenAusser(Enums.LevelScenes.Buero, false);
                    SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(3));
                    Main_Grafik.instance.currentSpielSchirm = Main_Grafik.SpielSchirme.Grafik_Start;
                }
            }
        }
    }

    /// <summary>
    /// Each frame while SMrunning: a left mouse button release skips the active state machine one
    /// state ahead by adding one to its state's integer value. The machine is then processed in the
    /// same frame with the seconds elapsed in the category, so a skipped-to state gets its first
    /// tick at once.
    /// </summary>
    void Update()
    {
        if (SMrunning == true)
        {
            if (Input.GetMouseButtonUp(0))
            {
                int i = 0;
                if (Modus == PreisverleihungMode.Credits)
                {
                    i = (int)c_sm.currentState;
                    i++;
                    c_sm.SetState((Credits_SM.CrediState)i);
                }
                else
                {
                    i = (int)sm.currentState;
                    i++;
                    // The award machine only moves up to state 9. For example, state 3 becomes 4
                    // on a click, but at state 9 the value 10 is discarded and clicks have no
                    // effect.
                    if (i <= 9)
                    {
                        sm.SetState((Preisverleihung_SM.AwardState)i);
                    }
                }
            }
            if (Modus == PreisverleihungMode.Credits)
            {
                c_sm.ProcessStateMachine(GetKategorieZeit());
            }
            else
            {
                sm.ProcessStateMachine(GetKategorieZeit());
            }
        }
    }
    /// <summary>
    /// Checks that the current award can be shown in this mode, then shows it through StartPreis.
    /// Credits and WM only make sure the state machine runs.
    /// </summary>
    public void StarteKategorie()
    {
        if (Modus == PreisverleihungMode.Credits)
        {
            SMrunning = true;
            currentPokal = Enums.SpielerPokale.Credits;
        }
        else
        {
            if (Modus == PreisverleihungMode.WM)
            {
                SMrunning = true;
            }
            else
            {
                // An award index at or past Pokale.Count ends the sequence. Non-alles modes return
                // without showing anything. alles stops the state machine, wraps to
                // EuropFussballer and still shows it. For example, with twelve trophies, an index
                // of 12 in alles mode shows EuropFussballer, but Update no longer ticks.
                if ((int)currentPokal >= Pokale.Count)
                {
                    if (Modus != PreisverleihungMode.alles)
                    {
                        return;
                    }
                    SMrunning = false;
                    currentPokal = Enums.SpielerPokale.EuropFussballer;
                }
            }
        }
        // While both LevelControll flags are set, nothing is shown. currentPokal and SMrunning
        // keep the values set above.
        if (LevelControll.Vorladen && LevelControll.Erststart)
        {
            return;
        }
        StartPreis();
    }
    /// <summary>
    /// BerechnePokal must run first because it can change currentPokal, skipping an empty category
    /// through a nested StarteKategorie. The three display calls then use the final award. After
    /// such a skip, they run a second time for the same award, which restarts its video.
    /// </summary>
    public void StartPreis()
    {
        BerechnePokal();
        ShowPokal();
        ShowPokalVideo();
        ShowTitel();
    }

    /// <summary>
    /// Fills one credit page per call and moves CSeite on. All ten line objects are hidden first,
    /// so a line becomes visible only through PlatzAktivieren. Each page sets c_sm.Zeilen to its
    /// line count and gives every line a time in c_sm.CaseTimeZeile. Only the text components are
    /// enabled here, while the objects stay hidden.
    /// </summary>
    public void SetCreditSeite()
    {
        for (int i = 0; i < 10; i++)
        { CreditTexte[i].gameObject.SetActive(false); }

        switch (CSeite)
        {
            case 0:
                CSeite = 1;
                c_sm.Zeilen = 6;
                CreditTexteText[0].text = (Sprache.Text(1012));
                CreditTexteText[0].enabled = true;
                c_sm.CaseTimeZeile[0] = 1.0f;
                CreditTexteText[1].text = ("Lukas Brenner");
                CreditTexteText[1].enabled = true;
                c_sm.CaseTimeZeile[1] = 2.0f;
                CreditTexteText[2].text = ("");
                CreditTexteText[2].enabled = true;
                c_sm.CaseTimeZeile[2] = 0f;
                CreditTexteText[3].text = (Sprache.Text(1013));
                CreditTexteText[3].enabled = true;
                c_sm.CaseTimeZeile[3] = 1.0f;
                CreditTexteText[4].text = ("Lukas Brenner");
                CreditTexteText[4].enabled = true;
                c_sm.CaseTimeZeile[4] = 2f;
                CreditTexteText[5].text = ("Jan Oberfeld");
                CreditTexteText[5].enabled = true;
                c_sm.CaseTimeZeile[5] = 2f;
                break;

            // Nine lines: a heading that takes 1, names that take 1 each, and the last name that
            // takes 2.
            case 1:
                CSeite = 2;
                c_sm.Zeilen = 9;
                CreditTexteText[0].text = ((Sprache.Text(1014)));
                CreditTexteText[0].enabled = true;
                c_sm.CaseTimeZeile[0] = 1.0f;
                CreditTexteText[1].text = ("Lukas Brenner");
                CreditTexteText[1].enabled = true;
                c_sm.CaseTimeZeile[1] = 1f;
                CreditTexteText[2].text = ("Jan Oberfeld");
                CreditTexteText[2].enabled = true;
                c_sm.CaseTimeZeile[2] = 1f;
                CreditTexteText[3].text = ("Erik Wendland");
                CreditTexteText[3].enabled = true;
                c_sm.CaseTimeZeile[3] = 1f;
                CreditTexteText[4].text = ("Paul Lindner");
                CreditTexteText[4].enabled = true;
                c_sm.CaseTimeZeile[4] = 1f;
                CreditTexteText[5].text = ("Niklas Vogt");
                CreditTexteText[5].enabled = true;
                c_sm.CaseTimeZeile[5] = 1f;
                CreditTexteText[6].text = ("Tim Harder");
                CreditTexteText[6].enabled = true;
                c_sm.CaseTimeZeile[6] = 1.0f;
                CreditTexteText[7].text = ("Ivan Korac");
                CreditTexteText[7].enabled = true;
                c_sm.CaseTimeZeile[7] = 1f;
                CreditTexteText[8].text = ("Dario Maric");
                CreditTexteText[8].enabled = true;
                c_sm.CaseTimeZeile[8] = 2f;
                break;

            // Ten lines, the most a page can hold. It uses every CreditTexte slot, with 2 on the
            // last one.
            case 2:
                CSeite = 3;
                c_sm.Zeilen = 10;
                CreditTexteText[0].text = (Sprache.Text(1015));
                CreditTexteText[0].enabled = true;
                c_sm.CaseTimeZeile[0] = 1.0f;
                CreditTexteText[1].text = ("Stefan Roth");
                CreditTexteText[1].enabled = true;
                c_sm.CaseTimeZeile[1] = 1f;
                CreditTexteText[2].text = ("Lukas Brenner");
                CreditTexteText[2].enabled = true;
                c_sm.CaseTimeZeile[2] = 1f;
                CreditTexteText[3].text = ("Paul Lindner");
                CreditTexteText[3].enabled = true;
                c_sm.CaseTimeZeile[3] = 1f;
                CreditTexteText[4].text = ("Jan Oberfeld");
                CreditTexteText[4].enabled = true;
                c_sm.CaseTimeZeile[4] = 1f;
                CreditTexteText[5].text = ("Erik Wendland");
                CreditTexteText[5].enabled = true;
                c_sm.CaseTimeZeile[5] = 1f;
                CreditTexteText[6].text = ("Kai Becker");
                CreditTexteText[6].enabled = true;
                c_sm.CaseTimeZeile[6] = 1f;
                CreditTexteText[7].text = ("Ivan Korac");
                CreditTexteText[7].enabled = true;
                c_sm.CaseTimeZeile[7] = 1f;
                CreditTexteText[8].text = ("Dario Maric");
                CreditTexteText[8].enabled = true;
                c_sm.CaseTimeZeile[8] = 1f;
                CreditTexteText[9].text = ("Nina Sommer");
                CreditTexteText[9].enabled = true;
                c_sm.CaseTimeZeile[9] = 2f;
                break;


            // Six lines: a heading that takes 1, then five names that take 2 each.
            case 3:
                CSeite = 4;
                c_sm.Zeilen = 6;
                CreditTexteText[0].text = ((Sprache.Text(1016)));
                CreditTexteText[0].enabled = true;
                c_sm.CaseTimeZeile[0] = 1.0f;
                CreditTexteText[1].text = ("Lukas Brenner");
                CreditTexteText[1].enabled = true;
                c_sm.CaseTimeZeile[1] = 2f;
                CreditTexteText[2].text = ("Jan Oberfeld");
                CreditTexteText[2].enabled = true;
                c_sm.CaseTimeZeile[2] = 2f;
                CreditTexteText[3].text = ("Erik Wendland");
                CreditTexteText[3].enabled = true;
                c_sm.CaseTimeZeile[3] = 2f;
                CreditTexteText[4].text = ("Jan Oberfeld");
                CreditTexteText[4].enabled = true;
                c_sm.CaseTimeZeile[4] = 2f;
                CreditTexteText[5].text = ("Paul Lindner");
                CreditTexteText[5].enabled = true;
                c_sm.CaseTimeZeile[5] = 2f;
                break;

            // Seven lines, each taking 1 except the last, which takes 2.
            case 4:
                CSeite = 5;
                c_sm.Zeilen = 7;
                CreditTexteText[0].text = ((Sprache.Text(1017)));
                CreditTexteText[0].enabled = true;
                c_sm.CaseTimeZeile[0] = 1.0f;
                CreditTexteText[1].text = ("Ben Krause");
                CreditTexteText[1].enabled = true;
                c_sm.CaseTimeZeile[1] = 1f;
                CreditTexteText[2].text = ("Paul Lindner");
                CreditTexteText[2].enabled = true;
                c_sm.CaseTimeZeile[2] = 1f;
                CreditTexteText[3].text = ("Kai Becker");
                CreditTexteText[3].enabled = true;
                c_sm.CaseTimeZeile[3] = 1f;
                CreditTexteText[4].text = ("Sven Albers");
                CreditTexteText[4].enabled = true;
                c_sm.CaseTimeZeile[4] = 1f;
                CreditTexteText[5].text = ("Clara Weiss");
                CreditTexteText[5].enabled = true;
                c_sm.CaseTimeZeile[5] = 1f;
                CreditTexteText[6].text = ("Moritz Lang");
                CreditTexteText[6].enabled = true;
                c_sm.CaseTimeZeile[6] = 2f;
                break;

            // Six lines, each taking 1 except the last, which takes 2.
            case 5:
                CSeite = 6;
                c_sm.Zeilen = 6;
                CreditTexteText[0].text = ((Sprache.Text(1018)));
                CreditTexteText[0].enabled = true;
                c_sm.CaseTimeZeile[0] = 1.0f;
                CreditTexteText[1].text = ("Leon Hartmann");
                CreditTexteText[1].enabled = true;
                c_sm.CaseTimeZeile[1] = 1f;
                CreditTexteText[2].text = ("Paul Lindner");
                CreditTexteText[2].enabled = true;
                c_sm.CaseTimeZeile[2] = 1f;
                CreditTexteText[3].text = ("Ben Krause");
                CreditTexteText[3].enabled = true;
                c_sm.CaseTimeZeile[3] = 1f;
                CreditTexteText[4].text = ("Helga Brandt");
                CreditTexteText[4].enabled = true;
                c_sm.CaseTimeZeile[4] = 1f;
                CreditTexteText[5].text = ("Max Brandt");
                CreditTexteText[5].enabled = true;
                c_sm.CaseTimeZeile[5] = 2f;
                break;

            // Nine lines in three groups, with slots 2 and 6 as empty spacers with time 0. Each
            // group starts with a heading looked up through Sprache.Text.
            case 6:
                CSeite = 7;
                c_sm.Zeilen = 9;
                CreditTexteText[0].text = ((Sprache.Text(1019)));
                CreditTexteText[0].enabled = true;
                c_sm.CaseTimeZeile[0] = 1.0f;
                CreditTexteText[1].text = ("envatoelements");
                CreditTexteText[1].enabled = true;
                c_sm.CaseTimeZeile[1] = 1f;
                CreditTexteText[2].text = ("");
                CreditTexteText[2].enabled = true;
                c_sm.CaseTimeZeile[2] = 0f;
                CreditTexteText[3].text = ((Sprache.Text(1020)));
                CreditTexteText[3].enabled = true;
                c_sm.CaseTimeZeile[3] = 1f;
                CreditTexteText[4].text = ("Rolf Baumann - Example Media");
                CreditTexteText[4].enabled = true;
                c_sm.CaseTimeZeile[4] = 1f;
                CreditTexteText[5].text = ("Tobias Frey");
                CreditTexteText[5].enabled = true;
                c_sm.CaseTimeZeile[5] = 1f;
                CreditTexteText[6].text = ("");
                CreditTexteText[6].enabled = true;
                c_sm.CaseTimeZeile[6] = 0f;
                CreditTexteText[7].text = ((Sprache.Text(1021)));
                CreditTexteText[7].enabled = true;
                c_sm.CaseTimeZeile[7] = 1f;
                CreditTexteText[8].text = ("Carlos Mendes");
                CreditTexteText[8].enabled = true;
                c_sm.CaseTimeZeile[8] = 2f;
                break;

            // Zeilen is 4 here, so only the heading and three names count. Slots 4 to 7 are
            // written with empty text.
            case 7:
                CSeite = 8;
                c_sm.Zeilen = 4;
                CreditTexteText[0].text = ((Sprache.Text(1022)));
                CreditTexteText[0].enabled = true;
                c_sm.CaseTimeZeile[0] = 1.0f;
                CreditTexteText[1].text = ("Leon Hartmann");
                CreditTexteText[1].enabled = true;
                c_sm.CaseTimeZeile[1] = 1f;
                CreditTexteText[2].text = ("Carlos Mendes");
                CreditTexteText[2].enabled = true;
                c_sm.CaseTimeZeile[2] = 1f;
                CreditTexteText[3].text = ("Ben Krause");
                CreditTexteText[3].enabled = true;
                c_sm.CaseTimeZeile[3] = 1f;
                CreditTexteText[4].text = ("");
                CreditTexteText[4].enabled = true;
                c_sm.CaseTimeZeile[4] = 2f;
                CreditTexteText[5].text = ("");
                CreditTexteText[5].enabled = true;
                c_sm.CaseTimeZeile[5] = 1f;
                CreditTexteText[6].text = ("");
                CreditTexteText[6].enabled = true;
                c_sm.CaseTimeZeile[6] = 1f;
                CreditTexteText[7].text = ("");
                CreditTexteText[7].enabled = true;
                c_sm.CaseTimeZeile[7] = 2f;
                break;

            // The last page, with seven lines. Its final line takes 5 rather than the usual 2.
            // After this page CSeite is 9, which no case handles.
            case 8:
                CSeite = 9;
                c_sm.Zeilen = 7;
                CreditTexteText[0].text = ((Sprache.Text(1023)));
                CreditTexteText[0].enabled = true;
                c_sm.CaseTimeZeile[0] = 1.0f;
                CreditTexteText[1].text = ("Georg Seidel - Example Club");
                CreditTexteText[1].enabled = true;
                c_sm.CaseTimeZeile[1] = 1f;
                CreditTexteText[2].text = ("Omar Haddad");
                CreditTexteText[2].enabled = true;
                c_sm.CaseTimeZeile[2] = 0;
                CreditTexteText[3].text = ("");
                CreditTexteText[3].enabled = true;
                c_sm.CaseTimeZeile[3] = 1f;
                CreditTexteText[4].text = ((Sprache.Text(1024)));
                CreditTexteText[4].enabled = true;
                c_sm.CaseTimeZeile[4] = 1f;
                CreditTexteText[5].text = ((Sprache.Text(1025)));
                CreditTexteText[5].enabled = true;
                c_sm.CaseTimeZeile[5] = 1f;
                CreditTexteText[6].text = ("www.studio.example");
                CreditTexteText[6].enabled = true;
                c_sm.CaseTimeZeile[6] = 5f;
                break;
        }
    }

    /// <summary>
    /// Fills the podium ranking or the all-star team for currentPokal and sets SpieleristSieger.
    /// </summary>
    public void BerechnePokal()
    {
        // If no continent was collected, for example when MitspielerAnzahl is 0, the current
        // player's continent is added. This lets the continent awards read index 0.
        if (RelevanteKonti.Count <= 0)
            RelevanteKonti.Add(Game.getcurrentPlayer().m_NationKontinent);
        // Each ranking case reads positions 0 to 4 of its source list, so every list must hold at
        // least five players. A line has the form "1. <name> - <club>", with the name and club
        // shortened to fixed lengths.
        switch (currentPokal)
        {
            case Enums.SpielerPokale.Credits:
                {
                    Podest.SetActive(false);
                    SpieleristSieger = false;
                    CSeite = 0;
                    SetCreditSeite();
                    return;
                }
            case Enums.SpielerPokale.EuropFussballer:
            // Any award value without its own case is handled like EuropFussballer, using the top
            // players of the current continent.
            default:
                {
                    if (Game.istNutzerSpieler(RelevanteKonti[currentKonti].m_TopSpieler[0]))
                        SpieleristSieger = true;
                    else SpieleristSieger = false;
                    // Hides all eleven all-star slots so that a team shown by an earlier award
                    // does not stay on screen.
                    for (int i = 0; i < 11; i++)
                        Allstar[i].enabled = false;

                    Podest.SetActive(true);
                    for (int i = 0; i < 5; i++)
                    {
                        Platz[i].enabled = true;
                        Verein myV = RelevanteKonti[currentKonti].m_TopSpieler[i].GetVerein();
                        Platz[i].text = (i + 1).ToString() + ". " + RelevanteKonti[currentKonti].m_TopSpieler[i].GetNameGekuerzt(25, false) + " - " + myV.GetNamenKurz(12);
                    }
                }
                break;
            // Ranks players by the world-wide m_BallondOr list. Club names are allowed 20
            // characters here instead of 12.
            case Enums.SpielerPokale.BallondOr:
                {
                    if (Game.istNutzerSpieler(Main.instance.GetSpielewelt().m_BallondOr[0]))
                        SpieleristSieger = true;
                    else SpieleristSieger = false;
                    for (int i = 0; i < 11; i++)
                        Allstar[i].enabled = false;

                    Podest.SetActive(true);
                    for (int i = 0; i < 5; i++)
                    {
                        Platz[i].enabled = true;
                        Verein myV = Main.instance.GetSpielewelt().m_BallondOr[i].GetVerein();
                        Platz[i].text = (i + 1).ToString() + ". " + Main.instance.GetSpielewelt().m_BallondOr[i].GetNameGekuerzt(25, false) + " - " + myV.GetNamenKurz(20);
                    }
                }
                break;
            // Ranks by m_TopFollwerlist. Like Wohltaetigkeit2, FudJahres, GoldenerSchuh and
            // Weltfussballer, this case does not touch Allstar, Podest or Platz.enabled, so their
            // visibility stays as the previous award left it.
            case Enums.SpielerPokale.Wohltaetigkeit1:
                {
                    if (Game.istNutzerSpieler(Main.instance.GetSpielewelt().m_TopFollwerlist[0]))
                        SpieleristSieger = true;
                    else SpieleristSieger = false;


                    for (int i = 0; i < 5; i++)
                    {
                        Verein myV = Main.instance.GetSpielewelt().m_TopFollwerlist[i].GetVerein();
                        Platz[i].text = (i + 1).ToString() + ". " + Main.instance.GetSpielewelt().m_TopFollwerlist[i].GetNameGekuerzt(25, false) + " - " + myV.GetNamenKurz(20);
                    }
                }
                break;
            case Enums.SpielerPokale.Wohltaetigkeit2:
                {
                    if (Game.istNutzerSpieler(Main.instance.GetSpielewelt().m_TopPrestige[0]))
                        SpieleristSieger = true;
                    else SpieleristSieger = false;

                    for (int i = 0; i < 5; i++)
                    {
                        Verein myV = Main.instance.GetSpielewelt().m_TopPrestige[i].GetVerein();
                        Platz[i].text = (i + 1).ToString() + ". " + Main.instance.GetSpielewelt().m_TopPrestige[i].GetNameGekuerzt(25, false) + " - " + myV.GetNamenKurz(20);
                    }
                }
                break;
            // With no nations, the award index is stepped by one and StarteKategorie shows the
            // next award instead. The return keeps the rest of this case from running.
            case Enums.SpielerPokale.AllstarNat:
                {
                    if (RelevanteNationen.Count == 0)
                    {
                        currentPokal = (Enums.SpielerPokale)(((int)currentPokal) + 1);
                        StarteKategorie();
                        return;
                    }
                    // The nation's first league (m_Ligen[0]) computes its all-star team before
                    // ShowAllstar(1) reads its m_Allstar list.
                    RelevanteNationen[currentNation].m_Ligen[0].CalcAllstar(true);
                    SpieleristSieger = false;
                    for (int i = 0; i < 5; i++)
                        Platz[i].enabled = false;

                    Podest.SetActive(false);
                    ShowAllstar(1);
                }
                break;
            case Enums.SpielerPokale.Torjaeger:
                {
                    // An empty league list happens when every player's league has m_Rang 1. The
                    // award is then skipped in the same way as an empty nation list.
                    if (RelevanteLigen.Count == 0)
                    {
                        currentPokal = (Enums.SpielerPokale)(((int)currentPokal) + 1);
                        StarteKategorie();
                        Debug.Log("HIER RAUS0");
                        return;
                    }
                    if (Game.istNutzerSpieler(RelevanteLigen[currentLiga].m_TorjaegerListe[0]))
                        SpieleristSieger = true;
                    else SpieleristSieger = false;

                    for (int i = 0; i < 11; i++)
                        Allstar[i].enabled = false;

                    Podest.SetActive(true);
                    for (int i = 0; i < 5; i++)
                    {
                        Platz[i].enabled = true;
                        Verein myV = RelevanteLigen[currentLiga].m_TorjaegerListe[i].GetVerein();
                        // Names are cut to 15 characters and clubs to 12, followed by the season
                        // goals (m_Saisontore) and the text with key 741. An example is "2. <name>
                        // - <club> 14 <text>".
                        Platz[i].text = (i + 1).ToString() + ". " + RelevanteLigen[currentLiga].m_TorjaegerListe[i].GetNameGekuerzt(15, false) +
                                              " - " + myV.GetNamenKurz(12) + " " + RelevanteLigen[currentLiga].m_TorjaegerListe[i].stats.m_Saisontore.ToString() + " " + Sprache.Text(741);
                    }
                }
                break;
            case Enums.SpielerPokale.Kanone:
                {
                    if (RelevanteNationen.Count == 0)
                    {
                        currentPokal = (Enums.SpielerPokale)(((int)currentPokal) + 1);
                        StarteKategorie();
                        return;
                    }
                    // Uses the top scorers of the current nation's first league. Unlike Torjaeger,
                    // it puts " - " before the goal count.
                    if (Game.istNutzerSpieler(RelevanteNationen[currentNation].m_Ligen[0].m_TorjaegerListe[0]))
                        SpieleristSieger = true;
                    else SpieleristSieger = false;

                    for (int i = 0; i < 11; i++)
                        Allstar[i].enabled = false;

                    Podest.SetActive(true);
                    for (int i = 0; i < 5; i++)
                    {
                        Platz[i].enabled = true;
                        Verein myV = RelevanteNationen[currentNation].m_Ligen[0].m_TorjaegerListe[i].GetVerein();
                        Platz[i].text = (i + 1).ToString() + ". " + RelevanteNationen[currentNation].m_Ligen[0].m_TorjaegerListe[i].GetNameGekuerzt(15, false) +
                              " - " + myV.GetNamenKurz(12) + " - " + RelevanteNationen[currentNation].m_Ligen[0].m_TorjaegerListe[i].stats.m_Saisontore.ToString() + " " + Sprache.Text(741);
                    }
                }
                break;
            case Enums.SpielerPokale.FudJahres:
                {
                    if (RelevanteNationen.Count == 0)
                    {
                        currentPokal = (Enums.SpielerPokale)(((int)currentPokal) + 1);
                        StarteKategorie();
                        return;
                    }
                    // Every read in this case goes through the nation's first league.
                    Liga Erste = RelevanteNationen[currentNation].m_Ligen[0];
                    // SpieleristSieger is set from the first entry of the league's top players.
                    if (Game.istNutzerSpieler(Erste.m_TopSpieler[0])) SpieleristSieger = true;
                    else SpieleristSieger = false;
                    for (int i = 0; i < 5; i++)
                    {
                        Verein myV = Erste.m_TopSpieler[i].GetVerein();
                        Platz[i].text = (i + 1).ToString() + ". " + Erste.m_TopSpieler[i].GetNameGekuerzt(25, false) + " - " + myV.GetNamenKurz(20);
                    }
                }
                break;
            case Enums.SpielerPokale.GoldenerSchuh:
                {
                    if (Game.istNutzerSpieler(RelevanteKonti[currentKonti].m_GoldenerSchuh[0]))
                        SpieleristSieger = true;
                    else SpieleristSieger = false;
                    for (int i = 0; i < 5; i++)
                    {
                        Verein myV = RelevanteKonti[currentKonti].m_GoldenerSchuh[i].GetVerein();
                        // Each line shows the season goals in brackets, then the value of
                        // GetGoldeneSchuhPunkte and the text with key 1214. Names and clubs are
                        // cut to 12 characters each.
                        Platz[i].text = (i + 1).ToString() + ". " + RelevanteKonti[currentKonti].m_GoldenerSchuh[i].GetNameGekuerzt(12, false) + " - " + myV.GetNamenKurz(12) + " - (" + RelevanteKonti[currentKonti].m_GoldenerSchuh[i].stats.m_Saisontore.ToString() + ") " + RelevanteKonti[currentKonti].m_GoldenerSchuh[i].GetGoldeneSchuhPunkte().ToString() + " " + Sprache.Text(1214);
                    }
                }
                break;
            case Enums.SpielerPokale.Weltfussballer:
                {
                    // Ranks by the world-wide m_TopSpieler list.
                    if (Game.istNutzerSpieler(Main.instance.GetSpielewelt().m_TopSpieler[0]))
                        SpieleristSieger = true;
                    else SpieleristSieger = false;

                    for (int i = 0; i < 5; i++)
                    {
                        Verein myV = Main.instance.GetSpielewelt().m_TopSpieler[i].GetVerein();
                        Platz[i].text = (i + 1).ToString() + ". " + Main.instance.GetSpielewelt().m_TopSpieler[i].GetNameGekuerzt(25, false) + " - " + myV.GetNamenKurz(20);
                    }
                }
                break;
            case Enums.SpielerPokale.AllstarWelt:
                {

                    // The world all-star list is read as it stands, with no Calc call in this
                    // case. The ranking lines and the podium are hidden.
                    SpieleristSieger = false;
                    for (int i = 0; i < 5; i++)
                    {
                        Platz[i].enabled = false;
                        Allstar[i].enabled = true;
                    }
                    Podest.SetActive(false);
                    ShowAllstar(0);
                }
                break;
            case Enums.SpielerPokale.Weltmeister:
                {
                    // Compares the tournament's first entry in m_TeilnehmerAlt with the current
                    // player's team only.
                    if (Turnier.m_Pokal.m_TeilnehmerAlt[0] == Game.getcurrentPlayer().m_SpielVerein)
                        SpieleristSieger = true;
                    else SpieleristSieger = false;
                    for (int i = 0; i < 11; i++)
                        Allstar[i].enabled = false;

                    Podest.SetActive(true);
                    string Hin = "";
                    for (int i = 0; i < 5; i++)
                    {

                        if (i != 0) Platz[i].text = Hin;
                        else Platz[i].text = " ";
                    }


                    Hin = Sprache.Text(1077) + " " + Turnier.m_Pokal.m_TeilnehmerAlt[0].m_Name;
                    Hin = Hin.Replace("\r", "");
                    Hin = Hin.Replace("\n", "");
                    Platz[0].text = Hin;
                    for (int i = 0; i < 5; i++)
                    {

                        Platz[i].enabled = true;
                    }

                }
                break;
            case Enums.SpielerPokale.WeltmeisterTK:
                {
                    // Recalculates the tournament top-scorer list before reading it, so the
                    // ranking reflects the current results.
                    Turnier.m_Pokal.CalcTorjaeger();
                    if (Game.istNutzerSpieler(Turnier.m_Pokal.m_TorjaegerListe[0]))
                        SpieleristSieger = true;
                    else SpieleristSieger = false;

                    for (int i = 0; i < 11; i++)
                        Allstar[i].enabled = false;

                    Podest.SetActive(true);
                    for (int i = 0; i < 5; i++)
                    {
                        Platz[i].enabled = true;
                        Verein myV = Turnier.m_Pokal.m_TorjaegerListe[i].GetVerein();
                        // Uses international goals (m_Laenderspieltore) rather than season goals,
                        // because the ranking covers the tournament.
                        Platz[i].text = (i + 1).ToString() + ". " + Turnier.m_Pokal.m_TorjaegerListe[i].GetNameGekuerzt(15, false) +
                              " - " + myV.GetNamenKurz(12) + " - " + Turnier.m_Pokal.m_TorjaegerListe[i].stats.m_Laenderspieltore.ToString() + " " + Sprache.Text(741);
                    }
                }
                break;
            case Enums.SpielerPokale.WeltmeisterAllstar:
                {
                    // Computes the tournament all-star team, which ShowAllstar(2) then writes into
                    // the eleven slots.
                    Turnier.m_Pokal.CalcAllstar();
                    SpieleristSieger = false;
                    for (int i = 0; i < 5; ++i)
                    {
                        Platz[i].enabled = false;
                        Allstar[i].enabled = true;
                    }
                    Podest.SetActive(false);
                    ShowAllstar(2);
                }
                break;
        }
    }
    /// <summary>
    /// dWelt selects the source: 0 is the world list, 1 is the current nation's first league, and 2
    /// is the tournament. Each of the eleven slots gets a name cut to 12 characters above a club
    /// name cut to 12. Any other value changes nothing.
    /// </summary>
    void ShowAllstar(int dWelt)
    {
        if (dWelt == 0)
        {
            for (int i = 0; i < 11; i++)
            {
                Allstar[i].enabled = true;
                Verein myV = Main.instance.GetSpielewelt().m_Allstar[i].GetVerein(); ;
                Allstar[i].text = Main.instance.GetSpielewelt().m_Allstar[i].GetNameGekuerzt(12, false) + "\n" + myV.GetNamenKurz(12);
            }
        }
        else if (dWelt == 1)
        {
            Nation myN = RelevanteNationen[currentNation];
            for (int i = 0; i < 11; i++)
            {
                Allstar[i].enabled = true;
                Verein myV = myN.m_Ligen[0].m_Allstar[i].GetVerein();
                Allstar[i].text = myN.m_Ligen[0].m_Allstar[i].GetNameGekuerzt(12, false) + "\n " + myV.GetNamenKurz(12);
            }
        }
        else if (dWelt == 2)
        {
            for (int i = 0; i < 11; i++)
            {
                Allstar[i].enabled = true;
                Verein myV = Turnier.m_Pokal.m_Allstar[i].GetVerein(); ;
                Allstar[i].text = Turnier.m_Pokal.m_Allstar[i].GetNameGekuerzt(12, false) + "\n" + myV.GetNamenKurz(12);
            }
        }
    }
    /// <summary>
    /// Writes the award title into that award's TitelTextUI slot. Most titles remove CR and LF from
    /// the looked-up text so the title stays on one line, then add the continent, nation or league
    /// name where the award is regional. The tournament titles use Turnier.m_Pokal.m_Name.
    /// </summary>
    void ShowTitel()
    {
        string myText = "";
        if (currentPokal == Enums.SpielerPokale.EuropFussballer) //Eurofussballer
        {
            myText = Sprache.Text(814);
            myText = myText.Replace("\r", "");
            myText = myText.Replace("\n", "");
            TitelTextUI[0].text = myText + " " + RelevanteKonti[currentKonti].m_Name;
        }
        else if (currentPokal == Enums.SpielerPokale.BallondOr) //Ball dOr
        {
            myText = Sprache.Text(816);
            myText = myText.Replace("\r", "");
            myText = myText.Replace("\n", "");
            TitelTextUI[1].text = myText;
        }
        else if (currentPokal == Enums.SpielerPokale.Wohltaetigkeit1) //Social Media Star
        {
            myText = Sprache.Text(820);
            myText = myText.Replace("\r", "");
            myText = myText.Replace("\n", "");
            TitelTextUI[2].text = myText;
        }
        else if (currentPokal == Enums.SpielerPokale.Wohltaetigkeit2) // Reichster
        {
            myText = Sprache.Text(820);
            myText = myText.Replace("\r", "");
            myText = myText.Replace("\n", "");
            TitelTextUI[3].text = myText;
        }
        else if (currentPokal == Enums.SpielerPokale.AllstarNat) // Allstarteam
        {
            myText = Sprache.Text(1078);
            myText = myText.Replace("\r", "");
            myText = myText.Replace("\n", "");
            TitelTextUI[4].text = myText + " " + RelevanteNationen[currentNation].GetName();
        }
        else if (currentPokal == Enums.SpielerPokale.Torjaeger) //Torjägerkanone
        {
            myText = Sprache.Text(811);
            myText = myText.Replace("\r", "");
            myText = myText.Replace("\n", "");
            TitelTextUI[5].text = myText + " " + RelevanteLigen[currentLiga].m_Name;
        }
        else if (currentPokal == Enums.SpielerPokale.Kanone) //goldene Kanone
        {
            myText = Sprache.Text(811);
            myText = myText.Replace("\r", "");
            myText = myText.Replace("\n", "");
            TitelTextUI[6].text = myText + " " + RelevanteNationen[currentNation].GetName();
        }
        else if (currentPokal == Enums.SpielerPokale.FudJahres) //Spieler des Jahres
        {
            myText = Sprache.Text(814);
            myText = myText.Replace("\r", "");
            myText = myText.Replace("\n", "");
            TitelTextUI[7].text = myText + " " + RelevanteNationen[currentNation].GetName();
        }
        else if (currentPokal == Enums.SpielerPokale.GoldenerSchuh) // Golderner Schuh
        {
            myText = Sprache.Text(818);
            myText = myText.Replace("\r", "");
            myText = myText.Replace("\n", "");
            TitelTextUI[8].text = myText + " " + RelevanteKonti[currentKonti].m_Name;
        }
        else if (currentPokal == Enums.SpielerPokale.Weltfussballer) //Weltfussballer
        {
            myText = Sprache.Text(815);
            myText = myText.Replace("\r", "");
            myText = myText.Replace("\n", "");
            TitelTextUI[9].text = myText;
        }
        else if (currentPokal == Enums.SpielerPokale.AllstarWelt) // Allstar Weltmannschaft
        {
            myText = Sprache.Text(817);
            myText = myText.Replace("\r", "");
            myText = myText.Replace("\n", "");
            TitelTextUI[10].text = myText;
        }
        else if (currentPokal == Enums.SpielerPokale.Weltmeister) //Weltmeister
        {
            TitelTextUI[12].text = Turnier.m_Pokal.m_Name;
        }
        else if (currentPokal == Enums.SpielerPokale.WeltmeisterTK) //Weltmeister Torschützenkanone
        {
            myText = Turnier.m_Pokal.m_Name + " " + Sprache.Text(811);
            Debug.Log((13).ToString() + " " + myText);
            TitelTextUI[13].text = myText;
        }
        else if (currentPokal == Enums.SpielerPokale.WeltmeisterAllstar) //Weltmeister Allstar Team
        {
            myText = Sprache.Text(1078) + " " + Turnier.m_Pokal.m_Name;
            myText = myText.Replace("\r", "");
            myText = myText.Replace("\n", "");
            TitelTextUI[14].text = myText;
        }
        else if (currentPokal == Enums.SpielerPokale.Credits)
        {
            // Credits returns before the toggle loop, so the title objects keep their previous
            // state.
            return;
        }

        // Only the title whose index equals currentPokal stays active. For example, with
        // currentPokal at 5, TitelText[5] is shown and every other entry is hidden.
        for (int i = 0; i < Pokale.Count; i++)
        {
            if (i == (int)currentPokal)
                TitelText[i].SetActive(true);
            else TitelText[i].SetActive(false);
        }
    }
    public void ShowPokalVideo()
    {
        // Glow power is 0 for FudJahres and 0.75 for every other award. Because fontSharedMaterial
        // is shared, the change reaches every text using that material, not only the Platz lines.
        if (currentPokal != Enums.SpielerPokale.FudJahres)
        {
            for (int i = 0; i < Platz.Count; i++)
                Platz[i].fontSharedMaterial.SetFloat(ShaderUtilities.ID_GlowPower, 0.75f);
        }
        else
        {
            for (int i = 0; i < Platz.Count; i++)
                Platz[i].fontSharedMaterial.SetFloat(ShaderUtilities.ID_GlowPower, 0.0f);
        }

        // Weltmeister reuses clip 2 like Weltfussballer, and both all-star awards share clip 10.
        // Any award not listed, such as GoldenerSchuh and WeltmeisterTK, gets clip 3.
        switch (currentPokal)
        {
            case Enums.SpielerPokale.Credits:
                {
                    videoplayer.clip = VideoListe[11];
                    break;
                }
            case Enums.SpielerPokale.EuropFussballer:
                {
                    videoplayer.clip = VideoListe[0];
                    break;
                }
            case Enums.SpielerPokale.BallondOr:
                {
                    videoplayer.clip = VideoListe[1];
                    break;
                }
            case Enums.SpielerPokale.Weltfussballer:
                {
                    videoplayer.clip = VideoListe[2];
                    break;
                }
            case Enums.SpielerPokale.FudJahres:
                {
                    videoplayer.clip = VideoListe[4];
                    break;
                }
            case Enums.SpielerPokale.Torjaeger:
                {
                    videoplayer.clip = VideoListe[5];
                    break;
                }
            case Enums.SpielerPokale.Kanone:
                {
                    videoplayer.clip = VideoListe[6];
                    break;
                }
            case Enums.SpielerPokale.Wohltaetigkeit2:
                {
                    videoplayer.clip = VideoListe[7];
                    break;
                }
            case Enums.SpielerPokale.Wohltaetigkeit1:
                {
                    videoplayer.clip = VideoListe[8];
                    break;
                }
            case Enums.SpielerPokale.AllstarNat:
                {
                    videoplayer.clip = VideoListe[9];
                    break;
                }
            case Enums.SpielerPokale.AllstarWelt:
            case Enums.SpielerPokale.WeltmeisterAllstar:
                {
                    videoplayer.clip = VideoListe[10];
                    break;
                }
            case Enums.SpielerPokale.Weltmeister:
                {
                    videoplayer.clip = VideoListe[2];
                    break;
                }
            default:
                {
                    videoplayer.clip = VideoListe[3];
                    break;
                }
        }
        // Stop followed by Play restarts the clip from its start even when the same clip is
        // assigned again. SetEffekteSound runs in between so playback uses the current sound
        // setting.
        videoplayer.Stop();
        SetEffekteSound();
        videoplayer.Play();
    }
    /// <summary>
    /// Activates only the trophy whose index equals currentPokal. The rotation flag is set on every
    /// loop pass, so it changes only when Pokale has entries.
    /// </summary>
    void ShowPokal()
    {
        if (currentPokal == Enums.SpielerPokale.Credits)
        {
            for (int i = 0; i < Pokale.Count; i++)
                Pokale[i].SetActive(false);
        }
        for (int i = 0; i < Pokale.Count; i++)
        {
            if (i == (int)currentPokal)
            {
                Pokale[i].SetActive(true);
            }
            else Pokale[i].SetActive(false);
            if (currentPokal != Enums.SpielerPokale.Kanone)
            {
                rotatinScript.running = true;
            }
            else rotatinScript.running = false;
        }
    }
    /// <summary>
    /// Decides what follows the current award. It either stays on the same award for the next
    /// region, advances currentPokal, or leaves the scene. It does not display the next award
    /// itself.
    /// </summary>
    public void EndePokal()
    {

        bool StarteNeueKat = true;
        // Credits end the scene at once. The state machine is stopped before Buero is loaded.
        if (currentPokal == Enums.SpielerPokale.Credits)
        {
            Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
            SMrunning = false;
            if (LevelControll.LastLevel != Enums.LevelScenes.Nichts && LevelControll.LastLevel != Enums.LevelScenes.Preisverleihung)
                LevelControll.instance.LadeSzene(Enums.LevelScenes.Buero, false);
            else
                LevelControll.instance.LadeSzene(Enums.LevelScenes.Buero, false);
            return;
        }
        // EuropFussballer and GoldenerSchuh step through the continents, Torjaeger through the
        // leagues, and Kanone, FudJahres and AllstarNat through the nations. For example, with two
        // continents, the first end moves currentKonti from 0 to 1 and keeps the award. At the
        // second end, 1 + 1 < 2 fails, so the award advances.
        if (currentPokal == Enums.SpielerPokale.EuropFussballer)
        {
            if (currentKonti + 1 < RelevanteKonti.Count)
            {
                currentKonti++;
                StarteNeueKat = false;
            }
        }
        else if (currentPokal == Enums.SpielerPokale.Torjaeger)
        {
            if (currentLiga + 1 < RelevanteLigen.Count)
            {
                currentLiga++;
                StarteNeueKat = false;
            }
        }
        else if (currentPokal == Enums.SpielerPokale.Kanone)
        {
            if (currentNation + 1 < RelevanteNationen.Count)
            {
                currentNation++;
                StarteNeueKat = false;
            }
        }
        else if (currentPokal == Enums.SpielerPokale.FudJahres)
        {
            if (currentNation + 1 < RelevanteNationen.Count)
            {
                currentNation++;
                StarteNeueKat = false;
            }
        }
        if (currentPokal == Enums.SpielerPokale.GoldenerSchuh)
        {
            if (currentKonti + 1 < RelevanteKonti.Count)
            {
                currentKonti++;
                StarteNeueKat = false;
            }
        }
        else if (currentPokal == Enums.SpielerPokale.AllstarNat)
        {
            if (currentNation + 1 < RelevanteNationen.Count)
            {
                currentNation++;
                StarteNeueKat = false;
            }
        }
        else if (currentPokal == Enums.SpielerPokale.WeltmeisterAllstar)
        {
            // The last award of the WM sequence. The state machine stops and no new category
            // starts. In a demo, OnGUI takes over with the end screen.
            SMrunning = false;
            StarteNeueKat = false;

            if (Game.istDemo)
            {
                DemoEnde = true;
            }
            else
            {
                // The same reset as the new-tournament button in OnGUI: it returns to team
                // selection with only Buero left active.
                LevelLoaded.DeaktiviereObjekte();
                EventManager.Value = 1;
                EventManager.CallEvent(3);
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                LoadClass.FuellLaden = false;
                LevelControll.instance.CurrentScene = Enums.LevelScenes.Nichts;
                Game.Modus = Game.Spielmodie.MannschaftWaehlen;
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                LevelControll.instance.AlleSzenenDeativierenAusser(Enums.LevelScenes.Buero, false);
                SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(3));
                Main_Grafik.instance.currentSpielSchirm = Main_Grafik.SpielSchirme.Grafik_Start;
            }
        }
        if (StarteNeueKat)
        {
            // In WM mode, only Weltmeister and WeltmeisterTK step to the next enum value. After
            // any other award, currentPokal stays unchanged here.
            if (Modus == PreisverleihungMode.WM)
            {
                if (currentPokal == Enums.SpielerPokale.Weltmeister || currentPokal == Enums.SpielerPokale.WeltmeisterTK)
                {
                    currentKonti = 0;
                    currentNation = 0;
                    currentLiga = 0;
                    currentPokal = (Enums.SpielerPokale)(((int)currentPokal) + 1);
                }
            }
            else if (Modus == PreisverleihungMode.Weltfussballer || Modus == PreisverleihungMode.alles)
            {
                // Weltfussballer and alles advance while the award value is below 10. For example,
                // 9 becomes 10, and the next call ends the sequence.
                if ((int)currentPokal < 10)
                {
                    currentKonti = 0;
                    currentNation = 0;
                    currentLiga = 0;
                    currentPokal = (Enums.SpielerPokale)(((int)currentPokal) + 1);
                }
                else
                {
                    if (Modus == PreisverleihungMode.Weltfussballer)
                    {
                        Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                        SMrunning = false;
                        // Weltfussballer mode returns to Trainigsplatz and sets
                        // PreisverleihungVorbei on the week state machine.
                        LevelControll.instance.LadeSzene(Enums.LevelScenes.Trainigsplatz, false);
                        Main.instance.GetSpielewelt().weltKalender.weekStateMachine.PreisverleihungVorbei = true;
                        return;
                    }
                    else
                    {
                        Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                        SMrunning = false;
                        if (LevelControll.LastLevel != Enums.LevelScenes.Nichts && LevelControll.LastLevel != Enums.LevelScenes.Preisverleihung)
                            LevelControll.instance.LadeSzene(Enums.LevelScenes.Buero, false);
                        else
                            LevelControll.instance.LadeSzene(Enums.LevelScenes.Buero, false);
                        return;
                    }
                }
            }
            else
            {
                // Reached by GoldenerBall. The award advances while its value is below 4, and then
                // the sequence ends.
                if ((int)currentPokal < 4)
                {
                    currentKonti = 0;
                    currentNation = 0;
                    currentLiga = 0;
                    currentPokal = (Enums.SpielerPokale)(((int)currentPokal) + 1);
                }
                else
                {
                    Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                    SMrunning = false;
                    if (Modus != PreisverleihungMode.alles)
                    {
                        // Loads Trainigsplatz and marks the ceremony as over on the week state
                        // machine.
                        LevelControll.instance.LadeSzene(Enums.LevelScenes.Trainigsplatz, false);
                        Main.instance.GetSpielewelt().weltKalender.weekStateMachine.PreisverleihungVorbei = true;
                    }
                    else
                    {
                        if (LevelControll.LastLevel != Enums.LevelScenes.Nichts && LevelControll.LastLevel != Enums.LevelScenes.Preisverleihung)
                            LevelControll.instance.LadeSzene(LevelControll.LastLevel, false);
                        else
                            LevelControll.instance.LadeSzene(Enums.LevelScenes.Buero, false);
                    }
                    return;
                }
            }
        }
    }
    /// <summary>
    /// Call this at the start of each category so the state machine receives elapsed time from
    /// zero.
    /// </summary>
    public void SetKategorieZeit() { KategorieZeit = Time.realtimeSinceStartup; }
    /// <summary>
    /// Returns the seconds since the last SetKategorieZeit. For example, a start at 100.0 and a
    /// current time of 103.5 give 3.5.
    /// </summary>
    float GetKategorieZeit() { return Time.realtimeSinceStartup - KategorieZeit; }
    /// <summary>
    /// The trigger names "Sieg" and "keine" must match parameters on the Animator.
    /// </summary>
    public void PlayAnimation() { anim.SetTrigger("Sieg"); }
    public void EndAnimation() { anim.SetTrigger("keine"); }
    /// <summary>
    /// When TEffekte is on, the video's audio track 0 is routed into audios. Otherwise the output
    /// is set to None and the video plays silently. It is called on enable and before each Play, so
    /// a changed setting applies to the next video.
    /// </summary>
    public void SetEffekteSound()
    {
        if (Einstellungen.instance.TEffekte)
        {
            videoplayer.audioOutputMode = VideoAudioOutputMode.AudioSource;
            videoplayer.SetTargetAudioSource(0, audios);
            videoplayer.EnableAudioTrack(0, true);
        }
        else
        {
            videoplayer.audioOutputMode = VideoAudioOutputMode.None;
        }
    }
}
