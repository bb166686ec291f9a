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
        Starten();
        if (args.Length > 0 && args[0] == "--welt")
        {
            WeltErzeugen.Schreiben();
            return 0;
        }
        UnityEngine.StandIn.Console.Run(System.Console.In, System.Console.Out);
        return UnityEngine.StandIn.Player.ExitCode;
    }

    /// <summary>Registers the scenes and loads the main scene (build index 0), then runs its first frame.</summary>
    public static void Starten()
    {
        UnityEngine.StandIn.Player.RegisterScene("Main", 0, Szenen.Hauptszene);
        Szenen.Registrieren();
        SceneManager.LoadScene(0);
        UnityEngine.StandIn.Player.RunFrame();
    }
}
