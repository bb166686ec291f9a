//******************************************  Enum
using UnityEngine;
#pragma warning disable IDE1006

namespace Enums
{
    #region Enums

    /// <summary>
    /// Values are numbered; stored or indexed values depend on the order, so add new entries at the
    /// end.
    /// </summary>
    public enum Aktionskategorien   // angelehnt an Medien , Kategorien detaillierter als Freundin
    {
        keine,                  //0
        SocialMedia,            //1
        SpielerSympathie,       //2
        FanSympathie,           //3
        TrainerSymphatie,       //4
        PresseSympathie,        //5
        Ailton,                 //6
        MannschaftsSympathie,   //7
        sportInterview,         //8
        privatInterview,        //9
        wochenEvents,           //10
        trainingsEvents,        //11
        /// <summary>
        /// Kept as a placeholder so the following entries keep their numbers.
        /// </summary>
        unverwendeteEnumPosition,//12
        MannschaftsHierachieVerein, //13
        MannschaftsHierachieNational,//14
        Beziehung,              //15
        Erziehung,              //16
        vorSpielInterview,      //17
        nachSpielInterview ,     //18
        Charakterbildung        //19
    }

    public enum Anspruchshaltung
    {
        anspruchslos,
        normal,
        anspruchsvoll,
        sehrAnspruchsvoll
    }

    public enum Aufstellung
    {
        DreiVierDreiZentral,
        DreiVierDreiHaengend,
        VierDreiDreiZentral,
        VierDreiDreiHaengend,
        VierVierZweiZentral,
        VierVierZweiHaengend,
        VierVierZweiFluegel,
        DreiFuenfZweiZentral,
        DreiFuenfZweiHaengend,
        DreiFuenfZweiFluegel,
        FuenfVierEinsZentral,
        FuenfVierEinsHaengend,
        /// <summary>
        /// Index 12 marks the user-defined line-up, unlike the eleven fixed formations before it.
        /// </summary>
        ElfDesTages            //12 benutzerdefinierte Aufstellung
    }

    public enum BeraterCharakter
    {
        keine,
        Faehigkeitsentwicklung,
        Sparfuchs,
        LifeCoach,
        Partnerberater,
    }

    /// <summary>
    /// Button.m_Typ styles (an index into the GUI_Token button arrays), as int constants because
    /// callers assign them to m_Typ with and without a cast: 25 as the sibling dialogs' plain
    /// text buttons use.
    /// </summary>
    public static class ButtonTypen
    {
        public const int KeinBild = 25;
        public const int AuswahlGross = 25;
    }

    /// <summary>
    /// Button styles of the health dialog: 25 as the other horizontal Button_Menue tabs, 55 as
    /// most dialogs' exit button.
    /// </summary>
    public enum Buttons
    {
        TabMenueLaufband = 25,
        ICON_Back = 55,
    }

    public enum Charakter       //7 (kombiniert mit Akribischer und Teamplayer)
    {
        anfuehrerStur,        //0
        selbstbewusstArrogant,//1
        sensibelAengstlich,   //2
        ehrlichUnruheherd,    //3   
        vereinsidolHeimspieler,   //4
        frohnaturSkandalspieler,       //5
        kaempferHitzkopf,     //6
        nervenstarkPhlegmatisch,    //7
        kreativspielerEgoist,  //8
        willensstarkRuecksichtslos,  //9
        zuverlaessigBerechenbar,    //10
        ehrgeizigUnzufrieden,      //11
        grossKlein,          //12
        /// <summary>
        /// 99 stands apart from 0 to 12 so "no character" cannot collide with a real entry.
        /// </summary>
        keiner = 99
    }

    public enum Familietopmenu //Spielerposition für Menü Frema lVorspiel
    {
        Person,//0
        Partner,
        Mannschaften,
        Kinder,//3
    };

    /// <summary>
    /// Cast into label colours; the order must match wherever colours are looked up by index.
    /// </summary>
    public enum Farbe
    {
        weiss,
        schwarz,
        blau,
        grau,
        rot,
        hellgrau,
        dunkelgrau,
        dunkelgruen,
        gelb,
        zwischengrau,
    };

