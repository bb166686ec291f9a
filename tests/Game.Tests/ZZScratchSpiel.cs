// Scratch (shown-match helper): drives a career to its first match day and logs what happens; asserts nothing.
using System.IO;
using Xunit;

public class ZZScratchSpiel
{
    [Fact]
    public void Lauf()
    {
        var log = new StringWriter();
        try
        {
            Sitzung.NeueKarriere();
            WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
            Nutzer n = Game.getcurrentPlayer();
            log.WriteLine("tag " + kalender.m_aktTag);
            for (int t = 0; t < 120; t++)
                if (n.m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(t) == Termin.TerminArt.ligaspiel) { log.WriteLine("erstes Ligaspiel tag " + t); break; }
            Sitzung.Klick(Sprache.Text(31));
            Sitzung.Befehl("frames 60");
            Sitzung.Klick(Sprache.Text(31));
            Sitzung.Befehl("frames 60");
            int ex = UnityEngine.StandIn.Player.ExceptionCount;
            for (int i = 0; i < 400 && LevelControll.instance.CurrentScene != Enums.LevelScenes.Spielengine; i++)
            {
                Sitzung.Befehl("frames 100");
                string schirm = Sitzung.Bildschirm();
                if (schirm.Contains(Sprache.Text(175))) Sitzung.Klick(Sprache.Text(175));
                else if (!kalender.weekStateMachine.isRunning() && schirm.Contains(Sprache.Text(288))) Sitzung.Klick(Sprache.Text(288));
                if (UnityEngine.StandIn.Player.ExceptionCount != ex) { ex = UnityEngine.StandIn.Player.ExceptionCount; log.WriteLine("EX at tag " + kalender.m_aktTag + ": " + UnityEngine.StandIn.Player.LastException); }
            }
            log.WriteLine("tag " + kalender.m_aktTag + " scene " + LevelControll.instance.CurrentScene + " sub " + kalender.weekStateMachine.getSpielerSubState());
            Sitzung.Befehl("frames 50");
            log.WriteLine(Sitzung.Bildschirm());
        }
        catch (System.Exception e) { log.WriteLine("FAIL " + e); }
        File.WriteAllText("/tmp/spiel/log.txt", log.ToString());
    }
}
