using System.IO;
using Xunit;

public class ZZScratchPresse
{
    [Fact]
    public void Erkunden()
    {
        string[] bloecke = File.ReadAllText("/tmp/presse/befehle.txt").Split("---\n");
        using StreamWriter aus = new StreamWriter("/tmp/presse/aus.txt");
        foreach (string block in bloecke)
        {
            Sitzung.NeueKarriere();
            Einstellungen.instance.TTutorial = 99;
            TutorialDialog.SchirmBlocked = 0;
            aus.WriteLine("=== NEU");
            foreach (string b in block.Split('\n', System.StringSplitOptions.RemoveEmptyEntries))
            {
                aus.WriteLine("> " + b);
                aus.WriteLine(Sitzung.Befehl(b));
                aus.WriteLine("POP " + Main_Grafik.instance.currentPopSchirm + " " + Main_Grafik.instance.currentPop2Schirm + " SCH " + Main_Grafik.instance.currentSpielSchirm + " EXC " + UnityEngine.StandIn.Player.ExceptionCount + " " + UnityEngine.StandIn.Player.LastException?.Message + " @ " + UnityEngine.StandIn.Player.LastException?.StackTrace);
            }
        }
    }
}
