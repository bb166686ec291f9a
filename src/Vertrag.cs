using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using static HF;

/// <summary>
/// A contract is a set of typed values, each kept inside its own min/max range; a contract only
/// counts once it has been concluded with abschliessen.
/// </summary>
public class Vertrag
{
    public enum VertragsTyp
    {
        keiner = 0,
        vereinsvertrag = 1,
        beratervertrag = 2,
        sponsorvertrag = 3,
        ehevertrag = 4,
        fitnesstrainervertrag = 5,
        physiovertrag = 6,
        personalcoachvertrag = 7,
        nextVereinsvertrag = 8,
    }

    public VertragsTyp m_Vertragstyp;
    private bool gueltig;
    /// <summary>
    /// At most one value per type: adding a type that is already present throws, because
    /// Dictionary.Add rejects duplicate keys.
    /// </summary>
    public Dictionary<VertragsWert.VertragsWertTyp, VertragsWert> vertragsWerte = new Dictionary<VertragsWert.VertragsWertTyp, VertragsWert>();

    /// <summary>
    /// A staff contract's look and sex of its staff member as Load read them, which SavePerson
    /// writes back when no staff member was found for them.
    /// </summary>
    protected byte m_GeladenAussehen;
    protected bool m_GeladenWeiblich;

    public Vertrag()
    {
        m_Vertragstyp = VertragsTyp.keiner;
    }

    /// <summary>
    /// Copies the type, then calls kopiereWerte, which here only empties the dictionary; copying
    /// the values is left to overrides.
    /// </summary>
    public Vertrag(Vertrag kopierVertrag)
    {
        m_Vertragstyp = kopierVertrag.m_Vertragstyp;
        kopiereWerte(kopierVertrag);
    }

    public void LaufzeitVerl()
    {
        increaseWert(VertragsWert.VertragsWertTyp.laufzeit);
    }

    public void addWert(VertragsWert.VertragsWertTyp wertTyp, int neuerWert, int neuerMinWert, int neuerMaxWert, bool istRelevant = true, bool mitUeberlauf = false)
    {
        vertragsWerte.Add(wertTyp, new VertragsWert(wertTyp, neuerWert, neuerMinWert, neuerMaxWert, istRelevant, mitUeberlauf));
    }

    public void addWert(VertragsWert kopierWert)
    {
        vertragsWerte.Add(kopierWert.wertTyp, new VertragsWert(kopierWert.wertTyp, kopierWert.getWert(), kopierWert.getMinWert(), kopierWert.getMaxWert(), kopierWert.istRelevant(), kopierWert.mitUeberlauf));
    }

    public VertragsWert getFeld(VertragsWert.VertragsWertTyp typ)
    {
        VertragsWert result = null;
        vertragsWerte.TryGetValue(typ, out result);
        if (result != null)
        {
            return result;
        }

        return null;
    }

    public int getIntWertVonFeld(VertragsWert.VertragsWertTyp typ)
    {
        VertragsWert result = null;
        vertragsWerte.TryGetValue(typ, out result);
        if (result != null)
        {
            return result.getWert();
        }

        // -999 marks a missing field, so callers can tell it apart from a real zero value.
        return (int)-999;
    }

    public void increaseWert(VertragsWert.VertragsWertTyp typ)
    {
        VertragsWert result = null;
        vertragsWerte.TryGetValue(typ, out result);
        if (result != null)
        {
            int newWert = result.getWert();
            newWert++;
            result.setWert(newWert);
        }
    }

    /// <summary>
    /// Steps by 5% of the current value, rounded down, but always by at least 1. Example: 250 rises
    /// by 12 to 262, and 10 rises by 1 to 11.
    /// </summary>
    public void increaseWertStep(VertragsWert.VertragsWertTyp typ)
    {
        VertragsWert result = null;
        vertragsWerte.TryGetValue(typ, out result);
        if (result != null)
        {
            int newWert = result.getWert();
            int bestimmterWert = (int)(newWert * 0.05);
            if (bestimmterWert < 1)
            {
                bestimmterWert = 1;
            }

            newWert = newWert + bestimmterWert;
            result.setWert(newWert);
        }
    }

    public void decreaseWert(VertragsWert.VertragsWertTyp typ)
    {
        VertragsWert result = null;
        vertragsWerte.TryGetValue(typ, out result);
        if (result != null)
        {
            int newWert = result.getWert();
            newWert--;
            result.setWert(newWert);
        }
    }

    /// <summary>
    /// Mirror of increaseWertStep. Example: 250 falls by 12 to 238; setWert then clamps or wraps
    /// the result.
    /// </summary>
    public void decreaseWertStep(VertragsWert.VertragsWertTyp typ)
    {
        VertragsWert result = null;
        vertragsWerte.TryGetValue(typ, out result);
        if (result != null)
        {
            int newWert = result.getWert();
            int bestimmterWert = (int)(newWert * 0.05);
            if (bestimmterWert < 1)
            {
                bestimmterWert = 1;
            }

            newWert = newWert - bestimmterWert;
            result.setWert(newWert);
        }
    }

