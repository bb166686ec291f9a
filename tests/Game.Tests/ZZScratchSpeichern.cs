using System.IO;
using Xunit;
public class ZZScratchSpeichern
{
    static StringWriter log = new StringWriter();
    static void B(string c) { log.WriteLine("> " + c); log.WriteLine(Sitzung.Befehl(c)); }
    [Fact]
    public void Erkunden()
    {
        try {
        Sitzung.NeueKarriere();
        var r = Main_Grafik.instance.KLMenue.m_Pos;
        log.WriteLine("KLMenue " + r + " tut " + Einstellungen.instance.TTutorial + " block " + TutorialDialog.SchirmBlocked + " bms " + Main_Grafik.BlockMainScreenInput);
        B("clickat " + (int)r.center.x + " " + (int)r.center.y);
        B("frames 3"); B("screen");
        B("clickat 1420 26"); B("frames 3"); B("screen");
        B("click " + Sprache.Text(454)); B("frames 3"); B("screen");
        } finally {
        log.WriteLine("exc " + UnityEngine.StandIn.Player.ExceptionCount + " " + UnityEngine.StandIn.Player.LastException);
        File.WriteAllText("/tmp/sv/out.txt", log.ToString()); }
    }
}
