// Scene 12's goal-wall and penalty game, as the scene would hold it: the shot places under the scene manager, the pitch,
// the goal mouth's trigger, the goal's frame and net, the out zones, the ball's and the keeper's colliders, and the game's
// uGUI controls with their handlers.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public static partial class Szenen
{
    /// <summary>The goal line lies at z 46.16 (the keeper's place), the goal is 7.32 wide and 2.44 high around x 0.</summary>
    const float Torlinie = 46.16f;

    /// <summary>The goal-wall game's parts in the match scene r: the shot places that GameStarter and STTraining show
    /// (dummies of ball, camera and keeper; x, z of the ball), the pitch, the trigger behind the goal line with its
    /// GoalCollider, the keeper's block before the goal and his hands, the aiming plane at the goal line, and the
    /// start dialog (shoot, team-mate, spin points), the notice's OK, the training panel and the test menu (key O).</summary>
    static void Torwand(Transform r, List<Component> teile, Dictionary<string, GameObject> objekte, Transform ui)
    {
        GameStarter starter = (GameStarter)teile.Find(t => t is GameStarter);
        SzenenManager szenen = starter.szenenManager;
        foreach (var (name, x, z) in new[] { ("Elfmeter", 0f, Torlinie - 11f), ("16m_links", -13f, 31f), ("16m_halblinks", -7f, 29f),
            ("16m_mitte", 0f, 28f), ("16m_halbrechts", 7f, 29f), ("16m_rechts", 13f, 31f) })
        {
            Transform platz = Kind(szenen.transform, name).transform;
            Vector3 ball = new Vector3(x, 0.11f, z);
            Kind(platz, "dummyBall").transform.position = ball;
            Kind(platz, "dummyCamera").transform.position = ball + (ball - new Vector3(0f, 0.11f, Torlinie)).normalized * 5f;
            Kind(platz, "dummyGoalkeeper").transform.position = new Vector3(0f, -0.17f, Torlinie);
            platz.gameObject.SetActive(false);
        }
        // The scene data that the inspector holds until a match's chance sets its own: a shot (the keeper training reads it).
        szenen.curSzeneData = new SzenenData.CSzeneData { aktion = new[] { "schuss" } };
        Box(Kind(r, "Rasen"), new Vector3(0f, -0.5f, 0f), new Vector3(200f, 1f, 200f));
        starter.ballManager.Ball.AddComponent<SphereCollider>().radius = 0.11f;
        szenen.objGoal.transform.position = new Vector3(0f, 0f, Torlinie);
        GameObject tor = Kind(szenen.objGoal.transform, "TORTRIGGER");
        Box(tor, new Vector3(0f, 1.22f, Torlinie + 0.9f), new Vector3(7.32f, 2.44f, 1.6f)).isTrigger = true;
        GoalCollider treffer = tor.AddComponent<GoalCollider>();
        treffer.gameStarter = starter;
        treffer.objBall = starter.ballManager.Ball;
        // The posts, bar and net that the ball's BallHitSomething tells by name, and the out zones beyond the goal line and
        // the side lines (AusCollider: a shown chance's ball that goes out ends as Abschlag).
        foreach (var (name, x, y, z, b, h, t) in new[] { ("PfostenLinks", -3.72f, 1.22f, 0f, 0.12f, 2.44f, 0.12f),
            ("PfostenRechts", 3.72f, 1.22f, 0f, 0.12f, 2.44f, 0.12f), ("Latte", 0f, 2.5f, 0f, 7.56f, 0.12f, 0.12f),
            ("NetzHinten", 0f, 1.22f, 2f, 7.32f, 2.44f, 0.05f), ("NetzOben", 0f, 2.5f, 1f, 7.32f, 0.05f, 2f),
            ("NetzLinks", -3.72f, 1.22f, 1f, 0.05f, 2.44f, 2f), ("NetzRechts", 3.72f, 1.22f, 1f, 0.05f, 2.44f, 2f),
            ("AusHinten", 0f, 10f, 27.1f, 200f, 20f, 50f), ("AusLinks", -51.89f, 10f, 1.05f, 96.22f, 20f, 2.1f),
            ("AusRechts", 51.89f, 10f, 1.05f, 96.22f, 20f, 2.1f), ("AusSeiteLinks", -67f, 10f, -52.5f, 66f, 20f, 105f),
            ("AusSeiteRechts", 67f, 10f, -52.5f, 66f, 20f, 105f) })
        {
            BoxCollider box = Box(Kind(szenen.objGoal.transform, name), new Vector3(x, y, Torlinie + z), new Vector3(b, h, t));
            if (!name.StartsWith("Aus")) continue;
            box.isTrigger = true;
            AusCollider aus = box.gameObject.AddComponent<AusCollider>();
            aus.manager = szenen;
            aus.objBall = starter.ballManager.Ball;
        }
        GoalKeeperAI_Mixamo keeper = starter.goalKeeperAI_Mixamo;
        keeper.TorBlock.name = "TorBlock";
        Box(keeper.TorBlock, new Vector3(0f, 1.22f, Torlinie - 0.5f), new Vector3(7.32f, 2.44f, 0.6f));
        keeper.TorBlock.SetActive(false);
        keeper.rightHandLive.transform.SetParent(keeper.transform, false);
        keeper.leftHandLive.transform.SetParent(keeper.transform, false);
        AimingManager zielen = starter.aimingManager;
        Box(zielen.aimingCollider, new Vector3(0f, 4f, Torlinie), new Vector3(200f, 10f, 0.1f)).isTrigger = true;
        zielen.distanceGauge.objCam = szenen.objCamera;
        zielen.movementSimulator.virtualTarget = zielen.virtualTarget;
        zielen.movementSimulator.aimingTarget = zielen.aimingTarget;
        zielen.movementSimulator.objCollider = new GameObject[0];
        zielen.mainCanvas.gameObject.AddComponent<RectTransform>().sizeDelta = new Vector2(1920f, 1080f);
        foreach (GameObject go in new[] { zielen.canvasAimingIcon, zielen.canvasShootGauge, zielen.distanceGauge.gameObject, zielen.distanceGauge.imageAction })
            go.AddComponent<RectTransform>();

        // The match's sound effects (the shot's kick), on their four sources.
        SpielEffekte effekte = Kind(r, "SpielEffekte").AddComponent<SpielEffekte>();
        for (int i = 0; i < 7; i++) effekte.Clips.Add(AudioClip.Create("Effekt" + i, 1f));
        Verdrahten(effekte.gameObject, teile, objekte, ui, effekte);

        PlayerManager spieler = starter.playerManager;
        spieler.dlgStart = szenen.dlgStart = szenen.dlgStartControl.gameObject;
        Transform start = Fenster(spieler.dlgStart, 960f, 150f);
        Knopf(start, "Schießen", -150f, 0f, spieler.OnClickSchiessen);
        Knopf(start, "Mitspieler", 150f, 0f, spieler.OnClickMitspieler);
        BallSpinPoint spin = szenen.ballSpinPoint;
        spin.transform.SetParent(start, false);
        Fenster(spin.gameObject, 0f, 120f);
        for (int i = 0; i < spin.spinPoint.Length; i++)
        {
            int punkt = i;
            Fenster(spin.spinPoint[i], i * 110f - 330f, 0f).gameObject.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(() => spin.OnClickSpinPoint(punkt));
        }
        DlgHinweis hinweis = (DlgHinweis)teile.Find(t => t is DlgHinweis);
        Transform gruppe = Fenster(hinweis.groupCanvas, 960f, 540f);
        hinweis.textHinweis.transform.SetParent(gruppe, false);
        Knopf(gruppe, "OK", 0f, -80f, hinweis.OnButtonOK);

        STTraining training = starter.gameObject.AddComponent<STTraining>();
        Verdrahten(starter.gameObject, teile, objekte, ui, training);
        Knopf(Fenster(training.CanvasDebugTraining, 1700f, 600f), "Variante spielen", 0f, 0f, training.OnClickPlayVariante);
        GameMenu menue = starter.grpButtonsMenu.AddComponent<GameMenu>();
        Transform menuePlatz = Fenster(starter.grpButtonsMenu, 200f, 600f);
        Knopf(menuePlatz, "Torwand", 0f, 180f, menue.OnClickPlayTorwand);
        Knopf(menuePlatz, "Torwart", 0f, 120f, menue.OnClickPlayTorwart);
        menue.btnSpieltag = Knopf(menuePlatz, "Spieltag", 0f, 60f, menue.OnClickSpieltag);
        Knopf(menuePlatz, "Training", 0f, 0f, menue.OnClickTraining);
        starter.grpButtonsMenu.SetActive(false);
    }

    static BoxCollider Box(GameObject go, Vector3 mitte, Vector3 groesse)
    {
        go.transform.position = mitte;
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = groesse;
        return box;
    }

    /// <summary>Gives a uGUI object its place (from its parent's, or from the screen's bottom left).</summary>
    static Transform Fenster(GameObject go, float x, float y)
    {
        go.AddComponent<RectTransform>().anchoredPosition = new Vector2(x, y);
        return go.transform;
    }

    static GameObject Knopf(Transform eltern, string text, float x, float y, UnityAction klick)
    {
        GameObject knopf = Kind(eltern, text);
        RectTransform platz = knopf.AddComponent<RectTransform>();
        platz.anchoredPosition = new Vector2(x, y);
        platz.sizeDelta = new Vector2(240f, 50f);
        knopf.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(klick);
        Text(knopf.transform, "Text").text = text;
        return knopf;
    }
}
