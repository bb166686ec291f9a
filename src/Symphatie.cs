/*
 * Keeps one user's standing with fans, media, manager and referee, per-trainer lineup bonuses,
 * jokers, lists of friendly and hostile players, favours owed by teammates and favours reserved
 * for weekdays, plus favourite and hated clubs. The Change methods move the sympathies and clamp
 * them to 0–100, property purchase and sale shift them, and the friend/enemy threshold checks edit
 * the lists and refresh the sympathy dialog's buttons. Favours enter gefallenSchuldner through
 * gefallenGewaehren, can be reserved per slot and weekday with GefallenVormerken, and leave one at
 * a time through gefallenEinfordern or VerrechneVorgemerkteGefallen. Persistence is split into
 * three Save/Load coroutine pairs whose reads must follow their writes exactly. Players are stored
 * by UID and resolved through Welt_Search on load, and any that are not found are dropped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Symphatie
{
    /// <summary>
    /// Read and written only by SaveLieblingHass/LoadLieblingHass here, which interleave favourite
    /// and hated entries by index and write the nation last.
    /// </summary>
    public ushort[] m_Lieblingsvereine = new ushort[3];
    public ushort[] m_Hassvereine = new ushort[3];
    public ushort m_LieblingsNation;

    /// <summary>
    /// One entry per owed favour: a player owing two favours appears twice. getGefallenCount counts
    /// entries by reference, and getIndividuelleGefallenCount counts distinct players.
    /// </summary>
    public List<Spieler> gefallenSchuldner = new List<Spieler>();
    /// <summary>
    /// Slot key to the player reserved for that slot. GefallenVormerken,
    /// VorgemerktenGefallenEntfernen and ResetVorgemerkteGefallen change this table and
    /// gefallenTage together. SaveGefallen depends on this because it writes gefallenTage without
    /// its own count.
    /// </summary>
    private Dictionary<uint, Spieler> vorgemerkteGefallen = new Dictionary<uint, Spieler>();
    /// <summary>
    /// Slot key to weekday (0–6 per the summaries below); getVorgemerkterSlotFuerWochentag searches
    /// it by value.
    /// </summary>
    private Dictionary<uint, int> gefallenTage = new Dictionary<uint, int>();

    private List<Spieler> feinde = new List<Spieler>();
    private List<Spieler> freunde = new List<Spieler>();

    /// <summary>
    /// Only m_ManagerSAlt has an initializer; the other four stay 0 until the constructor's
    /// ResetVereinSympathieWerte sets them to 50.
    /// </summary>
    private byte m_FanS, m_MedienS, m_ManagerS, m_SchiriS, m_ManagerSAlt = 50;
    /// <summary>
    /// Indexed by trainer 0–3. Index 0 is backed up and reset together with manager sympathy, and
    /// ResetNationsSympathie sets indices 1–3. ChangeAufstellungsbonus keeps each value in
    /// -100..100.
    /// </summary>
    public int[] m_Aufstellungsbonus = new int[4];
    private int m_aufstellungsbonusAlt;
    /// <summary>
    /// ResetVereinSympathieWerte gives a difficulty-based count only to indices 0 and 1; Save and
    /// Load still handle all four.
    /// </summary>
    public byte[] m_Joker = new byte[4];
    public int selectedTrainer = 0;

    Nutzer pNutzer;

    public Symphatie(Nutzer n)
    {
        m_Lieblingsvereine[0] = 0;
        m_Lieblingsvereine[1] = 0;
        m_Lieblingsvereine[2] = 0;
        m_Hassvereine[0] = 0;
        m_Hassvereine[1] = 0;
        m_Hassvereine[2] = 0;
        m_LieblingsNation = 0;

        pNutzer = n;

        m_Aufstellungsbonus[1] = 0;
        m_Aufstellungsbonus[2] = 0;
        m_Aufstellungsbonus[3] = 0;

        // neustart runs while m_ManagerS and m_Aufstellungsbonus[0] are still 0, so both backups
        // start at 0 and the initializer of m_ManagerSAlt is replaced. ResetVereinSympathieWerte
        // then sets the live values.
        neustartVereinbezogeneSympathiewerte();
        ResetVereinSympathieWerte();
    }

    /// <summary>
    /// Sets all four sympathies to 50 and clears the club lineup bonus and the trainer selection.
    /// Jokers follow Game.Schwierigkeitsgrad: 0 gives two each in slots 0 and 1, 1 gives one each,
    /// and 2 or any other value leaves all four at zero. The backups and bonuses 1–3 are not
    /// touched.
    /// </summary>
    public void ResetVereinSympathieWerte()
    {
        m_ManagerS = 50;
        m_FanS = 50;
        m_MedienS = 50;
        m_SchiriS = 50;
        m_Aufstellungsbonus[0] = 0;
        selectedTrainer = 0;
        for (int i = 0; i < m_Joker.Length; i++)
            m_Joker[i] = 0;
        if (Game.Schwierigkeitsgrad == 0)
        {
            m_Joker[0] = 2;
            m_Joker[1] = 2;
        }
        else if (Game.Schwierigkeitsgrad == 1)
        {
            m_Joker[0] = 1;
            m_Joker[1] = 1;
        }
        else if (Game.Schwierigkeitsgrad == 2)
        {
            m_Joker[0] = 0;
            m_Joker[1] = 0;
        }
    }

    /// <summary>
    /// Moves manager sympathy and the club lineup bonus into their backups, then restarts them at
    /// 50 and 0. There is only one level of backup: a second call before
    /// wiederherstellenVereinbezogeneSympathiewerte overwrites the backups with the reset values.
    /// </summary>
    public void neustartVereinbezogeneSympathiewerte()
    {
        m_ManagerSAlt = m_ManagerS;
        m_ManagerS = 50;
        m_aufstellungsbonusAlt = m_Aufstellungsbonus[0];
        m_Aufstellungsbonus[0] = 0;
    }

    /// <summary>
    /// Copies the backups back into the live values; the backups themselves stay unchanged.
    /// </summary>
    public void wiederherstellenVereinbezogeneSympathiewerte()
    {
        m_ManagerS = m_ManagerSAlt;
        m_Aufstellungsbonus[0] = m_aufstellungsbonusAlt;
    }

    /// <summary>
    /// Adds each of the property's effect strengths to its sympathy. Each strength is cast to byte
    /// and the sum is not clamped, so unlike the Change methods the result can leave 0–100, and
    /// byte arithmetic wraps past 255.
    /// </summary>
    public void KaufEigentum(Eigentum pEigentum)
    {
        m_FanS += (byte)pEigentum.getWirkungsStaerke(Wirk_H.WirkungsArt.Fansympahtie);
        m_MedienS += (byte)pEigentum.getWirkungsStaerke(Wirk_H.WirkungsArt.Mediensympathie);
        m_ManagerS += (byte)pEigentum.getWirkungsStaerke(Wirk_H.WirkungsArt.Managersympathie);
        m_SchiriS += (byte)pEigentum.getWirkungsStaerke(Wirk_H.WirkungsArt.Schirisympathie);


    }

    /// <summary>
    /// Subtracts the property's effect strengths, with each sympathy floored at zero: with m_FanS
    /// at 10 and a strength of 15, the first branch sets 0. Each strength passes through sbyte, so
    /// a negative one never exceeds the current value. In the default unchecked context (byte)(-5)
    /// is 251, and subtracting 251 from a byte is the same as adding 5, so 50 becomes 55.
    /// </summary>
    public void VerkaufEigentum(Eigentum pEigentum)
    {
        sbyte tempValue = (sbyte)pEigentum.getWirkungsStaerke(Wirk_H.WirkungsArt.Fansympahtie);
        if (tempValue > m_FanS) { m_FanS = 0; }
        else { m_FanS -= (byte)tempValue; }

        tempValue = (sbyte)pEigentum.getWirkungsStaerke(Wirk_H.WirkungsArt.Mediensympathie);
        if (tempValue > m_MedienS) { m_MedienS = 0; }
        else { m_MedienS -= (byte)tempValue; }

        tempValue = (sbyte)pEigentum.getWirkungsStaerke(Wirk_H.WirkungsArt.Managersympathie);
        if (tempValue > m_ManagerS) { m_ManagerS = 0; }
        else { m_ManagerS -= (byte)tempValue; }

        tempValue = (sbyte)pEigentum.getWirkungsStaerke(Wirk_H.WirkungsArt.Schirisympathie);
        if (tempValue > m_SchiriS) { m_SchiriS = 0; }
        else { m_SchiriS -= (byte)tempValue; }
    }

    #region Feind, Freud
    /// <summary>
    /// At Wert 75 or more, adds pSpieler to the friends unless a friend with that UID is already
    /// listed. Below 75, removes the first friend with that UID. The dialog buttons are refreshed
    /// only when the list actually changes. The match uses spielerUID while the added object is
    /// pSpieler, so callers must pass both for the same player.
    /// </summary>
    public void PruefeFreund(int spielerUID, int Wert, Spieler pSpieler)
    {
        bool schonImenge = false;

        if (Wert >= 75)
        {

            // The loop keeps scanning after a match and only sets the flag, so duplicates are
            // never added here.
            for (int i = 0; i < freunde.Count; i++)
            {
               if (freunde[i].m_spielerUID == spielerUID)
                {
                    schonImenge = true;
                }
            }

            if(schonImenge == false)
            {
                freunde.Add(pSpieler);
                iPadDialog_Sympathie.GetInstance().SetButtons();
            }
        }
        else
        {
            for (int i = 0; i < freunde.Count; i++)
            {
                if (freunde[i].m_spielerUID == spielerUID)
                {
                    freunde.RemoveAt(i);
                    iPadDialog_Sympathie.GetInstance().SetButtons();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// A player who is in both lists counts twice.
    /// </summary>
    public int getFeundFeindCount()
    {
        return (getFreundCount() + getFeindCount());
    }


    public int getFreundCount()
    {
        return freunde.Count;
    }

    /// <summary>
    /// Returns a new list, so callers can change it without touching the stored friends;
    /// getAlleFeinde and getAlleFreundeUndFeinde work the same way.
    /// </summary>
    public List<Spieler> getAlleFreunde()
    {
        List<Spieler> sList = new List<Spieler>();

        sList.Clear();

        foreach (Spieler s in freunde)
        {
            sList.Add(s);
        }

        return sList;
    }

    public int getFeindCount()
    {
        return feinde.Count;
    }

    public List<Spieler> getAlleFeinde()
    {
        List<Spieler> sList = new List<Spieler>();

        sList.Clear();

        foreach (Spieler s in feinde)
        {
            sList.Add(s);
        }

        return sList;
    }

    /// <summary>
    /// Enemies come first, then friends; a player in both lists appears twice.
    /// </summary>
    public List<Spieler> getAlleFreundeUndFeinde()
    {
        List<Spieler> sList = new List<Spieler>();

        sList.Clear();

        foreach(Spieler s in feinde)
        {
            sList.Add(s);
        }

        foreach (Spieler s in freunde)
        {
            sList.Add(s);
        }

        return sList;
    }

    /// <summary>
    /// Works like PruefeFreund with the threshold at 25 or below. Values from 26 to 74 remove the
    /// player from enemies here and from friends in PruefeFreund, so when both checks run, that
    /// range leaves the player in neither list.
    /// </summary>
    public void PruefeFeind(int spielerUID, int Wert, Spieler pSpieler)
    {
        bool schonImenge = false;

     
        if (Wert <= 25)
        {
            for (int i = 0; i < feinde.Count; i++)
            {
               if (feinde[i].m_spielerUID == spielerUID)
                {
                    schonImenge = true;
                }
            }

            if(schonImenge == false)
            {
                feinde.Add(pSpieler);
                iPadDialog_Sympathie.GetInstance().SetButtons();
            }
        }
        else
        {
            for (int i = 0; i < feinde.Count; i++)
            {
                if (feinde[i].m_spielerUID == spielerUID)
                {
                    feinde.RemoveAt(i);
                    iPadDialog_Sympathie.GetInstance().SetButtons();
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Linear search by UID; istFeind does the same over the enemies.
    /// </summary>
    public bool istFreund(uint spielerUID)
    {
        for (int i = 0; i < freunde.Count; i++)
        {
            if (freunde[i].m_spielerUID == spielerUID)
            {
                return true;
            }
        }
        return false;
    }

    public bool istFeind(uint spielerUID)
    {
        for (int i = 0; i < feinde.Count; i++)
        {
            if (feinde[i].m_spielerUID == spielerUID)
            {
                return true;
            }
        }
        return false;
    }
    #endregion Feind, Freund

    /// <summary>
    /// Save writes without labels, so Load must call the readers in exactly the order Save writes:
    /// friends, enemies, fan and media sympathy, four bonuses, four jokers, manager and referee
    /// sympathy, then both backups. Players whose UID Welt_Search cannot resolve are logged and
    /// dropped. All the work happens before the single yield.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    {
        uint tempUID = 0;

        freunde.Clear();
        // Save stores the count as one byte, so it covers 0–255 entries.
        int anzahlFreunde = LoadClass.LadeByte("freunde.Count");
        for (int i = 0; i < anzahlFreunde; i++)
        {
            tempUID = LoadClass.LadeUInt("tempfreunde.m_spielerUID[" + i + "]");
            Spieler tempSpieler = Welt_Search.getSpielermitUID(tempUID);
            if (tempSpieler != null)
            {
                freunde.Add(tempSpieler);
                Debug.Log("<color=red>Freund mit ID " + tempSpieler.m_Name);
            }
            else
            {
                Debug.Log("<color=red>Freund mit ID " + tempUID.ToString() + " nicht gefunden </color>");
            }

        }

        feinde.Clear();
        int anzahlFeinde = LoadClass.LadeByte("feinde.Count");
        for (int i = 0; i < anzahlFeinde; i++)
        {
            tempUID = LoadClass.LadeUInt("tempfeind.m_spielerUID[" + i + "]");
            Spieler tempSpieler = Welt_Search.getSpielermitUID(tempUID);
            if (tempSpieler != null)
            {
                feinde.Add(tempSpieler);
            }
            else
            {
                Debug.Log("<color=red>Feind mit ID " + tempUID.ToString() + " nicht gefunden </color>");
            }
        }

        m_FanS = LoadClass.LadeByte("m_FanS");
        m_MedienS = LoadClass.LadeByte("m_MedienS");
        m_Aufstellungsbonus[0] = LoadClass.LadeInt("m_Aufstellungsbonus[0]");
        m_Aufstellungsbonus[1] = LoadClass.LadeInt("m_Aufstellungsbonus[1]");
        m_Aufstellungsbonus[2] = LoadClass.LadeInt("m_Aufstellungsbonus[2]");
        m_Aufstellungsbonus[3] = LoadClass.LadeInt("m_Aufstellungsbonus[3]");
        // Four joker bytes, matching the four written by Save's loop.
        for (int i = 0; i < 4; i++)
            m_Joker[i] = LoadClass.LadeByte("m_Joker");

        m_ManagerS = LoadClass.LadeByte("m_ManagerS");
        m_SchiriS = LoadClass.LadeByte("m_SchiriS");
        m_ManagerSAlt = LoadClass.LadeByte("m_ManagerSAlt");
        m_aufstellungsbonusAlt = LoadClass.LadeInt("m_aufstellungsbonusAlt");

        yield return true;

    }

    /// <summary>
    /// Friends and enemies are written as a byte count followed by UIDs. The counts are cast to
    /// byte, so a list longer than 255 would be written with a wrapped count.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {
        LoadClass.SaveByte((byte)freunde.Count);
        foreach (Spieler s in freunde)
        {
            LoadClass.SaveUInt(s.m_spielerUID);
        }

        LoadClass.SaveByte((byte)feinde.Count);
        foreach (Spieler s in feinde)
        {
            LoadClass.SaveUInt(s.m_spielerUID);
        }

        LoadClass.SaveByte(m_FanS);
        LoadClass.SaveByte(m_MedienS);
        LoadClass.SaveInt(m_Aufstellungsbonus[0]);
        LoadClass.SaveInt(m_Aufstellungsbonus[1]);
        LoadClass.SaveInt(m_Aufstellungsbonus[2]);
        LoadClass.SaveInt(m_Aufstellungsbonus[3]);
        for (int i = 0; i < 4; i++)
            LoadClass.SaveByte(m_Joker[i]);

        LoadClass.SaveByte(m_ManagerS);
        LoadClass.SaveByte(m_SchiriS);
        LoadClass.SaveByte(m_ManagerSAlt);
        LoadClass.SaveInt(m_aufstellungsbonusAlt);

        yield return true;

    }

    /// <summary>
    /// Writes the record that LoadGefallen reads. It contains the owed favours as a byte count and
    /// one UID per entry, with duplicates kept. Next come the reserved slots as a byte count and
    /// slot/UID pairs, then slot/weekday pairs, and finally the enemies again.
    /// </summary>
    public IEnumerator SaveGefallen(int vers = 0)
    {
        LoadClass.SaveByte((byte)gefallenSchuldner.Count);
        foreach (Spieler s in gefallenSchuldner)
        {
            LoadClass.SaveUInt(s.m_spielerUID);
        }

        LoadClass.SaveByte((byte)vorgemerkteGefallen.Count);
        foreach (KeyValuePair<uint, Spieler> kvp in vorgemerkteGefallen)
        {
            LoadClass.SaveUInt((uint)kvp.Key);
            LoadClass.SaveUInt((uint)kvp.Value.m_spielerUID);
        }

        // No count precedes these pairs; LoadGefallen reads as many as the reserved-slot count,
        // which is correct while both dictionaries share their keys.
        foreach (KeyValuePair<uint, int> kvp in gefallenTage)
        {
            LoadClass.SaveUInt((uint)kvp.Key);
            LoadClass.SaveInt(kvp.Value);
        }



        // Save also writes the enemies. LoadGefallen clears and refills feinde, so whichever load
        // runs last decides the list.
        LoadClass.SaveByte((byte)feinde.Count);
        foreach (Spieler s in feinde)
        {
            LoadClass.SaveUInt(s.m_spielerUID);
        }

        yield return true;
    }

    /// <summary>
    /// Writes the favourite and hated club for each index in turn, then the nation;
    /// LoadLieblingHass reads in the same interleaved order.
    /// </summary>
    public IEnumerator SaveLieblingHass(int vers = 0)
    {
        for (int i = 0; i < 3; i++)
        {
            LoadClass.SaveUShort(m_Lieblingsvereine[i]);
            LoadClass.SaveUShort(m_Hassvereine[i]);
        }
        LoadClass.SaveUShort(m_LieblingsNation);
        yield return true;
    }


    /// <summary>
    /// Reads back what SaveGefallen wrote. Owed favours whose player cannot be found are dropped
    /// without a log. Reserved slots with a missing player are logged and skipped. Weekday pairs
    /// are read using the reserved-slot count from the stream, not the number of slots actually
    /// added.
    /// </summary>
    public IEnumerator LoadGefallen(int vers = 0)
    {
        gefallenSchuldner.Clear();
        int anzahlGefallen = LoadClass.LadeByte("gefallenSchuldner.Count");
        for (int i = 0; i < anzahlGefallen; i++)
        {
            Spieler s = Welt_Search.getSpielermitUID(LoadClass.LadeUInt("schuldner.spieler_UID[" + i + "]"));
            if (s != null)  { gefallenSchuldner.Add(s); };
        }


        vorgemerkteGefallen.Clear();
        int anzahlVorgemerkteGefallen = LoadClass.LadeByte("vorgemerkteGefallen.Count");
        uint spielerUID = 0;
        uint keyVorgemerkteGefallen = 0;
        for (int i = 0; i < anzahlVorgemerkteGefallen; i++)
        {
            keyVorgemerkteGefallen = LoadClass.LadeUInt("tempSchuldner.Key");

            spielerUID = LoadClass.LadeUInt("schuldner.spieler_UID[" + i + "]");
            Spieler pSpieler = Welt_Search.getSpielermitUID(spielerUID);
            if (pSpieler != null)
            {
                vorgemerkteGefallen.Add(keyVorgemerkteGefallen, pSpieler);
            }
            else
            {
                Debug.Log("<color=red>Vorgemerkte Gefallen mit ID " + spielerUID.ToString() + " nicht gefunden </color>");
            }
        }

        int tmpInt = 0;

        gefallenTage.Clear();
        for (int i = 0; i < anzahlVorgemerkteGefallen; i++)
        {
            keyVorgemerkteGefallen = LoadClass.LadeUInt("tempSchuldner.Key");
            tmpInt = LoadClass.LadeInt("Wochentag");
            // Dictionary.Add throws on a repeated key; clearing the table first keeps a reload
            // from colliding with earlier entries.
            gefallenTage.Add(keyVorgemerkteGefallen, tmpInt);
        }

        // Replaces whatever feinde held, including enemies read earlier by Load.
        feinde.Clear();

        int anzahlFeinde = LoadClass.LadeByte("feinde.Count");
        uint uid = 0;
        for (int i = 0; i < anzahlFeinde; i++)
        {
            uid = LoadClass.LadeUInt("tempFeind.spieler_UID[" + i + "]");
            Spieler s = Welt_Search.getSpielermitUID(uid);
            if (s != null)
            {
                feinde.Add(s);
            }
            else
            {
                Debug.Log("<color=red>Feind mit ID " + uid.ToString() + " nicht gefunden </color>");
            }
        }

        yield return true;

    }

    public IEnumerator LoadLieblingHass(int vers = 0)
    {
        for (int i = 0; i < 3; i++)
        {
            // Interleaved like SaveLieblingHass: index 0 favourite, index 0 hated, then index 1,
            // and so on, with the nation last.
            m_Lieblingsvereine[i] = LoadClass.LadeUShort("m_Lieblingsvereine[" + i + "]", true);
            m_Hassvereine[i] = LoadClass.LadeUShort("m_Hassvereine[" + i + "]", true);
        }
        m_LieblingsNation = LoadClass.LadeUShort("m_LieblingsNation", true);
        yield return true;
    }


    #region Gefallen
    /// <summary>
    /// Schuld wird dem Spieler sofort geschuldet!! 
    /// </summary>
    public void gefallenGewaehren(Spieler neuerSchuldner)
    {
        // Null is ignored. A player already listed is added again, which raises their favour count
        // by one.
        if (neuerSchuldner != null)
        {
            Debug.Log("<color=green><b>" + "Irgendwann, möglicherweise aber auch nie, werde ich " + neuerSchuldner.GetName(false) + " bitten, mir eine kleine Gefälligkeit zu erweisen." + "</b></color>");
            gefallenSchuldner.Add(neuerSchuldner);
        }
    }

    public void GefallenVormerken(Spieler neuerSchuldner, uint slot, int wochentag)
    {
        // Clearing the slot from both tables first lets Add succeed when the slot is already
        // taken, and it lets a null player simply free the slot. Nothing stops two slots from
        // sharing a weekday; getVorgemerkterSlotFuerWochentag then returns whichever it meets
        // first.
        vorgemerkteGefallen.Remove(slot);
        gefallenTage.Remove(slot);
     

        if (neuerSchuldner != null)
        {
          vorgemerkteGefallen.Add(slot, neuerSchuldner);
            gefallenTage.Add(slot, wochentag);
        }
    }

    /// <summary>
    /// Entfernt einen als Gefallen vorgemerkten Tag aus dem Pool.
    /// </summary>
    public void VorgemerktenGefallenEntfernen(uint wochentag)
    {
        // The argument is used as the slot key in both tables; removing a key that is not present
        // does nothing.
        vorgemerkteGefallen.Remove(wochentag);
        gefallenTage.Remove(wochentag);
    }

    /// <summary>
    /// Erhält das im Slot 0-6 vorgemerkte Gefallen
    /// </summary>
    public Spieler getVorgemerkteGefallenAnPosition(uint welcher)
    {
        // Returns null for a slot with nothing reserved.
        Spieler spielerVorgemerkt = null;
       if( vorgemerkteGefallen.TryGetValue(welcher, out spielerVorgemerkt))
        {
            return spielerVorgemerkt;
        }
        else { return null; }
    }



    /// <summary>
    /// Prüft ob an dem definierten Tag (0-6) eine gefallen vorgemerkt ist. 
    /// </summary>
    public uint getVorgemerkterSlotFuerWochentag(int checkTag)
    {
        // Returns the first slot whose weekday matches, or 10 when there is none, which is why
        // VerrechneVorgemerkteGefallen tests for 10. Example: with gefallenTage {3: 2}, checkTag 2
        // gives 3 and checkTag 4 gives 10.
        foreach (KeyValuePair<uint, int> kvp in gefallenTage)
        {
            if(kvp.Value == checkTag)
            {
                return kvp.Key;
            }
        }
        return 10;
    }

    /// <summary>
    /// Gibt wie oft ein Spieler als Gefallen vorgemerkt ist zurück. 
    /// </summary>
    public int GetVorgemerkteGefallenCount(Spieler checkSpieler)
    {
        // Matches by UID, unlike getGefallenCount, which compares references. A null entry or a
        // null check player counts nothing.
        int anzahlVorgemerkt = 0;

        foreach (KeyValuePair<uint, Spieler> kvp in vorgemerkteGefallen)
        {
            if ((kvp.Value != null) && (checkSpieler != null))
            {
                if (kvp.Value.m_spielerUID == checkSpieler.m_spielerUID)
                {
                    anzahlVorgemerkt++;
                }
            }
        }
        return anzahlVorgemerkt;
    }

    /// <summary>
    /// Gibt die für den Spieler verwendbaren, noch nicht vorgemerkten Gefallen zurück.
    /// </summary>
    public int GetUebrigeGefallenCount(Spieler checkSpieler)
    {
        // Example: a player owing three favours and reserved in two slots gives 1. Nothing keeps
        // the result from going below zero.
        return getGefallenCount(checkSpieler) - GetVorgemerkteGefallenCount(checkSpieler);
    }


    /// <summary>
    /// Verrechnet die als Gefallen vorgemerkten Ansetzungen im Spielverlauf
    /// </summary>
    public void VerrechneVorgemerkteGefallen()
    {
        // Walks weekdays 0–6 and settles one favour for the first reserved slot found on each day.
        // Each settlement removes one occurrence from gefallenSchuldner. The reservations
        // themselves remain until ResetVorgemerkteGefallen or VorgemerktenGefallenEntfernen.
        // Example: A owes two favours and is reserved on days 1 and 4; afterwards A owes none.
        for (int i = 0; i < 7; i++)
        {
            Spieler vorgemerkt = null;
            uint slotVorgemerkt = getVorgemerkterSlotFuerWochentag(i);
            if (slotVorgemerkt != 10)
            {
                vorgemerkt = getVorgemerkteGefallenAnPosition(slotVorgemerkt);
                if (vorgemerkt != null)
                {
                    gefallenEinfordern(vorgemerkt);
                }

            }
        }
    }

    public void Wechsel()
    {
        // Resets only the values ResetVereinSympathieWerte covers; favours, friends, enemies and
        // backups are kept.
        ResetVereinSympathieWerte();
    }

    /// <summary>
    /// Entkoppelt alle als gefallen vorgemerkte Tage und Spieler
    /// </summary>
    public void ResetVorgemerkteGefallen()
    {
        vorgemerkteGefallen.Clear();
        gefallenTage.Clear();
    }


    public void gefallenEinfordern(Spieler gefaellenGewaehrer)
    {
        // List.Remove drops only the first occurrence, so one call settles one favour; a player
        // who is not listed leaves the list unchanged.
        gefallenSchuldner.Remove(gefaellenGewaehrer);
    }


    public List<Spieler> getGefallenSchuldner()
    {
        // Returns the live list, not a copy, so the caller's changes affect the stored favours.
        return gefallenSchuldner;
    }

    public List<Spieler> getGefallenSchuldnerSpieler()
    {
        // Each player appears once, and only if m_Ausfalldauer is 0 or less and
        // spielStats.m_wechsel is aufdemFeld.
        List<Spieler> tempList = new List<Spieler>();
        for (int i = 0; i < gefallenSchuldner.Count; i++)
        {
            if ((!tempList.Contains(gefallenSchuldner[i])) && (gefallenSchuldner[i].m_Ausfalldauer <= 0) && (gefallenSchuldner[i].spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld))
            {
                tempList.Add(gefallenSchuldner[i]);
            }
        }
        return tempList;
    }

    public Spieler getGefallenSchuldnerAnPosition(int welcher)
    {
        // Only the upper bound is checked; a negative index reaches the List indexer, which
        // throws.
        if (welcher < gefallenSchuldner.Count)
        {
            return gefallenSchuldner[welcher];
        }
        else
        {
            return null;
        }
    }

    public int getGefallenCount(Spieler gefallenSpieler)
    {
        // Counts by reference, and each matching entry is one favour.
        int gCount = 0;
        foreach (Spieler s in gefallenSchuldner)
        {
            if (s == gefallenSpieler)
            {
                gCount++;
            }
        }
        return gCount;
    }

    public int getIndividuelleGefallenCount()
    {
        // Counts distinct players by reference: [A, B, A] gives 2.
        int iCount = 0;
        List<Spieler> tempCheckList = new List<Spieler>();
        tempCheckList.Clear();
        foreach (Spieler s in gefallenSchuldner)
        {
            if (!tempCheckList.Contains(s))
            {
                tempCheckList.Add(s);
                iCount++;
            }
        }

        return iCount;
    }
    #endregion gefallen

    #region cheatmethoden
    public void GefallenCheat(int wieviele)
    {
        // Each draw from getRandomMitspieler goes to gefallenGewaehren, which ignores null, so
        // fewer than wieviele favours may be added.
        for (int i = 0; i < wieviele; i++)
        {
            gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
        }
    }

    public void GefallenCheat()
    {
        Debug.Log("<color=orange><b>" + "GefallenCheat noch aktiv, vor Release entfernen" + "</b></color>");
        // Replaces all owed favours with the twelve draws below.
        gefallenSchuldner.Clear();
        gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
        gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
        gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
        gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
        gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
        gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
        gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
        gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
        gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
        gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
        gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
        gefallenGewaehren(pNutzer.m_SpielVerein.m_mannschaft.getRandomMitspieler(pNutzer.m_NutzerSpieler));
    }
    #endregion cheatmethoden

    /// <summary>
    /// Sets the bonuses for trainers 1–3 to 0, 40 and 40; index 0 is left untouched.
    /// </summary>
    public void ResetNationsSympathie()
    {
        m_Aufstellungsbonus[1] = 0;
        m_Aufstellungsbonus[2] = 40;
        m_Aufstellungsbonus[3] = 40;
    }

    public int GetFansSympahtie()
    {
        return m_FanS;
    }

    /// <summary>
    /// Clamps the sum to 0–100 before the byte cast, then sets the user player's audience tier: 75+
    /// Idol, 50–74 normal, 25–49 graueMaus, below 25 Hassfigur. Example: 70 plus 10 gives 80 and
    /// Idol, while 20 minus 30 clamps to 0 and Hassfigur. The other Change methods clamp the same
    /// way but set no tier.
    /// </summary>
    public void ChangeFanSymphatie(int Wert)
    {
        int tempWert = m_FanS + Wert;
        if (tempWert > 100) { tempWert = 100; }
        if (tempWert < 0) { tempWert = 0; }
        m_FanS = (byte)tempWert;

        if (m_FanS >= 75)
        {
            pNutzer.m_NutzerSpieler.SetPublikum(Enums.Publikum.Idol);
        }
        else if (m_FanS >= 50)
        {
            pNutzer.m_NutzerSpieler.SetPublikum(Enums.Publikum.normal);
        }
        else if (m_FanS >= 25)
        {
            pNutzer.m_NutzerSpieler.SetPublikum(Enums.Publikum.graueMaus);
        }
        else
        {
            pNutzer.m_NutzerSpieler.SetPublikum(Enums.Publikum.Hassfigur);
        }
    }

    public int GetMedienSympahtie()
    {
        return m_MedienS;
    }

    public void ChangeMedienSymphatie(int Wert)
    {
        int tempWert = m_MedienS + Wert;
        if (tempWert > 100) { tempWert = 100; }
        if (tempWert < 0) { tempWert = 0; }
        m_MedienS = (byte)tempWert;
    }

    public int GetSchiriSympahtie()
    {
        return m_SchiriS;
    }

    public void ChangeSchiriSymphatie(int Wert)
    {
        int tempWert = m_SchiriS + Wert;
        if (tempWert > 100) { tempWert = 100; }
        if (tempWert < 0) { tempWert = 0; }
        m_SchiriS = (byte)tempWert;
    }

    public int GetManagerSympahtie()
    {
        return m_ManagerS;
    }

    public void ChangeManagerSymphatie(int Wert)
    {
        int tempWert = m_ManagerS + Wert;
        if (tempWert > 100) { tempWert = 100; }
        if (tempWert < 0) { tempWert = 0; }
        m_ManagerS = (byte)tempWert;
    }

    /// <summary>
    /// Trainer must be 0–3. Only trainer 0 gets a hierarchy adjustment, and its size depends on
    /// difficulty; hierarchy levels without a case get none. The result is capped at 100 but not
    /// floored. At difficulty 1, a Kapitaen with a stored 85 reaches 105 and gets 100; at
    /// difficulty 2, a Neuling with a stored -100 gets -110.
    /// </summary>
    public int GetAufstellungsbonus(int Trainer = 0)
    {
        int iReturn = m_Aufstellungsbonus[Trainer];
        if (Trainer == 0)
        {
            if (Game.Schwierigkeitsgrad == 0)
            {
                switch (pNutzer.m_NutzerSpieler.m_hierachieStufe)
                {
                    case Enums.HierachieStufe.Kapitaen: iReturn += 30; break;
                    case Enums.HierachieStufe.Mannschaftsrat: iReturn += 20; break;
                    case Enums.HierachieStufe.GestandenerSpieler: iReturn += 10; break;
                }
            }
            else if (Game.Schwierigkeitsgrad == 1)
            {
                switch (pNutzer.m_NutzerSpieler.m_hierachieStufe)
                {
                    case Enums.HierachieStufe.Kapitaen: iReturn += 20; break;
                    case Enums.HierachieStufe.Mannschaftsrat: iReturn += 10; break;
                    case Enums.HierachieStufe.GestandenerSpieler: iReturn += 5; break;
                    case Enums.HierachieStufe.Neuling: iReturn -= 5; break;
                }
            }
            else if (Game.Schwierigkeitsgrad == 2)
            {
                switch (pNutzer.m_NutzerSpieler.m_hierachieStufe)
                {
                    case Enums.HierachieStufe.Kapitaen: iReturn += 15; break;
                    case Enums.HierachieStufe.Mannschaftsrat: iReturn += 5; break;
                    case Enums.HierachieStufe.GestandenerSpieler: iReturn += 3; break;
                    case Enums.HierachieStufe.Mannschaftskamerad: iReturn -= 5; break;
                    case Enums.HierachieStufe.Neuling: iReturn -= 10; break;
                }
            }
        }
        if (iReturn > 100) { iReturn = 100; }
        return iReturn;
    }

    /// <summary>
    /// Bonuses of 100 or more drop to 20. Lower ones are halved with integer division toward zero,
    /// so 75 becomes 37 and -15 becomes -7.
    /// </summary>
    public void AufstellungsbonusNullstellen(int Trainer)
    {
        if (m_Aufstellungsbonus[Trainer] >= 100)
        {
            m_Aufstellungsbonus[Trainer] = 20;
        }
        else
        {
            m_Aufstellungsbonus[Trainer] = m_Aufstellungsbonus[Trainer] / 2;
        }
    }

    public void ChangeAufstellungsbonus(int Trainer, int wieviel)
    {
        // The stored value is clamped to -100..100 after the addition, so 90 plus 25 stores 100.
        m_Aufstellungsbonus[Trainer] += wieviel;
        if (m_Aufstellungsbonus[Trainer] < -100) { m_Aufstellungsbonus[Trainer] = -100; }
        if (m_Aufstellungsbonus[Trainer] > 100) { m_Aufstellungsbonus[Trainer] = 100; }
    }
}
