/*
 * Keeps a user's timed action locks as two parallel lists, where the ID at an index belongs to the
 * remaining duration at the same index. Locks are added with a duration, counted down by
 * ReduziereAktionsSperre, looked up by ID, and written and read through LoadClass in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class NutzerAktionenHolder
{
    public List<uint> m_AktionID = new List<uint>(); // aktion die gesperrt ist
    public List<byte> m_Aktion_gesperrt = new List<byte>(); // wie lange gesperrt
    
    public NutzerAktionenHolder()
    {
        Reset();
    }
    public void Reset()
    {
        m_AktionID.Clear();
        m_Aktion_gesperrt.Clear();
    }
    public void AddAktionsSperre(uint AktionID, byte Dauer)
    {
        m_AktionID.Add(AktionID);
        m_Aktion_gesperrt.Add(Dauer);
    }
    public void ReduziereAktionsSperre()
    {
        // Counts every lock down by one, and removes a lock at 1 or 0 from both lists instead.
        // After a removal, i and no are both decremented so the element that shifted into slot no
        // is checked next. Example: durations [3, 1, 2] become [2, 1].
        for (int i = m_AktionID.Count, no = 0; no < i; ++no) 
        {
            if (m_Aktion_gesperrt[no] > ((uint)1))
            {
                m_Aktion_gesperrt[no]--;
            }
            else
            {
                m_Aktion_gesperrt.RemoveAt(no);
                m_AktionID.RemoveAt(no);
                i--;
                no--;
            }
        }
    }
    /// <summary>
    /// Returns the remaining duration of the first lock with this ID, or 0 when there is none. The
    /// callers treat 0 as not locked.
    /// </summary>
    public int AktionsSperreAktiv(uint AktionID)
    {
        for (int i = 0; i < m_AktionID.Count; ++i) 
        {
            if (AktionID == m_AktionID[i])
            {
                return m_Aktion_gesperrt[i];
            }
        }
        return 0;
    }

    public void Save(int vers = 0)
    {
        // Writes the ID count and the IDs, then the duration count and the durations. Load reads
        // them back in this same order.
        uint cont = (uint)m_AktionID.Count;
        LoadClass.SaveUInt(cont);
        for (int no = 0; no < cont; no++) 
        {
            LoadClass.SaveUInt(m_AktionID[no]);
        }
        cont = (uint)m_Aktion_gesperrt.Count;
        LoadClass.SaveUInt(cont);
        for (int no = 0; no < cont; no++) 
        {
            LoadClass.SaveByte(m_Aktion_gesperrt[no]);
        }
    }
    public void Load(int vers = 0)
    {
        Reset();

        uint anz = 0;
        anz = LoadClass.LadeUInt("m_AktionID:" + anz.ToString());
        for (int no = 0; no < anz; no++) 
        {
            m_AktionID.Add(LoadClass.LadeUInt("m_AktionID"));
        }
        
        anz = 0;
        anz = LoadClass.LadeUInt("m_Aktion_gesperrt:" + anz.ToString());
        for (int no = 0; no < anz; no++) 
        {
            m_Aktion_gesperrt.Add(LoadClass.LadeByte("m_Aktion_gesperrt"));
        }
    }
}
