// The rooms' main cameras and their 3D hotspots, as the room scenes hold them: objects tagged 3DGUI
// with a box collider, a MouseMenue (the left and right click's Mpunkte) and a MouseHover, which
// Grafik_MouseHandler finds through Camera.main and a raycast from the mouse.
using UnityEngine;
using M = MouseMenue.Mpunkte;

public static partial class Szenen
{
    /// <summary>The room's main camera at ort, turned by winkel; its RotateMoveCamera (which the
    /// zoom and pennant points steer) keeps that view.</summary>
    static Camera Raumkamera(Transform r, Vector3 ort, Vector3 winkel, bool buero = false)
    {
        GameObject go = Kind(r, "Main Camera");
        go.tag = "MainCamera";
        go.transform.localPosition = ort;
        go.transform.localEulerAngles = winkel;
        RotateMoveCamera dreh = go.AddComponent<RotateMoveCamera>();
        dreh.Camera = go;
        dreh.BueroCam = buero;
        dreh.minX = dreh.maxX = winkel.y;
        dreh.minY = dreh.maxY = -winkel.x;
        return go.AddComponent<Camera>();
    }

    /// <summary>Makes obj a hotspot, a thin box facing the camera 5 units in front of it, where the
    /// screen shows place number platz of a grid: 7 a row from (480, 350) in steps of 200 pixels
    /// (top-left origin), right of the side menu.</summary>
    static GameObject Punkt(Camera k, GameObject obj, int platz, M links, M rechts = M.Nichts)
    {
        obj.tag = "3DGUI";
        obj.transform.position = k.ScreenToWorldPoint(new Vector3(480 + 200 * (platz % 7), 1080 - 350 - 200 * (platz / 7), 5f));
        obj.transform.rotation = k.transform.rotation;
        obj.AddComponent<BoxCollider>().size = new Vector3(1f, 1f, 0.1f);
        MouseMenue menue = obj.AddComponent<MouseMenue>();
        menue.MenuepunktLinks = links;
        menue.MenuepunktRechts = rechts;
        MouseHover hover = obj.AddComponent<MouseHover>();
        hover.ObjectLayer = obj;
        hover.hoverTextmesh = obj.AddComponent<TMPro.TextMeshPro>();
        hover.hoverTextmesh.text = links.ToString();
        return obj;
    }

    /// <summary>The office's camera (the view the tutorial holds) and hotspots: the doors, the goal
    /// wall, the desk's letters, folders, phone and monitor, pennant, flag, the Newton's cradle (tagged
    /// Newton) and the shelves.</summary>
    static void BueroPunkte(Transform r, WorkSpaceVisibilityController b)
    {
        Camera k = Raumkamera(r, new Vector3(4.559f, 1.275f, 3.288f), new Vector3(6f, 90f, 0f), true);
        int i = 0;
        foreach (M m in new[] { M.TuerWohnzimmer, M.TuerKabine, M.TuerGarage, M.TorwandTraining, M.KalenderDialog, M.AiltonScreen, M.Erfolge })
            Punkt(k, Kind(r, m.ToString()), i++, m);
        Punkt(k, Kind(r, "Monitor"), i++, M.PC, M.PC_aus);
        Punkt(k, b.getWimpelMaterial.gameObject, i++, M.Wimpel);
        Punkt(k, b.getFahnenMaterial.gameObject, i++, M.Nationalteam);
        Punkt(k, b.Handy, i++, M.FreundinVideo);
        Punkt(k, Kind(r, "Vertraege"), i++, M.Vertraege_An, M.Vertraege_Aus);
        Punkt(k, Kind(r, "BeraterBrief"), i++, M.beraterAngebote_An, M.beraterAngebote_Aus);
        Punkt(k, b.sponsorBrief, i++, M.sponsorAngebote_An, M.sponsorAngebote_Aus);
        Punkt(k, b.sponsorOrdner, i++, M.sponsorUebersicht_An, M.sponsorUebersicht_Aus);
        Punkt(k, b.vereinsBrief, i++, M.vereinsAngebote_An, M.vereinsAngebote_Aus);
        Punkt(k, b.vereinsOrdner, i++, M.vereinsAngebotUebersicht_An, M.vereinsAngebotUebersicht_Aus);
        Punkt(k, b.leihBrief, i++, M.leihAngebote_An, M.leihAngebote_Aus);
        Punkt(k, b.leihOrdner, i++, M.leihAngebotUebersicht_An, M.leihAngebotUebersicht_Aus);
        Punkt(k, b.nextSeasonOrdner, i++, M.folgevertraegeAn, M.folgevertraegeAus);
        Punkt(k, Kind(r, "Zoom"), i++, M.Einzoom, M.Auszoom);
        Punkt(k, Kind(r, "Regal"), i++, M.optionenDialog, M.EinstellungenDialog);
        Punkt(k, Kind(r, "Speicher"), i++, M.speicherdialogPopup, M.speicheranzeigedialog);
        GameObject newton = Kind(r, "Newton");
        newton.tag = "Newton";
        NewtonCradle wiege = newton.AddComponent<NewtonCradle>();
        wiege.linkeKugel = Kind(newton.transform, "KugelLinks").AddComponent<Rigidbody>();
        wiege.rechteKugel = Kind(newton.transform, "KugelRechts").AddComponent<Rigidbody>();
        Punkt(k, Kind(newton.transform, "Links"), i++, M.Newtonlinks);
        Punkt(k, Kind(newton.transform, "Rechts"), i, M.Newtonrechts);
    }

