/*
 * Shows a pop-up info card for one football player: a fixed main area (name, portrait, flag,
 * traits, positions, special skills, strength, shirt number, market value and a
 * Spielerwertetabelle) plus one of four tab pages chosen from a horizontal menu. GetInstance
 * builds one shared instance on first use, and its SetSchirm loads the layout rectangles from a
 * CSV into the static Positions array before it creates buttons, background and labels. Assigning
 * pSpieler runs UpdateLabels, which sorts the player into goalkeeper or outfield kind, writes the
 * value texts and then the heading texts that match them. Paint draws the card each frame and
 * passes tab and exit clicks to KlickEvent.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Inherits from PopDialog. SetSchirm, Paint, PaintStretchBG and KlickEvent are overridden, and the
/// BG field and the mit_ flags belong to the base class. Nearly every visible element is a Label
/// whose rectangle comes from Positions by a fixed index, so the CSV layout and these indices have
/// to stay in step.
/// </summary>
public class SpielerinfoDialog : PopDialog
{
    /// <summary>
    /// Single shared dialog. GetInstance fills it on first use and Nullstellen clears it, so the
    /// next GetInstance builds a fresh dialog with new labels and buttons.
    /// </summary>
    private static SpielerinfoDialog instance = null;
    /// <summary>
    /// Layout rectangles that every instance reads by index. LoadPositons replaces the whole array
    /// with whatever PosReader returns from the CSV. The code reads indices up to 68, so the file
    /// must provide at least 69 rectangles or painting throws an index error. Until the first load,
    /// the 100 entries are default (zero) rectangles.
    /// </summary>
    public static Rect[] Positions = new Rect[100];
    /// <summary>
    /// Close button. InitButtons creates it once and places it at Positions[2] on every layout
    /// load. Clicking it in PaintMainScreen sends event 8.
    /// </summary>
    public Button ExitButton = null;
    /// <summary>
    /// Attribute table drawn in the main area. InitSpielerinfo creates it once at Positions[3].
    /// ConfigTabelle feeds it the player through InitFixeElemente and then UpdateWerte.
    /// </summary>
    private Spielerwertetabelle spielerwerte = null;

    /// <summary>
    /// The labels come in pairs. An "Ueberschrift" label holds heading text and a "Wert" label
    /// holds values. Where a heading label and a value label share one rectangle, the heading is
    /// left-aligned and the value right-aligned, so each text line reads as a row with a name on
    /// the left and a number on the right.
    /// </summary>
    private Label eigenschaftenUeberschriftLabel = null;
    private Label eigenschaftenWertLabel = null;
    private Label talentGroesseAlterUeberschriftLabel = null;
    private Label talentGroesseAlterWertLabel = null;

    private Label positionenUeberschriftLabel = null;
    private Label positionenWerteLabel = null;

    private Label specialSkillUeberschriftLabel = null;
    private Label specialSkillWerteLabel = null;

    /// <summary>
    /// Strength row. Both labels sit on Positions[11]: heading on the left, the number from
    /// getStaerke on the right.
    /// </summary>
    private Label staerkeWerteLabel = null;
    private Label staerkeUeberschriftLabel = null;

    private Label rueckennummerWerteLabel = null;
    private Label rueckennummerUeberschriftLabel = null;

    /// <summary>
    /// Market value row on Positions[68], which is the highest layout index this dialog reads.
    /// PaintMainScreen hides it during a tournament whose start year is 1953 or 1954.
    /// </summary>
    private Label MarktwertWerteLabel = null;
    private Label MarktwertrUeberschriftLabel = null;


    /// <summary>
    /// Player name in bold 28 pt, vertically centred at Positions[30]. ConfigTabelle fills it with
    /// GetNameGekuerzt(24, false).
    /// </summary>
    private Label namenLabel = null;
    private Label datenUeberschriftLabel = null;
    private Label fussUeberschriftLabel = null;
    private Label gesundheitUeberschriftLabel = null;
    private Label oeffentlichkeitUeberschriftLabel = null;
    private Label sympathienUeberschriftLabel = null;
    private Label lieblingsvereineUeberschriftLabel = null;
    private Label hassvereineUeberschriftLabel = null;
    private Label sperrenUeberschriftLabel = null;

    private Label datenWertLabel = null;
    private Label fussWertLabel = null;
    private Label gesundheitWertLabel = null;
    /// <summary>
    /// Despite the name, this is the left-hand heading column of the public block on page 0. It
    /// shares Positions[26] with oeffentlichkeitWertLabel, which holds the right-aligned values.
    /// </summary>
    private Label oeffentlichkeitWertUeberschriftLabel = null;
    private Label sperrenWertUeberschriftLabel = null;
    private Label oeffentlichkeitWertLabel = null;
    private Label sperrenWertLabel = null;
    private Label sympathienWertLabel = null;
    private Label sympathienWertUeberschriftLabel = null;
    private Label lieblingsvereineWertLabel = null;
    private Label hassvereineWertLabel = null;

    private Label saisonDatenUeberschriftLabel = null;
    private Label saisonStrafenUeberschriftLabel = null;
    private Label saisonPokalUeberschriftLabel = null;
    private Label saisonLaenderspielUeberschriftLabel = null;
    private Label saisonEuropapokalUeberschriftLabel = null;

    /// <summary>
    /// Season page column pairs. Each "WertUeberschrift" label lists row names one per line, and
    /// the "Wert" label on the same rectangle lists the numbers in the same order. SetTexte and
    /// ConfigTabelle must therefore add the same number of lines in the same sequence.
    /// </summary>
    private Label saisonDatenWertUeberschriftLabel = null;
    private Label saisonDatenWertLabel = null;
    private Label saisonStrafenWertUeberschriftLabel = null;
    private Label saisonStrafenWertLabel = null;
    private Label saisonPokalWertUeberschriftLabel = null;
    private Label saisonPokalWertLabel = null;
    private Label saisonLaenderspielWertUeberschriftLabel = null;
    private Label saisonLaenderspielWertLabel = null;
    private Label saisonEuropapokalWertUeberschriftLabel = null;
    private Label saisonEuropapokalWertLabel = null;

    private Label karriereDatenUeberschriftLabel = null;
    private Label karriereStrafenUeberschriftLabel = null;
    private Label karrierePokalUeberschriftLabel = null;
    private Label karriereLaenderspielUeberschriftLabel = null;
    private Label karriereEuropapokalUeberschriftLabel = null;

    /// <summary>
    /// Career page column pairs, built like the season ones. Each row-name column is filled in
    /// SetTexte and each number column in ConfigTabelle, and the line counts must match row for
    /// row.
    /// </summary>
    private Label karriereDatenWertUeberschriftLabel = null;
    private Label karriereDatenWertLabel = null;
    private Label karriereStrafenWertUeberschriftLabel = null;
    private Label karriereStrafenWertLabel = null;
    private Label karrierePokalWertUeberschriftLabel = null;
    private Label karrierePokalWertLabel = null;
    private Label karriereLaenderspielWertUeberschriftLabel = null;
    private Label karriereLaenderspielWertLabel = null;
    private Label karriereEuropapokalWertUeberschriftLabel = null;
    private Label karriereEuropapokalWertLabel = null;

    private Label titelAuszeichnungenUeberschriftLabel = null;
    private Label titeltrophaeenUeberschriftLabel = null;
    private Label titelnationalUeberschriftLabel = null;
    private Label titelinternationalUeberschriftLabel = null;
    private Label titelPRUeberschriftLabel = null;

    /// <summary>
    /// Titles page column pairs. The national-team pair also carries the international club titles
    /// below two blank rows, so it fills one rectangle for two heading areas.
    /// </summary>
    private Label titelAuszeichnungenWertUeberschriftLabel = null;
    private Label titelAuszeichnungenWertLabel = null;
    private Label titeltrophaeenUeberschriftWerLabel = null;
    private Label titeltrophaeenWertLabel = null;
    private Label titelnationalteamUeberschriftWerLabel = null;
    private Label titelationalteamWertLabel = null;
    private Label titelPRWertUeberschriftLabel = null;
    private Label titelPRlWertLabel = null;
    /// <summary>
    /// Player photo from Spieler_H.getSpielerFoto, set on each update. While it is null, neither
    /// the photo nor its overlay is drawn.
    /// </summary>
    private Texture2D m_Portrait = null;
    /// <summary>
    /// Flag texture looked up from the player's first nation ID. It is null when that ID lies
    /// beyond the flag array, and then the flag and its overlay are skipped.
    /// </summary>
    private Texture2D m_Fahne = null;
    /// <summary>
    /// Index of the tab page shown, from 0 to 3. Only KlickEvent changes it. It survives player
    /// changes and closing, so the next player opens on the same page.
    /// </summary>
    private int seite = 0;

    /// <summary>
    /// Horizontal tab bar with four buttons. Its selected index, returned from Paint, drives page
    /// switches. SetTexte writes the four captions, so the buttons must exist before SetTexte runs.
    /// </summary>
    public Button_Menue UnterNaviHori = null;
    /// <summary>
    /// Goalkeeper or outfield kind of the current player. ConfigTabelle sets it, and both
    /// ConfigTabelle and SetTexte read it to pick row sets. It starts as stuermer, so headings
    /// written before any player is assigned use the outfield rows.
    /// </summary>
    private SpielerInfoArt m_spielerInfoArt = SpielerInfoArt.stuermer;
    /// <summary>
    /// Player shown. It may be null before the first assignment, and then value texts stay empty
    /// and only static headings are filled.
    /// </summary>
    private Spieler m_Spieler = null;
    /// <summary>
    /// Write-only entry point for showing a player. Assigning runs the full UpdateLabels cycle at
    /// once, so the labels and the attribute table must already exist, as GetInstance ensures
    /// through SetSchirm.
    /// </summary>
    public Spieler pSpieler
    {
        set
        {
            m_Spieler = value;
            UpdateLabels();
        }
    }
    public bool fullBG = true;

    /// <summary>
    /// Row layout chosen for the stats pages. Stuermer, verteidiger and mittelfeld share the same
    /// rows. Only torwart switches to keeper rows: shots on goal and saves in place of chances,
    /// goals and assists.
    /// </summary>
    public enum SpielerInfoArt
    {
        stuermer,
        verteidiger,
        mittelfeld,
        torwart
    }
    /// <summary>
    /// Clears the shared static reference, not this object's own state. The next GetInstance then
    /// builds and sets up a new dialog.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
    }
    /// <summary>
    /// Lazy singleton accessor. On first use it creates the dialog, subscribes RePaint and runs
    /// SetSchirm. Later calls skip setup and return the existing object with the flags reset.
    /// </summary>
    public static SpielerinfoDialog GetInstance()
    {
        if (instance == null)
        {
            instance = new SpielerinfoDialog();
            instance.CheckInEvents();
            instance.SetSchirm();
        }
        // These inherited display flags are forced to false on every call, not just on creation,
        // so any changes other code made to them are undone whenever the instance is fetched
        // again, including from RePaint.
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
    /// Order matters. InitButtons loads Positions first, which SetBG and ConfigLabels read.
    /// ConfigLabels must create the labels before SetTexte writes into them. InitSpielerinfo
    /// creates the table that ConfigTabelle later relies on when a player is assigned.
    /// </summary>
    public override void SetSchirm()
    {
        InitButtons();
        SetBG();
        ConfigLabels();
        SetTexte();
        InitSpielerinfo();
    }
    /// <summary>
    /// Creates each label once with fixed alignment, colour and size, then places it on every call.
    /// A layout reload through SetSchirm therefore moves labels without rebuilding them. Headings
    /// use 20 pt bold and row texts 18 pt regular.
    /// </summary>
    private void ConfigLabels()
    {
        // A label's text set inside one of these creation blocks is written only once, so later
        // SetSchirm calls do not change it.
        if (eigenschaftenUeberschriftLabel == null)
        {
            eigenschaftenUeberschriftLabel = new Label();
            eigenschaftenUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            eigenschaftenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            eigenschaftenUeberschriftLabel.m_Fontgr = 20;
            eigenschaftenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
            eigenschaftenUeberschriftLabel.m_Text = Sprache.Text(60);
        }
        // Positions are assigned outside the null check on purpose, so that values reloaded from
        // the CSV reach labels that already exist.
        eigenschaftenUeberschriftLabel.m_Pos = Positions[4];
        if (eigenschaftenWertLabel == null)
        {
            eigenschaftenWertLabel = new Label();
            eigenschaftenWertLabel.m_Alligment = TextAnchor.UpperLeft;
            eigenschaftenWertLabel.m_Farbe = Enums.Farbe.schwarz;
            eigenschaftenWertLabel.m_Fontgr = 18;
        }
        eigenschaftenWertLabel.m_Pos = Positions[5];

        if (talentGroesseAlterUeberschriftLabel == null)
        {
            talentGroesseAlterUeberschriftLabel = new Label();
            talentGroesseAlterUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            talentGroesseAlterUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            talentGroesseAlterUeberschriftLabel.m_Fontgr = 18;
            // Two-line heading: two language texts, each followed by a colon. It lines up with the
            // two value lines (height, then age) that ConfigTabelle writes into the right-aligned
            // label on the same rectangle.
            talentGroesseAlterUeberschriftLabel.m_Text = Sprache.Text(36) + ":\n" + Sprache.Text(26) + ":";
        }
        talentGroesseAlterUeberschriftLabel.m_Pos = Positions[6];
        if (talentGroesseAlterWertLabel == null)
        {
            talentGroesseAlterWertLabel = new Label();
            talentGroesseAlterWertLabel.m_Alligment = TextAnchor.UpperRight;
            talentGroesseAlterWertLabel.m_Farbe = Enums.Farbe.schwarz;
            talentGroesseAlterWertLabel.m_Fontgr = 18;
        }
        // Same rectangle as the heading on purpose. Right alignment puts the height and age on the
        // far side of the same two rows.
        talentGroesseAlterWertLabel.m_Pos = Positions[6];
        if (positionenUeberschriftLabel == null)
        {
            positionenUeberschriftLabel = new Label();
            positionenUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            positionenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            positionenUeberschriftLabel.m_Fontgr = 20;
            positionenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
            positionenUeberschriftLabel.m_Text = Sprache.Text(64);
        }
        positionenUeberschriftLabel.m_Pos = Positions[7];
        if (positionenWerteLabel == null)
        {
            positionenWerteLabel = new Label();
            positionenWerteLabel.m_Alligment = TextAnchor.UpperLeft;
            positionenWerteLabel.m_Farbe = Enums.Farbe.schwarz;
            positionenWerteLabel.m_Fontgr = 18;
        }
        positionenWerteLabel.m_Pos = Positions[8];
        if (specialSkillUeberschriftLabel == null)
        {
            specialSkillUeberschriftLabel = new Label();
            specialSkillUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            specialSkillUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            specialSkillUeberschriftLabel.m_Fontgr = 20;
            specialSkillUeberschriftLabel.m_FontStyle = FontStyle.Bold;
            specialSkillUeberschriftLabel.m_Text = Sprache.Text(61);
        }
        specialSkillUeberschriftLabel.m_Pos = Positions[9];
        if (specialSkillWerteLabel == null)
        {
            specialSkillWerteLabel = new Label();
            specialSkillWerteLabel.m_Alligment = TextAnchor.UpperLeft;
            specialSkillWerteLabel.m_Farbe = Enums.Farbe.schwarz;
            specialSkillWerteLabel.m_Fontgr = 18;
        }
        specialSkillWerteLabel.m_Pos = Positions[10];

        if (staerkeUeberschriftLabel == null)
        {
            staerkeUeberschriftLabel = new Label();
            staerkeUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            staerkeUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            staerkeUeberschriftLabel.m_Fontgr = 18;
        }
        staerkeUeberschriftLabel.m_Pos = Positions[11];
        if (staerkeWerteLabel == null)
        {
            staerkeWerteLabel = new Label();
            staerkeWerteLabel.m_Alligment = TextAnchor.UpperRight;
            staerkeWerteLabel.m_Farbe = Enums.Farbe.schwarz;
            staerkeWerteLabel.m_Fontgr = 18;
        }
        staerkeWerteLabel.m_Pos = Positions[11];

        if (rueckennummerUeberschriftLabel == null)
        {
            rueckennummerUeberschriftLabel = new Label();
            rueckennummerUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            rueckennummerUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            rueckennummerUeberschriftLabel.m_Fontgr = 18;
        }
        rueckennummerUeberschriftLabel.m_Pos = Positions[12];
        if (rueckennummerWerteLabel == null)
        {
            rueckennummerWerteLabel = new Label();
            rueckennummerWerteLabel.m_Alligment = TextAnchor.UpperRight;
            rueckennummerWerteLabel.m_Farbe = Enums.Farbe.schwarz;
            rueckennummerWerteLabel.m_Fontgr = 18;
        }
        rueckennummerWerteLabel.m_Pos = Positions[12];

        if (MarktwertrUeberschriftLabel == null)
        {
            MarktwertrUeberschriftLabel = new Label();
            MarktwertrUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            MarktwertrUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            MarktwertrUeberschriftLabel.m_Fontgr = 18;
        }
        // Market value heading and value both use Positions[68]. The heading text is written in
        // ConfigTabelle rather than here, so it stays empty until a player is assigned.
        MarktwertrUeberschriftLabel.m_Pos = Positions[68];

        if (MarktwertWerteLabel == null)
        {
            MarktwertWerteLabel = new Label();
            MarktwertWerteLabel.m_Alligment = TextAnchor.UpperRight;
            MarktwertWerteLabel.m_Farbe = Enums.Farbe.schwarz;
            MarktwertWerteLabel.m_Fontgr = 18;
        }
        MarktwertWerteLabel.m_Pos = Positions[68];

        if (namenLabel == null)
        {
            namenLabel = new Label();
            namenLabel.m_Alligment = TextAnchor.MiddleLeft;
            namenLabel.m_Farbe = Enums.Farbe.schwarz;
            namenLabel.m_Fontgr = 28;
            namenLabel.m_FontStyle = FontStyle.Bold;
        }
        // Name label at Positions[30]. It has no default text, so it shows nothing until
        // ConfigTabelle runs for a player.
        namenLabel.m_Pos = Positions[30];

        if (datenUeberschriftLabel == null)
        {
            datenUeberschriftLabel = new Label();
            datenUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            datenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            datenUeberschriftLabel.m_Fontgr = 20;
            datenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        datenUeberschriftLabel.m_Pos = Positions[16];
        if (datenWertLabel == null)
        {
            datenWertLabel = new Label();
            datenWertLabel.m_Alligment = TextAnchor.UpperLeft;
            datenWertLabel.m_Farbe = Enums.Farbe.schwarz;
            datenWertLabel.m_Fontgr = 18;
        }
        // Page 0 blocks pair a heading at index n with its value at n + 7: data 16→23, foot 17→24,
        // health 18→25, public 19→26, sympathy 20→27, favourite clubs 21→28, disliked clubs 22→29.
        // The bans block breaks the pattern at 59→60.
        datenWertLabel.m_Pos = Positions[23];

        if (fussUeberschriftLabel == null)
        {
            fussUeberschriftLabel = new Label();
            fussUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            fussUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            fussUeberschriftLabel.m_Fontgr = 20;
            fussUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        fussUeberschriftLabel.m_Pos = Positions[17];
        if (fussWertLabel == null)
        {
            fussWertLabel = new Label();
            fussWertLabel.m_Alligment = TextAnchor.UpperLeft;
            fussWertLabel.m_Farbe = Enums.Farbe.schwarz;
            fussWertLabel.m_Fontgr = 18;
        }
        fussWertLabel.m_Pos = Positions[24];

        if (gesundheitUeberschriftLabel == null)
        {
            gesundheitUeberschriftLabel = new Label();
            gesundheitUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            gesundheitUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            gesundheitUeberschriftLabel.m_Fontgr = 20;
            gesundheitUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        gesundheitUeberschriftLabel.m_Pos = Positions[18];
        if (gesundheitWertLabel == null)
        {
            gesundheitWertLabel = new Label();
            gesundheitWertLabel.m_Alligment = TextAnchor.UpperLeft;
            gesundheitWertLabel.m_Farbe = Enums.Farbe.schwarz;
            gesundheitWertLabel.m_Fontgr = 18;
        }
        gesundheitWertLabel.m_Pos = Positions[25];

        if (oeffentlichkeitUeberschriftLabel == null)
        {
            oeffentlichkeitUeberschriftLabel = new Label();
            oeffentlichkeitUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            oeffentlichkeitUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            oeffentlichkeitUeberschriftLabel.m_Fontgr = 20;
            oeffentlichkeitUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        oeffentlichkeitUeberschriftLabel.m_Pos = Positions[19];
        if (oeffentlichkeitWertUeberschriftLabel == null)
        {
            oeffentlichkeitWertUeberschriftLabel = new Label();
            oeffentlichkeitWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            oeffentlichkeitWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            oeffentlichkeitWertUeberschriftLabel.m_Fontgr = 18;
        }
        oeffentlichkeitWertUeberschriftLabel.m_Pos = Positions[26];

        if (oeffentlichkeitWertLabel == null)
        {
            oeffentlichkeitWertLabel = new Label();
            oeffentlichkeitWertLabel.m_Alligment = TextAnchor.UpperRight;
            oeffentlichkeitWertLabel.m_Farbe = Enums.Farbe.schwarz;
            oeffentlichkeitWertLabel.m_Fontgr = 18;
        }
        // Value column of the public block, right-aligned on the same Positions[26] as the row
        // names so follower count and prestige sit beside their names.
        oeffentlichkeitWertLabel.m_Pos = Positions[26];

        if (sperrenUeberschriftLabel == null)
        {
            sperrenUeberschriftLabel = new Label();
            sperrenUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            sperrenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            sperrenUeberschriftLabel.m_Fontgr = 20;
            sperrenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        sperrenUeberschriftLabel.m_Pos = Positions[59];
        if (sperrenWertUeberschriftLabel == null)
        {
            sperrenWertUeberschriftLabel = new Label();
            sperrenWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            sperrenWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            sperrenWertUeberschriftLabel.m_Fontgr = 18;
        }
        sperrenWertUeberschriftLabel.m_Pos = Positions[60];

        if (sperrenWertLabel == null)
        {
            sperrenWertLabel = new Label();
            sperrenWertLabel.m_Alligment = TextAnchor.UpperRight;
            sperrenWertLabel.m_Farbe = Enums.Farbe.schwarz;
            sperrenWertLabel.m_Fontgr = 18;
        }
        // Bans values on Positions[60], right-aligned opposite the five row names written in
        // ConfigTabelle. The line count comes from GetSperrenInfoString.
        sperrenWertLabel.m_Pos = Positions[60];

        if (sympathienUeberschriftLabel == null)
        {
            sympathienUeberschriftLabel = new Label();
            sympathienUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            sympathienUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            sympathienUeberschriftLabel.m_Fontgr = 20;
            sympathienUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        sympathienUeberschriftLabel.m_Pos = Positions[20];

        if (sympathienWertUeberschriftLabel == null)
        {
            sympathienWertUeberschriftLabel = new Label();
            sympathienWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            sympathienWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            sympathienWertUeberschriftLabel.m_Fontgr = 18;
        }
        sympathienWertUeberschriftLabel.m_Pos = Positions[27];

        if (sympathienWertLabel == null)
        {
            sympathienWertLabel = new Label();
            sympathienWertLabel.m_Alligment = TextAnchor.UpperRight;
            sympathienWertLabel.m_Farbe = Enums.Farbe.schwarz;
            sympathienWertLabel.m_Fontgr = 18;
        }
        // Sympathy values share Positions[27] with their row names. ConfigTabelle adds one line to
        // each label per listed user so both columns grow together.
        sympathienWertLabel.m_Pos = Positions[27];

        if (lieblingsvereineUeberschriftLabel == null)
        {
            lieblingsvereineUeberschriftLabel = new Label();
            lieblingsvereineUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            lieblingsvereineUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            lieblingsvereineUeberschriftLabel.m_Fontgr = 20;
            lieblingsvereineUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        lieblingsvereineUeberschriftLabel.m_Pos = Positions[21];
        if (lieblingsvereineWertLabel == null)
        {
            lieblingsvereineWertLabel = new Label();
            lieblingsvereineWertLabel.m_Alligment = TextAnchor.UpperLeft;
            lieblingsvereineWertLabel.m_Farbe = Enums.Farbe.schwarz;
            lieblingsvereineWertLabel.m_Fontgr = 18;
        }
        lieblingsvereineWertLabel.m_Pos = Positions[28];

        if (hassvereineUeberschriftLabel == null)
        {
            hassvereineUeberschriftLabel = new Label();
            hassvereineUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            hassvereineUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            hassvereineUeberschriftLabel.m_Fontgr = 20;
            hassvereineUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        hassvereineUeberschriftLabel.m_Pos = Positions[22];
        if (hassvereineWertLabel == null)
        {
            hassvereineWertLabel = new Label();
            hassvereineWertLabel.m_Alligment = TextAnchor.UpperLeft;
            hassvereineWertLabel.m_Farbe = Enums.Farbe.schwarz;
            hassvereineWertLabel.m_Fontgr = 18;
        }
        hassvereineWertLabel.m_Pos = Positions[29];

        if (saisonDatenUeberschriftLabel == null)
        {
            saisonDatenUeberschriftLabel = new Label();
            saisonDatenUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            saisonDatenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonDatenUeberschriftLabel.m_Fontgr = 20;
            saisonDatenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        saisonDatenUeberschriftLabel.m_Pos = Positions[32];
        if (saisonDatenWertUeberschriftLabel == null)
        {
            saisonDatenWertUeberschriftLabel = new Label();
            saisonDatenWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            saisonDatenWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonDatenWertUeberschriftLabel.m_Fontgr = 18;
        }
        // Season blocks place headings at 32–36 and their row columns at n + 5, that is 37–41.
        // Names and numbers of a block share one rectangle.
        saisonDatenWertUeberschriftLabel.m_Pos = Positions[37];

        if (saisonDatenWertLabel == null)
        {
            saisonDatenWertLabel = new Label();
            saisonDatenWertLabel.m_Alligment = TextAnchor.UpperRight;
            saisonDatenWertLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonDatenWertLabel.m_Fontgr = 18;
        }
        saisonDatenWertLabel.m_Pos = Positions[37];

        if (saisonStrafenUeberschriftLabel == null)
        {
            saisonStrafenUeberschriftLabel = new Label();
            saisonStrafenUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            saisonStrafenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonStrafenUeberschriftLabel.m_Fontgr = 20;
            saisonStrafenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        saisonStrafenUeberschriftLabel.m_Pos = Positions[33];

        if (saisonStrafenWertUeberschriftLabel == null)
        {
            saisonStrafenWertUeberschriftLabel = new Label();
            saisonStrafenWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            saisonStrafenWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonStrafenWertUeberschriftLabel.m_Fontgr = 18;
        }
        saisonStrafenWertUeberschriftLabel.m_Pos = Positions[38];

        if (saisonStrafenWertLabel == null)
        {
            saisonStrafenWertLabel = new Label();
            saisonStrafenWertLabel.m_Alligment = TextAnchor.UpperRight;
            saisonStrafenWertLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonStrafenWertLabel.m_Fontgr = 18;
        }
        saisonStrafenWertLabel.m_Pos = Positions[38];

        if (saisonPokalUeberschriftLabel == null)
        {
            saisonPokalUeberschriftLabel = new Label();
            saisonPokalUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            saisonPokalUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonPokalUeberschriftLabel.m_Fontgr = 20;
            saisonPokalUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        saisonPokalUeberschriftLabel.m_Pos = Positions[34];

        if (saisonPokalWertUeberschriftLabel == null)
        {
            saisonPokalWertUeberschriftLabel = new Label();
            saisonPokalWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            saisonPokalWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonPokalWertUeberschriftLabel.m_Fontgr = 18;
        }
        saisonPokalWertUeberschriftLabel.m_Pos = Positions[39];

        if (saisonPokalWertLabel == null)
        {
            saisonPokalWertLabel = new Label();
            saisonPokalWertLabel.m_Alligment = TextAnchor.UpperRight;
            saisonPokalWertLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonPokalWertLabel.m_Fontgr = 18;
        }
        saisonPokalWertLabel.m_Pos = Positions[39];

        if (saisonLaenderspielUeberschriftLabel == null)
        {
            saisonLaenderspielUeberschriftLabel = new Label();
            saisonLaenderspielUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            saisonLaenderspielUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonLaenderspielUeberschriftLabel.m_Fontgr = 20;
            saisonLaenderspielUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        saisonLaenderspielUeberschriftLabel.m_Pos = Positions[35];

        if (saisonLaenderspielWertUeberschriftLabel == null)
        {
            saisonLaenderspielWertUeberschriftLabel = new Label();
            saisonLaenderspielWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            saisonLaenderspielWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonLaenderspielWertUeberschriftLabel.m_Fontgr = 18;
        }
        saisonLaenderspielWertUeberschriftLabel.m_Pos = Positions[40];

        if (saisonLaenderspielWertLabel == null)
        {
            saisonLaenderspielWertLabel = new Label();
            saisonLaenderspielWertLabel.m_Alligment = TextAnchor.UpperRight;
            saisonLaenderspielWertLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonLaenderspielWertLabel.m_Fontgr = 18;
        }
        saisonLaenderspielWertLabel.m_Pos = Positions[40];

        if (saisonEuropapokalUeberschriftLabel == null)
        {
            saisonEuropapokalUeberschriftLabel = new Label();
            saisonEuropapokalUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            saisonEuropapokalUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonEuropapokalUeberschriftLabel.m_Fontgr = 20;
            saisonEuropapokalUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        saisonEuropapokalUeberschriftLabel.m_Pos = Positions[36];

        if (saisonEuropapokalWertUeberschriftLabel == null)
        {
            saisonEuropapokalWertUeberschriftLabel = new Label();
            saisonEuropapokalWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            saisonEuropapokalWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonEuropapokalWertUeberschriftLabel.m_Fontgr = 18;
        }
        saisonEuropapokalWertUeberschriftLabel.m_Pos = Positions[41];

        if (saisonEuropapokalWertLabel == null)
        {
            saisonEuropapokalWertLabel = new Label();
            saisonEuropapokalWertLabel.m_Alligment = TextAnchor.UpperRight;
            saisonEuropapokalWertLabel.m_Farbe = Enums.Farbe.schwarz;
            saisonEuropapokalWertLabel.m_Fontgr = 18;
        }
        saisonEuropapokalWertLabel.m_Pos = Positions[41];

        if (karriereDatenUeberschriftLabel == null)
        {
            karriereDatenUeberschriftLabel = new Label();
            karriereDatenUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            karriereDatenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            karriereDatenUeberschriftLabel.m_Fontgr = 20;
            karriereDatenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        // Career blocks follow the season pattern: headings at 42–46, row columns at 47–51.
        karriereDatenUeberschriftLabel.m_Pos = Positions[42];

        if (karriereDatenWertUeberschriftLabel == null)
        {
            karriereDatenWertUeberschriftLabel = new Label();
            karriereDatenWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            karriereDatenWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            karriereDatenWertUeberschriftLabel.m_Fontgr = 18;
        }
        karriereDatenWertUeberschriftLabel.m_Pos = Positions[47];

        if (karriereDatenWertLabel == null)
        {
            karriereDatenWertLabel = new Label();
            karriereDatenWertLabel.m_Alligment = TextAnchor.UpperRight;
            karriereDatenWertLabel.m_Farbe = Enums.Farbe.schwarz;
            karriereDatenWertLabel.m_Fontgr = 18;
        }
        karriereDatenWertLabel.m_Pos = Positions[47];

        if (karriereStrafenUeberschriftLabel == null)
        {
            karriereStrafenUeberschriftLabel = new Label();
            karriereStrafenUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            karriereStrafenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            karriereStrafenUeberschriftLabel.m_Fontgr = 20;
            karriereStrafenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        karriereStrafenUeberschriftLabel.m_Pos = Positions[43];

        if (karriereStrafenWertUeberschriftLabel == null)
        {
            karriereStrafenWertUeberschriftLabel = new Label();
            karriereStrafenWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            karriereStrafenWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            karriereStrafenWertUeberschriftLabel.m_Fontgr = 18;
        }
        karriereStrafenWertUeberschriftLabel.m_Pos = Positions[48];

        if (karriereStrafenWertLabel == null)
        {
            karriereStrafenWertLabel = new Label();
            karriereStrafenWertLabel.m_Alligment = TextAnchor.UpperRight;
            karriereStrafenWertLabel.m_Farbe = Enums.Farbe.schwarz;
            karriereStrafenWertLabel.m_Fontgr = 18;
        }
        karriereStrafenWertLabel.m_Pos = Positions[48];

        if (karrierePokalUeberschriftLabel == null)
        {
            karrierePokalUeberschriftLabel = new Label();
            karrierePokalUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            karrierePokalUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            karrierePokalUeberschriftLabel.m_Fontgr = 20;
            karrierePokalUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        karrierePokalUeberschriftLabel.m_Pos = Positions[44];

        if (karrierePokalWertUeberschriftLabel == null)
        {
            karrierePokalWertUeberschriftLabel = new Label();
            karrierePokalWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            karrierePokalWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            karrierePokalWertUeberschriftLabel.m_Fontgr = 18;
        }
        karrierePokalWertUeberschriftLabel.m_Pos = Positions[49];

        if (karrierePokalWertLabel == null)
        {
            karrierePokalWertLabel = new Label();
            karrierePokalWertLabel.m_Alligment = TextAnchor.UpperRight;
            karrierePokalWertLabel.m_Farbe = Enums.Farbe.schwarz;
            karrierePokalWertLabel.m_Fontgr = 18;
        }
        karrierePokalWertLabel.m_Pos = Positions[49];

        if (karriereLaenderspielUeberschriftLabel == null)
        {
            karriereLaenderspielUeberschriftLabel = new Label();
            karriereLaenderspielUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            karriereLaenderspielUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            karriereLaenderspielUeberschriftLabel.m_Fontgr = 20;
            karriereLaenderspielUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        karriereLaenderspielUeberschriftLabel.m_Pos = Positions[45];

        if (karriereLaenderspielWertUeberschriftLabel == null)
        {
            karriereLaenderspielWertUeberschriftLabel = new Label();
            karriereLaenderspielWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            karriereLaenderspielWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            karriereLaenderspielWertUeberschriftLabel.m_Fontgr = 18;
        }
        karriereLaenderspielWertUeberschriftLabel.m_Pos = Positions[50];

        if (karriereLaenderspielWertLabel == null)
        {
            karriereLaenderspielWertLabel = new Label();
            karriereLaenderspielWertLabel.m_Alligment = TextAnchor.UpperRight;
            karriereLaenderspielWertLabel.m_Farbe = Enums.Farbe.schwarz;
            karriereLaenderspielWertLabel.m_Fontgr = 18;
        }
        karriereLaenderspielWertLabel.m_Pos = Positions[50];

        if (karriereEuropapokalUeberschriftLabel == null)
        {
            karriereEuropapokalUeberschriftLabel = new Label();
            karriereEuropapokalUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            karriereEuropapokalUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            karriereEuropapokalUeberschriftLabel.m_Fontgr = 20;
            karriereEuropapokalUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        karriereEuropapokalUeberschriftLabel.m_Pos = Positions[46];

        if (karriereEuropapokalWertUeberschriftLabel == null)
        {
            karriereEuropapokalWertUeberschriftLabel = new Label();
            karriereEuropapokalWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            karriereEuropapokalWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            karriereEuropapokalWertUeberschriftLabel.m_Fontgr = 18;
        }
        karriereEuropapokalWertUeberschriftLabel.m_Pos = Positions[51];

        if (karriereEuropapokalWertLabel == null)
        {
            karriereEuropapokalWertLabel = new Label();
            karriereEuropapokalWertLabel.m_Alligment = TextAnchor.UpperRight;
            karriereEuropapokalWertLabel.m_Farbe = Enums.Farbe.schwarz;
            karriereEuropapokalWertLabel.m_Fontgr = 18;
        }
        karriereEuropapokalWertLabel.m_Pos = Positions[51];

        if (titelAuszeichnungenUeberschriftLabel == null)
        {
            titelAuszeichnungenUeberschriftLabel = new Label();
            titelAuszeichnungenUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            titelAuszeichnungenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            titelAuszeichnungenUeberschriftLabel.m_Fontgr = 20;
            titelAuszeichnungenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        // Titles page headings use 52, 53 and 54 with row columns at 55, 56 and 57. The national
        // and international headings sit apart at 66 and 67, and the single national-team row
        // column sits at 58.
        titelAuszeichnungenUeberschriftLabel.m_Pos = Positions[52];

        if (titelAuszeichnungenWertUeberschriftLabel == null)
        {
            titelAuszeichnungenWertUeberschriftLabel = new Label();
            titelAuszeichnungenWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            titelAuszeichnungenWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            titelAuszeichnungenWertUeberschriftLabel.m_Fontgr = 18;
        }
        titelAuszeichnungenWertUeberschriftLabel.m_Pos = Positions[55];

        if (titelAuszeichnungenWertLabel == null)
        {
            titelAuszeichnungenWertLabel = new Label();
            titelAuszeichnungenWertLabel.m_Alligment = TextAnchor.UpperRight;
            titelAuszeichnungenWertLabel.m_Farbe = Enums.Farbe.schwarz;
            titelAuszeichnungenWertLabel.m_Fontgr = 18;
        }
        titelAuszeichnungenWertLabel.m_Pos = Positions[55];

        if (titeltrophaeenUeberschriftLabel == null)
        {
            titeltrophaeenUeberschriftLabel = new Label();
            titeltrophaeenUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            titeltrophaeenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            titeltrophaeenUeberschriftLabel.m_Fontgr = 20;
            titeltrophaeenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        titeltrophaeenUeberschriftLabel.m_Pos = Positions[53];

        if (titelnationalUeberschriftLabel == null)
        {
            titelnationalUeberschriftLabel = new Label();
            titelnationalUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            titelnationalUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            titelnationalUeberschriftLabel.m_Fontgr = 20;
            titelnationalUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        // Heading drawn beside the national-team row column. Its text is written per page in
        // SetTexte.
        titelnationalUeberschriftLabel.m_Pos = Positions[66];

        if (titelinternationalUeberschriftLabel == null)
        {
            titelinternationalUeberschriftLabel = new Label();
            titelinternationalUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            titelinternationalUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            titelinternationalUeberschriftLabel.m_Fontgr = 20;
            titelinternationalUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        titelinternationalUeberschriftLabel.m_Pos = Positions[67];

        if (titeltrophaeenUeberschriftWerLabel == null)
        {
            titeltrophaeenUeberschriftWerLabel = new Label();
            titeltrophaeenUeberschriftWerLabel.m_Alligment = TextAnchor.UpperLeft;
            titeltrophaeenUeberschriftWerLabel.m_Farbe = Enums.Farbe.schwarz;
            titeltrophaeenUeberschriftWerLabel.m_Fontgr = 18;
        }
        titeltrophaeenUeberschriftWerLabel.m_Pos = Positions[56];

        if (titelnationalteamUeberschriftWerLabel == null)
        {
            titelnationalteamUeberschriftWerLabel = new Label();
            titelnationalteamUeberschriftWerLabel.m_Alligment = TextAnchor.UpperLeft;
            titelnationalteamUeberschriftWerLabel.m_Farbe = Enums.Farbe.schwarz;
            titelnationalteamUeberschriftWerLabel.m_Fontgr = 18;
        }
        titelnationalteamUeberschriftWerLabel.m_Pos = Positions[58];

        if (titeltrophaeenWertLabel == null)
        {
            titeltrophaeenWertLabel = new Label();
            titeltrophaeenWertLabel.m_Alligment = TextAnchor.UpperRight;
            titeltrophaeenWertLabel.m_Farbe = Enums.Farbe.schwarz;
            titeltrophaeenWertLabel.m_Fontgr = 18;
        }
        titeltrophaeenWertLabel.m_Pos = Positions[56];

        if (titelationalteamWertLabel == null)
        {
            titelationalteamWertLabel = new Label();
            titelationalteamWertLabel.m_Alligment = TextAnchor.UpperRight;
            titelationalteamWertLabel.m_Farbe = Enums.Farbe.schwarz;
            titelationalteamWertLabel.m_Fontgr = 18;
        }
        titelationalteamWertLabel.m_Pos = Positions[58];

        if (titelPRUeberschriftLabel == null)
        {
            titelPRUeberschriftLabel = new Label();
            titelPRUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            titelPRUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            titelPRUeberschriftLabel.m_Fontgr = 20;
            titelPRUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        }
        titelPRUeberschriftLabel.m_Pos = Positions[54];
        if (titelPRWertUeberschriftLabel == null)
        {
            titelPRWertUeberschriftLabel = new Label();
            titelPRWertUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
            titelPRWertUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            titelPRWertUeberschriftLabel.m_Fontgr = 18;
        }
        // Public-relations rows on Positions[57], filled with two lines in both the name and the
        // value column.
        titelPRWertUeberschriftLabel.m_Pos = Positions[57];

        if (titelPRlWertLabel == null)
        {
            titelPRlWertLabel = new Label();
            titelPRlWertLabel.m_Alligment = TextAnchor.UpperRight;
            titelPRlWertLabel.m_Farbe = Enums.Farbe.schwarz;
            titelPRlWertLabel.m_Fontgr = 18;
        }
        titelPRlWertLabel.m_Pos = Positions[57];
    }
    /// <summary>
    /// Creates the attribute table once. Later layout reloads do not move it to a new Positions[3],
    /// because the rectangle is passed only at construction.
    /// </summary>
    private void InitSpielerinfo()
    {
        if (spielerwerte == null)
        {
            spielerwerte = new Spielerwertetabelle(Positions[3], false);
        }
    }
    /// <summary>
    /// Two-phase update used by UpdateLabels. With init true it classifies the player and sets up
    /// the table's fixed elements against the player's club. With init false it classifies again
    /// and writes every value text of the main area and the current page, then refreshes the table
    /// values.
    /// </summary>
    private void ConfigTabelle(bool init)
    {
        // Init phase. With no player it does nothing at all, and m_spielerInfoArt keeps its
        // previous value.
        if (init)
        {
            //Init
            Verein V = null;

            if (m_Spieler != null)
            {
                // Maps the detailed pitch position to one of the four kinds. Positions not listed
                // here leave m_spielerInfoArt as it was for the previous player.
                switch (m_Spieler.GetPosEnum())
                {
                    case Enums.Spielfeldposition.AussenStuermerRechts:
                    case Enums.Spielfeldposition.AussenStuermerLinks:
                    case Enums.Spielfeldposition.HaengendeSpitze:
                    case Enums.Spielfeldposition.ZentralerStuermer:
                    case Enums.Spielfeldposition.Stuermer:
                        m_spielerInfoArt = SpielerInfoArt.stuermer;
                        break;
                    case Enums.Spielfeldposition.Torwart:
                        m_spielerInfoArt = SpielerInfoArt.torwart;
                        break;
                    case Enums.Spielfeldposition.Innenverteidiger:
                    case Enums.Spielfeldposition.AussenverteidigerLinks:
                    case Enums.Spielfeldposition.AussenverteidigerRechts:
                    case Enums.Spielfeldposition.Verteidiger:
                        m_spielerInfoArt = SpielerInfoArt.verteidiger;
                        break;
                    case Enums.Spielfeldposition.Mittelfeld:
                        m_spielerInfoArt = SpielerInfoArt.mittelfeld;
                        break;
                }

                // The club found by searching the world for this player is passed to the table's
                // fixed elements. It may be null, and the table receives it as it is.
                V = Welt_Search.getVereinMitSpieler(m_Spieler);
                spielerwerte.InitFixeElemente(m_Spieler, V, false);
            }
        }
        else
        {
            // Update phase. The same classification is repeated, so this branch also works if
            // called alone with init false.
            if (m_Spieler != null)
            {
                //Update

                switch (m_Spieler.GetPosEnum())
                {
                    case Enums.Spielfeldposition.AussenStuermerRechts:
                    case Enums.Spielfeldposition.AussenStuermerLinks:
                    case Enums.Spielfeldposition.HaengendeSpitze:
                    case Enums.Spielfeldposition.ZentralerStuermer:
                    case Enums.Spielfeldposition.Stuermer:
                        m_spielerInfoArt = SpielerInfoArt.stuermer;
                        break;
                    case Enums.Spielfeldposition.Torwart:
                        m_spielerInfoArt = SpielerInfoArt.torwart;
                        break;
                    case Enums.Spielfeldposition.Innenverteidiger:
                    case Enums.Spielfeldposition.AussenverteidigerLinks:
                    case Enums.Spielfeldposition.AussenverteidigerRechts:
                    case Enums.Spielfeldposition.Verteidiger:
                        m_spielerInfoArt = SpielerInfoArt.verteidiger;
                        break;
                    case Enums.Spielfeldposition.Mittelfeld:
                        m_spielerInfoArt = SpielerInfoArt.mittelfeld;
                        break;
                }

                //Basisdaten
                talentGroesseAlterWertLabel.m_Text = m_Spieler.m_Koerpergroesse.ToString() + " " + Sprache.Text(1755) + "\n" + m_Spieler.GetAlter().ToString() + " " + Sprache.Text(385);

                // Three trait lines. Each trait index is stored one-based and turned zero-based
                // for getEigenschaft, which is called with true and with false and joined with
                // "//". For example m_Charakter1 = 3 looks up entry 2 twice.
                eigenschaftenWertLabel.m_Text = Training_Text.getEigenschaft(m_Spieler.m_Charakter1 - 1, true) + "//" + Training_Text.getEigenschaft(m_Spieler.m_Charakter1 - 1, false);
                eigenschaftenWertLabel.m_Text += "\n" + Training_Text.getEigenschaft(m_Spieler.m_Charakter2 - 1, true) + "//" + Training_Text.getEigenschaft(m_Spieler.m_Charakter2 - 1, false);
                eigenschaftenWertLabel.m_Text += "\n" + Training_Text.getEigenschaft(m_Spieler.m_Charakter3 - 1, true) + "//" + Training_Text.getEigenschaft(m_Spieler.m_Charakter3 - 1, false);
                // Two special-skill lines, first and second skill, matching the bold heading above
                // them.
                specialSkillWerteLabel.m_Text = Spieler_H.SpecialSkillText(m_Spieler.m_SPSkill) + "\n" + Spieler_H.SpecialSkillText(m_Spieler.m_SPSkill2);
                // The shirt number heading is rewritten on each update, with a colon, and the
                // number goes into the right-aligned label sharing Positions[12].
                rueckennummerUeberschriftLabel.m_Text = Sprache.Text(744) + ":";
                rueckennummerWerteLabel.m_Text = m_Spieler.m_Rueckennr.ToString();

                namenLabel.m_Text = m_Spieler.GetNameGekuerzt(24, false);

                // Market value from Spieler_H.GetMarktwert, formatted by HF.FormatGTZ with 0 as
                // its second argument, followed by a space and a euro sign.
                MarktwertWerteLabel.m_Text = HF.FormatGTZ(Spieler_H.GetMarktwert(m_Spieler), 0, false) + " €";
                MarktwertrUeberschriftLabel.m_Text = Sprache.Text(1297) + ":";

                staerkeUeberschriftLabel.m_Text = Sprache.Text(745) + ":";
                staerkeWerteLabel.m_Text = m_Spieler.getStaerke().ToString();

                bool defaultPortrait = false;
                // defaultPortrait is filled by reference but not read afterwards here. The photo
                // is stored for PaintMainScreen.
                m_Portrait = Spieler_H.getSpielerFoto(m_Spieler, ref defaultPortrait, false);
                // The first entry of m_NationID indexes the flag array directly. A value equal to
                // or above the array length yields null, which hides the flag.
                int nat = m_Spieler.m_NationID[0];
                if (nat < GUI_Token.instance.Fahnen.Length)
                {
                    m_Fahne = GUI_Token.instance.Fahnen[nat];
                }
                else
                {
                    m_Fahne = null;
                }

                // Main position always, plus the secondary position on a second line only when
                // m_NebenPosition is not 0.
                positionenWerteLabel.m_Text = Spieler_H.GettxtPosition(m_Spieler.m_HauptPosition, false);
                if (m_Spieler.m_NebenPosition != 0)
                    positionenWerteLabel.m_Text += "\n" + Spieler_H.GettxtPosition(m_Spieler.m_NebenPosition, false);

                //SeitenWerte
                //Person

                Verein Verein = m_Spieler.GetVerein();
                // True when the player is a human user's own player. The sympathy loop then skips
                // that user's row so no one is shown a sympathy value for themselves.
                bool Spielerisnutzer = false;
                if (Game.istNutzerSpieler(m_Spieler))
                    Spielerisnutzer = true;
                Verein evtelVerein;

                // Only the values of the visible page are rewritten. The other pages' labels keep
                // older text until their page is selected, which KlickEvent follows with
                // UpdateLabels.
                switch (seite)
                {
                    case 0:

                        // Audience line: a language text, a space, then GetPublikumString.
                        datenWertLabel.m_Text = Sprache.Text(746) + " " + m_Spieler.GetPublikumString();
                        // Main foot codes 0, 1 and 2 pick three language texts. Any other code
                        // leaves the label text from the previous update.
                        switch (m_Spieler.m_Hauptfuss)
                        {
                            case 0:
                                fussWertLabel.m_Text = Sprache.Text(41);
                                break;
                            case 1:
                                fussWertLabel.m_Text = Sprache.Text(40);
                                break;
                            case 2:
                                fussWertLabel.m_Text = Sprache.Text(42);
                                break;
                        }

                        int GesStatus = 0;
                        // Health text comes from GetGesunheitStatus. GesStatus is filled by
                        // reference but not read here.
                        gesundheitWertLabel.m_Text = Spieler_H.GetGesunheitStatus(m_Spieler, ref GesStatus);
                        int Ausfalldauer = m_Spieler.m_Ausfalldauer;
                        // When the player is out for a positive number of days, a second line
                        // names the reason and the length. A length of 1 uses the singular unit
                        // text 747, and any other count uses text 196, so for 3 the line ends with
                        // " (3 " plus text 196 and ")".
                        if (Ausfalldauer > 0)
                        {
                            gesundheitWertLabel.m_Text += "\n" + Verletzung_H.getAusfallgrundName(m_Spieler.m_Verletzung);
                            if (Ausfalldauer == 1)
                                gesundheitWertLabel.m_Text += " (" + Ausfalldauer.ToString() + " " + Sprache.Text(747) + ")";
                            else
                                gesundheitWertLabel.m_Text += " (" + Ausfalldauer.ToString() + " " + Sprache.Text(196) + ")";
                        }

                        oeffentlichkeitWertUeberschriftLabel.m_Text = Sprache.Text(1739) + "\n" + Sprache.Text(748);
                        // Two values on two lines, follower count and prestige string, matching
                        // the two row names set just above.
                        oeffentlichkeitWertLabel.m_Text = m_Spieler.m_FollowerTSD.ToString() + "\n" + m_Spieler.GetPrestigeInfoString();

                        // Five bans row names on five lines. GetSperrenInfoString is expected to
                        // supply the values in the same order.
                        sperrenWertUeberschriftLabel.m_Text = Sprache.Text(126) + "\n" + Sprache.Text(750) + "\n" + Sprache.Text(749) + "\n" + Sprache.Text(751) + "\n" + Sprache.Text(176);
                        sperrenWertLabel.m_Text = m_Spieler.GetSperrenInfoString();

                        sympathienWertUeberschriftLabel.m_Text = Sprache.Text(133);
                        // The first sympathy row is GetTrainerSymphatie(0). Its heading gets the
                        // co-trainer's name appended only when the player's club, its team and a
                        // co-trainer all exist.
                        sympathienWertLabel.m_Text = m_Spieler.GetTrainerSymphatie(0).ToString();
                        if (Verein != null && Verein.m_mannschaft != null && Verein.m_mannschaft.m_coTrainer != null)
                        {
                            sympathienWertUeberschriftLabel.m_Text = Sprache.Text(133) + " " + Verein.m_mannschaft.m_coTrainer.m_TrnName;
                        }
                        // One extra row per human user, from 0 to MitspielerAnzahl minus 1,
                        // reading m_UserSympathie by the same index. With three users and a shown
                        // player who is user 1's own player, rows are added for users 0 and 2
                        // only.
                        for (int i = 0; i < Game.MitspielerAnzahl; i++)
                        {
                            if (Spielerisnutzer == false)
                            {
                                sympathienWertUeberschriftLabel.m_Text += "\n" + Game.nutzer[i].GetNamen();
                                sympathienWertLabel.m_Text += "\n" + m_Spieler.m_UserSympathie[i];
                            }
                            else
                            {
                                if (m_Spieler.Equals(Game.nutzer[i].m_NutzerSpieler) == false)
                                {
                                    sympathienWertUeberschriftLabel.m_Text += "\n" + Game.nutzer[i].GetNamen();
                                    sympathienWertLabel.m_Text += "\n" + m_Spieler.m_UserSympathie[i];
                                }
                            }
                        }
                        // Both club lists are cleared before the loop, because the loop only
                        // appends.
                        lieblingsvereineWertLabel.m_Text = "";
                        hassvereineWertLabel.m_Text = "";
                        // Exactly three numbered entries per list. Each line is "1. ", "2. " or
                        // "3. " followed by the club name and ends with a newline.
                        for (int i = 0; i < 3; i++)
                        {
                            // A stored ID of 0 means an empty slot and shows text 753. A non-zero
                            // ID that the world search cannot resolve shows the raw ID followed by
                            // text 752.
                            if (m_Spieler.m_Lieblingsvereine[i] != 0)
                            {
                                evtelVerein = Welt_Search.getVereinMitUID(m_Spieler.m_Lieblingsvereine[i]);
                                if (evtelVerein != null)
                                {
                                    lieblingsvereineWertLabel.m_Text += (i + 1).ToString() + ". " + evtelVerein.m_Name + "\n";
                                }
                                else
                                {
                                    lieblingsvereineWertLabel.m_Text += (i + 1).ToString() + ". " + m_Spieler.m_Lieblingsvereine[i].ToString() + " " + Sprache.Text(752) + "\n";
                                }
                            }
                            else
                            {
                                lieblingsvereineWertLabel.m_Text += (i + 1).ToString() + ". " + Sprache.Text(753) + "\n";
                            }

                            // Disliked clubs are handled exactly like favourite clubs in the same
                            // iteration: 0 gives the empty-slot text, and an unknown ID is shown
                            // raw with text 752.
                            if (m_Spieler.m_Hassvereine[i] != 0)
                            {
                                evtelVerein = Welt_Search.getVereinMitUID(m_Spieler.m_Hassvereine[i]);
                                if (evtelVerein != null)
                                {
                                    hassvereineWertLabel.m_Text += (i + 1).ToString() + ". " + evtelVerein.m_Name + "\n";
                                }
                                else
                                {
                                    hassvereineWertLabel.m_Text += (i + 1).ToString() + ". " + m_Spieler.m_Hassvereine[i].ToString() + " " + Sprache.Text(752) + "\n";
                                }
                            }
                            else
                            {
                                hassvereineWertLabel.m_Text += (i + 1).ToString() + ". " + Sprache.Text(753) + "\n";
                            }
                        }
                        break;
                    case 1:
                        // Season average rating. Values below 6 are shown as a number. From 6
                        // upward, text 1929 is shown.
                        float notenschnitt = m_Spieler.stats.GetNotenschnitt();
                        switch (m_spielerInfoArt)
                        {
                            case SpielerInfoArt.stuermer:
                            case SpielerInfoArt.verteidiger:
                            case SpielerInfoArt.mittelfeld:
                                // Outfield players get the average with two decimals, for example
                                // 2.345 becomes "2.35" with the current culture's decimal mark.
                                // This first line pairs with the first of the nine row names in
                                // SetTexte.
                                if (notenschnitt < 6)
                                    saisonDatenWertLabel.m_Text = String.Format("{0:F2}", m_Spieler.stats.GetNotenschnitt()) + "\n";
                                else
                                    saisonDatenWertLabel.m_Text = Sprache.Text(1929) + " \n";
                                // The next eight lines follow the heading order in SetTexte:
                                // player-of-the-match count, appearances, chances, goals,
                                // penalties, penalty goals, assists and minutes, nine lines in
                                // all.
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_SpielerdesSpieles.ToString() + "\n";
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_Einsaetze.ToString() + "\n";
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_Chancen.ToString() + "\n";
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_Saisontore.ToString() + "\n";
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_Elfer.ToString() + "\n";
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_ElferTore.ToString() + "\n";
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_SaisonAssists.ToString() + "\n";
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_Spielminuten.ToString() + "\n";
                                // Cards in the order red-yellow, red, yellow. Each line must match
                                // the three card row names in SetTexte.
                                saisonStrafenWertLabel.m_Text = m_Spieler.stats.m_gelbrotKarte.ToString() + "\n";
                                saisonStrafenWertLabel.m_Text += m_Spieler.stats.m_rotKarte.ToString() + "\n";
                                saisonStrafenWertLabel.m_Text += m_Spieler.stats.m_gelbeKarte.ToString() + "\n";
                                saisonPokalWertLabel.m_Text = m_Spieler.stats.m_EinsaetzePokal.ToString() + "\n";
                                saisonPokalWertLabel.m_Text += m_Spieler.stats.m_Pokaltore.ToString() + "\n";
                                saisonPokalWertLabel.m_Text += m_Spieler.stats.m_PokalAssists.ToString() + "\n";
                                saisonPokalWertLabel.m_Text += m_Spieler.stats.m_LigaPokaltore.ToString() + "\n";
                                // Six international lines: caps, chances, goals, assists,
                                // penalties and penalty goals, matching the six international row
                                // names.
                                saisonLaenderspielWertLabel.m_Text = m_Spieler.stats.m_Laenderspiele.ToString() + "\n";
                                saisonLaenderspielWertLabel.m_Text += m_Spieler.stats.m_LaenderspielChancen.ToString() + "\n";
                                saisonLaenderspielWertLabel.m_Text += m_Spieler.stats.m_Laenderspieltore.ToString() + "\n";
                                saisonLaenderspielWertLabel.m_Text += m_Spieler.stats.m_LaenderspielAssists.ToString() + "\n";
                                saisonLaenderspielWertLabel.m_Text += m_Spieler.stats.m_LaenderspielElfer.ToString() + "\n";
                                saisonLaenderspielWertLabel.m_Text += m_Spieler.stats.m_LaenderspielElferTore.ToString() + "\n";
                                saisonEuropapokalWertLabel.m_Text = m_Spieler.stats.m_EinsaetzeEU.ToString() + "\n";
                                saisonEuropapokalWertLabel.m_Text += m_Spieler.stats.m_ChancenEU.ToString() + "\n";
                                saisonEuropapokalWertLabel.m_Text += m_Spieler.stats.m_Europapokaltore.ToString() + "\n";
                                saisonEuropapokalWertLabel.m_Text += m_Spieler.stats.m_ElferEU.ToString() + "\n";
                                saisonEuropapokalWertLabel.m_Text += m_Spieler.stats.m_ElferToreEU.ToString() + "\n";
                                break;
                            case SpielerInfoArt.torwart:
                                // Goalkeepers get the average through the default float ToString
                                // rather than two decimals, so 2.5 shows as "2.5".
                                if (notenschnitt < 6)
                                    saisonDatenWertLabel.m_Text = m_Spieler.stats.GetNotenschnitt().ToString() + "\n";
                                else
                                    saisonDatenWertLabel.m_Text = Sprache.Text(1929) + " \n";
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_SpielerdesSpieles.ToString() + "\n";
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_Einsaetze.ToString() + "\n";
                                // Keeper season rows replace the outfield middle rows with shots
                                // on goal and saves, six lines in all, matching the six keeper row
                                // names.
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_aufsTor.ToString() + "\n";
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_Gehalten.ToString() + "\n";
                                saisonDatenWertLabel.m_Text += m_Spieler.stats.m_Spielminuten.ToString() + "\n";
                                saisonStrafenWertLabel.m_Text = m_Spieler.stats.m_gelbrotKarte.ToString() + "\n";
                                saisonStrafenWertLabel.m_Text += m_Spieler.stats.m_rotKarte.ToString() + "\n";
                                saisonStrafenWertLabel.m_Text += m_Spieler.stats.m_gelbeKarte.ToString() + "\n";
                                saisonPokalWertLabel.m_Text = m_Spieler.stats.m_EinsaetzePokal.ToString() + "\n";
                                // Five cup lines for keepers. The last two carry the league-cup
                                // counters, paired with the two headings SetTexte prefixes with
                                // text 750.
                                saisonPokalWertLabel.m_Text += m_Spieler.stats.m_PokalaufsTor.ToString() + "\n";
                                saisonPokalWertLabel.m_Text += m_Spieler.stats.m_PokalGehalten.ToString() + "\n";
                                saisonPokalWertLabel.m_Text += m_Spieler.stats.m_LigaPokalaufsTor.ToString() + "\n";
                                saisonPokalWertLabel.m_Text += m_Spieler.stats.m_LigaPokalGehalten.ToString() + "\n";
                                saisonLaenderspielWertLabel.m_Text = m_Spieler.stats.m_Laenderspiele.ToString() + "\n";
                                saisonLaenderspielWertLabel.m_Text += m_Spieler.stats.m_LaenderspielaufsTor.ToString() + "\n";
                                saisonLaenderspielWertLabel.m_Text += m_Spieler.stats.m_LaenderspielGehalten.ToString() + "\n";
                                saisonEuropapokalWertLabel.m_Text = m_Spieler.stats.m_EinsaetzeEU.ToString() + "\n";
                                saisonEuropapokalWertLabel.m_Text += m_Spieler.stats.m_aufsTorEU.ToString() + "\n";
                                saisonEuropapokalWertLabel.m_Text += m_Spieler.stats.m_GehaltenEU.ToString() + "\n";
                                break;
                        }

                        break;
                    case 2:
                        // Career page. Outfield players get six data, three card, four cup, three
                        // international and two European lines. Keepers get three, three, one, one
                        // and one, matching SetTexte.
                        switch (m_spielerInfoArt)
                        {
                            case SpielerInfoArt.stuermer:
                            case SpielerInfoArt.verteidiger:
                            case SpielerInfoArt.mittelfeld:
                                karriereDatenWertLabel.m_Text = m_Spieler.stats.m_EinsaetzeGesamt.ToString() + "\n";
                                karriereDatenWertLabel.m_Text += m_Spieler.stats.m_ChancenGesamt.ToString() + "\n";
                                karriereDatenWertLabel.m_Text += m_Spieler.stats.m_LigaToreGesamt.ToString() + "\n";
                                karriereDatenWertLabel.m_Text += m_Spieler.stats.m_ElferGesamt.ToString() + "\n";
                                karriereDatenWertLabel.m_Text += m_Spieler.stats.m_ElferToreGesamt.ToString() + "\n";
                                karriereDatenWertLabel.m_Text += m_Spieler.stats.m_LigaAssistsGesamt.ToString() + "\n";
                                karriereStrafenWertLabel.m_Text = m_Spieler.stats.m_gelbrotKarteGes.ToString() + "\n";
                                karriereStrafenWertLabel.m_Text += m_Spieler.stats.m_rotKarteGes.ToString() + "\n";
                                karriereStrafenWertLabel.m_Text += m_Spieler.stats.m_gelbeKarteGes.ToString() + "\n";
                                karrierePokalWertLabel.m_Text = m_Spieler.stats.m_EinsaetzePokalGes.ToString() + "\n";
                                karrierePokalWertLabel.m_Text += m_Spieler.stats.m_PokaltoreGes.ToString() + "\n";
                                karrierePokalWertLabel.m_Text += m_Spieler.stats.m_PokalAssistsGes.ToString() + "\n";
                                karrierePokalWertLabel.m_Text += m_Spieler.stats.m_LigaPokaltoreGes.ToString() + "\n";
                                karriereLaenderspielWertLabel.m_Text = m_Spieler.stats.m_LaenderspieleGes.ToString() + "\n";
                                karriereLaenderspielWertLabel.m_Text += m_Spieler.stats.m_LaenderspielToreGes.ToString() + "\n";
                                karriereLaenderspielWertLabel.m_Text += m_Spieler.stats.m_LaenderspielAssistsGes.ToString() + "\n";
                                karriereEuropapokalWertLabel.m_Text = m_Spieler.stats.m_EinsaetzeEUGes.ToString() + "\n";
                                karriereEuropapokalWertLabel.m_Text += m_Spieler.stats.m_EuropapokalToreGes.ToString() + "\n";
                                break;
                            case SpielerInfoArt.torwart:
                                karriereDatenWertLabel.m_Text = m_Spieler.stats.m_EinsaetzeGesamt.ToString() + "\n";
                                karriereDatenWertLabel.m_Text += m_Spieler.stats.m_aufsTorGes.ToString() + "\n";
                                karriereDatenWertLabel.m_Text += m_Spieler.stats.m_GehaltenGes.ToString() + "\n";
                                karriereStrafenWertLabel.m_Text = m_Spieler.stats.m_gelbrotKarteGes.ToString() + "\n";
                                karriereStrafenWertLabel.m_Text += m_Spieler.stats.m_rotKarteGes.ToString() + "\n";
                                karriereStrafenWertLabel.m_Text += m_Spieler.stats.m_gelbeKarteGes.ToString() + "\n";
                                karrierePokalWertLabel.m_Text = m_Spieler.stats.m_EinsaetzePokalGes.ToString() + "\n";
                                karriereLaenderspielWertLabel.m_Text = m_Spieler.stats.m_LaenderspieleGes.ToString() + "\n";
                                karriereEuropapokalWertLabel.m_Text = m_Spieler.stats.m_EinsaetzeEUGes.ToString() + "\n";
                                break;
                        }
                        break;
                    // Titles page. Outfield and keeper use the same trophy, national-team and PR
                    // rows. They differ only in the awards list.
                    case 3:
                        switch (m_spielerInfoArt)
                        {
                            case SpielerInfoArt.stuermer:
                            case SpielerInfoArt.verteidiger:
                            case SpielerInfoArt.mittelfeld:
                                // Eight outfield award lines. The first count, m_TorKoenig, and
                                // the last, m_GoldenerSchuh, are absent from the keeper list,
                                // which has six.
                                titelAuszeichnungenWertLabel.m_Text = m_Spieler.stats.m_TorKoenig.ToString() + "\n";
                                titelAuszeichnungenWertLabel.m_Text += m_Spieler.stats.m_SpielerdesJahres.ToString() + "\n";
                                titelAuszeichnungenWertLabel.m_Text += m_Spieler.stats.m_Allstar.ToString() + "\n";
                                titelAuszeichnungenWertLabel.m_Text += m_Spieler.stats.m_EUFussballdesJahres.ToString() + "\n";
                                titelAuszeichnungenWertLabel.m_Text += m_Spieler.stats.m_Weltfussballer.ToString() + "\n";
                                titelAuszeichnungenWertLabel.m_Text += m_Spieler.stats.m_Ballondor.ToString() + "\n";
                                titelAuszeichnungenWertLabel.m_Text += m_Spieler.stats.m_WeltAllstar.ToString() + "\n";
                                titelAuszeichnungenWertLabel.m_Text += m_Spieler.stats.m_GoldenerSchuh.ToString() + "\n";

                                titeltrophaeenWertLabel.m_Text = m_Spieler.stats.m_Meisterschaften.ToString() + "\n";
                                titeltrophaeenWertLabel.m_Text += m_Spieler.stats.m_Pokale.ToString() + "\n";
                                titeltrophaeenWertLabel.m_Text += m_Spieler.stats.m_Ligapokal.ToString() + "\n";
                                titeltrophaeenWertLabel.m_Text += m_Spieler.stats.m_Scup.ToString() + "\n";
                                titelationalteamWertLabel.m_Text = m_Spieler.stats.m_Weltmeister.ToString() + "\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_Euromeister.ToString() + "\n";
                                // The triple newline ends this line and leaves two blank rows
                                // before the club competition counts. SetTexte puts the same gap
                                // into the row-name column, so the columns stay aligned.
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_NationsLeague.ToString() + "\n\n\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_ChampLeague.ToString() + "\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_Europapokal.ToString() + "\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_LigaConference.ToString() + "\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_Weltpokal.ToString() + "\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_euroScup.ToString() + "\n";
                                // Two PR counters on two lines, matching the two PR row names.
                                titelPRlWertLabel.m_Text = m_Spieler.stats.m_Wohltaetig1.ToString() + "\n";
                                titelPRlWertLabel.m_Text += m_Spieler.stats.m_Wohltaetig2.ToString() + "\n";

                                break;
                            case SpielerInfoArt.torwart:
                                titelAuszeichnungenWertLabel.m_Text = m_Spieler.stats.m_SpielerdesJahres.ToString() + "\n";
                                titelAuszeichnungenWertLabel.m_Text += m_Spieler.stats.m_Allstar.ToString() + "\n";
                                titelAuszeichnungenWertLabel.m_Text += m_Spieler.stats.m_EUFussballdesJahres.ToString() + "\n";
                                titelAuszeichnungenWertLabel.m_Text += m_Spieler.stats.m_Weltfussballer.ToString() + "\n";
                                titelAuszeichnungenWertLabel.m_Text += m_Spieler.stats.m_Ballondor.ToString() + "\n";
                                titelAuszeichnungenWertLabel.m_Text += m_Spieler.stats.m_WeltAllstar.ToString() + "\n";

                                titeltrophaeenWertLabel.m_Text = m_Spieler.stats.m_Meisterschaften.ToString() + "\n";
                                titeltrophaeenWertLabel.m_Text += m_Spieler.stats.m_Pokale.ToString() + "\n";
                                titeltrophaeenWertLabel.m_Text += m_Spieler.stats.m_Ligapokal.ToString() + "\n";
                                titeltrophaeenWertLabel.m_Text += m_Spieler.stats.m_Scup.ToString() + "\n";
                                titelationalteamWertLabel.m_Text = m_Spieler.stats.m_Weltmeister.ToString() + "\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_Euromeister.ToString() + "\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_NationsLeague.ToString() + "\n\n\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_ChampLeague.ToString() + "\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_Europapokal.ToString() + "\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_LigaConference.ToString() + "\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_Weltpokal.ToString() + "\n";
                                titelationalteamWertLabel.m_Text += m_Spieler.stats.m_euroScup.ToString() + "\n";
                                titelPRlWertLabel.m_Text = m_Spieler.stats.m_Wohltaetig1.ToString() + "\n";
                                titelPRlWertLabel.m_Text += m_Spieler.stats.m_Wohltaetig2.ToString() + "\n";
                                break;
                        }
                        break;
                }
            }

            //SpielerwertetabelleUpdate
            spielerwerte.UpdateWerte(m_Spieler);
        }
    }
    /// <summary>
    /// Sets the first trikot background as the dialog background and passes the outer layout
    /// rectangle, Positions[0], to SetPos with each edge cast to int. The cast truncates, so an
    /// xMin of 10.7 becomes 10.
    /// </summary>
    public void SetBG()
    {

        BG = GUI_Token_Elemente.instance.BackgroundsTrikot[0];
        SetPos((int)Positions[0].xMin, (int)Positions[0].yMin, (int)Positions[0].xMax, (int)Positions[0].yMax);
    }
    /// <summary>
    /// Reloads the layout first, so this and every later setup step work on fresh rectangles. It
    /// then configures the tab bar and the exit button, creating each only if it is missing.
    /// </summary>
    private void InitButtons()
    {
        LoadPositons();
        if (UnterNaviHori == null)
        {
            // The bar is built once with four buttons. Its style settings below are reapplied on
            // every call, along with StartB.
            UnterNaviHori = new Button_Menue(4, false);
            UnterNaviHori.m_AnzahlButtons = 4;
        }
        UnterNaviHori.m_Startpos = Positions[14];
        UnterNaviHori.m_ButtonTyp = 25;
        UnterNaviHori.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        // Tab spacing is the tab rectangle's width plus 1, so tabs sit one unit apart. A width of
        // 200 gives a step of 201.
        UnterNaviHori.m_Abstand = (int)Positions[14].width;
        UnterNaviHori.m_Abstand += 1;
        UnterNaviHori.m_Fontgr = 18;
        UnterNaviHori.StartB();
        // After StartB, a negative selection is raised to 0 so one tab is always highlighted on
        // first show.
        if (UnterNaviHori.m_Sel < 0) UnterNaviHori.m_Sel = 0;
        UnterNaviHori.m_Selector = true;

        if (ExitButton == null)
        {
            ExitButton = new Button();
            ExitButton.m_Typ = 55;
            // The exit button is created once with type 55 and Ebene 1. Only its position is
            // renewed on layout reloads.
            ExitButton.m_Ebene = 1;
        }
        ExitButton.m_Pos = Positions[2];
    }
    /// <summary>
    /// Writes tab captions and the heading texts of the current page for the current kind. It reads
    /// m_spielerInfoArt, so it must run after ConfigTabelle, or a keeper shown after an outfield
    /// player would get outfield row names beside keeper numbers.
    /// </summary>
    private void SetTexte()
    {
        // Continent name used inside award and national-team rows. It stays empty when no player
        // is set or the player has no continent.
        string kont = "";
        Kontinent La = null;
        if (m_Spieler != null)
        {
            La = m_Spieler.GetKontinent();
            if (La != null)
                kont = La.m_Name;
        }
        // Four tab captions, all on Ebene 1. Button indices 0 to 3 are the same numbers KlickEvent
        // receives as page indices.
        UnterNaviHori.button[0].m_Text = Sprache.Text(754);
        UnterNaviHori.button[0].m_Ebene = 1;
        UnterNaviHori.button[1].m_Text = Sprache.Text(755);
        UnterNaviHori.button[1].m_Ebene = 1;
        UnterNaviHori.button[2].m_Text = Sprache.Text(441);
        UnterNaviHori.button[2].m_Ebene = 1;
        UnterNaviHori.button[3].m_Text = Sprache.Text(756);
        UnterNaviHori.button[3].m_Ebene = 1;

        // Only the visible page gets its headings. Other pages are written when they are selected,
        // because KlickEvent calls UpdateLabels.
        switch (seite)
        {
            case 0:
                datenUeberschriftLabel.m_Text = Sprache.Text(687);
                fussUeberschriftLabel.m_Text = Sprache.Text(35);
                gesundheitUeberschriftLabel.m_Text = Sprache.Text(467);
                oeffentlichkeitUeberschriftLabel.m_Text = Sprache.Text(789);
                sympathienUeberschriftLabel.m_Text = Sprache.Text(596);
                lieblingsvereineUeberschriftLabel.m_Text = Sprache.Text(786);
                hassvereineUeberschriftLabel.m_Text = Sprache.Text(788);
                sperrenUeberschriftLabel.m_Text = Sprache.Text(790);


                break;

            case 1:
                switch (m_spielerInfoArt)
                {
                    case SpielerInfoArt.stuermer:
                    case SpielerInfoArt.verteidiger:
                    case SpielerInfoArt.mittelfeld:
                        saisonDatenUeberschriftLabel.m_Text = Sprache.Text(126);
                        saisonStrafenUeberschriftLabel.m_Text = Sprache.Text(790);
                        saisonPokalUeberschriftLabel.m_Text = Sprache.Text(794);
                        saisonLaenderspielUeberschriftLabel.m_Text = Sprache.Text(495);
                        saisonEuropapokalUeberschriftLabel.m_Text = Sprache.Text(795);
                        // Nine outfield season row names, one per line. Their order fixes which
                        // number in ConfigTabelle each line describes, so they must be changed
                        // together.
                        saisonDatenWertUeberschriftLabel.m_Text = Sprache.Text(796) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(797) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(798) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(799) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(741) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(757) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(758) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(800) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(801) + "\n";
                        saisonStrafenWertUeberschriftLabel.m_Text = Sprache.Text(791) + "\n";
                        saisonStrafenWertUeberschriftLabel.m_Text += Sprache.Text(792) + "\n";
                        saisonStrafenWertUeberschriftLabel.m_Text += Sprache.Text(793) + "\n";
                        saisonPokalWertUeberschriftLabel.m_Text = Sprache.Text(798) + "\n";
                        saisonPokalWertUeberschriftLabel.m_Text += Sprache.Text(741) + "\n";
                        saisonPokalWertUeberschriftLabel.m_Text += Sprache.Text(800) + "\n";
                        saisonPokalWertUeberschriftLabel.m_Text += Sprache.Text(802) + "\n";
                        saisonLaenderspielWertUeberschriftLabel.m_Text = Sprache.Text(495) + "\n";
                        saisonLaenderspielWertUeberschriftLabel.m_Text += Sprache.Text(799) + "\n";
                        saisonLaenderspielWertUeberschriftLabel.m_Text += Sprache.Text(741) + "\n";
                        saisonLaenderspielWertUeberschriftLabel.m_Text += Sprache.Text(800) + "\n";
                        saisonLaenderspielWertUeberschriftLabel.m_Text += Sprache.Text(757) + "\n";
                        saisonLaenderspielWertUeberschriftLabel.m_Text += Sprache.Text(758) + "\n";
                        saisonEuropapokalWertUeberschriftLabel.m_Text = Sprache.Text(798) + "\n";
                        saisonEuropapokalWertUeberschriftLabel.m_Text += Sprache.Text(799) + "\n";
                        saisonEuropapokalWertUeberschriftLabel.m_Text += Sprache.Text(741) + "\n";
                        saisonEuropapokalWertUeberschriftLabel.m_Text += Sprache.Text(757) + "\n";
                        saisonEuropapokalWertUeberschriftLabel.m_Text += Sprache.Text(758) + "\n";
                        break;
                    case SpielerInfoArt.torwart:
                        saisonDatenUeberschriftLabel.m_Text = Sprache.Text(126);
                        saisonStrafenUeberschriftLabel.m_Text = Sprache.Text(790);
                        saisonPokalUeberschriftLabel.m_Text = Sprache.Text(794);
                        saisonLaenderspielUeberschriftLabel.m_Text = Sprache.Text(495);
                        saisonEuropapokalUeberschriftLabel.m_Text = Sprache.Text(795);
                        // Six keeper season row names. Texts 803 and 804 replace the outfield
                        // chances, goals, penalties and assists rows.
                        saisonDatenWertUeberschriftLabel.m_Text = Sprache.Text(796) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(797) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(798) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(803) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(804) + "\n";
                        saisonDatenWertUeberschriftLabel.m_Text += Sprache.Text(801) + "\n";
                        saisonStrafenWertUeberschriftLabel.m_Text = Sprache.Text(791) + "\n";
                        saisonStrafenWertUeberschriftLabel.m_Text += Sprache.Text(792) + "\n";
                        saisonStrafenWertUeberschriftLabel.m_Text += Sprache.Text(793) + "\n";
                        saisonPokalWertUeberschriftLabel.m_Text = Sprache.Text(798) + "\n";
                        saisonPokalWertUeberschriftLabel.m_Text += Sprache.Text(803) + "\n";
                        saisonPokalWertUeberschriftLabel.m_Text += Sprache.Text(804) + "\n";
                        // The last two keeper cup rows prefix text 750 to the shots and saves row
                        // names and pair with the league-cup counters in ConfigTabelle.
                        saisonPokalWertUeberschriftLabel.m_Text += Sprache.Text(750) + " " + Sprache.Text(803) + "\n";
                        saisonPokalWertUeberschriftLabel.m_Text += Sprache.Text(750) + " " + Sprache.Text(804) + "\n";
                        saisonLaenderspielWertUeberschriftLabel.m_Text = Sprache.Text(495) + "\n";
                        saisonLaenderspielWertUeberschriftLabel.m_Text += Sprache.Text(803) + "\n";
                        saisonLaenderspielWertUeberschriftLabel.m_Text += Sprache.Text(804) + "\n";
                        saisonEuropapokalWertUeberschriftLabel.m_Text = Sprache.Text(798) + "\n";
                        saisonEuropapokalWertUeberschriftLabel.m_Text += Sprache.Text(803) + "\n";
                        saisonEuropapokalWertUeberschriftLabel.m_Text += Sprache.Text(804) + "\n";
                        break;
                }
                break;

            case 2:
                switch (m_spielerInfoArt)
                {
                    case SpielerInfoArt.stuermer:
                    case SpielerInfoArt.verteidiger:
                    case SpielerInfoArt.mittelfeld:
                        karriereDatenUeberschriftLabel.m_Text = Sprache.Text(126);
                        karriereStrafenUeberschriftLabel.m_Text = Sprache.Text(790);
                        karrierePokalUeberschriftLabel.m_Text = Sprache.Text(794);
                        karriereLaenderspielUeberschriftLabel.m_Text = Sprache.Text(495);
                        karriereEuropapokalUeberschriftLabel.m_Text = Sprache.Text(795);
                        // Six outfield career data rows, matching the six lines of career values.
                        karriereDatenWertUeberschriftLabel.m_Text = Sprache.Text(798) + "\n";
                        karriereDatenWertUeberschriftLabel.m_Text += Sprache.Text(799) + "\n";
                        karriereDatenWertUeberschriftLabel.m_Text += Sprache.Text(741) + "\n";
                        karriereDatenWertUeberschriftLabel.m_Text += Sprache.Text(757) + "\n";
                        karriereDatenWertUeberschriftLabel.m_Text += Sprache.Text(758) + "\n";
                        karriereDatenWertUeberschriftLabel.m_Text += Sprache.Text(728) + "\n";
                        karriereStrafenWertUeberschriftLabel.m_Text = Sprache.Text(791) + "\n";
                        karriereStrafenWertUeberschriftLabel.m_Text += Sprache.Text(792) + "\n";
                        karriereStrafenWertUeberschriftLabel.m_Text += Sprache.Text(793) + "\n";
                        karrierePokalWertUeberschriftLabel.m_Text = Sprache.Text(798) + "\n";
                        karrierePokalWertUeberschriftLabel.m_Text += Sprache.Text(741) + "\n";
                        karrierePokalWertUeberschriftLabel.m_Text += Sprache.Text(728) + "\n";
                        karrierePokalWertUeberschriftLabel.m_Text += Sprache.Text(802) + "\n";
                        karriereLaenderspielWertUeberschriftLabel.m_Text = Sprache.Text(495) + "\n";
                        karriereLaenderspielWertUeberschriftLabel.m_Text += Sprache.Text(741) + "\n";
                        karriereLaenderspielWertUeberschriftLabel.m_Text += Sprache.Text(728) + "\n";
                        karriereEuropapokalWertUeberschriftLabel.m_Text = Sprache.Text(798) + "\n";
                        karriereEuropapokalWertUeberschriftLabel.m_Text += Sprache.Text(741) + "\n";
                        break;
                    case SpielerInfoArt.torwart:
                        karriereDatenUeberschriftLabel.m_Text = Sprache.Text(126);
                        karriereStrafenUeberschriftLabel.m_Text = Sprache.Text(790);
                        karrierePokalUeberschriftLabel.m_Text = Sprache.Text(794);
                        karriereLaenderspielUeberschriftLabel.m_Text = Sprache.Text(495);
                        karriereEuropapokalUeberschriftLabel.m_Text = Sprache.Text(795);
                        // Keeper career rows: three data lines and one line each for cup,
                        // international and European, matching the keeper values in ConfigTabelle.
                        karriereDatenWertUeberschriftLabel.m_Text = Sprache.Text(798) + "\n";
                        karriereDatenWertUeberschriftLabel.m_Text += Sprache.Text(803) + "\n";
                        karriereDatenWertUeberschriftLabel.m_Text += Sprache.Text(804) + "\n";
                        karriereStrafenWertUeberschriftLabel.m_Text = Sprache.Text(791) + "\n";
                        karriereStrafenWertUeberschriftLabel.m_Text += Sprache.Text(792) + "\n";
                        karriereStrafenWertUeberschriftLabel.m_Text += Sprache.Text(793) + "\n";
                        karrierePokalWertUeberschriftLabel.m_Text = Sprache.Text(798) + "\n";
                        karriereLaenderspielWertUeberschriftLabel.m_Text = Sprache.Text(495) + "\n";
                        karriereEuropapokalWertUeberschriftLabel.m_Text = Sprache.Text(798) + "\n";
                        break;
                }
                break;
            case 3:
                switch (m_spielerInfoArt)
                {
                    case SpielerInfoArt.stuermer:
                    case SpielerInfoArt.verteidiger:
                    case SpielerInfoArt.mittelfeld:
                        titelAuszeichnungenUeberschriftLabel.m_Text = Sprache.Text(805);
                        // Group headings join text 806 with a second text per group, separated by
                        // a space.
                        titeltrophaeenUeberschriftLabel.m_Text = Sprache.Text(806) + " " + Sprache.Text(1256);
                        titelnationalUeberschriftLabel.m_Text = Sprache.Text(806) + " " + Sprache.Text(496);
                        titelinternationalUeberschriftLabel.m_Text = Sprache.Text(806) + " " + Sprache.Text(751);
                        titelPRUeberschriftLabel.m_Text = Sprache.Text(807);
                        titelAuszeichnungenWertUeberschriftLabel.m_Text = Sprache.Text(811) + "\n";
                        titelAuszeichnungenWertUeberschriftLabel.m_Text += Sprache.Text(814) + "\n";
                        titelAuszeichnungenWertUeberschriftLabel.m_Text += Sprache.Text(813) + "\n";
                        // The fourth award row appends the continent name after text 812, for
                        // example text 812, a space, then the continent.
                        titelAuszeichnungenWertUeberschriftLabel.m_Text += Sprache.Text(812) + " " + kont + "\n";
                        titelAuszeichnungenWertUeberschriftLabel.m_Text += Sprache.Text(815) + "\n";
                        titelAuszeichnungenWertUeberschriftLabel.m_Text += Sprache.Text(816) + "\n";
                        titelAuszeichnungenWertUeberschriftLabel.m_Text += Sprache.Text(817) + "\n";
                        titelAuszeichnungenWertUeberschriftLabel.m_Text += Sprache.Text(818) + "\n";


                        titeltrophaeenUeberschriftWerLabel.m_Text = Sprache.Text(808) + "\n";
                        titeltrophaeenUeberschriftWerLabel.m_Text += Sprache.Text(794) + "\n";
                        titeltrophaeenUeberschriftWerLabel.m_Text += Sprache.Text(1254) + "\n";
                        titeltrophaeenUeberschriftWerLabel.m_Text += Sprache.Text(879) + "\n";

                        titelnationalteamUeberschriftWerLabel.m_Text = Sprache.Text(606) + "\n";
                        // Second national-team row. In tournament mode it is text 822. Otherwise a
                        // continent equal to text 49, "Europa" or "Europe" gets text 809, and any
                        // other continent gets its name, a hyphen and text 605.
                        if (Game.IstTurnier() == true)
                            titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(822) + "\n";
                        else
                        {
                            if (kont == Sprache.Text(49) || kont == "Europa" || kont == "Europe")
                                titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(809) + "\n";
                            else
                                titelnationalteamUeberschriftWerLabel.m_Text += kont + "-" + Sprache.Text(605) + "\n";
                        }
                        // Same two-blank-row gap as the value column in ConfigTabelle, so the club
                        // competition rows below stay aligned with their counts.
                        titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(604) + "\n\n\n";
                        titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(819) + "\n";
                        // Second club competition row. It follows the same tournament and
                        // continent test as above but chooses between texts 822, 795 and 810.
                        if (Game.IstTurnier() == true)
                            titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(822) + "\n";
                        else
                        {
                            if (kont == Sprache.Text(49) || kont == "Europa" || kont == "Europe")
                                titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(795) + "\n";
                            else
                                titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(810) + "\n";
                        }
                        titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(1255) + "\n";
                        titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(888) + "\n";
                        titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(877) + "\n";

                        // Two PR row names for the two PR values.
                        titelPRWertUeberschriftLabel.m_Text = Sprache.Text(820) + "\n";
                        titelPRWertUeberschriftLabel.m_Text += Sprache.Text(821) + "\n";
                        break;
                    case SpielerInfoArt.torwart:
                        titelAuszeichnungenUeberschriftLabel.m_Text = Sprache.Text(805);
                        titeltrophaeenUeberschriftLabel.m_Text = Sprache.Text(806) + " " + Sprache.Text(1256);
                        titelnationalUeberschriftLabel.m_Text = Sprache.Text(806) + " " + Sprache.Text(496);
                        titelinternationalUeberschriftLabel.m_Text = Sprache.Text(806) + " " + Sprache.Text(751);
                        titelPRUeberschriftLabel.m_Text = Sprache.Text(807);
                        // Keeper award rows start at text 814 and stop at text 817, six rows
                        // matching the six keeper award values.
                        titelAuszeichnungenWertUeberschriftLabel.m_Text = Sprache.Text(814) + "\n";
                        titelAuszeichnungenWertUeberschriftLabel.m_Text += Sprache.Text(813) + "\n";
                        titelAuszeichnungenWertUeberschriftLabel.m_Text += Sprache.Text(812) + " " + kont + "\n";
                        titelAuszeichnungenWertUeberschriftLabel.m_Text += Sprache.Text(815) + "\n";
                        titelAuszeichnungenWertUeberschriftLabel.m_Text += Sprache.Text(816) + "\n";
                        titelAuszeichnungenWertUeberschriftLabel.m_Text += Sprache.Text(817) + "\n";

                        titeltrophaeenUeberschriftWerLabel.m_Text = Sprache.Text(808) + "\n";
                        titeltrophaeenUeberschriftWerLabel.m_Text += Sprache.Text(794) + "\n";
                        titeltrophaeenUeberschriftWerLabel.m_Text += Sprache.Text(1254) + "\n";
                        titeltrophaeenUeberschriftWerLabel.m_Text += Sprache.Text(879) + "\n";

                        titelnationalteamUeberschriftWerLabel.m_Text = Sprache.Text(606) + "\n";
                        if (Game.IstTurnier() == true)
                            titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(822) + "\n";
                        else
                        {
                            if (kont == Sprache.Text(49) || kont == "Europa" || kont == "Europe")
                                titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(809) + "\n";
                            else
                                titelnationalteamUeberschriftWerLabel.m_Text += kont + "-" + Sprache.Text(605) + "\n";
                        }
                        titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(604) + "\n\n\n";
                        titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(819) + "\n";
                        if (Game.IstTurnier() == true)
                            titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(822) + "\n";
                        else
                        {
                            if (kont == Sprache.Text(49) || kont == "Europa" || kont == "Europe")
                                titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(795) + "\n";
                            else
                                titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(810) + "\n";
                        }
                        titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(1255) + "\n";
                        titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(888) + "\n";
                        titelnationalteamUeberschriftWerLabel.m_Text += Sprache.Text(877) + "\n";

                        titelPRWertUeberschriftLabel.m_Text = Sprache.Text(820) + "\n";
                        titelPRWertUeberschriftLabel.m_Text += Sprache.Text(821) + "\n";
                        break;
                }
                break;
        }

    }
    /// <summary>
    /// Draws one frame in layering order: stretched background, base screen, main area, tabs, then
    /// the page chosen by seite. Later draws appear on top. Always returns false.
    /// </summary>
    public override bool Paint()
    {

        GUI_Token.PMatrix(true);
        PaintStretchBG();
        PaintScreen();
        PaintMainScreen();
        PaintNavi();

        // Only pages 0 to 3 are drawn. Any other seite would show just the main area and tabs.
        switch (seite)
        {
            case 0:
                PaintPersonSeite();
                break;
            case 1:
                PaintSaisonSeite();
                break;
            case 2:
                PaintKarriereSeite();
                break;
            case 3:
                PaintTitelSeite();
                break;
        }
        return false;
    }
    /// <summary>
    /// The tab bar's Paint returns the index of a clicked tab, and a negative value means none. A
    /// click switches pages only when it differs from the page shown, so clicking the active tab
    /// does not trigger a rebuild.
    /// </summary>
    public void PaintNavi()
    {
        int weiter = -1;
        weiter = UnterNaviHori.Paint();
        if (weiter >= 0 && weiter != seite)
            KlickEvent(weiter);
    }

    /// <summary>
    /// Page 0 person details: every heading, row-name column and value column filled by
    /// ConfigTabelle and SetTexte for seite 0.
    /// </summary>
    private void PaintPersonSeite()
    {
        datenUeberschriftLabel.Paint();
        datenWertLabel.Paint();
        fussUeberschriftLabel.Paint();
        fussWertLabel.Paint();
        gesundheitUeberschriftLabel.Paint();
        gesundheitWertLabel.Paint();
        oeffentlichkeitUeberschriftLabel.Paint();
        oeffentlichkeitWertUeberschriftLabel.Paint();
        oeffentlichkeitWertLabel.Paint();
        sperrenUeberschriftLabel.Paint();
        sperrenWertUeberschriftLabel.Paint();
        sperrenWertLabel.Paint();
        sympathienUeberschriftLabel.Paint();
        sympathienWertUeberschriftLabel.Paint();
        sympathienWertLabel.Paint();
        lieblingsvereineUeberschriftLabel.Paint();
        lieblingsvereineWertLabel.Paint();
        hassvereineUeberschriftLabel.Paint();
        hassvereineWertLabel.Paint();
    }
    /// <summary>
    /// Page 1 season stats: five group headings, then each row-name column followed by its
    /// right-aligned value column.
    /// </summary>
    private void PaintSaisonSeite()
    {
        saisonDatenUeberschriftLabel.Paint();
        saisonStrafenUeberschriftLabel.Paint();
        saisonPokalUeberschriftLabel.Paint();
        saisonLaenderspielUeberschriftLabel.Paint();
        saisonEuropapokalUeberschriftLabel.Paint();
        saisonDatenWertUeberschriftLabel.Paint();
        saisonDatenWertLabel.Paint();
        saisonStrafenWertUeberschriftLabel.Paint();
        saisonStrafenWertLabel.Paint();
        saisonPokalWertUeberschriftLabel.Paint();
        saisonPokalWertLabel.Paint();
        saisonLaenderspielWertUeberschriftLabel.Paint();
        saisonLaenderspielWertLabel.Paint();
        saisonEuropapokalWertUeberschriftLabel.Paint();
        saisonEuropapokalWertLabel.Paint();
    }
    /// <summary>
    /// Page 2 career stats, laid out like the season page.
    /// </summary>
    private void PaintKarriereSeite()
    {
        karriereDatenUeberschriftLabel.Paint();
        karriereStrafenUeberschriftLabel.Paint();
        karrierePokalUeberschriftLabel.Paint();
        karriereLaenderspielUeberschriftLabel.Paint();
        karriereEuropapokalUeberschriftLabel.Paint();
        karriereDatenWertUeberschriftLabel.Paint();
        karriereDatenWertLabel.Paint();
        karriereStrafenWertUeberschriftLabel.Paint();
        karriereStrafenWertLabel.Paint();
        karrierePokalWertUeberschriftLabel.Paint();
        karrierePokalWertLabel.Paint();
        karriereLaenderspielWertUeberschriftLabel.Paint();
        karriereLaenderspielWertLabel.Paint();
        karriereEuropapokalWertUeberschriftLabel.Paint();
        karriereEuropapokalWertLabel.Paint();
    }

    /// <summary>
    /// Page 3 titles, including the separate national and international group headings drawn beside
    /// the shared national-team columns.
    /// </summary>
    private void PaintTitelSeite()
    {
        titelAuszeichnungenUeberschriftLabel.Paint();
        titeltrophaeenUeberschriftLabel.Paint();
        titelPRUeberschriftLabel.Paint();
        titelnationalUeberschriftLabel.Paint();
        titelinternationalUeberschriftLabel.Paint();
        titelAuszeichnungenWertUeberschriftLabel.Paint();
        titelAuszeichnungenWertLabel.Paint();
        titeltrophaeenUeberschriftWerLabel.Paint();
        titelnationalteamUeberschriftWerLabel.Paint();
        titeltrophaeenWertLabel.Paint();
        titelationalteamWertLabel.Paint();
        titelPRWertUeberschriftLabel.Paint();
        titelPRlWertLabel.Paint();
    }
    /// <summary>
    /// Draws the fixed part shown on every page. The flag and portrait each get a trikot overlay
    /// texture drawn straight after them, so it lies on top. The exit button is checked last.
    /// </summary>
    public void PaintMainScreen()
    {
        if (m_Fahne != null)
        {
            GUI.DrawTexture(Positions[31], m_Fahne);
            GUI.DrawTexture(Positions[62], GUI_Token_Elemente.instance.BackgroundsTrikot[2]);
        }

        // The attribute table gets three more layout rectangles at draw time, independent of the
        // one it was built with.
        spielerwerte.PaintSpielerinfo(Positions[64], Positions[63], Positions[65]);

        eigenschaftenUeberschriftLabel.Paint();
        eigenschaftenWertLabel.Paint();
        positionenUeberschriftLabel.Paint();
        positionenWerteLabel.Paint();
        talentGroesseAlterUeberschriftLabel.Paint();
        talentGroesseAlterWertLabel.Paint();
        rueckennummerWerteLabel.Paint();
        rueckennummerUeberschriftLabel.Paint();
        staerkeWerteLabel.Paint();
        staerkeUeberschriftLabel.Paint();

        specialSkillUeberschriftLabel.Paint();
        specialSkillWerteLabel.Paint();

        // Market value is shown outside tournament mode. In tournament mode it is shown only when
        // the tournament start year is neither 1953 nor 1954.
        if (Game.IstTurnier() == false || (Turnier.m_Turnierstart.Year != 1953 && Turnier.m_Turnierstart.Year != 1954))
        {
            MarktwertWerteLabel.Paint();
            MarktwertrUeberschriftLabel.Paint();
        }

        namenLabel.Paint();

        // The portrait and its overlay appear only when getSpielerFoto returned a texture.
        if (m_Portrait != null)
        {
            GUI.DrawTexture(Positions[13], m_Portrait);
            GUI.DrawTexture(Positions[61], GUI_Token_Elemente.instance.BackgroundsTrikot[1]);
        }

        // Paint on the button reports a click, which is sent as event 8, the close path in
        // KlickEvent.
        if (ExitButton.Paint())
            KlickEvent(8);
    }
    /// <summary>
    /// Draws the background stretched over the full dialog rectangle, which is Unity's default
    /// scale mode for DrawTexture.
    /// </summary>
    public override void PaintStretchBG()
    {
        GUI.DrawTexture(Positions[0], BG);
    }
    /// <summary>
    /// The full refresh cycle. Init and update phases come first so the player kind is set, then
    /// SetTexte writes the headings for that kind. Callers are the pSpieler setter and each page
    /// switch.
    /// </summary>
    private void UpdateLabels()
    {
        ConfigTabelle(true);
        ConfigTabelle(false);
        SetTexte();
    }

    /// <summary>
    /// Events 0 to 3 select a page and rebuild its texts. Event 8 closes the pop-up. Other numbers
    /// are ignored.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 0:
                seite = 0;
                UpdateLabels();
                break;
            case 1:
                seite = 1;
                UpdateLabels();
                break;
            case 2:
                seite = 2;
                UpdateLabels();
                break;
            case 3:
                seite = 3;
                UpdateLabels();
                break;
            case 8:
                // Closing clears the current second pop-up screen and the flag marking the player
                // info as open.
                Main_Grafik.instance.currentPop2Schirm = Main_Grafik.PopSchirme.Keiner;
                DlgSpielerEntscheidung.SpielerInfoPopda = false;
                // SetSchirm then reloads the layout and re-places all elements, so the dialog is
                // ready for its next showing. The player and page are kept.
                SetSchirm();


                break;
        }
    }
    /// <summary>
    /// Subscribes the static RePaint to the global repaint event. GetInstance calls this once per
    /// instance it creates.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }
    /// <summary>
    /// Removes the same static handler. Delegate removal matches by method, so a newly built
    /// delegate finds the one added before.
    /// </summary>
    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }
    /// <summary>
    /// Repaint handler. It only fetches the shared instance, which creates it if needed and resets
    /// the inherited display flags to false.
    /// </summary>
    public static void RePaint()
    {
        SpielerinfoDialog.GetInstance();
    }
    /// <summary>
    /// Replaces the static Positions array with the rectangles read from the layout CSV. All
    /// instances see the new values at once.
    /// </summary>
    public static void LoadPositons()
    {

        // The CSV path is built from Application.dataPath, going one folder up and then into
        // welt/Layout.
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/SpielerinfoDialog.csv");
    }
}
