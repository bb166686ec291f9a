// The scenes' uGUI controls as the Unity scenes wire them: each button with the handler its click calls, a label
// (its Text child) and a place on the 1920 × 1080 screen, and the uGUI fields of the components that use them.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;

public static partial class Szenen
{
    /// <summary>Puts the component's object at (x, y) from the screen's top left, b × h pixels.</summary>
    static T Platz<T>(T teil, float x, float y, float b = 260f, float h = 60f) where T : Component
    {
        RectTransform rt = teil.gameObject.AddComponent<RectTransform>();
        rt.sizeDelta = new Vector2(b, h);
        rt.anchoredPosition = new Vector2(x + b / 2f, Screen.height - y - h / 2f);
        return teil;
    }

    /// <summary>Makes go a button at (x, y) that calls aktion; its label is a Text child (none: go's own text).</summary>
    static UnityEngine.UI.Button Knopf(GameObject go, string label, float x, float y, UnityAction aktion, float b = 260f)
    {
        if (label != null) Text(go.transform, "Text").text = label;
        UnityEngine.UI.Button knopf = Platz(go.AddComponent<UnityEngine.UI.Button>(), x, y, b);
        knopf.onClick.AddListener(aktion);
        return knopf;
    }

    static object Lesen(object o, string feld) =>
        o.GetType().GetField(feld, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);

    /// <summary>A table's four chips, each a button under its value that picks it.</summary>
    static void ChipKnoepfe(object tisch, Action<int> waehlen)
    {
        ChipHandler.ChipStruct[] chips = (ChipHandler.ChipStruct[])Lesen(tisch, "chips");
        for (int i = 0; i < chips.Length; i++)
        {
            int n = i;
            Knopf(chips[i].chipText.gameObject, null, 40 + 150 * i, 960, () => waehlen(n), 130);
        }
    }

    /// <summary>The casino's buttons: the table menu with the way out; per table its actions, chips and back to the
    /// menu; the pop-ups' OK. Along the bottom and right edges, clear of the roulette fields and the slot machine's lever.</summary>
    static void CasinoKnoepfe(Menu menue, GameObject menueUI, GameObject blackJackUI, Roulette roulette, RouletteHandler rHandler,
        BlackJack blackJack, BlackJackBets bjWetten, Hebel hebel, slotMachine slot)
    {
        string[] tische = { "Roulette", "Black Jack", "Spielautomat", "Casino verlassen" };
        UnityAction[] wahl = { menue.StartRoulette, menue.StartBlackJack, menue.StartSlotMachine, menue.Exit };
        for (int i = 0; i < tische.Length; i++) Knopf(Kind(menueUI.transform, tische[i]), tische[i], 360 + 320 * i, 960, wahl[i]);

        Knopf((GameObject)Lesen(roulette, "DrehButton"), "Drehen", 1620, 880, roulette.Spin);
        Knopf((GameObject)Lesen(roulette, "backButton"), "Zurück", 1620, 960, menue.OpenMenu);
        Knopf(Kind(menue.RoulettPop.transform, "OK"), "OK", 830, 880, rHandler.ClosePopUp);
        ChipKnoepfe(rHandler, ((ChipSelection)Lesen(roulette.GetComponent<RouletteBets>(), "chipSelection")).SetChip);

        string[] aktionen = { "Hit", "Stand", "Split", "Zurück" };
        UnityAction[] zuege = { blackJack.Hit_Pressed, blackJack.Stand_Pressed, blackJack.Split_Pressed, menue.OpenMenu };
        for (int i = 0; i < aktionen.Length; i++) Knopf(Kind(blackJackUI.transform, aktionen[i]), aktionen[i], 1620, 720 + 80 * i, zuege[i]);
        Knopf(Kind(blackJackUI.transform, "Einsatz+"), "Einsatz +", 660, 960, bjWetten.AddBet, 200);
        Knopf(Kind(blackJackUI.transform, "Einsatz-"), "Einsatz -", 880, 960, bjWetten.RemoveBet, 200);
        ChipKnoepfe(bjWetten, ((ChipSelection)Lesen(bjWetten, "chipSelection")).SetChip);

        Knopf(hebel.startButton, "Start", 660, 960, hebel.ziehen, 200);
        Knopf(hebel.backButton, "Zurück", 880, 960, menue.OpenMenu, 200);
        Knopf(Kind(menue.AutomatPop.transform, "OK"), "OK", 830, 880, slot.ClosePopUp);
        ChipKnoepfe(slot, slot.setEinsatzStufe);
    }