    public void setWert(VertragsWert.VertragsWertTyp typ, int neuerWert)
    {
        VertragsWert result = null;
        vertragsWerte.TryGetValue(typ, out result);
        if (result != null)
        {
            result.setWert(neuerWert);
        }
    }

    /// <summary>
    /// The base class only clears the values; overrides rebuild them from kopierVertrag.
    /// </summary>
    public virtual void kopiereWerte(Vertrag kopierVertrag)
    {
        vertragsWerte.Clear();
    }

    public bool istGueltig()
    {
        return gueltig;
    }

    public void abschliessen()
    {
        gueltig = true;
    }

    public virtual string getVertragsInfoString(bool mitZeilenumbruch = true, bool vollstaendig = true)
    {
        string info = "";
        return info;
    }

    public string getVertragsGehaltString()
    {
        return HF.FormatGTZ(getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0) + " €";
    }

    public string getVertragsLaufzeitString()
    {
        string info = "";
        int laufzeit = getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit);
        if (laufzeit == 1)
        {
            info = laufzeit + " " + Sprache.Text(384);
        }
        else
        {
            info = laufzeit + " " + Sprache.Text(385);
        }

        return info;
    }

    public virtual string getVertragsTerminzeitString()
    {
        string info = "";
        info = Sprache.Text(386) + ": ";
        // Only values 0 to 4 add a description; any other value, including -999 for a missing
        // field, leaves just the label.
        switch (getIntWertVonFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine))
        {
            case 0:
                info += Sprache.Text(387);
                break;
            case 1:
                info += Sprache.Text(388);
                break;
            case 2:
                info += Sprache.Text(389);
                break;
            case 3:
                info += Sprache.Text(390);
                break;
            case 4:
                info += Sprache.Text(391);
                break;
        }

        return info;
    }

    /// <summary>
    /// Format is type byte, valid byte, count byte, then each value. Load must read in exactly this
    /// order.
    /// </summary>
    public virtual void Save(bool ob_alles, int vers = 0)
    {
        LoadClass.SaveByte(Convert.ToByte(m_Vertragstyp));
        LoadClass.SaveByte(Convert.ToByte(gueltig));
        byte iAnz = 0;

        // The count has to fit in a byte, and the loop writes only as many values as
        // SaveByteAnzahl returns.
        iAnz = LoadClass.SaveByteAnzahl(vertragsWerte.Count);
        for (int i = 0; i < iAnz; i++)
        {
            VertragsWert nextWert = vertragsWerte.Values.ElementAt(i);
            nextWert.Save(ob_alles, vers);
        }
    }

    /// <summary>
    /// Writes the staff member's look byte, then the sex byte; a member not found on load writes
    /// back the values that Load read.
    /// </summary>
    protected void SavePerson(Berater person)
    {
        LoadClass.SaveByte(person != null ? person.getAussehen() : m_GeladenAussehen);
        LoadClass.SaveByte(Convert.ToByte(person != null ? person.getWeiblich() : m_GeladenWeiblich));
    }

    public virtual void Load(bool ob_alles, int vers = 0)
    {
        m_Vertragstyp = (VertragsTyp)LoadClass.LadeByte("m_Vertragstyp");
        gueltig = Convert.ToBoolean(LoadClass.LadeByte("gueltig"));
        byte iAnz = 0;

        iAnz = LoadClass.LadeByte("Lade Vertrag - vertragsWerte Anzahl:");
        // The dictionary is cleared first so loading into an existing contract does not throw on
        // duplicate keys.
        vertragsWerte.Clear();
        for (int i = 0; i < iAnz; i++)
        {
            VertragsWert nextWert = new VertragsWert();
            nextWert.Load(ob_alles, vers);
            vertragsWerte.Add(nextWert.wertTyp, nextWert);
        }
    }
}


