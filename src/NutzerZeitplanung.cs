/*
 * Plans a user's monthly PR appointments and keeps a log of 100 time entries. The constructor
 * creates one PRTermin for each type from 0 to 14. Planned appointments (geplant == 1) feed the
 * planned hours, the planned costs and the remaining free time. TerminHistorieAktualisieren rolls
 * the current month into the previous-month fields that the Vormonat getters read. Save and Load
 * are coroutines that write and read the appointments, the log and the two monthly totals in the
 * same order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NutzerZeitplanung
{
	public List<PRTermin> prTermine = new List<PRTermin>();

	public uint m_ZeitbudgetLetzerMonat;

	public uint m_ZeitVerplantLetzerMonat;

	public Zeiteintrag[] zeiteintraegeKontoauszug = new Zeiteintrag[100];

	public bool prPopupAnzeigen;

	public string terminResultString = "";

	public NutzerZeitplanung()
	{
		prTermine = new List<PRTermin>();
		for (int i = 0; i < 100; i++)
		{
			zeiteintraegeKontoauszug[i] = new Zeiteintrag();
		}
		StartNutzerZeitplanung();
	}

	private void StartNutzerZeitplanung()
	{
		prTermine.Clear();
		for (int i = 0; i < 100; i++)
		{
			zeiteintraegeKontoauszug[i] = new Zeiteintrag();
		}
		for (ushort typ = 0; typ < 15; typ++)
		{
			prTermine.Add(new PRTermin(typ));
		}
	}

	public void TerminHistorieAktualisieren(uint tempZeitbudget, uint tempZeitverplant)
	{
		m_ZeitbudgetLetzerMonat = tempZeitbudget;
		m_ZeitVerplantLetzerMonat = tempZeitverplant;
		// Copies this month's count and cost into the previous-month fields and zeroes the current
		// ones, so getVormonatKosten reads the finished month.
		foreach (PRTermin termin in prTermine)
		{
			termin.vormonatDurchgefuehrt = termin.aktuellerMonatDurchgefuehrt;
			termin.aktuellerMonatDurchgefuehrt = 0;
			termin.VormonatKosten = termin.aktuellerMonatKosten;
			termin.aktuellerMonatKosten = 0L;
		}
	}

	public void AddEintrag(Zeiteintrag neuerEintrag)
	{
		// Shifts entries 1 to 98 one place down the log, dropping the one at 99, and puts the new
		// entry at 1; slot 0 is left unchanged.
		for (int index = 99; index > 1; index--)
		{
			zeiteintraegeKontoauszug[index] = zeiteintraegeKontoauszug[index - 1];
		}
		zeiteintraegeKontoauszug[1] = neuerEintrag;
	}

	public int getPlanstunden()
	{
		int summe = 0;
		foreach (PRTermin termin in prTermine)
		{
			if (termin.geplant == 1)
			{
				summe += termin.calculateZeit();
			}
		}
		return summe;
	}

	public int getVormonatStunden()
	{
		return (int)m_ZeitVerplantLetzerMonat;
	}

	public long getPlankosten(long spielerGehalt)
	{
		long summe = 0L;
		foreach (PRTermin termin in prTermine)
		{
			if (termin.geplant == 1)
			{
				// The cost is a share of the salary, truncated toward zero: 0.05 of 10000 gives
				// 500.
				summe += (long)((float)termin.m_ProzentBetrag * (float)spielerGehalt);
			}
		}
		return summe;
	}

	public long getVormonatKosten(long spielerGehalt)
	{
		long summe = 0L;
		foreach (PRTermin termin in prTermine)
		{
			if (termin.vormonatDurchgefuehrt == 1)
			{
				summe += termin.VormonatKosten;
			}
		}
		return summe;
	}

	public uint getFreizeit(uint m_Zeitbudget, int monatsTag)
	{
		uint freizeit = m_Zeitbudget;
		foreach (PRTermin termin in prTermine)
		{
			// Only appointments whose deadline still lies after the given day of the month use up
			// the budget.
			if (termin.geplant == 1 && termin.stichtag > monatsTag)
			{
				freizeit -= (uint)termin.calculateZeit();
			}
		}
		return freizeit;
	}

	internal string getResultatStringFuerID(ushort m_PRTyp)
	{
		string text = "-";
		for (int i = 0; i < 100; i++)
		{
			_ = zeiteintraegeKontoauszug[i];
		}
		return text;
	}

	public IEnumerator Save(int vers = 0)
	{
		byte zeile_anzahl = 0;
		zeile_anzahl = LoadClass.SaveByteAnzahl(prTermine.Count);
		Deb.LogLaden("Speichere prTermine Anzahl:" + zeile_anzahl);
		for (int i = 0; i < zeile_anzahl; i++)
		{
			prTermine[i].Save(vers);
		}
		zeile_anzahl = 0;
		// The log is always written in full, all 100 entries, and each Save coroutine is yielded
		// before the next one starts.
		zeile_anzahl = LoadClass.SaveByteAnzahl(100);
		Deb.LogLaden("Speichere zeiteintraegeKontoauszug Anzahl:" + zeile_anzahl);
		for (int i = 0; i < zeile_anzahl; i++)
		{
			yield return zeiteintraegeKontoauszug[i].Save(vers);
		}
		LoadClass.SaveUInt(m_ZeitbudgetLetzerMonat);
		LoadClass.SaveUInt(m_ZeitVerplantLetzerMonat);
		yield return null;
	}

	public IEnumerator Load(int vers = 0)
	{
		byte zeile_anzahl = 0;
		zeile_anzahl = LoadClass.LadeByte("");
		Deb.LogLaden("Lade prTermine Anzahl:" + zeile_anzahl);
		// Loads into the PRTermin objects the constructor created, so the stored count must not
		// exceed the 15 entries in the list.
		for (int terminIndex = 0; terminIndex < zeile_anzahl; terminIndex++)
		{
			prTermine[terminIndex].Load(0);
		}
		// Every log slot is cleared first, so slots beyond the stored count come back empty
		// instead of keeping older entries.
		for (int eintragIndex = 0; eintragIndex < 100; eintragIndex++)
		{
			zeiteintraegeKontoauszug[eintragIndex] = new Zeiteintrag();
		}
		zeile_anzahl = 0;
		zeile_anzahl = LoadClass.LadeByte("");
		Deb.LogLaden("Lade zeiteintraegeKontoauszug Anzahl:" + zeile_anzahl);
		int i = 0;
		while (i < zeile_anzahl)
		{
			Zeiteintrag tempEintrag = new Zeiteintrag();
			yield return tempEintrag.Load();
			zeiteintraegeKontoauszug[i] = tempEintrag;
			i++;
		}
		m_ZeitbudgetLetzerMonat = LoadClass.LadeUInt("m_ZeitbudgetLetzerMonat");
		m_ZeitVerplantLetzerMonat = LoadClass.LadeUInt("m_ZeitVerplantLetzerMonat");
		yield return null;
	}
}