    public enum Finanzstatus
    {
        einzelhaendler,
        lokalesUnternehmen,
        regionalesUnternehmen,
        mittelstaendler,
        grosserMittelstaendler,
        grossesUnternehmen,
        Konzern,
        grosserKonzern,
        weltweiterKonzern,
        globalPlayer,
    }

    public enum FitnesTrainerCharakter
    {
        keine,
        Zeitmanagement,
        Schleifer,
        LifeCoach,
        Ernaehrung,
    }

    public enum FollowerStufe
    {
        keineFollower,
        einPaarWenige,
        kleineGruppen,
        bescheideneAnzahl,
        normal,
        hoehereAnzahl,
        vieleFans,
        ganzeHorden,
        legionen,
    }

    public enum Gesundheittopmenu //Spielerposition für Menü Gesundheit
    {
        Laufband, //0
        Personal, //1
    };
    public enum HierachieStufe
    {
        Kapitaen,
        Mannschaftsrat,
        GestandenerSpieler,
        Mannschaftskamerad,
        Neuling,
    }
    public enum IPadmenu //Spielerposition für Menü Laptop
    {
        Sympathie,  //0
        SocialMedia,//1
        Eigentum,   //2
        Immobilienkauf, //3 
        Kommunikation, //4
    };

    public enum KompetenzStufe
    {
        schlecht,
        normal,
        gut,
        sehrgut,
        genial,
    }
    public enum Laptopmenu //Spielerposition für Menü Laptop
    {
        Kaufen,  //0
        Verkaufen,//1
        Lakieren,   //2
        Umparken, //position des topmenuelements
        Fahren, //Fahren anschalten
    };

    /// <summary>
    /// Used by LevelControll.LastLevel; Nichts means no previous scene and triggers the living-room
    /// fallback in Torschau.
    /// </summary>
    public enum LevelScenes
    {
        Nichts,
        BueroStart,
        Buero,
        Wohnzimmer,
        Casino,
        Trainigsplatz,
        Umkleide,
        Stadion,
        Garage,
        Torschau,
        Spieltagsschau,
        Spielengine,
        Preisverleihung,
    }

    /// <summary>
    /// The day choice for league rounds in WeltKalender.FillLigaSpiele (TagArtLiga 0 to 5).
    /// </summary>
    public enum LigaTagArt
    {
        ImmerSA,        //0
        SAFr,           //1
        AbendSpiele,    //2
        WCSpiele,       //3
        SamFreit,       //4
        ImmerSamSo,     //5
    }

    public enum MannschaftsPokale
    {
        Meisterschale,
        DFBPokal,
        LeagueCup,
        Supercup,
        Championsliga,
        ConferenceLiga,
        EuropSupercup,
        KlubWM,
        EuroPokal,
        NationsLiga,
        Alternative,
        AlternativeMeister2,
        Pokal_2,
        Pokal_3,
        Supercup_LufthansaPokal,
        VarianteWieDFb
    }

    public enum MannschaftsSuchRadius
    {
        weltweit,
        spielernation,
        bigFive,
        bigFiveUndSpielernation,
    }
    /// <summary>
    /// WeltTag.Monat numbers, 1 to 12.
    /// </summary>
    public enum Monat
    {
        Januar = 1,
        Februar,
        Maerz,
        April,
        Mai,
        Juni,
        Juli,
        August,
        September,
        Oktober,
        November,
        Dezember,
    }

    /// <summary>
    /// Nutzer.m_NationalteamVerfuegbarkeit, stored as a number in saves.
    /// </summary>
    public enum NationalteamVerfuegbarkeitsStatus
    {
        Internationalverfuegbar = 0,
        Pausiert = 1,
        Zurueckgetreten = 2,
    }

    public enum PCmenu //Spielerposition für Menü PC Optionen
    {
        Eigene,//0
        Statistik,//1
        Finanzen,
        Versicherung,//3
        Presse,//4
        PRundZeit,//5
        Mail,//6
    }

    public enum PersonalCoachCharakter
    {
        keine,
        Motivator,
        ExProfi,
        Mentalcoach,
        Menschenfreund,
    }

    public enum PhysioSpezialisierung
    {
        keine,
        Rehabilitation,
        FunktionellesTraining,
        Wellness,
        Stressabbau,
    }

