/*
 * Runs the staged 3D match scenes. When enabled it fills the scoreboard with both teams' names,
 * crests and kit colours. For a ticker chance it plays a random timeline of the matching category,
 * pauses time and offers the player a decision dialog. The chosen action leads into shot
 * selection, a duel result, or passing to a teammate, and the ticker is then handed back. The
 * chosen scene data in curSzeneData is shared by the dialog buttons and the shot setup.
 * isTickerActive locates the live ticker by tag and refreshes Ticker and sc_live, and many methods
 * call it only for that refresh before reading sc_live.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using TMPro;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Playables;
using UnityEngine.Timeline; 
using Collider = UnityEngine.Collider;
using Debug = UnityEngine.Debug;
public class SzenenManager : MonoBehaviour
{
    /// <summary>
    /// ShowTickerSzene maps the ticker's chance strings onto these categories, and "EckballK" is
    /// kept as its own category beside "Eckball".
    /// </summary>
    public enum SzenenKat { Elfmeter, Eckball, Freistoss, Zweikampf, Torschuss, Steilpass, EckballK }

    [Header("Dialoge")]
    public GameObject dlgSpielerEntscheidung;
    /// <summary>
    /// Fetched from dlgSpielerEntscheidung the first time ShowSpielerEntscheidungTimeline needs it,
    /// then reused.
    /// </summary>
    DlgSpielerEntscheidung SpielerEntscheidung;

    /// <summary>
    /// The GameObject is what gets shown and hidden, while the lower-case spielerInfoWerte below is
    /// the component whose values are prepared.
    /// </summary>
    public GameObject SpielerInfoWerte;
    public SpielerInfoWerte spielerInfoWerte; 

    public GameObject dlgStart;
    public DlgStartControl dlgStartControl;
    /// <summary>
    /// Shown only in "game_torwart" mode; in every other mode SetSzene hides it and switches
    /// toggleHaeltImmer off.
    /// </summary>
    public GameObject dlgStart_trifftimmer;
    public UnityEngine.UI.Toggle toggleHaeltImmer;

    public GameObject dlgDebugAuswahlSzenen; 

    [Header("Objects")]
    public GameObject objCamera;
    public GameObject objBall;
    public GameObject objGoal;
    public GameObject objGoalkeeper;

    [Header("Scripts")]
    public GameStarter gameStarter;
    public PlayerManager playerManager;
    public TimelineManager timelineManager;
    public CameraManager cameraManager;
    public GoalKeeperAI_Mixamo goalKeeperAI_Mixamo;
    public MovementSimulator movementSimulator;
    public SpielstandManager spielstandManager;
    public MannschaftAussehen mannschaftAussehen;
    public GameObject backScreen;
    public UnityEngine.UI.Toggle togglePlayerVisible; 


    public GameObject TickerSpielerChance;
    public GameObject TickerMain;
    /// <summary>
    /// Name of the scene child last set up by SetSzene; ResetSzene shows it again.
    /// </summary>
    string curSzene;
    /// <summary>
    /// Set before a decision dialog or penalty opens; ActionBtn1 to ActionBtn3 index its aktion
    /// array and DlgBallSchussVorbereiten reads its schuss_auswahl.
    /// </summary>
    public SzenenData.CSzeneData curSzeneData;
    /// <summary>
    /// Found by the "SpieltagTicker" tag on the first isTickerActive call and kept; Ticker and
    /// sc_live are read again from it on every call.
    /// </summary>
    public GameObject TickerObj;
    public SC_Ticker Ticker;
    public SC_LiveSpiel_SM sc_live;
    /// <summary>
    /// Passed by reference into Wappen_Token.GetVereinswappen, and the value left there chooses
    /// which team SpielerTeam returns.
    /// </summary>
    bool isNat;
    public TickerGUI tickergui; 
    public TickerGUI tickerGUI;


    /// <summary>
    /// Becomes true in StarteSzene when both teams share a primary kit colour, and the guest kit is
    /// then drawn with it.
    /// </summary>
    public bool AlternativTrikot;
    public Sprite WappHeim;
    public Sprite WappGast;
    public BallSpinPoint ballSpinPoint;
    /// <summary>
    /// Any value other than empty or a single space replaces the requested category in
    /// ShowTickerSzene.
    /// </summary>
    public string TestSzene = "";
    /// <summary>
    /// Sets up the scoreboard and kits only when no load is in progress.
    /// </summary>
    private void OnEnable()
    {
      AlternativTrikot = false;
       if (LoadClass.isLoading == false) Nullstellen();
    }

    /// <summary>
    /// Starts with every dialog closed and the back screen covering the 3D view.
    /// </summary>
    private void Start()
    {
        AlternativTrikot = false;
        dlgSpielerEntscheidung.SetActive(false);
        SpielerInfoWerte.SetActive(false);
        dlgDebugAuswahlSzenen.SetActive(false);
        backScreen.SetActive(true); 
    }

    /// <summary>
    /// Hides every scene child and, if a scene was shown before, shows it again, which puts ball,
    /// camera, goalkeeper and players back at their dummy positions.
    /// </summary>
    public void ResetSzene()
    {
        AlternativTrikot = false;
        HideAllStandardScene();
        if (!string.IsNullOrEmpty(curSzene)) ShowSzene(curSzene);
    }
    /// <summary>
    /// Also the method name that StarteSzene hands to Invoke to retry, so a rename must change that
    /// string too.
    /// </summary>
    private void Nullstellen()

    {
        StarteSzene();
    }

    /// <summary>
    /// The team with the ball gets true as the first argument. The home side never wears the
    /// alternative kit. With Ballbesitz Heim, home is set with true, and the guest is set with
    /// false plus AlternativTrikot.
    /// </summary>
    private void SetzeTeamTrikotsMulti()
    {
        if (sc_live.chance_SM.currentChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
        {
            mannschaftAussehen.SetzeTeamTrikot(true, Game.pMulitHeim, false);
            mannschaftAussehen.SetzeTeamTrikot(false, Game.pMulitGast, AlternativTrikot);
        }
        else
        {
            mannschaftAussehen.SetzeTeamTrikot(false, Game.pMulitHeim, false);
            mannschaftAussehen.SetzeTeamTrikot(true, Game.pMulitGast, AlternativTrikot);
        }
        mannschaftAussehen.SetzeTeamSpieler(true, sc_live.chance_SM.currentChance);
        mannschaftAussehen.SetzeTeamSpieler(false, sc_live.chance_SM.currentChance);

    }
    void SetWappen(bool Heim, Sprite Wapp)
    {
        if (Heim) WappHeim = Wapp;
        else WappGast = Wapp;
    }
    /// <summary>
    /// Needs both teams. If either is missing it schedules Nullstellen one second later and
    /// returns, retrying each second until both exist. Only a complete run reaches the Booster
    /// reset at the end.
    /// </summary>
    private void StarteSzene()
    {
        isNat = false; 
        spielstandManager.Nullstellen();
        if (SC_Ablauf.HeimTeam != null && SC_Ablauf.GastTeam != null)
        {

            // The home crest is cleared first, so a failed texture load leaves no crest from an
            // earlier match.
            SetWappen(true, null); 
            spielstandManager.homeTextVerein.text = SC_Ablauf.HeimTeam.GetNamen();
            Texture2D lTexture = Wappen_Token.GetVereinswappen(SC_Ablauf.HeimTeam, ref isNat);

            Rect recSprite;
            Vector2 vectPivot = new Vector2(0.5f, 0.5f);
            if (lTexture != null)
            {

                // The sprite covers the whole texture, pivoted at its centre.
                recSprite = new Rect(0, 0, lTexture.width, lTexture.height);
                Sprite lSprite = Sprite.Create(lTexture, recSprite, vectPivot);
                spielstandManager.homeWappen.sprite = lSprite;
                SetWappen(true, lSprite); 
            }
            else
            {
                spielstandManager.homeWappen.sprite = null;
                SetWappen(true, null);
            }
            spielstandManager.homeTrikot.color = Verein_H.GetRGBvonFarbNummer(SC_Ablauf.HeimTeam.m_Trikotfarbe[0]);
            // The first argument of SetzeTeamTrikot is true when the home team is the current
            // player's own team.
            if (Game.getcurrentPlayer() != null)
            {
                TickerGUI.PlayerName = Game.getcurrentPlayer().m_NutzerSpieler.GetNameGekuerzt(25); 
                if (SC_Ablauf.HeimTeam == Game.getcurrentPlayer().SpielerTeam(isNat))
                {
                    mannschaftAussehen.SetzeTeamTrikot(true, SC_Ablauf.HeimTeam);
                }
                else
                {
                    mannschaftAussehen.SetzeTeamTrikot(false, SC_Ablauf.HeimTeam);
                }

            }
            ;
         
        }
        else
        {
            this.Invoke("Nullstellen", 1.0f);
            return;
        }

        // Both teams are non-null here, because the branch above returns otherwise.
        if (SC_Ablauf.GastTeam != null)
        {
            spielstandManager.awayTextVerein.text = SC_Ablauf.GastTeam.GetNamen();
            Texture2D lTexture = Wappen_Token.GetVereinswappen(SC_Ablauf.GastTeam, ref isNat); 
            Rect recSprite;
            Vector2 vectPivot = new Vector2(0.5f, 0.5f);
            SetWappen(false, null);
            if (lTexture != null)
            {
                recSprite = new Rect(0, 0, lTexture.width, lTexture.height);
                Sprite lSprite = Sprite.Create(lTexture, recSprite, vectPivot);
                spielstandManager.awayWappen.sprite = lSprite;
                SetWappen(false, lSprite);
            }
            else
            {
                spielstandManager.awayWappen.sprite = null;
                SetWappen(false, null);
            }

            AlternativTrikot = false;
            // Kit clash rule: if both primary colour numbers are equal, for example 4 and 4, the
            // guest uses its second colour m_Trikotfarbe[1] and AlternativTrikot becomes true.
            if (SC_Ablauf.GastTeam.m_Trikotfarbe[0] != SC_Ablauf.HeimTeam.m_Trikotfarbe[0])
            {
                spielstandManager.awayTrikot.color = Verein_H.GetRGBvonFarbNummer(SC_Ablauf.GastTeam.m_Trikotfarbe[0]);
            }
            else
            {
                spielstandManager.awayTrikot.color = Verein_H.GetRGBvonFarbNummer(SC_Ablauf.GastTeam.m_Trikotfarbe[1]);
                AlternativTrikot = true;
            }
            if (Game.getcurrentPlayer() != null)
            {
                if (SC_Ablauf.GastTeam == Game.getcurrentPlayer().SpielerTeam(isNat))
                {
                    mannschaftAussehen.SetzeTeamTrikot(true, SC_Ablauf.GastTeam, AlternativTrikot);
                }
                else
                {
                    mannschaftAussehen.SetzeTeamTrikot(false, SC_Ablauf.GastTeam, AlternativTrikot);
                }
                ;
                // The players come from sc_live's current chance, which isTickerActive has just
                // refreshed, so they are set only while a live ticker is running.
                if (isTickerActive() == true)
                {
                    mannschaftAussehen.SetzeTeamSpieler(true, sc_live.chance_SM.currentChance);
                    mannschaftAussehen.SetzeTeamSpieler(false, sc_live.chance_SM.currentChance);
                }
            }

        }
        

        // Both booster factors start each match at 1.
        spielerInfoWerte.Booster[0] = 1;
        spielerInfoWerte.Booster[1] = 1;
        
    }

    public void PrepareSpieltagTicker()
    {
    }
    public void StartExternSpieltagTicker()
    {
    }

    /// <summary>
    /// Opens the debug scene picker and uncovers the 3D view.
    /// </summary>
    public void AbbruchExternSpieltagTicker()
    {
        dlgDebugAuswahlSzenen.SetActive(true);
        backScreen.SetActive(false); 
    }


    public void UpdateSpielstand(string tore_heim, string tore_gast)
    {
        spielstandManager.UpdateSpielstand(tore_heim, tore_gast); 
    }

    public void UpdateSpielzeit(float _time)
    {
        spielstandManager.UpdateSpielzeit(_time); 
    }

    public void HideSpielerEntscheidung()
    {
        dlgStart.SetActive(false); 
        dlgSpielerEntscheidung.SetActive(false); 
        SpielerInfoWerte.SetActive(false);
    }

    public void SetSzeneDataTaining()
    {
        dlgStartControl.ZeigeSchussAuswahlTraining();
    }
    /// <summary>
    /// The user actually used is SSC_SzenenCom.currentNutzer, which replaces the value read just
    /// before it. isTickerActive refreshes sc_live first. In "game_szene" mode nothing is prepared.
    /// </summary>
    public void SetzeWerteSpielerChance()
    {
        Nutzer lDerNutzer = Game.getcurrentPlayer();
        lDerNutzer = SSC_SzenenCom.currentNutzer;
        isTickerActive();

        if (gameStarter.SceneMode != "game_szene") 
        {
            SC_SpielszeneSim.getIn().PrepareSzene(sc_live, lDerNutzer, lDerNutzer.m_NutzerSpieler);
            spielerInfoWerte.PrepareSzene(sc_live, lDerNutzer);
        
        }
    }

    public void SetSpieler()
    {
        if (SSC_SzenenCom.currentNutzer != null)
        {
            mannschaftAussehen.SetzeTeamSpieler(true, sc_live.chance_SM.currentChance);
            mannschaftAussehen.SetzeTeamSpieler(false, sc_live.chance_SM.currentChance);
        }
    }

    /// <summary>
    /// Penalty shootout path: loads the fixed "elfmeter_01" data and goes straight to "schuss"
    /// without a decision dialog. The ball becomes kinematic, camera breathing stops and depth of
    /// field starts before the lookup, so these stay changed if the data is missing.
    /// </summary>
    public void ShowElferschiessen()
    {
        gameStarter.ballManager.Ball.GetComponent<Rigidbody>().isKinematic = true;
        playerManager.GetComponent<CameraBreathe>().SetBreathe(false);
        cameraManager.SetDOF(true);
   
        SzenenData.CSzeneData currSzeneData = this.GetComponent<SzenenData>().GetIDSzene("elfmeter_01");
        if (currSzeneData == null)
        {
            Debug.LogError("SzeneData not found! elfmeter");
            return;
        }
        curSzeneData = currSzeneData;
        GetSpielerInfoWerte();
        SetzeWerteSpielerChance(); 
        SpielerInfoWerte.SetActive(true);

        AktionAusfuehren("schuss"); 
    }

    /// <summary>
    /// Stops the ball and camera motion, loads the scene data for _typ, prepares player values and
    /// opens the decision dialog. At most three buttons get handlers, following the length of
    /// aktion.
    /// </summary>
    public void ShowSpielerEntscheidungTimeline(string _typ)
    {
        gameStarter.ballManager.Ball.GetComponent<Rigidbody>().isKinematic = true;
        dlgSpielerEntscheidung.SetActive(true);
        playerManager.GetComponent<CameraBreathe>().SetBreathe(false);
        cameraManager.SetDOF(true);
    


        SzenenData.CSzeneData currSzeneData = this.GetComponent<SzenenData>().GetIDSzene(_typ);
        if (currSzeneData == null)
        {
            Debug.LogError("SzeneData not found! " + _typ);
            return;
        }
 
        curSzeneData = currSzeneData;
        GetSpielerInfoWerte();
        SetzeWerteSpielerChance();
 
        SpielerInfoWerte.SetActive(true);



        UnityEngine.Events.UnityAction[] lactions = new UnityEngine.Events.UnityAction[currSzeneData.aktion.Length];

        if (lactions.Length > 0) lactions[0] = new UnityEngine.Events.UnityAction(ActionBtn1);
        if (lactions.Length > 1) lactions[1] = new UnityEngine.Events.UnityAction(ActionBtn2);
        if (lactions.Length > 2) lactions[2] = new UnityEngine.Events.UnityAction(ActionBtn3);
 

        // Five localized prompts; one is picked at random for the end of the dialog text.
        string[] lstSprache = { Sprache.Text(1072), Sprache.Text(1073), Sprache.Text(1074), Sprache.Text(1075), Sprache.Text(1076) };


        Debug.Log(currSzeneData.typ.ToLower() );
        string lstTitel = currSzeneData.typ.ToLower();
        if (gameStarter.SceneMode != "game_szene") {
            String s = Spiel_H.GetChanceArtStringUebersetzt(currSzeneData.typ.ToLower());
         


        }
        // Uses the translated chance type if there is one, otherwise the lower-case type, and
        // shows it upper case as the title.
        lstTitel = Spiel_H.GetChanceArtStringUebersetzt(lstTitel);
        if (lstTitel == null) lstTitel = currSzeneData.typ.ToLower();
        lstTitel = lstTitel.ToUpper();
        

        Debug.Log("Chance " + currSzeneData.typ+ " -position " + currSzeneData.pos+ " -timeline " + currSzeneData.id);
        // Random.Range with int arguments excludes the upper bound, so the index lies from 0 to 4.
        string text = lstTitel + "\n\n" + ReplaceNameSpieler(currSzeneData.situation) + "\n\n" + lstSprache[UnityEngine.Random.Range(0, lstSprache.Length)];

        
        // Copies the option texts first so that filling in names does not alter the shared scene
        // data.
        string[] ltexte = new string[currSzeneData.text.Length];
        for (int i = 0; i < currSzeneData.text.Length; i++)
        {
            ltexte[i] = currSzeneData.text[i];
        }

        for (int i = 0; i < currSzeneData.text.Length; i++)
        {
            ltexte[i] = ReplaceNameSpieler(ltexte[i]);
            
        }
        if (SpielerEntscheidung == null)
        {
            SpielerEntscheidung = dlgSpielerEntscheidung.GetComponent<DlgSpielerEntscheidung>();
        }
        // Time is frozen while the dialog waits for a choice.
        Time.timeScale = 0f;
        // True only for the "eckballk" type.
        ballSpinPoint.TexteSetzen(currSzeneData.typ == "eckballk");

        SpielerEntscheidung.InitDialog(text, ltexte, lactions);
        
        
    }

    private void GetSpielerInfoWerte()
    {
        spielerInfoWerte.SetRandomValues();

    }


    /// <summary>
    /// Fills in {A0} and {A1} with attacker names and {D0} with a defender name, each shortened to
    /// 12 characters. Without a current user, fixed test names are used.
    /// </summary>
    private string ReplaceNameSpieler(string _text)
    {
        string ltext = _text;
        string lstName = "Test Angriff";
        if (SSC_SzenenCom.currentNutzer == null)
        {
            ltext = ltext.Replace("{A0}", "Test Angreifer 1");
            ltext = ltext.Replace("{A1}", "Test Angreifer 2");
            ltext = ltext.Replace("{D0}", "Test Abwehr ");
            return ltext;
        }

        isTickerActive();
        // The attacker count comes from the current chance, while the names come from
        // sc_live.Drehbuch. With a count of 0 both {A0} and {A1} become "Test Angriff".
        if (sc_live.chance_SM.currentChance.AngriffSp.Count > 0)
        {
            if (sc_live.Drehbuch.AngriffSp[0] != null)
            {
                lstName = sc_live.Drehbuch.AngriffSp[0].GetNameGekuerzt(12);
            }
            else
            {
                lstName = "";
            }
        }

        ltext= ltext.Replace("{A0}", lstName);

        if (sc_live.chance_SM.currentChance.AngriffSp.Count > 0)
        {
            if (sc_live.Drehbuch.AngriffSp[1] != null)
            {
                lstName = sc_live.Drehbuch.AngriffSp[1].GetNameGekuerzt(12);
            }
            else
            {
                lstName = "";
            }
        }
        ltext = ltext.Replace("{A1}", lstName);

        // With no defender, {D0} becomes a single space.
        lstName = " ";
        if (sc_live.chance_SM.currentChance.AbwehrSp.Count > 0 && sc_live.Drehbuch.AbwehrSp[0] != null)
        {
            if (sc_live.Drehbuch.AbwehrSp[0] != null)
            {
                lstName = sc_live.Drehbuch.AbwehrSp[0].GetNameGekuerzt(12);
            }
            else
            {
                lstName = "";
            }
        }

        ltext = ltext.Replace("{D0}", lstName);



        return ltext;

    }

    /// <summary>
    /// Each button handler runs the matching entry of curSzeneData.aktion, index 0, 1 or 2.
    /// </summary>
    private void ActionBtn1()
    {
        AktionAusfuehren(curSzeneData.aktion[0]);
    }

    private void ActionBtn2()
    {
        AktionAusfuehren(curSzeneData.aktion[1]);
    }

    private void ActionBtn3()
    {
        AktionAusfuehren(curSzeneData.aktion[2]);
    }

    /// <summary>
    /// If the timeline director is not playing, the dialogs close and nothing else runs. Duel
    /// actions pass their case number to Entscheidung3DSzene: 0 for zweikampf, 1 for laufduell, 2
    /// for kopfball. Unknown strings do nothing.
    /// </summary>
    public void AktionAusfuehren(string _aktion)
    {
        if (timelineManager.curDirector.state != PlayState.Playing)
        {
            dlgSpielerEntscheidung.SetActive(false);
            SpielerInfoWerte.SetActive(false);
            return;
        }

        Debug.Log("jetzt aktion: " + _aktion);
        switch (_aktion)
        {
            case "zweikampf":
                Entscheidung3DSzene(0);
                break;
            case "schuss":
                // The shot choice opens first, then the timeline freezes and camera and ball reset
                // before the player switches to mode 1.
                DlgBallSchussVorbereiten();
                timelineManager.FreezeTimelineScene();
                timelineManager.ResetSceneCamBall();
                playerManager.SetMode(1);
                break;
            case "kopfball":
                Entscheidung3DSzene(2);
                break;
            case "laufduell":
                Entscheidung3DSzene(1);
                break;
            // Passing to a teammate writes a ticker line if the ticker is live, then ends the
            // scene with the teammate flag set.
            case "mitspieler":

                if (isTickerActive() == true)
                {
                    String s;
                    if (SSC_SzenenCom.currentNutzer != null)
                    {
                        s = SSC_SzenenCom.currentNutzer.GetNamen();
                    }
                    else
                    {
                        s = "Testspieler";
                    }
                    Ticker.AddTextUeberlassen(0, sc_live.ablauf.GameTime, s, sc_live.Drehbuch, sc_live.ablauf.dasSpiel);
                }
                TickerSzeneBeenden(true);
                break;

        }
    }

    /// <summary>
    /// Fall is 0 for a tackle, 1 for a footrace and 2 for a header. In "game_szene" mode the
    /// timeline simply goes on. Otherwise a lost duel is recorded for the user's player, written to
    /// the ticker, and ends the scene. A won duel makes the goalkeeper the opponent and lets the
    /// timeline go on.
    /// </summary>
    private void Entscheidung3DSzene(int Fall)
    {
        if (gameStarter.SceneMode == "game_szene")
        {
            timelineManager.PlayAfterFreeze();
            // From here the ball follows the timeline's dummy ball.
            gameStarter.ballManager.syncBallFromDummy = true;
            return;
        }

        String s;
        if (SC_SpielszeneSim.istZweikampfGewonnen() == false)
        {
            if (isTickerActive() == true)
            {

                if (SSC_SzenenCom.currentNutzer != null)
                {
                    s = SSC_SzenenCom.currentNutzer.GetNamen();
                    if (Fall == 0)
                    {
                        SSC_SzenenCom.currentNutzer.m_NutzerSpieler.SpielWerteventZweikampfVerloren(sc_live.ablauf.dasSpiel.istPokalspiel, sc_live.ablauf.dasSpiel.istLaenderspiel, sc_live.ablauf.dasSpiel.derPokalTyp);
                    }
                    else if (Fall == 1)
                    {
                        SSC_SzenenCom.currentNutzer.m_NutzerSpieler.SpielWerteventLaufduellfVerloren(sc_live.ablauf.dasSpiel.istPokalspiel, sc_live.ablauf.dasSpiel.istLaenderspiel, sc_live.ablauf.dasSpiel.derPokalTyp);
                    }
                    else if (Fall == 2)
                    {
                        SSC_SzenenCom.currentNutzer.m_NutzerSpieler.SpielWerteventKopfballVerloren(sc_live.ablauf.dasSpiel.istPokalspiel, sc_live.ablauf.dasSpiel.istLaenderspiel, sc_live.ablauf.dasSpiel.derPokalTyp);
                    }

                }
                else
                {
                    s = "Testspieler";
                }
                if (Fall == 0)
                {
                    Ticker.AddTextZweikampfVerloren(1, sc_live.ablauf.GameTime, s, sc_live.Drehbuch, sc_live.ablauf.dasSpiel);
                }
                else if (Fall == 1)
                {
                    Ticker.AddTextLaufduellVerloren(1, sc_live.ablauf.GameTime, s, sc_live.Drehbuch, sc_live.ablauf.dasSpiel);
                }
                else if (Fall == 2)
                {
                    Ticker.AddTextKopfballVerloren(1, sc_live.ablauf.GameTime, s, sc_live.Drehbuch, sc_live.ablauf.dasSpiel);
                }

            }
            TickerSzeneBeenden(false);
        }
        else
        {
            
            Nutzer lDerNutzer = SSC_SzenenCom.currentNutzer;
            isTickerActive();
            // The simulation and the info panel both switch to the goalkeeper as opponent before
            // play resumes.
            SC_SpielszeneSim.instance.SetTorwartalsGegner(sc_live, lDerNutzer);
            spielerInfoWerte.SetTorwartalsGegner(sc_live, lDerNutzer);

            timelineManager.PlayAfterFreeze();
            gameStarter.ballManager.syncBallFromDummy = true;


        }

    }

    public void SchussNachZweikampf()
    {
        AktionAusfuehren("schuss");

    }

    public void SchussNachKopfball()
    {
        AktionAusfuehren("kopfball");

    }


    /// <summary>
    /// Needs curSzeneData to be set, so it depends on an earlier decision dialog or penalty setup.
    /// </summary>
    public void DlgBallSchussVorbereiten()
    {
        dlgStartControl.ZeigeSchussAuswahl(curSzeneData.schuss_auswahl);
    }

    /// <summary>
    /// Returns true only in the Spiel, Chance or Verlaengerung state. If no object with the tag
    /// exists, it returns false and leaves Ticker and sc_live as they were.
    /// </summary>
    public bool isTickerActive()
    {


        bool lback = false;
        if (TickerObj == null)
        {
            TickerObj = GameObject.FindWithTag("SpieltagTicker");
        }
        if (TickerObj == null)
        {
            return false; 
        }
        Ticker = TickerObj.GetComponent<SC_Ticker>();
        sc_live = TickerObj.GetComponent<SC_LiveSpiel_SM>();
        if (sc_live.currentState == SC_LiveSpiel_SM.LiveSpielState.Spiel) lback = true;
        if (sc_live.currentState == SC_LiveSpiel_SM.LiveSpielState.Chance) lback = true;
        if (sc_live.currentState == SC_LiveSpiel_SM.LiveSpielState.Verlaengerung) lback = true;

        return lback;
    }

    /// <summary>
    /// Reset to false on each ShowTickerSzene.
    /// </summary>
    public bool Abschlag; 
    /// <summary>
    /// welche is only logged. "Elfmeter" and "ElfmeterSO" both play a penalty. An unknown string
    /// plays nothing but still hides the ticker GUI and back screen.
    /// </summary>
    public void ShowTickerSzene(int welche, string was)
    {
        Abschlag = false;
       if (Game.istMultiplayerSpiel)
        {
            SetzeTeamTrikotsMulti();
        }

        Debug.Log("SzenenManager.ShowTickerSzene: " + welche + " " + was);
        TickerGUI.DisableGUI();
        backScreen.SetActive(false);

        if (TestSzene != "" && TestSzene != " ") was = TestSzene;
        
        switch (was)
        {
            case "Elfmeter":
            case "ElfmeterSO":
                timelineManager.PlayTimelineSceneRandom(SzenenKat.Elfmeter);
                break;
            case "Freistoss":
                timelineManager.PlayTimelineSceneRandom(SzenenKat.Freistoss);
                break;
            case "EckballK":
                timelineManager.PlayTimelineSceneRandom(SzenenKat.EckballK);
                break;
            case "Eckball":
                timelineManager.PlayTimelineSceneRandom(SzenenKat.Eckball);
                break;
            case "Torschuss":
                timelineManager.PlayTimelineSceneRandom(SzenenKat.Torschuss);
                break;
            case "Zweikampf":
                timelineManager.PlayTimelineSceneRandom(SzenenKat.Zweikampf);
                break;
            case "Steilpass":
                timelineManager.PlayTimelineSceneRandom(SzenenKat.Steilpass);
                break; 

        }
    }

    public void ShowTickerSzeneAfterIntro()
    {
        playerManager.SetMode(1);
    }


    /// <summary>
    /// Closes the dialogs. Outside "game_szene" mode it gives control back to the ticker: the GUI
    /// and match clock resume, and if the ticker is live the chance ends with state
    /// MitspielerUeberlassen or Ende. Players and ball are reset in every mode.
    /// </summary>
    public void TickerSzeneBeenden(bool Mitspieler)
    {
        dlgSpielerEntscheidung.SetActive(false);
        SpielerInfoWerte.SetActive(false);

        if (GameStarter.instance.SceneMode != "game_szene") {
            TickerGUI.EnableGUI();
            sc_live.ablauf.StarteSpielZeitWennNoetig();
            if (isTickerActive() == true)
            {
                backScreen.SetActive(true);
                TickerSpielerChance.GetComponent<SSC_AblaufChance>().SpielerChanceBeenden();
                SSC_SpielerChance_SM Spieler_Chance_SM = TickerSpielerChance.GetComponent<SSC_SpielerChance_SM>();
                if (Mitspieler == true)
                {

                    Spieler_Chance_SM.SwitchState(SSC_SpielerChance_SM.SpielerChanceState.MitspielerUeberlassen);
                }
                else
                {

                    Spieler_Chance_SM.SwitchState(SSC_SpielerChance_SM.SpielerChanceState.Ende);
                }
            }

        }
        playerManager.Reset();
        // The ball is made kinematic before it is moved, so it rests at the origin instead of
        // falling.
        objBall.GetComponent<Rigidbody>().isKinematic = true;
        objBall.transform.position = new Vector3(0, 0, 0);





    }

    /// <summary>
    /// Sets scoreboard visibility by mode: shown for "game_spieltag", hidden otherwise, with the
    /// back screen on only when no scene is named in "game_spieltag". It then activates each child
    /// whose name matches case-insensitively, deactivates the others, and sets up the match.
    /// </summary>
    public void ShowSzene(string welche)
    {
        if (welche == "")
        {
            if (GameStarter.instance.SceneMode == "game_spieltag")
            {
                backScreen.SetActive(true);
                spielstandManager.ShowAll();

            }
            else if (GameStarter.instance.SceneMode == "game_szene")
            { 
                backScreen.SetActive(false);
                spielstandManager.HideAll();
                } 
                else
            {
                spielstandManager.HideAll();
            }
        }
        else
        {
            backScreen.SetActive(false); 
            if (GameStarter.instance.SceneMode == "game_spieltag")
            {
                spielstandManager.ShowAll(); 
            } else
            {
                spielstandManager.HideAll();
            }
            
        }
        
        foreach (Transform child in gameObject.transform)
        {
            if (child.name.ToLower() == welche.ToLower())
            {
                child.gameObject.SetActive(true);
                SetSzene(child);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Moves ball, camera and goalkeeper onto the optional dummy children of the scene. A scene
    /// with dummyGoalkeeper also needs dummyBall, because the goalkeeper turns towards it.
    /// </summary>
    void SetSzene(Transform t)
    {
        curSzene = t.name;
        playerManager.Reset();
  
        Transform dummyBall = t.Find("dummyBall");
        Transform dummyCamera = t.Find("dummyCamera");
        Transform dummyGoalie = t.Find("dummyGoalkeeper");

        Transform thePlayers = t.Find("Player");


        objBall.GetComponent<Rigidbody>().isKinematic = true;
        objBall.GetComponent<Rigidbody>().isKinematic = false;
        if (dummyBall != null)
        {
            objBall.transform.position = dummyBall.transform.position;
            objBall.transform.rotation = dummyBall.transform.rotation;

        }
        if (dummyCamera != null)
        {
            // The camera takes the dummy's ground position at a fixed height of 1 and faces the
            // goal.
            objCamera.transform.position = new Vector3(dummyCamera.transform.position.x, 1, dummyCamera.transform.position.z);
            objCamera.transform.LookAt(objGoal.transform);
        }
        if (dummyGoalie != null)
        {
            goalKeeperAI_Mixamo.Reset(true);
            objGoalkeeper.transform.position = dummyGoalie.transform.position;
            objGoalkeeper.transform.rotation = dummyGoalie.transform.rotation;
            objGoalkeeper.transform.LookAt(dummyBall.transform);
        }

        if (thePlayers != null)
        {
            thePlayers.gameObject.SetActive(true);
            SetPlayerAnims(thePlayers.transform);
            // In "game_torwand", rounds 0 and 1 run without field players, which are hidden after
            // their animations start.
            if (gameStarter.SceneMode == "game_torwand" && gameStarter.curRound < 2)
            {
                thePlayers.gameObject.SetActive(false);
            }

        }

        if (gameStarter.SceneMode == "game_torwart")
        {
            dlgStart_trifftimmer.SetActive(true);

        }
        else
        {
            toggleHaeltImmer.isOn = false;
            dlgStart_trifftimmer.SetActive(false);
            
        }

        // The camera starts at the ball, faces the goalkeeper, then moves 1.2 up and 6 back along
        // its own axes, so it ends up behind and above the ball.
        if (gameStarter.SceneMode == "game_training" || gameStarter.SceneMode == "game_anlegen")
        {
            
            objCamera.transform.position = objBall.transform.position;
 
                objCamera.transform.LookAt(objGoalkeeper.transform);
                objCamera.transform.Translate(0, 1.2f, -6);
            
        }




    }

    void HideAllStandardScene()
    {

        foreach (Transform child in gameObject.transform)
        {
            child.gameObject.SetActive(false);
        }
    }
 
    /// <summary>
    /// Collects every direct child of the "Player" group in each scene child that is itself active,
    /// and returns an empty list if there are none.
    /// </summary>
    public List<GameObject> GetAllActiveCollider()
    {
        List<GameObject> tmp = new List<GameObject>();
        foreach (Transform child in gameObject.transform)
        {
            if (child.gameObject.activeSelf == true)
            {
                Transform thePlayers = child.Find("Player");
                if (thePlayers != null)
                {
                    foreach (Transform player in thePlayers.transform)
                    {
                        tmp.Add(player.gameObject);

                    }
                }
            }
        }
        return tmp; 
    }

    /// <summary>
    /// Starts "idle" on layer 0 at a random normalized time between 0 and 1, so the players do not
    /// move in step.
    /// </summary>
    void SetPlayerAnims(Transform dir)
    {
        foreach (Transform child in dir)
        {

            Animator anim = child.GetComponent<Animator>();
            if (anim != null)
            {
                anim.Play("idle", 0, Random.Range(0f, 1f));
                AnimatorClipInfo[] clipInfo = anim.GetCurrentAnimatorClipInfo(0);
                float animTime = clipInfo.Length > 0 ? clipInfo[0].clip.length : 0f;

            }
        }
    }




    /// <summary>
    /// Does nothing while a popup is open or main screen input is blocked. Otherwise it pauses the
    /// match with the popup reason, turns type 0 into 1 in multiplayer, and opens the tactics board
    /// with that type.
    /// </summary>
    public void ShowTaktikBoard(int Typ)
    {
        if (TickerGUI.PopUp || Main_Grafik.BlockMainScreenInput) return;
        TickerGUI.GamePausieren(TickerGUI.SpielZeit.PopUp);
        if (Game.istMultiplayerSpiel && Typ==0) Typ = 1; 
        TaktikboardSchirm.MultplayerTyp = Typ;
        LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.TaktikboardDialogSpiel);
        TickerGUI.PopUp = true;
    }
}
