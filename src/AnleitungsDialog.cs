/*
 * Draws one of two instruction popups, chosen by the static Topic, in an immediate-mode GUI.
 * LoadPositons must fill Positions before GetInstance runs, because the widgets copy their
 * rectangles from it. GetInstance creates the single instance lazily and builds its widgets, and
 * Paint then draws the open topic each frame. SetTopic opens or toggles a topic. Topic 1's repeat
 * button also saves a tutorial setting and restarts the game.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Enums;

public class AnleitungsDialog
{
	/// <summary>
	/// Shared single instance; Nullstellen sets it back to null, so the next GetInstance builds and
	/// subscribes a fresh one.
	/// </summary>
	public static AnleitungsDialog instance=null;
	public AnleitungsDialog()
	{
	}
	/// <summary>
	/// Layout rectangles indexed by slot, replaced as a whole by LoadPositons; this code reads
	/// slots 1 to 4 and 6 to 9.
	/// </summary>
	public static Rect[] Positions = new Rect[100];
	public static int SchirmBlocked = 0;

    public Button ExitButton;
    public Button WiederholungButton;
	public Label TextLabel;
    public static int Page = 0;
    /// <summary>
    /// Zero means no topic is open, and Paint then draws nothing.
    /// </summary>
    public static int Topic = 0;


    public void Nullstellen()
    {
        Page = 0;
        Topic = 0;
        instance = null;
    }

    /// <summary>
    /// The order matters: the instance must exist before CheckInEvents subscribes its handler and
    /// before StatrSchirm fills its widgets.
    /// </summary>
    public static AnleitungsDialog GetInstance()
	{
		if (instance == null) {
			instance = new AnleitungsDialog ();
			instance.CheckInEvents();
			instance.StatrSchirm ();
		}
		return instance;
	}
    private void OnDisable()
    {
        SetTopic(0);
        Debug.Log("Disable Anleitung");
    }

    /// <summary>
    /// Widgets are only created when missing, so repeated calls keep their type and layer but copy
    /// positions again from Positions.
    /// </summary>
    public void StatrSchirm()
	{
        if (ExitButton == null)
        {
            ExitButton = new Button();
            ExitButton.m_Typ = 66;
            ExitButton.m_Ebene = 1;
        }
        ExitButton.m_Pos = Positions[1];
        if (WiederholungButton == null)
        {
            WiederholungButton = new Button();
            WiederholungButton.m_Typ = 8;
            WiederholungButton.m_Ebene = 1;
        }
        WiederholungButton.m_Text = Sprache.TextTut(11);
        WiederholungButton.m_Pos = Positions[4];
        if (TextLabel == null)
        {
            TextLabel = new Label();
        }
		TextLabel.m_Alligment = TextAnchor.UpperLeft;
		TextLabel.m_Pos = Positions [3];
		TextLabel.m_Farbe = Enums.Farbe.schwarz;
		TextLabel.m_Fontgr = 20;
    }
    /// <summary>
    /// Runs on every paint of a topic, so texts and positions are applied again each frame; any
    /// phase other than 1 or 2 leaves the widgets unchanged.
    /// </summary>
    private void SetSchirm(int phase)
    {
        switch (phase)
        {
            case 1:
                WiederholungButton.m_Text = Sprache.TextTut(11);
                ExitButton.m_Typ = 66;
                ExitButton.m_Text = Sprache.TextAn(0);
                ExitButton.m_Pos = Positions[1];
                TextLabel.m_Pos = Positions[3];
                TextLabel.m_Text = Sprache.TextTut(9);
                break;
            case 2:
                WiederholungButton.m_Text = Sprache.TextAn(3);
                ExitButton.m_Typ = 66;
                ExitButton.m_Text = Sprache.TextAn(2);
                ExitButton.m_Pos = Positions[6];
                TextLabel.m_Pos = Positions[8];
                TextLabel.m_Text = Sprache.TextAn(1);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Acts as a toggle: with Topic 2, SetTopic(2) closes it to 0, while SetTopic(1) switches to 1.
    /// </summary>
    public static void SetTopic(int Welches)
    {
        if (Welches == Topic) { Topic = 0; return; }
        Topic = Welches;
    }
    public void Paint()
    {
        if (Topic <= 0) { return; }
        PaintTopic(Topic);
    }
    /// <summary>
    /// The parameter hides the static Topic field of the same name.
    /// </summary>
    public void PaintTopic(int Topic)
    {
        SetSchirm(Topic);
        switch (Topic)
        {
            case 1:
                GUI.DrawTexture(Positions[2], Tutorial_Token.instance.Blasen[2]);
                TextLabel.Paint();
                // Escape closes topic 1 the same way as the exit button.
                if (ExitButton.Paint() || Input.GetKeyDown(KeyCode.Escape)) { SetTopic(0); }
                // SetSchirm does not place this button, and topic 2 moves it to slot 9, so topic 1
                // puts it back to slot 4 each frame.
                WiederholungButton.m_Pos = Positions[4];
                // Repeating the tutorial closes the dialog, stores 2 in TTutorial under preference
                // key 20, then evaluates, resets the game and switches the scene, in that order.
                if (WiederholungButton.Paint()) { SetTopic(0);
                    TutorialDialog.SchirmBlocked = 2;
                    Einstellungen.instance.TTutorial = 2;
                    Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial);
                    GameStarter.instance.Auswertung();
                    GameStarter.instance.ResetGame();
                    GameStarter.instance.SetScene(false);
                }

                break;
            case 2:
                GUI.DrawTexture(Positions[7], Tutorial_Token.instance.Blasen[2]);
                TextLabel.Paint();
                if (ExitButton.Paint()) { SetTopic(0);
                    TutorialDialog.SchirmBlocked = 2;
                    // The topic 2 exit button stores 12 instead; in this topic Escape goes to the
                    // repeat button, which only closes.
                    Einstellungen.instance.TTutorial = 12;
                    Einstellungen.instance.SavePrefs(20, Einstellungen.instance.TTutorial);
                }
                WiederholungButton.m_Pos = Positions[9];
                if (WiederholungButton.Paint() || Input.GetKeyDown(KeyCode.Escape)) { SetTopic(0); }
                break;
            default:
                break;
        }
    }

	public static void LoadPositons()
	{
		// Reads the CSV from the welt/Layout folder next to the application data folder.
		Positions = PosReader.readPositions (Application.dataPath +"/../welt" + "/Layout" + "/AnleitungsDialog.csv");
	}

    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    /// <summary>
    /// The repaint event only makes sure the instance exists; the drawing itself happens in Paint.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }

}
