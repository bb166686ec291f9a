/*
 * Describes one savings or investment product by a type number from 0 to 11. Restore derives the
 * name, interest band and default risk from the shared rate ezbZins. RecalculateAnlage then picks
 * a concrete rate in that band by term, so any change to type or term should go through it. The
 * class also computes yearly interest, the early-exit fee and default rolls, and builds the
 * display text. Save stores only rate, type, term and amount, and Load rebuilds the rest through
 * Restore.
 */
using System;
using System.Runtime.ConstrainedExecution;
using static Finanzen;
using static HF;

public class Anlage
{
    public string m_Name;
    public float m_ZinsMin;
    public float m_ZinsMax;
    public float m_Zinssatz;
    public UInt16 m_urspruenglicheLaufzeit;
    public UInt16 m_Laufzeit;
    public UInt32 m_Betrag;
    public UInt16 m_anlageTyp;
    public float m_ausfallRisiko;


    public Anlage()
    {
    }

    public Anlage(UInt16 typ)
    {
        m_anlageTyp = typ;
        Reset();
    }

    /// <summary>
    /// The copy takes the source's current m_Laufzeit as its original term, so a partly run
    /// investment copied here counts its remaining term as a full term when the fee is computed.
    /// </summary>
    public Anlage(Anlage ursprungsAnlage)
    {
        m_Name = ursprungsAnlage.m_Name;
        m_ausfallRisiko = ursprungsAnlage.m_ausfallRisiko;
        m_ZinsMin = ursprungsAnlage.m_ZinsMin;
        m_ZinsMax = ursprungsAnlage.m_ZinsMax;
        m_Zinssatz = ursprungsAnlage.m_Zinssatz;
        m_anlageTyp = ursprungsAnlage.m_anlageTyp;
        m_Laufzeit = ursprungsAnlage.m_Laufzeit;
        m_urspruenglicheLaufzeit = ursprungsAnlage.m_Laufzeit;
        m_Betrag = ursprungsAnlage.m_Betrag;
    }

    /// <summary>
    /// Sets only band, risk and name and leaves m_Zinssatz to RecalculateAnlage. An advisor adds
    /// one point to the base rate: with ezbZins 5, type 2 gets a band of 4 to 6, or 5 to 7 with an
    /// advisor. Types 0 to 4 floor their minimum, so type 2 never drops below 3. Types 6 to 11
    /// ignore ezbZins.
    /// </summary>
    public virtual void Restore(bool mitBerater)
    {
        float zins = ezbZins;
        if (mitBerater) zins += 1f;
        switch (m_anlageTyp)
        {
            case 0: //Tagesgeld
                m_ZinsMin = zins - 5f; //Euribor - 5
                if (m_ZinsMin < 1f)
                    m_ZinsMin = 1f;

                // Tagesgeld has a single rate, so every term gives the same m_Zinssatz.
                m_ZinsMax = m_ZinsMin; //max zins = min zins
                m_ausfallRisiko = 0f;

                m_Name = Sprache.Text(1901); //"Tagesgeld";
                break;

            case 1: //Festgeld
                m_ZinsMin = zins - 2f; //Euribor - 2
                if (m_ZinsMin < 2f)
                    m_ZinsMin = 2f;
                m_ZinsMax = m_ZinsMin + 2f;
                m_ausfallRisiko = 0f;

                m_Name = Sprache.Text(1902); //"Festgeld";
                break;

            case 2: //Bundesschatzbriefe
                m_ZinsMin = zins - 1f; //Euribor -1
                if (m_ZinsMin < 3f)
                    m_ZinsMin = 3.0f;
                m_ZinsMax = m_ZinsMin + 2f;
                m_ausfallRisiko = 0.5f;

                m_Name = Sprache.Text(1903); //"Bundesschatzbriefe";
                break;

            case 3: //staatsanl.
                m_ZinsMin = zins; //Euribor
                if (m_ZinsMin < 4f)
                    m_ZinsMin = 4.0f;
                m_ZinsMax = m_ZinsMin + 2f;
                m_ausfallRisiko = 1f;

                m_Name = Sprache.Text(1904); //"Staatsanleihe";
                break;

            case 4: //Unternehmensanleihen
                m_ZinsMin = zins + 2f;
                if (m_ZinsMin < 6f)
                    m_ZinsMin = 6f;
                m_ZinsMax = m_ZinsMin + 8f;
                m_ausfallRisiko = 8f;

                m_Name = Sprache.Text(1905); //"Unternehmensanleihen";
                break;

            case 5: //faule Kredite
                m_ZinsMin = zins + 7f;
                m_ZinsMax = zins + 50f;
                m_ausfallRisiko = 30f;

                m_Name = Sprache.Text(1906); //"Faule Kredite";
                break;
            case 6:
                m_ZinsMin = 0;
                m_ZinsMax = 100;
                m_ausfallRisiko = 50f;

                m_Name = Sprache.Text(1907); //"Aktienfonds";
                break;
            case 7:
                m_ZinsMin = 5;
                m_ZinsMax = 95;
                m_ausfallRisiko = 45f;

                m_Name = Sprache.Text(1908); //"Mischfonds";
                break;
            case 8:
                m_ZinsMin = 20;
                m_ZinsMax = 80;
                m_ausfallRisiko = 65f;

                m_Name = Sprache.Text(1909); //"Aktienoptionen";
                break;
            case 9:
                m_ZinsMin = 10;
                m_ZinsMax = 90;
                m_ausfallRisiko = 40f;

                m_Name = Sprache.Text(1910); //"Gemischte Aktienpakete";
                break;
            case 10:
                m_ZinsMin = 0;
                m_ZinsMax = 100;
                m_ausfallRisiko = 40f;

                m_Name = Sprache.Text(1911); //"Junge innovative Sponsoren";
                break;
            case 11:
                m_ZinsMin = 0;
                m_ZinsMax = 100;
                m_ausfallRisiko = 60f;

                m_Name = Sprache.Text(1912); //"Legasthenische Sponsoren";
                break;
        }
    }

