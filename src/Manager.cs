/*
 * Holds a club manager's name, competence, birthday value and purchase-stop flag, and moves them
 * in two parts chosen by Teil. Save writes each part in the order Load reads it, and both log
 * exceptions and return false.
 */
using UnityEngine;

//Zur Verwaltung des Managers eines Vereins

public class Manager
{
    public string m_ManVorname;
    public string m_ManName;
    public byte m_ManKompetenz;
    public uint m_ManGeburtstag;
    public byte m_Kaufstop;

    /// <summary>
    /// The name fields stay null here; GetNamen still works because string concatenation treats
    /// null as empty, giving just a space.
    /// </summary>
    public Manager()
    {
        m_ManGeburtstag = 128450817;
        m_ManKompetenz = 5;
        m_Kaufstop = 0;
    }

    public string GetNamen()
    {
        return m_ManVorname + " " + m_ManName;
    }

    public bool Load(bool ob_alles, byte Teil, int vers = 0)
    {
        try
        {
            switch (Teil)
            {
                case 0:
                    m_ManGeburtstag = LoadClass.LadeUInt("m_ManGeburtstag");
                    m_ManKompetenz = LoadClass.LadeByte("m_ManKompetenz");
                    m_ManName = LoadClass.LadeString("m_ManName");
                    m_ManVorname = LoadClass.LadeString("m_ManVorname");

                    break;

                case 1:
                    m_Kaufstop = LoadClass.LadeByte("m_Kaufstop");
                    break;

            }
        }

        catch (System.Exception ex)
        {            
            Deb.LogLaden("Spielstand laden gescheitert Manager " + ex);
            return false;
        }

        return true;
    }

    public bool Save(bool ob_alles, byte Teil, int vers = 0)
    {
        try
        {
            switch (Teil)
            {
                // This order must match Load case 0, or later fields are read into the wrong
                // members.
                case 0:
                    LoadClass.SaveUInt(m_ManGeburtstag);
                    LoadClass.SaveByte(m_ManKompetenz);
                    LoadClass.SaveString(m_ManName);
                    LoadClass.SaveString(m_ManVorname);

                    break;

                case 1:
                    LoadClass.SaveByte(m_Kaufstop);

                    break;
            }
        }

        catch (System.Exception ex)
        {           
            Deb.LogLaden("Spielstand speichern gescheitert Manager " + ex);
            return false;
        }

        return true;
    }
}
