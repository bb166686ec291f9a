/*
 * Runs the per-player setup screen of the start flow, where the user edits first name, last name,
 * short name, portrait, height and nationality for the player at Game.currentPlayer. GetInstance
 * builds one shared instance, which lays out its widgets in SetSchirm and subscribes to the
 * restart event. SetSchirm then fills those widgets from Game.nutzer[currentPlayer - 1]. Paint
 * draws the screen each frame and sends button presses to KlickEvent, which moves between players,
 * writes the entries back to the Nutzer and opens the abilities screen, or loads and deletes
 * custom portraits. SetTexte fills the captions lazily on the first paint and again after each
 * player change.
 */
using System;
using System.Linq;
using UnityEngine;


public class SpielerStartSchirm : Schirm
{
    public static SpielerStartSchirm instance = null;
    public Bildbutton_Menue bbmenue;
    /// <summary>
    /// -1 means no nation is pending. KlickEvent stores the chosen nationality ID here when
    /// Welt_H.SucheNation finds no Nation for it. GetInstance and ReStart both reset it.
    /// </summary>
    public static int NationAnlegen = -1;
    PictureListbox lbox;
    Grafik_Start grafik;
    /// <summary>
    /// Counts first visits per player. SetSchirm compares it with currentPlayer - 1. Starting from
    /// 0, player 1 matches (0 == 0), so the language default nationality is kept and the count
    /// becomes 1. Player 2 then matches (1 == 1) and the count becomes 2. Returning to player 1 no
    /// longer matches, so that player's saved nation is restored instead.
    /// </summary>
    public int ErststartPlayer;

    Button[] Buttons = new Button[5];
    Selectfeld[] sFeld = new Selectfeld[2];
    Textfield[] textfeld = new Textfield[3];
    Label[] lab = new Label[1];

    /// <summary>
    /// While popupAktiv is set, Paint draws only this popup and returns early. A result of 1 from
    /// the popup clears the flag.
    /// </summary>
    ButtonPopup vergebenPopup;
    bool popupAktiv;


    public SpielerStartSchirm()
    {

    }

    public static SpielerStartSchirm GetInstance()
    {
        // This reset runs on every call, not only on first creation.
        NationAnlegen = -1;
        if (instance == null)
        {
            instance = new SpielerStartSchirm();
            // Setup and the event subscription happen only when the instance is created, so
            // ReStart is registered exactly once.
            instance.SetSchirm();
            instance.ErststartPlayer = 0;
            instance.CheckInEvents();
        }
        return instance;
    }

    public void CheckInEvents()
    {
        EventManager.ReStart += new EventManager.RePaintDel(ReStart);
    }
    void ReStart()
    {
        NationAnlegen = -1;
        Debug.Log("ReStart SpielerStartSchirm");
        instance.ErststartPlayer = 0;
    }


