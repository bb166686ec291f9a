/// <summary>
/// Holds settings for ten fan merchandise slots: a self-management flag plus price, stock and sales
/// arrays of ten entries each. The constructor sets a fixed price per slot, for example 4500 for
/// slot 0 and 200 for slot 8, and clears the flag. DatenNeuEintragen zeroes sales and stock for all
/// ten slots but leaves prices and the flag unchanged.
/// </summary>
public class Fanart
{
    public bool m_FanartikelEigenregie = false;
    public int[] m_FanartikelPreis = new int[10];
    public int[] m_FanartikelVorrat = new int[10];
    public int[] m_FanartikelVerkauf = new int[10];


    public Fanart()
    {
        m_FanartikelPreis[0] = 4500;
        m_FanartikelPreis[1] = 1600;
        m_FanartikelPreis[2] = 1200;
        m_FanartikelPreis[3] = 1400;
        m_FanartikelPreis[4] = 600;
        m_FanartikelPreis[5] = 1200;
        m_FanartikelPreis[6] = 600;
        m_FanartikelPreis[7] = 250;
        m_FanartikelPreis[8] = 200;
        m_FanartikelPreis[9] = 400;
        m_FanartikelEigenregie = false;
    }


    /// <summary>
    /// zur Saisonauswertung wird die Memberveriable Felder Verkauf und Vorrat auf 0 gesetzt.
    /// </summary>
    public void DatenNeuEintragen()
    {
        for (int i = 0; i < 10; i++)
        {
            m_FanartikelVerkauf[i] = 0;
            m_FanartikelVorrat[i] = 0;
        }
        return;
    }
}
