/*
 * Shows the home and away lineups, the substitutes' benches and per-attribute average bars for a
 * match in one shared popup dialog. PrepareAufstellung picks the next match from the current
 * user's calendar and fills the 23 info boxes and 16 bars per side, plus the labels and crests.
 * SetSchirm then lays out the buttons, bars and labels for display mode 0, 1 or 2. Paint or
 * PaintSpielAufstellung draws the screen held in m_Anzeigemodus, and the three buttons switch that
 * screen through KlickEvent. Darstellungsmodus, xAbstand and yAbstand are shared by every layout
 * method, and each repaint event re-runs SetSchirm through GetInstance.
 */
using UnityEngine;

/// <summary>
/// Dialog für die Änzeige der Aufstellung vom Ihrem und dem gegnerischen Team
/// wie auch vor dem Spiel als auch während des Spiels 
/// </summary>
public class AufstellungsDialog : PopDialog
{

    /// <summary>
    /// The three screens the dialog can show. PaintScreen switches on the current value, and the
    /// buttons drawn in Paint select a screen through KlickEvent 2, 3 and 4. Because aufstellung is
    /// the first member and therefore the enum's default value, a newly created dialog starts on
    /// the lineup screen.
    /// </summary>
    public enum anzeigeModus
    {

        aufstellung,
        bank,
        werte
    }

    /// <summary>
    /// The single shared dialog, created lazily in GetInstance. RePaint also goes through
    /// GetInstance, so every repaint event reaches this same object and its buttons, bars, boxes
    /// and labels.
    /// </summary>
    public static AufstellungsDialog instance;
    /// <summary>
    /// False until SetSchirm has built the buttons, bars and labels. Paint and
    /// PaintSpielAufstellung draw nothing while it is false, so no paint call can reach the buttons
    /// before the constructor's first layout pass has finished.
    /// </summary>
    bool ready;
    //Buttons
    Button aufstellung_Button;
    /// <summary>
    /// InitButtons creates all three buttons anew on every call. Any state set on them, such as
    /// m_selektiert, lasts only until the next SetSchirm, and Paint sets it again each frame.
    /// </summary>
    Button bank_Button;
    Button werte_Button;
    //FARBE
    Enums.Farbe m_wahlfarbe;
    /// <summary>
    /// The text colour for all bars and all six name labels. The setter stores the colour first,
    /// because InitBalken reads it back through this property. It then re-runs the whole bar layout
    /// and copies the colour to the labels. The labels must already exist. That holds after
    /// construction, because the constructor's SetSchirm runs InitLabels.
    /// </summary>
    public Enums.Farbe wahlFarbe
    {
        get
        {
            return m_wahlfarbe;
        }
        set
        {
            m_wahlfarbe = value;
            InitBalken();
            heimTrainerLabel.m_Farbe = wahlFarbe;
            gastTrainerLabel.m_Farbe = wahlFarbe;
            heimVereinLabel.m_Farbe = wahlFarbe;
            gastVereinLabel.m_Farbe = wahlFarbe;
            heimVereinLabelWerteschirm.m_Farbe = wahlFarbe;
            gastVereinLabelWerteschirm.m_Farbe = wahlFarbe;
        }
    }

    /// <summary>
    /// The screen currently shown. Only KlickEvent 2, 3 and 4 change it. aktModus exposes it
    /// read-only, and the crest painters read it through that property to pick the values-screen
    /// positions.
    /// </summary>
    AufstellungsDialog.anzeigeModus m_Anzeigemodus;
    public AufstellungsDialog.anzeigeModus aktModus
    {
        get
        {
            return m_Anzeigemodus;
        }
    }

    public bool ausSpielDarstellung = false;

    //BALKEN
    private Prozentbalken heimTorinstinktBalken;
    /// <summary>
    /// There is one Prozentbalken per attribute and side. Fifteen of them form a grid of three
    /// columns by five rows, and one separate strength bar per side sits on its own rectangle.
    /// InitBalken creates and positions them. SetHeimWerte and SetGastWerte fill their percentages
    /// and headings.
    /// </summary>
    private Prozentbalken heimBallerwartungshaltungBalken;
    private Prozentbalken heimPassspielBalken;
    private Prozentbalken heimErsterKontaktBalken;
    private Prozentbalken heimFreistoesseBalken;
    private Prozentbalken heimElfmeterBalken;
    private Prozentbalken heimSchusstaerkeBalken;
    private Prozentbalken heimSchusstechnikBalken;
    private Prozentbalken heimKopfballBalken;
    private Prozentbalken heimZweikampfDribblingBalken;
    private Prozentbalken heimSchnelligkeitBalken;
    private Prozentbalken heimPhysisKraftBalken;
    private Prozentbalken heimMentaleStaerkeBalken;
    private Prozentbalken heimClevernessBalken;
    private Prozentbalken heimFitnessBalken;

    /// <summary>
    /// The overall strength bar for the home side. It is placed on PositionHolder rectangle 19, or
    /// on VorspielDialog rectangle 38 in mode 2, separately from the attribute grid.
    /// </summary>
    private Prozentbalken heimStaerkeBalken;

    private Prozentbalken gastTorinstinktBalken;
    private Prozentbalken gastBallerwartungshaltungBalken;
    private Prozentbalken gastPassspielBalken;
    private Prozentbalken gastErsterKontaktBalken;
    private Prozentbalken gastFreistoesseBalken;
    private Prozentbalken gastElfmeterBalken;
    private Prozentbalken gastSchusstaerkeBalken;
    private Prozentbalken gastSchusstechnikBalken;
    private Prozentbalken gastKopfballBalken;
    private Prozentbalken gastZweikampfDribblingBalken;
    private Prozentbalken gastSchnelligkeitBalken;
    private Prozentbalken gastPhysisKraftBalken;
    private Prozentbalken gastMentaleStaerkeBalken;
    private Prozentbalken gastClevernessBalken;
    private Prozentbalken gastFitnessBalken;

    private Prozentbalken gastStaerkeBalken;

    //Team Wappen
    Texture2D heimWappen;
    /// <summary>
    /// Club crests loaded in PrepareAufstellung. A crest is null when its side has no team, and the
    /// crest painters then skip drawing it.
    /// </summary>
    Texture2D gastWappen;

    // Labels
    private Label heimTrainerLabel;
    /// <summary>
    /// Trainer and club name labels for both sides. The Werteschirm pair is drawn instead of the
    /// trainer and club labels while the values screen is shown, and it sits on its own rectangles.
    /// </summary>
    private Label gastTrainerLabel;
    private Label heimVereinLabel;
    private Label gastVereinLabel;
    private Label heimVereinLabelWerteschirm;
    private Label gastVereinLabelWerteschirm;

    /// <summary>
    /// Set by PrepareAufstellung from its nationalteam argument. It is passed to the co-trainer
    /// lineup call for the home side, and for the away side only in cup matches.
    /// </summary>
    bool istNationalteam = false;

    // Aufstellungs Darstellungs Modus
    int Darstellungsmodus;
    /// <summary>
    /// Offsets subtracted from layout rectangles: from every rectangle in mode 1, and only from the
    /// lineup and bench boxes in mode 2. PrepareAufstellung and both Load*Positions methods set
    /// them per mode: 0/0 for mode 0, 135/22 for mode 1 and 135/-30 for mode 2. Subtracting 22 from
    /// y moves a rectangle up 22 pixels; subtracting -30 moves it down 30.
    /// </summary>
    private float xAbstand = 135;
    private float yAbstand = 22f;

    /// <summary>
    /// Eleven starter boxes and twelve bench boxes per side. The constructor creates all of them
    /// and they are reused afterwards. LoadHeimPositions and LoadGastPositions rewrite their
    /// rectangles and content for every prepared match, and the painters loop over fixed counts of
    /// 11 and 12.
    /// </summary>
    public KaderAufstellungInfobox[] HeimInfoBoxen = new KaderAufstellungInfobox[11];
    public KaderAufstellungInfobox[] HeimErsatzInfoBoxen = new KaderAufstellungInfobox[12];
    public KaderAufstellungInfobox[] GastInfoBoxen = new KaderAufstellungInfobox[11];
    public KaderAufstellungInfobox[] GastErsatzInfoBoxen = new KaderAufstellungInfobox[12];

    /// <summary>
    /// Scratch values for the shift pattern used throughout: oldXMax = xMax - xAbstand; x -=
    /// xAbstand; xMax = oldXMax. Setting x on a Unity Rect keeps the width, so the three steps move
    /// the rectangle left by xAbstand with its width unchanged. Example: x 500 and width 100 with
    /// xAbstand 135 gives x 365, xMax 465, width 100. The values carry nothing from one call to the
    /// next.
    /// </summary>
    float oldXMax = 0;
    float oldYMax = 0;

    /// <summary>
    /// Standardkonstruktor, wird genutzt
    /// </summary>
    public AufstellungsDialog() : base()
    {
        ready = false;
        // Puts the dialog into popup mode and clears the base dialog's mit_ display flags.
        // GetInstance clears the same flags again on every later access.
        SwichtSchirmart(Schirm.Schirmtyp.PopUP);

        mit_Portrait = false;
        mit_HUD = false;
        mit_WeiterButton = false;
        mit_Verein = false;
        mit_QuickMenue = false;
        mitIconMenue = false;
        mit_Logo = false;

        // The boxes must exist before SetSchirm and before any Load*Positions call. Those methods
        // only write into existing boxes and never create them.
        for (int i = 0; i < 11; i++)
        {
            HeimInfoBoxen[i] = new KaderAufstellungInfobox();
            GastInfoBoxen[i] = new KaderAufstellungInfobox();
        }
        for (int i = 0; i < 12; i++)
        {
            HeimErsatzInfoBoxen[i] = new KaderAufstellungInfobox();
            GastErsatzInfoBoxen[i] = new KaderAufstellungInfobox();
        }

        // Runs the first layout while Darstellungsmodus is still 0. A dialog painted before any
        // PrepareAufstellung call therefore shows the mode 0 positions, and ready becomes true
        // here.
        SetSchirm();
    }

    public static AufstellungsDialog GetInstance()
    {
        // The repaint subscription is made only when the instance is first created, so the static
        // RePaint handler is registered once.
        if (AufstellungsDialog.instance == null)
        {
            AufstellungsDialog.instance = new AufstellungsDialog();
            AufstellungsDialog.instance.CheckInEvents();
        }
        // SetSchirm and the flag resets run on every call, including the call made from RePaint.
        // Each access therefore rebuilds the buttons, the bar layout and the labels. It also
        // undoes any change to the mit_ flags made on the shared instance since the previous call.
        AufstellungsDialog.instance.SetSchirm();

        AufstellungsDialog.instance.mit_Portrait = false;
        AufstellungsDialog.instance.mit_HUD = false;
        AufstellungsDialog.instance.mit_WeiterButton = false;
        AufstellungsDialog.instance.mit_Verein = false;
        AufstellungsDialog.instance.mit_QuickMenue = false;
        AufstellungsDialog.instance.mitIconMenue = false;
        AufstellungsDialog.instance.mit_Logo = false;

        return AufstellungsDialog.instance;
    }

    /// <summary>
    /// Same as PrepareAufstellung, with ausSpielDarstellung cleared first.
    /// </summary>
    public void PrepareSpielAufstellung(bool nationalteam, int Modus)
    {
        ausSpielDarstellung = false;
        PrepareAufstellung(nationalteam, Modus);
    }

