using UnityEngine;
using System;
using System.Collections.Generic;

/*
*	Wochenplaner
*	speichert welche Aktion es in welcher Woche gibt
*	(Pflichtspiele, Rhythmus, Videosichtung, Neuverhandlungen, Vorstand, Notfallkredit, Versicherungsabfragen etc.)
*	grafisch wird das per einem Rechtecksflaechen-Kalender dargestellt.
*	pro Tag gibt es genau 1x Frueh, 1x Mittag und 1x Abend
*	ueberwiegt gibt es auch pro Person nur eine Aktvitaet am Tag
*/

/*
 * der Array ist absolut mit 370 Feldern angelegt
 * Tage 0 bis 182 - diese stehen fuer den THIS Saisonplan
 * Tage 183 bis 369 stehen fuer den NEXT Saisonplan und werden nur im Januar eingetragen fuer die kommende Saison
 * 
 * steht eine 1 oder groeeer als 9 in dem u16 der fuer den Tag reserviert ist, so ist ein Feiertag
 * in der Mitte (also im Bereich 1-9, im ersten Feld 00-08) steht seit V102 die vereinsCheckFlags die Abfragen zusammen, an welchem Tag dann ein Check des Verhaeltnisses, der Expecations oder Headhuntings gemacht wird
*   im ersten Feld 00-08 steht immer die reihenfolge, an welcher Stelle der Tag in der m_KalenderDaten[] Liste steht, wo nur die akt. Info eingetragen wird, an den Tagen, wo diese
*   Info vorhanden ist. (siehe statische Variablen fuer Aktion-Typen in diese Klasse)
*/

[System.Serializable()]
public class Terminkalender {

	/// <summary>
	/// Negotiation budget, set to 3 at each season start.
	/// </summary>
	public int m_VerhBudget; 

	public List<string> m_WochenInfo = new List<string> (); // jetzt nur noch ein Anzeige-Datenbehaelter, das Infosystem wird nun in Kalender.cs genutzt 
	/// <summary>
	/// Holds only the info for days that have an entry; m_Kalender's first field gives the position
	/// of a day in this list.
	/// </summary>
	public List<int> m_KalenderDaten = new List<int> ();

	/// <summary>
	/// 370 days: 0 to 182 belong to this season's plan, 183 to 369 to next season's, which is
	/// filled in January.
	/// </summary>
	public ushort[] m_Kalender = new ushort[370]; // je Tag auf dem Kalender, wie zb Pflicht geladen, alle Infos zu Tagen, siehe LoadI32Konstanten.cs
	public byte[] m_KalenderTeam = new byte[370]; // Team: 0 - 1.Verein, 2.Verein, Reserve, U19 etc

	public Terminkalender () {
		// Left null after construction, so it has to be assigned before any use.
		m_WochenInfo = null;
	}
	
	public void Saisonstart() {
	
		// alle Eintraege auf 0 
		for (int i = 0; i < 370; ++i)
		{
			m_Kalender[i] = 0;
			m_KalenderTeam[i] = 0;
		}
		// Refilled with a single -1 so the list is never empty after a season start.
		m_KalenderDaten.Clear();

		m_KalenderDaten.Add(-1);
		
		// Verhandlungsbudget zurueck setzen
		m_VerhBudget = (byte)3;
	}
}
