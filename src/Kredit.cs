/*
 * Represents one loan offer or running loan. RecalculateKredit sets the monthly rate from an
 * amount and the term, RateAbzahlen pays the loan down month by month, and getRueckzahlungsBetrag
 * prices repayment from the interest still due. getKreditInfo builds the display lines for the
 * offer page or the running loan. Save and Load persist every field except the name, in one fixed
 * order.
 */
using System;

using static HF;

public class Kredit
{
    public string m_Name;
    public float m_Zinssatz;
    public UInt32 m_Rate;
    public UInt16 m_TilgungsStrafe;
    public Int64 m_Kreditrahmen;
    public UInt16 m_Laufzeit;
    public UInt32 m_Betrag;

    public Kredit(string anbietername, float zinssatz, UInt16 tilgung, Int64 kreditRahmen)
    {
        m_Name = anbietername;
        m_TilgungsStrafe = tilgung;
        m_Zinssatz = zinssatz;
        m_Kreditrahmen = kreditRahmen;
        m_Laufzeit = 12;
        m_Rate = 0;
        m_Betrag = 0;
    }

    public string getKreditInfo(bool abschlussSeite, Int64 kreditLimit, int kreditBetrag = 0) //bei umschulden, abgegebener raten betrag mit einrechnen
    {
        string kreditInfo = "";
        kreditInfo = m_Zinssatz + "%";
        if (abschlussSeite)
        {
            kreditInfo = kreditInfo + "\n" + m_TilgungsStrafe + "%"; //tilgungsstrafe
        }
        else
        {
            kreditInfo = kreditInfo + "\n" + HF.FormatGTZ(getRueckzahlungsBetrag(), 0) + " €";
        }
        if (abschlussSeite)
        {
            kreditInfo = kreditInfo + "\n" + HF.FormatGTZ(m_Kreditrahmen, 0) + " €";
        }

        kreditInfo = kreditInfo + "\n" + HF.FormatGTZ((Int32)m_Rate, 0) + " €";
        kreditInfo = kreditInfo + "\n" + m_Laufzeit + " " + Sprache.Text(342); //12 Monate

        if (abschlussSeite)
        {
            kreditInfo = kreditInfo + "\n" + HF.FormatGTZ(kreditBetrag, 0) + " €";
        }
        else
        {
            kreditInfo = kreditInfo + "\n" + HF.FormatGTZ(m_Betrag, 0) + " €";
        }

        return kreditInfo;
    }

    public Int64 getKreditLimitInEuro(Int64 kreditLimit)
    {
        return m_Kreditrahmen;
    }

    /// <summary>
    /// Integer division drops the remainder: 10000 over 12 months gives 833, and the final payment
    /// in RateAbzahlen settles the rest.
    /// </summary>
    public void RecalculateKredit(int wunschBetrag)
    {
        m_Rate = (uint)(wunschBetrag / m_Laufzeit);
    }

    public void RateAbzahlen()
    {
        // In the final month the rate becomes the whole remaining amount: 837 after eleven
        // payments of 833 on 10000. Once the amount reaches 0 or the term runs out, the loan
        // resets to 0 over 12 months.
        if (m_Laufzeit == 1)
        {
            m_Rate = m_Betrag;
        }
        m_Betrag -= m_Rate;
        m_Laufzeit -= 1;
        if (m_Betrag <= 0 || m_Laufzeit <= 0)
        {
            m_Betrag = 0;
            m_Laufzeit = 12;
        }
    }

    public Int32 getRueckzahlungsBetrag()
    {
        UInt16 aLaufzeit = m_Laufzeit;
        float aZinssatz = m_Zinssatz;
        Int32 zins = 0;
        Int32 restKredit = (Int32)m_Betrag;
        Int32 monatsrate = (Int32)m_Rate;


        // Sums interest month by month on the declining balance, then returns m_TilgungsStrafe
        // percent of that sum. With 1000 owed, a rate of 500, 5 percent and 2 months left, the
        // interest is 50 plus 25, and a penalty of 50 gives 37.
        for (UInt16 i = aLaufzeit; i > 0; --i)
        {
            zins = zins + (Int32)((restKredit * aZinssatz) / 100);
            restKredit -= monatsrate;
        }

        return ((zins * m_TilgungsStrafe) / 100);
    }

    public void Save(int vers = 0)
    {
        LoadClass.SaveFloat(m_Zinssatz);
        LoadClass.SaveUShort(m_TilgungsStrafe);
        LoadClass.SaveLongTK(m_Kreditrahmen);
        LoadClass.SaveUShort(m_Laufzeit);
        LoadClass.SaveUInt(m_Betrag);
        LoadClass.SaveUInt(m_Rate);
    }

    public void Load(int vers = 0)
    {
        m_Zinssatz = LoadClass.LadeFloat("m_Zinssatz");
        m_TilgungsStrafe = LoadClass.LadeUShort("m_TilgungsStrafe", true);
        m_Kreditrahmen = LoadClass.LadeLongTK("m_Kreditrahmen");
        m_Laufzeit = LoadClass.LadeUShort("m_Laufzeit", true);
        m_Betrag = LoadClass.LadeUInt("m_Betrag");
        m_Rate = LoadClass.LadeUInt("m_Rate");
    }
}
