using Xunit;
public class ZZKarriereScratch
{
    [Fact]
    public void Erkunden()
    {
        Sitzung.NeueKarriere();
        var w = new System.IO.StringWriter();
        w.WriteLine(Sitzung.Bildschirm());
        for (int i = 0; i < 8; i++)
        {
            w.WriteLine("---- Weiter " + i + " day " + Main.instance.GetSpielewelt().weltKalender.getaktTagGetDatumString() + " state " + Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() + " scene " + LevelControll.instance.CurrentScene + " schirm " + Main_Grafik.instance.currentSpielSchirm + " pop " + Main_Grafik.instance.currentPopSchirm);
            w.WriteLine(Sitzung.Befehl("click " + Sprache.Text(31)));
            Sitzung.Befehl("frames 100");
            w.WriteLine(Sitzung.Bildschirm());
        }
        System.IO.File.WriteAllText("/tmp/car_scratch.txt", w.ToString());
    }
}
