/*
 * Component holding two choices from the Mpunkte list, MenuepunktLinks and MenuepunktRechts, with
 * no behaviour of its own.
 */
using UnityEngine;



public class MouseMenue : MonoBehaviour
    {
    /// <summary>
    /// Values are numbered explicitly from 0 to 67 without gaps. Unity stores enum fields as their
    /// integer value, so changing a number changes what already saved scenes and prefabs refer to,
    /// and a new entry should take a new number. Several entries come in _An and _Aus pairs with
    /// consecutive numbers.
    /// </summary>
    public enum Mpunkte
    {
        Nichts = 0,
        TuerWohnzimmer = 1,
        TuerBuero = 2,
        TuerTraining = 3,
        TuerKabine = 4,
        TuerStadion = 5,
        TuerCasino = 6,
        PC = 7,
        PC_aus = 8,
        Tablet = 9,
        Tablet_aus = 10,
        FreundinVideo = 11,
        Familie = 12,
        Vertraege_An=13,
        Vertraege_Aus=14,
        beraterAngebote_An = 15,
        beraterAngebote_Aus = 16,
        NeustartPopUp=17,
        BetragsPopUp=18,
        sponsorAngebote_An = 19,
        sponsorAngebote_Aus = 20,
        sponsorUebersicht_An = 21,
        sponsorUebersicht_Aus = 22,
        vereinsAngebote_An = 23,
        vereinsAngebote_Aus = 24,
        vereinsAngebotUebersicht_An = 25,
        vereinsAngebotUebersicht_Aus = 26,
        speicherdialogPopup = 27,
        speicheranzeigedialog = 28,
        optionenDialog=29,
        EinstellungenDialog= 30,
        AufstellungsDialog= 31,
        KalenderDialog= 32,
        TuerGarage = 33,
        SchussTraining = 34,
        TVShow = 35,
        UrlaubsDialog= 36,
        Nationalteam= 37,
        folgevertraegeAn = 38,
        folgevertraegeAus = 39,
        SaisonZeitung = 40,
        AiltonScreen = 41,
        Video = 42,
        TorwandTraining = 43,
        SpielZeitung = 44,
        SaisonAnfangZeitung = 45,
        Wimpel= 46,
        torwartTraining = 47,
        Spieltag3D = 48,
        Newtonlinks = 49,
        Newtonrechts = 50,
        TaktikboardDialog = 51,
        MannschaftsratDialog = 52,
        Laptop = 53,
        Gesundheit = 54,
        Spielerinfo = 55,
        Erfolge = 56,
        Preisverleihung = 57,
        Torschau = 58,
        Vorspiel = 59,
        TaktikboardDialogSpiel = 60,
        Credits = 61,
        Einzoom = 62,
        Auszoom = 63,
        leihAngebote_An = 64,
        leihAngebote_Aus = 65,
        leihAngebotUebersicht_An = 66,
        leihAngebotUebersicht_Aus = 67,

    }
    /// <summary>
    /// Both fields start as Nichts, the zero value, until they are set in the inspector or by code.
    /// </summary>
    public Mpunkte MenuepunktLinks;
    public Mpunkte MenuepunktRechts;
}
