/*
 * Singleton screen with buttons to load and save data, start an external editor program and quit,
 * plus a select field whose value is passed to that program. GetInstance builds the controls once
 * through SetSchirm, and Paint draws them and acts on clicks each frame.
 */
using UnityEngine;
public class LadeDebugSchirm : Schirm
{
    private static LadeDebugSchirm instance;
    public Button[] Buttons= new Button[4];
    public Selectfeld[] sFeld= new Selectfeld[1];
    public static LadeDebugSchirm GetInstance()
    {
        if (instance == null)
        {
            instance = new LadeDebugSchirm();
            instance.SetSchirm();
        }
        return instance;
    }
    public void SetSchirm()
    {
        if (guiToken == null)
        {
            guiToken = GUI_Token.instance;

        }
        BG = guiToken.BG[0];
        Buttons[0] = new Button();
        // Positions use Screen.width at setup time, centring 300 pixel wide controls 50 pixels
        // apart; they are not recomputed if the screen size later changes.
        Buttons[0].m_Pos = new Rect(Screen.width / 2 - 150, 100, 300, 40);
        Buttons[0].m_Text = "Welt laden";
        Buttons[1] = new Button();
        Buttons[1].m_Pos = new Rect(Screen.width / 2 - 150, 150, 300, 40);
        Buttons[1].m_Text = "Welt speichern";
        Buttons[2] = new Button();
        Buttons[2].m_Pos = new Rect(Screen.width / 2 - 150, 200, 300, 40);
        Buttons[2].m_Text = "Start Editor";
        Buttons[3] = new Button();
        Buttons[3].m_Pos = new Rect(Screen.width / 2 - 150, 250, 300, 40);
        Buttons[3].m_Text = "Beenden";
        sFeld[0] = new Selectfeld();
        sFeld[0].m_Pos =new Rect(Screen.width / 2 - 150, 350, 300, 40);

        sFeld[0].m_Typ = 1;
        sFeld[0].m_TextAnzahl = 2;
        sFeld[0].m_Text[0] = "Welt";
        sFeld[0].m_Text[1] = "Welt2";
    }
    public void Paint()
    {
        PaintBG();
        if (Buttons[0].Paint())
        {
            Main.instance.LadeDaten();
         }
        if (Buttons[1].Paint())
        {
            Main.instance.SpeichereDaten();
        }
        if (Buttons[2].Paint())
        {
            // Starts Editor.exe from the welt folder beside the data folder, passing the select
            // field's current value.
            ExeStarter.StartExe(Application.dataPath + "/../welt", "Editor.exe", sFeld[0].m_Wert);
           
        }
        if (Buttons[3].Paint())
        {
            Application.Quit();
        }
        // The value the field returns is stored back as its value for the next frame and for the
        // editor launch.
        sFeld[0].m_Wert=sFeld[0].Paint();

    }
}