    /// <summary>The living room's: the doors to office and casino, video shelf and TV, tablet,
    /// phone, newspapers, treadmill or wheelchair (one place), the pictures (one place) and the
    /// holiday brochure.</summary>
    static void WohnzimmerPunkte(Transform r, WohnzimmerVisibilityController w)
    {
        Camera k = Raumkamera(r, Vector3.zero, Vector3.zero);
        Punkt(k, Kind(r, "TuerBuero"), 0, M.TuerBuero);
        Punkt(k, Kind(r, "TuerCasino"), 1, M.TuerCasino);
        Punkt(k, Kind(r, "Video"), 2, M.Video);
        Punkt(k, Kind(r, "Fernseher"), 3, M.TVShow);
        Punkt(k, Kind(r, "Tablet"), 4, M.Tablet, M.Tablet_aus);
        Punkt(k, w.Handy, 5, M.FreundinVideo);
        Punkt(k, w.zeitung, 6, M.SpielZeitung);
        Punkt(k, Kind(r, "Zeitungen"), 7, M.SaisonZeitung, M.SaisonAnfangZeitung);
        Punkt(k, w.Laufband, 8, M.Gesundheit);
        Punkt(k, w.Rollstuhl, 8, M.Gesundheit);
        foreach (GameObject bild in w.Bilder) Punkt(k, bild, 9, M.Familie);
        Punkt(k, Kind(r, "Urlaub"), 10, M.UrlaubsDialog);
    }

    /// <summary>The dressing room's: the doors to office, arena and training pitch, the pennant, the
    /// player's shirt, the boards of lineup, tactics and team council, and the trainings' balls.</summary>
    static void UmkleidePunkte(Transform r, KabineVIsibilityController u)
    {
        Camera k = Raumkamera(r, Vector3.zero, Vector3.zero);
        Punkt(k, u.bueroTuer, 0, M.TuerBuero);
        Punkt(k, u.arenaTuer, 1, M.TuerStadion);
        Punkt(k, Kind(r, "TuerTraining"), 2, M.TuerTraining);
        Punkt(k, u.Wimpel, 3, M.Wimpel);
        Punkt(k, u.kabinenTrikots[0].gameObject, 4, M.Spielerinfo);
        int i = 5;
        foreach (M m in new[] { M.AufstellungsDialog, M.TaktikboardDialog, M.MannschaftsratDialog, M.SchussTraining, M.torwartTraining, M.Spieltag3D })
            Punkt(k, Kind(r, m.ToString()), i++, m);
    }

    /// <summary>The garage's: the door to the office, the six parking slots and the laptop (the car
    /// dealer and paint shop).</summary>
    static void GaragePunkte(Transform r, GetGarageCars g)
    {
        Camera k = Raumkamera(r, Vector3.zero, Vector3.zero);
        Punkt(k, Kind(r, "TuerBuero"), 0, M.TuerBuero);
        for (int i = 0; i < 6; i++) Punkt(k, g.CarSlots[i], i + 1, M.Laptop);
        Punkt(k, Kind(r, "Laptop"), 7, M.Laptop);
    }
}
