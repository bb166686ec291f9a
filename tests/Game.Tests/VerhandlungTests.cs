using Xunit;

public class VerhandlungTests
{
    [Fact]
    public void Probe()
    {
        Spieler s = new Spieler();
        Verein v = new Verein(null);
        Vereinsvertrag vv = new Vereinsvertrag();
        vv.VereinsvertragInitialisieren(s, v);
        foreach (var kv in vv.vertragsWerte) System.Console.Error.WriteLine(kv.Key + "=" + kv.Value.getWert());
    }
}
