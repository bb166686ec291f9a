/*
 * Draws the tutorial overlay one step at a time. A lazily built singleton keeps one exit button,
 * one retry button and one text label. Paint reads the saved step number TTutorial, sets the
 * static SchirmBlocked level and hands the step to PaintPhase. PaintPhase first lets SetSchirm
 * place the widgets and fill their texts, then draws the step's two Tutorial_Token textures and
 * the label, and on a click or Escape writes the next step back through SavePrefs. All rects come
 * from the shared Positions table, which LoadPositons fills from a layout CSV.
 */
using UnityEngine;
using System; 
using UnityEngine.UI;

public class TutorialDialog
{
    public Button ExitButton;

    public Button WiederholungButton;
    public Label TextLabel;

    /// <summary>
    /// Shared single dialog, built on demand by GetInstance and dropped again by Nullstellen.
    /// </summary>
    private static TutorialDialog instance = null;

    /// <summary>
    /// Layout rects grouped per screen as character texture, exit button, bubble texture and label,
    /// e.g. step 0 uses 0 to 3 and step 17 uses 53 to 56. Step 11 adds 32 for the retry button, and
    /// 57 to 60 are the non-tournament variant of step 1. The array LoadPositons returns therefore
    /// needs at least 61 entries, or the highest indices throw IndexOutOfRangeException.
    /// </summary>
    public static Rect[] Positions = new Rect[100];

    /// <summary>
    /// Paint sets it to 1, 2 or 3 depending on the step, and leaving step 11 or 17 through the exit
    /// button puts it back to 0.
    /// </summary>
    public static int SchirmBlocked = 0;
    // Names for SchirmBlocked: 0 blocks nothing, 2 is the level of the steps in the shooting scene.
    public enum BLOCK_MODE { Not = 0, NotButBallChallenge = 2 }

    /// <summary>
    /// Set by the retry button of step 11; while true, step 2 shows the alternative character
    /// texture and text. Only the constructor sets it false.
    /// </summary>
    public Boolean Wiederholung;

    public TutorialDialog() {
        this.Wiederholung = false;
    }

    /// <summary>
    /// The next GetInstance then builds a fresh dialog, subscribes again and recreates the widgets.
    /// </summary>
    public void Nullstellen() {
        instance = null;
    }

    public static TutorialDialog GetInstance() {    //Initialisieren von Spielstart
        if (instance == null) {
            instance = new TutorialDialog();
            instance.CheckInEvents();
            instance.StatrSchirm();
        }
        return instance;
    }

    /// <summary>
    /// Creates each widget only when missing, so a repeat call keeps existing texts, but it always
    /// resets the start positions and the label's anchor, colour and font size.
    /// </summary>
    public void StatrSchirm() {
        if (ExitButton == null) {
            ExitButton = new Button();
            ExitButton.m_Typ = 66;
            ExitButton.m_Ebene = 1;
        }
        // Rect is a struct, so this copies the current table entry; a later LoadPositons moves the
        // widget only once SetSchirm copies again.
        ExitButton.m_Pos = Positions[1];

        if (WiederholungButton == null)
        {
            WiederholungButton = new Button();
            WiederholungButton.m_Typ = 8;
            WiederholungButton.m_Ebene = 1;
        }
        WiederholungButton.m_Pos = Positions[32];

        if (TextLabel == null) {
            TextLabel = new Label();
        }

        TextLabel.m_Alligment = TextAnchor.UpperLeft;
        TextLabel.m_Pos = Positions[3];
        TextLabel.m_Farbe = Enums.Farbe.schwarz;
        TextLabel.m_Fontgr = 20;
    }

