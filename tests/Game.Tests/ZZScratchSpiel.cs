// Scratch (shown-match helper): drives a career to its first match day and logs what happens; asserts nothing.
using System.IO;
using Xunit;

public class ZZScratchSpiel
{
    [Fact]
    public void Lauf()
    {
        var log = new StringWriter();
        var fehlerAus = new StringWriter();
        var altErr = System.Console.Error;
        System.Console.SetError(fehlerAus);
        try
        {
            Sitzung.NeueKarriere();
            WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
            Nutzer n = Game.getcurrentPlayer();
            log.WriteLine("tag " + kalender.m_aktTag);
            for (int t = 0; t < 120; t++)
                if (n.m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(t) == Termin.TerminArt.ligaspiel) { log.WriteLine("erstes Ligaspiel tag " + t); break; }
            int spieltag = 0;
            for (int t = 0; t < 365; t++) if (n.m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(t) == Termin.TerminArt.ligaspiel) { spieltag = t; break; }
            while (!(kalender.m_aktTag > spieltag - 7 && kalender.getAktWochentag(true) == 0)) kalender.nextTag();
            log.WriteLine("nach nextTag: tag " + kalender.m_aktTag + " ex " + UnityEngine.StandIn.Player.ExceptionCount + " " + UnityEngine.StandIn.Player.LastException);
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
                else if (kalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.einsatzErinnerung) Sitzung.Klick(Sprache.Text2(66));
                else if (!kalender.weekStateMachine.isRunning() && schirm.Contains(Sprache.Text(288))) Sitzung.Klick(Sprache.Text(288));
                if (UnityEngine.StandIn.Player.ExceptionCount != ex) { ex = UnityEngine.StandIn.Player.ExceptionCount; log.WriteLine("EX at tag " + kalender.m_aktTag + ": " + UnityEngine.StandIn.Player.LastException); }
            }
            log.WriteLine("tag " + kalender.m_aktTag + " scene " + LevelControll.instance.CurrentScene + " sub " + kalender.weekStateMachine.getSpielerSubState());
            var gesehen = new System.Collections.Generic.HashSet<string>();
            int ex2 = UnityEngine.StandIn.Player.ExceptionCount;
            void Ex(string wo) { if (UnityEngine.StandIn.Player.ExceptionCount != ex2) { ex2 = UnityEngine.StandIn.Player.ExceptionCount; string e = UnityEngine.StandIn.Player.LastException.ToString(); string k = string.Join("\n", e.Split('\n'), 0, System.Math.Min(4, e.Split('\n').Length)); if (gesehen.Add(k)) log.WriteLine("EX(" + wo + ") " + k); } }
            for (int i = 0; i < 30; i++) { Sitzung.Befehl("frames 1"); Ex("laden"); }
            log.WriteLine(Sitzung.Bildschirm());
            try { Sitzung.Klick(Sprache.Text(20)); } catch (System.Exception e) { log.WriteLine("no Weiter " + e.Message.Split('\n')[0]); }
            for (int i = 0; i < 30; i++) { Sitzung.Befehl("frames 1"); Ex("weiter"); }
            log.WriteLine("sub " + kalender.weekStateMachine.getSpielerSubState());
            log.WriteLine(Sitzung.Bildschirm());
            try { Sitzung.Klick("[Text 1037]"); } catch (System.Exception e) { log.WriteLine("no 1037 " + e.Message.Split('\n')[0]); }
            for (int i = 0; i < 3000 && !Grafik_Spiel.instance.Spiel_ist_gespielt; i++) { Sitzung.Befehl("frames 1"); Ex("spiel"); }
            log.WriteLine("gespielt " + Grafik_Spiel.instance.Spiel_ist_gespielt + " zeit " + (SC_Ablauf.instance != null ? SC_Ablauf.instance.GameTime : -1));
            log.WriteLine(Sitzung.Bildschirm());
        }
        catch (System.Exception e) { log.WriteLine("FAIL " + e); }
        System.Console.SetError(altErr);
        File.WriteAllText("/tmp/spiel/log.txt", log.ToString());
        var zeilen = fehlerAus.ToString().Split('\n');
        var distinct = new System.Collections.Generic.List<string>();
        for (int i = 0; i < zeilen.Length; i++)
            if (zeilen[i].Contains("Exception:") ) { string k = zeilen[i] + " | " + (i + 1 < zeilen.Length ? zeilen[i + 1].Trim() : "") + " | " + (i + 2 < zeilen.Length ? zeilen[i + 2].Trim() : ""); if (!distinct.Contains(k)) distinct.Add(k); }
        File.WriteAllLines("/tmp/spiel/ex.txt", distinct);
    }
}