    //Trainingsmodus: 0, Spielmodus: 1
    public void PrepareAufstellung( bool nationalteam, int Modus)
    {
        // Picks the next match for the current user and loads both teams' lineups, averages, names
        // and crests. It then relays out the dialog for Modus: 0, 1 or 2, while any other value
        // keeps the previous offsets. Either team can end up null. A missing home team only blanks
        // the home labels and crest. A missing away team fills the away side with placeholders.
        Mannschaft heimMannschaft = null;
        Mannschaft gastMannschaft = null;
        Darstellungsmodus = Modus;

        PokalSpiel PSpiel = null;
        LigaSpiel LSpiel = null;

        bool cup = false;

        // This first pass guarantees that all bars exist before SetHeimWerte and SetGastWerte
        // write into them. It can still use offsets left from the previous mode, so SetSchirm runs
        // again at the end with the offsets this call sets.
        InitBalken();

        //Ermittlung des Pokaltyps
        byte pokaltyp = 0;

        // National team: only the next cup match day is considered. Without one, the user's
        // national team is shown alone and the away side stays empty.
        if (nationalteam)
        {

            //Prüfung ob ein Pokalspiel ansteht
            istNationalteam = true;
            cup = true;
            PSpiel = Game.nutzer[Game.currentPlayer - 1].m_TrainingsSpieler.m_mannschaftsKalender.GetNextPokalSpieltag(true);
            if (PSpiel != null)
            {
                ushort k = PSpiel.jahresTag;
                heimMannschaft = PSpiel.getHeimMannschaft();
                gastMannschaft = PSpiel.getAuswaertsMannschaft();
            }
            else
            {
                heimMannschaft = Game.getcurrentPlayer().m_Nationalteam.m_mannschaft;
                gastMannschaft = null;
            }
        }

        else
        {
            istNationalteam = false;
            //Prüfung ob ein Liga- oder Pokalspiel ansteht
            LSpiel = Game.nutzer[Game.currentPlayer - 1].m_TrainingsSpieler.m_mannschaftsKalender.GetNextLigaSpieltag();
            // Both calendar lookups run, and the comparison below keeps the earlier match.
            PSpiel = Game.nutzer[Game.currentPlayer - 1].m_TrainingsSpieler.m_mannschaftsKalender.GetNextPokalSpieltag(false);
            // The value 500 is kept for a missing match, so any existing match with a day below
            // 500 wins the comparison. Example: league day 120 and no cup match gives 120 < 500,
            // so the league match is used. League and cup both on day 120 fail the strict <, so
            // the cup match is used.
            ushort LigaTag = 500;
            ushort PokalTag = 500;

            if (LSpiel != null)
                LigaTag = LSpiel.jahresTag;
            if (PSpiel != null)
                PokalTag = PSpiel.jahresTag;

            // No match at all: the user's club is shown alone and the away side is cleared.
            if (PSpiel == null && LSpiel == null)
            {
                heimMannschaft = Game.getcurrentPlayer().m_SpielVerein.m_mannschaft;
                gastMannschaft = null;
            }
            else if (LSpiel != null && LigaTag < PokalTag)
            {
                heimMannschaft = LSpiel.getHeimMannschaft();
                gastMannschaft = LSpiel.getAuswaertsMannschaft();
                cup = false;
            }
            else if (PSpiel != null)
            {
                heimMannschaft = PSpiel.getHeimMannschaft();
                gastMannschaft = PSpiel.getAuswaertsMannschaft();
                cup = true;
            }
        }

        if (heimMannschaft != null)
        {
            // A club's league match calls the co-trainer without cup data. Cup and national
            // matches pass the cup type, which stays 0 unless the match has a pPokal. The call
            // runs before the lineup is read, so the boxes and averages below show whatever lineup
            // it leaves in m_mannschaftsAufstellung.
            if (!cup && !istNationalteam)
                heimMannschaft.m_coTrainer.SpielAufstCoTrainer(false, false, 0);
            else
            {
                if (PSpiel != null && PSpiel.pPokal != null)
                {
                    pokaltyp = PSpiel.pPokal.m_Pokaltyp;
                }
                heimMannschaft.m_coTrainer.SpielAufstCoTrainer(true, istNationalteam, pokaltyp);
            }
            // Darstellungsmodus already holds the new Modus here, and LoadHeimPositions derives
            // its offsets from it. The box positions are therefore correct before the final layout
            // pass.
            LoadHeimPositions(heimMannschaft.m_mannschaftsAufstellung);
            SetHeimWerte(heimMannschaft.m_mannschaftsAufstellung);
            heimTrainerLabel.m_Text = Sprache.Text(133) + ": " + heimMannschaft.m_coTrainer.getTrainername();
            heimVereinLabelWerteschirm.m_Text = heimMannschaft.m_Verein.GetNamenKurz(15);
            heimVereinLabel.m_Text = heimMannschaft.m_Verein.GetNamenKurz(15);
            if (!nationalteam)
            {
                bool dummy = false;
                heimWappen = Wappen_Token.GetVereinswappen(heimMannschaft.m_Verein, ref dummy);
            }
            else
            {
                bool dummy = false;
                heimWappen = Wappen_Token.GetVereinswappen(heimMannschaft.m_Verein, ref dummy);
            }
        }
        else
        {
            // Without a home team, the home labels are emptied and the crest is set to null. The
            // home boxes and bars keep whatever an earlier call wrote into them.
            heimTrainerLabel.m_Text = "";
            heimVereinLabel.m_Text = "";
            heimVereinLabelWerteschirm.m_Text = "";
            heimWappen = null;
        }

        if (gastMannschaft != null)
        {
            // The away co-trainer receives the national flag only in cup matches. With cup false,
            // it is called exactly as for a league match.
            if (!cup)
                gastMannschaft.m_coTrainer.SpielAufstCoTrainer(false, false, 0);
            else
                gastMannschaft.m_coTrainer.SpielAufstCoTrainer(true, istNationalteam, pokaltyp);
            LoadGastPositions(gastMannschaft.m_mannschaftsAufstellung);
            SetGastWerte(gastMannschaft.m_mannschaftsAufstellung);
            gastTrainerLabel.m_Text = Sprache.Text(133) + ": " + gastMannschaft.m_coTrainer.getTrainername();
            gastVereinLabelWerteschirm.m_Text = gastMannschaft.m_Verein.GetNamenKurz(15);
            gastVereinLabel.m_Text = gastMannschaft.m_Verein.GetNamenKurz(15);
            if (!nationalteam)
            {
                bool dummy = false;
                gastWappen = Wappen_Token.GetVereinswappen(gastMannschaft.m_Verein, ref dummy);
            }
            else
            {
                bool dummy = false;
                gastWappen = Wappen_Token.GetVereinswappen(gastMannschaft.m_Verein, ref dummy);
            }
        }
        else
        {
            gastTrainerLabel.m_Text = "";
            gastVereinLabel.m_Text = "";
            gastVereinLabelWerteschirm.m_Text = "";
            gastWappen = null;
            // No opponent: every away starter and bench box gets placeholder text 627 with '-' for
            // strength and info and no player, and all sixteen away bars drop to 0. Nothing from a
            // previously prepared match then stays visible on the away side, and clicking those
            // boxes opens no player popup.
            foreach (KaderAufstellungInfobox[] boxen in new[] { GastInfoBoxen, GastErsatzInfoBoxen })
            foreach (KaderAufstellungInfobox box in boxen)
            {
                box.setSpielerName(Sprache.Text(627));
                box.setStaerke("-");
                box.setInfoText("-");
                box.m_Spieler = null;
                box.m_Portrait = null;
            }
            foreach (Prozentbalken balken in new Prozentbalken[] { gastTorinstinktBalken, gastBallerwartungshaltungBalken, gastPassspielBalken, gastErsterKontaktBalken, gastFreistoesseBalken, gastElfmeterBalken, gastSchusstaerkeBalken, gastSchusstechnikBalken, gastKopfballBalken, gastZweikampfDribblingBalken, gastSchnelligkeitBalken, gastPhysisKraftBalken, gastMentaleStaerkeBalken, gastClevernessBalken, gastFitnessBalken, gastStaerkeBalken })
                balken.m_Prozent = 0;
        }

        // Sets the offsets used by the final SetSchirm. Mode 0 removes every shift. Mode 1 moves
        // left 135 and up 22, and mode 2 moves left 135 and down 30. Any other value keeps the
        // earlier offsets. The layout methods treat such a value like mode 0, except InitButtons,
        // which treats it like mode 1.
        switch (Modus)
        {
            //Vor und Zurück Schlitten auf 0 setzen
            case 0:
                xAbstand = 0;
                oldXMax = 0;
                yAbstand = 0;
                oldYMax = 0;
                break;
            //für das Aufstellungs Menü auf 135 Y 22 setzen
            case 1:
                xAbstand = 135;
                oldXMax = 0;
                yAbstand = 22f;
                oldYMax = 0;
                break;
            case 2:
                xAbstand = 135;
                oldXMax = 0;
                yAbstand = -30f;
                oldYMax = 0;
                break;
            default:

                break;

        }
        // The second layout pass, using the offsets just set. It also creates fresh buttons and
        // sets ready.
        SetSchirm();
    }

    /// <summary>
    /// Setzen Hintergrund, Schlitten, Buttons, Texte
    /// </summary>
    public override void SetSchirm()
    {
        // The order is buttons, bars, labels, then ready. Each part is rebuilt from the
        // PositionHolder or VorspielDialog rectangles on every call. Calling this again after
        // Darstellungsmodus or the offsets change is how the layout follows them.
        InitButtons();
        InitBalken();
        InitLabels();
        ready = true;
    }