    /// <summary>
    /// Runs on every PaintPhase call, so positions and texts follow the current step. Steps with no
    /// case (4, 6, 8, 10 and above 17) leave the widgets as the previous step set them. Cases that
    /// skip ExitButton.m_Text keep the earlier button text.
    /// </summary>
    private void SetSchirm(int phase) {
        switch (phase)
        {
            case 0: //Spielstart
                ExitButton.m_Typ = 66;
                ExitButton.m_Text = Sprache.TextTut(0);
                ExitButton.m_Pos = Positions[1];

                TextLabel.m_Pos = Positions[3];
                TextLabel.m_Text = Sprache.TextTut(1);
                break;

            case 1: //Turnier
                // Outside a tournament the step uses its own group, rects 58 and 60 with text 20,
                // and the break skips the tournament placement.
                if (!Game.IstTurnier()) { 
                    ExitButton.m_Pos = Positions[58]; 
                    TextLabel.m_Pos = Positions[60]; 
                    TextLabel.m_Text = Sprache.TextTut(20); 
                    break;
                } //Immer OK if kein-Turnier

                ExitButton.m_Pos = Positions[5]; 
                TextLabel.m_Pos = Positions[7];
                TextLabel.m_Text = Sprache.TextTut(2);

                break;

            case 2: //Freiplätze
                ExitButton.m_Typ = 66;
                ExitButton.m_Text = Sprache.TextTut(0);
                ExitButton.m_Pos = Positions[9];
                
                TextLabel.m_Pos = Positions[11];
                // Text 10 replaces text 3 after the player chose a retry in step 11.
                if (Wiederholung) { TextLabel.m_Text = Sprache.TextTut(10);} else { TextLabel.m_Text = Sprache.TextTut(3);}
                break;

            case 3: //Verfügbarkeit
                ExitButton.m_Pos = Positions[13];
                TextLabel.m_Pos = Positions[15];
                TextLabel.m_Text = Sprache.TextTut(4);
                break;

            case 5: //Spielvorbereitung
                ExitButton.m_Pos = Positions[17];
                TextLabel.m_Pos = Positions[19];
                TextLabel.m_Text = Sprache.TextTut(5);
                break;

            case 7: //Spielerzug
                ExitButton.m_Pos = Positions[21];
                TextLabel.m_Pos = Positions[23];
                TextLabel.m_Text = Sprache.TextTut(6);
                break;

            case 9: //Spielerzug-Roboter
                ExitButton.m_Pos = Positions[25];
                TextLabel.m_Pos = Positions[27];
                TextLabel.m_Text = Sprache.TextTut(7);
                break;

            case 11: //Abschluß
                ExitButton.m_Text = Sprache.TextTut(19);
                ExitButton.m_Pos = Positions[29];
                WiederholungButton.m_Text = Sprache.TextTut(11);
                WiederholungButton.m_Pos = Positions[32];
                TextLabel.m_Pos = Positions[31];
                TextLabel.m_Text = Sprache.TextTut(8);
                // Uses the same curRound test that decides whether PaintPhase shows the retry
                // button; curRound 4 shows hint and button, curRound 5 neither.
                if (GameStarter.instance.curRound < 5) { TextLabel.m_Text = TextLabel.m_Text + Sprache.TextTut(9);} //Zeit für Wiederholung
                break;

            case 12: //TuEin
                ExitButton.m_Text = Sprache.TextTut(0);
                ExitButton.m_Pos = Positions[34];
                TextLabel.m_Pos = Positions[36];
                TextLabel.m_Text = Sprache.TextTut(12);
                break;

            case 13: //TuEin
                ExitButton.m_Pos = Positions[38];
                TextLabel.m_Pos = Positions[40];
                TextLabel.m_Text = Sprache.TextTut(13);
                break;

            case 14: //TuEin
                ExitButton.m_Pos = Positions[42];
                TextLabel.m_Pos = Positions[44];
                TextLabel.m_Text = Sprache.TextTut(14);
                break;

            case 15: //TuEin
                ExitButton.m_Pos = Positions[46];
                TextLabel.m_Pos = Positions[48];
                TextLabel.m_Text = Sprache.TextTut(15);
                break;

            case 16: //TuEin
                ExitButton.m_Pos = Positions[50];
                TextLabel.m_Pos = Positions[52];
                TextLabel.m_Text = Sprache.TextTut(16);
                break;

            case 17: //TurnierAbschluß
                ExitButton.m_Text = Sprache.TextTut(18);
                ExitButton.m_Pos = Positions[54];
                TextLabel.m_Pos = Positions[56];
                TextLabel.m_Text = Sprache.TextTut(17);
                break;
        }
    }