    /// <summary>
    /// Creates each reusable widget only while it is still null. Every call resets positions,
    /// captions and values. PrevPlayer and NextPlayer rely on this to reload the screen for another
    /// player.
    /// </summary>
    public void SetSchirm()
    {
        if (guiToken == null)
            guiToken = GUI_Token.instance;

        if (grafik == null)
            grafik = Grafik_Start.GetInstance();

        BG = guiToken.BG[1];

        lab[0] = new Label();
        lab[0].m_Pos = Grafik_Start.instance.Positions[36];
        lab[0].m_Fontgr = 34;
        lab[0].m_FontStyle = FontStyle.Bold;
        lab[0].m_Farbe = Enums.Farbe.blau;
        lab[0].m_Alligment = TextAnchor.MiddleLeft;
        
        popupAktiv = false;
        // The popup is rebuilt on every call, and any open popup is closed by clearing popupAktiv.
        vergebenPopup = new ButtonPopup(2, grafik.Positions[65], Sprache.Text(1110), Sprache.Text(1109));

        // A new portrait menu is created on each call. StartPortrait fills it, and the player's
        // saved photo is selected further down.
        bbmenue = new Bildbutton_Menue(20);

        if (textfeld[0] == null)
            textfeld[0] = new Textfield();

        textfeld[0].m_Pos = Grafik_Start.instance.Positions[37];
        textfeld[0].mit_Ueberschrift = true;
        textfeld[0].Ueberschrift.m_Text = Sprache.Text(32);
        textfeld[0].Ueberschrift.m_Farbe = Enums.Farbe.grau;
        textfeld[0].Ueberschrift.m_Fontgr = 20;

        if (textfeld[1] == null)
            textfeld[1] = new Textfield();

        textfeld[1].m_Pos = Grafik_Start.instance.Positions[38];
        textfeld[1].mit_Ueberschrift = true;
        textfeld[1].Ueberschrift.m_Text = Sprache.Text(33);
        textfeld[1].Ueberschrift.m_Farbe = Enums.Farbe.grau;
        textfeld[1].Ueberschrift.m_Fontgr = 20;

        if (textfeld[2] == null)
            textfeld[2] = new Textfield();

        textfeld[2].m_Pos = Grafik_Start.instance.Positions[39];
        textfeld[2].mit_Ueberschrift = true;
        textfeld[2].Ueberschrift.m_Text = Sprache.Text(34);
        textfeld[2].Ueberschrift.m_Farbe = Enums.Farbe.grau;
        textfeld[2].Ueberschrift.m_Fontgr = 20;

        if (sFeld[0] == null)
            sFeld[0] = new Selectfeld();

        sFeld[0].m_Pos = Grafik_Start.instance.Positions[40];
        sFeld[0].m_Typ = 1;
        sFeld[0].mit_Ueberschrift = true;
        sFeld[0].Ueberschrift.m_Farbe = Enums.Farbe.grau;
        sFeld[0].Ueberschrift.m_Fontgr = 20;
        sFeld[0].Ueberschrift.m_Text = Sprache.Text(35);
        sFeld[0].m_TextAnzahl = 3;
        sFeld[0].m_Fontgr = 20;

        if (sFeld[1] == null)
            sFeld[1] = new Selectfeld();

        sFeld[1].m_Pos = Grafik_Start.instance.Positions[41];
        sFeld[1].m_Typ = 0;
        // Height range is 150 to 210 in steps of 1. The player's stored height assigned at the end
        // of this method overrides the initial m_Wert.
        sFeld[1].m_MinWert = 150;
        sFeld[1].m_MaxWert = 210;
        sFeld[1].m_Intervall = 1;
        sFeld[1].m_KlickIntervall = 0.02f;
        sFeld[1].m_Wert = 10;
        sFeld[1].mit_Ueberschrift = true;
        sFeld[1].Ueberschrift.m_Text = Sprache.Text(36);
        sFeld[1].Ueberschrift.m_Farbe = Enums.Farbe.grau;
        sFeld[1].Ueberschrift.m_Fontgr = 20;
        sFeld[1].m_Fontgr = 20;

        if (lbox == null)
            lbox = new PictureListbox();

        lbox.m_Pos = Grafik_Start.instance.Positions[42];
        // Cleared so that repeated calls do not append the names twice.
        lbox.m_Elementtext.Clear();
        // Pairs each sorted nationality name with its flag by index. A null image is added
        // whenever the flag array is too short or the slot is empty, which keeps both lists
        // aligned.
        for (int i = 0; i < Welt_H.NationalitaetenSort.Length; i++)
        {
            lbox.m_Elementtext.Add(Welt_H.NationalitaetenSort[i].m_Name);

            // Length >= ID + 1 is the bounds check that ID is a valid index into Fahnen.
            if (guiToken.Fahnen.Length >= Welt_H.NationalitaetenSort[i].m_ID + 1)
            {

                if (guiToken.Fahnen[Welt_H.NationalitaetenSort[i].m_ID] != null)
                {
                    lbox.m_Bild.Add(guiToken.Fahnen[Welt_H.NationalitaetenSort[i].m_ID]);

                    // The default selection follows the interface language. It is only set for
                    // nationalities that have a flag.
                    switch (Sprache.Sprach_ID)
                    {
                        case 0: // DE
                            if (Welt_H.NationalitaetenSort[i].m_ID == 33)
                                lbox.m_selektiert = i;
                            break;
                        case 1: // En
                            if (Welt_H.NationalitaetenSort[i].m_ID == 54)
                                lbox.m_selektiert = i;
                            break;
                        case 2: // ESP
                            if (Welt_H.NationalitaetenSort[i].m_ID == 46)
                                lbox.m_selektiert = i;
                            break;
                        case 3: // FR
                            if (Welt_H.NationalitaetenSort[i].m_ID == 68)
                                lbox.m_selektiert = i;
                            break;
                        case 4: // Italy
                            if (Welt_H.NationalitaetenSort[i].m_ID == 161)
                                lbox.m_selektiert = i;
                            break;
                        case 5: // POR
                            if (Welt_H.NationalitaetenSort[i].m_ID == 136)
                                lbox.m_selektiert = i;
                            break;
                        default: // Deutsch
                            if (Welt_H.NationalitaetenSort[i].m_ID == 33)
                                lbox.m_selektiert = i;
                            break;
                    }

                }
                else
                    lbox.m_Bild.Add(null);
            }
            else
                lbox.m_Bild.Add(null);
        }

        lbox.m_Scrollan = true;
        lbox.m_ScrollAnzeigeElemente = 10;

        lbox.mit_Ueberschrift = true;
        lbox.Ueberschrift.m_Fontgr = 20;
        lbox.Ueberschrift.m_Text = Sprache.Text(37);
        lbox.Ueberschrift.m_Farbe = Enums.Farbe.grau;

        // On a player's first visit the language default from the loop above stays selected.
        // Otherwise the list index is looked up from the nation ID stored on the Nutzer.
        if (ErststartPlayer == Game.currentPlayer - 1)
            ErststartPlayer++;
        else
        {
            Nutzer nutz = Game.nutzer[Game.currentPlayer - 1];
            lbox.m_selektiert = Welt_H.GetNationalitaetenvonID(nutz.m_NationID);           
        }


        if (Buttons[0] == null)
            Buttons[0] = new Button();

        Buttons[0].m_Pos = Grafik_Start.instance.Positions[6];
        Buttons[0].m_Typ = 5;

        if (Buttons[1] == null)
            Buttons[1] = new Button();

        Buttons[1].m_Pos = Grafik_Start.instance.Positions[7];
        Buttons[1].m_Typ = 4;

        if (Buttons[2] == null)
            Buttons[2] = new Button();

        Buttons[2].m_Pos = Grafik_Start.instance.Positions[43];
        Buttons[2].m_Typ = 6;

        if (Buttons[3] == null)
            Buttons[3] = new Button();

        Buttons[3].m_Pos = Grafik_Start.instance.Positions[44];
        Buttons[3].m_Typ = 7;

        // StartPortrait resets the selection to 0. The player's saved photo is applied afterwards,
        // from nutzer.m_Foto_ID.
        StartPortrait();

        Nutzer nutzer = Game.nutzer[Game.currentPlayer-1];

        textfeld[0].m_Text = nutzer.m_Vorname;
        textfeld[1].m_Text = nutzer.m_Name;
        textfeld[2].m_Text = nutzer.m_NutzerSpieler.m_KName;
        bbmenue.m_Sel = nutzer.m_Foto_ID;

        nutzer.m_NutzerSpieler.m_Geburtsdatum = nutzer.m_Geburtstag;

        sFeld[0].m_Wert = nutzer.m_NutzerSpieler.m_Hauptfuss;

        sFeld[1].m_Wert = nutzer.m_NutzerSpieler.m_Koerpergroesse;


    }

