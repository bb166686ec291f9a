/*
 * Keeps a fixed list of 100 account movements. Slot 0 holds the current balance written by
 * updateKontostand, and slots 1 to 99 hold bookings, newest first, pushed in by addKontobewegung.
 * Save and Load walk all 100 slots in index order, so the two must stay in step.
 */
using System;
using UnityEngine;

/// <summary>
/// Der Kontoauszug/Finanzstatus.
/// </summary>
public class Kontoauszug {
	private Kontobewegung[] m_kontobewegungen = new Kontobewegung[100];
	
	public Kontoauszug() {
		for (Int32 iCount = 0; iCount < 100; iCount++) {
			m_kontobewegungen[iCount] = new Kontobewegung(); }
	}
	
	/// <summary>
	/// Copies slots 98 down to 1 one place up, working from the top down so that no slot is
	/// overwritten before it is copied. The old slot 99 is dropped, and slot 0, the balance, never
	/// moves.
	/// </summary>
	public void addKontobewegung(Int32 newTag, Kalkulation.Kontobewegung newTyp, Int64 newBetrag, string newAdditionalInfo) {
		// verschiebe alle Einträge um eine Stelle nach hinten (der letzte fällt weg)
		for (Int32 iCount = 99; iCount > 1; iCount--) {
			m_kontobewegungen[iCount] = m_kontobewegungen[iCount - 1]; }
		// belege den ersten freien Platz
		Kontobewegung neueKB = new Kontobewegung(newTag, newTyp, newBetrag, newAdditionalInfo);
		m_kontobewegungen[1] = neueKB;
	}
	
	public void updateKontostand(Int32 newTag, Int64 newBetrag) {
		Kontobewegung neueKB = new Kontobewegung(newTag, Kalkulation.Kontobewegung.aktuellerKontostand, newBetrag, "");
		m_kontobewegungen[0] = neueKB;
	}
	
	public string getKontoauszugString(Int32 welcher, Int32 was) {
		if (welcher >= 0 && welcher < 100 && m_kontobewegungen[welcher] != null)
			return m_kontobewegungen[welcher].getKontobewegungsString(was);
		else return "";
	}
	
	public Int32 getKontoauszugEintragAnzahl() {
		Int32 tmpEintrag = 0;
		for (Int32 iCount = 0; iCount < 100; iCount++) {
			// Counts every slot with a nonzero amount, wherever it sits, so a booking of 0 or a
			// zero balance in slot 0 is not counted.
			if (m_kontobewegungen[iCount].getBetrag() != 0) tmpEintrag++; }
		return tmpEintrag;
	}
	
	public void Save(Int32 vers = 0)
	{
		for (Int32 iCount = 0; iCount < 100; iCount++) {
			m_kontobewegungen[iCount].Save(vers); }
	}
	
	public void Load(Int32 vers = 0) {
		for (Int32 iCount = 0; iCount < 100; iCount++) {
			Kontobewegung newKB = new Kontobewegung(); 
			newKB.Load(vers);
			m_kontobewegungen[iCount] = newKB; }
	}
}