    /// <summary>
    /// Turns the product back into a blank 12-month offer and recomputes its rate without the
    /// advisor bonus.
    /// </summary>
    public void Reset()
    {
        m_Laufzeit = 12;
        m_urspruenglicheLaufzeit = 12;
        m_Betrag = 0;

        RecalculateAnlage(false);
    }

    /// <summary>
    /// Restore runs first so the band matches the current ezbZins. Terms 12 to 60 map onto the band
    /// in quarter steps, so a band of 2 to 4 at 36 months gives 3. Any other term leaves m_Zinssatz
    /// unchanged.
    /// </summary>
    public void RecalculateAnlage(bool mitBerater)
    {
        Restore(mitBerater);
        float zinsunterschied = m_ZinsMax - m_ZinsMin;

        switch (m_Laufzeit)
        {
            case 12:
                m_Zinssatz = m_ZinsMin;
                break;
            case 24:
                m_Zinssatz = m_ZinsMin + (zinsunterschied * 0.25f);
                break;
            case 36:
                m_Zinssatz = m_ZinsMin + (zinsunterschied * 0.5f);
                break;
            case 48:
                m_Zinssatz = m_ZinsMin + (zinsunterschied * 0.75f);
                break;
            case 60:
                m_Zinssatz = m_ZinsMax;
                break;
        }
    }

    /// <summary>
    /// True when the roll is below m_ausfallRisiko. Next(0, 100) yields 0 to 99, so risk 8 hits on
    /// rolls 0 to 7, 8 in 100. Risk 0.5 hits only on roll 0, and risk 0 never hits.
    /// </summary>
    public bool pruefeAusfall()
    {
        float ausfallRisikoProzent = m_ausfallRisiko;

        int ausfallCheck = RandN.Randomizer.Next(0, 100);
        return ausfallCheck < ausfallRisikoProzent;
    }

    /// <summary>
    /// Yearly interest truncated to whole euros: 10000 at 2.5 percent gives 250.
    /// </summary>
    public int getZinsen()
    {
        return (int)(((float)m_Betrag * m_Zinssatz) / 100);
    }

    /// <summary>
    /// A flat 10 percent of the amount, whatever the type or rate: 10000 gives 1000.
    /// </summary>
    public int getErtrag()
    {
        return (int)((m_Betrag * 10) / 100);
    }