    /// <summary>
    /// Each later if also overwrites SchirmBlocked when a step advanced. A step moved backwards,
    /// like the retry from 11 to 2, or set to 99, matches no later if and is first drawn on the
    /// next call. Values outside 0 to 17 draw nothing and leave SchirmBlocked unchanged.
    /// </summary>
    public void Paint()
    {

        if (Einstellungen.instance.TTutorial == 0) { SchirmBlocked = 1; PaintPhase(0);} //Spielstart
        if (Einstellungen.instance.TTutorial == 1) { SchirmBlocked = 2; PaintPhase(1);} //Turnier
        if (Einstellungen.instance.TTutorial == 2) { SchirmBlocked = 2; PaintPhase(2);} //Freiplätze
        if (Einstellungen.instance.TTutorial == 3) { SchirmBlocked = 1; PaintPhase(3);} //Verfügbarkeit
        // Steps 4, 6, 8 and 10 have no case in PaintPhase, so they only set SchirmBlocked to 2 and
        // draw nothing.
        if (Einstellungen.instance.TTutorial == 4) { SchirmBlocked = 2; PaintPhase(4);} //für 3 Türmchen
        if (Einstellungen.instance.TTutorial == 5) { SchirmBlocked = 2; PaintPhase(5);} //Spielvorbereitung
        if (Einstellungen.instance.TTutorial == 6) { SchirmBlocked = 2; PaintPhase(6);} //für 3 Türmchen
        if (Einstellungen.instance.TTutorial == 7) { SchirmBlocked = 2; PaintPhase(7);} //Spielerzug
        if (Einstellungen.instance.TTutorial == 8) { SchirmBlocked = 2; PaintPhase(8);} //nichts
        if (Einstellungen.instance.TTutorial == 9) { SchirmBlocked = 2; PaintPhase(9);} //Spielerzug-Robo
        if (Einstellungen.instance.TTutorial == 10) { SchirmBlocked = 2; PaintPhase(10);} //nichts
        if (Einstellungen.instance.TTutorial == 11) { SchirmBlocked = 2; PaintPhase(11);} //Abschluß
        if (Einstellungen.instance.TTutorial == 12) { SchirmBlocked = 3; PaintPhase(12);} //Timmy Ed
        if (Einstellungen.instance.TTutorial == 13) { SchirmBlocked = 3; PaintPhase(13);} //kompliment
        if (Einstellungen.instance.TTutorial == 14) { SchirmBlocked = 3; PaintPhase(14);} //kompliment
        if (Einstellungen.instance.TTutorial == 15) { SchirmBlocked = 3; PaintPhase(15);} //kompliment
        if (Einstellungen.instance.TTutorial == 16) { SchirmBlocked = 3; PaintPhase(16);} //kompliment
        if (Einstellungen.instance.TTutorial == 17) { SchirmBlocked = 3; PaintPhase(17); } //Abschluß Turnier
    }

