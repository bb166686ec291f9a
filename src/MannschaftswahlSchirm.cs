/*
 * Runs the screen on which each human player in turn picks a nation, a league and a club; in
 * tournament mode only the club picker is shown, in a different layout. SetSchirm builds all
 * widgets from rectangles read out of a layout CSV and fills the pickers through the chain
 * ConfigNationen, UpdateNation, ConfigLigen, ConfigVereine. Each step in that chain resets the
 * selection one level below it. Paint draws the screen, watches the pickers for changed selections
 * and sends button clicks to KlickEvent. Confirming runs Auswerten, which binds the chosen club to
 * the current player and then either moves on to the next player or starts a short loading
 * countdown before the office scene is loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MannschaftswahlSchirm : Schirm
{
    /// <summary>
    /// Created once by GetInstance; SetSchirm and the static LoadPositons both read or write
    /// Positions through this reference, so it must be assigned before SetSchirm runs.
    /// </summary>
    static MannschaftswahlSchirm instance;
    private Box nationsBox;
    private Box vereinsBox;
    private Box vereinsInfoBox;
    private Box ligaBox;

    private MultibildSelectFeld nationenWahlFeld;
    private MultibildSelectFeld vereinsWahlFeld;

    private Button_Menue ligawahlMenue;

    /// <summary>
    /// Five slots, but only index 0 (back) and index 1 (next) are ever created and painted.
    /// </summary>
    private Button[] Buttons = new Button[5];
    private Label[] ueberschriftLabel = new Label[3];
    private Label[] vereinsInfoUeberschriftLabel = new Label[8];
    private Label[] vereinsInfoWertLabel = new Label[8];

    /// <summary>
    /// Holds one element until LoadPositons replaces it with the layout rows, so every index used
    /// by SetSchirm (up to 36) depends on that call coming first; indices 28 to 36 are used only by
    /// the tournament layout.
    /// </summary>
    public Rect[] Positions = new Rect[1];

    private Nation chosenNation;
    private Liga chosenLiga;
    private Verein chosenVerein;

    /// <summary>
    /// Reassigned in ConfigNationen; its order matches the entries of nationenWahlFeld, so
    /// m_Auswahl indexes it directly.
    /// </summary>
    private List<Nation> nationen = new List<Nation>();
    private List<Liga> ligen = new List<Liga>();
    /// <summary>
    /// Ends up as the sorted list built in ConfigVereine, in the same order as the entries of
    /// vereinsWahlFeld.
    /// </summary>
    private List<Verein> vereine = new List<Verein>();

    //Popup den Verein bei Option ist vergeben
    private Label spielerLabel;
    /// <summary>
    /// Shown when the chosen club is already taken; while popupAktiv is true, Paint draws only this
    /// popup.
    /// </summary>
    private ButtonPopup vergebenPopup;
    private bool popupAktiv = false;

    //switch auf Ladeanimation
    private Grafik_Start grafik;
    /// <summary>
    /// 0 means idle; NextPlayer sets it to 1, Paint counts it up, and on the call where it is 6
    /// (after five increments) the scene load fires.
    /// </summary>
    private int LadeBureo = 0;

    public MannschaftswahlSchirm()
    {

    }

    /// <summary>
    /// SetSchirm runs only when the instance is first created, so a later return to this screen
    /// keeps the earlier nation, league and club selection.
    /// </summary>
    public static MannschaftswahlSchirm GetInstance()
    {
        if (instance == null)
        {
            instance = new MannschaftswahlSchirm();
            // Must follow the assignment above, because SetSchirm and LoadPositons go through
            // instance.Positions.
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
        if (grafik == null)
        {
            grafik = Grafik_Start.GetInstance();
        }

        BG = guiToken.BG[1];

        // Must come before any Positions access below.
        LoadPositons();

        nationsBox = new Box();
        nationsBox.m_Bild = guiToken.m_VerhandlungsPanels[7];
        nationsBox.m_Pos = instance.Positions[0];

        nationenWahlFeld = new MultibildSelectFeld();
        nationenWahlFeld.m_Ueberrolllen = true;
        nationenWahlFeld.m_Pos = instance.Positions[13];
        nationenWahlFeld.m_BildPos = instance.Positions[14];
        nationenWahlFeld.m_PrevBildPos = instance.Positions[19];
        nationenWahlFeld.m_NextBildPos = instance.Positions[20];
        nationenWahlFeld.m_TextLabel.m_Pos = instance.Positions[22];
        nationenWahlFeld.m_TextLabel.m_Farbe = Enums.Farbe.weiss;
        nationenWahlFeld.m_TextLabel.m_Fontgr = 20;
        nationenWahlFeld.m_Auswahl = 0;

        vereinsWahlFeld = new MultibildSelectFeld();
        vereinsWahlFeld.m_Ueberrolllen = true;
        vereinsWahlFeld.m_Pos = instance.Positions[15];
        vereinsWahlFeld.m_BildPos = instance.Positions[16];
        vereinsWahlFeld.m_PrevBildPos = instance.Positions[17];
        vereinsWahlFeld.m_NextBildPos = instance.Positions[18];
        vereinsWahlFeld.m_TextLabel.m_Pos = instance.Positions[21];
        vereinsWahlFeld.m_TextLabel.m_Farbe = Enums.Farbe.weiss;
        vereinsWahlFeld.m_TextLabel.m_Fontgr = 20;
        vereinsWahlFeld.m_Auswahl = 0;

        vereinsBox = new Box();
        vereinsBox.m_Bild = guiToken.m_VerhandlungsPanels[7];
        vereinsBox.m_Pos = instance.Positions[1];

        vereinsInfoBox = new Box();
        vereinsInfoBox.m_Bild = guiToken.m_VerhandlungsPanels[6];
        vereinsInfoBox.m_Pos = instance.Positions[2];

        ligaBox = new Box();
        ligaBox.m_Bild = guiToken.m_VerhandlungsPanels[5];
        ligaBox.m_Pos = instance.Positions[3];

        spielerLabel = new Label();
        spielerLabel.m_Pos = Positions[25];
        spielerLabel.m_Fontgr = 34;
        spielerLabel.m_FontStyle = FontStyle.Bold;
        spielerLabel.m_Farbe = Enums.Farbe.blau;
        spielerLabel.m_Alligment = TextAnchor.MiddleLeft;

        // The three column headings sit at Positions[4], [5] and [6].
        for (int i = 0; i < 3; i++)
        {
            ueberschriftLabel[i] = new Label();
            ueberschriftLabel[i].m_Fontgr = 28;
            ueberschriftLabel[i].m_FontStyle = FontStyle.Bold;
            ueberschriftLabel[i].m_Farbe = Enums.Farbe.weiss;
            ueberschriftLabel[i].m_Pos = instance.Positions[i + 4];
        }

        ueberschriftLabel[0].m_Text = Sprache.Text(124);
        // In a tournament the heading above the club picker uses a different text.
        if (Game.IstTurnier())
            ueberschriftLabel[1].m_Text = Sprache.Text(176);
        else
            ueberschriftLabel[1].m_Text = Sprache.Text(125);
        ueberschriftLabel[2].m_Text = Sprache.Text(126);

        // Rows are stacked under Positions[7], each one moved down by its own height; with y = 300
        // and height = 30 the eight rows start at 300, 330, and so on up to 510. Rect is a struct,
        // so changing pos leaves Positions untouched.
        Rect pos = instance.Positions[7];
        int deltaY = (int)pos.height;

        for (int i = 0; i < 8; i++)
        {
            vereinsInfoUeberschriftLabel[i] = new Label();
            vereinsInfoUeberschriftLabel[i].m_Fontgr = 20;
            vereinsInfoUeberschriftLabel[i].m_Farbe = Enums.Farbe.schwarz;
            vereinsInfoUeberschriftLabel[i].m_Pos = pos;
            vereinsInfoUeberschriftLabel[i].m_Alligment = TextAnchor.MiddleLeft;

            // Heading and value share one rectangle; their left and right alignment puts both on
            // the same line.
            vereinsInfoWertLabel[i] = new Label();
            vereinsInfoWertLabel[i].m_Fontgr = 20;
            vereinsInfoWertLabel[i].m_Farbe = Enums.Farbe.schwarz;
            vereinsInfoWertLabel[i].m_Pos = pos;
            vereinsInfoWertLabel[i].m_Alligment = TextAnchor.MiddleRight;

            pos.y = pos.yMax;
            pos.yMax = pos.y + deltaY;
        }

        vereinsInfoUeberschriftLabel[0].m_Text = Sprache.Text(127);
        vereinsInfoUeberschriftLabel[1].m_Text = Sprache.Text(128);
        vereinsInfoUeberschriftLabel[2].m_Text = Sprache.Text(129);
        vereinsInfoUeberschriftLabel[3].m_Text = Sprache.Text(130);
        vereinsInfoUeberschriftLabel[4].m_Text = Sprache.Text(27);
        vereinsInfoUeberschriftLabel[5].m_Text = Sprache.Text(131);
        vereinsInfoUeberschriftLabel[6].m_Text = Sprache.Text(133);
        vereinsInfoUeberschriftLabel[7].m_Text = Sprache.Text(140) + "/" + Sprache.Text(141);

        // One button per league slot; ConfigLigen later shows only as many of the five as the
        // nation has leagues.
        if (ligawahlMenue == null)
            ligawahlMenue = new Button_Menue(5, false);
        ligawahlMenue.m_Startpos = instance.Positions[8];

        ligawahlMenue.m_Fontgr = 20;
        ligawahlMenue.m_Abstand = 70;
        ligawahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        ligawahlMenue.m_Selector = true;
        ligawahlMenue.m_Sel = 0;
        ligawahlMenue.m_ButtonTyp = 3;

        // After StartB each button is placed at Positions[8] to [12] one by one, and
        // PaintMannschaftswahl assigns the same positions again on every call.
        ligawahlMenue.StartB();
        ligawahlMenue.button[0].m_Pos = Positions[8];
        ligawahlMenue.button[1].m_Pos = Positions[9];
        ligawahlMenue.button[2].m_Pos = Positions[10];
        ligawahlMenue.button[3].m_Pos = Positions[11];
        ligawahlMenue.button[4].m_Pos = Positions[12];

        popupAktiv = false;
        vergebenPopup = new ButtonPopup(2, Positions[27], Sprache.Text(134), Sprache.Text(135));

        // Fills nations, leagues and clubs in one cascade, so the pickers and ligawahlMenue must
        // already exist here.
        ConfigNationen();

        // Button 0 leads back through KlickEvent(1), and button 1 confirms through KlickEvent(2).
        this.Buttons[0] = new Button();
        this.Buttons[0].m_Pos = Positions[23];
        this.Buttons[1] = new Button();
        this.Buttons[1].m_Pos = Positions[24];
        this.Buttons[0].m_Typ = 5;
        this.Buttons[1].m_Typ = 4;

        // The tournament layout is applied on top of the normal one, overriding some positions.
        if (Game.IstTurnier())
            SetSchirmTurnier();
    }

    /// <summary>
    /// Moves the club picker and both club boxes to Positions[28] to [34] and recreates the info
    /// labels under Positions[36]. The new labels have no text until SetTexte, run from the first
    /// Paint, cascades back into getVereinsInfos.
    /// </summary>
    private void SetSchirmTurnier()
    {
        ueberschriftLabel[1].m_Pos = instance.Positions[35];

        vereinsWahlFeld.m_Pos = instance.Positions[28];
        vereinsWahlFeld.m_BildPos = instance.Positions[29];
        vereinsWahlFeld.m_PrevBildPos = instance.Positions[30];
        vereinsWahlFeld.m_NextBildPos = instance.Positions[31];
        vereinsWahlFeld.m_TextLabel.m_Pos = instance.Positions[32];

        vereinsInfoBox.m_Pos = instance.Positions[33];
        vereinsBox.m_Pos = instance.Positions[34];

        Rect pos = instance.Positions[36];
        int deltaY = (int)pos.height;

        for (int i = 0; i < 8; i++)
        {
            vereinsInfoUeberschriftLabel[i] = new Label();
            vereinsInfoUeberschriftLabel[i].m_Fontgr = 20;
            vereinsInfoUeberschriftLabel[i].m_Farbe = Enums.Farbe.schwarz;
            vereinsInfoUeberschriftLabel[i].m_Pos = pos;
            vereinsInfoUeberschriftLabel[i].m_Alligment = TextAnchor.MiddleLeft;

            vereinsInfoWertLabel[i] = new Label();
            vereinsInfoWertLabel[i].m_Fontgr = 20;
            vereinsInfoWertLabel[i].m_Farbe = Enums.Farbe.schwarz;
            vereinsInfoWertLabel[i].m_Pos = pos;
            vereinsInfoWertLabel[i].m_Alligment = TextAnchor.MiddleRight;

            pos.y = pos.yMax;
            pos.yMax = pos.y + deltaY;
        }
    }

    /// <summary>
    /// Fills the tournament variant of the info block and also replaces the headings, leaving rows
    /// 3 and 6 blank in both columns.
    /// </summary>
    private void getVereinsInfosTurnier()
    {
        Nation vNat = chosenVerein.t_Nation;
        vereinsInfoWertLabel[0].m_Text = Welt_H.GetKontientvonID(chosenVerein.GetFahneNr());
        vereinsInfoWertLabel[1].m_Text = chosenVerein.erfolge.m_Meister.ToString();
        vereinsInfoWertLabel[2].m_Text = chosenVerein.erfolge.m_nPokale.ToString();
        vereinsInfoWertLabel[3].m_Text = "";
        vereinsInfoWertLabel[4].m_Text = chosenVerein.getVereinsInfoString(10);
        vereinsInfoWertLabel[5].m_Text = chosenVerein.getVereinsInfoString(12);
        vereinsInfoWertLabel[6].m_Text = "";
        vereinsInfoWertLabel[7].m_Text = chosenVerein.getVereinsInfoString(6);

        vereinsInfoUeberschriftLabel[0].m_Text = Sprache.Text(136);
        vereinsInfoUeberschriftLabel[1].m_Text = Sprache.Text(137);
        vereinsInfoUeberschriftLabel[2].m_Text = Sprache.Text(138);
        vereinsInfoUeberschriftLabel[3].m_Text = "";
        vereinsInfoUeberschriftLabel[4].m_Text = Sprache.Text(133);
        vereinsInfoUeberschriftLabel[5].m_Text = Sprache.Text(140) + "/" + Sprache.Text(141);
        vereinsInfoUeberschriftLabel[6].m_Text = "";
        vereinsInfoUeberschriftLabel[7].m_Text = Sprache.Text(139);
    }

    /// <summary>
    /// The normal variant only sets the values; its headings stay as set in SetSchirm. The budget
    /// passes through HF.FormatGTZ with a euro sign appended.
    /// </summary>
    private void getVereinsInfos()
    {
        if (Game.IstTurnier())
        {
            getVereinsInfosTurnier();
            return;
        }
        vereinsInfoWertLabel[0].m_Text = chosenVerein.getVereinsInfoString(2);
        vereinsInfoWertLabel[1].m_Text = HF.FormatGTZ(chosenVerein.GetEtat().ToString() + " €", 2, false);
        vereinsInfoWertLabel[2].m_Text = chosenVerein.getVereinsInfoString(4);
        vereinsInfoWertLabel[3].m_Text = chosenVerein.getVereinsInfoString(5);
        vereinsInfoWertLabel[4].m_Text = chosenVerein.getVereinsInfoString(6);
        vereinsInfoWertLabel[5].m_Text = chosenVerein.getVereinsInfoString(7);
        vereinsInfoWertLabel[6].m_Text = chosenVerein.getVereinsInfoString(10);
        vereinsInfoWertLabel[7].m_Text = chosenVerein.getVereinsInfoString(12);
    }

    /// <summary>
    /// Rebuilds the nation picker from the active nations and preselects the nation with m_LandID
    /// 33; if several match, the last one wins, and if none matches, index 0 is used.
    /// </summary>
    private void ConfigNationen()
    {
        nationen.Clear();
        nationen = Main.instance.GetSpielewelt().GetAlleAktivenNationen(true);
        nationenWahlFeld.Nullstellen();

        int defNatID = 0;
        int i = 0;
        foreach (Nation nat in nationen)
        {
            // Flag and displayed name are both looked up by m_LandID.
            nationenWahlFeld.FillArray(guiToken.Fahnen[(int)nat.m_LandID], Welt_H.Nationalitaeten[(int)nat.m_LandID].m_Name);

            if (nat.m_LandID == 33)
                defNatID = i;
            i++;
        }

        nationenWahlFeld.m_Auswahl = defNatID;

        UpdateNation();
    }

    private void UpdateNation()
    {
        chosenNation = nationen[nationenWahlFeld.m_Auswahl];
        ConfigLigen();
    }

    /// <summary>
    /// An index beyond the club list keeps the previous chosenVerein, but the info rows are
    /// refreshed either way.
    /// </summary>
    private void UpdateVerein()
    {
        if (vereinsWahlFeld.m_Auswahl < vereine.Count)
            chosenVerein = vereine[vereinsWahlFeld.m_Auswahl];

        getVereinsInfos();
    }

    /// <summary>
    /// Hides all five league buttons, shows one per league of the chosen nation, and then resets to
    /// the first league, which in turn rebuilds the club list.
    /// </summary>
    private void ConfigLigen()
    {
        for (int i = 0; i < 5; i++)
            ligawahlMenue.button[i].m_Sichtbar = false;

        for (int i = 0; i < chosenNation.m_Ligen.Count; i++)
        {
            Liga chL = chosenNation.m_Ligen[i];

            ligawahlMenue.button[i].m_Text = chL.m_Name;
            ligawahlMenue.button[i].m_Sichtbar = true;
        }

        chosenLiga = chosenNation.m_Ligen[0];
        ligawahlMenue.m_Sel = 0;

        ConfigVereine();
    }

    /// <summary>
    /// The club list ends up sorted by strength, with any club whose m_Gruendungsjahr is 33 moved
    /// to the front, and the first entry becomes the selection.
    /// </summary>
    private void ConfigVereine()
    {
        vereine.Clear();

        foreach (Verein v in chosenLiga.m_Mannschaften)
            vereine.Add(v);

        List<Verein> tmpVereine = new List<Verein>();
        foreach (Verein v in chosenLiga.m_Mannschaften)
            tmpVereine.Add(v);

        VereinSortWerte vSort = new VereinSortWerte();
        // typ is static, so this sort key is shared by every VereinSortWerte comparer and has to
        // be set before Sort runs.
        VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Staerke;
        tmpVereine.Sort(vSort);

        // The match is placed at index 0, and the entry at i + 1, where its earlier copy now sits,
        // is removed, so the count stays the same: [A, B, C] with C matching at i = 2 becomes [C,
        // A, B, C] and then [C, A, B].
        for (int i = 0; i < tmpVereine.Count; i++)
        {
            Verein v = tmpVereine[i];
            if(v.m_Gruendungsjahr == 33)
            {
                tmpVereine.InsertAt(0, v);
                tmpVereine.RemoveAt(i + 1);
            }
        }
        vereine = tmpVereine;

        // Only the first club in the sorted list is taken, which matches the picker index reset to
        // 0 just below.
        bool chosenVereinIsSet = false;
        vereinsWahlFeld.Nullstellen();
        vereinsWahlFeld.m_Auswahl = 0;

        foreach (Verein v in vereine)
        {
            bool reduce = false;
            vereinsWahlFeld.FillArray(Wappen_Token.GetVereinswappen(v, ref reduce), v.m_Name);

            if (!chosenVereinIsSet)
            {
                chosenVereinIsSet = true;
                chosenVerein = v;
                getVereinsInfos();
            }
        }
    }

    /// <summary>
    /// Runs from Paint while the back button still has no text, then calls UpdateNation, which
    /// rebuilds leagues and clubs for the nation currently selected.
    /// </summary>
    private void SetTexte()
    {
        this.Buttons[0].m_Text = Sprache.Text(19);
        this.Buttons[1].m_Text = Sprache.Text(20);

        spielerLabel.m_Text = Sprache.Text(43) + " " + Game.currentPlayer.ToString();

        UpdateNation();
    }
    public void Paint()
    {
        // An empty back-button text serves as the signal that texts are not loaded yet;
        // KlickEvent(0) fills them, unless input is blocked at that moment.
        if ((this.Buttons[0].m_Text == "") || (this.Buttons[0].m_Text == " ") || (this.Buttons[0].m_Text == null))
        {
            KlickEvent(0);
        }

        //grafik != BLack?: Anzeige der Ladezeit für den Grafikwechsel geht entweder auf Sollwert oder so lange, bis das ganze geladen ist.
        //grafik == BLack!: Rausgehende Schirm muss das ganze Feld füllen.

        if (LadeBureo > 0)
        {
            // While the countdown runs, only a full-screen background is drawn and the rest of the
            // screen is skipped.
            LoadClass.isLoading = true;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), GUI_Token.instance.BG[2]);

            if (LadeBureo > 5)
            {
                // With preloading on, the load level moves from 10, set in NextPlayer, to 20 here.
                if (LevelControll.Vorladen)
                    LoadClass.Ladestand = 20;

                KlickEvent(3);
                LadeBureo = 0;
            }
            else
                LadeBureo++;
            return;
        }
        else
        {
            PaintBG();
        }

        // Nothing else is drawn while Grafik_Start reports a blocking popup.
        if (grafik.PopUpBlocker())
            return;

        GUI_Token.PMatrix(true);
        PaintStretchBG();

        // The popup is modal: the screen comes back once its Paint returns 1.
        if (popupAktiv)
        {
            if (vergebenPopup.Paint(false) == 1)
                popupAktiv = false;

            return;
        }

        spielerLabel.Paint();

        if (Game.IstTurnier())
            PaintTurnierTeamwahl();
        else
            PaintMannschaftswahl();

        GUI.DrawTexture(Positions[26], GUI_Token.instance.BGSeite[6]);

        if (this.Buttons[0].Paint())
        {
            KlickEvent(1);
        }
        if (this.Buttons[1].Paint())
        {
            KlickEvent(2);
        }
    }

    private void PaintTurnierTeamwahl()
    {
        vereinsInfoBox.Paint();
        vereinsBox.Paint();

        ueberschriftLabel[1].Paint();

        for (int i = 0; i < 8; i++)
        {
            vereinsInfoUeberschriftLabel[i].Paint();
            vereinsInfoWertLabel[i].Paint();
        }

        // The picker's Paint returns the new selection, and comparing it with the old value is the
        // only way a change is detected.
        int oidArray = vereinsWahlFeld.m_Auswahl;
        vereinsWahlFeld.m_Auswahl = vereinsWahlFeld.Paint();
        if (oidArray != vereinsWahlFeld.m_Auswahl)
            UpdateVerein();
    }

    private void PaintMannschaftswahl()
    {
        nationsBox.Paint();
        vereinsInfoBox.Paint();
        vereinsBox.Paint();
        ligaBox.Paint();

        ligawahlMenue.m_Startpos = instance.Positions[8];
        ligawahlMenue.button[0].m_Pos = Positions[8];
        ligawahlMenue.button[1].m_Pos = Positions[9];
        ligawahlMenue.button[2].m_Pos = Positions[10];
        ligawahlMenue.button[3].m_Pos = Positions[11];
        ligawahlMenue.button[4].m_Pos = Positions[12];
        // -1 means no click; otherwise the index matches chosenNation.m_Ligen, because ConfigLigen
        // filled the buttons in that order.
        int idLiga = ligawahlMenue.Paint();
        if (idLiga != -1)
        {
            chosenLiga = chosenNation.m_Ligen[idLiga];
            ConfigVereine();
        }

        for (int i = 0; i < 3; i++)
            ueberschriftLabel[i].Paint();

        for (int i = 0; i < 8; i++)
        {
            vereinsInfoUeberschriftLabel[i].Paint();
            vereinsInfoWertLabel[i].Paint();
        }

        // A change of nation cascades down, resetting both league and club.
        int oidArray = nationenWahlFeld.m_Auswahl;
        nationenWahlFeld.m_Auswahl = nationenWahlFeld.Paint();
        if (oidArray != nationenWahlFeld.m_Auswahl)
            UpdateNation();

        int oid2Array = vereinsWahlFeld.m_Auswahl;
        vereinsWahlFeld.m_Auswahl = vereinsWahlFeld.Paint();
        if (oid2Array != vereinsWahlFeld.m_Auswahl)
            UpdateVerein();
    }

    /// <summary>
    /// Every action, including loading the texts, is ignored while Main_Grafik.BlockMainScreenInput
    /// is set.
    /// </summary>
    private void KlickEvent(int welches)
    {
        if (Main_Grafik.BlockMainScreenInput) return;

        switch (welches)
        {
            case 0:         //Inhalt Text
                SetTexte();             //Muss leider so
                break;
            case 1:
                PrevPlayer();
                break;
            case 2:
                NextPlayer();
                break;
            case 3:         //Weiterleitung in ne neue Szene... Ladeanimation
                LevelControll.instance.LadeSzene(Enums.LevelScenes.BueroStart, false);
                // Spielstart resets currentPlayer to 1 after the scene load has been requested.
                Spielstart();
                break;
        }
    }

    public void PrevPlayer()
    {
        grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielerEigenschaften);
    }

    /// <summary>
    /// Players are numbered from 1 to MitspielerAnzahl. With 2 players, confirming player 1 moves
    /// to player 2 and back to the player start screen, and confirming player 2 starts the
    /// countdown. If Auswerten fails, nothing advances and the popup is shown instead.
    /// </summary>
    public void NextPlayer()
    {
        if (Game.currentPlayer < Game.MitspielerAnzahl)
        {
            if (Auswerten())
            {
                Game.currentPlayer++;
                grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielerStartSchirm);
            }
        }
        else
        {
            if (Auswerten())
            {
                LadeBureo = 1;      //Switch für Ladeanimation
                if (LevelControll.Vorladen)
                    LoadClass.Ladestand = 10;
            }
        }
    }

    public void Spielstart()
    {
        Game.currentPlayer = 1;
        Game.Spielbeginn();
    }

    /// <summary>
    /// Returns false and opens the popup if the club is already taken. Otherwise it binds the club
    /// to the current player, adds the player's own character to the squad, sets up a contract, and
    /// starts the player with the chosen continent, nation and league.
    /// </summary>
    private bool Auswerten()
    {
        if (!Game.CheckVergebenStart(chosenVerein))
        {
            // currentPlayer is 1-based and the nutzer array is 0-based.
            Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];

            nutzer.m_SpielVerein = chosenVerein;
            Deb.Log(nutzer.m_SpielVerein.m_Name);

            // A negative NationAnlegen means no nation is generated.
            if (SpielerStartSchirm.NationAnlegen >= 0)
                Main.instance.GetSpielewelt().GenerateNation(SpielerStartSchirm.NationAnlegen, nutzer);

            nutzer.m_SpielVerein.m_mannschaft.SpielerAddieren(nutzer.m_NutzerSpieler);

            nutzer.m_Verhandlungen.initVereinsVertrag(nutzer.m_SpielVerein, false, 3);
            nutzer.StartNutzer(Main.instance.GetSpielewelt(), Welt_Search.GetKontinentfromNation(chosenNation), chosenNation, chosenLiga);

            if (Game.IstTurnier())
            {
                // In a tournament the player's first nationality is taken from the club's flag
                // number.
                nutzer.m_NutzerSpieler.m_NationID[0] = (ushort)(nutzer.m_SpielVerein.GetFahneNr());
                nutzer.m_Sympathie.GefallenCheat((int)ExtensionMethods.LTyp.Liga);
            }
            return true;
        }
        else
        {
            popupAktiv = true;
            vergebenPopup.setText(Sprache.Text(135));
            return false;
        }
    }

    /// <summary>
    /// Reads the layout from welt/Layout/ChooseFirstTeam.csv one folder above Application.dataPath
    /// and needs instance to be set.
    /// </summary>
    public static void LoadPositons()
    {
        instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/ChooseFirstTeam.csv");
    }
}
