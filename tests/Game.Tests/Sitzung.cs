// Test helper: starts the game in this process as `dotnet run --project Start` does (Program.Starten,
// the start's own scenes) and drives it with the start's console commands.
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Sitzung
{
    /// <summary>Starts the program from the intro with no stored settings, picks German at the
    /// intro's language choice and runs on to the start screen.</summary>
    public static void Starten()
    {
        FrischeStatische();
        UnityEngine.StandIn.Player.Reset();
        UnityEngine.StandIn.Player.PersistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Program.Starten();
        Befehl("frames 200");
        Befehl("clickat 440 650");
        Befehl("frames 300");
        // No training event in the tests' weeks (welt/Config/TrainingConfig.csv lets one roll in twenty through).
        SettingSpielerTag.trainingsEreignisWahrscheinlichkeitsGrenze = 99;
    }

    /// <summary>Starts the program and clicks through a new career to the office, as a user would:
    /// "Neues Trainerleben", the game settings as they stand (one player, real career), the player's
    /// names, skills and properties as offered, the first of the clubs that offer a contract, and the
    /// club's offer accepted; then the rooms load and the office shows. mannschaftWaehlen: the game
    /// mode "Mannschaft wählen" (Text 17), and the club it shows first (a Bundesliga club) taken, or the
    /// one that vereinWaehlen picks on its screen. ohneStart: from the start screen already shown (after
    /// a restart), the program not started anew.</summary>
    public static void NeueKarriere(bool mannschaftWaehlen = false, Action vereinWaehlen = null, bool ohneStart = false)
    {
        if (!ohneStart) Starten();
        // The tutorial switched off, as the settings dialog stores it (its first steps wait for the
        // goal-wall training, a click in the 3D room).
        Einstellungen.instance.TTutorial = 99;
        Klick(Sprache.Text(8));                             // Neues Trainerleben
        if (mannschaftWaehlen) Klick(Sprache.Text(17));
        Klick(Sprache.Text(20));                            // Weiter: the world file loads
        Warten(() => !LoadClass.isLoading);
        Befehl("type Max");                                 // first name (the first text field)
        Befehl("clickat 930 243");                          // the surname's text field (right of the portraits)
        Befehl("type Muster");
        Befehl("clickat 1100 243");                         // the nickname's text field
        Befehl("type Maxi");
        Klick(Sprache.Text(20));                            // Weiter: to the skills
        Klick(Sprache.Text(20));                            // Weiter: to the properties
        Klick(Sprache.Text(20));                            // Weiter: to the clubs' offers
        if (mannschaftWaehlen) { vereinWaehlen?.Invoke(); Klick(Sprache.Text(20)); }   // Weiter: the club shown taken
        else
        {
            UnityEngine.Rect verein = RealeKarriereStartSchirm.GetInstance().Positions[0];
            Befehl("clickat " + (verein.x + 5) + " " + (verein.y + 5));   // the first club: its negotiation
            Befehl("frames 5");
            Klick(Sprache.Text(1775));                      // accept the club's offer
        }
        Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero && !LoadClass.isLoading);
        Befehl("frames 5");
    }

    /// <summary>From the office to the training pitch, as a user goes: Weiter to the dressing room,
    /// Weiter to the training pitch with the week's plan.</summary>
    public static void ZumTrainingsplatz()
    {
        Klick(Sprache.Text(31));
        Befehl("frames 60");
        Klick(Sprache.Text(31));
        Befehl("frames 60");
    }

    /// <summary>On the training pitch: the week's plan set as the user sets it, the tab of the whole
    /// week (Text 264), one effort for all days (Text 258 to 262: from the lowest to all-out, 260
    /// normal) and "apply" (Text 267).</summary>
    public static void TrainingsplanSetzen(int einsatzText = 260)
    {
        Klick(Sprache.Text(264));
        Klick(Sprache.Text(einsatzText));
        Klick(Sprache.Text(267));
    }

    /// <summary>On the training pitch: starts the week ([Text 288]) and lets its days run, answering
    /// the notices with OK (Text 175) and closing the match-day newspaper, until the next Monday's planning (Sunday evening's [Text 288]
    /// goes on to it), or until stop holds. weiter: the week runs already (after a match day) and is
    /// only followed.</summary>
    public static void WocheSpielen(Func<bool> stop = null, bool weiter = false)
    {
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        int erster = kalender.m_aktTag;
        if (!weiter) Klick(Sprache.Text(288));
        for (int i = 0; i < 80 && !(stop != null && stop()) && !(kalender.m_aktTag > erster && !kalender.weekStateMachine.isRunning() && kalender.getAktWochentag(true) == 0); i++)
        {
            Befehl("frames 100");
            string schirm = Bildschirm();
            if (schirm.Contains(Sprache.Text(175))) Klick(Sprache.Text(175));
            else if (Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.SpielZeitung) KlickMitte(Main_Grafik.instance.zeitungDialog.exitButtonSpielzeitung.m_Pos);
            else if (kalender.m_aktTag > erster && !kalender.weekStateMachine.isRunning() && schirm.Contains(Sprache.Text(288))) Klick(Sprache.Text(288));
        }
    }

    /// <summary>On a match day's pre-match (the match scene loaded): Weiter to the match, the pre-match
    /// popup closed with its exit button, the ticker match started ([Text 1037]) and run to the final
    /// whistle; Weiter after it (an interview asked for declined) to the goal show, whose popup on the training pitch is closed with its
    /// exit button, so the day goes on (offen: the goal show is left open).</summary>
    public static void TickerSpieltag(bool offen = false)
    {
        Befehl("frames 100");
        Klick(Sprache.Text(20));
        Befehl("frames 50");
        KlickMitte(VorspielDialog.instance.ExitButton.m_Pos);
        Klick(Sprache.Text(1037));
        Warten(() => Grafik_Spiel.instance.Spiel_ist_gespielt, 5000);
        Klick(Sprache.Text(20));
        if (Bildschirm().Contains(Sprache.Text(272))) Klick(Sprache.Text(272));   // an interview after the match declined
        Warten(() => LevelControll.instance.CurrentScene == Enums.LevelScenes.Trainigsplatz && Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Torschau);
        if (!offen) KlickMitte(TorschauDialog.instance.ExitButton.m_Pos);
    }

    /// <summary>On the training pitch on a Monday: plays the weeks, each with the plan set as the user
    /// sets it (normal effort) and the club's other match days played by the ticker, until the
    /// pre-match of the club's next league match, or until stop answers true.</summary>
    public static void BisZumLigaspiel(Func<bool> stop = null)
    {
        WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
        Nutzer nutzer = Game.getcurrentPlayer();
        Func<bool> vorspiel = () => kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.vorspiel;
        Func<bool> halt = () => vorspiel() || (stop != null && stop());
        for (int woche = 0; woche < 20; woche++)
        {
            // A Monday's autosave: its notice answered with OK once the save is written.
            Warten(() => !LoadClass.isLoading);
            Befehl("frames 5");
            if (Bildschirm().Contains(Sprache.Text(175))) Klick(Sprache.Text(175));
            // An injured player's week shows no plan to set.
            if (nutzer.m_TrainingsSpieler.checkKeinEinsatzEingestellt() && Bildschirm().Contains(Sprache.Text(264))) TrainingsplanSetzen(260);
            WocheSpielen(halt);
            while (halt())
            {
                if (stop != null && stop()) return;
                if (nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(kalender.m_aktTag) == Termin.TerminArt.ligaspiel) return;
                TickerSpieltag();
                WocheSpielen(halt, true);
            }
        }
        throw new TimeoutException("no league match in 20 weeks");
    }

    /// <summary>Clicks the centre of a rectangle, then runs a few frames.</summary>
    public static void KlickMitte(UnityEngine.Rect r)
    {
        Befehl("clickat " + (r.x + r.width / 2) + " " + (r.y + r.height / 2));
        Befehl("frames 5");
    }

    /// <summary>Clicks the first drawn text that contains text, then runs a few frames for the answer to show.</summary>
    public static void Klick(string text)
    {
        string aus = Befehl("click " + text);
        if (aus.StartsWith("not found")) throw new InvalidOperationException(aus + "\n" + Bildschirm());
        Befehl("frames 5");
    }

    /// <summary>Runs frames until the condition holds (at most max frames).</summary>
    public static void Warten(Func<bool> bis, int max = 3000)
    {
        for (int i = 0; i < max && !bis(); i++) Befehl("frames 1");
        if (!bis()) throw new TimeoutException("still waiting after " + max + " frames");
    }

    /// <summary>Gives the game's static state the values a fresh program starts with (each class's static
    /// fields as its static initialiser sets them), so that what an earlier test left behind (singletons,
    /// the calendar's date, loaded texts, dialog positions) does not reach the next start; the engine's
    /// random numbers seeded and no text field focused, as at a program's start.</summary>
    static void FrischeStatische()
    {
        Type[] typen = typeof(Main).Assembly.GetTypes();
        foreach (Type typ in typen)
        {
            if (typ.ContainsGenericParameters || typ.IsDefined(typeof(CompilerGeneratedAttribute), true)) continue;
            foreach (FieldInfo f in typ.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        }
        foreach (Type typ in typen)
            if (!typ.ContainsGenericParameters && !typ.IsDefined(typeof(CompilerGeneratedAttribute), true) && typ.TypeInitializer != null)
            {
                // The static initialiser's body once more (reflection's Invoke runs it only once a process).
                DynamicMethod erneut = new DynamicMethod("erneut", null, Type.EmptyTypes, typ, true);
                ILGenerator il = erneut.GetILGenerator();
                il.Emit(OpCodes.Call, typ.TypeInitializer);
                il.Emit(OpCodes.Ret);
                erneut.Invoke(null, null);
            }
        UnityEngine.Random.InitState(1);
        // The game's shared System.Random instances (made on first use), seeded likewise.
        foreach (Type typ in new[] { typeof(RandN), typeof(Helpers) })
            typ.GetField("randomizer", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new System.Random(1));
        UnityEngine.GUI.FocusControl(null);
    }

    /// <summary>Runs one console command and returns what it printed.</summary>
    public static string Befehl(string zeile)
    {
        StringWriter ausgabe = new StringWriter();
        UnityEngine.StandIn.Console.Execute(zeile, ausgabe);
        return ausgabe.ToString();
    }

    /// <summary>The texts drawn in the last frame, one a line, with their rectangles.</summary>
    public static string Bildschirm() => Befehl("screen");
}
