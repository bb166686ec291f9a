/*
 * Shows a popup in which the current player picks a team in three cascading steps: nation, then
 * league, then club, with a panel of club details. A single shared instance is built once through
 * GetInstance. SetSchirm lays out the widgets, and SetTexte and the Config/Update methods refill
 * each level from the one above it. Each change to a nation resets the league and club to the
 * first entry. Each club change stores the result in selektierterVerein and
 * selektierteMannschaftID. Paint runs every frame, draws the widgets and turns selection changes
 * and button clicks into these updates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class FamilieDialog_MannschaftsAuswahl : PopDialog {

    /// <summary>
    /// Shared instance created lazily by GetInstance and cleared by Nullstellen.
    /// </summary>
    private static FamilieDialog_MannschaftsAuswahl instance;

    public Label BoxU;
    public int ButtonSelektiert;
    public Button BestaetigenButton;
    Nutzer pNutzer;
    private List<Nation> nationen = new List<Nation>();
    private List<Liga> ligen = new List<Liga>();
    private List<Verein> vereine = new List<Verein>();

    private Box nationsBox;
    private Box vereinsBox;
    private Box vereinsInfoBox;
    private Box ligaBox;
    

    private MultibildSelectFeld nationenWahlFeld;
    private MultibildSelectFeld vereinsWahlFeld;
    private Button_Menue ligawahlMenue;

    private Button[] Buttons = new Button[5];
    private Label[] ueberschriftLabel = new Label[3];
    private Label[] vereinsInfoUeberschriftLabel = new Label[8];
    private Label[] vereinsInfoWertLabel = new Label[8];

    /// <summary>
    /// Prompt text drawn in BoxU on every Paint, so changing it takes effect on the next frame.
    /// </summary>
    public string wahlText = Sprache.Text(1680);

    private Nation chosenNation;
    private Liga chosenLiga;
    private Verein chosenVerein;

    /// <summary>
    /// The dialog's result. getVereinsInfos keeps it in step with the club whose details are shown.
    /// </summary>
    public Verein selektierterVerein;
    public ushort selektierteMannschaftID;

    private Button ExitButton;


    /// <summary>
    /// Clears the shared instance, so the next GetInstance call builds a fresh dialog and layout.
    /// Also restores the default prompt.
    /// </summary>
    public void Nullstellen() {
        instance = null;
        wahlText = Sprache.Text(1680);

    }

    /// <summary>
    /// On the first call, creates the dialog, subscribes it to repaint events and builds its
    /// layout. Later calls only run SetTexte, which through UpdateNation resets the league and club
    /// to the first entries of the current nation. The frame flags are forced off on every call.
    /// </summary>
    public static FamilieDialog_MannschaftsAuswahl GetInstance() {
        if (instance == null) {
            instance = new FamilieDialog_MannschaftsAuswahl();
            instance.CheckInEvents();
            instance.SetSchirm();
        } else {
            instance.SetTexte();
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

    public override void SetSchirm() {
        if (BoxU == null) {
            BoxU = new Label();
        }
        BoxU.m_Pos = FamilieDialog.Positions[4];
        BoxU.m_Alligment = TextAnchor.MiddleCenter;
        BoxU.m_Farbe = Enums.Farbe.weiss;
        BoxU.m_Fontgr = 24;

        // Falls back to the global token when no GUI token is set yet; all images below come from
        // it.
        if (guiToken == null) {
            guiToken = GUI_Token.instance;
        }

        BG = guiToken.BG[1];

        //Nationenbox
        nationsBox = new Box();
        nationsBox.m_Bild = guiToken.m_VerhandlungsPanels[7];
        nationsBox.m_Pos = FamilieDialog.Positions[28];

        nationenWahlFeld = new MultibildSelectFeld();
        nationenWahlFeld.m_Ueberrolllen = true;
        nationenWahlFeld.m_Pos = FamilieDialog.Positions[29];
        nationenWahlFeld.m_BildPos = FamilieDialog.Positions[30];
        nationenWahlFeld.m_PrevBildPos = FamilieDialog.Positions[31];
        nationenWahlFeld.m_NextBildPos = FamilieDialog.Positions[32];
        nationenWahlFeld.m_TextLabel.m_Pos = FamilieDialog.Positions[33];
        nationenWahlFeld.m_TextLabel.m_Farbe = Enums.Farbe.weiss;
        nationenWahlFeld.m_TextLabel.m_Fontgr = 20;
        nationenWahlFeld.m_Auswahl = 0;

        //Vereinsbox
        vereinsWahlFeld = new MultibildSelectFeld();
        vereinsWahlFeld.m_Ueberrolllen = true;
        vereinsWahlFeld.m_Pos = FamilieDialog.Positions[34];
        vereinsWahlFeld.m_BildPos = FamilieDialog.Positions[35];
        vereinsWahlFeld.m_PrevBildPos = FamilieDialog.Positions[36];
        vereinsWahlFeld.m_NextBildPos = FamilieDialog.Positions[37];
        vereinsWahlFeld.m_TextLabel.m_Pos = FamilieDialog.Positions[38];
        vereinsWahlFeld.m_TextLabel.m_Farbe = Enums.Farbe.weiss;
        vereinsWahlFeld.m_TextLabel.m_Fontgr = 20;
        vereinsWahlFeld.m_Auswahl = 0;
        //Vereinsbox Hintergrund
        vereinsBox = new Box();
        vereinsBox.m_Bild = guiToken.m_VerhandlungsPanels[7];
        vereinsBox.m_Pos = FamilieDialog.Positions[39];

        // vereinsInfoBox
        vereinsInfoBox = new Box();
        vereinsInfoBox.m_Bild = guiToken.m_VerhandlungsPanels[6];
        vereinsInfoBox.m_Pos = FamilieDialog.Positions[40];

        //ligabox
        ligaBox = new Box();
        ligaBox.m_Bild = guiToken.m_VerhandlungsPanels[5];
        ligaBox.m_Pos = FamilieDialog.Positions[41];

        //Ueberschriftslabels
        for (int i = 0; i < 3; i++) {
            ueberschriftLabel[i] = new Label();
            ueberschriftLabel[i].m_Fontgr = 28;
            ueberschriftLabel[i].m_FontStyle = FontStyle.Bold;
            ueberschriftLabel[i].m_Farbe = Enums.Farbe.weiss;
            ueberschriftLabel[i].m_Pos = FamilieDialog.Positions[i + 43];
        }
        ueberschriftLabel[0].m_Text = Sprache.Text(124);
        ueberschriftLabel[1].m_Text = Sprache.Text(125);
        ueberschriftLabel[2].m_Text = Sprache.Text(126);

        //Vereinsinfolabels
        Rect startrect = FamilieDialog.Positions[46];
        int posHight = (int) startrect.height;
        for (int i = 0; i < 8; i++) {
            vereinsInfoUeberschriftLabel[i] = new Label();
            vereinsInfoUeberschriftLabel[i].m_Fontgr = 20;
            vereinsInfoUeberschriftLabel[i].m_Farbe = Enums.Farbe.schwarz;
            vereinsInfoUeberschriftLabel[i].m_Pos = startrect;
            vereinsInfoUeberschriftLabel[i].m_Alligment = TextAnchor.MiddleLeft;

            vereinsInfoWertLabel[i] = new Label();
            vereinsInfoWertLabel[i].m_Fontgr = 20;
            vereinsInfoWertLabel[i].m_Farbe = Enums.Farbe.schwarz;
            vereinsInfoWertLabel[i].m_Pos = startrect;
            vereinsInfoWertLabel[i].m_Alligment = TextAnchor.MiddleRight;

            // Moves the row down by its own height, so the eight rows stack with no gap. For
            // example, y=100 and height 30 gives rows at 100, 130, 160 and so on.
            startrect.y = startrect.yMax;
            startrect.yMax = startrect.y + posHight;
        }

        vereinsInfoUeberschriftLabel[0].m_Text = Sprache.Text(127);
        vereinsInfoUeberschriftLabel[1].m_Text = Sprache.Text(128);
        vereinsInfoUeberschriftLabel[2].m_Text = Sprache.Text(129);
        vereinsInfoUeberschriftLabel[3].m_Text = Sprache.Text(130);
        vereinsInfoUeberschriftLabel[4].m_Text = Sprache.Text(27);
        vereinsInfoUeberschriftLabel[5].m_Text = Sprache.Text(131);
        vereinsInfoUeberschriftLabel[6].m_Text = Sprache.Text(133);
        vereinsInfoUeberschriftLabel[7].m_Text = Sprache.Text(140) + "/" + Sprache.Text(141);

        //Ligawahlmenü
        if (ligawahlMenue == null) {
            ligawahlMenue = new Button_Menue(5, false);
        }
        ligawahlMenue.m_Startpos = FamilieDialog.Positions[47];
        ligawahlMenue.m_Fontgr = 20;
        ligawahlMenue.m_Abstand = 70;
        ligawahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        ligawahlMenue.m_Selector = true;
        ligawahlMenue.m_Sel = 0;
        ligawahlMenue.m_ButtonTyp = 3;
        // StartB must run before the button array is used, because the five buttons positioned
        // below come from it.
        ligawahlMenue.StartB();
        ligawahlMenue.button[0].m_Pos = FamilieDialog.Positions[47];
        ligawahlMenue.button[1].m_Pos = FamilieDialog.Positions[48];
        ligawahlMenue.button[2].m_Pos = FamilieDialog.Positions[49];
        ligawahlMenue.button[3].m_Pos = FamilieDialog.Positions[50];
        ligawahlMenue.button[4].m_Pos = FamilieDialog.Positions[51];

        // Must run after the league menu and the club field exist, because the nation cascade
        // fills both of them.
        ConfigNationen();

        //Buttons
        Buttons[0] = new Button();
        Buttons[0].m_Pos = FamilieDialog.Positions[52];
        Buttons[1] = new Button();
        Buttons[1].m_Pos = FamilieDialog.Positions[53];

        Buttons[0].m_Typ = (int) TOKEN.OKABBRECHEN;
        Buttons[1].m_Typ = (int) TOKEN.OKABBRECHEN;
        Buttons[0].m_Ebene = 1;
        Buttons[1].m_Ebene = 1;

        if (ExitButton == null) {
            ExitButton = new Button();
            ExitButton.m_Typ = (int) TOKEN.EXIT;
            ExitButton.m_Ebene = 1;
        }
        ExitButton.m_Pos = FamilieDialog.Positions[56];

        // Needs the Buttons array filled above; it also runs the nation cascade a second time.
        SetTexte();
    }

    /// <summary>
    /// Fills the eight value labels from chosenVerein in the same order as the headings set in
    /// SetSchirm. Row 1 shows the budget as a formatted euro amount. It then records the shown club
    /// as the dialog's result, so the result always matches the details on screen.
    /// </summary>
    private void getVereinsInfos() {
        vereinsInfoWertLabel[0].m_Text = chosenVerein.getVereinsInfoString(2);
        vereinsInfoWertLabel[1].m_Text = HF.FormatGTZ(chosenVerein.GetEtat().ToString() + " €", 2, false);
        vereinsInfoWertLabel[2].m_Text = chosenVerein.getVereinsInfoString(4);
        vereinsInfoWertLabel[3].m_Text = chosenVerein.getVereinsInfoString(5);
        vereinsInfoWertLabel[4].m_Text = chosenVerein.getVereinsInfoString(6);
        vereinsInfoWertLabel[5].m_Text = chosenVerein.getVereinsInfoString(7);
        vereinsInfoWertLabel[6].m_Text = chosenVerein.getVereinsInfoString(10);
        vereinsInfoWertLabel[7].m_Text = chosenVerein.getVereinsInfoString(12);

        selektierterVerein = chosenVerein;
        selektierteMannschaftID = chosenVerein.m_MannschaftsID;
    }

    /// <summary>
    /// Loads the nations into the selector. Each nation adds one flag and name in list order, so an
    /// index in nationenWahlFeld is the same index in nationen.
    /// </summary>
    private void ConfigNationen() {
        nationen.Clear();
        nationen = Main.instance.GetSpielewelt().GetAlleAktivenNationen(mitLigacheck: true);

        nationenWahlFeld.Nullstellen();
        int selektierterIndex = 0;
        int i = 0;
        foreach (Nation keyValuePair in nationen) {
            nationenWahlFeld.FillArray(guiToken.Fahnen[keyValuePair.m_LandID], Welt_H.Nationalitaeten[keyValuePair.m_LandID].m_Name);
            // Preselects the nation whose m_LandID is 33. If no nation matches, selektierterIndex
            // stays 0 and the first nation is selected.
            if (keyValuePair.m_LandID == 33) {
                selektierterIndex = i;
            }
            i++;
        }

        nationenWahlFeld.m_Auswahl = selektierterIndex;
        UpdateNation();
    }

    /// <summary>
    /// Takes the nation at the selector's current index and starts the league and club cascade from
    /// it.
    /// </summary>
    private void UpdateNation() {
        chosenNation = nationen[nationenWahlFeld.m_Auswahl];
        ConfigLigen();
    }

    /// <summary>
    /// If the selector index is beyond the club list, the previous club is kept, but its details
    /// are still refreshed.
    /// </summary>
    private void UpdateVerein() {
        if (vereinsWahlFeld.m_Auswahl < vereine.Count) {
            chosenVerein = vereine[vereinsWahlFeld.m_Auswahl];
        }
        getVereinsInfos();
    }

    /// <summary>
    /// Shows one menu button per league of the chosen nation and hides the others. It then resets
    /// the selection to the first league and reloads the clubs.
    /// </summary>
    private void ConfigLigen() {

        //Buttons der Ligaauswahl zurücksetzen
        for (int i = 0; i < 5; i++) {
            ligawahlMenue.button[i].m_Sichtbar = false;
        }

        //Ligabuttons und anzahl befüllen
        for (int i = 0; i < chosenNation.m_Ligen.Count; i++) {
            Liga liga = chosenNation.m_Ligen[i];
            ligawahlMenue.button[i].m_Text = liga.m_Name;
            ligawahlMenue.button[i].m_Sichtbar = true;
        }
        chosenLiga = chosenNation.m_Ligen[0];
        ligawahlMenue.m_Sel = 0;
        
        ConfigVereine();
    }

    /// <summary>
    /// Copies the chosen league's teams into vereine so that indices match the entries added to
    /// vereinsWahlFeld. The first team becomes the chosen club and its details are shown. If the
    /// league has no teams, chosenVerein and the info labels keep their previous values.
    /// </summary>
    private void ConfigVereine() {
        vereine.Clear();
        foreach (Verein verein in chosenLiga.m_Mannschaften) {
            vereine.Add(verein);
        }

        bool firstTeam = false;
        vereinsWahlFeld.Nullstellen();
        foreach (Verein verein in vereine) {

            // isPixel is only required by the by-reference parameter of GetVereinswappen, and its
            // value is not read afterwards.
            bool isPixel = false;
            vereinsWahlFeld.FillArray(Wappen_Token.GetVereinswappen(verein, ref isPixel), verein.m_Name);

            if (!firstTeam) {
                firstTeam = true;
                chosenVerein = verein;
                getVereinsInfos();
            }
        }
    }

    /// <summary>
    /// Sets the button captions and runs the full nation cascade again, which resets the league and
    /// club to the first entries.
    /// </summary>
    private void SetTexte() {
        Buttons[0].m_Text = Sprache.Text(370);
        Buttons[1].m_Text = Sprache.Text(175);

        UpdateNation();
    }

    /// <summary>
    /// Draws one frame. It returns true when one of the buttons is clicked and sends that button's
    /// code to KlickEvent (1, 2 or 8). The rest of the frame is skipped after a click.
    /// </summary>
    public override bool Paint() {
        BoxU.m_Text = wahlText;

        GUI.DrawTexture(FamilieDialog.Positions[55], GUI_Token.instance.Popup[11]);

        BoxU.m_Pos = FamilieDialog.Positions[57];
        BoxU.Paint();

        // Calls KlickEvent(0) when the confirm caption is null, empty or a single space.
        if (Buttons[0].m_Text == "" || Buttons[0].m_Text == " " || Buttons[0].m_Text == null) {
            KlickEvent(0);
        }
        GUI_Token.PMatrix(true);

        PaintMannschaftswahl();

        GUI.DrawTexture(FamilieDialog.Positions[54], GUI_Token.instance.BGSeite[6]);

        if (Buttons[0].Paint()) {
            KlickEvent(1);
            return true;
        }
        if (Buttons[1].Paint()) {
            KlickEvent(2);
            return true;
        }
        if (ExitButton.Paint()) {
            KlickEvent(8);
            return true;
        }


        PaintMainScreen(ButtonSelektiert);
        return false;
    }

    private void PaintMannschaftswahl() {
        //Hintergrundboxen
        nationsBox.Paint();
        vereinsInfoBox.Paint();
        vereinsBox.Paint();
        ligaBox.Paint();

        //Ligamenü
        ligawahlMenue.m_Startpos = FamilieDialog.Positions[47];
        ligawahlMenue.button[0].m_Pos = FamilieDialog.Positions[47];
        ligawahlMenue.button[1].m_Pos = FamilieDialog.Positions[48];
        ligawahlMenue.button[2].m_Pos = FamilieDialog.Positions[49];
        ligawahlMenue.button[3].m_Pos = FamilieDialog.Positions[50];
        ligawahlMenue.button[4].m_Pos = FamilieDialog.Positions[51];

        // Paint returns -1 when no league was clicked. Otherwise it returns the clicked button's
        // index, which matches the league index in m_Ligen.
        int wahl = ligawahlMenue.Paint();
        if (wahl != -1) {
            chosenLiga = chosenNation.m_Ligen[wahl];
            ConfigVereine();
        }

        //Überschriftslabels
        for (int i = 0; i < 3; i++) {
            ueberschriftLabel[i].Paint();
        }

        //Vereinsinfos
        for (int i = 0; i < 8; i++) {
            vereinsInfoUeberschriftLabel[i].Paint();
            vereinsInfoWertLabel[i].Paint();
        }

        // Paint returns the selector's new index. Comparing it with the previous index starts the
        // cascade only when the nation actually changed.
        int selection = nationenWahlFeld.m_Auswahl;
        nationenWahlFeld.m_Auswahl = nationenWahlFeld.Paint();
        if (selection != nationenWahlFeld.m_Auswahl) {
            UpdateNation();
        }

        int selectionVerein = vereinsWahlFeld.m_Auswahl;
        // Same pattern for the club selector. A change triggers UpdateVerein, which also updates
        // the dialog's result.
        vereinsWahlFeld.m_Auswahl = vereinsWahlFeld.Paint();
        if (selectionVerein != vereinsWahlFeld.m_Auswahl) {
            UpdateVerein();
        }
    }

    public void Aufruf() {
        pNutzer = Game.getcurrentPlayer();
    }

    public void PaintMainScreen(int welcher) {

    }

    public override void KlickEvent(int welches) {
    }

    #region EventHandling



    /// <summary>
    /// Subscribes to repaint events once, when GetInstance creates the instance. On each event,
    /// GetInstance runs again and resets the texts and selections.
    /// </summary>
    public void CheckInEvents() {
        EventManager.RePaint += RePaint;
    }
    void CheckOutEvents() {
        EventManager.RePaint -= RePaint;
    }
    
    #endregion

    #region PaintHandling

    /// <summary>
    /// Static so it can be attached to the event without an instance. It runs through GetInstance,
    /// which creates the dialog if none exists.
    /// </summary>
    public static void RePaint() {
        GetInstance();
    }

    #endregion
}