    /// <summary>
    /// Sizes and fills the portrait grid. Tiles are 174 pixels, reduced by a fifth (integer
    /// division) once there are more than 12 portraits. Example: 174 - 174 / 5 = 174 - 34 = 140,
    /// with a spacing of 145 instead of 179.
    /// </summary>
    public void StartPortrait()
    {
        int size = 174;
        if (guiToken.Potraits.Count > 12)
            size = size - size / 5;

        bbmenue.m_Startpos = new Rect(186, 67, size, size);
        bbmenue.m_Abstand = size + 5;
        bbmenue.m_Typ = Bildbutton_Menue.MENUETYP.H4_V5;
        bbmenue.m_mitRahmen = true;

        bbmenue.m_Sel = 0;
        bbmenue.StartB();

        // Copies each loaded portrait texture onto the button with the same index.
        for(int i = 0; i < guiToken.Potraits.Count; i++)
            bbmenue.button[i].m_Bild = guiToken.Potraits[i];

    }

    void SetTexte()
    {
        Buttons[0].m_Text = Sprache.Text(19);
        Buttons[1].m_Text = Sprache.Text(20);
        Buttons[2].m_Text = Sprache.Text(38);
        Buttons[3].m_Text = Sprache.Text(39);

        sFeld[0].m_Text[0] = Sprache.Text(41);
        sFeld[0].m_Text[1] = Sprache.Text(40);

        // The caption combines a translated text with the 1-based number of the current player.
        lab[0].m_Text = Sprache.Text(43) + " " + Game.currentPlayer.ToString();
    }

