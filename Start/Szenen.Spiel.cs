// Scene 12's shown chances and buttons, as the scene holds them: the shot scenes under the scene manager
// (a ball, camera and keeper spot each), the scene data, one timeline per kind of chance with its signals
// (the start, the whistle, the decision and, after a won duel, the shot), and the uGUI buttons of the
// match engine and its ticker with the handlers the scene wires.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Timeline;
using UI = UnityEngine.UI;

public static partial class Szenen
{
    /// <summary>The scene data (SzenenData, German): per kind of chance one scene, named as its timeline, with its texts and actions.</summary>
    const string SzenenDaten = "typ;pos;schuss_auswahl;id;situation;text1;text2;aktion1;aktion2\n"
        + "Elfmeter;elfmeter;mitte,links,rechts;elfmeter_01;{A0} legt sich den Ball zurecht.;Schießen;Abgeben;schuss;mitspieler\n"
        + "Eckball;16m_mitte;mitte,links,rechts;eckball_01;Die Ecke kommt zu {A0}.;Schießen;Abgeben;schuss;mitspieler\n"
        + "Freistoss;16m_mitte;mitte,links,rechts,heber;freistoss_01;{A0} steht am Freistoß.;Schießen;Abgeben;schuss;mitspieler\n"
        + "Zweikampf;16m_mitte;mitte,links,rechts;zweikampf_01;{A0} gegen {D0}.;Zweikampf;Abgeben;zweikampf;mitspieler\n"
        + "Torschuss;16m_mitte;mitte,links,rechts;torschuss_01;{A0} kommt zum Schuss.;Schießen;Abgeben;schuss;mitspieler\n"
        + "Steilpass;16m_mitte;mitte,links,rechts;steilpass_01;{A1} spielt {A0} steil.;Laufduell;Abgeben;laufduell;mitspieler\n"
        + "EckballK;16m_mitte;mitte,pike;eckballk_01;Die Ecke fliegt auf {A0}.;Kopfball;Abgeben;kopfball;mitspieler\n";

