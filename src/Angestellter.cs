/*
 * Base type for hired employees, holding name, appearance ID, competence, gender, age and
 * remaining contract months. The constructor stores age, ID and competence, then calls the virtual
 * restoreAngestelltenData, through which a derived type fills in or replaces data from its own
 * table keyed by ID. Load calls the same hook after reading the stored fields. Save and Load share
 * one fixed field order that derived types extend.
 */
using System;
using UnityEngine;

//Basisklasse für Angestellte
public class Angestellter
{
    //Name des Angestellten
    protected String m_Name;
    //ID für das Aussehen
    protected byte m_ID;
    //Kompetenz des Angestellten
    protected byte m_kompetenz;
    //Geschlecht weiblich oder maennnlich
    protected Boolean istWeiblich;
    protected byte m_alter;
    public byte m_RestLaufzeitMonate = 0;

    /// <summary>
    /// Leaves every field at its default and skips restoreAngestelltenData, so an instance made
    /// this way has no name until Load runs.
    /// </summary>
    public Angestellter()
    {

    }
    //Konstruktor für Angestellten
    public Angestellter(byte newAlter, byte newID, byte newKompetenz)
    {
        m_ID = newID;
        m_kompetenz = newKompetenz;
        m_alter = newAlter;
        // Called after the three assignments so the override can replace them. In C# the override
        // runs before the derived constructor body, so anything that body assigns afterwards wins
        // over the table.
        restoreAngestelltenData();
    }
    //stellt zusätzliche Dateb aus Liste wieder her
    protected virtual void restoreAngestelltenData() { }



    public String getName()
    {
        return m_Name;
    }

    public int getAlter()
    {
        return m_alter;
    }

    public int getKompetenz()
    {
        return m_kompetenz;
    }

    public byte getAussehen()
    {
        return m_ID;
    }
    public Boolean getWeiblich()
    {
        return istWeiblich;
    }

    public virtual String getInfoString(bool mitZeilenumbruch = true, int restlaufzeit = -99)
    {
        String retValue = getSimpleInfoString(mitZeilenumbruch, restlaufzeit);
        if (mitZeilenumbruch)
            retValue += "\n"; 
        else 
            retValue += " ";
        retValue += getSpezialisierungsString(false);
        return retValue;
    }
    public String getSimpleInfoString(bool mitZeilenumbruch = true, int restlaufzeit = -99)
    {
        String retValue = Sprache.Text(140)+": " + m_kompetenz;
        if (mitZeilenumbruch)
            retValue += "\n";
        else
            retValue += " ";

        retValue += Sprache.Text(26)+": " + m_alter;
        if (mitZeilenumbruch)
            retValue += "\n";
        else
            retValue += " ";

        // -99 marks "no term given" and leaves this line out. A value of 1 takes the singular unit
        // text 341; any other value, 0 included, takes 342.
        if (restlaufzeit != -99)
        {
            retValue += Sprache.Text(340) + ": " + restlaufzeit;
            if (restlaufzeit == 1)
                retValue += " " + Sprache.Text(341);
            else
                retValue += " " + Sprache.Text(342); 
        }
        return retValue;
    }

    //gibt den Kompetenz Level zurück
    public Enums.KompetenzStufe getKompetenzStufe()
    {
        Enums.KompetenzStufe retValue = Enums.KompetenzStufe.schlecht;

        // The bands are passed as 81–100, 61–80, 41–60 and 21–40. Because the field is a byte, the
        // >= 100 test also makes 101 to 255 genial. Example: 63 gives sehrgut, and 15 matches no
        // band and gives schlecht.
        if (MathHilfen.WithinLimits(m_kompetenz, 81, 100) || (m_kompetenz >= 100)) //Kompetenz 100 soll genial sein
            retValue = Enums.KompetenzStufe.genial;
        else if (MathHilfen.WithinLimits(m_kompetenz, 61, 80))
            retValue = Enums.KompetenzStufe.sehrgut;
        else if (MathHilfen.WithinLimits(m_kompetenz, 41, 60))
            retValue = Enums.KompetenzStufe.gut;
        else if (MathHilfen.WithinLimits(m_kompetenz, 21, 40))
            retValue = Enums.KompetenzStufe.normal;
        else
            retValue = Enums.KompetenzStufe.schlecht;

        return retValue;
    }

    public virtual String getSpezialisierungsString(bool leerSpezialisierungAnzeigen)
    {
        return "";
    }
    public void PaintPortrait()
    {
    }
    //verkuerzt Resrlaufzeit fuer diesen Vertrag um ein Monat, falls 0 dann Vertrag zuende und true wird zurueck gegeben
    public bool BeraterlaufzeitVerkuerzen()
    {
        m_RestLaufzeitMonate--;
        // The counter is a byte, so <= 0 holds only at exactly 0. With 3 months left, three calls
        // return false, false and then true.
        if (m_RestLaufzeitMonate <= 0)
            return true;
        return false;
    }

    /// <summary>
    /// Load must read these in exactly this order, and derived overrides append their bytes after
    /// them. The gender flag is stored as 1 or 0.
    /// </summary>
    public virtual  void Save(bool ob_alles, int vers = 0)//diese Funktion wird in den abgeleiteten Klassen ueberschrieben!!!
    {
            LoadClass.SaveString(m_Name);
            LoadClass.SaveByte(m_ID);
            LoadClass.SaveByte(m_kompetenz);
            LoadClass.SaveByte(Convert.ToByte(istWeiblich));
            LoadClass.SaveByte(m_alter);
            LoadClass.SaveByte(m_RestLaufzeitMonate);
    }
    public virtual  void Load(bool ob_alles, int vers = 0)
    {
        m_Name = LoadClass.LadeString("m_Name");
        m_ID = LoadClass.LadeByte("m_ID");
        m_kompetenz = LoadClass.LadeByte("m_kompetenz");
        istWeiblich = Convert.ToBoolean(LoadClass.LadeByte("istWeiblich"));
        m_alter = LoadClass.LadeByte("m_alter");
        m_RestLaufzeitMonate = LoadClass.LadeByte("m_RestLaufzeitMonate");
        // Runs after the stored fields are read, so a derived table overwrites whatever it
        // assigns: name and gender, and for FitnessTrainer also age, competence and
        // specialization.
        restoreAngestelltenData();
    }

}