    public void Paint()
    {
        // If the captions are still empty, KlickEvent(0) runs SetTexte. This fills the texts on
        // the first frame and again whenever they are blank.
        if (Buttons[0].m_Text == "" || Buttons[0].m_Text == " " || Buttons[0].m_Text == null)
            KlickEvent(0);

        PaintBG();

        // When another popup blocks the screen, only the background is drawn.
        if (grafik.PopUpBlocker())
            return;

        GUI_Token.PMatrix(true);

        PaintStretchBG();

        if (popupAktiv)
        {           
            if (vergebenPopup.Paint(false) == 1)
                popupAktiv = false;

            return;
        }

        GUI.DrawTexture(grafik.Positions[45], GUI_Token.instance.BGSeite[11]);
        if (!Game.IstTurnier())
            GUI.DrawTexture(grafik.Positions[46], GUI_Token.instance.BGSeite[12]);
        else
            GUI.DrawTexture(grafik.Positions[46], GUI_Token.instance.BGSeite[22]);
        GUI.DrawTexture(grafik.Positions[18], GUI_Token.instance.BGSeite[6]);
        GUI.DrawTexture(grafik.Positions[26], GUI_Token.instance.Hologramme[1]);

        lab[0].Paint();

        // The widgets return their edited values each frame, and those values are stored back so
        // edits persist between frames.
        sFeld[1].m_Wert = sFeld[1].Paint();

        bbmenue.Paint();

        textfeld[0].m_Text = textfeld[0].Paint();
        textfeld[1].m_Text = textfeld[1].Paint();
        textfeld[2].m_Text = textfeld[2].Paint();

        if (Buttons[0].Paint())
            KlickEvent(1);

        if (Buttons[1].Paint())
            KlickEvent(2);

        if (Buttons[2].Paint())
            KlickEvent(3);

        if (Buttons[3].Paint())
            KlickEvent(4);

        // The nationality list is only shown and editable outside tournaments. In a tournament the
        // selection made in SetSchirm is the one used when the player confirms.
        if (!Game.IstTurnier())
        {
            lbox.m_selektiert = lbox.Paint();
            lbox.MarkiereElement( lbox.m_selektiert );
        }
    }

    /// <summary>
    /// Does not check the lower bound itself. KlickEvent calls it only when currentPlayer &gt; 1.
    /// </summary>
    public void PrevPlayer()
    {
        Game.currentPlayer--;
        textfeld[0].m_Text = "";
        textfeld[1].m_Text = "";
        textfeld[2].m_Text = "";
        bbmenue.m_Sel = 0;
        SetSchirm();
        SetTexte();
    }

    /// <summary>
    /// Start = true reloads the screen for the current player without advancing. Both paths clear
    /// the fields before SetSchirm refills them from the player's data.
    /// </summary>
    public void NextPlayer(bool Start)
    {
        if(!Start)
            Game.currentPlayer++;
        textfeld[0].m_Text = "";
        textfeld[1].m_Text = "";
        textfeld[2].m_Text = "";
        bbmenue.m_Sel = 0;
        SetSchirm();
        SetTexte();
    }

