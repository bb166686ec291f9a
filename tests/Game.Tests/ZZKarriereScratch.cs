using System; using System.IO; using System.Linq; using Xunit;
public class ZZKarriereScratch {
 [Fact] public void Skript(){
  if (!File.Exists("/tmp/k_script.txt")) return;
  var aus = new StringWriter();
  var err = Console.Error; var errw = new StringWriter(); Console.SetError(errw);
  try {
  Sitzung.NeueKarriere();
  foreach (var zeile in File.ReadAllLines("/tmp/k_script.txt")) {
   aus.WriteLine("> " + zeile);
   if (zeile.StartsWith("#")) continue;
   if (zeile == "woche") ErsteWoche(); else if (zeile == "weiter") Woche(); else if (zeile.StartsWith("warte ")) { var k = Main.instance.GetSpielewelt().weltKalender; int i; for (i = 0; i < 600 && k.weekStateMachine.getSpielerSubState().ToString() != zeile.Substring(6); i++) Sitzung.Befehl("frames 10"); aus.WriteLine("waited " + i); }
   else if (zeile.StartsWith("ex")) aus.WriteLine("exc " + UnityEngine.StandIn.Player.ExceptionCount + " " + UnityEngine.StandIn.Player.LastException);
   else if (zeile.StartsWith("cs ")) aus.WriteLine(Auswerten(zeile.Substring(3)));
   else aus.Write(Sitzung.Befehl(zeile));
  }
  } catch (Exception e) { aus.WriteLine("EXC " + e); }
  finally { Console.SetError(err); File.WriteAllText("/tmp/k_out.txt", aus.ToString()); File.WriteAllText("/tmp/k_err.txt", errw.ToString()); }
 }
 static string Auswerten(string was) {
  var k = Main.instance.GetSpielewelt().weltKalender; var n = Game.getcurrentPlayer();
  switch (was) {
   case "einsatz": return string.Join(",", System.Linq.Enumerable.Range(0,7).Select(i => n.m_TrainingsSpieler.getTrainingsTagEinsatz(i)));
   case "tag": return k.m_aktTag + " wt " + k.getAktWochentag(true) + " state " + k.weekStateMachine.getSpielerSubState() + " running " + k.weekStateMachine.isRunning() + " scene " + LevelControll.instance.CurrentScene + " schirm " + Main_Grafik.instance.currentSpielSchirm;
  }
  return "?";
 }
 static void Woche() {
  WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
  int erster = kalender.m_aktTag;
  for (int i = 0; i < 80 && !(kalender.m_aktTag > erster && !kalender.weekStateMachine.isRunning() && kalender.getAktWochentag(true) == 0); i++) {
   Sitzung.Befehl("frames 100");
   string schirm = Sitzung.Bildschirm();
   if (schirm.Contains(Sprache.Text(175))) Sitzung.Klick(Sprache.Text(175));
   else if (kalender.m_aktTag > erster && !kalender.weekStateMachine.isRunning() && schirm.Contains(Sprache.Text(288))) Sitzung.Klick(Sprache.Text(288));
  }
 }
 static void ErsteWoche() {
  WeltKalender kalender = Main.instance.GetSpielewelt().weltKalender;
  int erster = kalender.m_aktTag;
  Sitzung.Klick(Sprache.Text(31)); Sitzung.Befehl("frames 60");
  Sitzung.Klick(Sprache.Text(31)); Sitzung.Befehl("frames 60");
  Sitzung.Klick(Sprache.Text(288));
  for (int i = 0; i < 80 && !(kalender.m_aktTag > erster && !kalender.weekStateMachine.isRunning() && kalender.getAktWochentag(true) == 0); i++) {
   Sitzung.Befehl("frames 100");
   string schirm = Sitzung.Bildschirm();
   if (schirm.Contains(Sprache.Text(175))) Sitzung.Klick(Sprache.Text(175));
   else if (kalender.m_aktTag > erster && !kalender.weekStateMachine.isRunning() && schirm.Contains(Sprache.Text(288))) Sitzung.Klick(Sprache.Text(288));
  }
 }
}