/// <summary>
/// One bounded integer term of a contract; getFloatWert reads it as hundredths.
/// </summary>
public class VertragsWert
{
    public enum VertragsWertTyp
    {
        keiner = 0,
        laufzeit, //in Wochen
        monatlicheGSumme, //monatliche Gehälter, und Garantiezahlungen
        zeitFuerTermine, //wielange dem Partner Zeit für Termine gewährt wird, in Stunden
        handgeld, //auszahlung während der Vertragsaushandlung
        handgeldStufe,
        gueltigkeitFuerLiga, //falls der Tranier nicht in der angegebenen Liga ist, darf er nicht arbeiten, -999
        kontPokPraem, //Prämie die gezahlt wird wenn Verein im Kontinentalpokal siegt
        aufstiegPraem,
        pokalsiegPraem,
        sonstTitelPraem,
        spielPraemie, //prämie welche pro Spiel gezahlt wird falls keine Punkteprämie vereinbart ist (Siegprämie)
        punktPraemie, //prämie welche pro vom Verein gesammelten Zählpunkt gezahlt wird (Siegprämie)
        torPraemie, //prämie welche pro vom Verein geschossenem Tor gezahlt wird (Siegprämie)
        automVerlNachXSpielen, //anzahl der Spiele ohne Einsatz um aus dem Vertrag vorzeitig zu gelangen kann bis 99 sein
        verlOptSpieler, //0 = nein, 1 = ja, der Spieler hat die Möglichkeit den Vertrag vorzeitig aufzulösen, wird z.B. von Fussballern angestrebt
        freigabeFuerXEur, //Verein erlaubt dem Spieler einen Vertragswechsel zum Ende der aktuellen Saison, für die gegebene Ablösesumme
        freigabeStufe,
        anteilHandgeld,
        anteilGarantiesumme,
        anteilTitelpraemie,
        anteilSpielpraemie,
        kuendigungFuerProzent, //vorzeitige Kündigung des Vertrages vom Sponsor möglich, falls Attraktivität des Vereins unter gegebenen Wert fällt

        followerStufe,
        followerAnzahl,
        unterhaltMonat, //3 Unterhaltsstufen: 0= Unterhalt nach Gesetzlichen Regeln, 1=Partner trägt seinen Teil von den Fixkosten, 2 = Unterhalt wird vom Partner bezahlt; hier wird der Monat gespeichert, in dem die Unterhaltsvariante geändert wurde
        socialMediaUnterstuetz, //0=Partner kümmert sich auf eigene Faust um seine Social Media Kanneals; 1 = Partner will Anteil aus bevorstehendem Einkommen; 2 Club übernimmt die Kanäle, er bekommt nichts
        ausgleichRegelung, //0 = gesetzliche Regelung für Auszahlung nach Beziehung; 1 = jeder nimmt mit, was er eingebracht hat, ohne Rücksicht auf Verluste
    }

    public VertragsWertTyp wertTyp;
    private int wert;
    private int maxWert;
    private int minWert;
    public bool mitUeberlauf;
    protected bool relevanterWert;

    public int getWert()
    {
        return wert;
    }

    public int getMinWert()
    {
        return minWert;
    }

    public int getMaxWert()
    {
        return maxWert;
    }

    /// <summary>
    /// Out-of-range values are clamped to the nearest bound, or with mitUeberlauf wrap to the
    /// opposite bound. Example with range 0..10: 11 becomes 10 when clamped and 0 when wrapped.
    /// </summary>
    public void setWert(int newValue)
    {
        wert = newValue;
        if (wert > maxWert)
        {
            if (!mitUeberlauf)
            {
                wert = maxWert;
            }
            else
            {
                wert = minWert;
            }
        }

        if (wert < minWert)
        {
            if (!mitUeberlauf)
            {
                wert = minWert;
            }
            else
            {
                wert = maxWert;
            }
        }
    }

    public bool istRelevant()
    {
        return relevanterWert;
    }

    public float getFloatWert()
    {
        return (float)wert / 100f;
    }

    /// <summary>
    /// Min and max stay at 0 here, so any setWert before Load forces the value to 0.
    /// </summary>
    public VertragsWert()
    {
        wertTyp = VertragsWertTyp.keiner;
        wert = 0;
        relevanterWert = false;
    }

    /// <summary>
    /// The starting value is stored without any range check; only setWert enforces the range.
    /// </summary>
    public VertragsWert(VertragsWertTyp newType, int newValue, int minValue, int maxValue, bool istRelevant, bool newUeberlauf)
    {
        wertTyp = newType;
        maxWert = maxValue;
        minWert = minValue;
        wert = newValue;
        mitUeberlauf = newUeberlauf;
        relevanterWert = istRelevant;
    }

    public void Save(bool ob_alles, int vers = 0)
    {
        // The type must fit in a byte, because Convert.ToByte throws above 255.
        LoadClass.SaveByte(Convert.ToByte(wertTyp));
        LoadClass.SaveInt(wert);
        LoadClass.SaveInt(maxWert);
        LoadClass.SaveInt(minWert);
        LoadClass.SaveByte(Convert.ToByte(mitUeberlauf));
        LoadClass.SaveByte(Convert.ToByte(relevanterWert));
    }

    public void Load(bool ob_alles, int vers = 0)
    {
        wertTyp = (VertragsWertTyp)LoadClass.LadeByte("wertTyp");
        wert = LoadClass.LadeInt("wert");
        maxWert = LoadClass.LadeInt("maxWert");
        minWert = LoadClass.LadeInt("minWert");
        mitUeberlauf = Convert.ToBoolean(LoadClass.LadeByte("mitUeberlauf"));
        relevanterWert = Convert.ToBoolean(LoadClass.LadeByte("relevanterWert"));
    }
}
