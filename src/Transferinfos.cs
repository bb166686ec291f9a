using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Per-club bookkeeping for one transfer window, covering departures, arrivals, retirements and
/// youth replacements.
/// </summary>
public class Transferinfos
{
    Verein pVerein;
    public int AnzahlTransfersAbgaenge;//Anzahl der möglichen Abgänge
    public int AnzahlTransfers;//Anzahl der möglichen Zugänge = Abgänge
    public int AnzahlTransfersZugaenge;// Zugänge bereits vollzogen
    public int AnzahlRuhestand;//Anzahl der Abgänge in den Ruhestand
    public int AnzahlJugendspieler;//Anzahl der neuen Nachrücker, Jugend, aus dem Ausland beim Vereinswechsel.
    public List<Spieler> Abgaenge = new List<Spieler>();//Liste der möglichen Abgänge
    public List<Spieler> Zugaenge = new List<Spieler>();//Liste der möglichen Zugänge
    public List<Spieler> Ruhestand = new List<Spieler>();//Liste der Abgänge in den Ruhestand
    public List<Spieler> Jugendspieler = new List<Spieler>();//Liste der neuen Nachrücker, Jugend, aus dem Ausland beim Vereinswechsel.
    public Transferinfos(Verein dVerein)
    {
        pVerein = dVerein;
    }
    /// <summary>
    /// Resets the counters and the transfer lists. Ruhestand and Jugendspieler are kept for the
    /// transfer dialog; Transferliste.Ruhestand clears them at the next season start.
    /// </summary>
    public void StartTransferPeriode()
    {
        AnzahlRuhestand = 0;
        AnzahlJugendspieler = 0;
        AnzahlTransfersAbgaenge = 2;
        AnzahlTransfersZugaenge = 2;
        AnzahlTransfers = 2;
        Abgaenge.Clear();
        Zugaenge.Clear();
    }
    /// <summary>
    /// True if the player retired or was added as a youth replacement during this club's
    /// bookkeeping.
    /// </summary>
    public bool IstimRuhestandNeu(Spieler pSpieler)
    {
        for (int i = 0; i < Ruhestand.Count; i++)
        {
            if (Ruhestand[i] == pSpieler)
            {
                return true;
            }
        }

        for (int i = 0; i < Jugendspieler.Count; i++)
        {
            if (Jugendspieler[i] == pSpieler)
            {
                return true;
            }
        }
        return false;
    }
}
