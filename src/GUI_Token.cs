/*
 * Holds a set of Inspector-assigned GUI textures, portraits and three picture-token objects that
 * persists across scenes, plus static helpers that scale immediate-mode GUI drawing from a
 * 1920x1080 reference layout to the real screen. On Start the component publishes itself through
 * the static instance field, marks itself and the three token objects to survive scene loads, then
 * waits one frame in a nested coroutine. PMatrix and PMatrixPop set GUI.matrix to a per-axis scale
 * from reference units to screen pixels, and PaintBlank and PaintPopUp draw under whatever matrix
 * is current. Portraits are kept as two parallel lists that AddPortrait fills and ClearPortraits
 * empties. LadeAsset reads a texture either from Resources or from a file on disk.
 */
using System.Collections.Generic;
using System.Collections;
using System.IO;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering.HighDefinition;

using TMPro;

/// <summary>
/// The texture arrays and lists are serialized, so their sizes come from the Inspector, and the
/// initializer lengths only apply to a newly added component.
/// </summary>
public class GUI_Token : MonoBehaviour {

    /// <summary>
    /// Reference resolution that layout rectangles are written against. PMatrix and PMatrixPop
    /// divide the screen size by these values, and because the fields are static and writable,
    /// changing them rescales every later call.
    /// </summary>
    public static float native_height = 1080;
    public static float native_width = 1920;

    /// <summary>
    /// Screen pixels per reference unit. Only PMatrix with recalc true writes them, and PMatrix
    /// with recalc false reuses them. A 1280x720 screen gives 720 / 1080 = 0.667 for height and
    /// 1280 / 1920 = 0.667 for width.
    /// </summary>
    public static float height_ratio;
    public static float width_ratio;

    /// <summary>
    /// Screen aspect ratio stored by PMatrix, for example 1920 / 1080 = 1.778. PMatrixPop leaves it
    /// unchanged.
    /// </summary>
    public static float Matrix_Factor;

    public Font fontT;

    [Header("Buttons")]
    public Texture2D[] ButtonBG = new Texture2D[1];
    public Texture2D[] ButtonBG_h = new Texture2D[1];

    public Texture2D[] ButtonBG_sel_BG = new Texture2D[1];
    public Texture2D[] ButtonBG_sel_BG_h = new Texture2D[1];

    public Texture2D[] ButtonDualBG = new Texture2D[1];
    public Texture2D[] ButtonDualBG_h = new Texture2D[1];

    public Texture2D[] ButtonDualBG_sel_BG = new Texture2D[1];
    public Texture2D[] ButtonDualBG_sel_BG_h = new Texture2D[1];

    public Texture2D[] AktionButtonBG = new Texture2D[1];
    public Texture2D[] AktionButtonBG_h = new Texture2D[1];

    public Texture2D[] AktionButton_sel_BG= new Texture2D[1];
    public Texture2D[] AktionButton_sel_BG_h = new Texture2D[1];

    public Texture2D[] Fader = new Texture2D[10];

    public Texture2D ButtonRahmen;
    public Texture2D EinzelButtonRahmen;
    public Texture2D DoppelButtonRahmen;

    [Space(10)]
    [Header("Hintergründe")]

    //normale BG
    public Texture2D[] BG = new Texture2D[10];

    public Texture2D[] Logo = new Texture2D[5];
    public Texture2D[] LogoDEMO = new Texture2D[2];

    public Texture2D[] HDLevel1 = new Texture2D[1];
    public Texture2D[] HDLevel2 = new Texture2D[1];

    public Texture2D[] HDButtonFarbe = new Texture2D[1];

    public Texture2D[] BGSeite = new Texture2D[1];
    public Texture2D[] Hologramme = new Texture2D[1];

    [Space(10)]
    [Header("Pop Up")]
    //Pop Ups
    public Texture2D[] Popup = new Texture2D[10];

    [Space(10)]
    [Header("Loading")]
    public Texture2D[] LadeS = new Texture2D[10];

    [Space(10)]
    [Header("Rahmen")]
    public Texture2D[] Rahmen = new Texture2D[1];
    public Texture2D[] Rahmen_h = new Texture2D[1];

    public Texture2D[] RahmenS = new Texture2D[1];
    public Texture2D[] RahmenS_h = new Texture2D[1];