    /// <summary>
    /// Actions: 0 refreshes the captions, 1 goes back, 2 confirms the player, 3 loads a portrait
    /// from a file, and 4 deletes a custom portrait. Every action is skipped while main-screen
    /// input is blocked.
    /// </summary>
    void KlickEvent(int welches)
    {
        byte national_id = 0;

        if (Main_Grafik.BlockMainScreenInput)
            return;
        
        switch (welches)
        {
            case 0:
                SetTexte();
                break;
            case 1:
                // At the first player, "back" leaves for the game settings screen. ErststartPlayer
                // is decremented so that, for example, 1 becomes 0 and player 1 counts as a first
                // visit again on return.
                if (Game.currentPlayer <= 1)
                {
                    ErststartPlayer--;
                    grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielEinstellungStartSchirm);
                }
                else
                    PrevPlayer();
                break;
            case 2:
                // Writes the edited names to both the Nutzer and its player object before the
                // nation checks. The names are saved even when the popup below stops the screen
                // change.
                Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
                nutzer.m_Name = textfeld[1].m_Text;
                nutzer.m_Vorname = textfeld[0].m_Text;
                nutzer.m_NutzerSpieler.m_Name = nutzer.m_Name;
                nutzer.m_NutzerSpieler.m_Vorname = nutzer.m_Vorname;
                nutzer.m_NutzerSpieler.m_KName = textfeld[2].m_Text;

                nutzer.m_Foto_ID = (byte)bbmenue.m_Sel;

                // Birth date is 1 July, 17 years before the world's start year. Example: a start
                // year of 2020 gives 1 July 2003.
                int jahr = Main.instance.GetSpielewelt().m_Startjahr;
                jahr -= 17;
                DateTime test = new DateTime(jahr, 7,1);
                nutzer.m_NutzerSpieler.m_Koerpergroesse = (byte)sFeld[1].m_Wert;
                // The main foot is always set to 0 here. The foot selector is not read.
                nutzer.m_NutzerSpieler.m_Hauptfuss = 0;
                nutzer.m_Geburtstag = Zeit.GetDatum(test);

                // The list index m_selektiert is mapped back to the nation ID through the same
                // sorted array that filled the list.
                national_id = (byte)Welt_H.NationalitaetenSort[lbox.m_selektiert].m_ID;
                Nation nation = Welt_H.SucheNation(national_id);

                if (nation != null)
                {
                    nutzer.m_Nationalteam = nation.m_Nationalteam;
                    nutzer.m_NationKontinent = Welt_Search.GetKontinentfromNation(nation);
                    NationAnlegen = -1;
                }
                else
                    NationAnlegen = national_id;

                // The player moves on if the nation is not yet taken by another user, or if the
                // game is a tournament. Otherwise the popup is opened and the screen stays.
                if (nation != null)
                {
                    if (!Game.CheckVergeben(nation, nutzer) || Game.IstTurnier())
                    {
                        nutzer.m_NationID = national_id;
                        nutzer.InitNutzerSpieler(Enums.StaerkeStufe.brauchbar);
                        grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielerFaehigkeiten);
                    }
                    else
                    {
                        popupAktiv = true;
                        vergebenPopup.setText(Sprache.Text(1109));
                    }
                }
                else
                {
                    nutzer.m_NationID = national_id;
                    nutzer.InitNutzerSpieler(Enums.StaerkeStufe.brauchbar);
                    grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielerFaehigkeiten);
                }
                break;
            case 3:
                // Loading is allowed when at most 19 portraits exist, or when a slot above 15 is
                // selected, and only while no portrait load is running.
                if ((guiToken.Potraits.Count <= 19 || bbmenue.m_Sel > 15) && !LoadTexture.LoadingPortraits)
                {
                    FileDialog.LoadPortraitDialog(bbmenue.m_Sel);
                    bbmenue.m_Sel = 0;
                }
                break;
            case 4:
                // Only portraits in slots above 15 can be deleted, and never while portraits are
                // loading.
                if(!LoadTexture.LoadingPortraits && bbmenue.m_Sel > 15)
                {
                    int id = bbmenue.m_Sel;
                    if (guiToken.Potraits.Count > id && guiToken.Potraits[id] != null)
                    {
                        // Removes the image and its file, then shifts every later portrait down by
                        // one so the list has no gap. The last slot ends up null.
                        guiToken.Potraits[id] = null;
                        HF.DeleteFile( guiToken.PotraitsNamen[id]);
                        guiToken.PotraitsNamen[id] = "";

                        for (int i = id; i < guiToken.Potraits.Count - 1; i++)
                        {
                           
                            guiToken.Potraits[i] = guiToken.Potraits[i+1];
                            guiToken.Potraits[i+1] = null;
                        }

                        // The name list is shifted separately, using its own count, so the names
                        // stay aligned with the images by index.
                        int max = guiToken.PotraitsNamen.Count - 1;
                        Debug.Log(max);
                        for (int i = id; i < max; i++)
                        {
                            guiToken.PotraitsNamen[i] = guiToken.PotraitsNamen[i + 1];
                            guiToken.PotraitsNamen[i + 1] = "";
                        }
                    }

                    // Rebuilds the grid from the shortened list, clears the selection and triggers
                    // a reload of the portraits.
                    StartPortrait();

                    bbmenue.m_Sel = 0;

                    LoadTexture.instance.ReLoadPotraitsI();
                }
               
                break;
        }
    }
}
