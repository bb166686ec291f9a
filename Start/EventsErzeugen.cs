using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The message editor's scene (the loading scene with NachrichtenEditor.sichtbar set, as the editor's
/// scene sets it), run as "dotnet run --project Start -- --editor". With "--neu" it first writes
/// welt/Config/Events/Aktionen.gge, Events.gge and Interview.gge anew: the entries below, made with
/// the game's classes into the editor's catalogues and saved with their own save code. One entry for
/// each category the game asks for (an interview question with the three answers its page offers),
/// each result with one effect; the German texts are the keys of
/// the rows in welt/Language/Aktionen_*, Events_*, EventsResult_* and Interview_*.
/// </summary>
public static class EventsErzeugen
{
    public static void EditorStarten(bool neu)
    {
        Szenen.Registrieren();
        UnityEngine.StandIn.Player.RegisterScene("LoadLevel", 1, () => UnityEngine.StandIn.Player.Build(() => { Szenen.LoadLevel(); Object.FindObjectOfType<NachrichtenEditor>().sichtbar = true; }));
        SceneManager.LoadScene(1);
        UnityEngine.StandIn.Player.RunFrame();
        if (!neu) return;
        NachrichtenEditor editor = NachrichtenEditor.instance;
        while (!editor.geladen) UnityEngine.StandIn.Player.RunFrame();
        NutzerAktionen a = editor.AlleAktionen;
        a.m_Aktionen.Clear();
        Neu(a.m_Aktionen, 1, Enums.Aktionskategorien.SocialMedia, "Foto vom Training posten", ("Deine Fans mögen das Foto.", Wirk_H.WirkungsArt.Follower, 10));
        Neu(a.m_Aktionen, 2, Enums.Aktionskategorien.SpielerSympathie, "Mitspieler zum Essen einladen", ("Der Mitspieler freut sich.", Wirk_H.WirkungsArt.Spielersympahtie, 5));
        Neu(a.m_Aktionen, 3, Enums.Aktionskategorien.FanSympathie, "Autogramme geben", ("Die Fans jubeln dir zu.", Wirk_H.WirkungsArt.Fansympahtie, 5));
        Neu(a.m_Aktionen, 4, Enums.Aktionskategorien.TrainerSymphatie, "Mit dem Trainer sprechen", ("Der Trainer hört dir zu.", Wirk_H.WirkungsArt.Trainersympathie, 5));
        Neu(a.m_Aktionen, 5, Enums.Aktionskategorien.PresseSympathie, "Einem Reporter antworten", ("Die Presse schreibt gut über dich.", Wirk_H.WirkungsArt.Mediensympathie, 5));
        Neu(a.m_Aktionen, 6, Enums.Aktionskategorien.Ailton, "Ailton um Rat fragen", ("Ailton macht dir Mut.", Wirk_H.WirkungsArt.Glueck, 2));
        Neu(a.m_Aktionen, 7, Enums.Aktionskategorien.MannschaftsSympathie, "Die Mannschaft einladen", ("Die Mannschaft feiert mit dir.", Wirk_H.WirkungsArt.Mannschaftssympathie, 3));
        Neu(a.m_Aktionen, 8, Enums.Aktionskategorien.MannschaftsHierachieVerein, "In der Kabine das Wort ergreifen", ("Die Mitspieler hören auf dich.", Wirk_H.WirkungsArt.HierachieBonusVerein, 10));
        Neu(a.m_Aktionen, 9, Enums.Aktionskategorien.MannschaftsHierachieNational, "In der Nationalelf vorangehen", ("Die Nationalspieler folgen dir.", Wirk_H.WirkungsArt.HierachieBonusNational, 10));
        Neu(a.m_Aktionen, 10, Enums.Aktionskategorien.Beziehung, "Mit dem Partner essen gehen", ("Ein schöner Abend zu zweit.", Wirk_H.WirkungsArt.Partnerglueck, 5));
        Neu(a.m_Aktionen, 11, Enums.Aktionskategorien.Erziehung, "Mit dem Kind spielen", ("Dein Kind lacht.", Wirk_H.WirkungsArt.Glueck, 5));
        Neu(a.m_Aktionen, 12, Enums.Aktionskategorien.Charakterbildung, "An der eigenen Führung arbeiten", ("Du trittst sicherer auf.", Wirk_H.WirkungsArt.anfuehrerSturBonus, 5));
        a.letzteNr = 12;
        NutzerEvents e = editor.AlleEvents;
        e.m_Events.Clear();
        Neu(e.m_Events, 101, Enums.Aktionskategorien.wochenEvents, "Ein Freund lädt dich zu einer Feier ein.", ("Zusagen", Wirk_H.WirkungsArt.Glueck, 5), ("Absagen", Wirk_H.WirkungsArt.Fitness, 2));
        Neu(e.m_Events, 102, Enums.Aktionskategorien.trainingsEvents, "Nach dem Training bist du erschöpft.", ("Eisbad nehmen", Wirk_H.WirkungsArt.Fitness, 3), ("Gleich nach Hause", Wirk_H.WirkungsArt.Glueck, 2));
        e.letzteNr = 102;
        NutzerInterviews i = editor.AlleInterviewFragen;
        i.m_Interviews.Clear();
        Neu(i.m_Interviews, 201, Enums.Aktionskategorien.sportInterview, "Wie siehst du deine Form?", ("Ich bin gut in Form.", Wirk_H.WirkungsArt.Mediensympathie, 3), ("Es läuft nicht gut.", Wirk_H.WirkungsArt.Fansympahtie, -2), ("Ich arbeite jeden Tag daran.", Wirk_H.WirkungsArt.Trainersympathie, 2));
        Neu(i.m_Interviews, 202, Enums.Aktionskategorien.privatInterview, "Was machst du in deiner Freizeit?", ("Ich bin gern bei der Familie.", Wirk_H.WirkungsArt.Fansympahtie, 2), ("Das ist privat.", Wirk_H.WirkungsArt.Mediensympathie, -2), ("Ich lese gern.", Wirk_H.WirkungsArt.Glueck, 1));
        Neu(i.m_Interviews, 203, Enums.Aktionskategorien.vorSpielInterview, "Was erwartest du vom Spiel?", ("Wir wollen gewinnen.", Wirk_H.WirkungsArt.Fansympahtie, 2), ("Der Gegner ist stark.", Wirk_H.WirkungsArt.Mediensympathie, 1), ("Schauen wir mal.", Wirk_H.WirkungsArt.Mediensympathie, -1));
        Neu(i.m_Interviews, 204, Enums.Aktionskategorien.nachSpielInterview, "Wie war das Spiel für dich?", ("Die Mannschaft hat gekämpft.", Wirk_H.WirkungsArt.Mannschaftssympathie, 2), ("Ich bin unzufrieden.", Wirk_H.WirkungsArt.Mediensympathie, 2), ("Kein Kommentar.", Wirk_H.WirkungsArt.Mediensympathie, -2));
        i.letzteNr = 204;
        // One after the other: the three saves share LoadClass's save buffer.
        a.StarteSaveAktionen(0);
        while (NutzerAktionen.imSpeichern) UnityEngine.StandIn.Player.RunFrame();
        e.StarteSaveAktionen();
        while (NutzerEvents.imSpeichern) UnityEngine.StandIn.Player.RunFrame();
        i.StarteSaveAktionen(2);
        while (NutzerInterviews.imSpeichern) UnityEngine.StandIn.Player.RunFrame();
    }

    /// <summary>An entry as the editor makes it: no cost, no prerequisites, a lock of one week; each result with one effect of a fixed value.</summary>
    static void Neu(List<NAktionen> liste, uint id, Enums.Aktionskategorien kategorie, string text, params (string text, Wirk_H.WirkungsArt art, int wert)[] ergebnisse)
    {
        NAktionen n = new NAktionen { m_id = id, m_ButtonText = text, m_Kategorie = (byte)kategorie, m_KatgorieEnum = kategorie, m_Zeitsperre = 1 };
        foreach (var r in ergebnisse)
        {
            NAktionResult ergebnis = new NAktionResult { m_Text = r.text };
            ergebnis.m_Wirkung.Add(new NAktionWirkung { m_WirkungsArtEnum = r.art, m_WirkungsWertMin = r.wert, m_WirkungsWertMax = r.wert });
            n.m_Results.Add(ergebnis);
        }
        liste.Add(n);
    }
}