    //Scrollsettings
    [Space(10)]
    [Header("Scrolllabel")]
    public Texture2D ScrollhochButton;
    public Texture2D ScrollhochButton_h;
    public Texture2D ScrollrunterButton;
    public Texture2D ScrollrunterButton_h;
    public Texture2D Scrollbox;

    public Texture2D ScrollHintergrund;
    public Texture2D ScrollMarker;

    [Space(10)]
    [Header("Scrolllabel Grau")]
    public Texture2D ScrollhochButtonGrau;
    public Texture2D ScrollrunterButtonGrau;
    public Texture2D ScrollhochButtonGrau_h;
    public Texture2D ScrollrunterButtonGrau_h;
    public Texture2D ScrollboxGrau;
    public Texture2D ScrollDragelementGrau;

    public Texture2D[] m_Scrollbar_Mitte = new Texture2D[1];
    public Texture2D[] m_Scrollbar_Pfeiloben = new Texture2D[1];
    public Texture2D[] m_Scrollbar_Pfeilunten = new Texture2D[1];
    public Texture2D[] m_Scrollbar_Mitte_h = new Texture2D[1];
    public Texture2D[] m_Scrollbar_Pfeiloben_h = new Texture2D[1];
    public Texture2D[] m_Scrollbar_Pfeilunten_h = new Texture2D[1];
    public Texture2D[] m_Scrollbar_bg = new Texture2D[1];

    [Space(10)]
    [Header("Slider")]
    public Texture2D[] m_SliderBar = new Texture2D[3];
    public Texture2D[] m_SliderButton = new Texture2D[2];

    [Space(10)]
    [Header("Klick Label")]
    public Texture2D KlickLabelSel;
    public Texture2D Punkt;
    public Texture2D Punkt_h;

    [Space(10)]
    [Header("Icon Button")]
    public Texture2D[] Icon = new Texture2D[1];
    public Texture2D[] Icon_hover = new Texture2D[1];

    [Space(10)]
    [Header("Icon Pics")]
    public Texture2D[] IconPic_gold = new Texture2D[1];
    public Texture2D[] IconPic_silver = new Texture2D[1];
    public Texture2D[] IconPic_bronze = new Texture2D[1];
    public Texture2D[] IconPic_Karten = new Texture2D[1];

    [Space(10)]
    [Header("Fahnen")]
    public Texture2D[] Fahnen = new Texture2D[200];

    [Space(10)]
    [Header("Potraits")]
    public List<Texture2D> Potraits = new List<Texture2D>();
    /// <summary>
    /// Parallel to Potraits: entry i names texture i. AddPortrait and ClearPortraits change both
    /// lists together, so they stay the same length as long as no other code edits one list alone.
    /// </summary>
    public List<string> PotraitsNamen = new List<string>();

    [Space(10)]
    [Header("Zeitung")]
    public Texture2D[] zeitungBG = new Texture2D[1];
    public Texture2D[] zeitungButton = new Texture2D[1];
    public Texture2D[] zeitungButtonHover = new Texture2D[1];

    [Space(10)]
    [Header("Tabelle / Linie")]
    public Texture2D[] m_Auswahlbalken = new Texture2D[6];
    public Texture2D[] m_Auswahlbalken_h = new Texture2D[6];
    /// <summary>
    /// The default length is 0, so any index into this array or m_Auswahlbalken2_h throws
    /// IndexOutOfRangeException unless the Inspector gives it entries.
    /// </summary>
    public Texture2D[] m_Auswahlbalken2 = new Texture2D[0];
    public Texture2D[] m_Auswahlbalken2_h = new Texture2D[0];

    /// <summary>
    /// Also empty by default, with the same indexing rule as m_Auswahlbalken2.
    /// </summary>
    public Texture2D[] m_Rahmen = new Texture2D[0];

    public Texture2D[] m_TabHintergrund = new Texture2D[6];
    public Texture2D[] m_Zeile = new Texture2D[2];
    public Texture2D[] m_Zeile_h = new Texture2D[2];
    public Texture2D[] m_SpaltenArt = new Texture2D[2];
    public Texture2D[] m_SpaltenArt_marked = new Texture2D[2];
    public Texture2D[] m_SpaltenPlatz = new Texture2D[2];
    public Texture2D[] m_Tendenz = new Texture2D[2];
    public Texture2D[] m_FeinTendenz = new Texture2D[7];
    public Texture2D[] m_FeinTendenzGrau = new Texture2D[7];
    public Texture2D[] m_ButtonTendenz = new Texture2D[7];
    public Texture2D[] m_ButtonTendenzGrau = new Texture2D[7];

