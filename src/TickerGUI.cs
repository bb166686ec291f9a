/*
 * Drives the two side panels of the live match ticker. The right panel shows the team names with
 * their average strength, the followed user's goals, shots, chances and cards, and both teams'
 * chances, shots and expected goals. The left panel shows that user's position, playing style,
 * physique and special buttons. Awake stores the scene object in the static instance, and every
 * static method reaches its UI through it, so Awake must run first. EnableGUI calls GUIAnlegen,
 * which puts the tracked users into pNutzer (and pNutzer2 for the guest in multiplayer) and fills
 * both panels; the Update methods later redraw from those users. The pause and resume methods
 * share Pausiert, and most click handlers return early while PopUp or
 * Main_Grafik.BlockMainScreenInput is set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TickerGUI : MonoBehaviour
{
	/// <summary>
	/// Clock state as tracked by this panel. Resume checks only test for anything other than
	/// laueft, so Pause and PopUp both count as paused.
	/// </summary>
	public enum SpielZeit
	{
		laueft,
		Pause,
		PopUp
	}
	
	/// <summary>
	/// Index layout: 0 and 1 are the home and guest names with strength, 2 is the player name, 3 to
	/// 6 are the player's goals, shots, chances and cards, and 7 to 12 are the team chances, shots
	/// and expected goals, so the list needs at least 13 entries.
	/// </summary>
	public List<Text>       RTexts = new List<Text>();
	/// <summary>
	/// Index layout: 0 to 2 are effort, hardness and physique while on the field, 3 is the bench or
	/// send-off text, and 4 is the stand text, so the list needs at least five entries.
	/// </summary>
	public List<Text>       LTexts = new List<Text>();
	
    /// <summary>
    /// Three alternative panels, and the update methods leave exactly one active: 0 is on the
    /// field, 1 is the bench or sent off, and 2 is not in the squad.
    /// </summary>
    public List<GameObject> FeldPos = new List<GameObject>();
    /// <summary>
    /// Guest copies of LTexts and FeldPos for multiplayer, using the same index layout.
    /// </summary>
    public List<Text>       LTextsMulitAusw = new List<Text>();
    public List<GameObject> FeldPosMulitAusw = new List<GameObject>();

    /// <summary>
    /// EnableGUI shows leftickerGUICanvas in both modes, rightTickerGUICanvas only in
    /// single-player, and the two multiplayer canvases only in multiplayer; DisableGUI hides all
    /// four.
    /// </summary>
    public  GameObject rightTickerGUICanvas;
    public  GameObject leftickerGUICanvas;
    public  GameObject MultiplayerrichtGUICanvas;
    public  GameObject rightTickerGUICanvasMulti;
    
    [SerializeField]    public SzenenManager szenenManager;
    public              static TickerGUI instance;
    /// <summary>
    /// This initializer runs when the class is first used, but Awake resets the field to null and
    /// GUIAnlegen assigns it. While it is null, the left and right update methods return without
    /// drawing.
    /// </summary>
    static              Nutzer pNutzer = Game.getcurrentPlayer();
    /// <summary>
    /// Holds the guest user and is set only in multiplayer by GUIAnlegen; while it is null,
    /// UpdateLinkeTickerGUIMulti draws nothing.
    /// </summary>
    static              Nutzer pNutzer2 = null;
    public static string   PlayerName;
    public       Text      PlayerText;
     public      Text      FeldText;
    public static string   PlayerNameMulitAusw;
    public       Text      PlayerTextMulitAusw;
    public       Text      FeldTextMulitAusw;

    /// <summary>
    /// While true, the pause, resume and special-button click methods ignore input. Nothing in this
    /// class sets it to true; Awake, DisableGUI and GUIAnlegen clear it.
    /// </summary>
    public static bool     PopUp = false;
    // Pause
    public    Image  PauseButton;
    public    Image  PlayButton;
    public    Image  PauseButtonMulti;
    public    Image  PlayButtonMulti;
    /// <summary>
    /// PauseButtonAktivieren and PauseButtonDeAktivieren swap these four sprites to show which of
    /// pause or play is the current state.
    /// </summary>
    public    Sprite SelektPause;
    public    Sprite UnSelektPause;
    public    Sprite SelektPlay;
    public    Sprite UnSelektPlay;
    public    GameObject PauseInfo;

    /// <summary>
    /// Set to laueft by the resume methods, and to Pause or the caller's value by the pause
    /// methods.
    /// </summary>
    public   SpielZeit Pausiert = SpielZeit.laueft;

    // Kraft
    public    Powerbar Physis;
    public    Powerbar PhysisMulitAusw;

    /// <summary>
    /// Static fields outlive a scene in Unity, so without this reset a reloaded ticker would start
    /// with a previous match's users, pause state or portraits.
    /// </summary>
    public void Awake()
    {
        instance = this;
        Pausiert = SpielZeit.laueft;
        pNutzer2 = null;
        pNutzer    = null;
        imageLeft.sprite  = null;
        imageRightMulitAusw.sprite = null;

        PopUp = false;
    }

    /// <summary>
    /// Needs instance to be set. Clearing PopUp here means the next match's input is not blocked.
    /// </summary>
    public static void DisableGUI()
    {
        instance.rightTickerGUICanvas.SetActive(false);
        instance.leftickerGUICanvas.SetActive(false);
        instance.MultiplayerrichtGUICanvas.SetActive(false);
        instance.rightTickerGUICanvasMulti.SetActive(false);
        PopUp = false;
    }
    /// <summary>
    /// Content is built before the canvases are activated, so they first appear with current
    /// values.
    /// </summary>
    public static void EnableGUI()
    {
        GUIAnlegen();

        instance.leftickerGUICanvas.SetActive(true);

        if(Game.istMultiplayerSpiel)
        {
            instance.MultiplayerrichtGUICanvas.SetActive(true);
            instance.rightTickerGUICanvasMulti.SetActive(true);
        }
        else
        {
            instance.rightTickerGUICanvas.SetActive(true);
        }
    }
  
    // Mannschaft Heim - Gast
    // Statisiken
    //   Tore  - Tore-Angabe
    //   Schuss
    //   Chancen
    //   Gelb-Gestrafte (1)
    //   Rot-Gestrafte (2)
    // Physis
    // - GelberKasten
    // - Härte
    // - 1. Stelle: Einsatzstring;
    // - 2. Stelle Ersatz
    // - 3. Stelle - Tribüne


    public static void GUIAnlegen()
    {
        // GUIAnlegen fills both panels at match start. In multiplayer it tracks the home user on
        // the main controls and the guest on the MulitAusw controls; in single-player it tracks
        // the current player.
        PopUp = false;
        // RECHTS HEIM
        //rechts 
        string dString1 =  string.Format("{0:F1}",SC_Ablauf.HeimTeam.m_mannschaft.m_mannschaftsAufstellung.getStaerkeDurchschnitt());
        instance.RTexts[0].text = SC_Ablauf.HeimTeam.GetNamen() + " (" + dString1 + ")";
        dString1                = string.Format("{0:F1}",SC_Ablauf.GastTeam.m_mannschaft.m_mannschaftsAufstellung.getStaerkeDurchschnitt());
        instance.RTexts[1].text = SC_Ablauf.GastTeam.GetNamen() + " (" + dString1 + ")";
        // links
        instance.RTexts[2].text = Game.getcurrentPlayer().m_NutzerSpieler.GetName(false);
        // Assigned before UpdateRechteTickerGUI so the stats have a user. In multiplayer, the
        // right-hand stats are therefore drawn for the current player, not the home user.
        pNutzer                 = Game.getcurrentPlayer();

        // Stastik
        UpdateRechteTickerGUI();
        // Weiterer Button
        instance.mySonder2.text             = Sprache.Text(1042); // Auswechselwunsch
        // LINKS
        
        // Multiplayer
        if(Game.istMultiplayerSpiel)
        {
            // Names are cut to 25 characters by GetNameGekuerzt for the labels.
            PlayerName = Game.pNutzerHeim.m_NutzerSpieler.GetNameGekuerzt(25, false);
            PlayerNameMulitAusw = Game.pNutzerGast.m_NutzerSpieler.GetNameGekuerzt(25, false);
            pNutzer    = Game.pNutzerHeim;

            instance.PlayerText.text = PlayerName;
            // Physis
            instance.FeldText.text = pNutzer.m_NutzerSpieler.spielStats.PositionString();
            // Sonderbuttons
            SetSonderSkill(pNutzer.m_NutzerSpieler, pNutzer, 1);

            instance.imageLeft.sprite = SetSpielerSprite(pNutzer);

            // The swap-request button stays usable in every state except verwendet.
            if(pNutzer.nutzerMatchEvent.Wechselwunschbutton != NutzerMatchEvent.MatchButtonStats.verwendet)
            {
                instance.mySonder2Image.enabled  = true;
                instance.mySonder2Button.enabled = true;
            }
            else
            {
                instance.mySonder2Image.enabled  = false;
                instance.mySonder2Button.enabled = false;
            }
            UpdateLinkeTickerGUI();

            // MULTI
            pNutzer2                 = Game.pNutzerGast;
            instance.PlayerTextMulitAusw.text = PlayerNameMulitAusw;
            // Physis
            instance.FeldTextMulitAusw.text = pNutzer2.m_NutzerSpieler.spielStats.PositionString();
            // Sonderbuttons
            // Um sicherzusgehen
            SetSonderSkill(pNutzer2.m_NutzerSpieler, pNutzer2, 2);
            instance.imageRightMulitAusw.sprite = SetSpielerSprite(pNutzer2);

            instance.mySonder2ImageMulitAusw.enabled = true;
            instance.mySonder2ButtonMulitAusw.enabled =true;

            if(pNutzer2.nutzerMatchEvent.Wechselwunschbutton != NutzerMatchEvent.MatchButtonStats.verwendet)
            {
                instance.mySonder2ImageMulitAusw.enabled = true;
                instance.mySonder2ButtonMulitAusw.enabled = true;
            }
            else
            {
                instance.mySonder2ImageMulitAusw.enabled = false;
                instance.mySonder2ButtonMulitAusw.enabled = false;
            }
            // Draws the guest's left panel only after pNutzer2 and its labels are set, because the
            // method returns early while pNutzer2 is null.
            UpdateLinkeTickerGUIMulti();
        }
        else
        {
            // EINZELSPIELER
            pNutzer  = Game.getcurrentPlayer();
            instance.imageLeft.sprite = SetSpielerSprite(pNutzer);

            PlayerName               = pNutzer.m_NutzerSpieler.GetNameGekuerzt(25, false);
            instance.PlayerText.text = PlayerName;
            // Physis
            instance.FeldText.text = pNutzer.m_NutzerSpieler.spielStats.PositionString();
           
            // COLOR
            SetSonderSkill(pNutzer.m_NutzerSpieler, pNutzer, 0);

            if(pNutzer.nutzerMatchEvent.Wechselwunschbutton != NutzerMatchEvent.MatchButtonStats.verwendet)
            {
                instance.mySonder2Image.enabled  = true;
                instance.mySonder2Button.enabled = true;
            }
            else
            {
                instance.mySonder2Image.enabled  = false;
                instance.mySonder2Button.enabled = false;
            }
            UpdateLinkeTickerGUI();
        }

        // Called last, after every panel is filled.
        SC_SpeedControll.SetStartSpeed();
    }

    /// <summary>
    /// Guest version of UpdateLinkeTickerGUI, writing to the MulitAusw controls. The branches are
    /// tested in order and the first match wins: a player on the field with a red card still gets
    /// the field panel. If no branch matches, the panels keep their previous state.
    /// </summary>
    public static void UpdateLinkeTickerGUIMulti()
    {
        if(pNutzer2 == null)
        {
            return;
        }

        Spieler dSpieler = pNutzer2.m_NutzerSpieler;

         // Feld  -platz
         instance.FeldTextMulitAusw.text = pNutzer2.m_NutzerSpieler.spielStats.PositionString();
        // Design

        // Inhalt Position
        if(dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld
           || dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt)
        {
            // Exactly one of the three panels is left visible.
            instance.FeldPosMulitAusw[2].SetActive(false);
            instance.FeldPosMulitAusw[1].SetActive(false);
            instance.FeldPosMulitAusw[0].SetActive(true);
            // Physis
            instance.LTextsMulitAusw[0].text =
                pNutzer2.spielverhalten.einsatzStringkurz; // Ein in Übersetzen
            instance.LTextsMulitAusw[1].text = pNutzer2.spielverhalten.haerteString;         // Ein in Übersetzen
            // The physique value gets a " +10" suffix with text 112 when the kaempferHitzkopf
            // trait is usable. For example, 65 becomes "65 <text 112> +10".
            instance.LTextsMulitAusw[2].text = (pNutzer2.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.PhysisKraft)).ToString();
            // kurzfassung
            if(pNutzer2.hatNutzbareCharaktereigenschaft(Enums.Charakter.kaempferHitzkopf, true))
            {
                instance.LTextsMulitAusw[2].text += " " + Sprache.Text(112) + " +10";
            }
           
            // This only turns the swap-request control on when the state is aktiv and never turns
            // it off; turning it off is left to GUIAnlegen, Auswechselwunsch and Auswechselung.
            if(pNutzer2.nutzerMatchEvent.Wechselwunschbutton == NutzerMatchEvent.MatchButtonStats.aktiv)
            {
                instance.mySonder2ImageMulitAusw.enabled = true;
                instance.mySonder2ButtonMulitAusw.enabled    = true;
            }
            // Kraft
            UpdateKraft(pNutzer2,2);
        }
        else if(dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.nuraufderBank
                 || dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdausgewechselt
                 || dSpieler.spielStats.wurdeVerletzt())
        {
            // Physis
            if(dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdausgewechselt
               || dSpieler.spielStats.wurdeVerletzt())
            {
                instance.LTextsMulitAusw[3].text = Sprache.Text(855); // verletzt
            }
            else
            {
                instance.LTextsMulitAusw[3].text =
                    pNutzer2.spielverhalten.ErsatzbankString; // ErsatzbankString
            }
            instance.FeldPosMulitAusw[2].SetActive(false);
            instance.FeldPosMulitAusw[1].SetActive(true);
            instance.FeldPosMulitAusw[0].SetActive(false);
        }
        else if(dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.AusgewechseltNachHinausstellung 
                || dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.Hinausgestellt
                || dSpieler.spielStats.m_Strafe   == Enums.Strafe.rot
                || dSpieler.spielStats.m_Strafe   == Enums.Strafe.gelbrot)
        {
            // Rot-Gestraft
            if(dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.Hinausgestellt)
            {
                instance.LTextsMulitAusw[3].text = Sprache.Text(1184); // hinausgestellt
            }
            else
            {
                instance.LTextsMulitAusw[3].text
                    = pNutzer2.spielverhalten.ErsatzbankString; // ErsatzbankString;
            }
            instance.FeldPosMulitAusw[2].SetActive(false);
            instance.FeldPosMulitAusw[1].SetActive(true);
            instance.FeldPosMulitAusw[0].SetActive(false);
        }
        else if(dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.nichtimKader
                || dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.vorSpielVerletzt)
        {
            // A remaining absence above zero shows the injury text; zero or less shows the stand
            // text.
            if(dSpieler.m_Ausfalldauer > 0)
            {
                instance.LTextsMulitAusw[4].text = Sprache.Text(1045); //"Verletzt";
            }
            else
            {
                instance.LTextsMulitAusw[4].text
                    = pNutzer2.spielverhalten.TribuenenString; // TribuenenString;
            }
            instance.FeldPosMulitAusw[2].SetActive(true);
            instance.FeldPosMulitAusw[1].SetActive(false);
            instance.FeldPosMulitAusw[0].SetActive(false);
        }
    }
    /// <summary>
    /// Redraws the main left panel for pNutzer using the same branch order as the guest version. It
    /// is called after every change to the player's state, including clicks and substitutions.
    /// </summary>
    public static void UpdateLinkeTickerGUI()
    {
        if(pNutzer == null)
        {
            return;
        }

        // The player is read fresh on each call, so the panel follows the latest match state.
        Spieler dSpieler = pNutzer.m_NutzerSpieler;

        instance.FeldText.text = pNutzer.m_NutzerSpieler.spielStats.PositionString();

        // Inhalt Position
        if(dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld
           || dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt)
        {
            instance.FeldPos[2].SetActive(false);
            instance.FeldPos[1].SetActive(false);
            instance.FeldPos[0].SetActive(true);
            // Physis
            instance.LTexts[0].text =
                pNutzer.spielverhalten.einsatzStringkurz; // Ein in Übersetzen
            instance.LTexts[1].text = pNutzer.spielverhalten.haerteString;         // Ein in Übersetzen
            instance.LTexts[2].text = (pNutzer.m_NutzerSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.PhysisKraft)).ToString();
           
           if(pNutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.kaempferHitzkopf, true))
            {
                instance.LTexts[2].text += " " + Sprache.Text(112) + " +10";
            }
           
            
            if(pNutzer.nutzerMatchEvent.Wechselwunschbutton == NutzerMatchEvent.MatchButtonStats.aktiv)
            {
                instance.mySonder2Image.enabled  = true;
                instance.mySonder2Button.enabled = true;
            }
            // Kraft
            UpdateKraft(pNutzer,0);
        }
        else if(dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.nuraufderBank
                || dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdausgewechselt
                || dSpieler.spielStats.wurdeVerletzt())
        {
            // Physis
            if(dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdausgewechselt
               || dSpieler.spielStats.wurdeVerletzt())
            {
                instance.LTexts[3].text = Sprache.Text(855); // verletzt
            }
            else
            {
                instance.LTexts[3].text = pNutzer.spielverhalten.ErsatzbankString; // ErsatzbankString
            }
            instance.FeldPos[2].SetActive(false);
            instance.FeldPos[1].SetActive(true);
            instance.FeldPos[0].SetActive(false);
        }
        else if(dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.AusgewechseltNachHinausstellung 
                || dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.Hinausgestellt
                || dSpieler.spielStats.m_Strafe   == Enums.Strafe.rot
                || dSpieler.spielStats.m_Strafe   == Enums.Strafe.gelbrot)
        {
            // Rot-Gestraft
            if(dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.Hinausgestellt)
            {
                instance.LTexts[3].text = Sprache.Text(1184); // hinausgestellt
            }
            else
            {
                instance.LTexts[3].text
                    = pNutzer.spielverhalten.ErsatzbankString; // ErsatzbankString;
            }
            instance.FeldPos[2].SetActive(false);
            instance.FeldPos[1].SetActive(true);
            instance.FeldPos[0].SetActive(false);
        }
        else if(dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.nichtimKader
                || dSpieler.spielStats.m_wechsel == Enums.SpielPlatz.vorSpielVerletzt)
        {
            if(dSpieler.m_Ausfalldauer > 0)
            {
                instance.LTexts[4].text = Sprache.Text(1045); //"Verletzt";
            }
            else
            {
                instance.LTexts[4].text
                    = pNutzer.spielverhalten.TribuenenString; // TribuenenString;
            }
            instance.FeldPos[2].SetActive(true);
            instance.FeldPos[1].SetActive(false);
            instance.FeldPos[0].SetActive(false);
        }
    }

    /// <summary>
    /// Reads the user's own stats from spielStats and the team figures from szenenManager.Ticker,
    /// so szenenManager must be assigned in the scene.
    /// </summary>
    public static void UpdateRechteTickerGUI()
    {
        if(pNutzer == null)
        {
            return;
        }
        //gesammelte Tore mit zweiter Stelle bei Spezialbehandlungen
        instance.RTexts[3].text = pNutzer.m_NutzerSpieler.spielStats.GetToreOhneSO().ToString(); 
        //Schüsse aufs Tor
        instance.RTexts[4].text  = pNutzer.m_NutzerSpieler.spielStats.m_Torschuesse.ToString(); 
        // Grösste Chance
        instance.RTexts[5].text  = pNutzer.m_NutzerSpieler.spielStats.m_Chancenanzahl.ToString();;
        // Strafen
        // Gelb-Gestrafte und Rot-Gestrafte
        int dGelb = 0;
        int dRot  = 0;
        if(pNutzer.m_NutzerSpieler.spielStats.m_Strafe == Enums.Strafe.rot)
        {
            dRot = 1;
        }
        if(pNutzer.m_NutzerSpieler.spielStats.m_Strafe == Enums.Strafe.gelb)
        {
            dGelb = 1;
        }
        else if(pNutzer.m_NutzerSpieler.spielStats.m_Strafe == Enums.Strafe.gelbrot)
        {
            dGelb = 2;
        }
        instance.RTexts[6].text = dGelb + "/" + dRot;
        // Mannschaftswerte
        instance.RTexts[7].text = instance.szenenManager.Ticker.HeimChance.ToString();
        instance.RTexts[8].text = instance.szenenManager.Ticker.HeimTorschuss.ToString();
        instance.RTexts[9].text = instance.szenenManager.Ticker.GastChance.ToString();
        instance.RTexts[10].text = instance.szenenManager.Ticker.GastTorschuss.ToString();
        // Expected goals are stored in thousandths, for example 1500 becomes 1.5 and is shown as
        // "1.50".
        float Wert  = instance.szenenManager.Ticker.HeimXGoals / 1000F;
        string Wert1 = string.Format("{0:F2}", Wert);
        instance.RTexts[11].text = Wert1;
        Wert  = instance.szenenManager.Ticker.GastXGoals / 1000F;
        Wert1 = string.Format("{0:F2}", Wert);
        instance.RTexts[12].text = Wert1;
    }

    // Typ 0- Einzel 1-Multi Heim 2-Multi Gast
    public static void UpdateKraft(Nutzer dNutzer, int Typ)
    {
        if(Typ == 0)
        {
           instance.Physis.SetValue(dNutzer.nutzerMatchEvent.m_Kraft);
        }
        else
        {
           instance.PhysisMulitAusw.SetValue(dNutzer.nutzerMatchEvent.m_Kraft);
        }
    }
    /// <summary>
    /// Pauses only when the ticker is active, a live game exists, the clock is running and it is
    /// not half time; otherwise the click has no effect.
    /// </summary>
    public static void GameButtonPausieren()
    {
        if(PopUp)
        {
            return;
        }
        if(Main_Grafik.BlockMainScreenInput)
        {
            return;
        }

        SpielZeit dDPause = SpielZeit.Pause;
        if(instance.szenenManager.isTickerActive()
           && instance.szenenManager.sc_live != null
           && instance.Pausiert                          == SpielZeit.laueft
           && instance.szenenManager.sc_live.currentState != SC_LiveSpiel_SM.LiveSpielState.Halbzeit)
        {
            // The match flow is paused first, and the state and buttons follow, so the display
            // never shows a pause that did not happen.
            instance.szenenManager.sc_live.ablauf.Pause();
            instance.Pausiert = dDPause;
            PauseButtonAktivieren();
        }
    }

    /// <summary>
    /// Shows pause as selected and disables its Button so it cannot be pressed again while paused.
    /// The Image objects must carry a Button component, or GetComponent returns null here.
    /// </summary>
    public static void PauseButtonAktivieren()
    {
        if(Game.istMultiplayerSpiel)
        {
            instance.PauseButtonMulti.sprite = instance.SelektPause;
            instance.PauseButtonMulti.GetComponent<UnityEngine.UI.Button>().enabled = false;
            instance.PlayButtonMulti.sprite = instance.UnSelektPlay;
            instance.PlayButtonMulti.GetComponent<UnityEngine.UI.Button>().enabled = true;
            instance.PauseInfo.SetActive(true);
        }
        else
        {
            instance.PauseButton.sprite = instance.SelektPause;
            instance.PauseButton.GetComponent<UnityEngine.UI.Button>().enabled = false;
            instance.PlayButton.sprite = instance.UnSelektPlay;
            instance.PlayButton.GetComponent<UnityEngine.UI.Button>().enabled = true;
            instance.PauseInfo.SetActive(true);
        }
    }

    /// <summary>
    /// Reverse of PauseButtonAktivieren: pause becomes clickable, play is disabled and the pause
    /// notice is hidden.
    /// </summary>
    public static void PauseButtonDeAktivieren()
    {
        if(Game.istMultiplayerSpiel)
        {
            instance.PauseButtonMulti.sprite = instance.UnSelektPause;
            instance.PauseButtonMulti.GetComponent<UnityEngine.UI.Button>().enabled = true;
            instance.PlayButtonMulti.sprite = instance.SelektPlay;
            instance.PlayButtonMulti.GetComponent<UnityEngine.UI.Button>().enabled = false;
            instance.PauseInfo.SetActive(false);
        }
        else
        {
            instance.PauseButton.sprite = instance.UnSelektPause;
            instance.PauseButton.GetComponent<UnityEngine.UI.Button>().enabled = true;
            instance.PlayButton.sprite = instance.SelektPlay;
            instance.PlayButton.GetComponent<UnityEngine.UI.Button>().enabled = false;
            instance.PauseInfo.SetActive(false);
        }
    }

    // im Ticker
    public static void GamePausieren(SpielZeit wasPause)
    {
        // Same checks as GameButtonPausieren, but Pausiert records the caller's reason. Because
        // both resume methods only test for anything other than laueft, either of them ends any
        // pause reason.
        if(PopUp)
        {
            return;
        }
        if(Main_Grafik.BlockMainScreenInput)
        {
            return;
        }
        
        if(instance.szenenManager.isTickerActive()
           && instance.szenenManager.sc_live != null
           && instance.Pausiert == SpielZeit.laueft
           && instance.szenenManager.sc_live.currentState != SC_LiveSpiel_SM.LiveSpielState.Halbzeit)
        {
            instance.szenenManager.sc_live.ablauf.Pause();
            instance.Pausiert = wasPause;
            PauseButtonAktivieren();
        }
    }
    // Fortsetzen vom Butten
    public static void GameButtonFortsetzen()
    {
        if(PopUp)
        {
            return;
        }
        if(Main_Grafik.BlockMainScreenInput)
        {
            return;
        }

        // Resuming goes through SC_MouseHandler.instance.Klickbutton instead of the match flow
        // directly, and does nothing at half time or when no mouse handler exists.
        if(SC_MouseHandler.instance != null && instance.Pausiert != SpielZeit.laueft
           && instance.szenenManager.sc_live.currentState != SC_LiveSpiel_SM.LiveSpielState.Halbzeit)
        {
            SC_MouseHandler.instance.Klickbutton();
            instance.Pausiert = SpielZeit.laueft;
            PauseButtonDeAktivieren();
        }
    }
    
    // im Ticker
    public static void GameFortsetzen()
    {
        if(SC_MouseHandler.instance != null
           && instance.Pausiert != SpielZeit.laueft
           && instance.szenenManager.sc_live.currentState != SC_LiveSpiel_SM.LiveSpielState.Halbzeit)
        {
            SC_MouseHandler.instance.Klickbutton();
            instance.Pausiert = SpielZeit.laueft;
            PauseButtonDeAktivieren();
        }
    }

    #region Sonstiges    
    // Einstellungen Icons
    public Text  mySonder1;
    public Image mySonder1Image;
    public UnityEngine.UI.Button mySonder1Button;

    public Text  mySonder2;
    public Image mySonder2Image;
    public UnityEngine.UI.Button mySonder2Button;

    public Text  mySonder1MulitAusw;
    public Image mySonder1ImageMulitAusw;
    public UnityEngine.UI.Button mySonder1ButtonMulitAusw;

    public Text  mySonder2MulitAusw;
    public Image mySonder2ImageMulitAusw;
    public UnityEngine.UI.Button mySonder2ButtonMulitAusw;

    // Stats
    private static void SetSonderSkill(Spieler dSpieler, Nutzer dNutzer, int Typ)
    {
        // Kampfbutton
        if(Typ == 0 || Typ == 1)
        {
            instance.mySonder1.text = "";
            instance.mySonder1Image.enabled  = false;
            instance.mySonder1Button.enabled = false;
            // Einstellungen Icons
            if(dNutzer.nutzerMatchEvent.Kampfbutton == NutzerMatchEvent.MatchButtonStats.aktiv)
            {
                instance.mySonder1.text = Spieler_H.SpecialSkillText((int)Enums.SpecialSkill.Kampfschwein);
                instance.mySonder1Image.enabled      = true;
                instance.mySonder1Button.enabled     = true;
            }
            else
            {
                instance.mySonder1.text = "";
            }
        }
        else
        {
            instance.mySonder1MulitAusw.text = "";
            instance.mySonder1ImageMulitAusw.enabled  = false;
            instance.mySonder1ButtonMulitAusw.enabled = false;

            Debug.Log("Stelle 2 dNutzer.nutzerMatchEvent.Kampfbutton" + dNutzer.nutzerMatchEvent.Kampfbutton.ToString());
            // Einstellungen Icons
            if(dNutzer.nutzerMatchEvent.Kampfbutton == NutzerMatchEvent.MatchButtonStats.aktiv)
            {
                instance.mySonder1MulitAusw.text = Spieler_H.SpecialSkillText((int)Enums.SpecialSkill.Kampfschwein);
                instance.mySonder1ImageMulitAusw.enabled      = true;
                instance.mySonder1ButtonMulitAusw.enabled     = true;
            }
            else
            {
                instance.mySonder1MulitAusw.text = "";
            }
        }
       
    }

    /// <summary>
    /// UI click target. Typ 0 or 1 acts on pNutzer and any other value acts on pNutzer2. After the
    /// click the button and panel are redrawn from whatever state KampfschweinKlick leaves behind.
    /// </summary>
    public void SonderKampfKlick(int Typ)
    {
        if(PopUp)
        {
            return;
        }
        if(Main_Grafik.BlockMainScreenInput)
        {
            return;
        }

        if(Typ == 0 || Typ == 1)
        {
            pNutzer.nutzerMatchEvent.KampfschweinKlick();
            SetSonderSkill(pNutzer.m_NutzerSpieler, pNutzer, Typ);
        
            UpdateLinkeTickerGUI();
        }
        else
        {
            pNutzer2.nutzerMatchEvent.KampfschweinKlick();
            SetSonderSkill(pNutzer2.m_NutzerSpieler, pNutzer2, Typ);
            UpdateLinkeTickerGUIMulti();
        }
    }


    /// <summary>
    /// Records the swap request, labels it with text 1044 and disables its controls. Only
    /// Einwechselung enables the main controls again.
    /// </summary>
    public void Auswechselwunsch(int Typ)
    {
        if(PopUp)
        {
            return;
        }
        if(Main_Grafik.BlockMainScreenInput)
        {
            return;
        }
        
        if(Typ == 0 || Typ == 1)
        {
            pNutzer.nutzerMatchEvent.WechselwunschKlick();
            instance.mySonder2.text = Sprache.Text(1044); // verbraucht
            instance.mySonder2Image.enabled   = false;
            instance.mySonder2Button.enabled  = false;
            UpdateLinkeTickerGUI();
        }
        else
        {
            pNutzer2.nutzerMatchEvent.WechselwunschKlick();
            instance.mySonder2MulitAusw.text = Sprache.Text(1044); // verbraucht
            instance.mySonder2ImageMulitAusw.enabled   = false;
            instance.mySonder2ButtonMulitAusw.enabled  = false;
            UpdateLinkeTickerGUIMulti();
        }
    }

    // Aufruf von Spieler (z.B. über Character) 
    public void SetSonderSExtern()
    {
        if(Game.istMultiplayerSpiel)
        {
            SetSonderSkill(pNutzer.m_NutzerSpieler, pNutzer,1);
            SetSonderSkill(pNutzer2.m_NutzerSpieler, pNutzer2,2);
        }
        else
        {
            if(pNutzer == null)
            {
                pNutzer = Game.getcurrentPlayer();
            }
            SetSonderSkill(pNutzer.m_NutzerSpieler, pNutzer,0);
        }
        UpdateLinkeTickerGUI();
        // Multi
        if(Game.istMultiplayerSpiel)
        {
            UpdateLinkeTickerGUIMulti();
        }
    }

    /// <summary>
    /// Restores the swap-request label and enables only the main controls, not the guest's, before
    /// redrawing.
    /// </summary>
    public void Einwechselung(int Typ)
    {
        instance.mySonder2.text      = Sprache.Text(1042); // Auswechselwunsch
        instance.mySonder2Image.enabled   = true;
        instance.mySonder2Button.enabled  = true;
        UpdateLinkeTickerGUI();
        // Multi
        if(Game.istMultiplayerSpiel)
        {
            UpdateLinkeTickerGUIMulti();
        }
    }

    /// <summary>
    /// Same label reset as Einwechselung, but the main controls are disabled.
    /// </summary>
    public void Auswechselung()
    {
        instance.mySonder2.text = Sprache.Text(1042); // Auswechselwunsch
        instance.mySonder2Image.enabled   = false;
        instance.mySonder2Button.enabled  = false;
        UpdateLinkeTickerGUI();
        // Multi
        if(Game.istMultiplayerSpiel)
        {
            UpdateLinkeTickerGUIMulti();
        }
    }

    /// <summary>
    /// Awake clears these portraits; GUIAnlegen fills them through SetSpielerSprite.
    /// </summary>
    public Image imageLeft;
    public Image imageRightMulitAusw;

    /// <summary>
    /// Builds a portrait sprite from GUI_Token.instance.Potraits using the user's m_Foto_ID, and
    /// falls back to index 0 when the ID is past the end; for example, with 12 portraits, ID 12
    /// uses portrait 0. A null user gives a null sprite, which leaves the Image empty.
    /// </summary>
    static Sprite SetSpielerSprite(Nutzer Ich)
    {
        Sprite spriteImage = null;
        Texture2D texture = null;

        if(Ich != null)
        {
            if(GUI_Token.instance.Potraits.Count > Ich.m_Foto_ID)
            {
                texture = GUI_Token.instance.Potraits[(int)Ich.m_Foto_ID];
            }
            else
            {
                texture = GUI_Token.instance.Potraits[0];
            }
        }

        Rect rect;
        Vector2 pivot = new Vector2(0.5f, 0.5f);
        if(Ich != null)
        {
            // The sprite covers the whole texture with a centred pivot, and each call creates a
            // new Sprite.
            rect = new Rect(0, 0, texture.width, texture.height);
            spriteImage = Sprite.Create(texture, rect, pivot);
        }

        return spriteImage;
    }
    #endregion
}
