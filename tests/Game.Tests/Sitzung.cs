// Test helper: starts the game in this process as `dotnet run --project Start` does (Program.Starten,
// the start's own scenes) and drives it with the start's console commands.
using System;
using System.IO;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Sitzung
{
    /// <summary>Starts the program from the intro with no stored settings, picks German at the
    /// intro's language choice and runs on to the start screen.</summary>
    public static void Starten()
    {
        UnityEngine.StandIn.Player.Reset();
        UnityEngine.StandIn.Player.PersistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
        Program.Starten();
        Befehl("frames 200");
        Befehl("clickat 440 650");
        Befehl("frames 300");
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