    public Texture2D[] m_VerhandlungsPanels = new Texture2D[3];

    [Space(10)]
    [Header("Textfield")]
    public Texture2D TextBG;
    public Texture2D TextBG_h;
    public Texture2D TextBG_f;

    [Space(10)]
    [Header("Blackbox")]
    public Texture2D[] m_Blackbox = new Texture2D[1];

    [Space(10)]
    [Header("Listbox")]
    public Texture2D m_Background1;
    public Texture2D m_Pfeil1;
    public Texture2D m_Pfeil2;
    public Texture2D m_Pfeil3;
    public Texture2D m_Pfeil4;
    public Texture2D m_Box;
    public Texture2D m_Button_bg;
    public Texture2D m_Button_bg_h;

    [Space(10)]
    [Header("Blanks")]
    public Texture2D[] m_Blank = new Texture2D[1];

    public Texture2D[] prozentFarbbalken = new Texture2D[5];

    public Texture2D[] prozentRichtungsIcons = new Texture2D[3];

    [Space(12)]
    [Header("Selectfeld | TurnElement")]
    public Texture2D runterButton;
    public Texture2D runterButton_h;

    public Texture2D hochButton;
    public Texture2D hochButton_h;

    public Texture2D runterButtonUnrund;
    public Texture2D runterButtonUnrund_h;

    public Texture2D hochButtonUnrund;
    public Texture2D hochButtonUnrund_h;

    public Texture2D bigRunterButton;
    public Texture2D bigRunterButton_h;

    public Texture2D bigHochButton;
    public Texture2D bigHochButton_h;

    public Texture2D minusButton;
    public Texture2D minusButton_h;

    public Texture2D plusButton;
    public Texture2D plusButton_h;

    public Texture2D box;
    public Texture2D box_input;
    public Texture2D boxS;
    public Texture2D box_inputS;
    public Texture2D box_neutral;
    public Texture2D runterButtonTab;
    public Texture2D runterButtonTab_h;
    public Texture2D hochButtonTab;
    public Texture2D hochButtonTab_h;
    public Texture2D boxTab;
    public Texture2D HUDMultiVerl;

    [Space(10)]
    [Header("Stimmungen")]
    public Texture2D[] m_Stimmung_Manager = new Texture2D[7];
    public Texture2D[] m_Stimmung_Spieler = new Texture2D[7];
    public Texture2D[] m_Stimmung_Spielerin = new Texture2D[7];
    public Texture2D[] m_Stimmung_Ailton = new Texture2D[7];

    [Space(10)]
    [Header("Linien")]
    public Texture2D[] m_Lin = new Texture2D[7];
    public Texture2D[] m_FarbbalkenNeu = new Texture2D[4];

    [Space(10)]
    [Header("Drag Objekte")]
    public Texture2D[] DragObjekt = new Texture2D[1];
    public Texture2D[] DragObjektH = new Texture2D[1];
    public Texture2D[] DragObjektS = new Texture2D[1];

    public Texture2D[] Cursor = new Texture2D[1];
    public Texture2D[] Pills = new Texture2D[1];

    [Space(10)]
    [Header("Datenbank Objekte")]
    public Texture2D[] DatabaseImg = new Texture2D[1];

    public List<Texture2D> UserDataBaseImg = new List<Texture2D> ( );

    [Space(10)]
    [Header("Ailton Objekte")]
    public Texture2D[] Ailton = new Texture2D[1];

    [Space(10)]
    [Header("ProgressBar")]
    public Texture2D ProgressBar;
    public Texture2D ProgressBar_BG;
    public Texture2D ProgressBar_Rand;

    [Space(10)]
    [Header("Toggle")]
    public Texture2D[] Toggle = new Texture2D[1];
    public Texture2D[] Toggle_h = new Texture2D[1];

    [Space(10)]
    [Header("Tooltip")]
    public Texture2D TooltipBG;

    [Space(10)]
    [Header("iPad")]
    public Texture2D[] Boxen = new Texture2D[1];

    [Space(10)]
    [Header("PC")]
    public Texture2D[] PCBoxen = new Texture2D[1];

    public Texture2D[] Icons = new Texture2D[1];
    public Texture2D[] Icons_s = new Texture2D[1];
    public Texture2D[] Icons_h = new Texture2D[1];

