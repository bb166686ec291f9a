/*
 * Runs the player's team page as one shared dialog, drawn anew on each GUI pass by Paint:
 * national-team availability, the offer to switch nation, and three favourite and three hated
 * clubs. GetInstance creates the dialog once and hooks RePaint into the EventManager. SetSchirm
 * then loads the current user through Aufruf, lays out the widgets in InitButtons, resolves the
 * club UIDs in UpdateLieblingsHassvereine and fills the texts in SetTexte. Paint works in one of
 * three states: a confirmation popup is pending (popupModus is not 0), the club picker is open
 * (auswahlAktiv), or the normal page is shown. Button clicks go through KlickEvent, which opens a
 * popup and records what to do, and a later Paint applies that choice and rebuilds the page.
 */
using UnityEngine;
using UnityEngine.Video;

/// <summary>
/// Shared page dialog reached through GetInstance; its widget fields are created lazily and reused
/// across rebuilds, and pNutzer must be loaded before any text is filled.
/// </summary>
public class FamilieDialog_Mannschaft : PopDialog
{

    /// <summary>
    /// Passed unchanged to PaintMainScreen at the end of each normal Paint.
    /// </summary>
    public int ButtonSelektiert;
    /// <summary>
    /// Title label at Positions[4]; its position is set again on every Paint before it is drawn.
    /// </summary>
    public Label BoxU;
    public Button KaufenButton;
    /// <summary>
    /// The one shared dialog; Nullstellen clears it so the next GetInstance builds a fresh object,
    /// subscribes again and reruns SetSchirm.
    /// </summary>
    private static FamilieDialog_Mannschaft instance;

    /// <summary>
    /// Club picker sub-dialog. Its Paint returns true once the user has finished, and
    /// selektierterVerein then holds the pick, or null when nothing was picked.
    /// </summary>
    private FamilieDialog_MannschaftsAuswahl mannschaftsAuswahl;
    /// <summary>
    /// While true, Paint draws only the picker instead of the page buttons, and
    /// FamilieDialog.geblocked stays set.
    /// </summary>
    private bool auswahlAktiv = false;
    /// <summary>
    /// The per-slot arrays below all have length 3, and index i matches m_Lieblingsvereine[i] or
    /// m_Hassvereine[i] of the player.
    /// </summary>
    private Button[] lieblingsVereinButtons = new Button[3];
    private Button[] lieblingsVereinResetButtons = new Button[3];
    private Label[] lieblingsVereinUeberschrift = new Label[3];
    private Label[] lieblingsVereinInfo = new Label[3];
    private Texture2D[] lieblingsVereinWappen = new Texture2D[3];
    private Button[] hassVereinButtons = new Button[3];
    private Button[] hassVereinResetButtons = new Button[3];
    private Label[] hassVereinUeberschrift = new Label[3];
    private Label[] hassVereinInfo = new Label[3];
    private Texture2D[] hasssVereinWappen = new Texture2D[3];
    /// <summary>
    /// Clubs resolved from the player's UIDs by UpdateLieblingsHassvereine, null for an empty or
    /// unresolved slot. Paint passes the entry for the edited slot to ResetLHVerein before the new
    /// club is added.
    /// </summary>
    private Verein[] lieblingsVereine = new Verein[3];
    private Verein[] hasssVereine = new Verein[3];

    /// <summary>
    /// 0 edits a favourite club and 1 edits a hated club; set by whichever button opened the picker
    /// and read when the picker finishes.
    /// </summary>
    private int vereinSelektionsModus = 0;
    /// <summary>
    /// Slot index 0..2 that the open picker will replace.
    /// </summary>
    private int vereinSelektionsSlot = 0;

    /// <summary>
    /// National-team widgets, created on first use in InitButtons and kept afterwards.
    /// </summary>
    private Label nationalUeberschriftLabel = null;
    private Button nationWechselInteresseButton = null;
    private Label nationWechselInteresseLabel = null;
    private Button nationWechselButton = null;
    private Label nationWechselLabel = null;
    private Label nationInfoUeberschriftLabel = null;
    private Label nationalTrainerInfoUeberschriftLabel = null;
    private Label nationInfoLabel = null;
    private Label nationalTrainerInfoLabel = null;
    private Button nationalteamPausierenButton = null;
    private Label nationalteamPausierenLabel = null;
    private Button nationalteamRuecktrittButton = null;
    private Label nationalteamRuecktrittLabel = null;
    private Label wechselInfoLabel = null;

    /// <summary>
    /// Current user, loaded by Aufruf inside SetSchirm; SetTexte and Paint read it directly, so
    /// SetSchirm has to run first.
    /// </summary>
    private Nutzer pNutzer;
    /// <summary>
    /// Pending confirmation: 0 none, 1 pause national team, 2 resign, 3 switch nation. KlickEvent
    /// sets it and Paint consumes it.
    /// </summary>
    public int popupModus = 0;

    public FamilieDialog_Mannschaft()
    {
        popupModus = 0;
    }

    /// <summary>
    /// Clears the pending popup and drops the shared instance so the next GetInstance starts again
    /// from scratch.
    /// </summary>
    public void Nullstellen()
    {
        popupModus = 0;
        instance = null;
    }