    /// <summary>
    /// Kept parallel with SpielerPokale and MannschaftsPokale in order; search for 'Bild=' before
    /// changing entries.
    /// </summary>
    public enum PokalBildEnum
    { //wenn etwas verändert wird hier nach suchen 'Bild='
        EuropFussballer,
        BallondOr,
        Wohltaetigkeit1,
        Wohltaetigkeit2,
        AllstarNat,
        Torjaeger,
        Kanone,
        FudJahres,
        GoldenerSchuh,
        Weltfussballer,
        AllstarWelt,
        Meisterschale,
        DFBPokal,
        LeagueCup,
        Supercup,
        Championsliga,
        UefaCup,
        ConferenceLiga,
        EuropSupercup,
        KlubWM,
        WorldCup,
        EuroPokal,
        NationsLiga,
        Alternative,
        AlternativeMeister,
        Pokal_2,
        Pokal_3,
        Supercup_LufthansaPokal,
        VarianteWieDFb
    }
    /// <summary>
    /// Names for the stored cup type numbers Pokal.m_Pokaltyp (Pokal_H.PK_*), as WeltKalender
    /// uses them to find the days of each cup.
    /// </summary>
    public enum Pokaltyp
    {
        Pokal = Pokal_H.PK_NATPOKAL,                //3
        SuperCup = Pokal_H.PK_SUPERCUP,             //4
        Kontinenturnier = Pokal_H.PK_KMEISTER,      //5
        Turnier = Pokal_H.PK_WMEISTER,              //6
        Relegation = Pokal_H.PK_ABAUFSPIELE,        //7
        Superpokal = Pokal_H.PK_FREUNDSCHAFT,       //9
        Qualiturnier = Pokal_H.PK_QUALI_WM,         //10
        KlubWM = Pokal_H.PK_WMEISTER_CLUB,          //13
        Gruppenturnier = Pokal_H.PK_KMEISTERNATION, //14
        Ligapokal = Pokal_H.PK_NATPOKALLIGA,        //17
        Afrika = Pokal_H.PK_QUALI_EM,               //18
        SuperpokPLF = Pokal_H.PK_LAENDERFREUNDSCHAFT, //19
    }

    public enum PrestigeStufe
    {
        unbekannt,
        bekannt,
        beruehmt,
        weltberuehmt,
        legendaer,
    }

    public enum Publikum
    {
        normal,
        Idol,
        Hassfigur,
        graueMaus,
    }

    /// <summary>
    /// Index into Kontinent.m_Qualifikationen (two qualifier cups).
    /// </summary>
    public enum QualifikationType
    {
        Nationalmannschaft = 0,
        Verein = 1,
    }

    public enum SpecialSkill //bonus wenn in Geld sprich special
    {
        keiner,//0
        Ballmagnet, //1
        Speedster,//2
        Dribbler,//3
        Fuchs,//4
        Einstein,//5
        Sonnenschein,//6
        Hellseher,//7
        Zauberfuss,//8
        Kampfschwein,//9
        Monsterschuss,//10
        Augen,//11
        MeisterdesruhendenBalls,//12
        Kopfballungeheuer,//13
    }

    public enum SpielPlatz
    {
        nichtimKader,
        nuraufderBank,
        wurdeeingewechselt,
        aufdemFeld,
        wurdausgewechselt,
        verletzt,
        vorSpielVerletzt,
        VerletztnachWechsel,
        Hinausgestellt,
        AusgewechseltNachHinausstellung,
    }

    /// <summary>
    /// Its first eleven entries match PokalBildEnum in order, so pictures can share an index.
    /// </summary>
    public enum SpielerPokale
    {//wenn etwas verändert wird hier nach suchen 'Bild='
        EuropFussballer,
        BallondOr,
        Wohltaetigkeit1,
        Wohltaetigkeit2,
        AllstarNat,
        Torjaeger,
        Kanone,
        FudJahres,
        GoldenerSchuh,
        Weltfussballer,
        AllstarWelt,
        Credits,
        Weltmeister,
        WeltmeisterTK,
        WeltmeisterAllstar,
    }

