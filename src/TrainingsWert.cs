/*
 * Holds one trained attribute of a training unit: which attribute it is, how many rounds it is
 * trained, and the result those rounds have built up. The owning unit sets the rounds, adds each
 * round's outcome into the result, reads the result back for display, and saves and loads all
 * three values through LoadClass.
 */
using UnityEngine;

public class TrainingsWert
{
    public enum TrainingsWertTyp
    {
        Torinstinkt,
        Ballerwartungshaltung,
        Passspiel,
        ErsterKontakt,
        Freistoesse,
        Elfmeter,
        Schusstaerke,
        Schusstechnik,
        Kopfball,
        ZweikampfDribbling,
        Schnelligkeit,
        PhysisKraft,
        MentaleStaerke,
        Cleverness,
        Fitness,
        Zufaellig,
        Spezialfaehigkeit
    }

    private TrainingsWertTyp m_Typ;
    /// <summary>
    /// Both counters are signed bytes, so each holds -128 to 127; the owning unit treats a negative
    /// round count as training the attribute downward.
    /// </summary>
    private sbyte m_Runden;
    private sbyte m_Resultat;

    public TrainingsWert()
    {
    }

    public TrainingsWert(TrainingsWertTyp newTyp, sbyte newRunden)
    {
        
        m_Typ = newTyp;
        m_Runden = newRunden;

        m_Resultat = 0;
    }

    //----------------------- Set
    public void setRunden(sbyte newValue)
    {
        m_Runden = newValue;
    }

    public void setResultat(sbyte newResultat)
    {
        m_Resultat = newResultat;
    }

    public void addToWert(sbyte addValue, bool mitDebug = false)
    {
        m_Resultat += addValue;
    }


    public void ResetTrainingsResultate()
    {
        m_Resultat = 0;
    }
    //----------------------- Get
    public sbyte getRundenAnzahl()
    {

        Game.IstTurnier();


        return m_Runden;
    }

    public sbyte getResultat()
    {
        return m_Resultat;
    }

    public TrainingsWertTyp getTyp()
    {
        return m_Typ;
    }

    public string getWirkungsString()
    {
        string result = "";

        // A zero result gives an empty string, so a caller can join the strings of every entry and
        // still show only the non-zero effects, for example "name: 3\n".
        if (m_Resultat != 0)
        {
            result = Training_Text.getTrainingswertTypAsString(m_Typ) + ": " + m_Resultat.ToString() + "\n";
        }

        return result;
    }


    public void Save(bool ob_alles, int vers)
    {
        // Load reads the same three values in the same order (type, result, rounds), so the order
        // here and there must change together or saved data is misread.
        LoadClass.SaveByte((byte)m_Typ);
        LoadClass.SavesByte(m_Resultat);
        LoadClass.SavesByte(m_Runden);
    }

    public void Load(bool ob_alles, int vers)
    {
        m_Typ = (TrainingsWertTyp)LoadClass.LadeByte("TrainingsWertTyp");
        m_Resultat = LoadClass.LadesByte("m_Resultat");
        m_Runden = LoadClass.LadesByte("m_Runden");
    }


}