    /// <summary>
    /// On the first call this creates the dialog, subscribes RePaint and builds the page; later
    /// calls only refresh the texts. instance is assigned before SetSchirm runs, but
    /// mannschaftsAuswahl is created after it, so during that first SetSchirm the picker is still
    /// null and gets skipped.
    /// </summary>
    public static FamilieDialog_Mannschaft GetInstance()
    {

        if (instance == null)
        {

            instance = new FamilieDialog_Mannschaft();
            instance.CheckInEvents();
            instance.SetSchirm();
            instance.mannschaftsAuswahl = new FamilieDialog_MannschaftsAuswahl();
        }
        else
        {
            instance.SetTexte();
        }

        // The PopDialog decoration flags are cleared on every call, not only on creation, so this
        // page never shows those extras.
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;
        return instance;
    }
    /// <summary>
    /// Full rebuild: leaves picker mode, reloads the user, places the title, rebuilds the picker,
    /// then the widgets, club data and texts. InitButtons must come before the two text steps,
    /// because they write into labels that InitButtons creates.
    /// </summary>
    public override void SetSchirm()
    {
        auswahlAktiv = false;
        Aufruf();

        if (BoxU == null)
        {
            BoxU = new Label();
        }

        BoxU.m_Pos = FamilieDialog.Positions[4];
        BoxU.m_Alligment = TextAnchor.MiddleCenter;
        BoxU.m_Farbe = Enums.Farbe.schwarz;
        BoxU.m_Fontgr = 24;
        // Null on the first GetInstance, because the picker is created only after this SetSchirm
        // returns.
        if (instance != null && instance.mannschaftsAuswahl != null)
        {
            instance.mannschaftsAuswahl.SetSchirm();
        }
        InitButtons();
        UpdateLieblingsHassvereine();
        SetTexte();
    }
    /// <summary>
    /// For each of the three slots, looks up the favourite and hated club by UID and loads its
    /// crest, or clears the crest when the lookup gives null. A UID of 0 or an unknown UID leaves
    /// both the club and the crest null.
    /// </summary>
    private void UpdateLieblingsHassvereine()
    {
        //Lieblingsvereine
        for (int i = 0; i < 3; i++)
        {
            lieblingsVereine[i] = Welt_Search.getVereinMitUID(pNutzer.m_NutzerSpieler.m_Lieblingsvereine[i]);
            if (lieblingsVereine[i] != null)
            {
                bool istNational = false;
                // GetVereinswappen takes a ref flag; the value it returns there is not used.
                lieblingsVereinWappen[i] = Wappen_Token.GetVereinswappen(lieblingsVereine[i], ref istNational);
            }
            else
            {
                lieblingsVereinWappen[i] = null;
                lieblingsVereinWappen[i] = null;
            }

            hasssVereine[i] = Welt_Search.getVereinMitUID(pNutzer.m_NutzerSpieler.m_Hassvereine[i]);
            if (hasssVereine[i] != null)
            {
                bool istNational = false;
                hasssVereinWappen[i] = Wappen_Token.GetVereinswappen(hasssVereine[i], ref istNational);
            }
            else
            {
                hasssVereine[i] = null;
                hasssVereinWappen[i] = null;
            }
        }

        // Refreshes the info labels so the names match the clubs just resolved.
        SetTexte();
    }
    /// <summary>
    /// Places every widget at a fixed rectangle from FamilieDialog.Positions and sets the static
    /// texts. Objects are created only when still null, so repeated SetSchirm calls restyle the
    /// same buttons. For slot i, favourites use 16+i (button), 19+i (heading), 64+i (info) and 58+i
    /// (reset); hated clubs use 22+i, 25+i, 67+i and 61+i. For example, the third hated reset
    /// button is at Positions[63].
    /// </summary>
    private void InitButtons()
    {
        if (nationalUeberschriftLabel == null)
        {
            nationalUeberschriftLabel = new Label();
        }

        nationalUeberschriftLabel.m_Fontgr = 20;
        nationalUeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
        nationalUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        nationalUeberschriftLabel.m_Pos = FamilieDialog.Positions[76];
        nationalUeberschriftLabel.m_Text = Sprache.Text(496);


        if (nationalteamPausierenButton == null)
        {
            nationalteamPausierenButton = new Button();
        }
        nationalteamPausierenButton.m_Typ = (int)Enums.ButtonTypen.AuswahlGross;
        nationalteamPausierenButton.m_Ebene = 1;
        // The button and its label share Positions[77], because Paint draws either the button or a
        // grey texture with this label in the same spot.
        nationalteamPausierenButton.m_Pos = FamilieDialog.Positions[77];

        if (nationalteamPausierenLabel == null)
        {
            nationalteamPausierenLabel = new Label();
        }
        nationalteamPausierenLabel.m_Farbe = Enums.Farbe.dunkelgrau;
        nationalteamPausierenLabel.m_Fontgr = 16;
        nationalteamPausierenLabel.m_Pos = FamilieDialog.Positions[77];


        if (nationalteamRuecktrittButton == null)
        {
            nationalteamRuecktrittButton = new Button();
        }
        nationalteamRuecktrittButton.m_Typ = (int)Enums.ButtonTypen.AuswahlGross;
        nationalteamRuecktrittButton.m_Ebene = 1;
        nationalteamRuecktrittButton.m_Pos = FamilieDialog.Positions[78];
        nationalteamRuecktrittButton.m_Text = Sprache.Text(1653); //"Zurücktreten";

        if (nationalteamRuecktrittLabel == null)
        {
            nationalteamRuecktrittLabel = new Label();
        }
        nationalteamRuecktrittLabel.m_Farbe = Enums.Farbe.dunkelgrau;
        nationalteamRuecktrittLabel.m_Fontgr = 16;
        nationalteamRuecktrittLabel.m_Pos = FamilieDialog.Positions[78];
        // Shown on the grey tile in place of the resign button once the player has resigned.
        nationalteamRuecktrittLabel.m_Text = Sprache.Text(1654); //"Zurückgetreten";

        if (nationWechselInteresseButton == null)
        {
            nationWechselInteresseButton = new Button();
        }
        nationWechselInteresseButton.m_Typ = (int)Enums.ButtonTypen.AuswahlGross;
        nationWechselInteresseButton.m_Ebene = 1;
        nationWechselInteresseButton.m_Pos = FamilieDialog.Positions[79];
        nationWechselInteresseButton.m_Text = Sprache.Text(1655); //"Nationswechsel Interesse";

        if (nationWechselInteresseLabel == null)
        {
            nationWechselInteresseLabel = new Label();
        }
        nationWechselInteresseLabel.m_Farbe = Enums.Farbe.dunkelgrau;
        nationWechselInteresseLabel.m_Fontgr = 16;
        nationWechselInteresseLabel.m_Pos = FamilieDialog.Positions[79];
        nationWechselInteresseLabel.m_Text = Sprache.Text(1656); //"Wechsel gewünscht";


        if (nationWechselButton == null)
        {
            nationWechselButton = new Button();
        }
        nationWechselButton.m_Typ = (int)Enums.ButtonTypen.AuswahlGross;
        nationWechselButton.m_Ebene = 1;
        // Text is set only in SetTexte, and only when an offer exists.
        nationWechselButton.m_Pos = FamilieDialog.Positions[80];

        if (nationWechselLabel == null)
        {
            nationWechselLabel = new Label();
        }
        nationWechselLabel.m_Farbe = Enums.Farbe.dunkelgrau;
        nationWechselLabel.m_Fontgr = 16;
        nationWechselLabel.m_Pos = FamilieDialog.Positions[80];
        nationWechselLabel.m_Text = Sprache.Text(1656); //"Wechsel gewünscht";

        if (nationInfoLabel == null)
        {
            nationInfoLabel = new Label();
        }

        nationInfoLabel.m_Farbe = Enums.Farbe.schwarz;
        nationInfoLabel.m_Fontgr = 16;
        // Info and heading share Positions[81]; the heading is anchored left and the values right,
        // so they form two columns in one rectangle.
        nationInfoLabel.m_Pos = FamilieDialog.Positions[81];
        nationInfoLabel.m_Alligment = TextAnchor.UpperRight;
        nationInfoLabel.m_Text = "";

        if (nationInfoUeberschriftLabel == null)
        {
            nationInfoUeberschriftLabel = new Label();
        }

        nationInfoUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
        nationInfoUeberschriftLabel.m_Fontgr = 16;
        nationInfoUeberschriftLabel.m_Pos = FamilieDialog.Positions[81];
        nationInfoUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
        nationInfoUeberschriftLabel.m_Text = "";


        if (nationalTrainerInfoUeberschriftLabel == null)
        {
            nationalTrainerInfoUeberschriftLabel = new Label();
        }

        nationalTrainerInfoUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
        nationalTrainerInfoUeberschriftLabel.m_Fontgr = 16;
        // Trainer info uses the same left/right pairing at Positions[100].
        nationalTrainerInfoUeberschriftLabel.m_Pos = FamilieDialog.Positions[100];
        nationalTrainerInfoUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
        nationalTrainerInfoUeberschriftLabel.m_Text = "";

        if (wechselInfoLabel == null)
        {
            wechselInfoLabel = new Label();
        }
        wechselInfoLabel.m_Farbe = Enums.Farbe.schwarz;
        wechselInfoLabel.m_Fontgr = 16;
        wechselInfoLabel.m_Alligment = TextAnchor.MiddleLeft;
        // Filled by SetTexte with ranking details of the offered nation.
        wechselInfoLabel.m_Pos = FamilieDialog.Positions[83];
        wechselInfoLabel.m_Text = "";


        if (nationalTrainerInfoLabel == null)
        {
            nationalTrainerInfoLabel = new Label();
        }

        nationalTrainerInfoLabel.m_Farbe = Enums.Farbe.schwarz;
        nationalTrainerInfoLabel.m_Fontgr = 16;
        nationalTrainerInfoLabel.m_Pos = FamilieDialog.Positions[100]; ;
        nationalTrainerInfoLabel.m_Alligment = TextAnchor.UpperRight;
        nationalTrainerInfoLabel.m_Text = "";



        for (int i = 0; i < 3; i++)
        {
            if (lieblingsVereinButtons[i] == null)
            {
                lieblingsVereinButtons[i] = new Button();
            }

            lieblingsVereinButtons[i].m_Typ = (int)Enums.ButtonTypen.AuswahlGross;
            lieblingsVereinButtons[i].m_Ebene = 1;
            // Example: slot i = 2 puts the favourite button at Positions[18] and its heading at
            // Positions[21].
            lieblingsVereinButtons[i].m_Pos = FamilieDialog.Positions[16 + i];
            lieblingsVereinButtons[i].m_Text = Sprache.Text(1657); //"Neuer Verein";


            if (lieblingsVereinUeberschrift[i] == null)
            {
                lieblingsVereinUeberschrift[i] = new Label();
            }

            lieblingsVereinUeberschrift[i].m_Fontgr = 16;
            lieblingsVereinUeberschrift[i].m_Alligment = TextAnchor.MiddleCenter;
            lieblingsVereinUeberschrift[i].m_Farbe = Enums.Farbe.schwarz;
            lieblingsVereinUeberschrift[i].m_Pos = FamilieDialog.Positions[19 + i];
            // Heading reads text 785 followed by the slot number 1..3.
            lieblingsVereinUeberschrift[i].m_Text = Sprache.Text(785) + " " + (i + 1);


            if (lieblingsVereinInfo[i] == null)
            {
                lieblingsVereinInfo[i] = new Label();
            }

            lieblingsVereinInfo[i].m_Fontgr = 16;
            lieblingsVereinInfo[i].m_Alligment = TextAnchor.MiddleCenter;
            lieblingsVereinInfo[i].m_Farbe = Enums.Farbe.schwarz;
            lieblingsVereinInfo[i].m_Pos = FamilieDialog.Positions[64 + i];
            // Placeholder only; SetTexte replaces it with the club name or a status text.
            lieblingsVereinInfo[i].m_Text = Sprache.Text(785) + " " + (i + 1);

            if (lieblingsVereinResetButtons[i] == null)
            {
                lieblingsVereinResetButtons[i] = new Button();
            }

            lieblingsVereinResetButtons[i].m_Typ = (int)Enums.ButtonTypen.AuswahlGross;
            lieblingsVereinResetButtons[i].m_Ebene = 1;
            lieblingsVereinResetButtons[i].m_Pos = FamilieDialog.Positions[58 + i];
            lieblingsVereinResetButtons[i].m_Text = Sprache.Text(1658); //"Zurücksetzen";






            if (hassVereinButtons[i] == null)
            {
                hassVereinButtons[i] = new Button();
            }

            hassVereinButtons[i].m_Typ = (int)Enums.ButtonTypen.AuswahlGross;
            hassVereinButtons[i].m_Ebene = 1;
            hassVereinButtons[i].m_Pos = FamilieDialog.Positions[22 + i];
            hassVereinButtons[i].m_Text = Sprache.Text(1657); //"Neuer Verein";


            if (hassVereinUeberschrift[i] == null)
            {
                hassVereinUeberschrift[i] = new Label();
            }

            hassVereinUeberschrift[i].m_Farbe = Enums.Farbe.schwarz;
            hassVereinUeberschrift[i].m_Fontgr = 16;
            hassVereinUeberschrift[i].m_Alligment = TextAnchor.MiddleCenter;
            hassVereinUeberschrift[i].m_Pos = FamilieDialog.Positions[25 + i];
            hassVereinUeberschrift[i].m_Text = Sprache.Text(787) + " " + (i + 1);


            if (hassVereinInfo[i] == null)
            {
                hassVereinInfo[i] = new Label();
            }

            hassVereinInfo[i].m_Fontgr = 16;
            hassVereinInfo[i].m_Alligment = TextAnchor.MiddleCenter;
            hassVereinInfo[i].m_Farbe = Enums.Farbe.schwarz;
            hassVereinInfo[i].m_Pos = FamilieDialog.Positions[67 + i];
            hassVereinInfo[i].m_Text = Sprache.Text(787) + " " + (i + 1);

            if (hassVereinResetButtons[i] == null)
            {
                hassVereinResetButtons[i] = new Button();
            }

            hassVereinResetButtons[i].m_Typ = (int)Enums.ButtonTypen.AuswahlGross;
            hassVereinResetButtons[i].m_Ebene = 1;
            hassVereinResetButtons[i].m_Pos = FamilieDialog.Positions[61 + i];
            hassVereinResetButtons[i].m_Text = Sprache.Text(1658); //"Zurücksetzen";
        }
    }
    /// <summary>
    /// Writes every dynamic text from pNutzer: the switch offer, the pause and resign texts for the
    /// current availability, the slot club names, the national-team info and the switch details.
    /// Called at the end of SetSchirm, by UpdateLieblingsHassvereine, and directly after the
    /// interest toggle.
    /// </summary>
    private void SetTexte()
    {
        BoxU.m_Text = Sprache.Text(1659); //"Mannschaft";

        if (pNutzer != null)
        {
            // An offer of 0 means none; otherwise the nation name is read from
            // Welt_H.Nationalitaeten at that ID.
            if (pNutzer.m_NationswechselAngebot != 0)
            {
                nationWechselButton.m_Text = Sprache.Text(1660) + " " + Welt_H.Nationalitaeten[pNutzer.m_NationswechselAngebot].m_Name;
            }
        }

        // Resigned blanks the pause button text and offers reactivation instead. A value that
        // matches no case leaves the previous texts in place.
        switch (pNutzer.m_NationalteamVerfuegbarkeit)
        {
            case (int)Enums.NationalteamVerfuegbarkeitsStatus.Internationalverfuegbar:
                nationalteamPausierenButton.m_Text = Sprache.Text(1661); //"Pause gewünscht";
                nationalteamRuecktrittButton.m_Text = Sprache.Text(1653); //"Zurücktreten";
                break;
            case (int)Enums.NationalteamVerfuegbarkeitsStatus.Pausiert:
                nationalteamPausierenButton.m_Text = Sprache.Text(1662);// "Pause vorbei";
                // Shows the remaining m_nationalPausenSperre, which pausing sets to 12. Paint only
                // offers to end the pause once it has reached 0.
                nationalteamPausierenLabel.m_Text = Sprache.Text(1663) + " " + pNutzer.m_nationalPausenSperre + " " + Sprache.Text(1664);
                nationalteamRuecktrittButton.m_Text = Sprache.Text(1653); //"Zurücktreten";
                break;
            case (int)Enums.NationalteamVerfuegbarkeitsStatus.Zurueckgetreten:

                nationalteamPausierenButton.m_Text = "";
                nationalteamRuecktrittButton.m_Text = Sprache.Text(1665);//"Reaktivieren";
                break;
        }


        // UID 0 shows "not set"; a nonzero UID with no matching club shows the raw UID followed by
        // text 752.
        for (int i = 0; i < 3; i++)
        {
            if (pNutzer.m_NutzerSpieler.m_Lieblingsvereine[i] != 0)
            {
                Verein pVerein = Welt_Search.getVereinMitUID(pNutzer.m_NutzerSpieler.m_Lieblingsvereine[i]);

                if (pVerein != null)
                {
                    lieblingsVereinInfo[i].m_Text = pVerein.m_Name;
                }
                else
                {
                    lieblingsVereinInfo[i].m_Text = pNutzer.m_NutzerSpieler.m_Lieblingsvereine[i] + " " + Sprache.Text(752);//"nicht verfügbar";
                }

            }
            else
            {
                lieblingsVereinInfo[i].m_Text = Sprache.Text(1666); //"nicht gesetzt";
            }



            if (pNutzer.m_NutzerSpieler.m_Hassvereine[i] != 0)
            {
                Verein pVerein = Welt_Search.getVereinMitUID(pNutzer.m_NutzerSpieler.m_Hassvereine[i]);

                if (pVerein != null)
                {
                    hassVereinInfo[i].m_Text = pVerein.m_Name;
                }
                else
                {
                    hassVereinInfo[i].m_Text = pNutzer.m_NutzerSpieler.m_Hassvereine[i] + " " + Sprache.Text(752);//"nicht verfügbar";
                }

            }
            else
            {
                hassVereinInfo[i].m_Text = Sprache.Text(1666); //"nicht gesetzt";
            }
        }

        // Each info string is produced twice, with true giving the heading column and false the
        // value column.
        nationInfoLabel.m_Text = pNutzer.getNationalteamInfoString(false);
        nationInfoUeberschriftLabel.m_Text = pNutzer.getNationalteamInfoString(true);
        nationalTrainerInfoLabel.m_Text = pNutzer.getNationalteamTrainerString(false);
        nationalTrainerInfoUeberschriftLabel.m_Text = pNutzer.getNationalteamTrainerString(true);
        // Status 1 is set by the interest toggle in KlickEvent; then the button offers to withdraw
        // the interest.
        if (pNutzer.m_NationWechselStatus == 1)
        {
            nationWechselInteresseButton.m_Text = Sprache.Text(1667); //"Wechsel nicht mehr gewünscht";
            // Ranking details are built only for a player without international caps who holds an
            // offer, the same condition under which Paint shows wechselInfoLabel.
            if (pNutzer.m_NutzerSpieler.stats.m_Laenderspiele == 0 && pNutzer.m_NationswechselAngebot > 0)
            {
                Nation pnation = Welt_H.SucheNation(pNutzer.m_NationswechselAngebot);
                // The world ranking calculation is started before getRankingPosition reads it, and
                // the continent's national-team ranking is computed before its position is read.
                Main.instance.StartRankingCalculation();
                wechselInfoLabel.m_Text = Sprache.Text(1668) + ": " + Main.instance.GetSpielewelt().getRankingPosition(pnation);
                pnation.pKontinent.CalcRankingNationalteams();
                wechselInfoLabel.m_Text += "\n" + Sprache.Text(1669) + " " + pnation.pKontinent.m_Name + ": " + pnation.pKontinent.getRankingPosition(pnation, false);
                // Third line: average squad strength of the offered nation's senior team, rounded
                // to a whole number.
                wechselInfoLabel.m_Text += "\n" + Sprache.Text(612) + ": " + Mathf.RoundToInt(pnation.m_Nationalteam.m_mannschaft.GetStaerkeDurchschnitt());
            }
        }
        else
        {
            nationWechselInteresseButton.m_Text = Sprache.Text(1655); //"Nationswechsel Interesse";
        }

    }