    /// <summary>The shot scenes (x of the ball, metres before the goal line), the timelines, the dialogs' buttons.</summary>
    static void SpielSzenen(Transform r, List<Component> teile, SzenenManager szenen)
    {
        Transform tor = szenen.objGoal.transform;
        SzenenData daten = szenen.gameObject.AddComponent<SzenenData>();
        daten.fileSzenenData = new[] { new TextAsset(SzenenDaten), new TextAsset(SzenenDaten) };

        // The timelines: the ball dummy's track (its spot 17 m before the goal), the camera behind it, the signals.
        TimelineManager zeitleisten = (TimelineManager)teile.Find(t => t is TimelineManager);
        GameObject dummy = zeitleisten.ballManager.BallDummy;
        dummy.transform.position = tor.position + new Vector3(0f, 0.11f, -17f);
        Kind(dummy.transform, "Schatten");
        Animator ballTier = dummy.AddComponent<Animator>();
        zeitleisten.cameraManager.TimelineCamera.transform.position = tor.position + new Vector3(0f, 1.3f, -23f);
        zeitleisten.TimeLineKategorien.Clear();
        foreach (string kat in Enum.GetNames(typeof(SzenenManager.SzenenKat)))
        {
            GameObject kategorie = Kind(zeitleisten.transform, kat);
            zeitleisten.TimeLineKategorien.Add(kategorie);
            GameObject go = Kind(kategorie.transform, "Timeline_" + kat + "_01");
            TimelineAsset zeitleiste = ScriptableObject.CreateInstance<TimelineAsset>();
            zeitleiste.name = go.name;
            // The scene runs on past its signals (the pass or the shot after the decision), so its director still plays when a choice is made.
            zeitleiste.durationMode = TimelineAsset.DurationMode.FixedLength;
            zeitleiste.fixedDuration = 6.0;
            UnityEngine.Playables.PlayableDirector regie = go.AddComponent<UnityEngine.Playables.PlayableDirector>();
            regie.playableAsset = zeitleiste;
            regie.SetGenericBinding(zeitleiste.CreateTrack<AnimationTrack>("Ball"), ballTier);
            MarkerTrack signale = zeitleiste.CreateTrack<MarkerTrack>("Signale");
            SignalReceiver empfaenger = go.AddComponent<SignalReceiver>();
            var zeiten = new List<(double, UnityAction)> { (0.0, zeitleisten.SignalIntroStart), (1.0, zeitleisten.SignalSchiriPfeift), (2.0, zeitleisten.SignalIntroEnd) };
            // After a won duel (a duel, a through ball, a header) the timeline runs on to the shot.
            if (kat == "Zweikampf" || kat == "Steilpass" || kat == "EckballK") zeiten.Add((4.0, zeitleisten.SignalSchuss));
            foreach (var (zeit, reaktion) in zeiten)
            {
                SignalAsset signal = ScriptableObject.CreateInstance<SignalAsset>();
                signal.name = reaktion.Method.Name;
                signale.CreateMarker<SignalEmitter>(zeit).asset = signal;
                UnityEvent ereignis = new UnityEvent();
                ereignis.AddListener(reaktion);
                empfaenger.AddReaction(signal, ereignis);
            }
        }

        // The buttons and their handlers.
        DlgSpielerEntscheidung entscheidung = szenen.dlgSpielerEntscheidung.AddComponent<DlgSpielerEntscheidung>();
        for (int i = 1; i <= 3; i++)
        {
            int nr = i;
            GameObject knopf = Kind(entscheidung.transform, "button" + nr);
            knopf.AddComponent<UI.Button>().onClick.AddListener(() => entscheidung.OnClickButtonEntscheidung(nr));
            Setzen(entscheidung, "button" + nr, knopf);
            Setzen(entscheidung, "textButton" + nr, Text(knopf.transform, "Text"));
        }
        entscheidung.textInfo = Text(entscheidung.transform, "textInfo");
        entscheidung.PassInfo = Kind(entscheidung.transform, "PassInfo");
        DlgHinweis hinweis = (DlgHinweis)teile.Find(t => t is DlgHinweis);
        Kind(hinweis.groupCanvas.transform, "OK").AddComponent<UI.Button>().onClick.AddListener(hinweis.OnButtonOK);
        SpielerInfoWerte werte = szenen.spielerInfoWerte;
        // The info panel's six bars a side and its lines of traits.
        werte.powerbarsMe = Reihe<Powerbar>(werte.transform, "powerbarMe", 6);
        werte.powerbarsOther = Reihe<Powerbar>(werte.transform, "powerbarOther", 6);
        werte.myEigenschaft = Reihe<UI.Text>(werte.transform, "myEigenschaft", 20);
        werte.otherEigenschaft = Reihe<UI.Text>(werte.transform, "otherEigenschaft", 20);
        foreach (Powerbar balken in werte.powerbarsMe.Concat(werte.powerbarsOther)) Verdrahten(balken.gameObject, teile, new Dictionary<string, GameObject>(), balken.transform, balken);
        UI.Button[] sonder = { werte.mySonder1Button, werte.mySonder2Button, werte.mySonder3Button };
        for (int i = 0; i < 3; i++) { int nr = i; sonder[i].onClick.AddListener(() => werte.SonderFahButtonKlick(nr)); }
        TickerGUI tickerGUI = (TickerGUI)teile.Find(t => t is TickerGUI);
        tickerGUI.PlayButton.GetComponent<UI.Button>().onClick.AddListener(TickerGUI.GameButtonFortsetzen);
        tickerGUI.PlayButtonMulti.GetComponent<UI.Button>().onClick.AddListener(TickerGUI.GameButtonFortsetzen);
        tickerGUI.PauseButton.GetComponent<UI.Button>().onClick.AddListener(TickerGUI.GameButtonPausieren);
        tickerGUI.PauseButtonMulti.GetComponent<UI.Button>().onClick.AddListener(TickerGUI.GameButtonPausieren);
        tickerGUI.mySonder1Button.onClick.AddListener(() => tickerGUI.SonderKampfKlick(0));
        tickerGUI.mySonder1ButtonMulitAusw.onClick.AddListener(() => tickerGUI.SonderKampfKlick(2));
        tickerGUI.mySonder2Button.onClick.AddListener(() => tickerGUI.Auswechselwunsch(0));
        tickerGUI.mySonder2ButtonMulitAusw.onClick.AddListener(() => tickerGUI.Auswechselwunsch(2));
        // The ticker prefab's continue and half-time buttons and its shot-type picture, pressed on the made ticker.
        SC_MouseHandler maus = szenen.gameStarter.PrefabpieltagTicker.GetComponent<SC_MouseHandler>();
        maus.WeiterButton.onClick.AddListener(() => SC_MouseHandler.instance.Klickbutton());
        maus.HZButton.AddComponent<UI.Button>().onClick.AddListener(() => SC_MouseHandler.instance.Klickbutton());
        maus.schussart.Schussbild.gameObject.AddComponent<UI.Button>().onClick.AddListener(() => SC_MouseHandler.instance.KlickbuttonSchussart());
    }

    static T[] Reihe<T>(Transform eltern, string name, int anzahl) where T : Component
    {
        T[] reihe = new T[anzahl];
        for (int i = 0; i < anzahl; i++) reihe[i] = Kind(eltern, name + i).AddComponent<T>();
        return reihe;
    }
}
