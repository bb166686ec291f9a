/*
 * Runs the title menu: a seven-button menu, a version label, a database selector and a preview
 * image for the chosen database. GetInstance creates a single instance and runs SetSchirm, then
 * SetTexte. Paint draws everything each frame, writes the selected database to
 * Nutzer_H.currentDatabase and saves it to the preferences when it changes. Button presses go to
 * ButtonAuswahl, which applies the demo, database and steamValidated checks. It then either opens
 * a hint popup or calls KlickEvent, which performs the action.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class StartSchirm : Schirm
{
    private static StartSchirm instance = null;
    private Button_Menue bMenu;
    private Label VersionsLabel;

    private Grafik_Start grafik;
    private Selectfeld[] sFeld = new Selectfeld[2];

    /// <summary>
    /// IDs of the databases offered. Paint maps selector index i to UserDatabases[i], so the order
    /// of this list must match the entries that SetTexte builds.
    /// </summary>
    public static List<int> UserDatabases = new List<int>();

    public StartSchirm()
    {
    }

    public static StartSchirm GetInstance()
    {
        if (instance == null)
        {
            instance = new StartSchirm();
            instance.SetSchirm();
            instance.SetTexte();
        }
        return instance;
    }

    public void SetSchirm()
    {
        if (guiToken == null)
            guiToken = GUI_Token.instance;

        if (grafik == null)
            grafik = Grafik_Start.GetInstance();

        VersionsLabel = new Label();
        VersionsLabel.m_Farbe = Enums.Farbe.grau;
        VersionsLabel.m_Fontgr = 18;
        VersionsLabel.m_Pos = grafik.Positions[15];
        VersionsLabel.m_Alligment = TextAnchor.MiddleRight;

        BG = guiToken.BG[0];

        bMenu = new Button_Menue(7, false);
        bMenu.m_Startpos = grafik.Positions[2];
        bMenu.m_Fontgr = 20;
        bMenu.m_Abstand = 60;
        bMenu.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        bMenu.m_ButtonTyp = 1;

        bMenu.StartB();
        // Button 4 gets its own position instead of the vertical layout. Paint also repositions
        // buttons 5 and 6.
        bMenu.button[4].m_Pos = grafik.Positions[8];

        sFeld[0] = new Selectfeld();
        sFeld[0].m_Pos = grafik.Positions[1];
        sFeld[0].m_Typ = 1;
        sFeld[0].mit_Ueberschrift = true;
        sFeld[0].m_Fontgr = 22;
        sFeld[0].Ueberschrift.m_Fontgr = 24;
        sFeld[0].Ueberschrift.m_Farbe = Enums.Farbe.schwarz;               
    }

    /// <summary>
    /// Entry 0 is the built-in database text. Each user database 1 to 5 found in UserDatabases then
    /// takes the next free entry, in ascending ID order.
    /// </summary>
    public void SetTexte()
    {
        sFeld[0].Ueberschrift.m_Text = Sprache.Text(3);

        if(Game.istDemo)
            sFeld[0].Ueberschrift.m_Text += " " + Sprache.Text(489);

        VersionsLabel.m_Text = Sprache.Text(2) + " " + Game.VersionString;
        if(Game.istDemo)
            VersionsLabel.m_Text += " " + Sprache.Text(488);

        bMenu.button[0].m_Text = Sprache.Text(8);
        bMenu.button[1].m_Text = Sprache.Text(9);
        bMenu.button[2].m_Text = Sprache.Text(5);
        bMenu.button[3].m_Text = "www.sportsim.example";
        bMenu.button[4].m_Text = Sprache.Text(10);
        bMenu.button[5].m_Text = Sprache.Text(11);
        bMenu.button[6].m_Text = Sprache.Text(12);

        sFeld[0].m_TextAnzahl = UserDatabases.Count;

        sFeld[0].m_Text[0] = Sprache.Text(1);
        // Example: if UserDatabases contains 2 and 4, entry 1 reads "... 2" and entry 2 reads "...
        // 4".
        int i = 1;
        if (UserDatabases.Contains(1))
        {
            sFeld[0].m_Text[i] = Sprache.Text(0) + " 1";
            i++;
        }
        if (UserDatabases.Contains(2))
        {
            sFeld[0].m_Text[i] = Sprache.Text(0) + " 2";
            i++;
        }
        if (UserDatabases.Contains(3))
        {
            sFeld[0].m_Text[i] = Sprache.Text(0) + " 3";
            i++;
        }
        if (UserDatabases.Contains(4))
        {
            sFeld[0].m_Text[i] = Sprache.Text(0) + " 4";
            i++;
        }
        if (UserDatabases.Contains(5))
        {
            sFeld[0].m_Text[i] = Sprache.Text(0) + " 5";
            i++;
        }

        // Falls back to the built-in database when the saved database is no longer listed, e.g.
        // after a user database was removed.
        int index = UserDatabases.IndexOf(Nutzer_H.currentDatabase);
        // Example: if currentDatabase is 4 and UserDatabases is {0, 2, 4}, the index is 2 and the
        // selector starts on entry 2.
        if (index >= 0 && sFeld[0].m_TextAnzahl > index)
            sFeld[0].m_Wert = index;
        else
            sFeld[0].m_Wert = 0;
    }

    public void Paint()
    {
        // Positions and the type of button 6 are copied from grafik.Positions on every frame, so
        // changes to those rectangles take effect without rebuilding the widgets.
        sFeld[0].m_Pos = grafik.Positions[1];
        bMenu.button[4].m_Pos = grafik.Positions[8];
        bMenu.button[5].m_Pos = grafik.Positions[9];
        bMenu.button[6].m_Pos = grafik.Positions[10];
        bMenu.button[6].m_Typ = 2;

        sFeld[0].m_Pos = grafik.Positions[1];
        bMenu.button[6].m_Typ = 2;
        VersionsLabel.m_Pos = grafik.Positions[15];

        // If the captions are empty, KlickEvent(0) runs SetTexte, unless main-screen input is
        // blocked at that moment.
        if (bMenu.button[0].m_Text == "" || bMenu.button[0].m_Text == " " || bMenu.button[0].m_Text == null)
            KlickEvent(0);

        PaintBG();

        if (grafik.PopUpBlocker())
            return;

        GUI_Token.PMatrix(true);

        PaintStretchBG();

        GUI.DrawTexture(grafik.Positions[11], GUI_Token.instance.BGSeite[0]);
        GUI.DrawTexture(grafik.Positions[12], GUI_Token.instance.BGSeite[1]);
        GUI.DrawTexture(grafik.Positions[13], GUI_Token.instance.BGSeite[2]);
        GUI.DrawTexture(grafik.Positions[14], GUI_Token.instance.BGSeite[3]);

        VersionsLabel.Paint();

        // The index returned by the menu goes straight to ButtonAuswahl. Values outside 0 to 6
        // match no case there.
        ButtonAuswahl( bMenu.Paint());

        sFeld[0].m_Wert = sFeld[0].Paint();
        // Demo builds are locked to the first database entry.
        if (Game.istDemo)
            sFeld[0].m_Wert = 0;

        // The selection is applied every frame. Preferences are written only when the value
        // differs from Einstellungen.currenteDB, so an unchanged choice causes no save.
        Nutzer_H.currentDatabase = UserDatabases[sFeld[0].m_Wert];
       
        if( Nutzer_H.currentDatabase != Einstellungen.instance.currenteDB )
        {
            Einstellungen.instance.currenteDB = Nutzer_H.currentDatabase;
            Einstellungen.instance.SavePrefs(12, Nutzer_H.currentDatabase);
        }

        // The preview is drawn only when DatabaseImg has an entry for the index. Entry 0 always
        // uses the built-in image.
        if (GUI_Token.instance.DatabaseImg.Length > sFeld[0].m_Wert)
        {
            if (sFeld[0].m_Wert == 0)
                GUI.DrawTexture(grafik.Positions[60], GUI_Token.instance.DatabaseImg[sFeld[0].m_Wert]);
            else
            {// User Datenbank + eventuell user image
                // User entry n uses UserDataBaseImg[n - 1] when that list reaches it and the image
                // exists. Otherwise it falls back to DatabaseImg[n].
                if (GUI_Token.instance.UserDataBaseImg.Count >= sFeld[0].m_Wert)
                {
                    if (GUI_Token.instance.UserDataBaseImg[sFeld[0].m_Wert - 1] != null)
                        GUI.DrawTexture(grafik.Positions[60], GUI_Token.instance.UserDataBaseImg[sFeld[0].m_Wert - 1]);
                    else
                        GUI.DrawTexture(grafik.Positions[60], GUI_Token.instance.DatabaseImg[sFeld[0].m_Wert]);
                }
                else
                    GUI.DrawTexture(grafik.Positions[60], GUI_Token.instance.DatabaseImg[sFeld[0].m_Wert]);
            }
        }       
    }

    /// <summary>
    /// This and the next three helpers each open the shared hint dialog as type 4 and set its title
    /// and body from translated texts.
    /// </summary>
    void ShowDBDefaultPopup()
	{
		Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
		Main_Grafik.instance.HinweisDialog.m_Typ = 4;
		Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1188);
		Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1189) + "\n\n" + Sprache.Text(1190);
	}

	void ShowSteamPopup()
	{
		Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
		Main_Grafik.instance.HinweisDialog.m_Typ = 4;
		Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(490);
		Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(483) + "\n\n-" + Sprache.Text(484) + "\n-" + Sprache.Text(485) + "\n-" + Sprache.Text(486) + "\n-" + Sprache.Text(487);
	}

	void ShowDemoPopup()
	{
		Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
		Main_Grafik.instance.HinweisDialog.m_Typ = 4;
		Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(488);
		Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(491) + "\n\n" + Sprache.Text(492);
	}

	void ShowWorkshopPopup()
	{
		Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
		Main_Grafik.instance.HinweisDialog.m_Typ = 4;
		Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(2099);
		Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(2100);
	}

	/// <summary>
	/// Translates menu button indices into KlickEvent numbers, which use a different numbering.
	/// Most actions require steamValidated and show a hint popup instead when it is false.
	/// </summary>
	void ButtonAuswahl(int Welche)
    {
        switch (Welche)
        {
            // Opens the project website in the system browser.
            case 3:
                Application.OpenURL("https://www.sportsim.example/");
                break;
            case 5: // Workshopeditor
				if (Game.istDemo)
					ShowDemoPopup();
				else
				{
					// The hint popup is shown and the workshop tool is launched in the same click.
					ShowWorkshopPopup();
					KlickEvent(3);
				}
                break;
            case 0: // Neues Trainerleben
                if (Main.instance.steamStatCommunicator.steamValidated)
                    KlickEvent(5);
                else
                {
                    Debug.Log("<color=red>Steam isn't running, couldn't find Steam, AppId is ureleased, Don't own AppId.</color>");
					ShowSteamPopup();
                }
                break;
            case 1: // Datei Laden
                if (Main.instance.steamStatCommunicator.steamValidated)
                {
                    KlickEvent(6);
                }
                else
                {
                    Debug.Log("<color=red>Steam isn't running, couldn't find Steam, AppId is ureleased, Don't own AppId.</color>");
                    ShowSteamPopup();
                }
                break;
            case 4: // Editor
                // The editor is refused for selector entry 0, the built-in database, and a hint is
                // shown instead.
                if (sFeld[0].m_Wert == 0)
                {
                    ShowDBDefaultPopup();
                }
                else
                {
                    if (Main.instance.steamStatCommunicator.steamValidated)
                        KlickEvent(2);
                    else
                    {
                        Debug.Log("<color=red>Steam isn't running, couldn't find Steam, AppId is ureleased, Don't own AppId.</color>");
                        ShowSteamPopup();
                    }
                }
                break;
            case 2: // Einstellungen
                if (Main.instance.steamStatCommunicator.steamValidated)
                    KlickEvent(7);
                else
                {
                    Debug.Log("<color=red>Steam isn't running, couldn't find Steam, AppId is ureleased, Don't own AppId.</color>");
                    ShowSteamPopup();
                }
                break;
            // Quitting needs no validation.
            case 6: // Beenden
                KlickEvent(4);
                break;
        }
    }

    /// <summary>
    /// Performs the menu actions. All of them, including the caption refresh, are skipped while
    /// main-screen input is blocked.
    /// </summary>
    void KlickEvent(int welches)
    {
        if (Main_Grafik.BlockMainScreenInput)
            return;

        switch (welches)
        {
            case 0:
                SetTexte();
                break;
            case 1:
                grafik.changeSchirm(Grafik_Start.SchirmeStart.StartSchirm);
                break;
            case 2: // Editor
                {
                    // The editor executable is looked for in the parent folder of the
                    // application's data folder and receives the current database ID.
                    string path = Application.dataPath + "/../";
                    string ExeFile = "TKEditor.exe";
                    ExeStarter.StartExe(path, ExeFile, Nutzer_H.currentDatabase);
                }
                break;
            case 3: // Workshopeditor
                {
                    // The workshop tool lives in a subfolder of the parent of the data folder. It
                    // is also passed the current database ID.
                    string path = Application.dataPath + "/../WorkshopTool/";
                    string ExeFile = "Steam_Workshop.exe";
                    ExeStarter.StartExe(path, ExeFile, Nutzer_H.currentDatabase);
                }
                break;
            case 4: // Exit
                Application.Quit();
                break;
            case 5: // Neues Trainerleben                
                grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielEinstellungStartSchirm);
                break;
            case 6: // Datei Laden
                // The flag is set before the dialog is shown, so the dialog can tell it was opened
                // from the title menu.
                SpeicherDialog.vomStartschirm = true;
                SpeicherDialog.GetInstance().m_Titel.m_Text = Sprache.Text(9);
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Speicherdialog);
                break;
            case 7: // Datei settings
                // As with loading, the flag and title are set before the settings dialog opens.
                EinstellungenDialog.vomStartschirm = true;
                EinstellungenDialog.GetInstance().m_Titel.m_Text = Sprache.Text(5);
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.EinstellungenDialog);
                break;
        }
    }
}