    /// <summary>
    /// Creates any missing bars, sets value display, heading and text colour, then computes every
    /// bar rectangle for the current Darstellungsmodus. It never touches m_Prozent or the heading
    /// texts. Values written by SetHeimWerte and SetGastWerte therefore survive repeated calls from
    /// KlickEvent 4, the wahlFarbe setter and GetInstance.
    /// </summary>
    private void InitBalken()
    {
        // The null check limits creation to the first call. The style settings that follow are
        // reapplied on every call, so a new wahlFarbe reaches every bar.
        if (heimTorinstinktBalken == null) { heimTorinstinktBalken = new Prozentbalken(); }
        heimTorinstinktBalken.mitWertAnzeige = true;
        heimTorinstinktBalken.mitUeberschrift = true;
        heimTorinstinktBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimBallerwartungshaltungBalken == null) { heimBallerwartungshaltungBalken = new Prozentbalken(); }
        heimBallerwartungshaltungBalken.mitWertAnzeige = true;
        heimBallerwartungshaltungBalken.mitUeberschrift = true;
        heimBallerwartungshaltungBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimClevernessBalken == null) { heimClevernessBalken = new Prozentbalken(); }
        heimClevernessBalken.mitWertAnzeige = true;
        heimClevernessBalken.mitUeberschrift = true;
        heimClevernessBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimElfmeterBalken == null) { heimElfmeterBalken = new Prozentbalken(); }
        heimElfmeterBalken.mitWertAnzeige = true;
        heimElfmeterBalken.mitUeberschrift = true;
        heimElfmeterBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimErsterKontaktBalken == null) { heimErsterKontaktBalken = new Prozentbalken(); }
        heimErsterKontaktBalken.mitWertAnzeige = true;
        heimErsterKontaktBalken.mitUeberschrift = true;
        heimErsterKontaktBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimFitnessBalken == null) { heimFitnessBalken = new Prozentbalken(); }
        heimFitnessBalken.mitWertAnzeige = true;
        heimFitnessBalken.mitUeberschrift = true;
        heimFitnessBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimFreistoesseBalken == null) { heimFreistoesseBalken = new Prozentbalken(); }
        heimFreistoesseBalken.mitWertAnzeige = true;
        heimFreistoesseBalken.mitUeberschrift = true;
        heimFreistoesseBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimKopfballBalken == null) { heimKopfballBalken = new Prozentbalken(); }
        heimKopfballBalken.mitWertAnzeige = true;
        heimKopfballBalken.mitUeberschrift = true;
        heimKopfballBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimMentaleStaerkeBalken == null) { heimMentaleStaerkeBalken = new Prozentbalken(); }
        heimMentaleStaerkeBalken.mitWertAnzeige = true;
        heimMentaleStaerkeBalken.mitUeberschrift = true;
        heimMentaleStaerkeBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimPassspielBalken == null) { heimPassspielBalken = new Prozentbalken(); }
        heimPassspielBalken.mitWertAnzeige = true;
        heimPassspielBalken.mitUeberschrift = true;
        heimPassspielBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimPhysisKraftBalken == null) { heimPhysisKraftBalken = new Prozentbalken(); }
        heimPhysisKraftBalken.mitWertAnzeige = true;
        heimPhysisKraftBalken.mitUeberschrift = true;
        heimPhysisKraftBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimSchnelligkeitBalken == null) { heimSchnelligkeitBalken = new Prozentbalken(); }
        heimSchnelligkeitBalken.mitWertAnzeige = true;
        heimSchnelligkeitBalken.mitUeberschrift = true;
        heimSchnelligkeitBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimSchusstaerkeBalken == null) { heimSchusstaerkeBalken = new Prozentbalken(); }
        heimSchusstaerkeBalken.mitWertAnzeige = true;
        heimSchusstaerkeBalken.mitUeberschrift = true;
        heimSchusstaerkeBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimSchusstechnikBalken == null) { heimSchusstechnikBalken = new Prozentbalken(); }
        heimSchusstechnikBalken.mitWertAnzeige = true;
        heimSchusstechnikBalken.mitUeberschrift = true;
        heimSchusstechnikBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimZweikampfDribblingBalken == null) { heimZweikampfDribblingBalken = new Prozentbalken(); }
        heimZweikampfDribblingBalken.mitWertAnzeige = true;
        heimZweikampfDribblingBalken.mitUeberschrift = true;
        heimZweikampfDribblingBalken.m_Schriftfarbe = this.wahlFarbe;

        if (heimStaerkeBalken == null) { heimStaerkeBalken = new Prozentbalken(); }
        heimStaerkeBalken.mitWertAnzeige = true;
        heimStaerkeBalken.mitUeberschrift = true;
        heimStaerkeBalken.m_Schriftfarbe = this.wahlFarbe;


        //GAST Balkne
        if (gastTorinstinktBalken == null) { gastTorinstinktBalken = new Prozentbalken(); }
        gastTorinstinktBalken.mitWertAnzeige = true;
        gastTorinstinktBalken.mitUeberschrift = true;
        gastTorinstinktBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastBallerwartungshaltungBalken == null) { gastBallerwartungshaltungBalken = new Prozentbalken(); }
        gastBallerwartungshaltungBalken.mitWertAnzeige = true;
        gastBallerwartungshaltungBalken.mitUeberschrift = true;
        gastBallerwartungshaltungBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastClevernessBalken == null) { gastClevernessBalken = new Prozentbalken(); }
        gastClevernessBalken.mitWertAnzeige = true;
        gastClevernessBalken.mitUeberschrift = true;
        gastClevernessBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastElfmeterBalken == null) { gastElfmeterBalken = new Prozentbalken(); }
        gastElfmeterBalken.mitWertAnzeige = true;
        gastElfmeterBalken.mitUeberschrift = true;
        gastElfmeterBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastErsterKontaktBalken == null) { gastErsterKontaktBalken = new Prozentbalken(); }
        gastErsterKontaktBalken.mitWertAnzeige = true;
        gastErsterKontaktBalken.mitUeberschrift = true;
        gastErsterKontaktBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastFitnessBalken == null) { gastFitnessBalken = new Prozentbalken(); }
        gastFitnessBalken.mitWertAnzeige = true;
        gastFitnessBalken.mitUeberschrift = true;
        gastFitnessBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastFreistoesseBalken == null) { gastFreistoesseBalken = new Prozentbalken(); }
        gastFreistoesseBalken.mitWertAnzeige = true;
        gastFreistoesseBalken.mitUeberschrift = true;
        gastFreistoesseBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastKopfballBalken == null) { gastKopfballBalken = new Prozentbalken(); }
        gastKopfballBalken.mitWertAnzeige = true;
        gastKopfballBalken.mitUeberschrift = true;
        gastKopfballBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastMentaleStaerkeBalken == null) { gastMentaleStaerkeBalken = new Prozentbalken(); }
        gastMentaleStaerkeBalken.mitWertAnzeige = true;
        gastMentaleStaerkeBalken.mitUeberschrift = true;
        gastMentaleStaerkeBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastPassspielBalken == null) { gastPassspielBalken = new Prozentbalken(); }
        gastPassspielBalken.mitWertAnzeige = true;
        gastPassspielBalken.mitUeberschrift = true;
        gastPassspielBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastPhysisKraftBalken == null) { gastPhysisKraftBalken = new Prozentbalken(); }
        gastPhysisKraftBalken.mitWertAnzeige = true;
        gastPhysisKraftBalken.mitUeberschrift = true;
        gastPhysisKraftBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastSchnelligkeitBalken == null) { gastSchnelligkeitBalken = new Prozentbalken(); }
        gastSchnelligkeitBalken.mitWertAnzeige = true;
        gastSchnelligkeitBalken.mitUeberschrift = true;
        gastSchnelligkeitBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastSchusstaerkeBalken == null) { gastSchusstaerkeBalken = new Prozentbalken(); }
        gastSchusstaerkeBalken.mitWertAnzeige = true;
        gastSchusstaerkeBalken.mitUeberschrift = true;
        gastSchusstaerkeBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastSchusstechnikBalken == null) { gastSchusstechnikBalken = new Prozentbalken(); }
        gastSchusstechnikBalken.mitWertAnzeige = true;
        gastSchusstechnikBalken.mitUeberschrift = true;
        gastSchusstechnikBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastZweikampfDribblingBalken == null) { gastZweikampfDribblingBalken = new Prozentbalken(); }
        gastZweikampfDribblingBalken.mitWertAnzeige = true;
        gastZweikampfDribblingBalken.mitUeberschrift = true;
        gastZweikampfDribblingBalken.m_Schriftfarbe = this.wahlFarbe;

        if (gastStaerkeBalken == null) { gastStaerkeBalken = new Prozentbalken(); }
        gastStaerkeBalken.mitWertAnzeige = true;
        gastStaerkeBalken.mitUeberschrift = true;
        gastStaerkeBalken.m_Schriftfarbe = this.wahlFarbe;

        // Position der HeimBalken
        Rect RStaerkeBalken = PositionHolder.AufstellungPositions[9];
        Rect RStaerkeBalkenLabel = PositionHolder.AufstellungPositions[10];
        Rect RStaerkeBalkenUeberschrift = PositionHolder.AufstellungPositions[11];

        // Mode 1 moves each column base by the offsets using the shift pattern. Mode 2 swaps in
        // VorspielDialog rectangles 32 to 34. Mode 0 and other values keep the base positions.
        // This happens before the value boxes and headings are derived, so they follow the moved
        // bars.
        if (Darstellungsmodus == 1)
        {
            oldXMax = RStaerkeBalken.xMax - xAbstand;
            RStaerkeBalken.x -= xAbstand;
            RStaerkeBalken.xMax = oldXMax;
            oldYMax = RStaerkeBalken.yMax - yAbstand;
            RStaerkeBalken.y -= yAbstand;
            RStaerkeBalken.yMax = oldYMax;
            oldXMax = RStaerkeBalkenLabel.xMax - xAbstand;
            RStaerkeBalkenLabel.x -= xAbstand;
            RStaerkeBalkenLabel.xMax = oldXMax;
            oldYMax = RStaerkeBalkenLabel.yMax - yAbstand;
            RStaerkeBalkenLabel.y -= yAbstand;
            RStaerkeBalkenLabel.yMax = oldYMax;
            oldXMax = RStaerkeBalkenUeberschrift.xMax - xAbstand;
            RStaerkeBalkenUeberschrift.x -= xAbstand;
            RStaerkeBalkenUeberschrift.xMax = oldXMax;
            oldYMax = RStaerkeBalkenUeberschrift.yMax - yAbstand;
            RStaerkeBalkenUeberschrift.y -= yAbstand;
            RStaerkeBalkenUeberschrift.yMax = oldYMax;
        }
        else if (Darstellungsmodus == 2)
        {
            RStaerkeBalken = VorspielDialog.Positions[32];
            RStaerkeBalkenLabel = VorspielDialog.Positions[33];
            RStaerkeBalkenUeberschrift = VorspielDialog.Positions[34];
        }

        // Value box: a square with the bar's height as its side, placed directly left of the bar.
        // Example: a bar at x 300 with height 20 gives a box from x 280 to 300, 20 wide. The int
        // casts drop any fraction of the height.
        Rect RStaerkeBalkenX = RStaerkeBalken;

        RStaerkeBalkenX.x = RStaerkeBalkenX.x - (int)RStaerkeBalkenX.height;
        RStaerkeBalkenX.xMax = RStaerkeBalkenX.x + (int)RStaerkeBalkenX.height;

        Rect RStaerkeBalkenLabelX = RStaerkeBalkenLabel;

        RStaerkeBalkenLabelX.x = RStaerkeBalkenLabelX.x - (int)RStaerkeBalkenLabelX.height;
        RStaerkeBalkenLabelX.xMax = RStaerkeBalkenLabelX.x + (int)RStaerkeBalkenLabelX.height;

        Rect RStaerkeBalkenUeberschriftX = RStaerkeBalkenUeberschrift;

        RStaerkeBalkenUeberschriftX.x = RStaerkeBalkenUeberschriftX.x - (int)RStaerkeBalkenUeberschriftX.height;
        RStaerkeBalkenUeberschriftX.xMax = RStaerkeBalkenUeberschriftX.x + (int)RStaerkeBalkenUeberschriftX.height;

        // Heading: the bar's rectangle moved up by its own height with the same width, so its text
        // sits directly above the bar. Example: y 400 and height 20 give a heading from y 380 to
        // 400.
        Rect RStaerkeBalkenY = RStaerkeBalken;

        RStaerkeBalkenY.y = RStaerkeBalkenY.y - (int)RStaerkeBalkenY.height;
        RStaerkeBalkenY.yMax = RStaerkeBalkenY.y + (int)RStaerkeBalkenY.height;

        Rect RStaerkeBalkenLabelY = RStaerkeBalkenLabel;

        RStaerkeBalkenLabelY.y = RStaerkeBalkenLabelY.y - (int)RStaerkeBalkenLabelY.height;
        RStaerkeBalkenLabelY.yMax = RStaerkeBalkenLabelY.y + (int)RStaerkeBalkenLabelY.height;
        
        Rect RStaerkeBalkenUeberschriftY = RStaerkeBalkenUeberschrift;

        RStaerkeBalkenUeberschriftY.y = RStaerkeBalkenUeberschriftY.y - (int)RStaerkeBalkenUeberschriftY.height;
        RStaerkeBalkenUeberschriftY.yMax = RStaerkeBalkenUeberschriftY.y + (int)RStaerkeBalkenUeberschriftY.height;

        // The row pitch is 2.1 times the bar height, truncated: height 20 gives 42, which leaves
        // room for a heading above each bar. Every later rectangle also gets height labelHeight,
        // taken from the first column, so all columns keep equal row heights even if their base
        // rectangles differ.
        int labelHeight = (int)RStaerkeBalken.height;
        int yOffset = (int)(labelHeight * 2.1f);

        // Row 1 across the three columns: Torinstinkt, Ballerwartungshaltung, Passspiel. Rect is a
        // struct, so each assignment stores a copy, and moving the locals for later rows does not
        // affect bars already placed.
        heimTorinstinktBalken.m_Pos = RStaerkeBalken;
        heimTorinstinktBalken.werteLabel.m_Pos = RStaerkeBalkenX;
        heimTorinstinktBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenY;


        heimBallerwartungshaltungBalken.m_Pos = RStaerkeBalkenLabel;
        heimBallerwartungshaltungBalken.werteLabel.m_Pos = RStaerkeBalkenLabelX;
        heimBallerwartungshaltungBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenLabelY;

        heimPassspielBalken.m_Pos = RStaerkeBalkenUeberschrift;
        heimPassspielBalken.werteLabel.m_Pos = RStaerkeBalkenUeberschriftX;
        heimPassspielBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenUeberschriftY;

        // Advances all nine working rectangles by one row. y moves first, then yMax is reset, so
        // each height becomes labelHeight.
        RStaerkeBalken.y += yOffset;
        RStaerkeBalken.yMax = RStaerkeBalken.y + labelHeight;
        RStaerkeBalkenLabel.y += yOffset;
        RStaerkeBalkenLabel.yMax = RStaerkeBalkenLabel.y + labelHeight;
        RStaerkeBalkenUeberschrift.y += yOffset;
        RStaerkeBalkenUeberschrift.yMax = RStaerkeBalkenUeberschrift.y + labelHeight;

        RStaerkeBalkenX.y += yOffset;
        RStaerkeBalkenX.yMax = RStaerkeBalkenX.y + labelHeight;
        RStaerkeBalkenLabelX.y += yOffset;
        RStaerkeBalkenLabelX.yMax = RStaerkeBalkenLabelX.y + labelHeight;
        RStaerkeBalkenUeberschriftX.y += yOffset;
        RStaerkeBalkenUeberschriftX.yMax = RStaerkeBalkenUeberschriftX.y + labelHeight;
        RStaerkeBalkenY.y += yOffset;
        RStaerkeBalkenY.yMax = RStaerkeBalkenY.y + labelHeight;
        RStaerkeBalkenLabelY.y += yOffset;
        RStaerkeBalkenLabelY.yMax = RStaerkeBalkenLabelY.y + labelHeight;
        RStaerkeBalkenUeberschriftY.y += yOffset;
        RStaerkeBalkenUeberschriftY.yMax = RStaerkeBalkenUeberschriftY.y + labelHeight;

        // Row 2: Cleverness, Elfmeter, ErsterKontakt, one pitch below row 1.
        heimClevernessBalken.m_Pos = RStaerkeBalken;
        heimClevernessBalken.werteLabel.m_Pos = RStaerkeBalkenX;
        heimClevernessBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenY;
        
        heimElfmeterBalken.m_Pos = RStaerkeBalkenLabel;
        heimElfmeterBalken.werteLabel.m_Pos = RStaerkeBalkenLabelX;
        heimElfmeterBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenLabelY;
        
        heimErsterKontaktBalken.m_Pos = RStaerkeBalkenUeberschrift;
        heimErsterKontaktBalken.werteLabel.m_Pos = RStaerkeBalkenUeberschriftX;
        heimErsterKontaktBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenUeberschriftY;

        RStaerkeBalken.y += yOffset;
        RStaerkeBalken.yMax = RStaerkeBalken.y + labelHeight;
        RStaerkeBalkenLabel.y += yOffset;
        RStaerkeBalkenLabel.yMax = RStaerkeBalkenLabel.y + labelHeight;
        RStaerkeBalkenUeberschrift.y += yOffset;
        RStaerkeBalkenUeberschrift.yMax = RStaerkeBalkenUeberschrift.y + labelHeight;

        RStaerkeBalkenX.y += yOffset;
        RStaerkeBalkenX.yMax = RStaerkeBalkenX.y + labelHeight;
        RStaerkeBalkenLabelX.y += yOffset;
        RStaerkeBalkenLabelX.yMax = RStaerkeBalkenLabelX.y + labelHeight;
        RStaerkeBalkenUeberschriftX.y += yOffset;
        RStaerkeBalkenUeberschriftX.yMax = RStaerkeBalkenUeberschriftX.y + labelHeight;
        RStaerkeBalkenY.y += yOffset;
        RStaerkeBalkenY.yMax = RStaerkeBalkenY.y + labelHeight;
        RStaerkeBalkenLabelY.y += yOffset;
        RStaerkeBalkenLabelY.yMax = RStaerkeBalkenLabelY.y + labelHeight;
        RStaerkeBalkenUeberschriftY.y += yOffset;
        RStaerkeBalkenUeberschriftY.yMax = RStaerkeBalkenUeberschriftY.y + labelHeight;

        // Row 3: Fitness, Freistoesse, MentaleStaerke.
        heimFitnessBalken.m_Pos = RStaerkeBalken;
        heimFitnessBalken.werteLabel.m_Pos = RStaerkeBalkenX;
        heimFitnessBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenY;
       
        heimFreistoesseBalken.m_Pos = RStaerkeBalkenLabel;
        heimFreistoesseBalken.werteLabel.m_Pos = RStaerkeBalkenLabelX;
        heimFreistoesseBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenLabelY;
        
        heimMentaleStaerkeBalken.m_Pos = RStaerkeBalkenUeberschrift;
        heimMentaleStaerkeBalken.werteLabel.m_Pos = RStaerkeBalkenUeberschriftX;
        heimMentaleStaerkeBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenUeberschriftY;

        RStaerkeBalken.y += yOffset;
        RStaerkeBalken.yMax = RStaerkeBalken.y + labelHeight;
        RStaerkeBalkenLabel.y += yOffset;
        RStaerkeBalkenLabel.yMax = RStaerkeBalkenLabel.y + labelHeight;
        RStaerkeBalkenUeberschrift.y += yOffset;
        RStaerkeBalkenUeberschrift.yMax = RStaerkeBalkenUeberschrift.y + labelHeight;

        RStaerkeBalkenX.y += yOffset;
        RStaerkeBalkenX.yMax = RStaerkeBalkenX.y + labelHeight;
        RStaerkeBalkenLabelX.y += yOffset;
        RStaerkeBalkenLabelX.yMax = RStaerkeBalkenLabelX.y + labelHeight;
        RStaerkeBalkenUeberschriftX.y += yOffset;
        RStaerkeBalkenUeberschriftX.yMax = RStaerkeBalkenUeberschriftX.y + labelHeight;
        RStaerkeBalkenY.y += yOffset;
        RStaerkeBalkenY.yMax = RStaerkeBalkenY.y + labelHeight;
        RStaerkeBalkenLabelY.y += yOffset;
        RStaerkeBalkenLabelY.yMax = RStaerkeBalkenLabelY.y + labelHeight;
        RStaerkeBalkenUeberschriftY.y += yOffset;
        RStaerkeBalkenUeberschriftY.yMax = RStaerkeBalkenUeberschriftY.y + labelHeight;

        // Row 4: PhysisKraft, Schnelligkeit, Schusstaerke.
        heimPhysisKraftBalken.m_Pos = RStaerkeBalken;
        heimPhysisKraftBalken.werteLabel.m_Pos = RStaerkeBalkenX;
        heimPhysisKraftBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenY;
       
        heimSchnelligkeitBalken.m_Pos = RStaerkeBalkenLabel;
        heimSchnelligkeitBalken.werteLabel.m_Pos = RStaerkeBalkenLabelX;
        heimSchnelligkeitBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenLabelY;
        
        heimSchusstaerkeBalken.m_Pos = RStaerkeBalkenUeberschrift;
        heimSchusstaerkeBalken.werteLabel.m_Pos = RStaerkeBalkenUeberschriftX;
        heimSchusstaerkeBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenUeberschriftY;

        RStaerkeBalken.y += yOffset;
        RStaerkeBalken.yMax = RStaerkeBalken.y + labelHeight;
        RStaerkeBalkenLabel.y += yOffset;
        RStaerkeBalkenLabel.yMax = RStaerkeBalkenLabel.y + labelHeight;
        RStaerkeBalkenUeberschrift.y += yOffset;
        RStaerkeBalkenUeberschrift.yMax = RStaerkeBalkenUeberschrift.y + labelHeight;

        RStaerkeBalkenX.y += yOffset;
        RStaerkeBalkenX.yMax = RStaerkeBalkenX.y + labelHeight;
        RStaerkeBalkenLabelX.y += yOffset;
        RStaerkeBalkenLabelX.yMax = RStaerkeBalkenLabelX.y + labelHeight;
        RStaerkeBalkenUeberschriftX.y += yOffset;
        RStaerkeBalkenUeberschriftX.yMax = RStaerkeBalkenUeberschriftX.y + labelHeight;
        RStaerkeBalkenY.y += yOffset;
        RStaerkeBalkenY.yMax = RStaerkeBalkenY.y + labelHeight;
        RStaerkeBalkenLabelY.y += yOffset;
        RStaerkeBalkenLabelY.yMax = RStaerkeBalkenLabelY.y + labelHeight;
        RStaerkeBalkenUeberschriftY.y += yOffset;
        RStaerkeBalkenUeberschriftY.yMax = RStaerkeBalkenUeberschriftY.y + labelHeight;

        // Row 5: ZweikampfDribbling, Kopfball, Schusstechnik. With a 42-pixel pitch this row
        // starts 168 pixels below row 1, and all fifteen home grid bars are now placed.
        heimZweikampfDribblingBalken.m_Pos = RStaerkeBalken;
        heimZweikampfDribblingBalken.werteLabel.m_Pos = RStaerkeBalkenX;
        heimZweikampfDribblingBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenY;

        heimKopfballBalken.m_Pos = RStaerkeBalkenLabel;
        heimKopfballBalken.werteLabel.m_Pos = RStaerkeBalkenLabelX;
        heimKopfballBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenLabelY;

        heimSchusstechnikBalken.m_Pos = RStaerkeBalkenUeberschrift;
        heimSchusstechnikBalken.werteLabel.m_Pos = RStaerkeBalkenUeberschriftX;
        heimSchusstechnikBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenUeberschriftY;

        // The home strength bar uses its own rectangle 19. Its value box and heading are derived
        // as in the grid, but before the mode 1 shift. The shift then moves all three by the same
        // amount, so they stay aligned.
        Rect RStaerkeBalkenHeim = PositionHolder.AufstellungPositions[19];
        Rect RStaerkeBalkenLabelHeim = PositionHolder.AufstellungPositions[19];

        RStaerkeBalkenLabelHeim.x = RStaerkeBalkenLabelHeim.x - (int)RStaerkeBalkenLabelHeim.height;
        RStaerkeBalkenLabelHeim.xMax = RStaerkeBalkenLabelHeim.x + (int)RStaerkeBalkenLabelHeim.height;
        
        Rect RStaerkeBalkenUeberschriftHeim = PositionHolder.AufstellungPositions[19];
        RStaerkeBalkenUeberschriftHeim.y = RStaerkeBalkenUeberschriftHeim.y - (int)RStaerkeBalkenUeberschriftHeim.height;
        RStaerkeBalkenUeberschriftHeim.yMax = RStaerkeBalkenUeberschriftHeim.y + (int)RStaerkeBalkenUeberschriftHeim.height;

        if (Darstellungsmodus == 1)
        {
            oldXMax = RStaerkeBalkenHeim.xMax - xAbstand;
            RStaerkeBalkenHeim.x -= xAbstand;
            RStaerkeBalkenHeim.xMax = oldXMax;
            oldYMax = RStaerkeBalkenHeim.yMax - yAbstand;
            RStaerkeBalkenHeim.y -= yAbstand;
            RStaerkeBalkenHeim.yMax = oldYMax;
            oldXMax = RStaerkeBalkenLabelHeim.xMax - xAbstand;
            RStaerkeBalkenLabelHeim.x -= xAbstand;
            RStaerkeBalkenLabelHeim.xMax = oldXMax;
            oldYMax = RStaerkeBalkenLabelHeim.yMax - yAbstand;
            RStaerkeBalkenLabelHeim.y -= yAbstand;
            RStaerkeBalkenLabelHeim.yMax = oldYMax;
            oldXMax = RStaerkeBalkenUeberschriftHeim.xMax - xAbstand;
            RStaerkeBalkenUeberschriftHeim.x -= xAbstand;
            RStaerkeBalkenUeberschriftHeim.xMax = oldXMax;
            oldYMax = RStaerkeBalkenUeberschriftHeim.yMax - yAbstand;
            RStaerkeBalkenUeberschriftHeim.y -= yAbstand;
            RStaerkeBalkenUeberschriftHeim.yMax = oldYMax;
        }
        else if (Darstellungsmodus == 2)
        {
            // Mode 2 replaces all three rectangles, so the derived value box and heading are not
            // used in that mode.
            RStaerkeBalkenHeim = VorspielDialog.Positions[38];
            RStaerkeBalkenLabelHeim = VorspielDialog.Positions[39];
            RStaerkeBalkenUeberschriftHeim = VorspielDialog.Positions[40];
        }

        heimStaerkeBalken.m_Pos = RStaerkeBalkenHeim;
        heimStaerkeBalken.werteLabel.m_Pos = RStaerkeBalkenLabelHeim;
        heimStaerkeBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenUeberschriftHeim;

        // Position der Gastbalken
        Rect RStaerkeBalkenGast = PositionHolder.AufstellungPositions[6];
        // The away grid uses columns 6, 7 and 8 with the same bar order and row scheme as the home
        // grid. As with the home grid, the mode 1 shift or mode 2 replacement is applied to the
        // bases before the value boxes and headings are derived.
        Rect RStaerkeBalkenLabelGast = PositionHolder.AufstellungPositions[7];
        Rect RStaerkeBalkenUeberschriftGast = PositionHolder.AufstellungPositions[8];
        
        if (Darstellungsmodus == 1)
        {
            oldXMax = RStaerkeBalkenGast.xMax - xAbstand;
            RStaerkeBalkenGast.x -= xAbstand;
            RStaerkeBalkenGast.xMax = oldXMax;
            oldYMax = RStaerkeBalkenGast.yMax - yAbstand;
            RStaerkeBalkenGast.y -= yAbstand;
            RStaerkeBalkenGast.yMax = oldYMax;
            oldXMax = RStaerkeBalkenLabelGast.xMax - xAbstand;
            RStaerkeBalkenLabelGast.x -= xAbstand;
            RStaerkeBalkenLabelGast.xMax = oldXMax;
            oldYMax = RStaerkeBalkenLabelGast.yMax - yAbstand;
            RStaerkeBalkenLabelGast.y -= yAbstand;
            RStaerkeBalkenLabelGast.yMax = oldYMax;
            oldXMax = RStaerkeBalkenUeberschriftGast.xMax - xAbstand;
            RStaerkeBalkenUeberschriftGast.x -= xAbstand;
            RStaerkeBalkenUeberschriftGast.xMax = oldXMax;
            oldYMax = RStaerkeBalkenUeberschriftGast.yMax - yAbstand;
            RStaerkeBalkenUeberschriftGast.y -= yAbstand;
            RStaerkeBalkenUeberschriftGast.yMax = oldYMax;
        }
            else if (Darstellungsmodus == 2)
        {
            RStaerkeBalkenGast = VorspielDialog.Positions[35];
            RStaerkeBalkenLabelGast = VorspielDialog.Positions[36];
            RStaerkeBalkenUeberschriftGast = VorspielDialog.Positions[37];
        }

        // Value boxes and headings are derived exactly as for the home grid: a height-sided square
        // to the left and a height-tall strip above.
        Rect RStaerkeBalkenGastX = RStaerkeBalkenGast;

        RStaerkeBalkenGastX.x = RStaerkeBalkenGastX.x - (int)RStaerkeBalkenGastX.height;
        RStaerkeBalkenGastX.xMax = RStaerkeBalkenGastX.x + (int)RStaerkeBalkenGastX.height;

        Rect RStaerkeBalkenLabelGastX = RStaerkeBalkenLabelGast;

        RStaerkeBalkenLabelGastX.x = RStaerkeBalkenLabelGastX.x - (int)RStaerkeBalkenLabelGastX.height;
        RStaerkeBalkenLabelGastX.xMax = RStaerkeBalkenLabelGastX.x + (int)RStaerkeBalkenLabelGastX.height;

        Rect RStaerkeBalkenUeberschriftGastX = RStaerkeBalkenUeberschriftGast;
        
        RStaerkeBalkenUeberschriftGastX.x = RStaerkeBalkenUeberschriftGastX.x - (int)RStaerkeBalkenUeberschriftGastX.height;
        RStaerkeBalkenUeberschriftGastX.xMax = RStaerkeBalkenUeberschriftGastX.x + (int)RStaerkeBalkenUeberschriftGastX.height;

        Rect RStaerkeBalkenGastY = RStaerkeBalkenGast;

        RStaerkeBalkenGastY.y = RStaerkeBalkenGastY.y - (int)RStaerkeBalkenGastY.height;
        RStaerkeBalkenGastY.yMax = RStaerkeBalkenGastY.y + (int)RStaerkeBalkenGastY.height;

        Rect RStaerkeBalkenLabelGastY = RStaerkeBalkenLabelGast;

        RStaerkeBalkenLabelGastY.y = RStaerkeBalkenLabelGastY.y - (int)RStaerkeBalkenLabelGastY.height;
        RStaerkeBalkenLabelGastY.yMax = RStaerkeBalkenLabelGastY.y + (int)RStaerkeBalkenLabelGastY.height;

        Rect RStaerkeBalkenUeberschriftGastY = RStaerkeBalkenUeberschriftGast;


        RStaerkeBalkenUeberschriftGastY.y = RStaerkeBalkenUeberschriftGastY.y - (int)RStaerkeBalkenUeberschriftGastY.height;
        RStaerkeBalkenUeberschriftGastY.yMax = RStaerkeBalkenUeberschriftGastY.y + (int)RStaerkeBalkenUeberschriftGastY.height;

        gastTorinstinktBalken.m_Pos = RStaerkeBalkenGast;
        gastTorinstinktBalken.werteLabel.m_Pos = RStaerkeBalkenGastX;
        gastTorinstinktBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenGastY;

        gastBallerwartungshaltungBalken.m_Pos = RStaerkeBalkenLabelGast;
        gastBallerwartungshaltungBalken.werteLabel.m_Pos = RStaerkeBalkenLabelGastX;
        gastBallerwartungshaltungBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenLabelGastY;

        gastPassspielBalken.m_Pos = RStaerkeBalkenUeberschriftGast;
        gastPassspielBalken.werteLabel.m_Pos = RStaerkeBalkenUeberschriftGastX;
        gastPassspielBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenUeberschriftGastY;

        // The away rows advance by the yOffset and labelHeight computed from the home grid's first
        // column, not from the away bases. Both grids therefore share one row pitch.
        RStaerkeBalkenGast.y += yOffset;
        RStaerkeBalkenGast.yMax = RStaerkeBalkenGast.y + labelHeight;
        RStaerkeBalkenLabelGast.y += yOffset;
        RStaerkeBalkenLabelGast.yMax = RStaerkeBalkenLabelGast.y + labelHeight;
        RStaerkeBalkenUeberschriftGast.y += yOffset;
        RStaerkeBalkenUeberschriftGast.yMax = RStaerkeBalkenUeberschriftGast.y + labelHeight;

        RStaerkeBalkenGastX.y += yOffset;
        RStaerkeBalkenGastX.yMax = RStaerkeBalkenGastX.y + labelHeight;
        RStaerkeBalkenLabelGastX.y += yOffset;
        RStaerkeBalkenLabelGastX.yMax = RStaerkeBalkenLabelGastX.y + labelHeight;
        RStaerkeBalkenUeberschriftGastX.y += yOffset;
        RStaerkeBalkenUeberschriftGastX.yMax = RStaerkeBalkenUeberschriftGastX.y + labelHeight;
        RStaerkeBalkenGastY.y += yOffset;
        RStaerkeBalkenGastY.yMax = RStaerkeBalkenGastY.y + labelHeight;
        RStaerkeBalkenLabelGastY.y += yOffset;
        RStaerkeBalkenLabelGastY.yMax = RStaerkeBalkenLabelGastY.y + labelHeight;
        RStaerkeBalkenUeberschriftGastY.y += yOffset;
        RStaerkeBalkenUeberschriftGastY.yMax = RStaerkeBalkenUeberschriftGastY.y + labelHeight;

        gastClevernessBalken.m_Pos = RStaerkeBalkenGast;
        gastClevernessBalken.werteLabel.m_Pos = RStaerkeBalkenGastX;
        gastClevernessBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenGastY;
        
        gastElfmeterBalken.m_Pos = RStaerkeBalkenLabelGast;
        gastElfmeterBalken.werteLabel.m_Pos = RStaerkeBalkenLabelGastX;
        gastElfmeterBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenLabelGastY;
        
        gastErsterKontaktBalken.m_Pos = RStaerkeBalkenUeberschriftGast;
        gastErsterKontaktBalken.werteLabel.m_Pos = RStaerkeBalkenUeberschriftGastX;
        gastErsterKontaktBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenUeberschriftGastY;

        RStaerkeBalkenGast.y += yOffset;
        RStaerkeBalkenGast.yMax = RStaerkeBalkenGast.y + labelHeight;
        RStaerkeBalkenLabelGast.y += yOffset;
        RStaerkeBalkenLabelGast.yMax = RStaerkeBalkenLabelGast.y + labelHeight;
        RStaerkeBalkenUeberschriftGast.y += yOffset;
        RStaerkeBalkenUeberschriftGast.yMax = RStaerkeBalkenUeberschriftGast.y + labelHeight;

        RStaerkeBalkenGastX.y += yOffset;
        RStaerkeBalkenGastX.yMax = RStaerkeBalkenGastX.y + labelHeight;
        RStaerkeBalkenLabelGastX.y += yOffset;
        RStaerkeBalkenLabelGastX.yMax = RStaerkeBalkenLabelGastX.y + labelHeight;
        RStaerkeBalkenUeberschriftGastX.y += yOffset;
        RStaerkeBalkenUeberschriftGastX.yMax = RStaerkeBalkenUeberschriftGastX.y + labelHeight;
        RStaerkeBalkenGastY.y += yOffset;
        RStaerkeBalkenGastY.yMax = RStaerkeBalkenGastY.y + labelHeight;
        RStaerkeBalkenLabelGastY.y += yOffset;
        RStaerkeBalkenLabelGastY.yMax = RStaerkeBalkenLabelGastY.y + labelHeight;
        RStaerkeBalkenUeberschriftGastY.y += yOffset;
        RStaerkeBalkenUeberschriftGastY.yMax = RStaerkeBalkenUeberschriftGastY.y + labelHeight;

        gastFitnessBalken.m_Pos = RStaerkeBalkenGast;
        gastFitnessBalken.werteLabel.m_Pos = RStaerkeBalkenGastX;
        gastFitnessBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenGastY;
        
        gastFreistoesseBalken.m_Pos = RStaerkeBalkenLabelGast;
        gastFreistoesseBalken.werteLabel.m_Pos = RStaerkeBalkenLabelGastX;
        gastFreistoesseBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenLabelGastY;
        
        gastMentaleStaerkeBalken.m_Pos = RStaerkeBalkenUeberschriftGast;
        gastMentaleStaerkeBalken.werteLabel.m_Pos = RStaerkeBalkenUeberschriftGastX;
        gastMentaleStaerkeBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenUeberschriftGastY;

        RStaerkeBalkenGast.y += yOffset;
        RStaerkeBalkenGast.yMax = RStaerkeBalkenGast.y + labelHeight;
        RStaerkeBalkenLabelGast.y += yOffset;
        RStaerkeBalkenLabelGast.yMax = RStaerkeBalkenLabelGast.y + labelHeight;
        RStaerkeBalkenUeberschriftGast.y += yOffset;
        RStaerkeBalkenUeberschriftGast.yMax = RStaerkeBalkenUeberschriftGast.y + labelHeight;

        RStaerkeBalkenGastX.y += yOffset;
        RStaerkeBalkenGastX.yMax = RStaerkeBalkenGastX.y + labelHeight;
        RStaerkeBalkenLabelGastX.y += yOffset;
        RStaerkeBalkenLabelGastX.yMax = RStaerkeBalkenLabelGastX.y + labelHeight;
        RStaerkeBalkenUeberschriftGastX.y += yOffset;
        RStaerkeBalkenUeberschriftGastX.yMax = RStaerkeBalkenUeberschriftGastX.y + labelHeight;
        RStaerkeBalkenGastY.y += yOffset;
        RStaerkeBalkenGastY.yMax = RStaerkeBalkenGastY.y + labelHeight;
        RStaerkeBalkenLabelGastY.y += yOffset;
        RStaerkeBalkenLabelGastY.yMax = RStaerkeBalkenLabelGastY.y + labelHeight;
        RStaerkeBalkenUeberschriftGastY.y += yOffset;
        RStaerkeBalkenUeberschriftGastY.yMax = RStaerkeBalkenUeberschriftGastY.y + labelHeight;

        gastPhysisKraftBalken.m_Pos = RStaerkeBalkenGast;
        gastPhysisKraftBalken.werteLabel.m_Pos = RStaerkeBalkenGastX;
        gastPhysisKraftBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenGastY;
        
        gastSchnelligkeitBalken.m_Pos = RStaerkeBalkenLabelGast;
        gastSchnelligkeitBalken.werteLabel.m_Pos = RStaerkeBalkenLabelGastX;
        gastSchnelligkeitBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenLabelGastY;
        
        gastSchusstaerkeBalken.m_Pos = RStaerkeBalkenUeberschriftGast;
        gastSchusstaerkeBalken.werteLabel.m_Pos = RStaerkeBalkenUeberschriftGastX;
        gastSchusstaerkeBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenUeberschriftGastY;

        RStaerkeBalkenGast.y += yOffset;
        RStaerkeBalkenGast.yMax = RStaerkeBalkenGast.y + labelHeight;
        RStaerkeBalkenLabelGast.y += yOffset;
        RStaerkeBalkenLabelGast.yMax = RStaerkeBalkenLabelGast.y + labelHeight;
        RStaerkeBalkenUeberschriftGast.y += yOffset;
        RStaerkeBalkenUeberschriftGast.yMax = RStaerkeBalkenUeberschriftGast.y + labelHeight;

        RStaerkeBalkenGastX.y += yOffset;
        RStaerkeBalkenGastX.yMax = RStaerkeBalkenGastX.y + labelHeight;
        RStaerkeBalkenLabelGastX.y += yOffset;
        RStaerkeBalkenLabelGastX.yMax = RStaerkeBalkenLabelGastX.y + labelHeight;
        RStaerkeBalkenUeberschriftGastX.y += yOffset;
        RStaerkeBalkenUeberschriftGastX.yMax = RStaerkeBalkenUeberschriftGastX.y + labelHeight;
        RStaerkeBalkenGastY.y += yOffset;
        RStaerkeBalkenGastY.yMax = RStaerkeBalkenGastY.y + labelHeight;
        RStaerkeBalkenLabelGastY.y += yOffset;
        RStaerkeBalkenLabelGastY.yMax = RStaerkeBalkenLabelGastY.y + labelHeight;
        RStaerkeBalkenUeberschriftGastY.y += yOffset;
        RStaerkeBalkenUeberschriftGastY.yMax = RStaerkeBalkenUeberschriftGastY.y + labelHeight;

        gastZweikampfDribblingBalken.m_Pos = RStaerkeBalkenGast;
        gastZweikampfDribblingBalken.werteLabel.m_Pos = RStaerkeBalkenGastX;
        gastZweikampfDribblingBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenGastY;
       
        gastKopfballBalken.m_Pos = RStaerkeBalkenLabelGast;
        gastKopfballBalken.werteLabel.m_Pos = RStaerkeBalkenLabelGastX;
        gastKopfballBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenLabelGastY;
       
        gastSchusstechnikBalken.m_Pos = RStaerkeBalkenUeberschriftGast;
        gastSchusstechnikBalken.werteLabel.m_Pos = RStaerkeBalkenUeberschriftGastX;
        gastSchusstechnikBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenUeberschriftGastY;

        // The away strength bar on rectangle 20, built like the home strength bar. Its value box
        // and heading are derived before the mode 1 shift, and VorspielDialog rectangles 41 to 43
        // replace them in mode 2.
        Rect RStaerkeBalkenGastEnd = PositionHolder.AufstellungPositions[20];
        Rect RStaerkeBalkenGastEndLabel = PositionHolder.AufstellungPositions[20];

        RStaerkeBalkenGastEndLabel.x = RStaerkeBalkenGastEndLabel.x - (int)RStaerkeBalkenGastEndLabel.height;
        RStaerkeBalkenGastEndLabel.xMax = RStaerkeBalkenGastEndLabel.x + (int)RStaerkeBalkenGastEndLabel.height;

        Rect RStaerkeBalkenGastEndUeberschrift = PositionHolder.AufstellungPositions[20];
        RStaerkeBalkenGastEndUeberschrift.y = RStaerkeBalkenGastEndUeberschrift.y - (int)RStaerkeBalkenGastEndUeberschrift.height;
        RStaerkeBalkenGastEndUeberschrift.yMax = RStaerkeBalkenGastEndUeberschrift.y + (int)RStaerkeBalkenGastEndUeberschrift.height;

        if (Darstellungsmodus == 1)
        {
            oldXMax = RStaerkeBalkenGastEnd.xMax - xAbstand;
            RStaerkeBalkenGastEnd.x -= xAbstand;
            RStaerkeBalkenGastEnd.xMax = oldXMax;
            oldYMax = RStaerkeBalkenGastEnd.yMax - yAbstand;
            RStaerkeBalkenGastEnd.y -= yAbstand;
            RStaerkeBalkenGastEnd.yMax = oldYMax;
            oldXMax = RStaerkeBalkenGastEndLabel.xMax - xAbstand;
            RStaerkeBalkenGastEndLabel.x -= xAbstand;
            RStaerkeBalkenGastEndLabel.xMax = oldXMax;
            oldYMax = RStaerkeBalkenGastEndLabel.yMax - yAbstand;
            RStaerkeBalkenGastEndLabel.y -= yAbstand;
            RStaerkeBalkenGastEndLabel.yMax = oldYMax;
            oldXMax = RStaerkeBalkenGastEndUeberschrift.xMax - xAbstand;
            RStaerkeBalkenGastEndUeberschrift.x -= xAbstand;
            RStaerkeBalkenGastEndUeberschrift.xMax = oldXMax;
            oldYMax = RStaerkeBalkenGastEndUeberschrift.yMax - yAbstand;
            RStaerkeBalkenGastEndUeberschrift.y -= yAbstand;
            RStaerkeBalkenGastEndUeberschrift.yMax = oldYMax;
        }
            else if (Darstellungsmodus == 2)
        {
            RStaerkeBalkenGastEnd = VorspielDialog.Positions[41];
            RStaerkeBalkenGastEndLabel = VorspielDialog.Positions[42];
            RStaerkeBalkenGastEndUeberschrift = VorspielDialog.Positions[43];
        }


        gastStaerkeBalken.m_Pos = RStaerkeBalkenGastEnd;
        gastStaerkeBalken.werteLabel.m_Pos = RStaerkeBalkenGastEndLabel;
        gastStaerkeBalken.ueberschriftLabel.m_Pos = RStaerkeBalkenGastEndUeberschrift;
    }

    /// <summary>
    /// Creates any missing labels and sets alignment, colour, bold style and font size on every
    /// call. It then places each label on its PositionHolder rectangle, shifted in mode 1 or
    /// replaced by a VorspielDialog rectangle in mode 2. Texts are not set here; PrepareAufstellung
    /// fills them, so they survive repeated layout passes.
    /// </summary>
    private void InitLabels()
    {
        if (heimTrainerLabel == null) { heimTrainerLabel = new Label(); }
        heimTrainerLabel.m_Alligment = TextAnchor.MiddleLeft;

        heimTrainerLabel.m_Farbe = this.wahlFarbe;
        heimTrainerLabel.m_FontStyle = FontStyle.Bold;
        heimTrainerLabel.m_Fontgr = 16;
        Rect RheimTrainerLabel = PositionHolder.AufstellungPositions[17];
        if (Darstellungsmodus == 1)
        {
            oldXMax = RheimTrainerLabel.xMax - xAbstand;
            RheimTrainerLabel.x -= xAbstand;
            RheimTrainerLabel.xMax = oldXMax;
            oldYMax = RheimTrainerLabel.yMax - yAbstand;
            RheimTrainerLabel.y -= yAbstand;
            RheimTrainerLabel.yMax = oldYMax;
        }
        else if (Darstellungsmodus == 2)
        {
            RheimTrainerLabel = VorspielDialog.Positions[24];
        }
        heimTrainerLabel.m_Pos = RheimTrainerLabel;

        if (heimVereinLabel == null) { heimVereinLabel = new Label(); }
        heimVereinLabel.m_Alligment = TextAnchor.MiddleRight;
        heimVereinLabel.m_Farbe = this.wahlFarbe;
        heimVereinLabel.m_FontStyle = FontStyle.Bold;
        heimVereinLabel.m_Fontgr = 22;
        Rect RheimVereinLabel = PositionHolder.AufstellungPositions[25];
        if (Darstellungsmodus == 1)
        {
            oldXMax = RheimVereinLabel.xMax - xAbstand;
            RheimVereinLabel.x -= xAbstand;
            RheimVereinLabel.xMax = oldXMax;
            oldYMax = RheimVereinLabel.yMax - yAbstand;
            RheimVereinLabel.y -= yAbstand;
            RheimVereinLabel.yMax = oldYMax;
        }
        else if (Darstellungsmodus == 2)
        {
            RheimVereinLabel = VorspielDialog.Positions[26];
        }
        heimVereinLabel.m_Pos = RheimVereinLabel;

        if (heimVereinLabelWerteschirm == null) { heimVereinLabelWerteschirm = new Label(); }
        // Alignment is reset to UpperLeft on every call. The MiddleRight set for mode 2 below
        // therefore lasts only while mode 2 is active.
        heimVereinLabelWerteschirm.m_Alligment = TextAnchor.UpperLeft;
        heimVereinLabelWerteschirm.m_Farbe = this.wahlFarbe;
        heimVereinLabelWerteschirm.m_FontStyle = FontStyle.Bold;
        heimVereinLabelWerteschirm.m_Fontgr = 22;
        Rect RheimVereinLabelWerteschirm = PositionHolder.AufstellungPositions[23];
        if (Darstellungsmodus == 1)
        {
            oldXMax = RheimVereinLabelWerteschirm.xMax - xAbstand;
            RheimVereinLabelWerteschirm.x -= xAbstand;
            RheimVereinLabelWerteschirm.xMax = oldXMax;
            oldYMax = RheimVereinLabelWerteschirm.yMax - yAbstand;
            RheimVereinLabelWerteschirm.y -= yAbstand;
            RheimVereinLabelWerteschirm.yMax = oldYMax;
        }
        else if (Darstellungsmodus == 2)
        {
            heimVereinLabelWerteschirm.m_Alligment = TextAnchor.MiddleRight;
            RheimVereinLabelWerteschirm = VorspielDialog.Positions[30];
        }
        heimVereinLabelWerteschirm.m_Pos = RheimVereinLabelWerteschirm;

        if (gastTrainerLabel == null) { gastTrainerLabel = new Label(); }
        gastTrainerLabel.m_Alligment = TextAnchor.MiddleRight;
        gastTrainerLabel.m_Farbe = this.wahlFarbe;
        gastTrainerLabel.m_FontStyle = FontStyle.Bold;
        gastTrainerLabel.m_Fontgr = 16;
        Rect RgastTrainerLabel = PositionHolder.AufstellungPositions[18];
        if (Darstellungsmodus == 1)
        {
            oldXMax = RgastTrainerLabel.xMax - xAbstand;
            RgastTrainerLabel.x -= xAbstand;
            RgastTrainerLabel.xMax = oldXMax;
            oldYMax = RgastTrainerLabel.yMax - yAbstand;
            RgastTrainerLabel.y -= yAbstand;
            RgastTrainerLabel.yMax = oldYMax;
        }
        else if (Darstellungsmodus == 2)
        {
            RgastTrainerLabel = VorspielDialog.Positions[27];
        }
        gastTrainerLabel.m_Pos = RgastTrainerLabel;

        if (gastVereinLabel == null) { gastVereinLabel = new Label(); }
        gastVereinLabel.m_Alligment = TextAnchor.MiddleLeft;
        gastVereinLabel.m_Farbe = this.wahlFarbe;
        gastVereinLabel.m_FontStyle = FontStyle.Bold;
        gastVereinLabel.m_Fontgr = 22;
        Rect RgastVereinLabel = PositionHolder.AufstellungPositions[26];
        if (Darstellungsmodus == 1)
        {
            oldXMax = RgastVereinLabel.xMax - xAbstand;
            RgastVereinLabel.x -= xAbstand;
            RgastVereinLabel.xMax = oldXMax;
            oldYMax = RgastVereinLabel.yMax - yAbstand;
            RgastVereinLabel.y -= yAbstand;
            RgastVereinLabel.yMax = oldYMax;
        }
        else if (Darstellungsmodus == 2)
        {
            RgastVereinLabel = VorspielDialog.Positions[25];
        }
        gastVereinLabel.m_Pos = RgastVereinLabel;

        
        if (gastVereinLabelWerteschirm == null) { gastVereinLabelWerteschirm = new Label(); }
        gastVereinLabelWerteschirm.m_Alligment = TextAnchor.UpperLeft;
        gastVereinLabelWerteschirm.m_Farbe = this.wahlFarbe;
        gastVereinLabelWerteschirm.m_FontStyle = FontStyle.Bold;
        gastVereinLabelWerteschirm.m_Fontgr = 22;
        Rect RgastVereinLabelWerteschirm = PositionHolder.AufstellungPositions[24];
        if (Darstellungsmodus == 1)
        {
            oldXMax = RgastVereinLabelWerteschirm.xMax - xAbstand;
            RgastVereinLabelWerteschirm.x -= xAbstand;
            RgastVereinLabelWerteschirm.xMax = oldXMax;
            oldYMax = RgastVereinLabelWerteschirm.yMax - yAbstand;
            RgastVereinLabelWerteschirm.y -= yAbstand;
            RgastVereinLabelWerteschirm.yMax = oldYMax;
        }
        else if (Darstellungsmodus == 2)
        {
            RgastVereinLabelWerteschirm = VorspielDialog.Positions[31];
        }
        gastVereinLabelWerteschirm.m_Pos = RgastVereinLabelWerteschirm;
    }

    /// <summary>
    /// Builds three new buttons on every call. Mode 0 uses PositionHolder rectangles 3 to 5, mode 2
    /// uses VorspielDialog rectangles 21 to 23, and mode 1 and any other value use PositionHolder
    /// rectangles 12 to 14.
    /// </summary>
    private void InitButtons()
    {
        BG = guiToken.PCBoxen[0];

        aufstellung_Button = new Button();
        aufstellung_Button.m_Fontgr = 16;
        if (Darstellungsmodus == 0)
        {
            aufstellung_Button.m_Pos = PositionHolder.AufstellungPositions[3];
        }
        else if (Darstellungsmodus == 2)
        {
            aufstellung_Button.m_Pos = VorspielDialog.Positions[21];
        }
        else
        {
            aufstellung_Button.m_Pos = PositionHolder.AufstellungPositions[12];
        }
        aufstellung_Button.m_Text = Sprache.Text(573);
        aufstellung_Button.m_Typ = Button.Type.Weiter;
        aufstellung_Button.m_Ebene = 1;

        bank_Button = new Button();
        bank_Button.m_Fontgr = 16;
        if (Darstellungsmodus == 0)
        {
            bank_Button.m_Pos = PositionHolder.AufstellungPositions[4];
        }
        else if (Darstellungsmodus == 2)
        {
            bank_Button.m_Pos = VorspielDialog.Positions[22];
        }
        else
        {
            bank_Button.m_Pos = PositionHolder.AufstellungPositions[13];
        }
        bank_Button.m_Text = Sprache.Text(667);
        bank_Button.m_Typ = Button.Type.Weiter;
        bank_Button.m_Ebene = 1;

        werte_Button = new Button();
        werte_Button.m_Fontgr = 16;
        if (Darstellungsmodus == 0)
        {
            werte_Button.m_Pos = PositionHolder.AufstellungPositions[5];
        }
        else if (Darstellungsmodus == 2)
        {
            werte_Button.m_Pos = VorspielDialog.Positions[23];
        }
        else
        {
            werte_Button.m_Pos = PositionHolder.AufstellungPositions[14];
        }
        werte_Button.m_Text = Sprache.Text(668);
        werte_Button.m_Typ = Button.Type.Weiter;
        werte_Button.m_Ebene = 1;
    }

    /// <summary>
    /// Zeichnet die Buttons und den Hintergrund für den Dialog
    /// </summary>
    /// <returns>true, wenn der Dialog geschlossen werden soll</returns>
    public override bool Paint()
    {
        // The screen content is drawn first and the three buttons after it, so the buttons are
        // drawn over the content. Each button is marked selected when its screen is current. A
        // click calls KlickEvent 2, 3 or 4, which changes the screen for the next paint.
        if (!ready)
            return false;
        bool returnvalue = false;

        GUI_Token.PMatrix(true);

        PaintScreen();



        if (m_Anzeigemodus == anzeigeModus.aufstellung)
            aufstellung_Button.m_selektiert = true;
        else
            aufstellung_Button.m_selektiert = false;
        if (aufstellung_Button.Paint())
        {
            KlickEvent(2);
        }

        if (anzeigeModus.bank == m_Anzeigemodus)
            bank_Button.m_selektiert = true;
        else
            bank_Button.m_selektiert = false;
        if (bank_Button.Paint())
        {
            KlickEvent(3);
        }

        if (anzeigeModus.werte == m_Anzeigemodus)
            werte_Button.m_selektiert = true;
        else
            werte_Button.m_selektiert = false;
        if (werte_Button.Paint())
        {
            KlickEvent(4);
        }

        return returnvalue;
    }

    /// <summary>
    /// Draws like Paint, but does not update the buttons' m_selektiert flags and returns nothing.
    /// The flags keep whatever values they held when this method is called.
    /// </summary>
    public void PaintSpielAufstellung()
    {
        if (!ready)
            return;

        GUI_Token.PMatrix(true);

        PaintScreen();

        if (aufstellung_Button.Paint())
        {
            KlickEvent(2);
        }

        if (bank_Button.Paint())
        {
            KlickEvent(3);
        }

        if (werte_Button.Paint())
        {
            KlickEvent(4);
        }
    }

    /// <summary>
    /// der Hintergrund wird nicht gestretcht, sondern die Bildpunkte werden 1 zu 1 aufgetragen
    /// deswegen hier nichts machen
    /// </summary>
    public override void PaintStretchBG()
    {
    }

    /// <summary>
    /// malt die jeweils aktuelle Anzeigeart
    /// </summary>
    public override void PaintScreen()
    {
        // Each screen draws the home side first and then the away side. Every side method also
        // draws its own crest and labels.
        switch (m_Anzeigemodus)
        {
            case anzeigeModus.aufstellung:
                PaintHeimAufstellung();
                PaintGastAufstellung();
                break;
            case anzeigeModus.bank:
                PaintHeimErsatzbank();
                PaintGastErsatzbank();
                break;
            case anzeigeModus.werte:
                PaintHeimWerte();
                PaintGastWerte();
                break;
        }
    }
    /// <summary>
    /// Draws the home labels and crest. The trainer and club labels appear on the lineup and bench
    /// screens, while the values screen shows only heimVereinLabelWerteschirm. The crest rectangle
    /// is recomputed on every paint, from rectangle 15, or 21 on the values screen.
    /// </summary>
    private void PaintHeimWappenUndTrainer()
    {

        if (aktModus != anzeigeModus.werte)
        {
            heimTrainerLabel.Paint();
            heimVereinLabel.Paint();
        }
        else
        {
            heimVereinLabelWerteschirm.Paint();
        }
        
        if (heimWappen != null)
        {
            Rect pos = PositionHolder.AufstellungPositions[15];
            if (aktModus == anzeigeModus.werte)
                pos = PositionHolder.AufstellungPositions[21];
            // Mode 1 shifts the crest by the offsets. Mode 2 uses VorspielDialog rectangle 28 on
            // every screen, so the values-screen choice above has no effect there.
            if (Darstellungsmodus == 1)
            {
                oldXMax = pos.xMax - xAbstand;
                pos.x -= xAbstand;
                pos.xMax = oldXMax;
                oldYMax = pos.yMax - yAbstand;
                pos.y -= yAbstand;
                pos.yMax = oldYMax;
            }
            else if (Darstellungsmodus == 2)
            {
                pos = VorspielDialog.Positions[28];
            }
            else
            {
                // With ysub at 0, this leaves the rectangle exactly as read from PositionHolder.
                float ysub = 0;
                oldYMax = pos.yMax - ysub;
                pos.y += ysub;
                pos.yMax = oldYMax;
            }
            GUI.DrawTexture(pos, heimWappen);
        }
    }
    /// <summary>
    /// Away counterpart of the home crest method. It uses rectangles 16 and 22 and VorspielDialog
    /// rectangle 29.
    /// </summary>
    private void PaintGastWappenUndTrainer()
    {
        if (aktModus != anzeigeModus.werte)
        {
            gastTrainerLabel.Paint();
            gastVereinLabel.Paint();
        }
        else
        {
            gastVereinLabelWerteschirm.Paint();
        }
        if (gastWappen != null)
        {
            Rect pos = PositionHolder.AufstellungPositions[16];
            if (aktModus == anzeigeModus.werte)
                pos = PositionHolder.AufstellungPositions[22];
            if (Darstellungsmodus == 1)
            {
                oldXMax = pos.xMax - xAbstand;
                pos.x -= xAbstand;
                pos.xMax = oldXMax;
                oldYMax = pos.yMax - yAbstand;
                pos.y -= yAbstand;
                pos.yMax = oldYMax;
            }
            else if (Darstellungsmodus == 2)
            {
                pos = VorspielDialog.Positions[29];
            }
            else
            {
                float ysub = 0;
                oldYMax = pos.yMax - ysub;
                pos.y += ysub;
                pos.yMax = oldYMax;
            }
            GUI.DrawTexture(pos, gastWappen);
        }
    }

    /// <summary>
    /// When PaintInfobox returns true and the box holds a player, that player is handed to the
    /// shared SpielerinfoDialog and the player info popup is shown. Placeholder boxes have
    /// m_Spieler null and open nothing. The remaining boxes are still painted in the same frame.
    /// </summary>
    private void PaintHeimAufstellung()
    {
        PaintHeimWappenUndTrainer();
        for (int i = 0; i < 11; i++)
        {
            bool showInfo = HeimInfoBoxen[i].PaintInfobox();
            Spieler spieler1 = HeimInfoBoxen[i].m_Spieler;
            if (showInfo)
            {
                if (spieler1 != null)
                {
                    SpielerinfoDialog.GetInstance().pSpieler = spieler1;
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
                }
            }
        }
    }

    /// <summary>
    /// Same as the starters, but over the twelve bench boxes. Boxes for Gesperrt slots were marked
    /// not visible in LoadHeimPositions.
    /// </summary>
    private void PaintHeimErsatzbank()
    {
        PaintHeimWappenUndTrainer();
        for (int i = 0; i < 12; i++)
        {
            bool showInfo = HeimErsatzInfoBoxen[i].PaintInfobox();
            Spieler spieler1 = HeimErsatzInfoBoxen[i].m_Spieler;
            if (showInfo)
            {
                if (spieler1 != null)
                {
                    SpielerinfoDialog.GetInstance().pSpieler = spieler1;
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
                }
            }
        }
    }

    /// <summary>
    /// Away starters, handled like the home starters.
    /// </summary>
    private void PaintGastAufstellung()
    {
        PaintGastWappenUndTrainer();
        for (int i = 0; i < 11; i++)
        {
            bool showInfo = GastInfoBoxen[i].PaintInfobox();
            Spieler spieler1 = GastInfoBoxen[i].m_Spieler;
            if (showInfo)
            {
                if (spieler1 != null)
                {
                    SpielerinfoDialog.GetInstance().pSpieler = spieler1;
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
                }
            }
        }
    }

    /// <summary>
    /// Away bench, handled like the home bench, including the visibility set for Gesperrt slots.
    /// </summary>
    private void PaintGastErsatzbank()
    {
        PaintGastWappenUndTrainer();
        for (int i = 0; i < 12; i++)
        {
            bool showInfo = GastErsatzInfoBoxen[i].PaintInfobox();
            Spieler spieler1 = GastErsatzInfoBoxen[i].m_Spieler;
            if (showInfo)
            {
                if (spieler1 != null)
                {
                    SpielerinfoDialog.GetInstance().pSpieler = spieler1;
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
                }
            }
        }
    }

    /// <summary>
    /// Draws the home crest and labels, then the fifteen grid bars and the strength bar, with the
    /// percentages and headings set by SetHeimWerte.
    /// </summary>
    private void PaintHeimWerte()
    {
        PaintHeimWappenUndTrainer();
        heimTorinstinktBalken.Paint();
        heimBallerwartungshaltungBalken.Paint();
        heimClevernessBalken.Paint();
        heimElfmeterBalken.Paint();
        heimErsterKontaktBalken.Paint();
        heimFitnessBalken.Paint();
        heimFreistoesseBalken.Paint();
        heimKopfballBalken.Paint();
        heimMentaleStaerkeBalken.Paint();
        heimPassspielBalken.Paint();
        heimPhysisKraftBalken.Paint();
        heimSchnelligkeitBalken.Paint();
        heimSchusstaerkeBalken.Paint();
        heimSchusstechnikBalken.Paint();
        heimZweikampfDribblingBalken.Paint();

        heimStaerkeBalken.Paint();

    }

    /// <summary>
    /// Away counterpart, with the values from SetGastWerte.
    /// </summary>
    private void PaintGastWerte()
    {
        PaintGastWappenUndTrainer();
        gastTorinstinktBalken.Paint();
        gastBallerwartungshaltungBalken.Paint();
        gastClevernessBalken.Paint();
        gastElfmeterBalken.Paint();
        gastErsterKontaktBalken.Paint();
        gastFitnessBalken.Paint();
        gastFreistoesseBalken.Paint();
        gastKopfballBalken.Paint();
        gastMentaleStaerkeBalken.Paint();
        gastPassspielBalken.Paint();
        gastPhysisKraftBalken.Paint();
        gastSchnelligkeitBalken.Paint();
        gastSchusstaerkeBalken.Paint();
        gastSchusstechnikBalken.Paint();
        gastZweikampfDribblingBalken.Paint();

        gastStaerkeBalken.Paint();
    }

    /// <summary>
    /// setzt die Aktioenen fest, welche bei den jeweiligen Events ausgelöst werden
    /// </summary>
    /// <param name="welches">welches Event hat eine Änderung bewirkt? (button_ID)</param>
    public override void KlickEvent(int welches)
    {
        // Id 0 does nothing, id 1 closes the popup, and ids 2 to 4 select a screen. Any other id
        // matches no case and has no effect.
        switch (welches)
        {
            case 0:
                break;
            case 1:
                // Camera.main is null when no enabled camera is tagged MainCamera, and the camera
                // mode switch is skipped then. The popup is closed either way by clearing
                // currentPopSchirm.
                if (Camera.main != null)
                {
                    Camera.main.GetComponent<RotateMoveCamera>().SetCamMode(5);
                }
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                break;
            case 2:
                m_Anzeigemodus = anzeigeModus.aufstellung;
                break;
            case 3:
                m_Anzeigemodus = anzeigeModus.bank;
                break;
            case 4:
                // The bar layout is refreshed before the values screen is shown, so it picks up
                // the current mode and colour. The percentages stay as they were.
                InitBalken();
                m_Anzeigemodus = anzeigeModus.werte;
                break;
        }

    }

    /// <summary>
    /// "anmelden" des Dialogs um auf das RePaint-Event zu reagieren
    /// </summary>
    public void CheckInEvents()
    {
        // Subscribes the static RePaint. This is called only from GetInstance when the instance is
        // first created.
        EventManager.RePaint += new EventManager.RePaintDel(AufstellungsDialog.RePaint);
    }
    private void CheckOutEvents()
    {
        // Removal works with a new delegate instance, because delegates for the same static method
        // compare equal.
        EventManager.RePaint -= new EventManager.RePaintDel(AufstellungsDialog.RePaint);
    }
    /// <summary>
    /// neunen des Dialogs, um die Grafik im aktuellen Zustand wieder zu zeichnen
    /// </summary>
    public static void RePaint()
    {
        // Calling GetInstance re-runs SetSchirm, so each repaint event rebuilds the buttons, bars
        // and labels with the current mode and colour. No drawing happens in this method.
        AufstellungsDialog.GetInstance();
    }

    /// <summary>
    /// Copies the lineup's attribute averages into the home bars and sets their localized headings.
    /// The int cast truncates toward zero, so an average of 67.8 shows as 67. The bars must already
    /// exist, which InitBalken guarantees at the start of PrepareAufstellung.
    /// </summary>
    private void SetHeimWerte(MannschaftsAufstellung wahlAufstellung)
    {
        heimTorinstinktBalken.m_Prozent = (int)wahlAufstellung.getTorinstinktDurchschnitt();
        heimTorinstinktBalken.ueberschriftLabel.m_Text = Sprache.Text(72);
        heimBallerwartungshaltungBalken.m_Prozent = (int)wahlAufstellung.getBallerwartungshaltungDurchschnitt();
        heimBallerwartungshaltungBalken.ueberschriftLabel.m_Text = Sprache.Text(73);
        heimClevernessBalken.m_Prozent = (int)wahlAufstellung.getClevernessDurchschnitt();
        heimClevernessBalken.ueberschriftLabel.m_Text = Sprache.Text(85);
        heimElfmeterBalken.m_Prozent = (int)wahlAufstellung.getElfmeterDurchschnitt();
        heimElfmeterBalken.ueberschriftLabel.m_Text = Sprache.Text(77);
        heimErsterKontaktBalken.m_Prozent = (int)wahlAufstellung.getErsterKontaktDurchschnitt();
        heimErsterKontaktBalken.ueberschriftLabel.m_Text = Sprache.Text(75);
        heimFitnessBalken.m_Prozent = (int)wahlAufstellung.getFitnessDurchschnitt();
        heimFitnessBalken.ueberschriftLabel.m_Text = Sprache.Text(86);
        heimFreistoesseBalken.m_Prozent = (int)wahlAufstellung.getFreistoesseDurchschnitt();
        heimFreistoesseBalken.ueberschriftLabel.m_Text = Sprache.Text(76);
        heimKopfballBalken.m_Prozent = (int)wahlAufstellung.getKopfballDurchschnitt();
        heimKopfballBalken.ueberschriftLabel.m_Text = Sprache.Text(80);
        heimMentaleStaerkeBalken.m_Prozent = (int)wahlAufstellung.getMentaleStaerkeDurchschnitt();
        heimMentaleStaerkeBalken.ueberschriftLabel.m_Text = Sprache.Text(84);
        heimPassspielBalken.m_Prozent = (int)wahlAufstellung.getPassspielDurchschnitt();
        heimPassspielBalken.ueberschriftLabel.m_Text = Sprache.Text(74);
        heimPhysisKraftBalken.m_Prozent = (int)wahlAufstellung.getPhysisKraftDurchschnitt();
        heimPhysisKraftBalken.ueberschriftLabel.m_Text = Sprache.Text(83);
        heimSchnelligkeitBalken.m_Prozent = (int)wahlAufstellung.getSchnelligkeitDurchschnitt();
        heimSchnelligkeitBalken.ueberschriftLabel.m_Text = Sprache.Text(82);
        heimSchusstaerkeBalken.m_Prozent = (int)wahlAufstellung.getSchusstaerkeDurchschnitt();
        heimSchusstaerkeBalken.ueberschriftLabel.m_Text = Sprache.Text(78);
        heimSchusstechnikBalken.m_Prozent = (int)wahlAufstellung.getSchusstechnikDurchschnitt();
        heimSchusstechnikBalken.ueberschriftLabel.m_Text = Sprache.Text(79);
        heimZweikampfDribblingBalken.m_Prozent = (int)wahlAufstellung.getZweikampfDribblingDurchschnitt();
        heimZweikampfDribblingBalken.ueberschriftLabel.m_Text = Sprache.Text(81);
        heimStaerkeBalken.m_Prozent = (int)wahlAufstellung.getStaerkeDurchschnitt();
        heimStaerkeBalken.ueberschriftLabel.m_Text = Sprache.Text(639);
    }

    /// <summary>
    /// Away counterpart of SetHeimWerte, with the same attribute order and the same heading text
    /// indices.
    /// </summary>
    private void SetGastWerte(MannschaftsAufstellung wahlAufstellung)
    {
        gastTorinstinktBalken.m_Prozent = (int)wahlAufstellung.getTorinstinktDurchschnitt();
        gastTorinstinktBalken.ueberschriftLabel.m_Text = Sprache.Text(72);
        gastBallerwartungshaltungBalken.m_Prozent = (int)wahlAufstellung.getBallerwartungshaltungDurchschnitt();
        gastBallerwartungshaltungBalken.ueberschriftLabel.m_Text = Sprache.Text(73);
        gastClevernessBalken.m_Prozent = (int)wahlAufstellung.getClevernessDurchschnitt();
        gastClevernessBalken.ueberschriftLabel.m_Text = Sprache.Text(85);
        gastElfmeterBalken.m_Prozent = (int)wahlAufstellung.getElfmeterDurchschnitt();
        gastElfmeterBalken.ueberschriftLabel.m_Text = Sprache.Text(77);
        gastErsterKontaktBalken.m_Prozent = (int)wahlAufstellung.getErsterKontaktDurchschnitt();
        gastErsterKontaktBalken.ueberschriftLabel.m_Text = Sprache.Text(75);
        gastFitnessBalken.m_Prozent = (int)wahlAufstellung.getFitnessDurchschnitt();
        gastFitnessBalken.ueberschriftLabel.m_Text = Sprache.Text(86);
        gastFreistoesseBalken.m_Prozent = (int)wahlAufstellung.getFreistoesseDurchschnitt();
        gastFreistoesseBalken.ueberschriftLabel.m_Text = Sprache.Text(76);
        gastKopfballBalken.m_Prozent = (int)wahlAufstellung.getKopfballDurchschnitt();
        gastKopfballBalken.ueberschriftLabel.m_Text = Sprache.Text(80);
        gastMentaleStaerkeBalken.m_Prozent = (int)wahlAufstellung.getMentaleStaerkeDurchschnitt();
        gastMentaleStaerkeBalken.ueberschriftLabel.m_Text = Sprache.Text(84);
        gastPassspielBalken.m_Prozent = (int)wahlAufstellung.getPassspielDurchschnitt();
        gastPassspielBalken.ueberschriftLabel.m_Text = Sprache.Text(74);
        gastPhysisKraftBalken.m_Prozent = (int)wahlAufstellung.getPhysisKraftDurchschnitt();
        gastPhysisKraftBalken.ueberschriftLabel.m_Text = Sprache.Text(83);
        gastSchnelligkeitBalken.m_Prozent = (int)wahlAufstellung.getSchnelligkeitDurchschnitt();
        gastSchnelligkeitBalken.ueberschriftLabel.m_Text = Sprache.Text(82);
        gastSchusstaerkeBalken.m_Prozent = (int)wahlAufstellung.getSchusstaerkeDurchschnitt();
        gastSchusstaerkeBalken.ueberschriftLabel.m_Text = Sprache.Text(78);
        gastSchusstechnikBalken.m_Prozent = (int)wahlAufstellung.getSchusstechnikDurchschnitt();
        gastSchusstechnikBalken.ueberschriftLabel.m_Text = Sprache.Text(79);
        gastZweikampfDribblingBalken.m_Prozent = (int)wahlAufstellung.getZweikampfDribblingDurchschnitt();
        gastZweikampfDribblingBalken.ueberschriftLabel.m_Text = Sprache.Text(81);
        gastStaerkeBalken.m_Prozent = (int)wahlAufstellung.getStaerkeDurchschnitt();
        gastStaerkeBalken.ueberschriftLabel.m_Text = Sprache.Text(639);
    }

    /// <summary>
    /// Fills the eleven starter and twelve bench boxes from the lineup. Rectangles come from
    /// AufstellungsReader and are shifted in modes 1 and 2. A slot that is einsatzbereit shows
    /// portrait, flag, shortened name, strength and info. Other slots get placeholder text 627, '-'
    /// and no player. It also sets the offsets for the current Darstellungsmodus, the same values
    /// PrepareAufstellung sets.
    /// </summary>
    private void LoadHeimPositions(MannschaftsAufstellung wahlAufstellung)
    {
        Rect[] Positionen = new Rect[11];
        // All 24 bench rectangles are read, but the home side uses only entries 12 to 23.
        // LoadGastPositions uses entries 0 to 11.
        Rect[] ErsatzPositionen = new Rect[24];

        for (int i= 0; i < 24; i++)
            ErsatzPositionen[i] = AufstellungsReader.GetHeimErsatzPos(i);

        // Starter rectangles depend on the formation in m_Aufstellung, with index i as the lineup
        // slot.
        for (int i = 0; i < 11; i++)
            Positionen[i] = AufstellungsReader.GetHeimPos(wahlAufstellung.m_Aufstellung, i);

        switch (Darstellungsmodus)
        {
            //Vor und Zurück Schlitten auf 0 setzen
            case 0:
                xAbstand = 0;
                oldXMax = 0;
                yAbstand = 0;
                oldYMax = 0;
                break;
            //für das Aufstellungs Menü auf 135 Y 22 setzen
            case 1:
                xAbstand = 135;
                oldXMax = 0;
                yAbstand = 22f;
                oldYMax = 0;
                break;
            case 2:
                xAbstand = 135;
                oldXMax = 0;
                yAbstand = -30f;
                oldYMax = 0;
                break;
            default:
               
                break;
            
        }

        // Modes 1 and 2 both shift here, unlike the bar and label layout, where mode 2 takes
        // VorspielDialog rectangles. Mode 2 example: xAbstand 135 and yAbstand -30 move a box at
        // (400, 200) to (265, 230).
        if (Darstellungsmodus == 1 || Darstellungsmodus == 2)
        {
            for (int i = 0; i < 11; i++)
            {
                oldXMax = Positionen[i].xMax - xAbstand;
                Positionen[i].x -= xAbstand;
                Positionen[i].xMax = oldXMax;
                oldYMax = Positionen[i].yMax - yAbstand;
                Positionen[i].y -= yAbstand;
                Positionen[i].yMax = oldYMax;
            }
        }
        // Only the twelve entries actually used, 12 to 23, are shifted.
        if (Darstellungsmodus == 1 || Darstellungsmodus == 2)
        {
            for (int i = 0; i < 12; i++)
            {
                oldXMax = ErsatzPositionen[i+12].xMax - xAbstand;
                ErsatzPositionen[i+12].x -= xAbstand;
                ErsatzPositionen[i+12].xMax = oldXMax;
                oldYMax = ErsatzPositionen[i+12].yMax - yAbstand;
                ErsatzPositionen[i+12].y -= yAbstand;
                ErsatzPositionen[i+12].yMax = oldYMax;
            }
        }

        for (int i = 0; i < 11; i++)
        {
            KaderAufstellungsSlot slot = wahlAufstellung.getAufstellungsInfo(i);
            HeimInfoBoxen[i].m_Pos = Positionen[i];

            if (slot.einsatzbereit())
            {
                // The portrait call also writes the box's realesBild through ref. Starter strength
                // comes from getSlotStaerke, the slot's value, while the bench boxes below show
                // the player's own getStaerke.
                HeimInfoBoxen[i].m_Portrait = Spieler_H.getSpielerFoto(slot.m_spieler, ref HeimInfoBoxen[i].realesBild, false);
                HeimInfoBoxen[i].m_Flagge = Spieler_H.getSpielerFlagge(slot.m_spieler);
                HeimInfoBoxen[i].setSpielerName(slot.m_spieler.GetNameGekuerzt(12, false));

                HeimInfoBoxen[i].setStaerke(slot.getSlotStaerke() + "");
                HeimInfoBoxen[i].m_Spieler = slot.m_spieler;
                HeimInfoBoxen[i].setInfoText(slot.getKaderSlotInfoString(true));
            }
            else
            {
                HeimInfoBoxen[i].setSpielerName(Sprache.Text(627));
                HeimInfoBoxen[i].setStaerke("-");
                HeimInfoBoxen[i].setInfoText("-");
                HeimInfoBoxen[i].m_Spieler = null;
                HeimInfoBoxen[i].m_Portrait = null;
            }
        }

        for (int i = 0; i < 12; i++)
        {

            KaderAufstellungsSlot slot = wahlAufstellung.getErsatzbankInfo(i);
            HeimErsatzInfoBoxen[i].m_Pos = ErsatzPositionen[i+12];
            // The bench info first shows the slot's field position as text. It is then replaced by
            // the slot info string when the slot is einsatzbereit, or by '-' otherwise.
            HeimErsatzInfoBoxen[i].setInfoText(AufstellungsText.getFeldPositionAsString(slot.m_Position, true));


            // Slots at Gesperrt are hidden. The box still receives its content below.
            if (slot.m_Position != Enums.Spielfeldposition.Gesperrt)
            {
                HeimErsatzInfoBoxen[i].visible = true;
            }
            else
            {
                HeimErsatzInfoBoxen[i].visible = false;
            }

            if (slot.einsatzbereit())
            {
                HeimErsatzInfoBoxen[i].m_Portrait = Spieler_H.getSpielerFoto(slot.m_spieler, ref HeimErsatzInfoBoxen[i].realesBild, false);
                HeimErsatzInfoBoxen[i].m_Flagge = Spieler_H.getSpielerFlagge(slot.m_spieler);
                HeimErsatzInfoBoxen[i].setSpielerName(slot.m_spieler.GetNameGekuerzt(12, false));

                HeimErsatzInfoBoxen[i].setStaerke(slot.m_spieler.getStaerke() + "");
                HeimErsatzInfoBoxen[i].m_Spieler = slot.m_spieler;
                HeimErsatzInfoBoxen[i].setInfoText(slot.getKaderSlotInfoString(false));
            }
            else
            {
                HeimErsatzInfoBoxen[i].setSpielerName(Sprache.Text(627));
                HeimErsatzInfoBoxen[i].setStaerke("-");
                HeimErsatzInfoBoxen[i].setInfoText("-");
                HeimErsatzInfoBoxen[i].m_Spieler = null;
                HeimErsatzInfoBoxen[i].m_Portrait = null;
            }
        }
    }

    /// <summary>
    /// Away counterpart of LoadHeimPositions. It reads from GetGastPos and GetGastErsatzPos and
    /// uses bench rectangles 0 to 11.
    /// </summary>
    private void LoadGastPositions(MannschaftsAufstellung wahlAufstellung)
    {
        Rect[] Positionen = new Rect[11];
        Rect[] ErsatzPositionen = new Rect[24];

        for (int i = 0; i < 24; i++)
            ErsatzPositionen[i] = AufstellungsReader.GetGastErsatzPos(i);

        for (int i = 0; i < 11; i++)
            Positionen[i] = AufstellungsReader.GetGastPos(wahlAufstellung.m_Aufstellung, i);

        switch (Darstellungsmodus)
        {
            //Vor und Zurück Schlitten auf 0 setzen
            case 0:
                xAbstand = 0;
                oldXMax = 0;
                yAbstand = 0;
                oldYMax = 0;
                break;
            //für das Aufstellungs Menü auf 135 Y 22 setzen
            case 1:
                xAbstand = 135;
                oldXMax = 0;
                yAbstand = 22f;
                oldYMax = 0;
                break;
            case 2:
                xAbstand = 135;
                oldXMax = 0;
                yAbstand = -30f;
                oldYMax = 0;
                break;
            default:

                break;

        }

        if (Darstellungsmodus == 1 || Darstellungsmodus == 2)
        {
            for (int i = 0; i < 11; i++)
            {
                oldXMax = Positionen[i].xMax - xAbstand;
                Positionen[i].x -= xAbstand;
                Positionen[i].xMax = oldXMax;
                oldYMax = Positionen[i].yMax - yAbstand;
                Positionen[i].y -= yAbstand;
                Positionen[i].yMax = oldYMax;
            }
        }
        if (Darstellungsmodus == 1 || Darstellungsmodus == 2)
        {
            for (int i = 0; i < 12; i++)
            {
                oldXMax = ErsatzPositionen[i].xMax - xAbstand;
                ErsatzPositionen[i].x -= xAbstand;
                ErsatzPositionen[i].xMax = oldXMax;
                oldYMax = ErsatzPositionen[i].yMax - yAbstand;
                ErsatzPositionen[i].y -= yAbstand;
                ErsatzPositionen[i].yMax = oldYMax;
            }
        }

        for (int i = 0; i < 11; i++)
        {
            KaderAufstellungsSlot slot = wahlAufstellung.getAufstellungsInfo(i);
            GastInfoBoxen[i].m_Pos = Positionen[i];
            // The starter info first holds the field-position text in its false variant. It is
            // then replaced by the slot info or by '-', depending on einsatzbereit.
            GastInfoBoxen[i].setInfoText(AufstellungsText.getFeldPositionAsString(slot.m_Position, false));
            if (slot.einsatzbereit())
            {
                GastInfoBoxen[i].m_Portrait = Spieler_H.getSpielerFoto(slot.m_spieler, ref GastInfoBoxen[i].realesBild, false);
                GastInfoBoxen[i].m_Flagge = Spieler_H.getSpielerFlagge(slot.m_spieler);
                GastInfoBoxen[i].setSpielerName(slot.m_spieler.GetNameGekuerzt(12, false));

                GastInfoBoxen[i].setStaerke(slot.getSlotStaerke() + "");
                GastInfoBoxen[i].m_Spieler = slot.m_spieler;
                GastInfoBoxen[i].setInfoText(slot.getKaderSlotInfoString(true));
            }
            else
            {
                GastInfoBoxen[i].setSpielerName(Sprache.Text(627));
                GastInfoBoxen[i].setStaerke("-");
                GastInfoBoxen[i].setInfoText("-");
                GastInfoBoxen[i].m_Spieler = null;
                GastInfoBoxen[i].m_Portrait = null;
            }
        }

        for (int i = 0; i < 12; i++)
        {

            KaderAufstellungsSlot slot = wahlAufstellung.getErsatzbankInfo(i);
            // The away bench uses rectangles 0 to 11, the ones shifted above.
            GastErsatzInfoBoxen[i].m_Pos = ErsatzPositionen[i];
            GastErsatzInfoBoxen[i].setInfoText(AufstellungsText.getFeldPositionAsString(slot.m_Position, true));


            if (slot.m_Position != Enums.Spielfeldposition.Gesperrt)
            {
                GastErsatzInfoBoxen[i].visible = true;
            }
            else
            {
                GastErsatzInfoBoxen[i].visible = false;
            }

            if (slot.einsatzbereit())
            {
                GastErsatzInfoBoxen[i].m_Portrait = Spieler_H.getSpielerFoto(slot.m_spieler, ref GastErsatzInfoBoxen[i].realesBild, false);
                GastErsatzInfoBoxen[i].m_Flagge = Spieler_H.getSpielerFlagge(slot.m_spieler);
                GastErsatzInfoBoxen[i].setSpielerName(slot.m_spieler.GetNameGekuerzt(12, false));

                GastErsatzInfoBoxen[i].setStaerke(slot.m_spieler.getStaerke() + "");
                GastErsatzInfoBoxen[i].m_Spieler = slot.m_spieler;
                GastErsatzInfoBoxen[i].setInfoText(slot.getKaderSlotInfoString(false));
            }
            else
            {
                GastErsatzInfoBoxen[i].setSpielerName(Sprache.Text(627));
                GastErsatzInfoBoxen[i].setStaerke("-");
                GastErsatzInfoBoxen[i].setInfoText("-");
                GastErsatzInfoBoxen[i].m_Spieler = null;
                GastErsatzInfoBoxen[i].m_Portrait = null;
            }
        }
    }
}
