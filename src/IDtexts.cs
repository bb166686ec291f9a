/// <summary>
/// Numbers of the Sprache.Text entries that name cup rounds (Pokal.GetRundenName). They lie above
/// the numbers the screens use, in a block of their own.
/// </summary>
public class IDtexts
{
    public enum IDText
    {
        IDPOKQUAL = 2200,       // Qualifikation
        IDPOKKO = 2201,         // K.-o.-Runde
        IDPOKFIN = 2202,        // Finale
        IDPOKHALB = 2203,       // Halbfinale
        IDPOKViertell = 2204,   // Viertelfinale
        IDPOKAcht = 2205,       // Achtelfinale
        IDRound = 2206          // Runde
    }
}