    /// <summary>
    /// Draws the page and handles its input for one GUI pass; every path returns false. A pending
    /// popup takes priority and stops the page from being drawn.
    /// </summary>
    public override bool Paint()
    {
        int sympathieVerlust;
        Nation newNation;

        if (popupModus != 0)
        {

            // The shared popup's m_KlickEvent decides the outcome: 1 applies the pending action, 0
            // only clears the mode, and any other value leaves popupModus set so the check runs
            // again on the next Paint.
            if (Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent == 1)
            {
                switch (popupModus)
                {
                    case 1: //Nationalteam pausieren

                        //Sympathieverlust
                        sympathieVerlust = (int)(pNutzer.m_NutzerSpieler.GetTrainerSymphatie(1) * 0.1f);
                        pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-sympathieVerlust, 1);

                        sympathieVerlust = (int)(pNutzer.m_NutzerSpieler.GetTrainerSymphatie(2) * 0.1f);
                        pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-sympathieVerlust, 2);

                        sympathieVerlust = (int)(pNutzer.m_NutzerSpieler.GetTrainerSymphatie(3) * 0.1f);
                        pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-sympathieVerlust, 3);


                        // Availability 1 with a 12-step lock; while the lock is above 0, Paint
                        // shows the grey tile instead of the end-pause button.
                        pNutzer.m_NationalteamVerfuegbarkeit = 1;
                        pNutzer.m_nationalPausenSperre = 12;
                        break;

                    // Resigning sets availability 2 and nothing else; SetTexte and Paint then show
                    // only the reactivate text and the grey tile.
                    case 2: //nationalter rücktritt
                        pNutzer.m_NationalteamVerfuegbarkeit = 2;
                        break;

                    case 3: //Nationswechsel
                        // An unknown offer ID changes nothing and only logs.
                        newNation = Welt_H.SucheNation(pNutzer.m_NationswechselAngebot);
                        if (newNation != null)
                        {

                            //nationswechsel 
                            pNutzer.m_NationID = (byte)pNutzer.m_NationswechselAngebot;
                            pNutzer.m_NutzerSpieler.m_NationID[0] = pNutzer.m_NationID;
                            pNutzer.m_NutzerSpieler.m_NationID[1] = 0xFFFF;
                            pNutzer.m_Nationalteam = newNation.m_Nationalteam;

                            // Status 2 hides all switch controls in Paint from now on, and
                            // clearing the offer removes the accept button and the ranking text.
                            pNutzer.m_NationWechselStatus = 2;
                            pNutzer.m_NationswechselAngebot = 0;
                            pNutzer.m_NationKontinent = Welt_Search.GetKontinentfromNation(newNation);
                            pNutzer.m_Sympathie.ResetNationsSympathie();

                            // The national squads are refilled first, then the team hierarchy is
                            // recalculated for the new nation's senior, U21 and U19 sides.
                            Main.instance.GetSpielewelt().FillNationalteams(true, false);

                            newNation.m_Nationalteam.m_mannschaft.calcMannschaftsHierachie();
                            newNation.m_NationalteamU21.m_mannschaft.calcMannschaftsHierachie();
                            newNation.m_NationalteamU19.m_mannschaft.calcMannschaftsHierachie();

                            // Both visibility controllers are refreshed only when their instance
                            // exists.
                            KabineVIsibilityController instanz = (KabineVIsibilityController)KabineVIsibilityController.instance;
                            if (instanz != null)
                            {
                                instanz.CheckVisibility();
                            }
                            WorkSpaceVisibilityController workSpaceVisibilityController = (WorkSpaceVisibilityController)WorkSpaceVisibilityController.instance;
                            if (workSpaceVisibilityController != null)
                            {
                                workSpaceVisibilityController.CheckVisibility(false);
                                workSpaceVisibilityController.UpdateMaterial();
                            }

                        }
                        else
                        {
                            Debug.Log("<color=red>Wechsel zu Nation mit ID" + pNutzer.m_NationswechselAngebot + " fehlgeschlagen, Nation == null</color>");
                        }



                        break;
                    default:
                        break;
                }






