/*
 * Holds a Vorstand's first and last name, keeps a reference to its Verein, and reads and writes
 * both names as strings in a fixed order.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;


    public class Vorstand
    {
        public string m_VorsVorname;
        public string m_VorsName;
	private Verein m_Verein;

        public Vorstand(Verein Ver)
        {
            m_VorsName = "";
            m_VorsVorname = "";
            m_Verein = Ver;
        }

        /// <summary>
        /// Joins first and last name with a space and passes the result to
        /// StringHelper.KuerzenmitLeer together with zeichenZahl.
        /// </summary>
        public string getVorstandsNameKurz(int zeichenZahl)
        {
           return StringHelper.KuerzenmitLeer(m_VorsVorname + " " + m_VorsName, zeichenZahl);
        }
	
	 /// <summary>
	 /// Only part 0 carries data; other Teil values read nothing and report success. Name is read
	 /// before Vorname, and any exception is logged and turns into false.
	 /// </summary>
	 public bool Load(bool ob_alles, byte Teil, int vers = 0)
        {
            try
            {
                if (Teil == 0)
                {
                    m_VorsName = LoadClass.LadeString("m_VorsName");
                    m_VorsVorname = LoadClass.LadeString("m_VorsVorname");
                }

            }
            catch (Exception ex)
            {
                Deb.LogLaden("Spielstand laden gescheitert Vorstand " + ex);
                return false;
            }
            return true;
        }

        //Saving
        public bool Save(bool ob_alles, byte Teil, int vers = 0)
        {
            try
            {
                // Writes Name then Vorname, the order in which Load reads them back.
                if (Teil == 0)
                {
                    LoadClass.SaveString(m_VorsName);
                    LoadClass.SaveString(m_VorsVorname);
                }

            }
            catch (Exception ex)
            {
                Deb.LogLaden("Spielstand speichern gescheitert Vorstand " + ex);
                return false;
            }

            return true;
        }
    }
