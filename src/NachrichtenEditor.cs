/*
 * Runs a persistent on-screen editor menu for actions, events and interviews. On start it reads
 * layout rectangles and, when sichtbar is set, loads the three data sets one after another and
 * then sets geladen. OnGUI waits out a one-second delay, draws the background and a three-button
 * menu, and accepts input only once loading is done. A button click resets AktionsEditor to the
 * chosen screen, and setting MenueWahl to 1 hands painting over to it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NachrichtenEditor : MonoBehaviour
{
    private float StartVerz = 0;
    public Rect[] Positions = new Rect[0];
    private Button_Menue bMenu;


    public AktionsEditor AktionE;

    public NutzerAktionen AlleAktionen = null;
    public NutzerEvents AlleEvents = null;
    public NutzerInterviews AlleInterviewFragen = null;

    public static NachrichtenEditor instance = null;
    /// <summary>
    /// 0 shows the main menu; 1 hands painting to AktionE.
    /// </summary>
    public int MenueWahl = 0;
    public bool sichtbar = false;
    public bool geladen = false;


    void Awake()
    {
        instance = this;

        if (sichtbar == true)
        {
            Sprache.TextEditorDeutsch();
        }
        geladen = false;
    }

    IEnumerator Start()
    {
        MenueWahl = 0;
        DontDestroyOnLoad(gameObject);

        LoadPositons();
        AktionE = new AktionsEditor(this);
        // OnGUI draws nothing until one second after Start.
        StartVerz = Time.time + 1;

        if (sichtbar == true)
        {
           yield return StartCoroutine(StartNachrichtenEditor());
        }
    }

    IEnumerator StartNachrichtenEditor()
    {
        // Each load is awaited before the next begins. NutzerAktionen.LoadAktionen points
        // LoadClass's static read buffer at its own file, so loads must not overlap.
        yield return StartCoroutine(AlleAktionen.LoadAktionen(8));
        yield return StartCoroutine(AlleEvents.LoadAktionen(8));
        yield return StartCoroutine(AlleInterviewFragen.LoadAktionen(8));
        geladen = true;
    }



    public void SetSchirm()
    {
        bMenu = new Button_Menue(3, false);
        bMenu.m_Startpos = Positions[1];
        bMenu.m_Fontgr = 20;
        bMenu.m_Abstand = 70;
        bMenu.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        bMenu.m_ButtonTyp = 1;
        bMenu.StartB();
    }

    public void SetTexte()
    {
        bMenu.button[0].m_Text = "Aktionen editieren";
        bMenu.button[1].m_Text = "Ereignisse editieren";
        bMenu.button[2].m_Text = "Interviews editieren";
    }


    void OnGUI()
    {
        int wahl;

        if (sichtbar == false)
        {
            return;
        }

        GUI.depth = 0;
        
        if (Time.time < StartVerz)
        {
            return;
        }

        GUI_Token.PMatrix(true);
        // Positions[0] is the background rectangle and Positions[1] is the menu's start, so the
        // layout file must supply at least two rows.
        GUI.DrawTexture(Positions[0], GUI_Token.instance.Popup[7]);

        // The menu is recreated and relabelled on every OnGUI pass, before the geladen check.
        SetSchirm();
        SetTexte();


        if (geladen == false)
        {
            return;
        }

        switch (MenueWahl)
        {
            case 0:
                wahl = bMenu.Paint();
                ButtonAuswahl(wahl);
                break;
            case 1:
                AktionE.Paint();
               break;
        }


    }


    void ButtonAuswahl(int Welche)
    {
        // Button indexes 0 to 2 go to KlickEvent; any other value that Paint returns is ignored.
        switch (Welche)
        {
            case 0:
                KlickEvent(0);
                break;
            case 1:
                KlickEvent(1);
                break;
            case 2:
                KlickEvent(2);
                break;
        }
    }


    void KlickEvent(int welches)
    {
        // Clicks are dropped while Main_Grafik.BlockMainScreenInput is set.
        if (Main_Grafik.BlockMainScreenInput == true)
        {
            return;
        }

        switch (welches)
        {
            // The index becomes the AktionsEditor screen: 0 for actions, 1 for events, 2 for
            // interviews, matching the button labels.
            case 0:
                AktionE.Reset();
                AktionE.SetSchirm(0);
                MenueWahl = 1;
                break;
            case 1:
                AktionE.Reset();
                AktionE.SetSchirm(1);
                MenueWahl = 1;
                break;
            case 2:
                AktionE.Reset();
                AktionE.SetSchirm(2);
                MenueWahl = 1;
                break;
        }
    }




    public void LoadPositons()
    {
        // The rectangles come from EditorPos.csv in the Layout folder next to the application's
        // data folder.
        Positions = PosReader.readPositionsmitHead(Application.dataPath + "/../welt/Layout/EditorPos.csv");
    }
}