    [Space(10)]
    [Header("Wimpel_Fahne")]
    public Texture2D[] WimpelBoxen = new Texture2D[1];

    [Space(10)]
    [Header("Vitrine")]
    public Texture2D[] ErfolgeBG = new Texture2D[1];

    [Space(10)]
    [Header("Urlaub")]
    public Texture2D UrlaubPopupBackground;

    [Space(10)]
    [Header("Familie")]
    public Texture2D FamiliePopupBackground;
    public Texture2D FamilieSideBox;
    public Texture2D MannschaftsGrauButton;

    [Space(10)]
    [Header("LabelBG")]
    public Texture2D[] LabelBG = new Texture2D[1];

    public Texture2D zeitungBall;
    public Texture2D zeitungTextHintergrund;

    [Space(10)]
    [Header("PRundZeit")]
    public Texture2D PrBackground;
    public Texture2D PrBlaubalken;
    public Texture2D PrWeissbalken;

    [Space(10)]
    [Header("Spieltage")]
    public Texture2D[] SpieltagElemente = new Texture2D[1];

    [Space(10)]
    [Header("Charakter")]
    public Texture2D charaktereigenschaftBG;
    public Texture2D charaktereigenschaftBG_h;
    public Texture2D charaktereigenschaftBG_s;
    public Texture2D charaktereigenschaftBG_hs;

    [Space(10)]
    [Header("Mannschaftsrat")]
    public Texture2D RatPyramide;
    public Texture2D RatPyramideHalb;
    public Texture2D RatBackground;
    public Texture2D RatBoxRight;
    public Texture2D RatBoxLeft;
    public Texture2D RatResultBox;
    public Texture2D RatStatusBox;
    public Texture2D RatStatusBoxMarked;

    /// <summary>
    /// The three token references below must be set in the Inspector. Start reads gameObject from
    /// each one, and a missing reference throws there, so the coroutine never reaches StartGame.
    /// </summary>
    [Space(10)]
    [Header("SpielerPotraits")]
    public SpielerbilderToken spielerbilderToken;

    [Space(10)]
    [Header("TrainerPotraits")]
    public TrainerBilderToken trainerbilderToken;

    [Space(10)]
    [Header("ZeitungsBilder")]
    public ZeitungsBilderpoolToken zeitungsPoolToken;

    [Space(10)]
    [Header("Taktikboard")]
    public Texture2D TaktikboardBackground;
    public Texture2D TaktikboardSliderBackground;
    public Texture2D TaktikboardSliderTextlosBackground;
    public Texture2D TaktikboardUeberschriftBackground;
    public Texture2D TaktikboardZwischenueberschriftBackground;

    [Space(10)]
    [Header("Monatskalender")]
    public Texture2D[] Monatskalender = new Texture2D[1];

    public Texture2D[] balkenBall = new Texture2D[5];
    public Texture2D[] balkenKamera = new Texture2D[5];
    public Texture2D[] balkenFans = new Texture2D[5];

    public Texture2D m_RahmenB;
    public Texture2D m_Linie;
    public Texture2D m_Linie_h;

    [Space(10)]
    [Header("Verhandlung")]
    //Verhandlsdialog
    public Texture2D m_VLeiste;

    public Texture2D m_BewerbungsMappe;
    public Texture2D m_BewerbungsMappeHintergrund;
    public Texture2D m_SelectedBeraterHintergrund;
    public Texture2D m_BeendenButtonHintergrund;
    public Texture2D m_Visitenkarte;
    public Texture2D m_Visitenkarte_h;
    public Texture2D m_InfoVisitenkarte;
    public Texture2D m_TrainerVisitenkarte;
    public Texture2D m_TrainerVisitenkarte_h;
    public Texture2D m_TrainerVisitenkarte_s;
    public Texture2D m_Briefpapier;
    public Texture2D m_VereinsangebotHintergrund;
    public Texture2D m_SponsorAngebotsHintergrund;
    public Texture2D m_SponsorAngebotsKarte;
    public Texture2D m_SponsorAngebotskarte_h;
    public Texture2D m_Sponsormappe;
    public Texture2D m_Vereinsmappe;
    public Texture2D m_SponsorSchliessen;
    public Texture2D m_SponsorSchliessen_H;
    public Texture2D m_Vertragsmappe;

    public Texture2D vereinsBox;
    public Texture2D vereinsBox_h;