    public enum Spielfeldposition
    {
        Torwart,
        Innenverteidiger,
        AussenverteidigerLinks,
        AussenverteidigerRechts,
        Mittelfeld,
        AussenStuermerRechts,
        AussenStuermerLinks,
        HaengendeSpitze,
        ZentralerStuermer,
        Verteidiger,
        Stuermer,
        Gesperrt,
        keine
    }

    public enum StaerkeStufe   //Leistungsklasse eigentlich Schulnoten1-10
    {
        miserabel,
        schlecht,
        brauchbar,
        gut,          //5-7
        sehrGut,
        spitze,
        klasse,
        ueberragend,
        weltklasse,    //8
        unvergleichlich,//10
    }

    public enum Strafe
    {
        keine,
        gelb,
        gelbrot,
        rot,
    }

    public enum Tendenz //für Sponsor-Story (KlubNachricht)
    {
        gleich, //0
        schlechter,
        vielschlechter,
        sehrvielschlechter,
        besser,
        vielbesser,
        sehrvielbesser,
    }

    public enum Torschaumenu //Spielerposition für Menü Laptop
    {
        Spiel,  //0
        Noten,//1
        Leistung,   //2
        Leistung2, //3 
    };

    public enum TrainerStimmung
    {
        /// <summary>
        /// keine is the database default; new values must be added after existing ones to keep
        /// stored numbers valid.
        /// </summary>
        keine,  // Standard Wert in der Datenbank
        vorsichtig,// aus der Datenbank im Sieg,unter Wert von 5
        mutig,//  Bei Torschuss, groß und bei weinig Möglichkeiten gegen Gegner
        nachgefuehl,
    }

    public enum TrainerUrteil // wird in Torschau abgefragt
    {
        keines,
        klar, // klar ist dabei großer Unterschied besser
        knapp, // besser gut aber nur in anderen Faktoren
        unverdient // hier besser bei vielen Faktoren, daher Torschuss in Datenbank ungenügend
        ,verletzt,
        gesperrt//gesperrt
    }

    public enum VerhandlungsSchirmStatus
    {
        aktiv,
        unterbrochen,
        gescheitert,
        abschluss
    }
    /// <summary>
    /// EventManager.CallEvent numbers for full-screen returns: 0 repaints the main level.
    /// </summary>
    public enum VollbildSchirme
    {
        HauptLevel = 0,
    }

    public enum Vorspielmenu //Spielerposition für Menü Frema lVorspiel
    {
        Spiel,//0
        Vergleich,
        Spieler,
        Spielerwechsel,//3
    };

    public enum Wechselfenster
    {
        erstesWechselfenster,
        wechselStop,
        zweitesWechselfenster,
        naechsteSaison,
    }

    public enum ZeitungMenue //zeigt an welche Zeitung geladen wird
    {
        SaisonendeZeitung,
        SpielZeitung,
        SaisonAnfang,
        keines,
    }

    public enum attribut
    {
        keines,
        hierachie,
        partnerglueck,
        glueck,
        kraftImSpiel,
        genesungszeit,
        monatszeit,
        abzugAuswaerts,
        ecke,
        elfer,
        freistoss,
        torschuss,
        zweikampf,
        bonusheim,
        Fouls,
        Natnominierung,
        FoulOpfer
    }

    public enum interviewArt // gibt den Charakter der Interviews vor z.B. nur Privat fragen
    {
        privat,
        sportlich,
        gemischt,
        vorDemSpiel,
        nachDemSpiel,
        beimTraining,
        zufall,
        keines,
    }

    public enum pressState
    { // wird in MouseMenue verwendet um den Zustand der Maustests zu bestimmen
        nothing,
        clicked,
        pressed,
    };

    public enum sonderwirkungEigentum
    {
        keine,
        mentaleStaerkeBonus,
        clevernessBonus,
        physisBonus,
        kopfballBonus,
        schnelligkeitBonus,
        zweikampfBonus,
        torinstinktBonus,
        spieluebersichtBonus,
        elfmeterBonus,
        ballbeherschungBonus,
        freistossBonus,
        stellungsSpielBonus,
        schussStaerkeBonus,
        schussTechnikBonus,
        zeitbonus
    }

    #endregion
}
