/*
 * Hosts a singleton popup with a seven-entry icon navigation, an exit button and seven
 * sub-dialogs, painting the sub-dialog that matches the current selection. GetInstance creates the
 * instance once, fetches each sub-dialog singleton, subscribes to EventManager.RePaint and runs
 * SetSchirm, which reloads rects from two CSV files, chooses the background and rebuilds
 * navigation and texts. Later GetInstance calls only reset the display flags. A selection from the
 * icon bar or from SelectTopNaviPoint stores ButtonSelektiert, runs KlickEvent with its index and
 * reruns SetSchirm, so the background follows the selection. Nullstellen clears the singleton and
 * resets each sub-dialog.
 */
using UnityEngine;
using Enums;

public class PCDialog : PopDialog
{
    private static PCDialog instance;

    public Bildbutton_Menue TopNavi;

    public Button ExitButton;

    /// <summary>
    /// Drives both the sub-dialog painted by PaintMainScreen and the background picked in SetBG.
    /// Cast to int, it indexes TopNavi.button.
    /// </summary>
    public PCmenu ButtonSelektiert;
    public PCDialog_Eigene dEigene;
    public PCDialog_Statistik dStatistik;
    public PCDialog_Finanzen dFinanzen;
    public PCDialog_Mail dMail;
    public PCDialog_Versicherung dVersicherungen;
    public PCDialog_Presse dPresse;
    public PCDialog_PRundZeit dPRundZeit;

    /// <summary>
    /// Positions[0] : Fester Hintergrund
    /// Positions[1] : NaviHori
    /// Positions[2] : Schließen-Button
    /// Positions[3] : Grafik oben Rechts
    /// Positions[4] : Text Oben
    /// Positions[5] : NaviHori2
    /// </summary>
    public Rect[] Positions = new Rect[50];
    public Rect[] Positions2 = new Rect[50];

    /// <summary>
    /// fullBG together with the selection chooses between two backgrounds in SetBG. mitTopNavi set
    /// to false hides the icon bar in Paint.
    /// </summary>
    public bool fullBG = true;
    public bool mitTopNavi = true;
    public PCDialog()
    { }

    public void Nullstellen()
    {
        // Clearing instance makes the next GetInstance build a fresh dialog. Each sub-dialog is
        // reset through its own Nullstellen, guarded against null.
        instance = null;
        if (dEigene != null) { dEigene.Nullstellen(); }
        if (dStatistik != null) { dStatistik.Nullstellen(); }
        if (dFinanzen != null) { dFinanzen.Nullstellen(); }
        if (dMail != null) { dMail.Nullstellen(); }
        if (dVersicherungen != null) { dVersicherungen.Nullstellen(); }
        if (dPresse != null) { dPresse.Nullstellen(); }
        if (dPRundZeit != null) { dPRundZeit.Nullstellen(); }
    }
    public static PCDialog GetInstance()
    {
        if (instance == null)
        {
            instance = new PCDialog();
            instance.dEigene = PCDialog_Eigene.GetInstance();
            instance.dStatistik = PCDialog_Statistik.GetInstance();
            instance.dFinanzen = PCDialog_Finanzen.GetInstance();
            instance.dMail = PCDialog_Mail.GetInstance();
            instance.dVersicherungen = PCDialog_Versicherung.GetInstance();
            instance.dPresse = PCDialog_Presse.GetInstance();
            instance.dPRundZeit = PCDialog_PRundZeit.GetInstance();
            instance.CheckInEvents();
            // SetSchirm runs here only on creation. Afterwards the layout is rebuilt by navigation
            // selections.
            instance.SetSchirm();
        }
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;

        return instance;
    }
    