    /// <summary>
    /// Scales the 30 percent base by the share of term still left, then applies it to the amount
    /// with integer truncation. With 6 of 12 months left, the share is 50, the fee rate 15 and the
    /// fee 1500 on 10000. With no term left the unscaled 30 percent applies.
    /// m_urspruenglicheLaufzeit must be nonzero.
    /// </summary>
    public int calculateAufloesungsgebuehr()
    {
        int aufloesungsgebuehr = 30; //standard 30 % von Betrag ueber restlauflaufzeit
        int restlaufzeitProzent = m_Laufzeit * 100 / m_urspruenglicheLaufzeit;
        if (restlaufzeitProzent > 0)
        {
            aufloesungsgebuehr = (aufloesungsgebuehr * restlaufzeitProzent) / 100;
        }

        aufloesungsgebuehr = (int)(m_Betrag * aufloesungsgebuehr / 100);

        return aufloesungsgebuehr;
    }

    /// <summary>
    /// Builds newline-separated lines: the rate, or a min-max range for types 6 to 11; the term, or
    /// open; the amount, taken from anlageBetrag when abschlussSeite is set; then the fee for type
    /// 1 unless Angebot, the risk for types 2 to 11, and nothing for type 0.
    /// </summary>
    public virtual string getAnlageInfo(bool abschlussSeite, int anlageBetrag = 0, bool Angebot = false)
    {
        string anlageInfo = "";
        bool ZinsenMitBereich = false;
        switch (m_anlageTyp)
        {
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
                ZinsenMitBereich = true;
                break;
        }

        if (!ZinsenMitBereich)
        {
            anlageInfo = m_Zinssatz + "%";
        }
        else
        {
            anlageInfo = m_ZinsMin + " - " + m_ZinsMax + "%";
        }

        //Laufzeit
        bool laufzeitUndefiniert = false;
        switch (m_anlageTyp)
        {
            case 0:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
                laufzeitUndefiniert = true;
                break;
        }

        if (laufzeitUndefiniert)
        {
            anlageInfo = anlageInfo + "\n" + Sprache.Text(1900); // offen
        }
        else
        {
            anlageInfo = anlageInfo + "\n" + m_Laufzeit + " " + Sprache.Text(342); //12 Monate
        }

        if (abschlussSeite)
        {
            anlageInfo = anlageInfo + "\n" + HF.FormatGTZ(anlageBetrag, 0) + " €";
        }
        else
        {
            anlageInfo = anlageInfo + "\n" + HF.FormatGTZ(m_Betrag, 0) + " €";
        }


        switch (m_anlageTyp)
        {
            case 0: break;
            case 1: //aufloesung gebuehr
                if (!Angebot)
                {
                    anlageInfo = anlageInfo + "\n" + HF.FormatGTZ(calculateAufloesungsgebuehr(), 0) + " €";
                }
                break;
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11: //ausfallrisko
                anlageInfo = anlageInfo + "\n" + m_ausfallRisiko + "%";
                break;
        }

        return anlageInfo;
    }


    /// <summary>
    /// Load must read these five values in this same order.
    /// </summary>
    public virtual void Save(int vers = 0)
    {
        LoadClass.SaveFloat(m_Zinssatz);
        LoadClass.SaveUShort(m_anlageTyp); //0 = taggesgeld, 1 = festgeld,....
        LoadClass.SaveUShort(m_Laufzeit);
        LoadClass.SaveUShort(m_urspruenglicheLaufzeit);
        LoadClass.SaveUInt(m_Betrag);
    }

    public virtual void Load(int vers = 0)
    {
        m_Zinssatz = LoadClass.LadeFloat("m_Zinssatz");
        m_anlageTyp = LoadClass.LadeUShort("m_anlageTyp", true); //0 = taggesgeld, 1 = festgeld,....
        m_Laufzeit = LoadClass.LadeUShort("m_Laufzeit", true);
        m_urspruenglicheLaufzeit = LoadClass.LadeUShort("m_urspruenglicheLaufzeit", true);
        m_Betrag = LoadClass.LadeUInt("m_Betrag");
        // Name, band and risk are not stored, so they are rebuilt from the type and the current
        // ezbZins without the advisor bonus. The saved m_Zinssatz is kept.
        Restore(false);
    }
}
