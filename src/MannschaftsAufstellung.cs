/*
 * Holds one team's match lineup as two lists of KaderAufstellungsSlot objects, the starting slots
 * and the bench, together with the formation's eleven field positions and twelve bench positions.
 * A formation is picked with AufstellungWaehlen, and the slots are filled through AddToAufstellung
 * and AddToErsatzbank. The simulation then calls the Verteile methods, which draw a number with
 * RandN and walk the starting slots by fixed index to choose who gets a card, injury, offside,
 * chance, shot or goal, writing the result into that player's spielStats and stats. Substitution
 * helpers search both lists for the best or weakest candidate, and Auswechseln swaps them. Most
 * event methods index slots 0 to 10 directly, so they need at least eleven starting slots.
 */
using System.Collections.Generic;   // for the lists
using UnityEngine;
public class MannschaftsAufstellung
{
    /// <summary>
    /// Returns the stored lineup list itself, not a new list, so adding or removing through this
    /// property changes this object's lineup. The event methods below read this list by fixed
    /// indices 0 to 10.
    /// </summary>
    public List<KaderAufstellungsSlot> m_aufstellungsSlots { get { return aufstellung; } }

    /// <summary>
    /// Returns the stored bench list, so writes made through it show up in every bench search and
    /// in SpielzeitSpielende below.
    /// </summary>
    public List<KaderAufstellungsSlot> m_ersatzbank { get { return ersatzbank; } }
    /// <summary>
    /// Backing field of m_Aufstellung. In this class it is written only by the property's setter,
    /// so it only ever holds a value that has passed the clamp below.
    /// </summary>
    private Enums.Aufstellung Aufstellung;
    public Enums.Aufstellung m_Aufstellung
    {
        get
        {
            return Aufstellung;
        }
        set
        {
                    
            // Clamps by the enum's integer value: anything above 11 is stored as
            // FuenfVierEinsHaengend and anything below 0 as DreiVierDreiZentral. An out-of-range
            // integer cast to the enum therefore never reaches the field.
            if ((int)value > 11)
            {
                Aufstellung = Enums.Aufstellung.FuenfVierEinsHaengend;
                return; 
            }
            if ((int)value < 0)
            {
                Aufstellung = Enums.Aufstellung.DreiVierDreiZentral;
                return; 
            }
            Aufstellung = value;
        }
    }

   /// <summary>
   /// Field position of each starting index 0 to 10 for the current formation. AufstellungWaehlen
   /// rewrites it and getSpielfeldPosition reads it. Index 0 is Torwart in every formation case
   /// below.
   /// </summary>
   private Enums.Spielfeldposition[] spielfeldPositionen = new Enums.Spielfeldposition[11];
   /// <summary>
   /// Position of each of the twelve bench entries, filled by ErsatzbankVorbereiten. Until that
   /// method runs, every entry holds the enum's default value.
   /// </summary>
   private Enums.Spielfeldposition[] ersatzbankPositionen = new Enums.Spielfeldposition[12];
   
    /// <summary>
    /// Starting slots in insertion order. The event methods treat each index as a role: slot 0 is
    /// read as the goalkeeper, slots 1 to 3 get the lowest card thresholds, and slots 8 to 10 take
    /// the largest share of goals, chances and offsides.
    /// </summary>
    private List<KaderAufstellungsSlot> aufstellung = new List<KaderAufstellungsSlot>();
    // Anzahl Auswechselplätze
    private List<KaderAufstellungsSlot> ersatzbank = new List<KaderAufstellungsSlot>();

    /// <summary>
    /// Only the formation and the field positions are set up here. Both slot lists start empty, and
    /// the bench positions keep their default until ErsatzbankVorbereiten is called.
    /// </summary>
    public MannschaftsAufstellung()
    {
        // initialisiere die Spielfeldpositionen
        // als start default MF Zentral
        AufstellungWaehlen(Enums.Aufstellung.DreiVierDreiZentral);
    }

    /// <summary>
    /// Empties only the starting slots. The bench, the formation and both position arrays keep
    /// their values.
    /// </summary>
    public void LoescheAufstellung()
    {
        aufstellung.Clear();
    }

    /// <summary>
    /// Rebuilds this lineup from another one. The formation is set first, then one new slot is made
    /// per source slot with the same position, player, belegt flag and Hinausstellung flag. The
    /// bench of this object is not touched, so a caller that also needs the bench copied must do
    /// that separately.
    /// </summary>
    public void CopyAufstellung(MannschaftsAufstellung copyAufstellung)
    {
        LoescheAufstellung();
        // Runs before the slots are rebuilt, so spielfeldPositionen matches the copied formation.
        // It reads the source's already clamped m_Aufstellung.
        AufstellungWaehlen(copyAufstellung.m_Aufstellung);
        aufstellung.Clear();
        
        KaderAufstellungsSlot mySlot = null;
        // The slots are added in the source's order, so every index from 0 to 10 keeps the same
        // role as in the source lineup.
        foreach (KaderAufstellungsSlot copySlot in copyAufstellung.m_aufstellungsSlots)
        {
            mySlot = new KaderAufstellungsSlot(copySlot.m_Position);      // copy Slot Position
            mySlot.m_spieler = copySlot.m_spieler;                         // copy Slot Spieler
            mySlot.belegt = copySlot.belegt;                               // copy Slot belegt
            mySlot.Hinausstellung = copySlot.Hinausstellung;              // copy Slot rot
            aufstellung.Add(mySlot);                                  // copy Slot in Aufstellung
        }
    }


    /// <summary>
    /// Counts starting slots whose m_spieler is set, whatever their belegt flag or readiness; an
    /// empty lineup gives 0. The counter is a byte, so more than 255 filled slots would wrap
    /// around.
    /// </summary>
    public byte getBesetztePlaetzeAnzahl()
    {
        byte result = 0;
        foreach (KaderAufstellungsSlot mySlot in aufstellung)
        {
            if(mySlot.m_spieler!=null)
            { result++; }
        }
        return result;
    }

