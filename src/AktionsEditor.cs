/*
 * Edits NAktionen records held in one of three lists on the owning NachrichtenEditor, and
 * editorWahl chooses the list: actions (0), events (1) or interview questions (2). SetSchirm
 * builds and positions the widgets from the current record. Paint runs every frame to draw them
 * and copy edits back. Button presses reach KlickEvent, either through ButtonAuswahl or directly,
 * and it adds, deletes, parses, saves or exports. Widgets for the main record, up to three results
 * and up to five effects of the selected result live in fixed arrays and are reused between
 * layouts, while numeric input stays as text until Auswerten and AuswertungWirkung parse it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AktionsEditor
{
    /// <summary>
    /// Owning editor. It supplies the three record lists, their letzteNr counters and the Positions
    /// rectangles used by every layout.
    /// </summary>
    private NachrichtenEditor mainEdit;
    /// <summary>
    /// Main menu of four buttons. Its pressed index goes through ButtonAuswahl to KlickEvent 0 to
    /// 3.
    /// </summary>
    private Button_Menue bMenu;
    /// <summary>
    /// Two buttons below the results. PaintResult handles them as KlickEvent 4 (add) and 5 (remove
    /// last).
    /// </summary>
    private Button_Menue bResult;
    /// <summary>
    /// Three effect buttons. ConfigWirkungsSchirm creates them only once a result is selected,
    /// which is why PaintWirkungen runs only with a selection.
    /// </summary>
    private Button_Menue bWirkung;
    /// <summary>
    /// Record being edited. It is an element of the list chosen by editorWahl, so changes to it
    /// change that list directly.
    /// </summary>
    private NAktionen currentAktion;
    /// <summary>
    /// Export button. A press in Paint goes to ButtonAuswahl(6), which runs KlickEvent 9.
    /// </summary>
    private Button bExport;
    private Label idLabel;
    /// <summary>
    /// Selects the list: 0 actions, 1 events, 2 interview questions. Any other value matches no
    /// case in the switches.
    /// </summary>
    private int editorWahl; 
    /// <summary>
    /// 1-based position of currentAktion in the chosen list. A value of Count + 1 means a new
    /// record is to be appended.
    /// </summary>
    public int laufendeNr;
    /// <summary>
    /// 1-based position chosen in Sel[0]. Paint compares it with laufendeNr to detect that a
    /// different record was picked.
    /// </summary>
    public int SelAktion;
    public int SelWirkung;

    /// <summary>
    /// Sel[0] picks the record by position, Sel[1] the category, and Sel[2] and Sel[3] the two
    /// prerequisites.
    /// </summary>
    private Selectfeld[] Sel = new Selectfeld[4];
    /// <summary>
    /// Maps each Sel[1] index to the category code stored in m_Kategorie. SetTexte rebuilds it for
    /// the chosen list.
    /// </summary>
    private List<int> typIntValues = new List<int>();



    /// <summary>
    /// Fields for button text, cost, time, image and Zeitabstand, in that order. Indices 1, 2 and 4
    /// reach the record only when Auswerten parses them.
    /// </summary>
    private Textfield[] Textf = new Textfield[5];
    /// <summary>
    /// One row per result. The three slots match the limit of three results enforced in KlickEvent
    /// case 4.
    /// </summary>
    private Textfield[] ResultText = new Textfield[3];
    private Textfield[] ResultBild = new Textfield[3];
    private Textfield[] ResultWahr = new Textfield[3];
    /// <summary>
    /// One toggle per result row. They act as a radio group that picks the result whose effects are
    /// shown.
    /// </summary>
    private Toggle[] toggle = new Toggle[3];
    /// <summary>
    /// Index of the result whose effects are being edited, or -1 when none is selected.
    /// </summary>
    private int SelektedResult = -1;
    /// <summary>
    /// One row per effect of the selected result. The five slots match the limit enforced in
    /// KlickEvent case 6.
    /// </summary>
    private Textfield[] WirkungWahr = new Textfield[5];
    private Textfield[] WirkungMin = new Textfield[5];
    private Textfield[] WirkungMax = new Textfield[5];
    private Selectfeld[] WirkungSel = new Selectfeld[5];

    public NutzerAktionen nAktionen;



    /// <summary>
    /// Only the counters are reset here. No widget exists until SetSchirm is called.
    /// </summary>
    public AktionsEditor(NachrichtenEditor mainEditor)
    {
        mainEdit = mainEditor;
        Reset();
    }

    /// <summary>
    /// Puts the positions back to 0 and clears the result selection. currentAktion and editorWahl
    /// are kept.
    /// </summary>
    public void Reset()
    {
        laufendeNr = 0;
        SelAktion = 0;
        SelektedResult = -1;
        SelWirkung = 0;

    }

    /// <summary>
    /// Chooses currentAktion by position. With count true it points at the last record, and an
    /// empty list forces position 1. If the position lies past the end, NeueAktion appends a
    /// record. Example: with three records and count true, laufendeNr becomes 3 and index 2 is
    /// loaded. With count false and laufendeNr 4 set by KlickEvent case 0, Count 3 is less than 4,
    /// so a record is appended.
    /// </summary>
    public void SetCurrentAktion(bool count)
    {
        SelektedResult = -1;
        if(count)
        {
            switch (editorWahl)
            {
                case 0:
                    laufendeNr = mainEdit.AlleAktionen.m_Aktionen.Count;
                    break;
                case 1:
                    laufendeNr = mainEdit.AlleEvents.m_Events.Count;
                    break;
                case 2:
                    laufendeNr = mainEdit.AlleInterviewFragen.m_Interviews.Count;
                    break;
            }
        }
        // Position 1 on an empty list makes the next switch create the first record, since Count 0
        // is less than 1.
        switch (editorWahl)
        {
            case 0:
                if (mainEdit.AlleAktionen.m_Aktionen.Count == 0) laufendeNr = 1;
                break;
            case 1:
                if (mainEdit.AlleEvents.m_Events.Count == 0) laufendeNr = 1;
                break;
            case 2:
                if (mainEdit.AlleInterviewFragen.m_Interviews.Count == 0) laufendeNr = 1;
                break;            
        }

        switch (editorWahl)
        {
            case 0:
                if (mainEdit.AlleAktionen.m_Aktionen.Count < laufendeNr)
                {
                    Debug.Log("neue Aktion");
                    NeueAktion();  
                }
                else
                {
                    currentAktion = mainEdit.AlleAktionen.m_Aktionen[laufendeNr - 1];
                }
                break;
            case 1:
                if (mainEdit.AlleEvents.m_Events.Count < laufendeNr)
                {
                    Debug.Log("neue Aktion");
                    NeueAktion();
                }
                else
                {
                    currentAktion = mainEdit.AlleEvents.m_Events[laufendeNr - 1];
                }
                break;
            case 2:
                if (mainEdit.AlleInterviewFragen.m_Interviews.Count < laufendeNr)
                {
                    Debug.Log("neue Aktion");

                    NeueAktion();
                }
                else
                {
                    currentAktion = mainEdit.AlleInterviewFragen.m_Interviews[laufendeNr - 1];
                }
                break;
        }
        // SetSchirm copies SelAktion into Sel[0], so both positions agree and Paint sees no change
        // on the next frame.
        SelAktion = laufendeNr;
    }

    /// <summary>
    /// Loads the record at SelAktion, which Paint takes from Sel[0], and rebuilds the screen for
    /// it. SelAktion must lie between 1 and the list count, the range SetSchirm gives Sel[0].
    /// </summary>
    public void SetCurrentNeueAktion()
    {
        SelektedResult = -1;       
        switch (editorWahl)
        {
            case 0:
               
                currentAktion = mainEdit.AlleAktionen.m_Aktionen[SelAktion-1];

                break;
            case 1:
               
                 currentAktion = mainEdit.AlleEvents.m_Events[SelAktion - 1];
                break;
            case 2:
               
                 currentAktion = mainEdit.AlleInterviewFragen.m_Interviews[SelAktion - 1];
                break;
        }
        SetSchirm();
    }

    /// <summary>
    /// Appends a blank record to the chosen list and makes it current. Its id is the list's
    /// letzteNr as it stands, which is why KlickEvent case 0 raises letzteNr first; when
    /// SetCurrentAktion creates a record for an empty list, letzteNr is used without being raised.
    /// The button text joins a kind-specific label and the id, so id 12 in the event list gives
    /// "Neues Event 12".
    /// </summary>
    private void NeueAktion()
    {
      
            currentAktion = new NAktionen();
        switch (editorWahl)
        {
            case 0:
                currentAktion.m_id = mainEdit.AlleAktionen.letzteNr;
                break;
            case 1:

                currentAktion.m_id = mainEdit.AlleEvents.letzteNr;
                break;
            case 2:
                currentAktion.m_id = mainEdit.AlleInterviewFragen.letzteNr;
                break;
        }

        switch (editorWahl)
        {
            case 0:
                currentAktion.m_ButtonText = "Neue Aktion " + currentAktion.m_id.ToString();
                mainEdit.AlleAktionen.m_Aktionen.Add(currentAktion);

                break;
            case 1:
                currentAktion.m_ButtonText = "Neues Event " + currentAktion.m_id.ToString();
                mainEdit.AlleEvents.m_Events.Add(currentAktion);
                break;
            case 2:
                currentAktion.m_ButtonText = "Neue Interviewfrage " + currentAktion.m_id.ToString();
                mainEdit.AlleInterviewFragen.m_Interviews.Add(currentAktion);
                break;

        }
        // SetSchirm below reads SelAktion into Sel[0], so SelAktion is set to the position before
        // the layout is built.
        SelAktion = laufendeNr;
        SelektedResult = -1;
        SetSchirm();
    }



    /// <summary>
    /// Builds or reconfigures every widget for currentAktion. The default -99 keeps the current
    /// editorWahl, and any other value switches the list. Widgets are created only when null, then
    /// repositioned and refilled on each call, so calling this again after a record change
    /// refreshes the screen. idLabel is the only widget recreated every time.
    /// </summary>
    public void SetSchirm(int welcher = -99)
    {
        if (welcher != -99) editorWahl = welcher;

        // With no record yet, the last record of the list is loaded, or a first one is created if
        // the list is empty.
        if (currentAktion == null) SetCurrentAktion(true);

        if (bMenu == null) bMenu = new Button_Menue(4, false);
        bMenu.m_Startpos = mainEdit.Positions[2];
        bMenu.m_Fontgr = 20;
        bMenu.m_Abstand = 260;
        bMenu.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal ;
        bMenu.m_ButtonTyp = 1;
      
        // SetTexte later writes to bMenu.button[0] to [3], so StartB must have run before it.
        bMenu.StartB();

       
        if (bResult == null) bResult = new Button_Menue(2, false);

        if (bExport == null) bExport = new Button();
        bExport.m_Pos = mainEdit.Positions[20];
        bExport.m_Typ = 1;
        bExport.m_Fontgr = 20;

        bResult.m_Startpos = mainEdit.Positions[14];
        bResult.m_Fontgr = 20;
        bResult.m_Abstand = 280;
        bResult.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        bResult.m_ButtonTyp = 1;
        bResult.StartB();

        idLabel = new Label();
        idLabel.m_Farbe = Enums.Farbe.weiss;
        idLabel.m_Fontgr = 28;
        idLabel.m_Pos = mainEdit.Positions[3];

        if (Textf[0] == null) Textf[0] = new Textfield();

        Textf[0].m_Pos = mainEdit.Positions[4];
        Textf[0].mit_Ueberschrift = true;
        Textf[0].m_max_Zeichen = 255;
        Textf[0].Ueberschrift.m_Text="Button Text";
        Textf[0].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
        Textf[0].Ueberschrift.m_Fontgr = 20;
        Textf[0].m_Fontgr = 16;
        Textf[0].m_Text = currentAktion.m_ButtonText;

        if (Textf[1] == null) Textf[1] = new Textfield();

        Textf[1].m_Pos = mainEdit.Positions[5];
        Textf[1].mit_Ueberschrift = true;
        Textf[1].m_max_Zeichen = 255;
        Textf[1].Ueberschrift.m_Text = "Kosten";
        Textf[1].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
        Textf[1].Ueberschrift.m_Fontgr = 20;
        // Numbers are shown as text and return to currentAktion only when Auswerten parses them.
        // SetSchirm therefore replaces edits not yet parsed with the stored values.
        Textf[1].m_Text = currentAktion.m_Kosten.ToString();

        if (Textf[2] == null) Textf[2] = new Textfield();

        Textf[2].m_Pos = mainEdit.Positions[6];
        Textf[2].mit_Ueberschrift = true;
        Textf[2].m_max_Zeichen = 255;
        Textf[2].Ueberschrift.m_Text = "Zeitaufwand";
        Textf[2].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
        Textf[2].Ueberschrift.m_Fontgr = 20;
        Textf[2].m_Text = currentAktion.m_Zeitkosten.ToString();

        if (Textf[3] == null) Textf[3] = new Textfield();

        Textf[3].m_Pos = mainEdit.Positions[7];
        Textf[3].mit_Ueberschrift = true;
        Textf[3].m_max_Zeichen = 255;
        Textf[3].Ueberschrift.m_Text = "Bild";
        Textf[3].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
        Textf[3].Ueberschrift.m_Fontgr = 20;
        Textf[3].m_Fontgr = 16;
        Textf[3].m_Text = currentAktion.m_Bild;

        if (Textf[4] == null) Textf[4] = new Textfield();

        Textf[4].m_Pos = mainEdit.Positions[21];
        Textf[4].mit_Ueberschrift = true;
        Textf[4].m_max_Zeichen = 255;
        Textf[4].Ueberschrift.m_Text = "Zeitabstand in Wochen";
        Textf[4].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
        Textf[4].Ueberschrift.m_Fontgr = 20;
        Textf[4].m_Fontgr = 16;
        Textf[4].m_Text = currentAktion.m_Zeitsperre.ToString();

        if (Sel[0] == null) Sel[0] = new Selectfeld();

        Sel[0].m_Pos = mainEdit.Positions[8];
        Sel[0].m_Typ = 1;
        Sel[0].mit_Ueberschrift = true;
        Sel[0].Ueberschrift.m_Fontgr = 18;
        Sel[0].m_Fontgr = 18;
        Sel[0].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
        Sel[0].Ueberschrift.m_Text = "AktionsID";
        Sel[0].m_Typ = 0;
        Sel[0].m_MinWert = 1;

        // Sel[0] ranges from 1 to the list length, so its value is the 1-based position used by
        // SetCurrentNeueAktion.
        switch (editorWahl)
        {
            case 0:
                Sel[0].m_MaxWert = mainEdit.AlleAktionen.m_Aktionen.Count;
                break;
            case 1:
                Sel[0].m_MaxWert = mainEdit.AlleEvents.m_Events.Count;
                break;
            case 2:
                Sel[0].m_MaxWert = mainEdit.AlleInterviewFragen.m_Interviews.Count;
                break;
        }

        Sel[0].m_Intervall = 1;
        Sel[0].m_Wert = SelAktion;

        if (Sel[1] == null) Sel[1] = new Selectfeld();

        Sel[1].m_Pos = mainEdit.Positions[9];
        Sel[1].m_Typ = 1;
        Sel[1].mit_Ueberschrift = true;
        Sel[1].Ueberschrift.m_Fontgr = 18;
        Sel[1].m_Fontgr = 18;
        Sel[1].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
        Sel[1].Ueberschrift.m_Text = "Kategorie";
        Sel[1].m_Wert = currentAktion.m_Kategorie;

        if (Sel[2] == null) Sel[2] = new Selectfeld();

        Sel[2].m_Pos = mainEdit.Positions[10];
        Sel[2].m_Typ = 1;
        Sel[2].mit_Ueberschrift = true;
        Sel[2].Ueberschrift.m_Fontgr = 18;
        Sel[2].m_Fontgr = 18;
        Sel[2].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
        Sel[2].Ueberschrift.m_Text = "Voraussetzung";
        Sel[2].m_Wert = currentAktion.m_Voraussetzung;

        if (Sel[3] == null) Sel[3] = new Selectfeld();

        // Sel[3] has no heading and sits directly below Sel[2] with the same height: its top is
        // Sel[2]'s bottom, and its bottom is that plus Sel[2]'s height.
        Sel[3].m_Pos = mainEdit.Positions[10];
        Sel[3].m_Pos.yMin = Sel[2].m_Pos.yMax;
        Sel[3].m_Pos.yMax = Sel[3].m_Pos.yMin + Sel[2].m_Pos.height;
        Sel[3].m_Typ = 1;
        Sel[3].mit_Ueberschrift = false;
        Sel[3].Ueberschrift.m_Fontgr = 18;
        Sel[3].m_Fontgr = 18;
        Sel[3].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
        Sel[3].m_Wert = currentAktion.m_Voraussetzung2;


        // SetTexte needs bMenu, bResult, idLabel and the Sel fields built above. The result rows
        // come last.
        SetTexte();
        SetResultsschirm();
    }

    /// <summary>
    /// Lays out one row per result, each shifted down from the base rectangle by its index times
    /// that rectangle's height; for example, row 2 of ResultText moves down by twice
    /// Positions[11].height. Only row 0 shows a heading, so the rows read as one column. Rows of
    /// removed results keep their widgets but are not painted, since PaintResult loops only to
    /// m_Results.Count.
    /// </summary>
    private void SetResultsschirm()
    {
        ConfigToggles();


        for (int i = 0; i < currentAktion.m_Results.Count; i++)
        {
            if (ResultText[i] == null) ResultText[i] = new Textfield();

            ResultText[i].m_Pos = mainEdit.Positions[11];
            ResultText[i].m_Pos.yMin = ResultText[i].m_Pos.yMin + (i * mainEdit.Positions[11].height);
            ResultText[i].m_Pos.yMax = ResultText[i].m_Pos.yMax + (i * mainEdit.Positions[11].height);

            if (i > 0) ResultText[i].mit_Ueberschrift = false; else ResultText[i].mit_Ueberschrift = true;

            ResultText[i].m_max_Zeichen = 255;
            ResultText[i].Ueberschrift.m_Text = "Result";
            ResultText[i].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
            ResultText[i].Ueberschrift.m_Fontgr = 20;
            ResultText[i].m_Fontgr = 16;
            ResultText[i].m_Text = currentAktion.m_Results[i].m_Text;

            if (ResultBild[i] == null) ResultBild[i] = new Textfield();

            ResultBild[i].m_Pos = mainEdit.Positions[12];
            ResultBild[i].m_Pos.yMin = ResultBild[i].m_Pos.yMin + (i * mainEdit.Positions[12].height);
            ResultBild[i].m_Pos.yMax = ResultBild[i].m_Pos.yMax + (i * mainEdit.Positions[12].height);

            if (i > 0) ResultBild[i].mit_Ueberschrift = false;else ResultBild[i].mit_Ueberschrift = true;

            ResultBild[i].m_max_Zeichen = 255;
            ResultBild[i].Ueberschrift.m_Text = "Bild Result";
            ResultBild[i].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
            ResultBild[i].Ueberschrift.m_Fontgr = 20;
            ResultBild[i].m_Fontgr = 16;
            ResultBild[i].m_Text = currentAktion.m_Results[i].m_Bild;

            if (ResultWahr[i] == null) ResultWahr[i] = new Textfield();

            ResultWahr[i].m_Pos = mainEdit.Positions[13];
            ResultWahr[i].m_Pos.yMin = ResultWahr[i].m_Pos.yMin + (i * mainEdit.Positions[13].height);
            ResultWahr[i].m_Pos.yMax = ResultWahr[i].m_Pos.yMax + (i * mainEdit.Positions[13].height);

            if (i > 0) ResultWahr[i].mit_Ueberschrift = false; else ResultWahr[i].mit_Ueberschrift = true;

            ResultWahr[i].m_max_Zeichen = 255;
            ResultWahr[i].Ueberschrift.m_Text = "‰";
            ResultWahr[i].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
            ResultWahr[i].Ueberschrift.m_Fontgr = 20;

            // The probability is shown as text and only parsed back by Auswerten.
            int wert = currentAktion.m_Results[i].m_Wahrscheinlichkeit;
            ResultWahr[i].m_Text = wert.ToString();
        }
    }
   /// <summary>
   /// Fills button and selector texts. The category list depends on editorWahl, and typIntValues is
   /// rebuilt in step with it, so Sel[1] index i stands for code typIntValues[i]. For actions,
   /// index 8 maps to code 13 and index 12 to 19. No code other than 0 appears in more than one of
   /// the three lists.
   /// </summary>
   public void SetTexte()
    {
        bMenu.button[0].m_Text = "Neue Aktion";
        bMenu.button[1].m_Text = "Aktuelle Aktion löschen";
        bMenu.button[2].m_Text = "speichern";
        bMenu.button[3].m_Text = "zurück";
        idLabel.m_Text = currentAktion.m_id.ToString();

        bExport.m_Text = "Text Export";

        // Cleared first, so a repeated call or a list switch leaves no codes from the previous
        // list.
        typIntValues.Clear();
        switch (editorWahl)
        {
            case 0:
                Sel[1].m_TextAnzahl = 13;
                Sel[1].m_Text[0] = "keine";
                typIntValues.Add(0);
                Sel[1].m_Text[1] = "Social Media";
                typIntValues.Add(1);
                Sel[1].m_Text[2] = "Spieler Sympathie";
                typIntValues.Add(2);
                Sel[1].m_Text[3] = "Fan Sympathie";
                typIntValues.Add(3);
                Sel[1].m_Text[4] = "Trainer Sympathie";
                typIntValues.Add(4);
                Sel[1].m_Text[5] = "Presse Sympathie";
                typIntValues.Add(5);
                Sel[1].m_Text[6] = "Ailton Texte";
                typIntValues.Add(6);
                Sel[1].m_Text[7] = "Mannschafts Sympathie";
                typIntValues.Add(7);
                Sel[1].m_Text[8] = "Mannschaftshierachie Verein";
                typIntValues.Add(13);
                Sel[1].m_Text[9] = "Mannschaftshierachie National";
                typIntValues.Add(14);
                Sel[1].m_Text[10] = "Beziehung";
                typIntValues.Add(15);
                Sel[1].m_Text[11] = "Erziehung";
                typIntValues.Add(16);
                Sel[1].m_Text[12] = "Charakterbildung";
                typIntValues.Add(19);
                break;
            case 1:
                Sel[1].m_TextAnzahl = 3;
                Sel[1].m_Text[0] = "keine";
                typIntValues.Add(0);
                Sel[1].m_Text[1] = "Wochen Event";
                typIntValues.Add(10);
                Sel[1].m_Text[2] = "Trainings Event";
                typIntValues.Add(11);
                break;
            case 2:
                Sel[1].m_TextAnzahl =5;
                Sel[1].m_Text[0] = "keine";
                typIntValues.Add(0);
                Sel[1].m_Text[1] = "Sport Interview";
                typIntValues.Add(8);
                Sel[1].m_Text[2] = "Privat Interview";
                typIntValues.Add(9);
                Sel[1].m_Text[3] = "Vorspiel Interview";
                typIntValues.Add(17);
                Sel[1].m_Text[4] = "Nachspiel Interview";
                typIntValues.Add(18);
                break;
        }

        // Sel[2] and Sel[3] receive the same prerequisite choices.
        for (int i = 2; i < 4;i++)Vorraus_H.SetVorrausTexte(Sel[i]);

        bResult.button[0].m_Text = "Neues Result";
        bResult.button[1].m_Text = "letztes Result löschen";


    }

    /// <summary>
    /// Each toggle sits in a strip 70 wide, directly left of its ResultText row: xMin moves left by
    /// 70, and xMax becomes the new xMin plus 70. Only the toggle of SelektedResult starts switched
    /// on, so after a layout at most one is on.
    /// </summary>
    private void ConfigToggles()
    {
        for (int i=0; i<currentAktion.m_Results.Count; i++)
        {
            if(toggle[i]==null) toggle[i] = new Toggle();

            if(i!=SelektedResult)toggle[i].m_On_Off = false; else toggle[i].m_On_Off = true;


            toggle[i].m_Pos = mainEdit.Positions[11];
            toggle[i].m_Pos.xMin = toggle[i].m_Pos.xMin -70;
            toggle[i].m_Pos.xMax = toggle[i].m_Pos.xMin+70;
            toggle[i].m_Pos.yMin = toggle[i].m_Pos.yMin + (i * mainEdit.Positions[11].height);
            toggle[i].m_Pos.yMax = toggle[i].m_Pos.yMax + (i * mainEdit.Positions[11].height);
        }
    }
    /// <summary>
    /// Runs every frame. Menu and export presses are handled first, then each widget is painted and
    /// its value copied back. Button text, image, category, prerequisites and result texts change
    /// currentAktion at once, while numbers wait for Auswerten.
    /// </summary>
    public void Paint()
    {
        ButtonAuswahl(bMenu.Paint());
        if(bExport.Paint()){

            ButtonAuswahl(6);
        }

        idLabel.Paint();
        Textf[0].m_Text = Textf[0].Paint();
        if(Textf[0].m_Text!=currentAktion.m_ButtonText)currentAktion.m_ButtonText = Textf[0].m_Text;


        Textf[1].m_Text = Textf[1].Paint();
        Textf[2].m_Text = Textf[2].Paint();
        Textf[3].m_Text = Textf[3].Paint();
        if(Textf[3].m_Text!=currentAktion.m_Bild)currentAktion.m_Bild = Textf[3].m_Text;

        Textf[4].m_Text = Textf[4].Paint();

        // A different position in Sel[0] switches records. SetCurrentNeueAktion rebuilds the
        // screen, so the lines below already paint the newly loaded record.
        SelAktion = Sel[0].Paint();
        if (SelAktion != laufendeNr)
        {
            laufendeNr = SelAktion;
            SetCurrentNeueAktion();
        }



        // Turns the stored category code back into a selector index, and a code missing from
        // typIntValues shows index 0. Example for events: code 11 gives index 2.
        int selwert = 0;
        for(int i =0; i < typIntValues.Count;i++)
        {
            if (typIntValues[i] == currentAktion.m_Kategorie) selwert = i;
        }

        Sel[1].m_Wert = selwert;

        // Maps the chosen index back to its code. An index outside the list is stored as the raw
        // index cast to byte.
        int selKategorie = Sel[1].Paint();
        byte SelektedTyp = (byte)selKategorie;
        if (selKategorie < typIntValues.Count)
        {
            SelektedTyp = (byte)typIntValues[selKategorie];
        }

        currentAktion.m_Kategorie = SelektedTyp;

        // The selector is loaded from the record before painting, so a record change made above
        // shows at once.
        Sel[2].m_Wert = currentAktion.m_Voraussetzung;
        currentAktion.m_Voraussetzung = (byte)Sel[2].Paint();
        Sel[3].m_Wert = currentAktion.m_Voraussetzung2;
        currentAktion.m_Voraussetzung2 = (byte)Sel[3].Paint();



        PaintResult();

        // Effects are painted only while a result is selected, which also means
        // ConfigWirkungsSchirm has created bWirkung and the effect fields.
        if (SelektedResult >= 0) PaintWirkungen();
    }

    /// <summary>
    /// Needs SelektedResult to be a valid result, with its effect widgets built by
    /// ConfigWirkungsSchirm. The three buttons lead to KlickEvent 6 (add), 7 (remove last) and 8
    /// (apply). Probability, min and max stay text until AuswertungWirkung, while the effect kind
    /// is written back every frame.
    /// </summary>
    private void PaintWirkungen()
    {
        int buttonWahl = bWirkung.Paint();
        if (buttonWahl == 0)
        {
            KlickEvent(6);
        }
        else if(buttonWahl==1)
        {
            KlickEvent(7 );            
        }
        else if (buttonWahl == 2)
        {
            KlickEvent(8);
        }

        for(int i=0;i< currentAktion.m_Results[SelektedResult].m_Wirkung.Count; i++)
        {
            WirkungWahr[i].m_Text = WirkungWahr[i].Paint();
            WirkungMin[i].m_Text= WirkungMin[i].Paint();
            WirkungMax[i].m_Text = WirkungMax[i].Paint();
  
            WirkungSel[i].m_Wert = currentAktion.m_Results[SelektedResult].m_Wirkung[i].m_WirkungsArt;
            currentAktion.m_Results[SelektedResult].m_Wirkung[i].m_WirkungsArt = (ushort)WirkungSel[i].Paint();
        }

    }

    /// <summary>
    /// Paints one row per result and writes text and image straight back to the record. A toggle
    /// press goes to GetAktiveWirkung, which changes the selected result.
    /// </summary>
    private void PaintResult()
    {
        for(int i=0;i<currentAktion.m_Results.Count;i++)
        {
            ResultText[i].m_Text = ResultText[i].Paint();
            if (ResultText[i].m_Text != currentAktion.m_Results[i].m_Text) currentAktion.m_Results[i].m_Text = ResultText[i].m_Text;
            ResultBild[i].m_Text = ResultBild[i].Paint();
            if (ResultBild[i].m_Text != currentAktion.m_Results[i].m_Bild) currentAktion.m_Results[i].m_Bild = ResultBild[i].m_Text;
            ResultWahr[i].m_Text = ResultWahr[i].Paint();
            if(toggle[i].PaintPressed())
            {                
                GetAktiveWirkung(i);              
            }
        }

        int Wahl = bResult.Paint();
        if (Wahl == 0)
        {
            KlickEvent(4);
        }else if(Wahl==1)
        {
            KlickEvent(5);
        }
    }

    /// <summary>
    /// Treats the toggles as a radio group. The pressed toggle's new state decides whether its
    /// result becomes selected or the selection is cleared, and every other toggle is switched off.
    /// Example: with result 1 selected, turning on toggle 2 sets SelektedResult to 2, turns toggle
    /// 1 off and rebuilds the effect rows for result 2.
    /// </summary>
    private void GetAktiveWirkung(int Button)
    {
        for(int i = 0; i < currentAktion.m_Results.Count; i++)
        {
            if (i == Button)
            {
                if (toggle[i].m_On_Off)
                {
                    SelektedResult = i;
                    ConfigWirkungsSchirm();
                }
                else
                {
                    SelektedResult = -1;
                    ConfigWirkungsSchirm();
                }
             
            }
            else
            {
                toggle[i].m_On_Off = false;
            }
        }
    }

    /// <summary>
    /// Clears the selection only. The effect widgets remain but are no longer painted.
    /// </summary>
    private void ResetWirkungsSchirm()
    {
        SelektedResult = -1;
    }

    /// <summary>
    /// Builds the effect buttons and one row per effect of the selected result, and does nothing
    /// without a selection. The Min and Max rows step down by Positions[16].height, the same step
    /// as the Wahrscheinlichkeit column, so one effect's fields line up. WirkungSel texts are
    /// filled only when the selector is first created.
    /// </summary>
    private void ConfigWirkungsSchirm()
    {
        if (SelektedResult < 0) return;


        if (bWirkung == null) bWirkung = new Button_Menue(3, false);

        bWirkung.m_Startpos = mainEdit.Positions[15];     
        bWirkung.m_Fontgr = 20;
        bWirkung.m_Abstand = 280;
        bWirkung.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        bWirkung.m_ButtonTyp = 1;
        bWirkung.StartB();
        bWirkung.button[0].m_Text = "Neue Wirkung";
        bWirkung.button[1].m_Text = "letzte Wirkung löschen";
        bWirkung.button[2].m_Text = "Wirkung übernehmen";

       for(int i=0; i < currentAktion.m_Results[SelektedResult].m_Wirkung.Count; i++)
        {

            if (WirkungWahr[i] == null) WirkungWahr[i] = new Textfield();

            WirkungWahr[i].m_Pos = mainEdit.Positions[16];
            WirkungWahr[i].m_Pos.yMin = WirkungWahr[i].m_Pos.yMin + (i * mainEdit.Positions[16].height);
            WirkungWahr[i].m_Pos.yMax = WirkungWahr[i].m_Pos.yMax + (i * mainEdit.Positions[16].height);

            if (i > 0) WirkungWahr[i].mit_Ueberschrift = false; else WirkungWahr[i].mit_Ueberschrift = true;

            WirkungWahr[i].m_max_Zeichen = 255;
            WirkungWahr[i].Ueberschrift.m_Text = "Wahrscheinlichkeit";
            WirkungWahr[i].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
            WirkungWahr[i].Ueberschrift.m_Fontgr = 20;
         
            int wert = currentAktion.m_Results[SelektedResult].m_Wirkung[i].m_Wahrscheinlichkeit;
            WirkungWahr[i].m_Text = wert.ToString();

            if (WirkungMin[i] == null) WirkungMin[i] = new Textfield();

            WirkungMin[i].m_Pos = mainEdit.Positions[17];
            WirkungMin[i].m_Pos.yMin = WirkungMin[i].m_Pos.yMin + (i * mainEdit.Positions[16].height);
            WirkungMin[i].m_Pos.yMax = WirkungMin[i].m_Pos.yMax + (i * mainEdit.Positions[16].height);

            if (i > 0) WirkungMin[i].mit_Ueberschrift = false; else WirkungMin[i].mit_Ueberschrift = true;

            WirkungMin[i].m_max_Zeichen = 255;
            WirkungMin[i].Ueberschrift.m_Text = "Min. Wert";
            WirkungMin[i].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
            WirkungMin[i].Ueberschrift.m_Fontgr = 20;

             wert = currentAktion.m_Results[SelektedResult].m_Wirkung[i].m_WirkungsWertMin;
            WirkungMin[i].m_Text = wert.ToString();
            

            if (WirkungMax[i] == null) WirkungMax[i] = new Textfield();

            WirkungMax[i].m_Pos = mainEdit.Positions[18];
            WirkungMax[i].m_Pos.yMin = WirkungMax[i].m_Pos.yMin + (i * mainEdit.Positions[16].height);
            WirkungMax[i].m_Pos.yMax = WirkungMax[i].m_Pos.yMax + (i * mainEdit.Positions[16].height);

            if (i > 0) WirkungMax[i].mit_Ueberschrift = false; else WirkungMax[i].mit_Ueberschrift = true;

            WirkungMax[i].m_max_Zeichen = 255;
            WirkungMax[i].Ueberschrift.m_Text = "Max. Wert";
            WirkungMax[i].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
            WirkungMax[i].Ueberschrift.m_Fontgr = 20;

            wert = currentAktion.m_Results[SelektedResult].m_Wirkung[i].m_WirkungsWertMax;
            WirkungMax[i].m_Text = wert.ToString();


            if (WirkungSel[i] == null)
            {
                WirkungSel[i] = new Selectfeld();
                Wirk_H.SetWirkungsTexte(WirkungSel[i]);
            }

            WirkungSel[i].m_Pos = mainEdit.Positions[19];
            WirkungSel[i].m_Pos.yMin = WirkungSel[i].m_Pos.yMin + (i * mainEdit.Positions[19].height);
            WirkungSel[i].m_Pos.yMax = WirkungSel[i].m_Pos.yMax + (i * mainEdit.Positions[19].height);
            WirkungSel[i].m_Typ = 1;
            WirkungSel[i].mit_Ueberschrift = false;
            WirkungSel[i].Ueberschrift.m_Fontgr = 18;
            WirkungSel[i].m_Fontgr = 18;
            WirkungSel[i].Ueberschrift.m_Farbe = Enums.Farbe.weiss;
            WirkungSel[i].m_Wert = currentAktion.m_Results[SelektedResult].m_Wirkung[i].m_WirkungsArt;
        }
    }

    /// <summary>
    /// Maps main-menu indices 0 to 5 to the KlickEvent of the same number, and 6, used by the
    /// export button, to 9. Any other value does nothing.
    /// </summary>
    private void ButtonAuswahl(int Welche)
    {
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
            case 3:
                KlickEvent(3);
                break;
            case 4:
                KlickEvent(4);
                break;
            case 5:
                KlickEvent(5);
                break;
            case 6:
                KlickEvent(9);
                break;
        }
    }

    /// <summary>
    /// Parses cost, time, Zeitabstand and each result's probability from their fields, and text
    /// that is not an integer becomes 0. The parsed int is narrowed without a range check, so in an
    /// unchecked context a Zeitabstand of 300 is stored as 44.
    /// </summary>
    private void Auswerten()
    {
        int value = 0;
        if (!Int32.TryParse(Textf[1].m_Text, out value)) value = 0;
        currentAktion.m_Kosten = (uint)value;

        value = 0;
        if(!Int32.TryParse(Textf[2].m_Text, out value)) value = 0;
        currentAktion.m_Zeitkosten = (ushort)value;

        value = 0;
        if (!Int32.TryParse(Textf[4].m_Text, out value)) value = 0;
        currentAktion.m_Zeitsperre = (byte)value;

        for (int i=0; i<currentAktion.m_Results.Count; i++)
        {
            value = 0;
            if (!Int32.TryParse(ResultWahr[i].m_Text, out value)) value = 0;
            currentAktion.m_Results[i].m_Wahrscheinlichkeit =(ushort) value;
        }
    }

    /// <summary>
    /// Parses the effect fields of the selected result only, so effects of other results keep their
    /// stored values. Bad input becomes 0. Probability is narrowed to byte, while min and max keep
    /// the full int.
    /// </summary>
    private void AuswertungWirkung()
    {
        if (SelektedResult < 0)return;
        if (currentAktion.m_Results[SelektedResult].m_Wirkung.Count < 0) return;

            for(int i=0; i<currentAktion.m_Results[SelektedResult].m_Wirkung.Count; i++)
        {
            int value = 0;
            if (!Int32.TryParse(WirkungWahr[i].m_Text, out value)) value = 0;
            currentAktion.m_Results[SelektedResult].m_Wirkung[i].m_Wahrscheinlichkeit = (byte)value;

            value = 0;
            if (!Int32.TryParse(WirkungMin[i].m_Text, out value)) value = 0;
            currentAktion.m_Results[SelektedResult].m_Wirkung[i].m_WirkungsWertMin = value;

            value = 0;
            if (!Int32.TryParse(WirkungMax[i].m_Text, out value)) value = 0;
            currentAktion.m_Results[SelektedResult].m_Wirkung[i].m_WirkungsWertMax = value;
        }
    }

    /// <summary>
    /// Handles every button and returns at once while Main_Grafik.BlockMainScreenInput is set.
    /// Cases 1, 2 and 9 also skip their work while NutzerAktionen.imSpeichern is true.
    /// </summary>
    private void KlickEvent(int welches)
    {
        if (Main_Grafik.BlockMainScreenInput) return;

        switch (welches)
        {
            case 0:
                // letzteNr is raised before the new entry is created, so its id is the new value.
                // laufendeNr moves one past the last position so that SetCurrentAktion appends.
                switch (editorWahl)
                {
                    case 0:
                        laufendeNr = mainEdit.AlleAktionen.m_Aktionen.Count + 1;
                        mainEdit.AlleAktionen.letzteNr++;
                        break;
                    case 1:
                        laufendeNr = mainEdit.AlleEvents.m_Events.Count + 1;
                        mainEdit.AlleEvents.letzteNr++;
                        break;
                    case 2:
                        laufendeNr = mainEdit.AlleInterviewFragen.m_Interviews.Count + 1;
                        mainEdit.AlleInterviewFragen.letzteNr++;
                        break;
                }


                // With laufendeNr past the end, SetCurrentAktion appends through NeueAktion
                // instead of loading a record.
                SetCurrentAktion(false);
                 SetSchirm();

                break;
            case 1:

                // Deletes the record at SelAktion, then loads the new last record, or creates a
                // first one if the list became empty. StarteSaveAktionen then writes out the
                // changed list.
                if (NutzerAktionen.imSpeichern == false)
                {
                    switch (editorWahl)
                    {
                        case 0:
                            mainEdit.AlleAktionen.m_Aktionen.RemoveAt(SelAktion - 1);
                            SetCurrentAktion(true);
                            mainEdit.AlleAktionen.StarteSaveAktionen(0,0);
                            break;
                        case 1:
                            mainEdit.AlleEvents.m_Events.RemoveAt(SelAktion - 1);
                            SetCurrentAktion(true);
                            mainEdit.AlleEvents.StarteSaveAktionen(1);
                            break;
                        case 2:
                            mainEdit.AlleInterviewFragen.m_Interviews.RemoveAt(SelAktion - 1);
                            SetCurrentAktion(true);
                            mainEdit.AlleInterviewFragen.StarteSaveAktionen(2,0);
                            break;
                    }


                  
                    SetSchirm();
                }

                break;
            case 2:
                if (NutzerAktionen.imSpeichern == false)
                {
                    // Typed numbers are parsed into the record first; without this step the saved
                    // record would keep its old numeric values.
                    Auswerten();
                    AuswertungWirkung();
                    switch (editorWahl)
                    {
                        case 0:
                            mainEdit.AlleAktionen.StarteSaveAktionen(0,0);
                            break;
                        case 1:
                            mainEdit.AlleEvents.StarteSaveAktionen(1);
                            break;
                        case 2:
                            mainEdit.AlleInterviewFragen.StarteSaveAktionen(2,0);
                            break;
                    }
                }

            break;
            case 3:

                // Returns to the NachrichtenEditor main menu and rebuilds its layout and texts.
                mainEdit.MenueWahl = 0;
                mainEdit.LoadPositons();
                mainEdit.SetTexte();



                    break;
            case 4: // neues Result
                

                // At most three results, matching the three row slots. A press at the limit only
                // refreshes the rows.
                if (currentAktion.m_Results.Count < 3)
                {
                    NAktionResult Result = new NAktionResult();

                    currentAktion.m_Results.Add(Result);
                }
                SetResultsschirm();
                break;
            case 5: // letztes löschen

                // Results are only removed from the end. Removing the selected one clears
                // the selection.
                if(currentAktion.m_Results.Count> 0)
                currentAktion.m_Results.RemoveAt(currentAktion.m_Results.Count-1);
                // Example: with two results and result 1 selected, removal leaves Count 1, and 1 >
                // 0, so the selection is cleared.
                if (SelektedResult > currentAktion.m_Results.Count - 1) ResetWirkungsSchirm();

                SetResultsschirm();

                    break;
            case 6: // neue Wirkung

                // Returns when the selection points past the last result. With no selection the
                // effect buttons are not painted, so that case does not reach here.
                if (SelektedResult > currentAktion.m_Results.Count - 1) return;




                // At most five effects, matching the five row slots.
                if (currentAktion.m_Results[SelektedResult].m_Wirkung.Count < 5)
                {
                    NAktionWirkung Wirkung = new NAktionWirkung();

                    currentAktion.m_Results[SelektedResult].m_Wirkung.Add(Wirkung);
                    ConfigWirkungsSchirm();
                }
                SetResultsschirm();
                break;
            case 7: // letztes löschen

                if (SelektedResult > currentAktion.m_Results.Count - 1) return;




                if (currentAktion.m_Results[SelektedResult].m_Wirkung.Count > 0)
                {
                    currentAktion.m_Results[SelektedResult].m_Wirkung.RemoveAt(currentAktion.m_Results[SelektedResult].m_Wirkung.Count - 1);
                    ConfigWirkungsSchirm();

                }
                SetResultsschirm();
                break;
            case 8: // übernehmen


                // Parses all fields, then rebuilds the rows from the record, so the screen shows
                // the stored values; for example, "abc" turns into 0.
                Auswerten();
                AuswertungWirkung();

                ConfigWirkungsSchirm();

                SetResultsschirm();
                break;
            case 9:// Text Export
                // As with saving, the fields are parsed first so the export sees the current
                // input.
                if (NutzerAktionen.imSpeichern == false)
                {
                    Auswerten();
                    AuswertungWirkung();
                    switch (editorWahl)
                    {
                        case 0:
                            mainEdit.AlleAktionen.StarteTextExport();
                            break;
                        case 1:
                            mainEdit.AlleEvents.StarteTextExport();
                            break;
                        case 2:
                            mainEdit.AlleInterviewFragen.StarteTextExport();
                            break;
                    }
                }
                break;
        }
    }

   
}
