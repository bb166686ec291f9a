/*
 * Shows the children page of the family dialog, with a title, an info text about the player's
 * children and, when there are any, a slider for the time spent with the children plus a
 * description and up to four effect fields. Every rectangle comes from the shared
 * FamilieDialog.Positions array. GetInstance creates the single instance on first use and only
 * refreshes texts after that. Aufruf binds the current player, builds the slider and lays out the
 * page, and it must run before Paint, which uses the slider without a check. While painting, the
 * slider value is written back into the player's private life data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FamilieDialog_Kinder : PopDialog {
    /// <summary>
    /// Shared single instance. Nullstellen clears it so the next GetInstance builds a fresh one.
    /// </summary>
    private static FamilieDialog_Kinder instance;

    public Label BoxU;

    private Label Ueber;
    private Label Ueber2;
    private Label kinderInfo;

    private SlotSlider kinderZeitSlider;

    private Label kinderzeitInfo;

    /// <summary>
    /// Player bound by Aufruf, which SetTexte and InitSlider read from. Paint fetches the current
    /// player again each frame instead.
    /// </summary>
    private Nutzer pNutzer;

    /// <summary>
    /// Four effect fields, index 0 to 3, each tied to one fixed text. SetKinderzeitText decides the
    /// tendency and visibility of each.
    /// </summary>
    public List<Wirkungsfeld> WFeld = new List<Wirkungsfeld>();

    /// <summary>
    /// On later calls only the texts are refreshed. Positions stay as the last SetSchirm left them
    /// until Aufruf runs again.
    /// </summary>
    public static FamilieDialog_Kinder GetInstance() {
        if ( FamilieDialog_Kinder.instance == null ) {
            FamilieDialog_Kinder.instance = new FamilieDialog_Kinder();
            FamilieDialog_Kinder.instance.CheckInEvents();
            FamilieDialog_Kinder.instance.SetSchirm();
        } else
            FamilieDialog_Kinder.instance.SetTexte();
        FamilieDialog_Kinder.instance.mit_Portrait = false;
        FamilieDialog_Kinder.instance.mit_HUD = false;
        FamilieDialog_Kinder.instance.mit_WeiterButton = false;
        FamilieDialog_Kinder.instance.mit_Verein = false;
        FamilieDialog_Kinder.instance.mit_QuickMenue = false;
        FamilieDialog_Kinder.instance.mitIconMenue = false;
        FamilieDialog_Kinder.instance.mit_Logo = false;
        return FamilieDialog_Kinder.instance;
    }

    public void Nullstellen() {
        instance = null;
    }

    /// <summary>
    /// Each label is created only once and repositioned on every call, so repeated calls keep the
    /// same objects. The method ends by refreshing the texts.
    /// </summary>
    public override void SetSchirm() {
        if ( this.Ueber == null ) {
            this.Ueber = new Label();
        }
        this.Ueber.m_Fontgr = 20;
        this.Ueber.m_Farbe = Enums.Farbe.schwarz;
        this.Ueber.m_Pos = FamilieDialog.Positions[94];
        this.Ueber.m_Alligment = TextAnchor.MiddleLeft;

        if ( this.Ueber2 == null ) {
            this.Ueber2 = new Label();
        }
        this.Ueber2.m_Fontgr = 20;
        this.Ueber2.m_Farbe = Enums.Farbe.schwarz;
        this.Ueber2.m_Pos = FamilieDialog.Positions[147];
        this.Ueber2.m_Alligment = TextAnchor.MiddleRight;

        // Überschrift
        if ( this.BoxU == null ) {
            this.BoxU = new Label();
        }
        this.BoxU.m_Pos = FamilieDialog.Positions[4];
        this.BoxU.m_Alligment = TextAnchor.MiddleCenter;
        this.BoxU.m_Farbe = Enums.Farbe.schwarz;
        this.BoxU.m_Fontgr = 24;

        if ( this.kinderInfo == null ) {
            this.kinderInfo = new Label();
        }
        this.kinderInfo.m_Fontgr = 20;
        this.kinderInfo.m_Farbe = Enums.Farbe.schwarz;
        this.kinderInfo.m_Alligment = TextAnchor.UpperLeft;
        this.kinderInfo.m_Pos = FamilieDialog.Positions[91];

        if ( this.kinderzeitInfo == null ) {
            this.kinderzeitInfo = new Label();
        }
        this.kinderzeitInfo.m_Fontgr = 20;
        this.kinderzeitInfo.m_Farbe = Enums.Farbe.schwarz;
        this.kinderzeitInfo.m_Pos = FamilieDialog.Positions[95];
        this.kinderzeitInfo.m_Alligment = TextAnchor.MiddleLeft;


        // Each check adds at most one field, so the first call grows the list from 0 to exactly 4
        // and later calls reuse the same objects.
        if ( this.WFeld.Count <= 0 )
            this.WFeld.Add( new Wirkungsfeld() );
        this.WFeld[0].m_Pos = FamilieDialog.Positions[96];
        this.WFeld[0].m_Typ = 1;

        if ( this.WFeld.Count <= 1 )
            this.WFeld.Add( new Wirkungsfeld() );
        this.WFeld[1].m_Pos = FamilieDialog.Positions[97];
        this.WFeld[1].m_Typ = 1;

        if ( this.WFeld.Count <= 2 )
            this.WFeld.Add( new Wirkungsfeld() );
        this.WFeld[2].m_Pos = FamilieDialog.Positions[98];
        this.WFeld[2].m_Typ = 1;

        if ( this.WFeld.Count <= 3 )
            this.WFeld.Add( new Wirkungsfeld() );
        this.WFeld[3].m_Pos = FamilieDialog.Positions[123];
        this.WFeld[3].m_Typ = 1;

        this.SetTexte();
    }

    private void SetTexte() {
        this.BoxU.m_Text = Sprache.Text( 409 );
        this.Ueber.m_Text = Sprache.Text( 1642 );
        this.Ueber2.m_Text = Sprache.Text( 1643 );

        // Until Aufruf has bound a player, the info label keeps its old text.
        if ( this.pNutzer != null )
            this.kinderInfo.m_Text = this.pNutzer.privatLeben.getKinderInfoText( this.pNutzer );

        return;
    }

    /// <summary>
    /// Maps the stored child time, 0 to 3, to a description and the four effect tendencies.
    /// Example: with value 3, fields 0, 1 and 3 show sehrvielbesser and field 2 shows
    /// vielschlechter. With value 0 or 1, field 3 is hidden. A single child is named in the text
    /// from the first entry of LP_Kindernamen, so that array needs at least one entry. Any other
    /// value leaves texts and fields as they were.
    /// </summary>
    private void SetKinderzeitText( Nutzer pNutzer ) {
        bool einkind = ( pNutzer.privatLeben.LP_AnzahlKinder == 1 );
        string name = pNutzer.privatLeben.LP_Kindernamen[0];
        switch ( pNutzer.privatLeben.LP_kinderzeit ) {
            case (0):
                if ( einkind == true )
                    this.kinderzeitInfo.m_Text = Sprache.Text( 1644 ) + " " + name + ".";
                else
                    this.kinderzeitInfo.m_Text = Sprache.Text( 1645 );
                this.WFeld[0].Welche = Enums.Tendenz.vielschlechter;
                this.WFeld[0].TLabel.m_Text = Sprache.Text2( 9 );
                this.WFeld[1].Welche = Enums.Tendenz.vielschlechter;
                this.WFeld[1].TLabel.m_Text = Sprache.Text( 743 );
                this.WFeld[2].Welche = Enums.Tendenz.sehrvielbesser;
                this.WFeld[2].TLabel.m_Text = Sprache.Text( 1543 );
                this.WFeld[0].visible = true;
                this.WFeld[1].visible = true;
                this.WFeld[2].visible = true;
                this.WFeld[3].visible = false;

                break;
            case (1):
                if ( einkind == true )
                    this.kinderzeitInfo.m_Text = Sprache.Text( 1646 ) + " " + name + ".";
                else
                    this.kinderzeitInfo.m_Text = Sprache.Text( 1647 );
                this.WFeld[0].Welche = Enums.Tendenz.schlechter;
                this.WFeld[0].TLabel.m_Text = Sprache.Text2( 9 );
                this.WFeld[1].Welche = Enums.Tendenz.schlechter;
                this.WFeld[1].TLabel.m_Text = Sprache.Text( 743 );
                this.WFeld[2].Welche = Enums.Tendenz.vielbesser;
                this.WFeld[2].TLabel.m_Text = Sprache.Text( 1543 );
                this.WFeld[0].visible = true;
                this.WFeld[1].visible = true;
                this.WFeld[2].visible = true;
                this.WFeld[3].visible = false;
                break;
            case (2):
                if ( einkind == true )
                    this.kinderzeitInfo.m_Text = name + " " + Sprache.Text( 1648 );
                else
                    this.kinderzeitInfo.m_Text = Sprache.Text( 1649 );
                this.WFeld[0].Welche = Enums.Tendenz.besser;
                this.WFeld[0].TLabel.m_Text = Sprache.Text2( 9 );
                this.WFeld[1].Welche = Enums.Tendenz.besser;
                this.WFeld[1].TLabel.m_Text = Sprache.Text( 743 );
                this.WFeld[2].Welche = Enums.Tendenz.besser;
                this.WFeld[2].TLabel.m_Text = Sprache.Text( 1543 );
                this.WFeld[3].Welche = Enums.Tendenz.besser;
                this.WFeld[3].TLabel.m_Text = Sprache.Text2( 10 );
                this.WFeld[0].visible = true;
                this.WFeld[1].visible = true;
                this.WFeld[2].visible = true;
                this.WFeld[3].visible = true;
                break;
            case (3):
                if ( einkind == true )
                    this.kinderzeitInfo.m_Text = name + " " + Sprache.Text( 1650 );
                else
                    this.kinderzeitInfo.m_Text = Sprache.Text( 1651 );
                this.WFeld[0].Welche = Enums.Tendenz.sehrvielbesser;
                this.WFeld[0].TLabel.m_Text = Sprache.Text2( 9 );
                this.WFeld[1].Welche = Enums.Tendenz.sehrvielbesser;
                this.WFeld[1].TLabel.m_Text = Sprache.Text( 743 );
                this.WFeld[2].Welche = Enums.Tendenz.vielschlechter;
                this.WFeld[2].TLabel.m_Text = Sprache.Text( 1543 );
                this.WFeld[3].Welche = Enums.Tendenz.sehrvielbesser;
                this.WFeld[3].TLabel.m_Text = Sprache.Text2( 10 );
                this.WFeld[0].visible = true;
                this.WFeld[1].visible = true;
                this.WFeld[2].visible = true;
                this.WFeld[3].visible = true;
                break;
        }
    }


    public override bool Paint() {

        this.BoxU.m_Pos = FamilieDialog.Positions[4];
        this.BoxU.Paint();
        Nutzer currentPlayer = Game.getcurrentPlayer();
        // With no children the frames, slider and effects are skipped, and the info label gets a
        // fixed text that overwrites what SetTexte put there.
        if ( currentPlayer.privatLeben.LP_AnzahlKinder != 0 ) {
            GUI.DrawTexture( FamilieDialog.Positions[138], GUI_Token_Elemente.instance.BackgroundsFamilie[9] );// der Kinderzeitinformation-Rahmen
            GUI.DrawTexture( FamilieDialog.Positions[139], GUI_Token_Elemente.instance.BackgroundsFamilie[10] );// Kinderzeit-Slider-Rahmen
            GUI.DrawTexture( FamilieDialog.Positions[148], GUI_Token_Elemente.instance.BackgroundsFamilie[11] );// Kinderzeit-Wirkungs-Rahmen

            this.Ueber.Paint();
            this.Ueber2.Paint();
            this.kinderZeitSlider.Paint();
            // The text is built from the value stored before the write-back below, so a slider
            // move shows in the description and effects one frame later.
            this.SetKinderzeitText( currentPlayer );
            this.kinderzeitInfo.Paint();
            // The slider value is cast to byte and stored straight into the player's data every
            // frame, with no confirm step.
            currentPlayer.privatLeben.LP_kinderzeit = (byte)this.kinderZeitSlider.Leiste.m_Wert;
            this.PaintWirkungen();
            this.kinderInfo.Paint();
        } else {
            this.kinderInfo.m_Text = Sprache.Text( 1652 );
            this.kinderInfo.Paint();
        }
        return false;
    }

    private void PaintWirkungen() {
        for ( int i = 0; i < this.WFeld.Count; i++ )
            this.WFeld[i].Paint();
    }

    public void Aufruf() {
        this.pNutzer = Game.getcurrentPlayer();
        this.InitSlider();
        this.SetSchirm();
    }

    /// <summary>
    /// Creates the slider once with an empty label and type 2, then places it and sets it to the
    /// player's stored child time. It needs pNutzer, so it runs only from Aufruf.
    /// </summary>
    private void InitSlider() {
        if ( this.kinderZeitSlider == null ) {
            this.kinderZeitSlider = new SlotSlider();
            this.kinderZeitSlider.lab[0].m_Text = "";
            this.kinderZeitSlider.m_Typ = 2;
        }
        this.kinderZeitSlider.SetPos( FamilieDialog.Positions[92], false );
        this.kinderZeitSlider.SetWert( pNutzer.privatLeben.LP_kinderzeit );
    }

    /// <summary>
    /// Values 0 to 8 clear the pop screen, and unlike the action dialog no redraw event is raised.
    /// Other values are ignored.
    /// </summary>
    public override void KlickEvent( int welches ) {
        switch ( welches ) {
            case (0):
            case (1):
            case (2):
            case (3):
            case (4):
            case (5):
            case (6):
            case (7):
            case (8):
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                break;
            default:
                return;
        }
    }

    public void CheckInEvents() {
        EventManager.RePaint += new EventManager.RePaintDel( RePaint );
    }

    private void CheckOutEvents() {
        EventManager.RePaint -= new EventManager.RePaintDel( RePaint );
    }

    /// <summary>
    /// Runs on each repaint event. Calling GetInstance refreshes the texts of the existing
    /// instance, or builds a new one if none exists.
    /// </summary>
    public static void RePaint() {
        FamilieDialog_Kinder.GetInstance();
    }
}
