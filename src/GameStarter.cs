/*
 * Runs one shooting session and configures it by the SceneMode string, which comes from
 * PlayerPrefs when blank in the inspector. SetScene resets the shot subsystems and sets
 * goalkeeper, goal wall, scoreboard, ticker and dialogs for the mode. GameShootBall schedules
 * Auswertung two seconds later, and a goal in between reaches GameMakeGoal, which sets
 * hasMakeGoal. In goal-wall mode Auswertung scores the ball and advances through two rounds of
 * five balls to a summary dialog; scene modes only reset and hand back to the scene manager.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameStarter : MonoBehaviour
{
    public SzenenManager szenenManager;
    
    public MovementSimulator movementSimulator;
    public GoalKeeperAI_Mixamo goalKeeperAI_Mixamo;
    public AimingManager aimingManager;
    public PlayerManager playerManager;
    public BallManager ballManager;
    public DlgHinweis dlgHinweis;
    public GameObject grpButtonsMenu;
    public GameObject canvasScoreboard;
    public GameObject debugAuswahlTraining;
    public GameObject TorAnz;

    public GameObject[] grpBaelle;

    /// <summary>
    /// Scene per ball at index (curRound - 1) * 5 + curBall: round 1 ball 1 gives 1 (Elfmeter),
    /// round 2 ball 5 gives 10 (16m_rechts); with rounds 1–2 and balls 1–5 index 0 is not reached.
    /// </summary>
    private string[] sceneRound = { "leer", "Elfmeter", "16m_halblinks", "16m_mitte", "16m_halbrechts",
        "Elfmeter", "16m_links", "16m_halblinks", "16m_mitte", "16m_halbrechts", "16m_rechts" };
    public int curRound =1;
    private int curBall = 1;
    /// <summary>
    /// Goals scored in the goal-wall series, shown in the end dialog.
    /// </summary>
    private int sumGoal;
    /// <summary>
    /// Set by GameMakeGoal, read and cleared by Auswertung for the current ball.
    /// </summary>
    private bool hasMakeGoal;
    public string SceneMode;

    public static GameStarter instance;

    /// <summary>
    /// True while a match ticker created by SetScene exists; LoescheTicker clears it.
    /// </summary>
    private bool Tickergeladen;
    public GameObject SpieltagTicker;
    public SC_Ticker Ticker;
    public GameObject PrefabpieltagTicker;
    public SC_Ablauf sc_ablauf;
    public SC_Chance_SM sc_Chance_SM;

    public GameObject MiniScreen;
    
    public GameObject Zuschauer; //wenn schiri ins Zuschauer hält

    void Awake()
    {
        Tickergeladen = false;
        // Only the first GameStarter becomes the static instance; later ones still run but are not
        // reachable through it.
        if (instance == null)
        {
            instance = this;
        }
        // An inspector value wins; blank or a single space falls back to the stored mode, default
        // game_torwand.
        if (SceneMode == "" || SceneMode == " ")
        {
            SceneMode = PlayerPrefs.GetString("mode", "game_torwand");
        }
        debugAuswahlTraining.SetActive(false);
    }

    void Start()
    {
        TorAnz.SetActive(false);
        curRound = 1;
        curBall = 1;
        ResetGame();
        SetScene(true);

        // Spectators are shown only in the scene and match-day modes.
        if (SceneMode == "game_szene")
        {
            Zuschauer.SetActive(true);
        }
        else if (SceneMode == "game_spieltag")
        {
            Zuschauer.SetActive(true);
        }
        else if (SceneMode == "game_torwand")
        {
            Zuschauer.SetActive(false);
        }
    }

    public bool istTickergeladen()
    {
        return Tickergeladen;
    }

    /// <summary>
    /// Unity calls OnEnable before Start on first activation, so reset and scene setup run twice
    /// then; on later re-enables only this copy runs.
    /// </summary>
    void OnEnable()
    {
        ResetGame();
        SetScene(true);
        TorAnz.SetActive(false);

        if (SceneMode == "game_szene")
        {
            //Mixamo Zuschauer laden
            Zuschauer.SetActive(true);
        }
        else if (SceneMode == "game_spieltag")
        {
            //Mixamo Zuschauer laden
            Zuschauer.SetActive(true);
        }
        else if (SceneMode == "game_torwand")
        {
            //Mixamo Zuschauer entladen
            Zuschauer.SetActive(false);
        }
    }

    void OnDisable()
    {
        // Disabling destroys any match ticker, so re-enabling in match-day mode builds a new one.
        LoescheTicker();
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.O))
        {
            if (grpButtonsMenu.activeSelf)
            {
                grpButtonsMenu.SetActive(false);
            }
            else
            {
                grpButtonsMenu.SetActive(true);
            }
        }
    }

    public void GameFail()
    {
    }

    public void GameShootBall()
    {
        // Invoke counts scaled time, so under the 0.3 slow motion the evaluation arrives later in
        // real time.
        Invoke("Auswertung", 2.0f);
    }

    public void GameMakeGoal()
    {
        hasMakeGoal = true;
        TorAnz.SetActive(true);

        // Only with a ticker: the chance switches to a goal, the match learns whether the home
        // side had possession, and the score display refreshes.
        if (SpieltagTicker != null)
        {
            sc_Chance_SM.SwitchState(SC_Chance_SM.ChanceState.Tor);
            sc_ablauf.dasSpiel.Tor(sc_Chance_SM.currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim);
            sc_Chance_SM.currentChance.Result = MatchEvent.SpielEventResult.Tor;
            sc_ablauf.Anzeige.UpdateSpielstand();
        }
    }


    public void Auswertung()
    {
        // Scene modes only reset the shot subsystems; the match modes also end the ticker scene
        // with false. Only goal-wall and unknown modes reach the scoring below.
        if (SceneMode == "demo_szenen")
        {
            ResetSzene();
            return;
        }
        else if (SceneMode == "game_szene")
        {
            ResetSzene();
            szenenManager.TickerSzeneBeenden(false);
            return;
        }
        else if (SceneMode == "game_spieltag")
        {
            ResetSzene();
            szenenManager.TickerSzeneBeenden(false);
            return;
        }
        else if (SceneMode == "game_anlegen")
        {
            ResetSzene();
            return;
        }
        else if (SceneMode == "game_training")
        {
            ResetSzene();
            return;
        }

        Zuschauer.SetActive(false); // falls Schiri Zuschauer ist

        // nur für Tutorialzwecke
        if (Einstellungen.instance.TTutorial == 10)
        {
            Einstellungen.instance.TTutorial = 11;
            Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial);
            return;
        }

        // Infografik der Bälle setzen
        Image img = grpBaelle[curRound-1].transform.GetChild(curBall-1).GetComponent<Image>(); ;
        if (hasMakeGoal)
        {
            sumGoal++;
            img.color = new Color(0, 1, 0, 1);
        }
        else
        {
            img.color = new Color(1, 0, 0, 1);
        }

        // nächsten Ball / Runde vorbereiten
        curBall++;
        // After ball 5 the round advances; after round 2 the dialog shows sumGoal, and no new
        // scene is set until its OK calls DialogEndeOK.
        if (curBall > 5)
        {
            curRound++;
            if (curRound > 2)
            {
                string str = string.Format(Sprache.Text(218), sumGoal);
                dlgHinweis.ShowDialog(str, DialogEndeOK);
                return;
            }
            curBall = 1;
        }

        // Cleared before the next ball so one goal counts only once.
        hasMakeGoal = false;
        SetScene(false);

    }

    private void DialogEndeOK()
    {
        ResetGame();
        SetScene(false);
    }

    public void OnClickExit()
    {
    }

    /// <summary>
    /// Resets per-shot state of aiming, player, keeper, ball and movement and hides the goal banner
    /// and scoreboard; runs before every scene setup.
    /// </summary>
    private void ResetSzene()
    {
        TorAnz.SetActive(false);
        canvasScoreboard.SetActive(false);
        movementSimulator.Reset();
        aimingManager.Reset();
        playerManager.Reset();
        goalKeeperAI_Mixamo.Reset(false);
        ballManager.Reset();
    }

    /// <summary>
    /// Clears state a timeline scene left behind (decision dialog, schiriVerhalten, frozen
    /// goalkeeper, camera, team objects) and puts the player into start mode 1.
    /// </summary>
    public void ResetTimelineElement()
    {
        szenenManager.HideSpielerEntscheidung();
        szenenManager.timelineManager.schiriVerhalten.ResetSchiri();
        szenenManager.timelineManager.goalkeeperManager.Freeze(false);
        szenenManager.timelineManager.goalkeeperManager.Reset(true);
        szenenManager.cameraManager.ResetBasisCam();
        szenenManager.timelineManager.mannschaftVerhalten.HideAll();
        playerManager.SetMode(1);
    }

    private void LoescheTicker()
    {
        if (SpieltagTicker != null)
        {
            Destroy(SpieltagTicker);
            SpieltagTicker = null;
        }
        Tickergeladen = false;
    }

    public void SetScene(bool Start = false)
    {
        // Computed before the mode check; only the goal-wall, training and fallback branches use
        // it.
        string szeneName = sceneRound[((curRound - 1) * 5) + curBall];
        ResetSzene();
        if (SceneMode == "demo_szenen" )
        {
            if (Start)
            {
                ResetTimelineElement();
                szenenManager.backScreen.SetActive(false);
            }
           
             szenenManager.ShowSzene("");
            MiniScreen.SetActive(false);
        }
        else if (SceneMode == "game_spieltag")
        {
            // The ticker prefab is instantiated only when none exists; SC_Ablauf and SC_Chance_SM
            // come from it only if unassigned in the inspector, and it needs a child named
            // SpielerChance.
            if (!Tickergeladen || SpieltagTicker == null)
            {
                SpieltagTicker = Instantiate(PrefabpieltagTicker, new Vector3(0, 0, 0), Quaternion.identity);

                if (sc_ablauf == null)
                {
                    sc_ablauf = SpieltagTicker.GetComponent<SC_Ablauf>();
                }
                if (sc_Chance_SM == null)
                {
                    sc_Chance_SM = SpieltagTicker.GetComponent<SC_Chance_SM>();
                }
                sc_ablauf.szenenManager = szenenManager;
                szenenManager.TickerMain = SpieltagTicker;

                szenenManager.TickerSpielerChance = SpieltagTicker.transform.Find("SpielerChance").gameObject;
                Ticker = SpieltagTicker.GetComponent<SC_Ticker>();
                Tickergeladen = true;
            }

            GetComponent<TorwandScript>().ShowTorwand(false);
            canvasScoreboard.SetActive(false);

            szenenManager.ShowSzene("");
            goalKeeperAI_Mixamo.enabled = true;
            goalKeeperAI_Mixamo.haeltAlleBaelle = false;

            debugAuswahlTraining.SetActive(false);
            szenenManager.toggleHaeltImmer.isOn = false;
            szenenManager.dlgStart_trifftimmer.SetActive(false);
            MiniScreen.SetActive(true);
        }
        else if (SceneMode == "game_szene")
        {
            GetComponent<TorwandScript>().ShowTorwand(false);
            canvasScoreboard.SetActive(false);

            szenenManager.ShowSzene("");
            goalKeeperAI_Mixamo.enabled = true;
            goalKeeperAI_Mixamo.haeltAlleBaelle = false;

            debugAuswahlTraining.SetActive(false);
            szenenManager.toggleHaeltImmer.isOn = false;
            szenenManager.dlgStart_trifftimmer.SetActive(false);
            MiniScreen.SetActive(true);
        }


        else if (SceneMode == "game_torwand")
        {
            // Start is true from Start and OnEnable only; it clears timeline leftovers and hides
            // the back screen.
            if (Start)
            {
                ResetTimelineElement();
                szenenManager.backScreen.SetActive(false);
            }

			// Leaving match-day mode destroys the ticker.
			if (Tickergeladen)
            {
                LoescheTicker();
            }
            
            // Kein Torwart
            GetComponent<TorwandScript>().ShowTorwand(true);
            goalKeeperAI_Mixamo.enabled = false;
            goalKeeperAI_Mixamo.haeltAlleBaelle = false;

            canvasScoreboard.SetActive(true);
            szenenManager.ShowSzene(szeneName);
            szenenManager.SetSzeneDataTaining();
            // Mode 1 opens the start dialog for the next ball.
            playerManager.SetMode(1);
            debugAuswahlTraining.SetActive(false);
            szenenManager.toggleHaeltImmer.isOn = false;
            szenenManager.dlgStart_trifftimmer.SetActive(false);
            MiniScreen.SetActive(false);
        }
        else if (SceneMode == "game_training" || SceneMode == "game_anlegen")
        {
            if (Start)
            {
                ResetTimelineElement();
                szenenManager.backScreen.SetActive(false);
            }
            if (Tickergeladen)
            {
                LoescheTicker();
            }
            // Training shows the goal wall without a keeper; game_anlegen uses the keeper and no
            // wall. Both initialise STTraining and show the debug selection.
            if (SceneMode == "game_training")
            {
                GetComponent<TorwandScript>().ShowTorwand(true);
                goalKeeperAI_Mixamo.enabled = false;
                goalKeeperAI_Mixamo.haeltAlleBaelle = false;
            }
            else
            {
                GetComponent<TorwandScript>().ShowTorwand(false);
                goalKeeperAI_Mixamo.enabled = true;
                goalKeeperAI_Mixamo.haeltAlleBaelle = false;
            }

            szenenManager.ShowSzene(szeneName);
            GetComponent<STTraining>().InitTraining();
            debugAuswahlTraining.SetActive(true);
            szenenManager.dlgStart_trifftimmer.SetActive(true);
            MiniScreen.SetActive(false);
        }
        else
        {
            // Any other mode: scene by round and ball with scoreboard and no ticker.
            if (Start)
            {
                ResetTimelineElement();
                szenenManager.backScreen.SetActive(false);
            }
            if (Tickergeladen)
            {
                LoescheTicker();
            }
            GetComponent<TorwandScript>().ShowTorwand(false);
            canvasScoreboard.SetActive(true);
            szenenManager.ShowSzene(szeneName);
            playerManager.SetMode(1);
            debugAuswahlTraining.SetActive(false);
            MiniScreen.SetActive(false);
        }
    }


    public void ResetGame()
    {
        // Dims every ball indicator to half-transparent white; children without an Image are
        // skipped.
        for (int r = 0; r < grpBaelle.Length; r++)
        {
            foreach (Transform bild in grpBaelle[r].transform)
            {
                Image img = bild.GetComponent<Image>();
                if (img != null)
                {
                    img.color = new Color(1, 1, 1, 0.5f);
                }

            }
        }
        curRound = 1;
        curBall = 1;
        sumGoal = 0;
        hasMakeGoal = false;
    }
}
