/*
 * Models one share price. InitAktie seeds a year-long random price history from a financial-status
 * tier, SetAktienkurs pushes each new price onto that history, and GetMinMaxKurs scans it for
 * bounds. After InitAktie or SetAktienkurs, m_Kurs equals the newest history entry. Save and Load
 * handle the price and all 366 history values in the same fixed order.
 */
using System;
using UnityEngine;


public class Aktie
{
    public float m_Kurs;
    public UInt32 sponsor_uid;
    public string m_Name;
    public Sponsor m_Sponsor;
    /// <summary>
    /// Price history, oldest first. Index 365 holds the newest price and mirrors m_Kurs.
    /// </summary>
    public float[] m_KursVerlauf = new float[366];

    public Aktie()
    {
        m_Kurs = 10.0f;
        int i = 0;
        for (i = 0; i < 366; i++)
        {
            m_KursVerlauf[i] = 10.0f;
        }
    }

    public void InitAktie(byte finanzstatus)
    {
        //0 = m_Feldkapital = 10, 1 = 20, 2 = 30, 3 = 50, 4 = 80, 5 = 100, 6 = 250, 7 = 500
        float kurs = m_Kurs;
        // Tiers outside 0 to 7 match no case and keep the current m_Kurs as the start price.
        switch (finanzstatus)
        {
            case 0:
                kurs = UnityEngine.Random.Range(9f, 11f);
                break;
            case 1:
                kurs = UnityEngine.Random.Range(19.0f, 21.0f);
                break;
            case 2:
                kurs = UnityEngine.Random.Range(29.0f, 31.0f);
                break;
            case 3:
                kurs = UnityEngine.Random.Range(49.0f, 51.0f);
                break;
            case 4:
                kurs = UnityEngine.Random.Range(79.0f, 81.0f);
                break;
            case 5:
                kurs = UnityEngine.Random.Range(99.0f, 101.0f);
                break;
            case 6:
                kurs = UnityEngine.Random.Range(249.0f, 251.0f);
                break;
            case 7:
                kurs = UnityEngine.Random.Range(499.0f, 501.0f);
                break;
		}

        m_KursVerlauf[0] = kurs;
        for (int i=1;i<366;i++)
        {
            // Each step moves by a random factor of 0.96 to 1.04, so 20.0 can become anything from
            // 19.2 to 20.8 the next day.
            m_KursVerlauf[i] = m_KursVerlauf[i-1] * UnityEngine.Random.Range(0.96f, 1.04f);
        }

        m_Kurs = m_KursVerlauf[365];
    }

    /// <summary>
    /// Only widens the bounds passed in, so the caller must seed Minkurs high and Maxkurs low.
    /// </summary>
    public void GetMinMaxKurs(ref float Minkurs, ref float Maxkurs)
    {
		for(int i=0;i<m_KursVerlauf.Length;i++)        
        {
            if (m_KursVerlauf[i] < Minkurs)
            {
                Minkurs = m_KursVerlauf[i];
            }

			if (m_KursVerlauf[i] > Maxkurs)
			{
				Maxkurs = m_KursVerlauf[i];
			}
		}
    }

    public void SetAktienkurs(float newKurs)
    {
        m_Kurs = newKurs;
        // Shifts every entry one slot toward index 0, dropping the oldest, before the new price
        // fills the last slot.
        for (int i = 0; i < 365; i++)
        {
            m_KursVerlauf[i] = m_KursVerlauf[i+1];
        }

        m_KursVerlauf[365] = newKurs;
    }

    public void Save(bool ob_alles, int vers = 0)
    {
        //sponsor_uid muss man nicht speichern, da Sponsoren selbe Uid bekommen wie die Aktien

        LoadClass.SaveFloat(m_Kurs);

        for(int i=0;i<366;i++)
        {
            LoadClass.SaveFloat(m_KursVerlauf[i]);
        }
    }

    public void Load(bool ob_alles, int vers = 0)
    {
        m_Kurs = LoadClass.LadeFloat("m_Kurs");

        for (int i = 0; i < 366; i++)
        {
            m_KursVerlauf[i] = LoadClass.LadeFloat("m_KursVerlauf " + i);
        }
    }
}