    public Texture2D topMenueRk;

    [Space(10)]
    [Header("Spielerwerte")]
    public Texture2D spielerWerteHintergrund;
    public Texture2D prozentbalkenHintergrund;

    [Space(10)]
    [Header("Wochenplanung")]
    public Texture2D trainingsTagebuchHintergrund;

    public Texture2D tagesplanungsHintergrund;
    public Texture2D wochenplanungsHintergrund;
    public Texture2D treueplanungsHintergrund1SP;
    public Texture2D treueplanungsHintergrund2SP;
    public Texture2D treueplanungsHintergrund3SP;
    public Texture2D abschlussplanungsHintergrund;

    public Texture2D modusButtonTransparent;
    public Texture2D modusButtonSelektiert;
    public Texture2D modusButtonHover;

    public Texture2D einsatzButton;

    public Texture2D m_GefallenVisitenkarte;
    public Texture2D m_SpielerInfokarte;
    public Texture2D m_SpielerInfokarte_Transparent;
    public Texture2D m_SpielerInfokarte_Solid;
    public Texture2D m_SpielerInfokarte_SolidEigen;
    public Texture2D m_SpielerInfokarte_Weiss;
    public Texture2D NachrichtHintergrund;

    [Space(10)]
    [Header("Geldkurve")]
    public Texture2D m_Geldkurve;
    public Texture2D m_Geldkurve_S;
    public Texture2D m_Mitte;
    public Texture2D iPadStrich;

    [Space(10)]
    [Header("Farbbalken")]
    public Texture2D m_Farbbalken;

    [Space(10)]
    [Header("Kalender")]
    public Texture2D calLeft;
    public Texture2D calCenter;
    public Texture2D calRight;
    public Texture2D calLeftActive;
    public Texture2D calCenterActive;
    public Texture2D calRightActive;
    public Texture2D calLeftSelected;
    public Texture2D calCenterSelected;
    public Texture2D calRightSelected;
    public Texture2D calLeftActiveSelected;
    public Texture2D calCenterActiveSelected;
    public Texture2D calRightActiveSelected;
    public Texture2D calBackground;

    public Texture2D eigentumMaske;

    /// <summary>
    /// Set in Start rather than Awake, so it stays null until the first GUI_Token runs Start. Any
    /// other GUI_Token that starts later overwrites it, and the last one to start wins.
    /// </summary>
    public static GUI_Token instance;

    public HoverobjektTooltip hoverTooltip;

    [Space(10)]
    [Header("Vereinsinfoschirm")]
    public Texture2D ballBalkenHintergrund;
    
    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine. The statements before the yield run on the
    /// first Start call, and the method finishes only after StartGame has finished.
    /// </summary>
    IEnumerator Start ( )
    {
        instance = this;

        // DontDestroyOnLoad keeps this object alive when another scene is loaded. Each token below
        // gets its own call, so it survives wherever it sits in the hierarchy.
        DontDestroyOnLoad ( gameObject );

        DontDestroyOnLoad ( spielerbilderToken.gameObject );
        DontDestroyOnLoad ( trainerbilderToken.gameObject );
        DontDestroyOnLoad ( zeitungsPoolToken.gameObject );

        // Waiting on the nested coroutine delays the end of Start by the one frame that StartGame
        // yields.
        yield return StartCoroutine ( StartGame ( ) );

    }
    /// <summary>
    /// Yields null once, which resumes on the next frame and then ends.
    /// </summary>
    IEnumerator StartGame ( )
    {
        yield return null;
    }

    /// <summary>
    /// Empties both lists together so their indices stay aligned. The textures are only removed
    /// from the lists, not destroyed.
    /// </summary>
    public void ClearPortraits ( )
    {
        Potraits.Clear ( );
        PotraitsNamen.Clear ( );
    }

    /// <summary>
    /// Appends to both lists at the same index, so Potraits[i] and PotraitsNamen[i] belong
    /// together. Duplicate names or textures are accepted as new entries.
    /// </summary>
    public void AddPortrait ( Texture2D newTexture, string newName )
    {
        Potraits.Add ( newTexture );
        PotraitsNamen.Add ( newName );
    }

    /// <summary>
    /// GUI.DrawTexture draws only during OnGUI. The rect spans Screen.width by Screen.height in the
    /// current GUI.matrix space, so it matches the screen exactly when the matrix is identity.
    /// welches must be a valid index into m_Blank, whose default length is 1.
    /// </summary>
    public void PaintBlank ( int welches )
    {
        GUI.DrawTexture ( new Rect ( 0, 0, Screen.width, Screen.height ), m_Blank[welches] );
    }

