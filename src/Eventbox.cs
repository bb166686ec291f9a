/*
 * Tracks, for two event categories, which event ids are still free to be drawn and which have
 * already been seen. Saisonstart or reshuffleEvents refill a category's free list from
 * NutzerEvents.instance and empty its seen list. getFreiesEvent then draws a random free id
 * without removing it, and EventGesehen moves an id from free to seen. Save and Load write and
 * read the four lists in one fixed order, so the two methods must change together.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Verwaltet die freien und bereits gesehenen Trainings- und Wochenevents.
/// </summary>
public class Eventbox
{
    /// <summary>
    /// Only ids are stored, not event objects. An id leaves the free list for the seen list through
    /// EventGesehen and comes back only when reshuffleEvents rebuilds its category.
    /// </summary>
    private List<uint> freieTrainingsEvents = new List<uint>();
    private List<uint> geseheneTrainingsEvents = new List<uint>();

    private List<uint> freieWochenEvents = new List<uint>();
    private List<uint> geseheneWochenEvents = new List<uint>();



    /// <summary>
    /// Setzt zum Saisonstart beide Eventkategorien neu auf.
    /// </summary>
    public void Saisonstart()
    {
        // Both categories are rebuilt, training first, and each rebuild asks NutzerEvents for the
        // current player's events of that category.
        reshuffleEvents(Enums.Aktionskategorien.trainingsEvents);
        reshuffleEvents(Enums.Aktionskategorien.wochenEvents);
        return;
    }
    /// <summary>
    /// Verschiebt ein Event von den freien zu den gesehenen Events.
    /// </summary>
    /// <param name="gesehenesEvent">Das gesehene Event</param>
    public void EventGesehen(NAktionen gesehenesEvent)
    {
        // No category is passed in, so the id is looked up in both current lists. An id present in
        // both lists is moved in both categories.
        foreach (NAktionen currentEvent in NutzerEvents.instance.m_Aktionen_currentTrainingsEvents)
        {
            if (gesehenesEvent.m_id == currentEvent.m_id)
            {
                // List.Remove drops only the first match and returns false when the id is absent,
                // but the Add still runs. Calling this twice for the same event therefore puts its
                // id into the seen list twice.
                freieTrainingsEvents.Remove(gesehenesEvent.m_id);
                geseheneTrainingsEvents.Add(gesehenesEvent.m_id);
            }
        }

        foreach (NAktionen currentEvent in NutzerEvents.instance.m_Aktionen_currentWochenEvents)
        {
            if (gesehenesEvent.m_id == currentEvent.m_id)
            {
                freieWochenEvents.Remove(gesehenesEvent.m_id);
                geseheneWochenEvents.Add(gesehenesEvent.m_id);
            }
        }
    }

    /// <summary>
    /// Liefert die Id eines zufälligen freien Events der Kategorie.
    /// </summary>
    /// <param name="eventKategorie">Die Eventkategorie</param>
    /// <returns>Id des Events oder -99, wenn keines frei ist.</returns>
    public int getFreiesEvent(Enums.Aktionskategorien eventKategorie)
    {
        // The result stays -99 when the category's free list is empty or when the category is
        // neither of the two handled ones.
        int max = 0;
        int min = 0;
        int result = -99;
        switch (eventKategorie)
        {
            case Enums.Aktionskategorien.wochenEvents:
                {
                    max = this.freieWochenEvents.Count - 1;
                    if (max >= 0)
                    {
                        // The int overload of UnityEngine.Random.Range excludes its upper bound.
                        // With 3 free ids, max is 2 and Range(0, 3) yields index 0, 1 or 2. The id
                        // is only read, not removed, so it can be drawn again until EventGesehen
                        // moves it.
                        result = UnityEngine.Random.Range(min, max + 1);
                        result = (int)this.freieWochenEvents[result];
                    }
                    break;
                }
            case Enums.Aktionskategorien.trainingsEvents:
                {
                    max = this.freieTrainingsEvents.Count - 1;
                    if (max >= 0)
                    {
                        result = UnityEngine.Random.Range(min, max + 1);
                        result = (int)this.freieTrainingsEvents[result];
                    }
                    break;
                }
            default:
                Debug.Log("<color=red>getFreiesEvent - Keine Kategorie fuer temp.m_KatgorieEnum: " + eventKategorie.ToString() + "</color>");
                break;
        }
        return result;
    }
    /// <summary>
    /// Liefert die Anzahl der freien Events der Kategorie.
    /// </summary>
    /// <param name="eventKategorie">Die Eventkategorie</param>
    /// <returns>Anzahl der freien Events</returns>

    public int getFreieEventsAnzahl(Enums.Aktionskategorien eventKategorie)
    {
        int freieEreignisse;
        freieEreignisse = 0;
        switch (eventKategorie)
        {
            case Enums.Aktionskategorien.wochenEvents:
                {
                    freieEreignisse = this.freieWochenEvents.Count;
                    break;
                }
            case Enums.Aktionskategorien.trainingsEvents:
                {
                    freieEreignisse = this.freieTrainingsEvents.Count;
                    break;
                }
            default:
                // An unknown category is logged and reported as 0 free events.
                Debug.Log("<color=red>getFreieEventsAnzahl - Keine Kategorie fuer temp.m_KatgorieEnum: " + eventKategorie.ToString() + "</color>");
                break;
        }
        return freieEreignisse;
    }

    /// <summary>
    /// Leert die Listen der Kategorie und füllt die freien Events neu.
    /// </summary>
    /// <param name="eventKategorie">Die Eventkategorie</param>
    public void reshuffleEvents(Enums.Aktionskategorien eventKategorie)
    {
        // The lists are only emptied and refilled in the order NutzerEvents supplies; any
        // randomness comes later, from getFreiesEvent.
        switch (eventKategorie)
        {
            case Enums.Aktionskategorien.wochenEvents:
                this.geseheneWochenEvents.Clear();
                this.freieWochenEvents.Clear();
                // The loop below reads m_Aktionen_currentWochenEvents right after this call, so
                // the free list holds whatever ids that list contains once GetUserAktion returns.
                // The call must stay before the loop.
                NutzerEvents.instance.GetUserAktion(Game.getcurrentPlayer(), Enums.Aktionskategorien.wochenEvents, true);
                foreach (NAktionen currentEvent in NutzerEvents.instance.m_Aktionen_currentWochenEvents)
                {
                    this.freieWochenEvents.Add(currentEvent.m_id);
                }
                break;
            case Enums.Aktionskategorien.trainingsEvents:
                this.geseheneTrainingsEvents.Clear();
                this.freieTrainingsEvents.Clear();
                NutzerEvents.instance.GetUserAktion(Game.getcurrentPlayer(), Enums.Aktionskategorien.trainingsEvents, true);
                foreach (NAktionen currentEvent in NutzerEvents.instance.m_Aktionen_currentTrainingsEvents)
                {
                    this.freieTrainingsEvents.Add(currentEvent.m_id);
                }
                break;
            default:
                Debug.Log("<color=red>reshuffleEvents - Keine Kategorie fuer temp.m_KatgorieEnum: " + eventKategorie.ToString() + "</color>");
                break;
        }
    }
    /// <summary>
    /// This coroutine does all its writing on the first step and then yields true once. The order
    /// free training, free weekly, seen training, seen weekly must match Load.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {
        byte byteAnzahl = 0;
        // The loop bound is the byte that SaveByteAnzahl returns, not Count, so the number of ids
        // written equals the count byte that Load reads back.
        byteAnzahl = LoadClass.SaveByteAnzahl(freieTrainingsEvents.Count);
        for (int i = 0; i < byteAnzahl; i++)
        {
            LoadClass.SaveUInt(this.freieTrainingsEvents[i]);  
        }
        byteAnzahl = 0;
        byteAnzahl = LoadClass.SaveByteAnzahl(freieWochenEvents.Count);
        for (int i = 0; i < byteAnzahl; i++)
        {
            LoadClass.SaveUInt(this.freieWochenEvents[i]);
        }
        byteAnzahl = 0;
        byteAnzahl = LoadClass.SaveByteAnzahl(geseheneTrainingsEvents.Count);
        for (int i = 0; i < byteAnzahl; i++)
        {
            LoadClass.SaveUInt(this.geseheneTrainingsEvents[i]);
        }
        byteAnzahl = 0;
        byteAnzahl = LoadClass.SaveByteAnzahl(geseheneWochenEvents.Count);
        for (int i = 0; i < byteAnzahl; i++)
        {
            LoadClass.SaveUInt(this.geseheneWochenEvents[i]);
        }
        yield return true;
    }

    /// <summary>
    /// Reads the four lists in the same order Save writes them, each as a count byte from LadeByte
    /// followed by that many uint ids. Emptying the lists first makes the loaded data replace the
    /// current state instead of appending to it.
    /// </summary>
    public void Load(int vers = 0)
    {
        geseheneTrainingsEvents.Clear();
        geseheneWochenEvents.Clear();
        freieTrainingsEvents.Clear();
        freieWochenEvents.Clear();
        byte byteAnzahl = 0;

        byteAnzahl = LoadClass.LadeByte("");
        uint data = 0;
        for (int i = 0; i < byteAnzahl; i++)
        {
            data = LoadClass.LadeUInt("freieTrainingsEvents[" + i.ToString() + "]");
            this.freieTrainingsEvents.Add(data);
        }
        byteAnzahl = LoadClass.LadeByte("");
        data = 0;
        for (int i = 0; i < byteAnzahl; i++)
        {
            data = LoadClass.LadeUInt("freieWochenEvents[" + i.ToString() + "]");
            this.freieWochenEvents.Add(data);
        }
        byteAnzahl = LoadClass.LadeByte("");
        data = 0;
        for (int i = 0; i < byteAnzahl; i++)
        {
            data = LoadClass.LadeUInt("geseheneTrainingsEvents[" + i.ToString() + "]");
            this.geseheneTrainingsEvents.Add(data);
        }
        byteAnzahl = LoadClass.LadeByte("");
        data = 0;
        for (int i = 0; i < byteAnzahl; i++)
        {
            data = LoadClass.LadeUInt("geseheneWochenEvents[" + i.ToString() + "]");
            this.geseheneWochenEvents.Add(data);
        }
    }
}