    public void Aufruf()
    {
        // Uses the static instance, so GetInstance must have run before Aufruf is called.
        instance.dEigene.Aufruf();
    }
    public override void SetSchirm()
    {
        // LoadPositons must come first because SetBG and InitButtons read Positions.
        LoadPositons();
        SetBG();
        InitButtons();
        SetTexte();
    }
    public void SetBG()
    {
        if(GUI_Token.instance != null)
        {
            // PCBoxen[0] is used unless fullBG is false or PRundZeit is selected, in which case
            // PCBoxen[16] is used. With GUI_Token.instance null, BG and position stay unchanged.
            if (fullBG && ButtonSelektiert != PCmenu.PRundZeit)
            {
                BG = GUI_Token.instance.PCBoxen[0];
            }
            else
            {
                BG = GUI_Token.instance.PCBoxen[16];
            }
            // Passes the corners of Positions[0] truncated to int; for example, an xMin of 10.7
            // becomes 10.
            SetPos((int)Positions[0].xMin, (int)Positions[0].yMin, (int)Positions[0].xMax, (int)Positions[0].yMax);
        }
    }
    private void InitButtons()
    {
        // TopNavi is created only once, so its m_Sel selection survives repeated SetSchirm calls.
        if (TopNavi == null)
        {
            TopNavi = new Bildbutton_Menue(7);  //PC
            TopNavi.AnzahlButtons = 7;  //PC
        }
        TopNavi.m_Startpos = Positions[1];
        TopNavi.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        // Spacing is the button height plus 25; a height of 60 gives 85.
        TopNavi.m_Abstand = (int)Positions[1].height + 25;
        TopNavi.m_Fontgr = 16;
        TopNavi.StartB();
        // A negative m_Sel means nothing is selected yet, so the first build defaults to Eigene.
        if (TopNavi.m_Sel < 0)
        {
            TopNavi.m_Sel = (int)PCmenu.Eigene;
            ButtonSelektiert = (PCmenu)TopNavi.m_Sel;
        }

        for (int a = 0; a < 7; a++)
        {
            // Button a takes entry a of each of the three icon arrays, so each array needs at
            // least seven entries.
            TopNavi.button[a].m_Bild = guiToken.Icons[a];
            TopNavi.button[a].m_Bild_s = guiToken.Icons_s[a];
            TopNavi.button[a].m_Bild_h = guiToken.Icons_h[a];
            TopNavi.button[a].m_TextUnten = false;
            TopNavi.button[a].mitText = true;
        }
        // ExitButton is created once, but its rect is refreshed on every SetSchirm.
        if (ExitButton == null)
        {
            ExitButton = new Button();
            ExitButton.m_Typ = 26;
            ExitButton.m_Ebene = 1;
        }
        ExitButton.m_Pos = Positions[2];
    }
    private void SetTexte()
    {
        TopNavi.button[(int)PCmenu.Eigene].m_Text = Sprache.Text(1371);//Eigene
        TopNavi.button[(int)PCmenu.Statistik].m_Text = Sprache.Text(498);//Statistik
        TopNavi.button[(int)PCmenu.Finanzen].m_Text = Sprache.Text(201);//Finanzen
        TopNavi.button[(int)PCmenu.Mail].m_Text = Sprache.Text(1379);//Mail
        TopNavi.button[(int)PCmenu.Versicherung].m_Text = Sprache.Text(198);//Vericherungen
        TopNavi.button[(int)PCmenu.Presse].m_Text = Sprache.Text(1381);//Presse
        TopNavi.button[(int)PCmenu.PRundZeit].m_Text = Sprache.Text(1380);//PR und Zeitung
    }
    public override bool Paint()
    {
        GUI_Token.PMatrix();
        PaintStretchBG();

        PaintScreen();

        // When Game.IstTurnier() is true the icon bar is not painted, and PaintMainScreen always
        // shows dEigene whatever ButtonSelektiert holds.
        if(mitTopNavi && !Game.IstTurnier())
        {
            PaintTopNavi();
        }


        // Event 8 only closes the popup by setting currentPopSchirm to Keiner.
        if (ExitButton.Paint()) { KlickEvent(8); }

        PaintMainScreen(ButtonSelektiert);
        return false;
    }
    public void PaintMainScreen(PCmenu welcher)
    {
        if (Game.IstTurnier())
        {
            dEigene.Paint();
        }
        else
        {
            switch (welcher)
            {
                case PCmenu.Eigene:
                    dEigene.Paint();
                    break;
                case PCmenu.Statistik:
                    dStatistik.Paint();
                    break;
                case PCmenu.Finanzen:
                    dFinanzen.Paint();
                    break;
                case PCmenu.Versicherung:
                    dVersicherungen.Paint();
                    break;
                case PCmenu.Presse:
                    dPresse.Paint();
                    break;
                case PCmenu.PRundZeit:
                    dPRundZeit.Paint();
                    break;
                case PCmenu.Mail:
                    dMail.Paint();
                    break;
            }
        }
    }
    public void SelectTopNaviPoint(PCmenu newSelection)
    {
        int back = (int)newSelection;
        // A negative enum value is ignored, so the selection and layout stay unchanged.
        if(back >= 0)
        {
            ButtonSelektiert = newSelection;
            TopNavi.button[(int)ButtonSelektiert].m_selektiert = true;
            TopNavi.m_Sel = (int)ButtonSelektiert;
            // KlickEvent runs with the menu index for sub-dialog setup. SetSchirm then reruns so
            // SetBG reflects the new selection.
            KlickEvent(back);
            SetSchirm();
        }
    }
    public void SelectSecondStageNaviPoint(Mail_Text.LinkZiel chosenScreen)
    {
        // The three finance links show this popup, select Finanzen and then call
        // dFinanzen.outsideKlick with 2, 3 or 0. The interview link refreshes interview buttons
        // before showing Presse. The last two links reset Grafik_Buero.currentBereich to Nichts
        // and show a different popup without touching the selection.
        switch (chosenScreen)
        {
            case Mail_Text.LinkZiel.aktien:
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.PCDialog);
                SelectTopNaviPoint(PCmenu.Finanzen);
                dFinanzen.outsideKlick(2);
                break;
            case Mail_Text.LinkZiel.kostenEinnahmen:
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.PCDialog);
                SelectTopNaviPoint(PCmenu.Finanzen);
                dFinanzen.outsideKlick(3);
                break;
            case Mail_Text.LinkZiel.investment:
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.PCDialog);
                SelectTopNaviPoint(PCmenu.Finanzen);
                dFinanzen.outsideKlick(0);
                break;
            case Mail_Text.LinkZiel.interviews:
                dPresse.UpdateInterviewButtons();
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.PCDialog);
                SelectTopNaviPoint(PCmenu.Presse);
                break;
            case Mail_Text.LinkZiel.gesundheit:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Gesundheit);
                break;
            case Mail_Text.LinkZiel.familie:
                Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Familie);
                break;
                
        }
    }
    public void toggleTopNavi(bool nurZeichnen)
    {
        TopNavi.toggleModus(nurZeichnen);
    }
    public void PaintTopNavi()
    {
        // TopNavi.Paint returns the clicked button index, or a negative value when nothing was
        // clicked in this pass.
        int back = TopNavi.Paint();
        if (back >= 0)
        {
            ButtonSelektiert = (PCmenu)back;
            TopNavi.button[(int)ButtonSelektiert].m_selektiert = true;
            KlickEvent(back);
            SetSchirm();
        }
        Rect NaviTransRect = TopNavi.button[(int)ButtonSelektiert].m_Pos;
    }
    public override void PaintStretchBG()
    {
        GUI.DrawTexture(Positions[0], BG);
    }
    public override void KlickEvent(int welches)
    {
        // Case 4 refreshes the press sub-dialog's interview buttons and case 6 calls dMail.Aufruf.
        // Case 8 closes the popup. Cases 0 to 3 and any other value do nothing.
        switch (welches)
        {
            case 4:
                dPresse.UpdateInterviewButtons();

                break;

            //Mail
            case 6:
                dMail.Aufruf();
                break;

            case 0:

                break;
            case 1:

                break;
            case 2:

                break;
            case 3:
                break;
            
            //Screen-Buttons
            case 8:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                break;
            
        }
    }
    //Events-----------------------
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }
    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }
    public static void RePaint()
    {
        GetInstance();
    }
    //Events-----------------------
    //DateiHandling
    public void LoadPositons()
    {
        // Both layout files are read again on every SetSchirm. Positions needs at least indices 0
        // to 5 for the rects used here and in PCDialog_Eigene.
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/PCDialog.csv");

        Positions2 = PosReader.readPositions(Application.dataPath + "/../welt/Layout/PCDialog2.csv");
    }

}