    /// <summary>The partner's phone canvas (GUIMenue): a message, a call with three answers, the dating message with
    /// three answers (one folder shows at a time), replay and close, her pictures and her clips; hidden until a message opens.</summary>
    static void HandyKnoepfe(GUIMenue g)
    {
        Transform c = g.CanvasBereichFreudin.transform;
        g.dasBild = Kind(c, "Bild").AddComponent<UnityEngine.UI.Image>();
        g.ResultBild = Kind(c, "ResultBild").AddComponent<UnityEngine.UI.Image>();
        for (int i = 0; i < 4; i++) g.FreundinBilder.Add((Sprite)Platzhalter(typeof(Sprite), "Freundin" + i));
        foreach (FieldInfo f in typeof(GUIMenue).GetFields())
            if (f.FieldType == typeof(List<UnityEngine.Video.VideoClip>))
                for (int i = 0; i < 26; i++) ((List<UnityEngine.Video.VideoClip>)f.GetValue(g)).Add(new UnityEngine.Video.VideoClip(f.Name + i, 3f));
        g.FolderNachricht = Kind(c, "Nachricht");
        g.FolderAnruf = Kind(c, "Anruf");
        g.DatingFolder = Kind(c, "Dating");
        g.NachrichtText = Platz(Text(g.FolderNachricht.transform, "Text"), 1220, 200, 640, 300);
        g.AnrufText = Platz(Text(g.FolderAnruf.transform, "Text"), 1220, 200, 640, 300);
        g.DAnrufText = Platz(Text(g.DatingFolder.transform, "Text"), 1220, 200, 640, 300);
        UnityEngine.UI.Text Antwort(GameObject folder, int i, Action<int> waehlen) =>
            Knopf(Kind(folder.transform, "Antwort" + (i + 1)), "", 1220, 520 + 80 * i, () => waehlen(i), 640).GetComponentInChildren<UnityEngine.UI.Text>();
        g.B1Text = Antwort(g.FolderAnruf, 0, g.Selektion);
        g.B2Text = Antwort(g.FolderAnruf, 1, g.Selektion);
        g.B3Text = Antwort(g.FolderAnruf, 2, g.Selektion);
        g.D1Text = Antwort(g.DatingFolder, 0, g.DatingSelektion);
        g.D2Text = Antwort(g.DatingFolder, 1, g.DatingSelektion);
        g.D3Text = Antwort(g.DatingFolder, 2, g.DatingSelektion);
        g.replay = Knopf(Kind(c, "Replay"), "Replay", 1220, 780, g.RePlay, 310).gameObject;
        Knopf(Kind(c, "Schliessen"), "Schließen", 1550, 780, g.Exit, 310);
        foreach (GameObject go in new[] { g.FolderNachricht, g.FolderAnruf, g.DatingFolder, g.CanvasBereichFreudin }) go.SetActive(false);
    }

    /// <summary>The award show's texts on the screen: the honour's title at the top, the five places and the
    /// credit lines below it, the all-stars on the right.</summary>
    static void PreisTexte(global::Preisverleihung preis)
    {
        foreach (TMPro.TextMeshPro titel in preis.TitelTextUI) Platz(titel, 460, 60, 1000, 80);
        for (int i = 0; i < preis.Platz.Count; i++) Platz(preis.Platz[i], 460, 200 + 70 * i, 900, 60);
        for (int i = 0; i < preis.CreditTexteText.Count; i++) Platz(preis.CreditTexteText[i], 460, 200 + 70 * i, 900, 60);
        for (int i = 0; i < preis.Allstar.Count; i++) Platz(preis.Allstar[i], 1420, 200 + 60 * i, 460, 50);
    }
}
