/*
 * Keeps the static game year and the two-year season label. It also converts dates packed into a
 * uint as year << 16, month << 8 and day into DateTime values, ages and display strings.
 * OnStartjahr sets the year and starts the first season, while JahresBeginn only advances the
 * year, so Saisonstart must be called separately to move the season label.
 */
using System.Collections;
using UnityEngine;
using System;
public class Zeit : MonoBehaviour
{
	public static int Jahr;
	public static string JahrS
	{
		get
		{
			return Jahr.ToString();
		}
	}

	/// <summary>
	/// Index 0 holds the season's first year and index 1 the following year, both filled by
	/// Saisonstart.
	/// </summary>
	public static int[] SaisonJahr = new int[2];

	public static string SaisonJahrS
	{
		get
		{
			return  SaisonJahr[0].ToString() + "/" + SaisonJahr[1].ToString();
		}
	}

	
    public static void OnStartjahr(ushort dJahr)
    {
        Jahr = (int)dJahr;
        Saisonstart();
    }

    public static void JahresBeginn()
    {
        Jahr++;
    }

    public static void Saisonstart()
    {

        SaisonJahr[0] = Jahr;// Das aktuelle Jahr
        SaisonJahr[1] = Jahr + 1; // Folgejahr
    }

    public static void ValidateGeb(Spieler s)
	{
		DateTime old = new DateTime();
		// A birth date that cannot be unpacked is logged and overwritten with the fixed fallback
		// date, repacked through GetDatum.
		uint bdate = s.m_Geburtsdatum;
		try
		{
			old = new DateTime((int)((bdate >> 16) & 0xFFFF), (int)((bdate >> 8) & 0xFF), (int)(bdate & 0xFF));

		}
		catch (System.Exception e)
		{
			Debug.Log(s.m_Name + " " + e);
			old = new DateTime(1999, 10, 10);
			s.m_Geburtsdatum = GetDatum(old);
		}

	}

	public static int GetAlter(uint GebDatum)
	{
		int alter;

		// Age is the year difference, minus one while the birthday is still ahead: born month 8
		// day 15 and today month 8 day 14 gives one year less.
		DateTime birthDate = GetDatum(GebDatum);

		
		WeltTag today = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();

		alter = (int)today.Jahr - birthDate.Year;
		if (today.Monat < birthDate.Month)
		{
			alter--;
		}
		else if (today.Monat == birthDate.Month && today.Tag < birthDate.Day)
		{
			alter--;
		}
		return alter;
	}

	public static DateTime GetDatum(uint date, Spieler tSpieler = null)
    {
        DateTime old = new DateTime();

        try
        {
            old = new DateTime((int)((date >> 16) & 0xFFFF), (int)((date >> 8) & 0xFF), (int)(date & 0xFF));

        }
        catch (System.Exception e)
        {
            Debug.Log(e);
            if (tSpieler != null)
            {
                Debug.Log(tSpieler.GetNachnameGekuerzt(30) + " hat falsches Geburtsdatum");
                GetRandomSpieler.GetAlterRand(tSpieler, 18);
            }
            Debug.Log("Tag" + (date & 0xFF));
            Debug.Log("Month" + ((date >> 8) & 0xFF));
            Debug.Log("Year" + ((date >> 16) & 0xFFFF));
            // After logging the parts, the date is rebuilt with day 1 of the same month and year.
            // When a player is given, GetAlterRand is also called with 18 for that player.
            old = new DateTime((int)((date >> 16) & 0xFFFF), (int)((date >> 8) & 0xFF), 1);
        }

        return old;
    }

    public static uint GetDatum(DateTime date)
    {

		// Packing example: month 3, day 7 of year Y gives Y*65536 + 3*256 + 7 = Y*65536 + 775,
		// which the shifts in the readers above undo.
		return (uint)((date.Year << 16) + (date.Month << 8) + date.Day);
        

    }

    public static string GetDatumString(uint datea)
    {
        int date = (int)datea;
        // Unlike GetDatumasString, this has no catch, so an invalid packed value throws from the
        // DateTime constructor.
        DateTime old = new DateTime((date >> 16) & 0xFFFF, (date >> 8) & 0xFF, date & 0xFF);
        return old.Day.ToString() + "." + old.Month.ToString() + "." + old.Year.ToString();
    }

    public static string GetDatumasString(uint date)
    {
        DateTime old = new DateTime();

        try
        {
            old = new DateTime((int)((date >> 16) & 0xFFFF), (int)((date >> 8) & 0xFF), (int)(date & 0xFF));

        }
        catch (System.Exception e)
        {
            Debug.Log(e);
            Debug.Log("Tag" + (date & 0xFF));
            Debug.Log("Month" + ((date >> 8) & 0xFF));
            Debug.Log("Year" + ((date >> 16) & 0xFFFF));
        }

        // On a bad value, old stays the default DateTime and the string comes out as 1-1-1.
        return old.Day.ToString() + "-" + old.Month.ToString() + "-" + old.Year.ToString();
    }

    public static string einmaligeZeitID()
    {
        DateTime time = new DateTime();

        time = DateTime.Now;

        // Joins the current time parts with RandN.Int(1000000), so two calls within the same
        // millisecond differ only by that random number.
        return (time.Millisecond.ToString() + "-" + time.Second.ToString() + "-" + time.Minute.ToString() + "-" + time.Hour.ToString() + "-" + time.Day.ToString() + "-" + time.Month.ToString() + "-" + time.Year.ToString() + "-" + RandN.Int(1000000).ToString());

    }

    #region Speichern/Laden

    public static void Save(bool ob_alles, int vers = 0)
    {
        // Writes Jahr and both season years in the same order that Load reads them back.
        LoadClass.SaveInt(Jahr);
        LoadClass.SaveInt(SaisonJahr[0]);
        LoadClass.SaveInt(SaisonJahr[1]);

    }

    public static IEnumerator Load(bool ob_alles, int vers = 0)
    {
        Jahr = LoadClass.LadeInt("Jahr");
        SaisonJahr[0] = LoadClass.LadeInt("SaisonJahr[0]");
        SaisonJahr[1] = LoadClass.LadeInt("SaisonJahr[1]");
        yield return true;
    }

    #endregion
}