    /// <summary>
    /// Valid indices are 0 to 10. Any other index throws IndexOutOfRangeException from the array.
    /// </summary>
    public Enums.Spielfeldposition getSpielfeldPosition(int welche)
    {
        return spielfeldPositionen[welche];
    }
    /// <summary>
    /// Bench counterpart with indices 0 to 11. Entries that ErsatzbankVorbereiten has not yet set
    /// return the enum's default value.
    /// </summary>
    public Enums.Spielfeldposition getErsatzbankPosition(int welche)
    {
        return ersatzbankPositionen[welche];
    }
    /// <summary>
    /// Clears only the bench slots; ersatzbankPositionen keeps its values.
    /// </summary>
    public void LoescheErsatzbank()
    {
        ersatzbank.Clear();
    }
    /// <summary>
    /// Appends at the end, so the order of calls decides each player's index and therefore their
    /// role in the event methods. Nothing here checks the count against eleven or rejects a player
    /// who is already in a slot.
    /// </summary>
    public void AddToAufstellung(KaderAufstellungsSlot newSlot)
    {
        aufstellung.Add(newSlot);
    }
    /// <summary>
    /// Appends a bench slot. Bench order settles ties in the best-substitute searches, where a
    /// later slot wins only with strictly higher strength.
    /// </summary>
    public void AddToErsatzbank(KaderAufstellungsSlot newSlot)
    {
        ersatzbank.Add(newSlot);
    }
    public void ErsatzbankVorbereiten(int ersatzbankPlaetze)
    {
        ersatzbankPlaetze = 12;
        // Each case n gives the first n entries a position and sets the rest to Gesperrt. From n =
        // 2 on, entry 0 is Torwart. A value outside 0 to 12 hits default and leaves the array as
        // it was.
        switch (ersatzbankPlaetze)
        {
           
            // With zero places, all twelve entries are Gesperrt.
            case 0:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[1] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Gesperrt;
                break;
            // With one place, the single open entry is a Stuermer. From case 2 on, Torwart takes
            // entry 0 and the remaining open entries move one step right.
            case 1:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[1] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Gesperrt;
               break;
            case 2:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Torwart;
                ersatzbankPositionen[1] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Gesperrt;
                break;
            case 3:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Torwart;
                // Cases 3 to 8 use the generic Verteidiger position for defenders; only from case
                // 9 on is the defence split into left, centre and right.
                ersatzbankPositionen[1] = Enums.Spielfeldposition.Verteidiger;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Gesperrt;
                break;
            case 4:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Torwart;
                ersatzbankPositionen[1] = Enums.Spielfeldposition.Verteidiger;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Gesperrt;
                break;
            case 5:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Torwart;
                ersatzbankPositionen[1] = Enums.Spielfeldposition.Verteidiger;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Gesperrt;
                break;
            case 6:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Torwart;
                ersatzbankPositionen[1] = Enums.Spielfeldposition.Verteidiger;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Gesperrt;
                break;
            case 7:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Torwart;
                ersatzbankPositionen[1] = Enums.Spielfeldposition.Verteidiger;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Verteidiger;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Gesperrt;
                break;
            case 8:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Torwart;
                ersatzbankPositionen[1] = Enums.Spielfeldposition.Verteidiger;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Verteidiger;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Gesperrt;
                break;
            // From nine places on, the defence uses AussenverteidigerLinks, Innenverteidiger and
            // AussenverteidigerRechts instead of Verteidiger, and each further place adds a
            // Mittelfeld or Stuermer entry.
            case 9:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Torwart;
                ersatzbankPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.AussenverteidigerRechts;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Gesperrt;
                break;
            case 10:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Torwart;
                ersatzbankPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.AussenverteidigerRechts;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Gesperrt;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Gesperrt;
                break;
            case 11:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Torwart;
                ersatzbankPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.AussenverteidigerRechts;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Gesperrt;
                break;
            // With twelve places every entry gets a position: one Torwart, four defenders (left
            // back, two centre backs, right back), four Mittelfeld at 5 to 8 and three Stuermer at
            // 9 to 11.
            case 12:
                ersatzbankPositionen[0] = Enums.Spielfeldposition.Torwart;
                ersatzbankPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                ersatzbankPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                ersatzbankPositionen[3] = Enums.Spielfeldposition.Innenverteidiger;
                ersatzbankPositionen[4] = Enums.Spielfeldposition.AussenverteidigerRechts;
                ersatzbankPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[8] = Enums.Spielfeldposition.Mittelfeld;
                ersatzbankPositionen[9] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[10] = Enums.Spielfeldposition.Stuermer;
                ersatzbankPositionen[11] = Enums.Spielfeldposition.Stuermer;
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Searches the starting slots first, then the bench, but only when mitErsatzbank is true and
    /// the lineup had no match. Only slots with belegt true are compared, using Spieler.Equals. The
    /// loops keep running after a hit, which does not change the result.
    /// </summary>
    public bool enthaeltSpieler(Spieler checkSpieler, bool mitErsatzbank = true)
    {
        bool result = false;
        foreach (KaderAufstellungsSlot mySlot  in aufstellung)
        {
            // The belegt test comes first, so a slot with belegt false is skipped without its
            // player being read.
            if (mySlot.belegt == true)
            {
                if(mySlot.m_spieler.Equals(checkSpieler))
                { result = true;   }
            }
        }
        // The bench pass is skipped once the lineup has matched, so for a starter the result is
        // the same with or without mitErsatzbank.
        if(mitErsatzbank==true && result == false)
        {
            foreach (KaderAufstellungsSlot mySlot in ersatzbank)
            {
                if (mySlot.belegt == true)
                {
                    if (mySlot.m_spieler.Equals(checkSpieler))
                    { result = true; }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Stores the formation through the clamping property, then rewrites all eleven field positions
    /// according to the argument. An argument with no matching case falls to default and leaves
    /// spielfeldPositionen as it was, even though m_Aufstellung has already been updated.
    /// </summary>
    public void AufstellungWaehlen(Enums.Aufstellung wahlSystem)
    {
        m_Aufstellung = wahlSystem;

            // Every case writes all eleven entries in the order Torwart, defenders, midfield,
            // forwards. For example, VierVierZweiZentral gives defence at 1 to 4, Mittelfeld at 5
            // to 8 and ZentralerStuermer at 9 and 10.
            switch (wahlSystem)
            {
                case Enums.Aufstellung.DreiVierDreiZentral:
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[8] = Enums.Spielfeldposition.AussenStuermerLinks;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.ZentralerStuermer;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.AussenStuermerRechts;
                    break;
                // Each Haengend variant differs from its Zentral twin in one striker entry only;
                // here index 9 becomes HaengendeSpitze instead of ZentralerStuermer.
                case Enums.Aufstellung.DreiVierDreiHaengend:
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[8] = Enums.Spielfeldposition.AussenStuermerLinks;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.HaengendeSpitze;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.AussenStuermerRechts;
                    break;
                case Enums.Aufstellung.VierDreiDreiZentral:
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[8] = Enums.Spielfeldposition.AussenStuermerLinks;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.ZentralerStuermer;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.AussenStuermerRechts;
                    break;
                case Enums.Aufstellung.VierDreiDreiHaengend:
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[8] = Enums.Spielfeldposition.AussenStuermerLinks;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.HaengendeSpitze;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.AussenStuermerRechts;
                    break;
                case Enums.Aufstellung.VierVierZweiZentral:
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[8] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.ZentralerStuermer;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.ZentralerStuermer;
                    break;
                case Enums.Aufstellung.VierVierZweiHaengend:
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[8] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.HaengendeSpitze;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.ZentralerStuermer;
                    break;
                // The Fluegel variants put AussenStuermerLinks and AussenStuermerRechts at 9 and
                // 10 instead of central strikers.
                case Enums.Aufstellung.VierVierZweiFluegel:
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[8] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.AussenStuermerLinks;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.AussenStuermerRechts;
                    break;
                // DreiFuenfZwei has three defenders at 1 to 3 and five Mittelfeld at 4 to 8,
                // leaving 9 and 10 for the strikers.
                case Enums.Aufstellung.DreiFuenfZweiZentral:
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[8] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.ZentralerStuermer;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.ZentralerStuermer;
                    break;
                case Enums.Aufstellung.DreiFuenfZweiHaengend:
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[8] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.HaengendeSpitze;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.ZentralerStuermer;
                    break;
                case Enums.Aufstellung.DreiFuenfZweiFluegel:
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[8] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.AussenStuermerLinks;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.AussenStuermerRechts;
                    break;
                // The two FuenfVierEins systems are the only ones with five defenders (1 to 5).
                // This pushes Mittelfeld to 6 to 9 and leaves one striker at 10.
                case Enums.Aufstellung.FuenfVierEinsZentral:
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[8] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.ZentralerStuermer;
                    break;
                case Enums.Aufstellung.FuenfVierEinsHaengend:
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[8] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.HaengendeSpitze;
                    break;
                case Enums.Aufstellung.ElfDesTages:
                    // Elf des tages  Aufstellung damit gilt fuer normale Pos im Training
                    spielfeldPositionen[0] = Enums.Spielfeldposition.Torwart;
                    spielfeldPositionen[1] = Enums.Spielfeldposition.AussenverteidigerLinks;
                    spielfeldPositionen[2] = Enums.Spielfeldposition.Innenverteidiger;
                    spielfeldPositionen[3] = Enums.Spielfeldposition.AussenverteidigerRechts;
                    spielfeldPositionen[4] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[5] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[6] = Enums.Spielfeldposition.Mittelfeld;
                    spielfeldPositionen[7] = Enums.Spielfeldposition.Mittelfeld;
                    // Unlike the match systems, this one uses the generic Stuermer position for
                    // all three forward entries.
                    spielfeldPositionen[8] = Enums.Spielfeldposition.Stuermer;
                    spielfeldPositionen[9] = Enums.Spielfeldposition.Stuermer;
                    spielfeldPositionen[10] = Enums.Spielfeldposition.Stuermer;
                    break;
                default:
                    break;
            }
    }

    /// <summary>
    /// An index at or beyond the count returns null. A negative index is not caught here and makes
    /// the list throw ArgumentOutOfRangeException.
    /// </summary>
    public KaderAufstellungsSlot getAufstellungsInfo(int welcher)
    {
        if (welcher < aufstellung.Count)
        {
            return aufstellung[welcher];
        }
        return null;
    }
    /// <summary>
    /// There is no bounds check, so an index outside the bench list throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public KaderAufstellungsSlot getErsatzbankInfo(int welcher)
    {

        return ersatzbank[welcher];
    }
    /// <summary>
    /// Sums getSlotStaerke over slots whose einsatzbereit() is true, so an empty or wholly unready
    /// lineup gives 0. Unlike the averages further down, the sum starts at 0 with no offset of 1.
    /// </summary>
    public int getStaerke()
    {
        int tempStaerke = 0;
        foreach(KaderAufstellungsSlot slot in aufstellung)
        {
            if(slot.einsatzbereit()==true)
            {
                tempStaerke = tempStaerke + slot.getSlotStaerke();
            }
        }
        return tempStaerke;
    }
    
    /// <summary>
    /// Walks starting slots 1 to 10 in order, never slot 0. A slot gets a card when
    /// ProzentVerteilung is below its threshold and its player's m_Strafe is not above Speerwert in
    /// enum order, until Anzahl reaches 0. The thresholds rise from 15 to 105, so once the roll
    /// makes one slot eligible, every later slot is eligible too. Returns the number of cards still
    /// to hand out, 0 once all are placed.
    /// </summary>
    public int PruefeKartenSpieler(int Anzahl, bool rote, bool Pokal, bool Laenderspiel, int PTyp, int ProzentVerteilung, Enums.Strafe Speerwert)
    {
        Spieler AktuellerSpieler;
        int Minute = 0;

        // Slot 1 is read by fixed index, so this method needs at least eleven starting slots. An
        // empty slot just passes the card on to the next slot.
        AktuellerSpieler = m_aufstellungsSlots[1].m_spieler; //Linker Verteidiger
        if (AktuellerSpieler != null)
        {
            // Slot 1's threshold is 15. For example, a roll of 10 makes every slot from here to 10
            // eligible, while a roll of 50 skips slots 1 to 3 and starts at slot 4 (threshold 60).
            if (ProzentVerteilung < 15) 
            {
                // A player whose m_Strafe is already above Speerwert is skipped, and the card
                // moves on to the next slot with the same roll.
                if (AktuellerSpieler.spielStats.m_Strafe <= Speerwert)
                {
                    // The minute is drawn anew for each card, so two cards placed in one call get
                    // independent minutes.
                    Minute = RandN.GetZufallRange(30, 90);
                    AktuellerSpieler.spielStats.AddKarte(rote, Minute);
                    // Runs after the match-level AddKarte, so the season stats call receives
                    // m_Strafe as that first call left it. Swapping the two lines would pass the
                    // earlier value.
                    AktuellerSpieler.stats.AddKarte(AktuellerSpieler.spielStats.m_Strafe, Pokal, Laenderspiel, PTyp);
                    AktuellerSpieler.SpielWerteventKarte(rote, Minute, Pokal, Laenderspiel, PTyp);
                    // Counts one card as placed. Returning at once when the count reaches 0 keeps
                    // later slots from getting extra cards.
                    Anzahl--;
                    if (Anzahl <= 0)
                    {
                        return 0;
                    }
                }

            }
        }

        AktuellerSpieler = m_aufstellungsSlots[2].m_spieler; //Zentraler Innenverteidiger
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung < 30)
            {
                if (AktuellerSpieler.spielStats.m_Strafe <= Speerwert)
                {
                    Minute = RandN.GetZufallRange(30, 90);
                    AktuellerSpieler.spielStats.AddKarte(rote, Minute);
                    AktuellerSpieler.stats.AddKarte(AktuellerSpieler.spielStats.m_Strafe, Pokal, Laenderspiel, PTyp);
                    AktuellerSpieler.SpielWerteventKarte(rote, Minute, Pokal, Laenderspiel, PTyp);
                    Anzahl--;
                    if (Anzahl <= 0)
                    {
                        return 0;
                    }
                }
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[3].m_spieler; //Rechter Verteidiger
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung < 45)
            {
                if (AktuellerSpieler.spielStats.m_Strafe <= Speerwert)
                {
                    Minute = RandN.GetZufallRange(30, 90);
                    AktuellerSpieler.spielStats.AddKarte(rote, Minute);
                    AktuellerSpieler.stats.AddKarte(AktuellerSpieler.spielStats.m_Strafe, Pokal, Laenderspiel, PTyp);
                    AktuellerSpieler.SpielWerteventKarte(rote, Minute, Pokal, Laenderspiel, PTyp);
                    Anzahl--;
                    if (Anzahl <= 0)
                    {
                        return 0;
                    }
                }
            }
        }


        AktuellerSpieler = m_aufstellungsSlots[4].m_spieler; //MarkantMidfielder

        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung < 60)
            {
                if (AktuellerSpieler.spielStats.m_Strafe <= Speerwert)
                {
                    Minute = RandN.GetZufallRange(30, 90);
                    AktuellerSpieler.spielStats.AddKarte(rote, Minute);
                    AktuellerSpieler.stats.AddKarte(AktuellerSpieler.spielStats.m_Strafe, Pokal, Laenderspiel, PTyp);
                    AktuellerSpieler.SpielWerteventKarte(rote, Minute, Pokal, Laenderspiel, PTyp);
                    Anzahl--;
                    if (Anzahl <= 0)
                    {
                        return 0;
                    }
                }
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[5].m_spieler; // DeepmMidfielder
        if (AktuellerSpieler != null)
        {
            // From slot 5 on the thresholds climb in small steps (68, 75, 80, 85, 90), so each
            // attacking slot has a narrow range of rolls of its own but is still reached by any
            // lower roll that passed an earlier slot.
            if (ProzentVerteilung < 68)
            {
                if (AktuellerSpieler.spielStats.m_Strafe <= Speerwert)
                {
                    Minute = RandN.GetZufallRange(30, 90);
                    AktuellerSpieler.spielStats.AddKarte(rote, Minute);
                    AktuellerSpieler.stats.AddKarte(AktuellerSpieler.spielStats.m_Strafe, Pokal, Laenderspiel, PTyp);
                    AktuellerSpieler.SpielWerteventKarte(rote, Minute, Pokal, Laenderspiel, PTyp);
                    Anzahl--;
                    if (Anzahl <= 0)
                    {
                        return 0;
                    }
                }
            }
        }


        AktuellerSpieler = m_aufstellungsSlots[6].m_spieler; //CentralMidfielder
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung < 75)
            {
                if (AktuellerSpieler.spielStats.m_Strafe <= Speerwert)
                {
                    Minute = RandN.GetZufallRange(30, 90);
                    AktuellerSpieler.spielStats.AddKarte(rote, Minute);
                    AktuellerSpieler.stats.AddKarte(AktuellerSpieler.spielStats.m_Strafe, Pokal, Laenderspiel, PTyp);
                    AktuellerSpieler.SpielWerteventKarte(rote, Minute, Pokal, Laenderspiel, PTyp);
                    Anzahl--;
                    if (Anzahl <= 0)
                    {
                        return 0;
                    }
                }
            }
        }


        AktuellerSpieler = m_aufstellungsSlots[7].m_spieler; // MarkantMidfielder
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung < 80)
            {
                if (AktuellerSpieler.spielStats.m_Strafe <= Speerwert)
                {
                    Minute = RandN.GetZufallRange(30, 90);
                    AktuellerSpieler.spielStats.AddKarte(rote, Minute);
                    AktuellerSpieler.stats.AddKarte(AktuellerSpieler.spielStats.m_Strafe, Pokal, Laenderspiel, PTyp);
                    AktuellerSpieler.SpielWerteventKarte(rote, Minute, Pokal, Laenderspiel, PTyp);
                    Anzahl--;
                    if (Anzahl <= 0)
                    {
                        return 0;
                    }
                }
            }
        }


        AktuellerSpieler = m_aufstellungsSlots[8].m_spieler; //Linker StuermerLinksAussen
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung < 85)
            {
                if (AktuellerSpieler.spielStats.m_Strafe <= Speerwert)
                {
                    Minute = RandN.GetZufallRange(30, 90);
                    AktuellerSpieler.spielStats.AddKarte(rote, Minute);
                    AktuellerSpieler.stats.AddKarte(AktuellerSpieler.spielStats.m_Strafe, Pokal, Laenderspiel, PTyp);
                    AktuellerSpieler.SpielWerteventKarte(rote, Minute, Pokal, Laenderspiel, PTyp);
                    Anzahl--;
                    if (Anzahl <= 0)
                    {
                        return 0;
                    }
                }
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[9].m_spieler;  // Zentraler Stuermer
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung < 90)
            {
                if (AktuellerSpieler.spielStats.m_Strafe <= Speerwert)
                {
                    Minute = RandN.GetZufallRange(30, 90);
                    AktuellerSpieler.spielStats.AddKarte(rote, Minute);
                    AktuellerSpieler.stats.AddKarte(AktuellerSpieler.spielStats.m_Strafe, Pokal, Laenderspiel, PTyp);
                    AktuellerSpieler.SpielWerteventKarte(rote, Minute, Pokal, Laenderspiel, PTyp);
                    Anzahl--;
                    if (Anzahl <= 0)
                    {
                        return 0;
                    }
                }
            }

        }

        AktuellerSpieler = m_aufstellungsSlots[10].m_spieler;
        if (AktuellerSpieler != null)
        {
            // Slot 10's threshold of 105 is the highest of all, so this slot is the last candidate
            // for any card still left in this pass.
            if (ProzentVerteilung < 105)
            {
                if (AktuellerSpieler.spielStats.m_Strafe <= Speerwert)
                {
                    Minute = RandN.GetZufallRange(30, 90);
                    AktuellerSpieler.spielStats.AddKarte(rote, Minute);
                    AktuellerSpieler.stats.AddKarte(AktuellerSpieler.spielStats.m_Strafe, Pokal, Laenderspiel, PTyp);
                    AktuellerSpieler.SpielWerteventKarte(rote, Minute, Pokal, Laenderspiel, PTyp);
                    Anzahl--;
                    if (Anzahl <= 0)
                    {
                        return 0;
                    }
                }
            }
        }
        // Cards not placed in this pass, for example when every eligible slot was empty or its
        // player was already above Speerwert.
        return Anzahl;
    }
    /// <summary>
    /// Places Anzahl cards of one colour in up to two passes of PruefeKartenSpieler: first with a
    /// random roll, then, if cards remain, with a fixed roll of 5. For example, with Anzahl 2,
    /// yellow and a roll of 82, slots 1 to 7 are passed over because 82 is not below 15 to 80; slot
    /// 8 (85) and slot 9 (90) get the cards if their m_Strafe allows.
    /// </summary>
    public void VerteileKarten(int Anzahl, bool rote, bool Pokal, bool Laenderspiel, int PTyp)
    {
        int ProzentVerteilung = RandN.GetZufall(100);
        // Speerwert is the highest m_Strafe a player may already have to still receive this card:
        // keine for a red card, gelb for a yellow one. PruefeKartenSpieler compares it by the
        // enum's order.
        Enums.Strafe Speerwert = Enums.Strafe.keine;
        if (rote == false)
        { Speerwert = Enums.Strafe.gelb; }
        Anzahl = PruefeKartenSpieler(Anzahl, rote, Pokal, Laenderspiel, PTyp, ProzentVerteilung, Speerwert);
        if (Anzahl > 0)
        {
            // 5 is below the lowest threshold of 15, so the second pass considers every field slot
            // from slot 1 on.
            ProzentVerteilung = 5;
            Anzahl = PruefeKartenSpieler(Anzahl, rote, Pokal, Laenderspiel, PTyp, ProzentVerteilung, Speerwert);

        }

        // Still positive only when neither pass found an eligible player for the remaining cards.
        // The logged roll is 5 whenever the second pass ran.
        if (Anzahl > 0)
        {
            Deb.Log("VFehler Karte nicht verteilt " + ProzentVerteilung.ToString());
        }
    }




    /// <summary>
    /// Tries up to five random field slots and injures the first player who meets all of these:
    /// m_Strafe is keine or gelb, not injured now, not injured earlier, and not substituted off. A
    /// try that hits an empty or excluded slot still uses up one of the five. After five misses
    /// nobody is injured and an error line is logged.
    /// </summary>
    public void VerteileVerletzung(bool Pokal, bool Laenderspiel, int PTyp)
    {
        int ProzentVerteilung = 0;
        int Minute = 0;
        Spieler AktuellerSpieler;

        for (int i = 0; i < 5; i++)
        {

            // The draw is shifted by one, so a zero from GetZufall(10) lands on slot 1 and slot 0
            // is not chosen. Every index this expression can produce must exist in the lineup
            // list.
            ProzentVerteilung = 1 + RandN.GetZufall(10);
            AktuellerSpieler = m_aufstellungsSlots[ProzentVerteilung].m_spieler;
            if (AktuellerSpieler != null)
            {
                if ((AktuellerSpieler.spielStats.m_Strafe == Enums.Strafe.keine) || (AktuellerSpieler.spielStats.m_Strafe == Enums.Strafe.gelb))
                {

                    // A player for whom either istVerletzt() or wurdeVerletzt() is true is
                    // skipped, and the loop moves on to the next try.
                    if ((!AktuellerSpieler.spielStats.istVerletzt()) && (!AktuellerSpieler.spielStats.wurdeVerletzt()))
                    {
                        if (AktuellerSpieler.spielStats.m_wechsel != Enums.SpielPlatz.wurdausgewechselt)
                        {
                            // The player's Verletzung runs before the match stats' AddVerletzung.
                            // The return right after means at most one injury per call.
                            AktuellerSpieler.Verletzung();
                            AktuellerSpieler.spielStats.AddVerletzung();
                            return;
                        }
                    }
                }
            }
        }

        Deb.Log("VFehler Verletzung nicht verteilt");
    }



    /// <summary>
    /// For each of slots 0 to 10 that holds a player, records an appearance through
    /// Spiel_H.SetzteEinsaetze and then the playing time through Spieler_H.SetzteSpielzeit with the
    /// match end type. Cup matches that are not internationals and have PTyp 9 skip both records.
    /// </summary>
    public void VerteileEinsatzzeit(bool Pokal, bool Laenderspiel, int PTyp, PokalSpiel.SpielEnde SpielendeEnum= PokalSpiel.SpielEnde.normal)
    {
        Spieler AktuellerSpieler;
        for (int i = 0; i < 11; i++)
        {
            AktuellerSpieler = m_aufstellungsSlots[i].m_spieler;

            if (AktuellerSpieler != null)
            {
                if (Pokal == true && Laenderspiel == false && PTyp == 9)
                {
                    //keine Anzeige MonitorB
                }
                else
                {

                    Spiel_H.SetzteEinsaetze(AktuellerSpieler, Pokal, Laenderspiel, PTyp);
                    Spieler_H.SetzteSpielzeit(AktuellerSpieler, SpielendeEnum);
                }
            }
        }

    }

    /// <summary>
    /// Uses the same loop and the same PTyp 9 cup exclusion as VerteileEinsatzzeit, but records
    /// only the appearance, not the playing time.
    /// </summary>
    public void EinsaetzeSpielstart(bool Pokal, bool Laenderspiel, int PTyp, PokalSpiel.SpielEnde SpielendeEnum = PokalSpiel.SpielEnde.normal)
    {
        Spieler AktuellerSpieler;
        for (int i = 0; i < 11; i++)
        {
            AktuellerSpieler = m_aufstellungsSlots[i].m_spieler;

            if (AktuellerSpieler != null)
            {
                if (Pokal == true && Laenderspiel == false && PTyp == 9)
                {
                    //keine Anzeige MonitorB
                }
                else
                {

                    Spiel_H.SetzteEinsaetze(AktuellerSpieler, Pokal, Laenderspiel, PTyp);
                }
            }
        }

    }
    /// <summary>
    /// When the match did not end normally, adds 30 minutes to the season minute count of every
    /// starter whose m_wechsel is aufdemFeld. Players with any other m_wechsel value keep their
    /// count. For example, 90 stored minutes become 120.
    /// </summary>
    public void VerlaengerSpielende(bool Pokal, bool Laenderspiel, int PTyp, PokalSpiel.SpielEnde SpielendeEnum = PokalSpiel.SpielEnde.normal)
    {
        if (SpielendeEnum != PokalSpiel.SpielEnde.normal)
        {
            Spieler AktuellerSpieler;
            for (int i = 0; i < 11; i++)
            {
                AktuellerSpieler = m_aufstellungsSlots[i].m_spieler;

                if (AktuellerSpieler != null)
                {
                    if (Pokal == true && Laenderspiel == false && PTyp == 9)
                    {
                        //keine Anzeige MonitorB
                    }
                    else
                    {
                        if (AktuellerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld)
                        {
                            // The sum is computed as int and cast back to ushort. A total above
                            // 65535 would wrap around, because the cast is unchecked by default.
                            AktuellerSpieler.stats.m_Spielminuten = (ushort)(AktuellerSpieler.stats.m_Spielminuten + 30);
                        }                        
                    }
                }
            }
        }
    }

    /// <summary>
    /// Marks every starting slot that holds this exact player reference. The loop does not stop at
    /// the first match and does not look at the bench.
    /// </summary>
    public void Hinausstellung(Spieler pSpieler)
    {
        for (int i = 0; i < m_aufstellungsSlots.Count; i++)
        {
            if (m_aufstellungsSlots[i].m_spieler == pSpieler)
            {
                m_aufstellungsSlots[i].Hinausstellung = true;
            }
        }
    }

    /// <summary>
    /// Records playing time for every ready slot in both lists, starters first and then the bench,
    /// passing the match end type on to Spieler_H.EinsatzZeitEintragen.
    /// </summary>
    public void SpielzeitSpielende(bool Pokal, bool Laenderspiel, int PTyp, PokalSpiel.SpielEnde SpielendeEnum = PokalSpiel.SpielEnde.normal)
    {
        for (int i = 0; i < m_aufstellungsSlots.Count; i++)
        {
            if (m_aufstellungsSlots[i].einsatzbereit() == true)
            {
                Spieler_H.EinsatzZeitEintragen(m_aufstellungsSlots[i].m_spieler, Pokal, Laenderspiel, PTyp, SpielendeEnum);
            }
        }

        foreach (KaderAufstellungsSlot mySlot in ersatzbank)
        {
            if (mySlot.einsatzbereit() == true)
            {
                Spieler_H.EinsatzZeitEintragen(mySlot.m_spieler, Pokal, Laenderspiel, PTyp, SpielendeEnum);
            }
        }
    }
    /// <summary>
    /// Gives one offside to a single attacker using one roll: slot 10 if the roll is above 70, else
    /// slot 9 above 45, slot 8 above 20, slot 7 above 10, otherwise slot 6. An empty slot passes
    /// the event down with the same roll. For example, a roll of 30 skips slots 10 and 9 and lands
    /// on slot 8; if slot 8 is empty, slot 7 takes it because 30 &gt; 10.
    /// </summary>
    public void VerteileAbseits(bool Pokal, bool Laenderspiel, int PTyp)
    {
        int ProzentVerteilung = RandN.GetZufall(100);
        Spieler AktuellerSpieler = m_aufstellungsSlots[10].m_spieler;
                
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 70)
            {
                AktuellerSpieler.spielStats.AddAbseits();
                AktuellerSpieler.SpielWerteventAbseits(Pokal, Laenderspiel, PTyp);

                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[9].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 45)
            {
                AktuellerSpieler.spielStats.AddAbseits();
                AktuellerSpieler.SpielWerteventAbseits(Pokal, Laenderspiel, PTyp);
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[8].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 20)
            {
                AktuellerSpieler.spielStats.AddAbseits();
                AktuellerSpieler.SpielWerteventAbseits(Pokal, Laenderspiel, PTyp);
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[7].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 10)
            {
                AktuellerSpieler.spielStats.AddAbseits();
                AktuellerSpieler.SpielWerteventAbseits(Pokal, Laenderspiel, PTyp);
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[6].m_spieler;
        if (AktuellerSpieler != null)
        {
            // The >= 0 test lets slot 6 take any roll that reaches it, as long as the slot holds a
            // player.
            if (ProzentVerteilung >= 0)
            {
                AktuellerSpieler.spielStats.AddAbseits();
                AktuellerSpieler.SpielWerteventAbseits(Pokal, Laenderspiel, PTyp);
                return;
            }
        }
        // Fallback when the chosen slots were empty: the first filled slot from 10 down to 2 gets
        // the offside. Slots 0 and 1 never get it.
        for (int i = 10; i > 1; i--)
        {
            AktuellerSpieler = m_aufstellungsSlots[i].m_spieler;
            if (AktuellerSpieler != null)
            {
                AktuellerSpieler.spielStats.AddAbseits();
                AktuellerSpieler.SpielWerteventAbseits(Pokal, Laenderspiel, PTyp);
                return;
            }
        }
        // Reached only when slots 2 to 10 are all empty.
        Deb.Log("VFehler Abseits nicht verteilt " + ProzentVerteilung.ToString());
    }
    /// <summary>
    /// For the player in slot 0, always counts a shot on goal, adds a save only when Parade is
    /// true, and then records the event in the season statistics. An empty slot 0 skips all three
    /// steps.
    /// </summary>
    public void VerteileTorwartStats(bool Pokal, bool Laenderspiel, int PTyp, bool Parade)
    {
        Spieler AktuellerSpieler = m_aufstellungsSlots[0].m_spieler;
        if (AktuellerSpieler != null)
        {
            AktuellerSpieler.spielStats.AddaufsTor();
            if (Parade == true)
            { AktuellerSpieler.spielStats.AddParade(); }
            Spieler_H.TWStatEintragen(AktuellerSpieler, Pokal, Laenderspiel, PTyp, Parade);
        }
    }

    /// <summary>
    /// Gives one missed chance to a player in slots 10 to 2, using thresholds 80, 60, 45, 35, 25,
    /// 15, 10 and 5, with slot 2 taking any remaining roll. The chance type is drawn once and used
    /// for all three records. For example, a roll of 50 fails slot 10 (above 80) and slot 9 (above
    /// 60) and goes to slot 8 (above 45).
    /// </summary>
    public void VerteileChancen(bool Pokal, bool Laenderspiel, int PTyp)
    {
        int ProzentVerteilung = RandN.GetZufall(100);
        Spieler AktuellerSpieler;
        // A new MatchEvent with 0f is made for each call; only its Art is set here before it is
        // passed to the statistics calls.
        MatchEvent SpielChance = new MatchEvent(0f);
        SpielChance.Art = SC_Chance_GL.GetChancenArt();

        
        AktuellerSpieler = m_aufstellungsSlots[10].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 80)
            {
                Spieler_H.ChanceinSpielerEintragen(AktuellerSpieler, Pokal, Laenderspiel, PTyp, SpielChance);
                AktuellerSpieler.spielStats.AddChance(SpielChance.Art);
                AktuellerSpieler.SpielWerteventKeinTor(SpielChance.Art);
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[9].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 60)
            {
                Spieler_H.ChanceinSpielerEintragen(AktuellerSpieler, Pokal, Laenderspiel, PTyp, SpielChance);
                AktuellerSpieler.spielStats.AddChance(SpielChance.Art);
                AktuellerSpieler.SpielWerteventKeinTor(SpielChance.Art);
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[8].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 45)
            {
                Spieler_H.ChanceinSpielerEintragen(AktuellerSpieler, Pokal, Laenderspiel, PTyp, SpielChance);
                AktuellerSpieler.spielStats.AddChance(SpielChance.Art);
                AktuellerSpieler.SpielWerteventKeinTor(SpielChance.Art);
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[7].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 35)
            {
                Spieler_H.ChanceinSpielerEintragen(AktuellerSpieler, Pokal, Laenderspiel, PTyp, SpielChance);
                AktuellerSpieler.spielStats.AddChance(SpielChance.Art);
                AktuellerSpieler.SpielWerteventKeinTor(SpielChance.Art);
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[6].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 25)
            {
                Spieler_H.ChanceinSpielerEintragen(AktuellerSpieler, Pokal, Laenderspiel, PTyp, SpielChance);
                AktuellerSpieler.spielStats.AddChance(SpielChance.Art);
                AktuellerSpieler.SpielWerteventKeinTor(SpielChance.Art);
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[5].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 15)
            {
                Spieler_H.ChanceinSpielerEintragen(AktuellerSpieler, Pokal, Laenderspiel, PTyp, SpielChance);
                AktuellerSpieler.spielStats.AddChance(SpielChance.Art);
                AktuellerSpieler.SpielWerteventKeinTor(SpielChance.Art);
                return;
            }
        }
        AktuellerSpieler = m_aufstellungsSlots[4].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 10)
            {
                Spieler_H.ChanceinSpielerEintragen(AktuellerSpieler, Pokal, Laenderspiel, PTyp, SpielChance);
                AktuellerSpieler.spielStats.AddChance(SpielChance.Art);
                AktuellerSpieler.SpielWerteventKeinTor(SpielChance.Art);
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[3].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 5)
            {
                Spieler_H.ChanceinSpielerEintragen(AktuellerSpieler, Pokal, Laenderspiel, PTyp, SpielChance);
                AktuellerSpieler.spielStats.AddChance(SpielChance.Art);
                AktuellerSpieler.SpielWerteventKeinTor(SpielChance.Art);
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[2].m_spieler;
        if (AktuellerSpieler != null)
        {
            // This is the last stop, and no fallback loop follows it. If slot 2 is empty and no
            // earlier slot took the roll, the chance is only logged.
            if (ProzentVerteilung >= 0)
            {
                Spieler_H.ChanceinSpielerEintragen(AktuellerSpieler, Pokal, Laenderspiel, PTyp, SpielChance);
                AktuellerSpieler.spielStats.AddChance(SpielChance.Art);
                AktuellerSpieler.SpielWerteventKeinTor(SpielChance.Art);
                return;
            }
        }
        Deb.Log("VFehler Chance nicht verteilt " + ProzentVerteilung.ToString());
    }

    /// <summary>
    /// Uses the same slot order and thresholds as VerteileChancen but only raises the match shot
    /// counter. If the rolled slots are empty, a fallback loop runs from slot 10 down to 2.
    /// </summary>
    public void VerteileTorschuesse(bool Pokal, bool Laenderspiel, int PTyp)
    {
        int ProzentVerteilung = RandN.GetZufall(100);
        Spieler AktuellerSpieler;

        AktuellerSpieler = m_aufstellungsSlots[10].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 80)
            {
                AktuellerSpieler.spielStats.AddTorschuss();
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[9].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 60)
            {
                AktuellerSpieler.spielStats.AddTorschuss();
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[8].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 45)
            {
                AktuellerSpieler.spielStats.AddTorschuss();
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[7].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 35)
            {
                AktuellerSpieler.spielStats.AddTorschuss();
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[6].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 25)
            {
                AktuellerSpieler.spielStats.AddTorschuss();
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[5].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 15)
            {
                AktuellerSpieler.spielStats.AddTorschuss();
                return;
            }
        }
        AktuellerSpieler = m_aufstellungsSlots[4].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 10)
            {
                AktuellerSpieler.spielStats.AddTorschuss();
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[3].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung > 5)
            {
                AktuellerSpieler.spielStats.AddTorschuss();
                return;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[2].m_spieler;
        if (AktuellerSpieler != null)
        {
            if (ProzentVerteilung >= 0)
            {
                AktuellerSpieler.spielStats.AddTorschuss();
                return;
            }
        }

        // Runs only when slot 2 is empty and every slot above it was either empty or missed its
        // threshold. The first filled slot from 10 downward gets the shot.
        for (int i = 10; i > 1; i--)
        {
            AktuellerSpieler = m_aufstellungsSlots[i].m_spieler;
            if (AktuellerSpieler != null)
            {
                AktuellerSpieler.spielStats.AddTorschuss();
                return;
            }
        }

        Deb.Log("VFehler Torschuss nicht verteilt " + ProzentVerteilung.ToString());
    }

    /// <summary>
    /// Credits an assist to a teammate of the scorer at slot Torspieler. A slot is drawn from
    /// GetZufallRange(3, 10); if it is the scorer's slot it is redrawn from (1, 10), and if that
    /// matches too, from (0, 3). If the drawn slot is empty, the slot one index lower is tried
    /// once, and if that is the scorer's slot no assist is given.
    /// </summary>
    public void FillAssistSpieler(int Torspieler,bool Pokal, bool Laenderspiel, int PTyp, MatchEvent.SpielEventArt WelcheChance)
    {
        int CentralMidfielder = RandN.GetZufallRange(3, 10);
        if (CentralMidfielder == Torspieler)
        {
            CentralMidfielder = RandN.GetZufallRange(1, 10);
            if (CentralMidfielder == Torspieler)
            { CentralMidfielder = RandN.GetZufallRange(0, 3); }
        }

        Spieler AktuellerSpieler;

        AktuellerSpieler = m_aufstellungsSlots[CentralMidfielder].m_spieler;
        if (AktuellerSpieler == null)
        {
            // Only one step down is tried. If that slot is empty too, or the empty slot was 0,
            // AktuellerSpieler stays null and nothing is recorded.
            if (CentralMidfielder > 0)
            {
                CentralMidfielder--;
                if (CentralMidfielder == Torspieler) { return; }

                AktuellerSpieler = m_aufstellungsSlots[CentralMidfielder].m_spieler;
            }
        }

        if (AktuellerSpieler != null)
        {
            AktuellerSpieler.spielStats.AddAssist();
            // When the assist goes to the current user's own player, SymphatieBonus is called with
            // Game.currentPlayer - 1 and 1 before the statistics entry is made.
            if (AktuellerSpieler == Game.getcurrentPlayer().m_NutzerSpieler)
            { AktuellerSpieler.SymphatieBonus(Game.currentPlayer - 1,1); }
            Spieler_H.AssistinSpielerEintragen(AktuellerSpieler, Pokal, Laenderspiel, PTyp, WelcheChance);            
        }
    }
    
    /// <summary>
    /// Records a goal for pSpieler with the Sondertor code, then also logs it as a chance and as a
    /// shot, so a scorer's chance and shot counts rise with each goal. The Sondertor code is passed
    /// only to the goal entry.
    /// </summary>
    private void TorEintragMachen (Spieler pSpieler,bool Assist, bool Pokal, bool Laenderspiel, int PTyp, MatchEvent  WelcheChance, int Sondertor)
    {
        Spieler_H.TorinSpielerEintragen(Sondertor, pSpieler, Pokal, Laenderspiel, PTyp, WelcheChance, true, false, 0);
        Spieler_H.ChanceinSpielerEintragen(pSpieler, Pokal, Laenderspiel, PTyp, WelcheChance);        
        pSpieler.spielStats.AddChance(WelcheChance.Art);
        pSpieler.spielStats.AddTorschuss();
        
        // The assist flag is decided once per goal in VerteileTore; false leaves assists
        // untouched. FindIndex returns -1 when the scorer is not among the starting slots.
        if (Assist==true)
        {
            // The scorer's own slot is excluded, so he is not credited with the assist.
            FillAssistSpieler(m_aufstellungsSlots.FindIndex(s => s.m_spieler == pSpieler), Pokal, Laenderspiel, PTyp, WelcheChance.Art);
        }
    }


    /// <summary>
    /// Allows the player to score unless Sondertor is 2 and they already have a recorded goal after
    /// minute 119. For example, with m_Toranzahl 2 and goals at minutes 30 and 121 it returns
    /// false; with goals at 30 and 100 it returns true. Any other Sondertor always returns true.
    /// </summary>
    public bool checkElfer(int Sondertor, Spieler pSpieler)
    {
        if (Sondertor != 2)
            return true;

        if (pSpieler.spielStats.m_Toranzahl == 0)
            return true;

        // Only the first m_Toranzahl entries of m_TorStats are checked, and the first entry above
        // 119 returns false at once.
        for (int i = 0; i < pSpieler.spielStats.m_Toranzahl; i++)
            if (pSpieler.spielStats.m_TorStats[i].getTorZeitMinute() > 119)
                return false;

        return true;
    }

    /// <summary>
    /// Picks the scorer of one goal, records it through TorEintragMachen and returns that player,
    /// or logs and returns null when nobody qualifies. One roll is checked against slot 10 down to
    /// slot 2 with thresholds 85, 70, 55, 40, 30, 20, 15, 10 and 5, each slot also needing
    /// checkElfer to pass. For example, a roll of 60 fails slots 10 and 9 and goes to slot 8 (above
    /// 55).
    /// </summary>
    public Spieler VerteileTore(bool Pokal, bool Laenderspiel, int PTyp, PokalSpiel.SpielEnde Spielende, int Sondertor = 0)
    {
        Spieler AktuellerSpieler;
        int ProzentVerteilung = RandN.GetZufall(100);
        MatchEvent SpielChance = new MatchEvent(0f);
        SpielChance.Art = SC_Chance_GL.GetChancenArt();
        bool Assist = false;

        // Sondertor 2 forces the Elfmeter type and a roll of 100, which beats every threshold. The
        // first filled slot from 10 downward whose player passes checkElfer scores.
        if (Sondertor == 2)
        {
            SpielChance.Art = MatchEvent.SpielEventArt.Elfmeter;
            ProzentVerteilung = 100;
        }

        // Assists are rolled only for these five chance types. A forced Elfmeter is not among
        // them, so a Sondertor 2 goal never gets an assist. The check compares a fresh
        // GetZufall(100) against SC_SimulationSetting.AssistsbeiTorschuss.
        if ((SpielChance.Art == MatchEvent.SpielEventArt.Torschuss) || (SpielChance.Art == MatchEvent.SpielEventArt.Ecke)
            || (SpielChance.Art == MatchEvent.SpielEventArt.EckeKopf) || (SpielChance.Art == MatchEvent.SpielEventArt.Zweikampf)
            || (SpielChance.Art == MatchEvent.SpielEventArt.Steilpass))
        {
            if (RandN.GetZufall(100) < SC_SimulationSetting.AssistsbeiTorschuss)
            { Assist = true; }

        }
        
        // Slot 10 is checked first and has the highest threshold, so it scores on any roll above
        // 85 if checkElfer passes.
        AktuellerSpieler = m_aufstellungsSlots[10].m_spieler;
        if (AktuellerSpieler != null)
        {
            if ((ProzentVerteilung > 85) && checkElfer(Sondertor, AktuellerSpieler))
            {
                TorEintragMachen(AktuellerSpieler, Assist, Pokal, Laenderspiel, PTyp, SpielChance, Sondertor);
                
                return AktuellerSpieler;
            }
        }
        
        AktuellerSpieler = m_aufstellungsSlots[9].m_spieler;
        if (AktuellerSpieler != null)
        {
            if ((ProzentVerteilung > 70) && checkElfer(Sondertor, AktuellerSpieler))
            {
                TorEintragMachen(AktuellerSpieler, Assist, Pokal, Laenderspiel, PTyp, SpielChance, Sondertor);               
                return AktuellerSpieler;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[8].m_spieler;
        if (AktuellerSpieler != null)
        {
            if ((ProzentVerteilung > 55) && checkElfer(Sondertor, AktuellerSpieler))
            {
                TorEintragMachen(AktuellerSpieler, Assist, Pokal, Laenderspiel, PTyp, SpielChance, Sondertor);
               
                return AktuellerSpieler;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[7].m_spieler;
        if (AktuellerSpieler != null)
        {
            if ((ProzentVerteilung > 40) && checkElfer(Sondertor, AktuellerSpieler))
            {
                TorEintragMachen(AktuellerSpieler, Assist, Pokal, Laenderspiel, PTyp, SpielChance, Sondertor);
               
                return AktuellerSpieler;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[6].m_spieler;
        if (AktuellerSpieler != null)
        {
            if ((ProzentVerteilung > 30) && checkElfer(Sondertor, AktuellerSpieler))
            {
                TorEintragMachen(AktuellerSpieler, Assist, Pokal, Laenderspiel, PTyp, SpielChance, Sondertor);
               
                return AktuellerSpieler;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[5].m_spieler;
        if (AktuellerSpieler != null)
        {
            if ((ProzentVerteilung > 20) && checkElfer(Sondertor, AktuellerSpieler))
            {
                TorEintragMachen(AktuellerSpieler, Assist, Pokal, Laenderspiel, PTyp, SpielChance, Sondertor);
              
                return AktuellerSpieler;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[4].m_spieler;
        if (AktuellerSpieler != null)
        {
            if ((ProzentVerteilung > 15) && checkElfer(Sondertor, AktuellerSpieler))
            {
                TorEintragMachen(AktuellerSpieler, Assist, Pokal, Laenderspiel, PTyp, SpielChance, Sondertor);
              
                return AktuellerSpieler;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[3].m_spieler;
        if (AktuellerSpieler != null)
        {
            if ((ProzentVerteilung > 10) && checkElfer(Sondertor, AktuellerSpieler))
            {
                TorEintragMachen(AktuellerSpieler, Assist, Pokal, Laenderspiel, PTyp, SpielChance, Sondertor);
              
                return AktuellerSpieler;
            }
        }

        AktuellerSpieler = m_aufstellungsSlots[2].m_spieler;
        if (AktuellerSpieler != null)
        {
            if ((ProzentVerteilung > 5) && checkElfer(Sondertor, AktuellerSpieler))
            {
                TorEintragMachen(AktuellerSpieler, Assist, Pokal, Laenderspiel, PTyp, SpielChance, Sondertor);

                return AktuellerSpieler;
            }
        }

        // Fallback for rolls of 5 or below, or when the rolled slots are empty: the first filled
        // slot from 10 down to 2 that passes checkElfer scores. Slots 0 and 1 never score, here or
        // above.
        for (int i = 10; i > 1; i--)
        {
            AktuellerSpieler = m_aufstellungsSlots[i].m_spieler;
            if (AktuellerSpieler != null && checkElfer(Sondertor, AktuellerSpieler))
            {
                TorEintragMachen(AktuellerSpieler, Assist, Pokal, Laenderspiel, PTyp, SpielChance, Sondertor);
               
                return AktuellerSpieler;
            }
        }

        // Both logs run only when no slot from 2 to 10 holds a player who passes checkElfer, and
        // callers then receive null.
        Deb.Log("VFehler Tor nicht verteilt " + ProzentVerteilung.ToString());

        UnityEngine.Debug.Log("--------------FEHLER BEIM TORE VERTEILEN ---------");
        return null;
    }

    /// <summary>
    /// Finds the bench player with the highest getStaerkeAufPos for Feldpos. Candidates must be in
    /// a ready, filled slot, not be the given user's own player, have a nonzero m_HauptPosition and
    /// have m_wechsel nuraufderBank. The comparison is strictly greater and starts at 0, so a
    /// strength of 0 never wins, and on equal strength the earlier bench slot stays chosen. Logs
    /// and returns null when nobody fits.
    /// </summary>
    public Spieler GetBestenErsatzspieleraufPos(Enums.Spielfeldposition Feldpos, Nutzer RNutzer)
    {
        List<Spieler> Erzaterzatz = new List<Spieler>();
        Spieler NutzerSpieler = null;
        // With a null RNutzer, NutzerSpieler stays null. Since only filled slots are collected,
        // the user-player test then excludes nobody.
        if (RNutzer != null)
        {
            NutzerSpieler = RNutzer.m_NutzerSpieler;
        }
        foreach (KaderAufstellungsSlot mySlot in ersatzbank)
        {
            if (mySlot.einsatzbereit() && mySlot.m_spieler != null && mySlot.m_spieler != NutzerSpieler)
            {
                Erzaterzatz.Add(mySlot.m_spieler);                
            }
        }

        Spieler besterSpieler = null;
        int besterErsatz = 0;
        int erStaerke = 0;
        for (int i = 0; i < Erzaterzatz.Count; i++)     //Nur der Besten raussuchen
        {
            Spieler erSpieler = Erzaterzatz[i];
            if (erSpieler != null)
            {
                if (erSpieler.m_HauptPosition != 0)
                {
                    erStaerke = Spieler_H.getStaerkeAufPos(erSpieler, Feldpos);
                    // Strength is computed for every candidate with a main position, before the
                    // bench-status test is applied.
                    if ((erSpieler.spielStats.m_wechsel == Enums.SpielPlatz.nuraufderBank) && (erStaerke > besterErsatz))
                    {
                        besterErsatz = erStaerke;
                        besterSpieler = erSpieler;
                    }
                }
            }
        }

        if (besterSpieler == null)
        {
            Debug.Log("KEINEN EINWECHSELSPIELER GEFUNDEN");
        }

        return besterSpieler;
    }
    /// <summary>
    /// Same search as GetBestenErsatzspieleraufPos, but players in AusserSpieler are also left out.
    /// AusserSpieler must not be null, since Contains is called on it for every ready, filled bench
    /// slot.
    /// </summary>
    public Spieler GetBestenErsatzspieleraufPosAusser(Enums.Spielfeldposition Feldpos, Nutzer RNutzer, List<Spieler> AusserSpieler) 
    {
        List<Spieler> Erzaterzatz = new List<Spieler>();
        Spieler NutzerSpieler = null;
        if (RNutzer != null)
        {
            NutzerSpieler = RNutzer.m_NutzerSpieler;
        }
        foreach (KaderAufstellungsSlot mySlot in ersatzbank)
        {
            if (mySlot.einsatzbereit() && mySlot.m_spieler != null && !AusserSpieler.Contains(mySlot.m_spieler) && mySlot.m_spieler != NutzerSpieler)
            {
                Erzaterzatz.Add(mySlot.m_spieler);
            }
        }

        Spieler besterSpieler = null;
        int besterErsatz = 0;
        int erStaerke = 0;
        for (int i = 0; i < Erzaterzatz.Count; i++)     //Nur der Besten raussuchen
        {
            Spieler erSpieler = Erzaterzatz[i];
            if (erSpieler != null)
            {
                if (erSpieler.m_HauptPosition != 0)
                {
                    erStaerke = Spieler_H.getStaerkeAufPos(erSpieler, Feldpos);
                    if ((erSpieler.spielStats.m_wechsel == Enums.SpielPlatz.nuraufderBank) && (erStaerke > besterErsatz))
                    {
                        besterErsatz = erStaerke;
                        besterSpieler = erSpieler;
                    }
                }
            }
        }

        if (besterSpieler == null)
        { 
            Debug.Log("KEINEN EINWECHSELSPIELER GEFUNDEN");
        }

        return besterSpieler;
    }


    /// <summary>
    /// Finds the ready bench player still at nuraufderBank with the highest overall m_Staerke,
    /// optionally only among players for whom istSturm() is true. Unlike the position searches, the
    /// user's own player is not excluded. Ties keep the earlier bench slot, and a strength of 0
    /// never wins.
    /// </summary>
    public Spieler GetBestenErsatzspieler(bool Stuermer = false)
    {
        List<Spieler> Erzaterzatz = new List<Spieler>();
        foreach (KaderAufstellungsSlot mySlot in ersatzbank)
        {
            if (mySlot.einsatzbereit() && mySlot.m_spieler != null)
            {
                Erzaterzatz.Add(mySlot.m_spieler);
            }
        }
        Spieler besterSpieler = null;
        int besterErsatz = 0;
        for (int i = 0; i < Erzaterzatz.Count; i++)     //Nur der Besten raussuchen
        {
            Spieler erSpieler = Erzaterzatz[i];
            if (erSpieler != null)
            {
                if (erSpieler.m_HauptPosition != 0)
                {
                    if (erSpieler.spielStats.m_wechsel == Enums.SpielPlatz.nuraufderBank)
                    {
                        if (Stuermer == false || erSpieler.istSturm())
                        {
                            if (erSpieler.m_Staerke > besterErsatz)
                            {
                                besterErsatz = erSpieler.m_Staerke;
                                besterSpieler = erSpieler;
                            }
                        }
                    }
                }
            }
        }
        if (besterSpieler == null)
        {
            Debug.Log("KEINEN EINWECHSELSPIELER GEFUNDEN");
        }

        return besterSpieler;
    }

    /// <summary>
    /// Finds the weakest current starter by GetSpielPerformance(Minute). Candidates need a ready
    /// slot, m_Strafe keine or gelb, must not be the user's player, need a nonzero m_HauptPosition
    /// and m_wechsel aufdemFeld, and must be a forward if Stuermer is true. The minimum starts at
    /// 100 and uses &lt;=, so performances of 60, 55, 55 pick the last 55, and a value above 100 is
    /// never picked. Returns null without a log.
    /// </summary>
    public Spieler GetSchlechtestenFeldspieler(bool Stuermer, Nutzer RNutzer, int Minute = 0)
    {
        List<Spieler> Erzaterzatz = new List<Spieler>();
        Spieler NutzerSpieler = null;
        if (RNutzer != null)
        {
            NutzerSpieler = RNutzer.m_NutzerSpieler;
        }
        foreach (KaderAufstellungsSlot mySlot in aufstellung)
        {
            if (mySlot.einsatzbereit() && mySlot.m_spieler != null)
            {
                if ((mySlot.m_spieler.spielStats.m_Strafe == Enums.Strafe.keine) || (mySlot.m_spieler.spielStats.m_Strafe == Enums.Strafe.gelb))
                {
                    if (mySlot.m_spieler != NutzerSpieler)
                    {
                        Erzaterzatz.Add(mySlot.m_spieler);
                    }
                }
            }
        }
        Spieler schlechterSpieler = null;
        int schlechtesterErsatz = 100;
        for (int i = 0; i < Erzaterzatz.Count; i++)     //Nur der schlechtesten rausuchen
        {
            Spieler schlechterpieler = Erzaterzatz[i];
            if (schlechterpieler != null)
            {
                if (schlechterpieler.m_HauptPosition != 0)
                {
                    if (schlechterpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld)
                    {
                        if (Stuermer == false || schlechterpieler.istSturm())
                        {                            
                            int myStaerke = schlechterpieler.GetSpielPerformance(Minute);
                            if (myStaerke <= schlechtesterErsatz)
                            {
                                schlechtesterErsatz = myStaerke;
                                schlechterSpieler = schlechterpieler;
                            }
                        }
                    }
                }
            }
        }        
        return schlechterSpieler;
    }
    /// <summary>
    /// Same as GetSchlechtestenFeldspieler, but players in AusserSpieler are also skipped. The list
    /// must not be null.
    /// </summary>
    public Spieler GetSchlechtestenFeldspielerAusser(bool Stuermer,Nutzer RNutzer, List<Spieler> AusserSpieler, int Minute = 0)  
    {
        List<Spieler> Erzaterzatz = new List<Spieler>();
        Spieler NutzerSpieler = null;
        if (RNutzer != null)
        {
            NutzerSpieler = RNutzer.m_NutzerSpieler;
        }
        foreach (KaderAufstellungsSlot mySlot in aufstellung)
        {
            if (mySlot.einsatzbereit() && mySlot.m_spieler != null)
            {
                if ((mySlot.m_spieler.spielStats.m_Strafe == Enums.Strafe.keine) || (mySlot.m_spieler.spielStats.m_Strafe == Enums.Strafe.gelb))
                {
                    if (!AusserSpieler.Contains(mySlot.m_spieler) && mySlot.m_spieler != NutzerSpieler)
                    {
                        Erzaterzatz.Add(mySlot.m_spieler);
                    }
                }
            }
        }

        Spieler schlechterSpieler = null;
        int schlechtesterErsatz = 100;
        for (int i = 0; i < Erzaterzatz.Count; i++)     //Nur der schlechtesten rausuchen
        {
            Spieler schlechterpieler = Erzaterzatz[i];
            if (schlechterpieler != null)
            {
                if (schlechterpieler.m_HauptPosition != 0)
                {
                    if (schlechterpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld)
                    {
                        if (Stuermer == false || schlechterpieler.istSturm())
                        {
                            int myStaerke = schlechterpieler.GetSpielPerformance(Minute);
                            if (myStaerke <= schlechtesterErsatz)
                            {
                                schlechtesterErsatz = myStaerke;
                                schlechterSpieler = schlechterpieler;
                            }
                        }
                    }
                }
            }
        }
        return schlechterSpieler;
    }

    /// <summary>
    /// Finds the weakest bench player by m_Staerke, other than AusserSpieler, with no readiness,
    /// penalty or bench-status check. The &lt;= test starting from 100 picks the last of several
    /// equal players and never one above 100.
    /// </summary>
    public Spieler GetSchlechtestenErstazspielerAusser(Spieler AusserSpieler)
    {
        List<Spieler> Erzaterzatz = new List<Spieler>();
        foreach (KaderAufstellungsSlot mySlot in ersatzbank)
        {
            if (mySlot.m_spieler != null)
            {
                if (AusserSpieler != mySlot.m_spieler)
                {
                    Erzaterzatz.Add(mySlot.m_spieler);
                }
            }
        }
        Spieler schlechterSpieler = null;
        int schlechtesterErsatz = 100;
        for (int i = 0; i < Erzaterzatz.Count; i++)     //Nur der schlechtesten rausuchen
        {
            Spieler schlechterpieler = Erzaterzatz[i];
            if (schlechterpieler != null)
            {
                if (schlechterpieler.m_HauptPosition != 0)
                {
                    if (schlechterpieler.m_Staerke <= schlechtesterErsatz)
                    {
                        schlechtesterErsatz = schlechterpieler.m_Staerke;
                        schlechterSpieler = schlechterpieler;
                    }
                }
            }
        }

        return schlechterSpieler;
    }


    /// <summary>
    /// Swaps two players between the lists: the ready lineup slot holding RausSpieler receives
    /// ReinSpieler, and the ready bench slot holding ReinSpieler receives RausSpieler. m_wechsel is
    /// not changed here. Returns true only when both sides were found. Each loop writes as soon as
    /// it finds a match, so a false result can come with one side already changed.
    /// </summary>
    public bool Auswechseln(Spieler ReinSpieler, Spieler RausSpieler)
    {
        bool Gefunden1 = false;
        bool Gefunden2 = false;
        foreach (KaderAufstellungsSlot mySlot in aufstellung)
        {
            if (mySlot.einsatzbereit() && mySlot.m_spieler != null && mySlot.m_spieler == RausSpieler)
            {
                mySlot.m_spieler = ReinSpieler;
                Gefunden1 = true;
            }
        }

        foreach (KaderAufstellungsSlot mySlot in ersatzbank)
        {
            if (mySlot.einsatzbereit() && mySlot.m_spieler != null && mySlot.m_spieler == ReinSpieler)
            {
                mySlot.m_spieler = RausSpieler;
                Gefunden2 = true;
            }
        }

        if(Gefunden1 && Gefunden2)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Finds the weakest ready player across lineup and bench, with m_Strafe keine or gelb and a
    /// nonzero m_HauptPosition, by m_Staerke and the same &lt;= from 100 rule. Bench status is not
    /// checked, so starters and benched players compete on equal terms.
    /// </summary>
    public Spieler GetSchlechtestenKaderspieler(bool Stuermer)
    {
        List<Spieler> Erzaterzatz = new List<Spieler>();
        foreach (KaderAufstellungsSlot mySlot in aufstellung)
        {
            if (mySlot.einsatzbereit() && mySlot.m_spieler != null)
            {
                if ((mySlot.m_spieler.spielStats.m_Strafe == Enums.Strafe.keine) || (mySlot.m_spieler.spielStats.m_Strafe == Enums.Strafe.gelb))
                {
                    Erzaterzatz.Add(mySlot.m_spieler);
                }
            }
        }

        foreach (KaderAufstellungsSlot mySlot in ersatzbank)
        {
            if (mySlot.einsatzbereit() && mySlot.m_spieler != null)
            {
                if ((mySlot.m_spieler.spielStats.m_Strafe == Enums.Strafe.keine) || (mySlot.m_spieler.spielStats.m_Strafe == Enums.Strafe.gelb))
                {
                    Erzaterzatz.Add(mySlot.m_spieler);
                }
            }
        }

        Spieler schlechterSpieler = null;
        int schlechtesterErsatz = 100;
        for (int i = 0; i < Erzaterzatz.Count; i++)     //Nur der schlechtesten rausuchen
        {
            Spieler schlechterpieler = Erzaterzatz[i];
            if (schlechterpieler != null)
            {
                if (schlechterpieler.m_HauptPosition != 0)
                {
                    if (Stuermer == false || schlechterpieler.istSturm())
                    {
                        if (schlechterpieler.m_Staerke <= schlechtesterErsatz)
                        {
                            schlechtesterErsatz = schlechterpieler.m_Staerke;
                            schlechterSpieler = schlechterpieler;
                        }
                    }
                }
            }
        }

        return schlechterSpieler;
    }

    
    /// <summary>
    /// Averages slot strength over ready starters, with the sum starting at 1 instead of 0. For
    /// example, eleven ready slots of strength 70 give (1 + 770) / 11 ≈ 70.09. With no ready slot
    /// the divisor becomes 1 and the result is 1.
    /// </summary>
    public float getStaerkeDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.getSlotStaerke();
                Anzahl++;
            }
        }

        // Guards the division. Without it, Anzahl 0 would give a float division by zero, which
        // yields infinity rather than throwing.
        if (Anzahl == 0) { Anzahl = 1; }
            return tempStaerke / Anzahl;
    }

    /// <summary>
    /// Same average with the sum starting at 1, limited to ready slots for which istAbwehr() is
    /// true. For example, four defenders of 60 give (1 + 240) / 4 = 60.25.
    /// </summary>
    public float GetStaerkeDurchschnittAbwehr()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true && slot.istAbwehr() == true)
            {
                tempStaerke = tempStaerke + slot.getSlotStaerke();
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
            return tempStaerke / Anzahl;
    }


    /// <summary>
    /// Midfield version: three ready midfielders of 50 give (1 + 150) / 3 ≈ 50.33.
    /// </summary>
    public float GetStaerkeDurchschnittMittelfeld()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true && slot.istMittelfeld() == true)
            {
                tempStaerke = tempStaerke + slot.getSlotStaerke();
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
            return tempStaerke / Anzahl;

    }

    /// <summary>
    /// Collects forwards other than the current user's player. From the lineup it takes ready slots
    /// that count as strikers by player (istSturm) or by slot position (istSturm_Position). From
    /// the bench it takes every filled slot with a striker position, without a readiness check.
    /// </summary>
    public List<Spieler> GetMitstuermer()
    {
        List<Spieler> result = new List<Spieler>();

        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                if (slot.istSturm() || slot.istSturm_Position())
                {
                    if (slot.istNutzerSpielerCurrent() == false)
                    {
                       result.Add(slot.m_spieler);
                    }
                }
            }
        }

        foreach (KaderAufstellungsSlot slot in ersatzbank)
        {
            if (slot.m_spieler != null)
            {
                if (slot.istSturm_Position())
                {
                    if (slot.istNutzerSpielerCurrent() == false)
                    {
                        result.Add(slot.m_spieler);
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Striker version of the average with the sum starting at 1. It filters on istSturm() only,
    /// unlike GetMitstuermer, which also accepts a striker slot position.
    /// </summary>
    public float GetStaerkeDurchschnittSturm()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true && slot.istSturm() == true)
            {
                tempStaerke = tempStaerke + slot.getSlotStaerke();
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
            return tempStaerke / Anzahl;

    }

    /// <summary>
    /// Returns slot 0's strength directly, with no averaging and no readiness check. An empty
    /// lineup gives 0, not the 1 the other averages return.
    /// </summary>
    public float GetStaerkeDurchschnittTW()
    {
        if (aufstellung.Count > 0)
        {
            if (aufstellung[0] != null)
            {
                return aufstellung[0].getSlotStaerke();
            }
        }
        return 0f;
    }


    /// <summary>
    /// Average of the Passspiel training value over ready starters, with the sum starting at 1.
    /// Like the other training averages below, it reads slot.m_spieler directly once
    /// einsatzbereit() is true.
    /// </summary>
    public float getPassspielDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Passspiel);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
            return tempStaerke / Anzahl;

    }

    /// <summary>
    /// Ballerwartungshaltung average with the same starting value of 1: ten ready players of 40
    /// give (1 + 400) / 10 = 40.1.
    /// </summary>
    public float getBallerwartungshaltungDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }

    /// <summary>
    /// Torinstinkt average. The starting value of 1 matters most when few players are ready; one
    /// ready player of 20 gives 21.
    /// </summary>
    public float getTorinstinktDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Torinstinkt);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }

    /// <summary>
    /// ZweikampfDribbling average over ready starters, with the same divisor guard.
    /// </summary>
    public float getZweikampfDribblingDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }

    /// <summary>
    /// ErsterKontakt average. Eleven ready players of 0 give 1 / 11 ≈ 0.09 rather than 0.
    /// </summary>
    public float getErsterKontaktDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.ErsterKontakt);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }

    /// <summary>
    /// Freistoesse average, with the same starting value of 1 and the same guard.
    /// </summary>
    public float getFreistoesseDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Freistoesse);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }


    /// <summary>
    /// Elfmeter average over every ready starting slot, including slot 0, which
    /// GetElfmeterschuetzen leaves out of its sorted list.
    /// </summary>
    public float getElfmeterDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Elfmeter);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }

    /// <summary>
    /// Schusstaerke average: two ready players of 80 and 60 give (1 + 140) / 2 = 70.5.
    /// </summary>
    public float getSchusstaerkeDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schusstaerke);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }
    
    /// <summary>
    /// Schusstechnik average, built the same way.
    /// </summary>
    public float getSchusstechnikDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schusstechnik);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }

    /// <summary>
    /// Kopfball average, built the same way.
    /// </summary>
    public float getKopfballDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Kopfball);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }

    /// <summary>
    /// Schnelligkeit average, returned as a float that getStatistikString prints with two decimals.
    /// </summary>
    public float getSchnelligkeitDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schnelligkeit);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }
    /// <summary>
    /// PhysisKraft average, built the same way.
    /// </summary>
    public float getPhysisKraftDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.PhysisKraft);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }

    /// <summary>
    /// MentaleStaerke average, built the same way.
    /// </summary>
    public float getMentaleStaerkeDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.MentaleStaerke);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }

    /// <summary>
    /// Cleverness average, built the same way.
    /// </summary>
    public float getClevernessDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Cleverness);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }

    /// <summary>
    /// Fitness average; getStatistikString prints it under the label tempFitness.
    /// </summary>
    public float getFitnessDurchschnitt()
    {
        float tempStaerke = 1f;
        int Anzahl = 0;
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                tempStaerke = tempStaerke + slot.m_spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness);
                Anzahl++;
            }
        }
        if (Anzahl == 0) { Anzahl = 1; }
        return tempStaerke / Anzahl;

    }


    /// <summary>
    /// Builds a fifteen-line text of all training averages, each formatted with "0.00", which uses
    /// the current culture's decimal separator. Each line walks the lineup again, so the whole
    /// string takes fifteen passes.
    /// </summary>
    public string getStatistikString()
    {
        string test = "Passspiel: " + getPassspielDurchschnitt().ToString("0.00");
        test = test + "\nBallerwartungshaltung: " + getBallerwartungshaltungDurchschnitt().ToString("0.00");
        test = test + "\nTorinstinkt: " + getTorinstinktDurchschnitt().ToString("0.00");
        test = test + "\nDribbling: " + getZweikampfDribblingDurchschnitt().ToString("0.00");
        test = test + "\nErster Kontakt: " + getErsterKontaktDurchschnitt().ToString("0.00");
        test = test + "\nFreistösse: " + getFreistoesseDurchschnitt().ToString("0.00");
        test = test + "\nElfmeter: " + getElfmeterDurchschnitt().ToString("0.00");
        test = test + "\nSchusstärke: " + getSchusstaerkeDurchschnitt().ToString("0.00");
        test = test + "\nSchusstechnik: " + getSchusstechnikDurchschnitt().ToString("0.00");
        test = test + "\nKopfball: " + getKopfballDurchschnitt().ToString("0.00");
        test = test + "\nSchnelligkeit: " + getSchnelligkeitDurchschnitt().ToString("0.00");
        test = test + "\nPhysis: " + getPhysisKraftDurchschnitt().ToString("0.00");
        test = test + "\nMentale Stärke: " + getMentaleStaerkeDurchschnitt().ToString("0.00");
        test = test + "\nCleverness: " + getClevernessDurchschnitt().ToString("0.00");
        test = test + "\ntempFitness: " + getFitnessDurchschnitt().ToString("0.00");
        return test;
    }

    /// <summary>
    /// Returns all filled slots, starters first and then the bench, in list order. A player present
    /// in both lists appears twice, since nothing removes duplicates.
    /// </summary>
    public List<Spieler> getKaderSpieler()
    {
        List<Spieler> result = new List<Spieler>();

        //add aufstellung
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.m_spieler != null)
            {
                result.Add(slot.m_spieler);
            }
        }

        //add ersatzbank

        foreach (KaderAufstellungsSlot slot in ersatzbank)
        {
            if (slot.m_spieler != null)
            {
                result.Add(slot.m_spieler);
            }
        }

        return result;
    }


    /// <summary>
    /// Builds the list of penalty takers from ready starters who have m_Strafe keine or gelb, were
    /// not injured this match, were not substituted off and are not in a goalkeeper slot; the
    /// user's player is left out when mitNutzer is false. The list is sorted by penalty strength,
    /// and the slot 0 player is appended after the sort.
    /// </summary>
    public List<Spieler> GetElfmeterschuetzen(bool mitNutzer)
    {
        List<Spieler> result = new List<Spieler>();
        //add aufstellung
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                if (slot.m_spieler != null)
                {
                    if ((slot.m_spieler.spielStats.m_Strafe == Enums.Strafe.keine) || (slot.m_spieler.spielStats.m_Strafe == Enums.Strafe.gelb))
                    {
                        if (!slot.m_spieler.spielStats.wurdeVerletzt() && slot.m_spieler.spielStats.m_wechsel != Enums.SpielPlatz.wurdausgewechselt && !slot.istTorwart())
                        {
                            if( mitNutzer || !Spieler_H.SpieleristNutzerspieler(slot.m_spieler))
                            {
                                result.Add(slot.m_spieler);
                            }
                        }
                    }
                }
            }
        }
        SpielerSortWerte sortestaerke = new SpielerSortWerte();
        // typ is set on the SpielerSortWerte class, not on the instance, so it must be assigned
        // before Sort, and it also changes the sort key for any other use of that comparer.
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.ElfmeterStaerke;
        result.Sort(sortestaerke);
        // aufstellung[0] is read without a count check, so an empty lineup throws here. The slot 0
        // player is appended even if not ready or already substituted off.
        if (aufstellung[0].m_spieler != null)
        {
            result.Add(aufstellung[0].m_spieler);  //Torwart hinten dran
        }
        return result;
    }

    /// <summary>
    /// Builds the list of free-kick takers with the same filters as GetElfmeterschuetzen, except
    /// that the user's player is always left out and no goalkeeper is appended. The list is sorted
    /// by the FeistossStaerke key.
    /// </summary>
    public List<Spieler> GetFreistossschuetzen()
    {
        List<Spieler> result = new List<Spieler>();
        //add aufstellung
        foreach (KaderAufstellungsSlot slot in aufstellung)
        {
            if (slot.einsatzbereit() == true)
            {
                if (slot.m_spieler != null)
                {
                    if ((slot.m_spieler.spielStats.m_Strafe == Enums.Strafe.keine) || (slot.m_spieler.spielStats.m_Strafe == Enums.Strafe.gelb))
                    {
                        if (!slot.m_spieler.spielStats.wurdeVerletzt() && slot.m_spieler.spielStats.m_wechsel != Enums.SpielPlatz.wurdausgewechselt && !slot.istTorwart() && !Spieler_H.SpieleristNutzerspieler(slot.m_spieler))
                        {                           
                                result.Add(slot.m_spieler);                                                      
                        }
                    }
                }
            }
        }
        SpielerSortWerte sortestaerke = new SpielerSortWerte();
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.FeistossStaerke;
        result.Sort(sortestaerke);
        return result;
    }

}
