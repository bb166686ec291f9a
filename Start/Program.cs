// The start: loads the game's main scene as the Unity player would, with the scene's objects made in
// code (no scene files), registers the other scenes under their build indices, and runs frames with
// the commands read from standard input (see UnityEngine.StandIn.Console).
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;

public static class Program
{
    public static int Main(string[] args)
    {
        // --editor: the message editor's scene; --editor --neu writes welt/Config/Events/*.gge anew first.
        if (args.Length > 0 && args[0] == "--editor") EventsErzeugen.EditorStarten(args.Length > 1 && args[1] == "--neu");
        else Starten();
        if (args.Length > 0 && (args[0] == "--welt" || args[0] == "--turniere"))
        {
            // Writes welt/Welt.hwl (--welt) or welt/Turniere/WM2022.hwl and WM1954.hwl (--turniere) anew:
            // from the loading scene to the start screen, then the files.
            SceneManager.LoadScene("LoadLevel");
            for (int i = 0; i < 300; i++) UnityEngine.StandIn.Player.RunFrame();
            System.Console.Out.Write(args[0] == "--welt" ? WeltErzeugen.Schreiben() : WeltErzeugen.TurniereSchreiben());
            return 0;
        }
        UnityEngine.StandIn.Console.Run(System.Console.In, System.Console.Out);
        return UnityEngine.StandIn.Player.ExitCode;
    }

    /// <summary>Registers the scenes and loads the first one (build index 0, the intro), then runs its first frame.</summary>
    public static void Starten()
    {
        // The folder that the game saves careers in ships with it, empty.
        System.IO.Directory.CreateDirectory(UnityEngine.StandIn.Player.RepositoryRoot + "/save");
        Szenen.Registrieren();
        SceneManager.LoadScene(0);
        UnityEngine.StandIn.Player.RunFrame();
    }
}