    /// <summary>
    /// Steps 1, 3 and 5 paint no exit button and read no Escape, so this method never moves the
    /// step on from them.
    /// </summary>
    public void PaintPhase(int phase)
    {
        SetSchirm(phase);

        switch (phase)
        {
            case 0: //Spielstart
                GUI.DrawTexture(Positions[0], Tutorial_Token.instance.Goalinho[0]);
                GUI.DrawTexture(Positions[2], Tutorial_Token.instance.Blasen[0]);
                TextLabel.Paint();
                // Escape is read through Input.GetKeyDown, which is true for a whole frame, so
                // IMGUI can handle it in several OnGUI events within that frame. Steps 11 to 17,
                // which the chained ifs in Paint draw one after the other, read it through
                // EscapeGedrueckt, so one press moves on only one step.
                if (ExitButton.Paint() || Input.GetKeyDown(KeyCode.Escape)) { Einstellungen.instance.TTutorial = 1; Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial); }
                break;

            case 1: //Turnier
                if (!Game.IstTurnier()) { //Immer OK if kein-Turnier
                    GUI.DrawTexture(Positions[57], Tutorial_Token.instance.Goalinho[9]); GUI.DrawTexture(Positions[59], Tutorial_Token.instance.Blasen[0]); TextLabel.Paint(); 
                    break;
                }
                GUI.DrawTexture(Positions[4], Tutorial_Token.instance.Goalinho[8]);
                GUI.DrawTexture(Positions[6], Tutorial_Token.instance.Blasen[1]);
                TextLabel.Paint();
                break;

            case 2: //Freiplätze
                if (Wiederholung) { GUI.DrawTexture(Positions[8], Tutorial_Token.instance.Goalinho[6]); } else { GUI.DrawTexture(Positions[8], Tutorial_Token.instance.Goalinho[1]); }
                GUI.DrawTexture(Positions[10], Tutorial_Token.instance.Blasen[1]);
                TextLabel.Paint();
                // Step 2 goes straight to 3, and Paint's later if paints step 3 within the same
                // call.
                if (ExitButton.Paint() || Input.GetKeyDown(KeyCode.Escape)) { Einstellungen.instance.TTutorial = 3; Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial); }
                break;

            case 3: //Verfügbarkeit
                GUI.DrawTexture(Positions[12], Tutorial_Token.instance.Goalinho[3]);
                GUI.DrawTexture(Positions[14], Tutorial_Token.instance.Blasen[0]);
                TextLabel.Paint();
                break;

            case 5: //Spielvorbereitung
                GUI.DrawTexture(Positions[16], Tutorial_Token.instance.Goalinho[9]);
                GUI.DrawTexture(Positions[18], Tutorial_Token.instance.Blasen[3]);
                TextLabel.Paint();
                break;