    /// <summary>
    /// Pos is given in the current GUI.matrix space. After PMatrix, a rect written for 1920x1080 is
    /// scaled to the screen, so x 960 lands at 640 on a 1280-wide screen. welches must be a valid
    /// index into Popup.
    /// </summary>
    public void PaintPopUp ( int welches, Rect Pos )
    {
        GUI.DrawTexture ( Pos, Popup[welches] );
    }

    /// <summary>
    /// wie selects the source. With 0 it loads by name from a Resources folder and ignores verz;
    /// with 1 it reads the file verz/was from disk through BildLaden; any other value returns null.
    /// With 0, a name that Resources cannot find gives null, while an asset that is not a Texture2D
    /// makes the cast throw InvalidCastException.
    /// </summary>
    private Texture2D LadeAsset ( string verz, string was, int wie = 0 )
    {
        switch ( wie )
        {
            case ( 0 ):
                {

                    return ( Texture2D ) Resources.Load ( was );
                }
            case ( 1 ):
                {
                    return BildLaden ( verz, was );
                }
            default:
                {
                    return null;
                }
        }
    }

    Texture2D BildLaden ( string wo, string was )
    {
        DirectoryInfo dir = new DirectoryInfo ( wo );
        Texture2D tempTexture;
        string url = null;

        // A missing file returns null before a request is made with no URL.
        if ( File.Exists ( wo + "/" + was ) )
        {
            // macOS players and the macOS editor join the parts with a forward slash, and every
            // other platform uses a backslash. The File.Exists checks use a forward slash on every
            // platform.
            if ( Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor )
            {
                url = "file://" + dir.FullName + "/" + was;
            }
            else
            {
                url = "file://" + dir.FullName + "\\" + was;
            }
        }
        else
        {
            return null;
        }

        WWW www = new WWW ( url );
        // The existence check is repeated, so a file removed meanwhile returns null instead of a
        // texture. The texture is read without yielding, so it reflects whatever the request holds
        // at that moment.
        if ( File.Exists ( wo + "/" + was ) )
        {
            tempTexture = www.texture;
        }
        else
        {
            return null;
        }
        // A missing file gives null at either check. Otherwise the result is the texture the
        // request holds at this point.
        return tempTexture;
    }

    /// <summary>
    /// With recalc true, recomputes both ratios and the aspect ratio from the current screen and
    /// stores them in the static fields. With false, it reuses the stored ratios. Either way
    /// GUI.matrix becomes a pure scale with no translation or rotation.
    /// </summary>
    public static void PMatrix ( bool recalc = true )
    {
        if ( recalc )
        {
            // Screen.height is an int but native_height is a float, so this is float division: 720
            // / 1080 gives 0.667 rather than 0.
            height_ratio = Screen.height / native_height;
            width_ratio = Screen.width / native_width;

            // Both operands are ints, so the casts are what make 1920 / 1080 give 1.778 instead of
            // the integer 1.
            Matrix_Factor = ( float ) Screen.width / ( float ) Screen.height;

        }

        // The scale is set per axis, so a screen that is not 16:9 stretches the layout. On
        // 2560x1080, x scales by 1.333 and y by 1.0.
        GUI.matrix = Matrix4x4.TRS ( new Vector3 ( 0, 0, 0 ), Quaternion.identity, new Vector3 ( width_ratio, height_ratio, 1 ) );
    }

    /// <summary>
    /// With recalc true, computes the ratios into locals that shadow the static fields, so
    /// GUI.matrix changes while height_ratio, width_ratio and Matrix_Factor do not. Later
    /// PMatrix(false) calls still use the values that PMatrix last stored.
    /// </summary>
    public static void PMatrixPop ( bool recalc = true )
    {
        float height_ratio = 0;
        float width_ratio = 0;

        if ( recalc )
        {
            height_ratio = Screen.height / native_height;
            width_ratio = Screen.width / native_width;
        }

        // The width ratio goes on x and the height ratio goes on y, the same as PMatrix.
        GUI.matrix = Matrix4x4.TRS ( new Vector3 ( 0, 0, 0 ), Quaternion.identity, new Vector3 ( width_ratio, height_ratio, 1 ) );
    }
}