                // Clears the popup, re-enables main-screen input and rebuilds the page so it shows
                // the new state.
                popupModus = 0;
                Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent = 0;
                Main_Grafik.BlockMainScreenInput = false;
                instance.SetSchirm();
            }
            if (Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent == 0)
            {
                popupModus = 0;
                Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent = 0;
                Main_Grafik.BlockMainScreenInput = false;
                instance.SetSchirm();
            }

            // While a popup is pending, no part of the page is drawn.
            return false;
        }




        // Outside picker mode, FamilieDialog is released each frame; picker mode keeps it blocked
        // until the selection ends.
        if (auswahlAktiv == false)
        {
            FamilieDialog.geblocked = false;
        }
        GUI.DrawTexture(FamilieDialog.Positions[135], GUI_Token_Elemente.instance.BackgroundsFamilie[7]);
        GUI.DrawTexture(FamilieDialog.Positions[136], GUI_Token_Elemente.instance.BackgroundsFamilie[8]);
        BoxU.m_Pos = FamilieDialog.Positions[4];
        BoxU.Paint();
        if (auswahlAktiv == true)
        {

            // When the picker finishes, the old club in the chosen slot is removed and the pick is
            // added; false marks the favourite list and true the hated list. A null pick changes
            // nothing, but the picker still closes and the data is reloaded.
            if (mannschaftsAuswahl.Paint() == true)
            {
                switch (vereinSelektionsModus)
                {
                    case 0:
                        if (mannschaftsAuswahl.selektierterVerein != null)
                        {
                            pNutzer.m_NutzerSpieler.ResetLHVerein(lieblingsVereine[vereinSelektionsSlot], false);
                            pNutzer.m_NutzerSpieler.ChangeLHVerein(mannschaftsAuswahl.selektierterVerein, false);
                        }
                        break;
                    case 1:

                        if (mannschaftsAuswahl.selektierterVerein != null)
                        {
                            pNutzer.m_NutzerSpieler.ResetLHVerein(hasssVereine[vereinSelektionsSlot], true);
                            pNutzer.m_NutzerSpieler.ChangeLHVerein(mannschaftsAuswahl.selektierterVerein, true);
                        }
                        break;
                    default:
                        break;
                }
                UpdateLieblingsHassvereine();
                auswahlAktiv = false;
                FamilieDialog.geblocked = false;
            }
        }
        else
        {
            // Available: pause (KlickEvent 2) and resign (3). Paused: end pause (6) only once the
            // lock is 0, otherwise a grey tile with the countdown, and resign stays on offer.
            // Resigned: only a grey tile with its label.
            switch (pNutzer.m_NationalteamVerfuegbarkeit)
            {
                case (int)Enums.NationalteamVerfuegbarkeitsStatus.Internationalverfuegbar:
                    if (nationalteamPausierenButton.Paint())
                    {
                        KlickEvent(2);
                    }
                    if (nationalteamRuecktrittButton.Paint())
                    {
                        KlickEvent(3);
                    }
                    break;
                case (int)Enums.NationalteamVerfuegbarkeitsStatus.Pausiert:
                    if (pNutzer.m_nationalPausenSperre == 0)
                    {
                        if (nationalteamPausierenButton.Paint())
                        {
                            KlickEvent(6);
                        }
                    }
                    else
                    {
                        GUI.DrawTexture(FamilieDialog.Positions[77], GUI_Token.instance.MannschaftsGrauButton);
                        nationalteamPausierenLabel.Paint();
                    }
                    if (nationalteamRuecktrittButton.Paint())
                    {
                        KlickEvent(3);
                    }
                    break;
                case (int)Enums.NationalteamVerfuegbarkeitsStatus.Zurueckgetreten:
                    GUI.DrawTexture(FamilieDialog.Positions[78], GUI_Token.instance.MannschaftsGrauButton);
                    nationalteamRuecktrittLabel.Paint();
                    break;
            }

            // The switch controls stay hidden once a switch is complete (status 2).
            if (pNutzer.m_NationWechselStatus != 2)
            {
                // The interest toggle is hidden while an interest is active and an offer exists;
                // then the offer block below takes its place.
                if (pNutzer.m_NationWechselStatus != 1 || pNutzer.m_NationswechselAngebot <= 0)
                {
                    // With one or more caps the toggle becomes a grey tile with the label text
                    // 1656 on it.
                    if (pNutzer.m_NutzerSpieler.stats.m_Laenderspiele == 0 && pNutzer.m_NationWechselStatus != 2)
                    {
                        if (nationWechselInteresseButton.Paint())
                        {
                            KlickEvent(4);
                        }
                    }
                    else
                    {
                        GUI.DrawTexture(FamilieDialog.Positions[79], GUI_Token.instance.MannschaftsGrauButton);
                        nationWechselInteresseLabel.Paint();
                    }

                }

                // Offer block: ranking text, the offered nation's flag at Positions[82] taken from
                // guiToken.Fahnen by offer ID, and the accept button, which opens the confirmation
                // (KlickEvent 5).
                if (pNutzer.m_NationWechselStatus == 1 && pNutzer.m_NutzerSpieler.stats.m_Laenderspiele == 0 && pNutzer.m_NationswechselAngebot > 0)
                {
                    wechselInfoLabel.Paint();
                    GUI.DrawTexture(FamilieDialog.Positions[82], guiToken.Fahnen[pNutzer.m_NationswechselAngebot]);
                    if (nationWechselButton.Paint())
                    {
                        KlickEvent(5);
                    }
                }
            }
            // Info labels are drawn whatever the switch state is.
            nationInfoLabel.Paint();
            nationInfoUeberschriftLabel.Paint();
            nationalTrainerInfoLabel.Paint();
            nationalTrainerInfoUeberschriftLabel.Paint();
            for (int i = 0; i < 3; i++)
            {
                lieblingsVereinUeberschrift[i].Paint();
                lieblingsVereinInfo[i].Paint();
                if (lieblingsVereinWappen[i] != null)
                {
                    GUI.DrawTexture(FamilieDialog.Positions[70 + i], lieblingsVereinWappen[i]);
                }

                hassVereinUeberschrift[i].Paint();
                hassVereinInfo[i].Paint();
                if (hasssVereinWappen[i] != null)
                {
                    GUI.DrawTexture(FamilieDialog.Positions[73 + i], hasssVereinWappen[i]);
                }

                // Opens the picker for favourite slot i: sets the picker title, remembers mode 0
                // and the slot, and blocks FamilieDialog.
                if (lieblingsVereinButtons[i].Paint())
                {
                    mannschaftsAuswahl.wahlText = Sprache.Text(785) + " " + (i + 1);
                    vereinSelektionsModus = 0;
                    vereinSelektionsSlot = i;
                    auswahlAktiv = true;
                    FamilieDialog.geblocked = true;
                    UpdateLieblingsHassvereine();
                }

                // Removes the favourite in slot i by resolving its UID again, then reloads the
                // slot data.
                if (lieblingsVereinResetButtons[i].Paint())
                {
                    Verein pVerein = Welt_Search.getVereinMitUID(pNutzer.m_NutzerSpieler.m_Lieblingsvereine[i]);
                    pNutzer.m_NutzerSpieler.ResetLHVerein(pVerein, false);
                    UpdateLieblingsHassvereine();
                }

                // The same as the favourite button, but with mode 1 and the hated-club title text
                // 787.
                if (hassVereinButtons[i].Paint())
                {
                    mannschaftsAuswahl.wahlText = Sprache.Text(787) + " " + (i + 1);
                    vereinSelektionsModus = 1;
                    vereinSelektionsSlot = i;
                    auswahlAktiv = true;
                    FamilieDialog.geblocked = true;
                    UpdateLieblingsHassvereine();
                }

                if (hassVereinResetButtons[i].Paint())
                {
                    Verein pVerein = Welt_Search.getVereinMitUID(pNutzer.m_NutzerSpieler.m_Hassvereine[i]);
                    pNutzer.m_NutzerSpieler.ResetLHVerein(pVerein, true);
                    UpdateLieblingsHassvereine();
                }
            }
        }

        PaintMainScreen(ButtonSelektiert);
        return false;
    }

    /// <summary>
    /// Loads the current player into pNutzer; SetSchirm calls this before any text is built.
    /// </summary>
    public void Aufruf()
    {
        pNutzer = Game.getcurrentPlayer();
    }
    public void PaintMainScreen(int welcher)
    {
    }

    /// <summary>
    /// Codes 2, 3 and 5 open the shared family popup, block FamilieDialog and set popupModus to 1,
    /// 2 or 3, which Paint applies once the popup answers. Code 4 toggles switch interest between 0
    /// and 1 at once and leaves status 2 unchanged. Code 6 ends the pause without confirmation, and
    /// code 8 clears the current pop screen.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 2:
                FamilieDialog.geblocked = true;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.FamiliePopup);
                Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(1670); //"Zurückgezogen";
                // Each confirmation text ends with text 1673.
                Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(1671) +
                    "\n" + Sprache.Text(1672) +
                    "\n" + Sprache.Text(1673);
                popupModus = 1;
                break;
            case 3:
                FamilieDialog.geblocked = true;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.FamiliePopup);
                Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(1674);//"Zurücktreten";
                Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(1675) + "\n"
                                                                        + Sprache.Text(1676) + "\n"
                                                                        + Sprache.Text(1673);
                popupModus = 2;
                break;
            case 4:
                switch (pNutzer.m_NationWechselStatus)
                {
                    case 0:
                        pNutzer.m_NationWechselStatus = 1;
                        break;
                    case 1:
                        pNutzer.m_NationWechselStatus = 0;
                        break;
                    default:
                        break;
                }
                SetTexte();
                break;
            case 5:
                FamilieDialog.geblocked = true;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.FamiliePopup);
                Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(1677);//"Nationalteamwechsel";
                Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(1678) + "\n"
                                                                        + Sprache.Text(1679) + "\n"
                                                                        + Sprache.Text(1673);
                popupModus = 3;
                break;
            case 6:
                pNutzer.m_NationalteamVerfuegbarkeit = (int)Enums.NationalteamVerfuegbarkeitsStatus.Internationalverfuegbar;
                // Full rebuild so the pause and resign buttons match the new availability.
                instance.SetSchirm();
                break;
            case 8:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// ///////////////////
    /// EventManager
    /// ///////////////////
    /// </summary>
    public void CheckInEvents()
    {
        // RePaint is static, so this delegate has no instance target; GetInstance subscribes only
        // when it creates a new instance.
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    private void CheckOutEvents()
    {
        // Removal works because the new delegate compares equal to the one added in CheckInEvents.
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    /// <summary>
    /// Event handler: GetInstance builds the dialog if none exists, otherwise refreshes its texts
    /// and clears the decoration flags.
    /// </summary>
    public static void RePaint()
    {
        FamilieDialog_Mannschaft.GetInstance();
    }
}