            case 7: //Spielerzug
                GUI.DrawTexture(Positions[20], Tutorial_Token.instance.Goalinho[4]);
                GUI.DrawTexture(Positions[22], Tutorial_Token.instance.Blasen[3]);
                TextLabel.Paint();
                // Moving on to step 8 also switches on slow motion in the player manager.
                if (ExitButton.Paint() || Input.GetKeyDown(KeyCode.Escape)) { SchirmBlocked = 2; Einstellungen.instance.TTutorial = 8; Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial); GameStarter.instance.szenenManager.playerManager.SetSlowMotion(true); }
                break;

            case 9: //Spielerzug-Roboter
                GUI.DrawTexture(Positions[24], Tutorial_Token.instance.Goalinho[2]);
                GUI.DrawTexture(Positions[26], Tutorial_Token.instance.Blasen[2]);
                TextLabel.Paint();
                if (ExitButton.Paint() || Input.GetKeyDown(KeyCode.Escape)) { SchirmBlocked = 2; Einstellungen.instance.TTutorial = 10; Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial); GameStarter.instance.szenenManager.playerManager.SetSlowMotion(true); }
                break;

            case 11: //Abschluß
                GUI.DrawTexture(Positions[28], Tutorial_Token.instance.Goalinho[1]);
                GUI.DrawTexture(Positions[30], Tutorial_Token.instance.Blasen[3]);
                TextLabel.Paint();
                // Leaving the tutorial game saves step 12 and clears SchirmBlocked, then calls
                // Auswertung, ResetGame and SetScene(false) in that order. Since 12 is already
                // stored, Paint's if for step 12 draws that screen within the same call.
                if (ExitButton.Paint() || EscapeGedrueckt()) { SchirmBlocked = 0; Einstellungen.instance.TTutorial = 12; Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial); GameStarter.instance.Auswertung();  GameStarter.instance.ResetGame(); GameStarter.instance.SetScene(false); }
                if (GameStarter.instance.curRound < 5) { //Zeit für Wiederholung
                    // The retry sets Wiederholung before ResetGame and returns to step 2, which is
                    // lower than 11, so Paint shows it only from the next call on.
                    if (WiederholungButton.Paint()) { SchirmBlocked = 2; Einstellungen.instance.TTutorial = 2; Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial); GameStarter.instance.Auswertung(); Wiederholung = true; GameStarter.instance.ResetGame(); GameStarter.instance.SetScene(false);}
                }
                break;

            case 12: //Timmy Ed
                GUI.DrawTexture(Positions[33], Tutorial_Token.instance.Goalinho[2]);
                GUI.DrawTexture(Positions[35], Tutorial_Token.instance.Blasen[2]);
                TextLabel.Paint();
                if (ExitButton.Paint() || EscapeGedrueckt()) { SchirmBlocked = 3; Einstellungen.instance.TTutorial = 13; Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial); }
                break;
                
            case 13: //komp  
                GUI.DrawTexture(Positions[37], Tutorial_Token.instance.Goalinho[9]);
                GUI.DrawTexture(Positions[39], Tutorial_Token.instance.Blasen[2]);
                TextLabel.Paint();
                if (ExitButton.Paint() || EscapeGedrueckt()) { SchirmBlocked = 3; Einstellungen.instance.TTutorial = 14; Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial); }
                break;

            case 14: //komp
                GUI.DrawTexture(Positions[41], Tutorial_Token.instance.Goalinho[8]);
                GUI.DrawTexture(Positions[43], Tutorial_Token.instance.Blasen[2]);
                TextLabel.Paint();
                if (ExitButton.Paint() || EscapeGedrueckt()) { SchirmBlocked = 3; Einstellungen.instance.TTutorial = 15; Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial); }
                break;

            case 15: //komp 
                GUI.DrawTexture(Positions[45], Tutorial_Token.instance.Goalinho[8]);
                GUI.DrawTexture(Positions[47], Tutorial_Token.instance.Blasen[3]);
                TextLabel.Paint();
                if (ExitButton.Paint() || EscapeGedrueckt()) { SchirmBlocked = 3; Einstellungen.instance.TTutorial = 16; Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial); }
                break;

            case 16: //komp
                GUI.DrawTexture(Positions[49], Tutorial_Token.instance.Goalinho[8]);
                GUI.DrawTexture(Positions[51], Tutorial_Token.instance.Blasen[3]);
                TextLabel.Paint();
                if (ExitButton.Paint() || EscapeGedrueckt()) { SchirmBlocked = 3; Einstellungen.instance.TTutorial = 17; Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial); }
                break;

            case 17: //TurnierAbschluß    
                GUI.DrawTexture(Positions[53], Tutorial_Token.instance.Goalinho[0]);
                GUI.DrawTexture(Positions[55], Tutorial_Token.instance.Blasen[0]);
                TextLabel.Paint();
                // 99 matches no if in Paint, so from then on the dialog draws nothing and
                // SchirmBlocked stays 0.
                if (ExitButton.Paint() || EscapeGedrueckt()) { SchirmBlocked = 0; Einstellungen.instance.TTutorial = 99; Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial); }
                break;
        }
    }

    /// <summary>
    /// Frame in which EscapeGedrueckt last reported a press; -1 matches no frame, so the first
    /// press always counts.
    /// </summary>
    private static int escapeFrame = -1;

    private static bool EscapeGedrueckt()
    {
        // For a press in frame 500, the call for step 12 stores 500 and advances to 13. The call
        // for step 13 in the same Paint sees 500 and returns false. In frame 501 GetKeyDown is
        // already false, so step 13 waits for a new press.
        if (!Input.GetKeyDown(KeyCode.Escape) || escapeFrame == Time.frameCount) return false;
        escapeFrame = Time.frameCount;
        return true;
    }

    public static void LoadPositons()
    {
        // The path leads from the data folder one level up into welt/Layout. The whole table is
        // replaced, and widgets take the new rects when SetSchirm or StatrSchirm next runs.
        Positions = PosReader.readPositions((Application.dataPath + "/../welt/Layout/TutorialDialog.csv"));
    }

    /************ Events ***************************************************************/
    public void CheckInEvents() {
        // Subscribes the static RePaint, which only makes sure the singleton exists.
        EventManager.RePaint += RePaint;  
    }

    private void CheckOutEvents() {
        EventManager.RePaint -= RePaint;
    }

    public static void RePaint() {
        GetInstance();
    }
    /************ Events ***************************************************************/
}
