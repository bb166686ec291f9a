/*
 * Holds the sponsors and picks, looks up and moves them. GetSponsor returns a random list index of
 * a sponsor whose financial tier fits an amount, and the UID lookups search the same list in
 * order. Aktienberechnung advances every sponsor's share price by one step.
 */
using System.Collections.Generic;

using static HF;

[System.Serializable]
public class Firmen
{
    public List<Sponsor> m_Sponsoren = new List<Sponsor>();

    public int GetSponsor(uint Betrag)
    {
        // Sucht Sponsor
        int Sponsor = -1;
        int i = 0;
        int m_AnzSponsor = 0;
        int j = 0;
        int k = 0;
        int L = 0;
        List<byte> passendeSponsoren = new List<byte>();
        // L counts the thresholds Betrag exceeds and is the lowest tier searched: 60000 passes
        // 20000, 30000 and 50000, so L is 3.
        L = 0;
        if (Betrag > 20000)
            L += 1;
        if (Betrag > 30000)
            L += 1;
        if (Betrag > 50000)
            L += 1;
        if (Betrag > 85000)
            L += 1;
        if (Betrag > 150000)
            L += 1;
        if (Betrag > 300000)
            L += 1;
        if (Betrag > 500000)
            L += 1;
        //Algorithmus der nicht nur
        // eine passende, sondern alle passenden Sponsoren aus der Firmenstruktur bestimmt

        passendeSponsoren.RemoveAll();
        k = 7;
        m_AnzSponsor = m_Sponsoren.GetSize();
        // Collects sponsors from tier 7 down to L. If k has dropped below L with fewer than three
        // found, L is lowered so the next tier is searched too: with L at 3 and two matches, tier
        // 2 is added.
        while (k >= L && k >= 0)
        {
            i = 0;
            while (i < m_AnzSponsor)
            {
                if (m_Sponsoren.GetAt(i).m_Finanzstatus == k)
                {
                    passendeSponsoren.Add((byte)i);
                }
                i += 1;
            }
            k -= 1;
            if (k < L && passendeSponsoren.GetSize() < 3)
            {
                L -= 1;
            }
        }
        {
            // Returns an index into m_Sponsoren, not a UID, or -1 when no tier held a sponsor.
            if (passendeSponsoren.GetSize() > 0)
            {
                j = RandN.Int(passendeSponsoren.GetSize());
                Sponsor = passendeSponsoren.GetAt(j);
            }
        }
        return Sponsor;
    }

    public List<Sponsor> getPassendeSponsoren(byte vergleichsStaerke)
    {
        List<Sponsor> PassendeSponsoren = new List<Sponsor>();
        foreach(Sponsor eigeneSponsoren in m_Sponsoren)
        {
            PassendeSponsoren.Add(eigeneSponsoren);
        }

        return PassendeSponsoren;
    }

    public ushort GetZufallsSponsorNr()
    {
        int nr = RandN.GetZufall(m_Sponsoren.Count);

        // Both an empty list and an out-of-range random value yield 0. The cast keeps only 16 bits
        // of the UID.
        if (m_Sponsoren.Count <= 0)
        {
            return 0;
        }

        if (nr > m_Sponsoren.Count - 1)
        {
            return 0;
        }

        return (ushort)m_Sponsoren[nr].sponsor_uid;
    }

    public Sponsor getSponsorMitUID(uint vergleichsUID)
    {
        foreach(Sponsor eigeneSponsoren in m_Sponsoren)
        {
            if(eigeneSponsoren.sponsor_uid == vergleichsUID)
            {
                return eigeneSponsoren;
            }
        }

        return null;
    }

    public float getKursMitUID(uint vergleichsUID)
    {
        foreach (Sponsor eigeneSponsoren in m_Sponsoren)
        {
            if (eigeneSponsoren.sponsor_uid == vergleichsUID)
            {
                return eigeneSponsoren.m_Aktie.m_Kurs;
            }
        }

        return -999f;
    }

    //den Aktein kursbezogenen Wert bestimmen
    public void Aktienberechnung()
    {
        float proz = 2f; //1 = 2%; 2 = 4%; 5 = 10%
        // One factor is drawn per call and averaged with a factor drawn per sponsor, both between
        // 98 and 102. Factors of 101 and 99 leave a price unchanged, while 102 and 102 raise 50 to
        // 51. Each call pushes one entry onto every price history.
        float zufallsWert = UnityEngine.Random.Range(100f - proz, 100f + proz);

        foreach (Sponsor m_Sponsor in m_Sponsoren)
        {
            float einflussFaktor = (UnityEngine.Random.Range(100f - proz, 100f + proz) + zufallsWert) / 2f;
            float newKurs = (m_Sponsor.m_Aktie.m_Kurs * einflussFaktor) / 100f;
			m_Sponsor.m_Aktie.SetAktienkurs(newKurs);
		}
	}
}
