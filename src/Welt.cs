/*
 * Holds the whole game world (continents with their nations, leagues and clubs, the world cups,
 * sponsors, calendar and awards) and drives it through its life cycle. A new game runs
 * Spielbeginn, which validates and sorts the continents, fills the calendar and national squads
 * and picks tournament hosts. Each season then runs Saisonstart, the weekly and monthly steps and
 * Saisonende, mostly by calling the same step on every continent in list order. Load and Save
 * stream the world field by field in one fixed shared order, and LoadFill rebuilds derived data
 * after a load. Teams and players are addressed by packed four-byte MIDs built from continent,
 * nation, league and team indices, which GetMID encodes and GetFromMID decodes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
/// <summary>
/// The static UID counters and version bytes below are shared by every instance, so only one set of
/// these values exists at a time, however many worlds are built.
/// </summary>
[Serializable]
public class Welt
{
    // The calendar year of WeltKalender: days 0 to 364, weeks of seven days.
    public const int DAYS_IN_WEEK = 7;
    public const int DAYS_IN_YEAR = 365;

    /// <summary>
    /// Sets up an empty world with default values; no continents are created here, they come from
    /// Load or from Validate. Each cup gets its own type code, and ReInit assigns the same codes to
    /// fresh cups, so both places must stay in step.
    /// </summary>
    public Welt()
    {
        beziehung = new Beziehung();
        // The calendar receives this world as its owner, so it is built only after the instance
        // exists and before anything asks it for dates.
        weltKalender = new WeltKalender(this);
        s_Nationalm_Stadion_zugeordnet = 0;
        m_Verbandkurz = "";
        m_VerbandsPRName = "";
        m_VerbandsPRGeb = 0x79E0101;
        m_Weltmeisterschaft = new Pokal(null);
        m_Olympia = new Pokal(null);
        m_Weltmeisterschaft.m_Pokaltyp = 6;
        m_Olympia.m_Pokaltyp = 8;
        // Default start year; it lies inside the 1940..2150 range that Validate enforces later.
        m_Startjahr = 2003;
        m_frei = 0;
        m_laufendeMannschaftsID = 10;
        m_U20Weltmeisterschaft = new Pokal(null);
        m_U20Weltmeisterschaft.m_Pokaltyp = 11;
        m_U17Weltmeisterschaft = new Pokal(null);
        m_U17Weltmeisterschaft.m_Pokaltyp = 12;
        m_ClubWeltmeisterschaft = new Pokal(null);
        m_ClubWeltmeisterschaft.m_Pokaltyp = 13;
        m_weltPersonal = new Welt_Personal();
        lastSpielerUID = 0;
        lastSponsorUID = 0;
        lastVereinUID = 0;
        m_Firmen = new Firmen();
        m_BallonUID = 0;
        m_Weltfussballer = 0;
        m_dGoldenerSchuh = 0;
        m_TopSpielerUID = 0;
        m_AllstarUID = new List<uint>();
        return;
    }

    /// <summary>
    /// Reads the world in exactly the order Save writes it; a field added to one side must be added
    /// to the other at the same spot, or every later field is read shifted. With ob_alles false
    /// only the base world is read: file version, UID counters and the running game state are
    /// skipped, sponsors get fresh share data and staff data is generated instead. Nested loaders
    /// are handed out through yield return, so this must be driven as a coroutine that steps into
    /// nested enumerators; calling MoveNext alone would only hand them back unrun.
    /// </summary>
    public IEnumerator Load(bool ob_alles, int vers = 0)
    {
        // The UID counters are reset first, so a base-world load leaves them at 0, while a full
        // load overwrites them near the end.
        lastSpielerUID = 0;
        lastSponsorUID = 0;
        lastVereinUID = 0;
        if (ob_alles)
        {
            // VersionNr is static; LoadSpielstand later compares it to decide whether the award
            // block exists in the file.
            VersionNr = LoadClass.LadeByte("VersionNr");
        }
        byte zahl_ls =0;
        // The continent count is a single byte. Continents read here are appended to m_Kontinente
        // without clearing it, so the list must be empty beforehand, as ReInit leaves it.
        zahl_ls = LoadClass.LadeByte("Lade Kontinente:" + zahl_ls.ToString());
        int i = 0;
        while (i < zahl_ls)
        {
           Kontinent tempKon = new Kontinent();
            // Each continent loads its own nested data before it joins the list, so the list only
            // ever holds fully read continents.
            yield return (System.Object)tempKon.Load(ob_alles, vers);
            m_Kontinente.Add(tempKon);
            i = i + 1;
        }
        yield return (System.Object)m_Weltmeisterschaft.Load(ob_alles, vers);
        // The world cup's m_Attribute is zeroed after every load, whatever value the file held.
        m_Weltmeisterschaft.m_Attribute = 0;
        yield return (System.Object)m_Olympia.Load(ob_alles, vers);
        m_Verbandkurz = LoadClass.LadeString("m_Verbandkurz");
        m_VerbandsPRName = LoadClass.LadeString("m_VerbandsPRName");
        m_VerbandsPRGeb = LoadClass.LadeUInt("m_VerbandsPRGeb");
        m_Startjahr = LoadClass.LadeUShort("m_Startjahr", true);
        s_Nationalm_Stadion_zugeordnet = LoadClass.LadeByte("s_Nationalm_Stadion_zugeordnet");
        yield return (System.Object)beziehung.Load(ob_alles, vers);
        m_frei = LoadClass.LadeUShort("m_frei", true);
        m_laufendeMannschaftsID = LoadClass.LadeUShort("m_laufendeMannschaftsID", true);
        yield return (System.Object)m_U20Weltmeisterschaft.Load(ob_alles, vers);
        yield return (System.Object)m_U17Weltmeisterschaft.Load(ob_alles, vers);
        yield return (System.Object)m_ClubWeltmeisterschaft.Load(ob_alles, vers);
        // Sponsors are removed before reading, so reloading replaces the list instead of doubling
        // it.
        m_Firmen.m_Sponsoren.RemoveAll();
        zahl_ls = LoadClass.LadeByte("Lade Firmen:" + zahl_ls.ToString());
        Deb.LogLaden("Firmen:" + zahl_ls.ToString());
        i = 0;
        while (i < zahl_ls)
        {
            Sponsor sp1 =  new Sponsor();
            Deb.LogLaden("Kontinent " + i.ToString() + " start");
            yield return (System.Object)sp1.Load(ob_alles, vers);
            m_Firmen.m_Sponsoren.Add(sp1);
            // On a base-world load the share of each sponsor is initialised from the financial
            // status just read.
            if (!ob_alles)
            {
                sp1.m_Aktie.InitAktie(sp1.m_Finanzstatus);
            }
            Deb.LogLaden(sp1.m_Name + " fertig");
            i = i + 1;
          }
        if (ob_alles)
        {
            // Only a full load restores the UID counters, so new IDs continue after those already
            // handed out.
            lastSpielerUID = LoadClass.LadeUInt("lastSpielerUID");
            lastSponsorUID = LoadClass.LadeUInt("lastSponsorUID");
            lastVereinUID = LoadClass.LadeUInt("lastVereinUID");
        }
        else
        {
            // A base-world load carries no saved staff, so staff data is generated here instead.
            m_weltPersonal.GeneratePersonalDaten();
        }
        if (ob_alles)
        {
            // The running game state comes last in the stream, matching SaveSpielstand at the end
            // of Save.
            yield return (System.Object)LoadSpielstand(vers);
        }
       yield return true;
    }

    /// <summary>
    /// Writes the world in the same order Load reads it. A full save starts with ExeVersion, which
    /// Load reads back into VersionNr, and ends with the UID counters and the game state; a base
    /// save omits those parts.
    /// </summary>
    public IEnumerator Save(bool ob_alles, int vers = 0)
    {
        byte zahl_ls = 0;
        if (ob_alles)
        {
            LoadClass.SaveByte(Welt.ExeVersion);
        }
        // The loop runs up to the byte that SaveByteAnzahl returns, matching the one-byte count
        // that Load reads back.
        zahl_ls = LoadClass.SaveByteAnzahl(m_Kontinente.GetSize());
        int i = 0;
        while (i < zahl_ls)
        {
            yield return (System.Object)m_Kontinente.GetAt(i).Save(ob_alles, vers);
            i = i + 1;
        }
        yield return (System.Object)m_Weltmeisterschaft.Save(ob_alles, vers);
        yield return (System.Object)m_Olympia.Save(ob_alles, vers);
        LoadClass.SaveString(m_Verbandkurz);
        LoadClass.SaveString(m_VerbandsPRName);
        LoadClass.SaveUInt(m_VerbandsPRGeb);
        LoadClass.SaveUShort(m_Startjahr);
        LoadClass.SaveByte(s_Nationalm_Stadion_zugeordnet);
        yield return (System.Object)beziehung.Save(ob_alles, vers);
        LoadClass.SaveUShort(m_frei);
        LoadClass.SaveUShort(m_laufendeMannschaftsID);
        yield return (System.Object)m_U20Weltmeisterschaft.Save(ob_alles, vers);
        yield return (System.Object)m_U17Weltmeisterschaft.Save(ob_alles, vers);
        yield return (System.Object)m_ClubWeltmeisterschaft.Save(ob_alles, vers);
        // Sponsors use the same one-byte count scheme as continents; Load rebuilds exactly this
        // many.
        zahl_ls = LoadClass.SaveByteAnzahl(m_Firmen.m_Sponsoren.GetSize());
        i = 0;
        while (i < zahl_ls)
        {
            yield return (System.Object)m_Firmen.m_Sponsoren.GetAt(i).Save(ob_alles, vers);
            i = i + 1;
        }
        if (ob_alles)
        {
            LoadClass.SaveUInt(lastSpielerUID);
            LoadClass.SaveUInt(lastSponsorUID);
            LoadClass.SaveUInt(lastVereinUID);
            yield return (System.Object)SaveSpielstand(vers);
        }
        yield return true;
    }

    /// <summary>
    /// Writes the running game state: hosts, season counter, staff, time, calendar, the Game state
    /// and then the award data. The award block is always written; LoadSpielstand reads it only
    /// when the file's VersionNr is above 8.
    /// </summary>
    private IEnumerator SaveSpielstand(int vers = 0)
    {
        LoadClass.SaveUShort(m_OlAusrichter);
        LoadClass.SaveUShort(m_WMAusrichter);
        LoadClass.SaveByte(aktSaison);
        m_weltPersonal.Save(true, vers);
        Zeit.Save(true, vers);
        weltKalender.Save(true, vers);
        // Game state is written between the calendar and the award block; LoadSpielstand reads it
        // at the same position.
        yield return (System.Object)Game.SaveGame(true, vers);
        LoadClass.SaveUInt(m_BallonUID);
        LoadClass.SaveUInt(m_Weltfussballer);
        LoadClass.SaveUInt(m_dGoldenerSchuh);
        LoadClass.SaveUInt(m_TopSpielerUID);
        // The allstar count is written as one byte, so only lists of up to 255 entries keep their
        // count intact.
        LoadClass.SaveByte((byte)m_AllstarUID.Count);
        for (int i = 0; i < m_AllstarUID.Count; i++)
        {
            LoadClass.SaveUInt(m_AllstarUID[i]);
        }
        yield return true;
    }

    /// <summary>
    /// Reads back what SaveSpielstand wrote, in the same order. weltKalender.LadenFuellen runs
    /// before the calendar data is read, and league training plans are built after the calendar and
    /// before Game.LoadGame.
    /// </summary>
    private IEnumerator LoadSpielstand(int vers = 0)
    {
        m_OlAusrichter = LoadClass.LadeUShort("m_OlAusrichter", true);
        m_WMAusrichter = LoadClass.LadeUShort("m_WMAusrichter", true);
        aktSaison = LoadClass.LadeByte("aktSaison");
        yield return (System.Object)m_weltPersonal.Load(true, vers);
        yield return (System.Object)Zeit.Load(true, vers);
        weltKalender.LadenFuellen();
        yield return (System.Object)weltKalender.Load(true, vers);
        LigenTrainingsplanErstellen();
        yield return (System.Object)Game.LoadGame(true, vers);
        // Files with VersionNr 8 or lower end before the award block, so these fields keep their
        // current values, which after construction are 0 and an empty allstar list.
        if ((int)Welt.VersionNr > 8)
        {
            m_BallonUID = LoadClass.LadeUInt("");
            m_Weltfussballer = LoadClass.LadeUInt("");
            m_dGoldenerSchuh = LoadClass.LadeUInt("");
            m_TopSpielerUID = LoadClass.LadeUInt("");
            int tempAllstarSize = (int)LoadClass.LadeByte("");
            // The list is cleared before filling, so loading twice does not accumulate UIDs.
            m_AllstarUID.Clear();
            for (int i = 0; i < tempAllstarSize; i++)
            {
                uint tempAllstarUID = LoadClass.LadeUInt("");
                m_AllstarUID.Add(tempAllstarUID);
            }
        }

        yield return true;
    }

    public IEnumerator AllePokaleVereineFuellen()
    {
        yield return null;
    }

    /// <summary>
    /// Empties the world for a new load: matchdays are reset and the continents dropped, then each
    /// cup is replaced by a new Pokal carrying the same type code the constructor uses.
    /// </summary>
    public IEnumerator ReInit()
    {
        ReInitialisieren();
        m_Kontinente.Clear();
        m_Weltmeisterschaft =  new Pokal(null);
        m_Olympia =  new Pokal(null);
        m_Weltmeisterschaft.m_Pokaltyp = 6;
        m_Olympia.m_Pokaltyp = 8;
        m_U20Weltmeisterschaft =  new Pokal(null);
        m_U20Weltmeisterschaft.m_Pokaltyp = 11;
        m_U17Weltmeisterschaft =  new Pokal(null);
        m_U17Weltmeisterschaft.m_Pokaltyp = 12;
        m_ClubWeltmeisterschaft =  new Pokal(null);
        m_ClubWeltmeisterschaft.m_Pokaltyp = 13;
        yield return true;
    }

    /// <summary>
    /// Drops all continents and, for each of the five cups, resets every matchday through
    /// Nullstellen before removing it. Round participants are cleared for the world cup and the
    /// Olympics.
    /// </summary>
    public void ReInitialisieren()
    {
        int m = 0;
        int u = 0;
        u = m_Kontinente.GetSize();
        for (m = 0; m < u; m = m + 1)
        {
            m_Kontinente.GetAt(m);
        }
        m_Kontinente.RemoveAll();
        m_Weltmeisterschaft.ClearRundenTeilnehmer();
        m_Olympia.ClearRundenTeilnehmer();
        u = m_Weltmeisterschaft.Pokalpieltage.GetSize();
        for (m = 0; m < u; m = m + 1)
        {
            m_Weltmeisterschaft.Pokalpieltage.GetAt(m).Nullstellen();
        }
        m_Weltmeisterschaft.Pokalpieltage.RemoveAll();
        u = m_Olympia.Pokalpieltage.GetSize();
        for (m = 0; m < u; m = m + 1)
        {
            m_Olympia.Pokalpieltage.GetAt(m).Nullstellen();
        }
        m_Olympia.Pokalpieltage.RemoveAll();
        u = m_U20Weltmeisterschaft.Pokalpieltage.GetSize();
        for (m = 0; m < u; m = m + 1)
        {
            m_U20Weltmeisterschaft.Pokalpieltage.GetAt(m).Nullstellen();
        }
        m_U20Weltmeisterschaft.Pokalpieltage.RemoveAll();
        u = m_U17Weltmeisterschaft.Pokalpieltage.GetSize();
        for (m = 0; m < u; m = m + 1)
        {
            m_U17Weltmeisterschaft.Pokalpieltage.GetAt(m).Nullstellen();
        }
        m_U17Weltmeisterschaft.Pokalpieltage.RemoveAll();
        u = m_ClubWeltmeisterschaft.Pokalpieltage.GetSize();
        for (m = 0; m < u; m = m + 1)
        {
            m_ClubWeltmeisterschaft.Pokalpieltage.GetAt(m).Nullstellen();
        }
        m_ClubWeltmeisterschaft.Pokalpieltage.RemoveAll();
    }

    private Verein GetVereinFromMID(uint MID)
    {
        return null;
    }

    /// <summary>
    /// Collects the nations of all continents into the field tempList. Each call clears and refills
    /// that same list object, so a result a caller still holds changes on the next call.
    /// </summary>
    public List<Nation> GetAlleNationen()
    {
        tempList.Clear();
        for (int i = 0; i < m_Kontinente.Count; i++)
        {
            tempList.AddRange(m_Kontinente[i].GetAlleNationen());
        }
        return tempList;
    }

    /// <summary>
    /// Every continent receives the call, so the nation is passivated wherever it is listed.
    /// </summary>
    public void passiviereNation(Nation zuPassivierendeNation)
    {
        for (int i = 0; i < m_Kontinente.Count; i++)
        {
            m_Kontinente[i].passiviereNation(zuPassivierendeNation);
        }
    }

    /// <summary>
    /// Builds a new list on each call; mitLigacheck is passed to each continent's own filter.
    /// </summary>
    public List<Nation> GetAlleAktivenNationen(bool mitLigacheck = false)
    {
        List<Nation> all = new List<Nation>();
        for (int i = 0; i < m_Kontinente.Count; i++)
        {
            all.AddRange(m_Kontinente[i].GetAlleAktivenNationen(mitLigacheck));
        }
        return all;
    }

    /// <summary>
    /// Keys are m_LandID values of active nations with the league check on; Dictionary.Add throws
    /// if two such nations share a LandID.
    /// </summary>
    public Dictionary<int, Nation> GetAlleAktivenNationenDictionary()
    {
        Dictionary<int, Nation> resultList = new Dictionary<int, Nation>();
        for (int i = 0; i < m_Kontinente.Count; i++)
        {
            List<Nation> ln = m_Kontinente[i].GetAlleAktivenNationen(true);
            foreach(Nation n in ln)
            {
                resultList.Add(n.m_LandID, n);
            }
        }
        return resultList;
    }

    /// <summary>
    /// The indices refer to the passed nation list, not to m_Kontinente, so they are valid only for
    /// that list; an out-of-range index throws.
    /// </summary>
    public Verein GetVereinvonArrayNummern(int Nation, int Liga, int Mannschaft, List<Nation> aktiveNat)
    {
        return aktiveNat[Nation].m_Ligen[Liga].m_Mannschaften[Mannschaft];
    }

    /// <summary>
    /// The indices refer to m_Kontinente and then that continent's m_Nationen, in their current
    /// order.
    /// </summary>
    public Verein GetNationalteamvonArrayNummer(int Kontinent, int Nationalteam)
    {
        return m_Kontinente[Kontinent].m_Nationen[Nationalteam].m_Nationalteam;
    }

    /// <summary>
    /// Starts a new game in a fixed order: time and calendar get the start year, the calendar is
    /// filled, Validate guarantees at least one continent before the sort, the sort runs before the
    /// continents' start settings, and in a normal game the world cup participants are filled
    /// before the hosts are chosen. Game.Spielstart comes last.
    /// </summary>
    public void Spielbeginn()
    {
        if (Game.IstTurnier())
        {
            Turnier.Spielbeginn(this);
        }
        Zeit.OnStartjahr(m_Startjahr);
        WeltKalender.OnStartjahr(m_Startjahr);
        ZeitungsTexte.FillZeitungsTexte();
        // The season counter starts at 0 at game start (FillKalender skips the first season's
        // preseason days by it); Saisonstart raises it each season.
        aktSaison = 0;
        // FillKalender returns a flag that decides below whether each user also gets a Saisonstart
        // call before MonatBeginn.
        bool bWasEuropaImKrieg = weltKalender.FillKalender();
        if (Game.IstTurnier())
        {
            Turnier.SetTunierDatum(this);
            Turnier.StarteTunier(this);
        }
        // Validate must precede the sort, which reads m_Kontinente and the world cup participant
        // counts.
        Validate();
        SortiereArraysSpielbeginn();
        for (int i = 0; i < m_Kontinente.Count; i++)
        {
            m_Kontinente[i].Starteinstellungen();
        }
        // Only a normal game sets up the world cup, national squads, hosts, Olympics and club
        // world cup here; tournament mode was prepared by Turnier above.
        if (!Game.IstTurnier())
        {
            m_Weltmeisterschaft.Starteinstellungen();
            m_Weltmeisterschaft.Validate(null, null);
            // National squads are built from the club squads as they stand at game start, before
            // the world cup participants are filled from them.
            FillNationalteams(true, false);
            m_Weltmeisterschaft.FillTeilnehmerAltFirst(null, null);
            SetOlAusrichter();
            SetEMAusrichter();
            SetWMAusrichter();
            m_Olympia.Starteinstellungen();
            m_Olympia.Validate(null, null);
            m_ClubWeltmeisterschaft.Starteinstellungen();
            m_ClubWeltmeisterschaft.Validate(null, null);
        }
        int u = 0;
        // Each human player gets the month start, preceded by a season start only when
        // FillKalender returned true.
        while (u < Game.MitspielerAnzahl)
        {
            if (bWasEuropaImKrieg)
            {
                Game.nutzer[u].Saisonstart();
            }
            Game.nutzer[u].MonatBeginn();
            u = u + 1;
        }
        Game.Spielstart();
    }

    /// <summary>
    /// Creates a nation for the given ID, builds its national team, adds it to a continent and
    /// makes that team and that continent the user's national assignment.
    /// </summary>
    public void GenerateNation(int NationID, Nutzer tNutzer)
    {
        Nation temp_Nation = new Nation();
        temp_Nation.m_LandID = (ushort)NationID;
        temp_Nation.FillNationalTeam();
        temp_Nation.AddToKontinent();
        tNutzer.m_Nationalteam = temp_Nation.m_Nationalteam;
        tNutzer.m_NationKontinent = Welt_Search.GetKontinentfromNation(temp_Nation);
    }

    /// <summary>
    /// Orders continents by their number of active nations, largest first, by insertion; a
    /// continent goes before another only if it has strictly more, so ties keep their old order. In
    /// parallel the world cup participant numbers are rebuilt: entry 0 stays, each continent's
    /// entry moves with it, then the list becomes running sums. Example: counts 3,5,2 give order
    /// K1,K0,K2 and entries T0,T2,T1,T3, which become T0, T0+T2, T0+T2+T1, T0+T2+T1+T3, where Tn is
    /// GetTeilnehmerAnzahl(n).
    /// </summary>
    public void SortiereArraysSpielbeginn()
    {
        Kontinent TempKontinent = null;
        List<ushort> counts = new List<ushort>();
        List<ushort> max_counts = new List<ushort>();
        List<ushort> teilnehmer = new List<ushort>();
        List<Kontinent> kontisorted = new List<Kontinent>();
        int i = 0;
        int u = 0;
        int j = 0;
        int karement = 0;
        i = 0;
        u = m_Kontinente.GetSize();
        // One counter per continent, set to zero before counting.
        counts.SetSizeN(u);
        while (i < u)
        {
            counts.SetAt(i, (ushort)0);
            i = i + 1;
        }
        i = 0;
        while (i < u)
        {
            TempKontinent = m_Kontinente.GetAt(i);
            j = 0;
            karement = TempKontinent.m_Nationen.GetSize();
            while (j < karement)
            {
                // Passive nations are not counted, so a continent full of passive nations sorts
                // like an empty one.
                if (!TempKontinent.m_Nationen.GetAt(j).GetObPassiv())
                {
                    counts.SetAt(i, (ushort)(counts.GetAt(i) + 1));
                }
                j = j + 1;
            }
            i = i + 1;
        }
        i = 0;
        max_counts.RemoveAll();
        kontisorted.RemoveAll();
        teilnehmer.RemoveAll();
        // Slot 0 of the participant list belongs to no continent, so continent i uses participant
        // index i + 1.
        teilnehmer.Add((ushort)m_Weltmeisterschaft.GetTeilnehmerAnzahl(0));
        while (i < u)
        {
            j = 0;
            karement = kontisorted.GetSize();
            while (j < karement)
            {
                // The first sorted continent with a smaller count marks the insertion point; equal
                // counts are passed over.
                if (counts.GetAt(i) > max_counts.GetAt(j))
                {
                    kontisorted.InsertAt(j, m_Kontinente.GetAt(i), 1);
                    max_counts.InsertAt(j, counts.GetAt(i), 1);
                    // The participant entry is inserted at j + 1 because slot 0 is fixed, which
                    // keeps it aligned with the continent now at position j.
                    teilnehmer.InsertAt(j + 1, (ushort)m_Weltmeisterschaft.GetTeilnehmerAnzahl(i + 1), 1);
                    break;
                }
                else
                {
                    j = j + 1;
                }
            }
            // No smaller count was found, so the continent joins the end together with its
            // participant entry.
            if (j >= karement)
            {
                kontisorted.Add(m_Kontinente.GetAt(i));
                max_counts.Add(counts.GetAt(i));
                teilnehmer.Add((ushort)m_Weltmeisterschaft.GetTeilnehmerAnzahl(i + 1));
            }
            i = i + 1;
        }
        i = 1;
        // Runs up to u inclusive because the list holds u + 1 entries; each entry becomes the sum
        // of itself and all entries before it.
        while (i <= u)
        {
            teilnehmer.SetAt(i, (ushort)(teilnehmer[i] + teilnehmer[i - 1]));
            i = i + 1;
        }
        // The new orders replace the old ones only when every continent was placed in the sorted
        // list.
        if (kontisorted.GetSize() == m_Kontinente.GetSize())
        {
            m_Kontinente.RemoveAll();
            m_Kontinente.Append(kontisorted);
            m_Weltmeisterschaft.m_Teilnehmerzahlen.RemoveAll();
            m_Weltmeisterschaft.m_Teilnehmerzahlen.Append(teilnehmer);
        }
    }

    /// <summary>
    /// Repairs a world missing basic data: adds a default continent when there is none, clamps
    /// m_Startjahr into 1940..2150 (1900 becomes 1940, 2200 becomes 2150), sets a default short
    /// name, and when the press spokesman name is empty draws a name and birth date from a random
    /// nation's official name source.
    /// </summary>
    public void Validate()
    {
        Kontinent TempKontinent;
        if (m_Kontinente.Count == 0)
        {
            TempKontinent =  new Kontinent();
            m_Kontinente.Add(TempKontinent);
            TempKontinent.m_Name = Sprache.Text(49);
        }
        if (m_Startjahr < 1940)
        {
            m_Startjahr = 1940;
        }
        else if (m_Startjahr > 2150)
        {
            m_Startjahr = 2150;
        }
        if (m_Verbandkurz.Length == 0)
        {
            m_Verbandkurz = "FC";
        }
        if (m_VerbandsPRName.Length == 0)
        {
            int iKontinent;
            int iNation;
            int iMaxCount;
            iMaxCount = m_Kontinente.Count;
            // Random.Range with int bounds excludes the upper bound, so the index stays inside the
            // list, which is non-empty thanks to the first step.
            iKontinent = UnityEngine.Random.Range(0, m_Kontinente.Count);
            TempKontinent = m_Kontinente[iKontinent];
            iMaxCount = TempKontinent.m_Nationen.Count;
            // A continent without nations gets a fixed fallback name instead, and the birth date
            // then keeps its current value.
            if (iMaxCount > 0)
            {
                iNation = UnityEngine.Random.Range(0, iMaxCount);
                Nation TempNation = TempKontinent.m_Nationen[iNation];
                byte tempZP = 0;
                string tempName = "";
                string tempVorname = "";
                uint geb = 0;
                float faK = 5;
                TempNation.namen.GetRandomFunktionaer(ref tempName, ref tempVorname, ref tempZP, ref geb, ref faK, false);
                m_VerbandsPRName = tempVorname + " " + tempName;
                m_VerbandsPRGeb = geb;
                Zeit.GetDatumString(m_VerbandsPRGeb);
            }
            else
            {
                m_VerbandsPRName = "Sepp Gierer";
            }
        }
    }


    /// <summary>
    /// Rebuilds every national squad from the club players of all leagues. Each nation gets a block
    /// of 27 slots, three per main position, holding its three best-scored eligible players for
    /// that position; the squad is then made from the filled slots and topped up with generated
    /// players to 27, or to 19 in tournament mode. Rest teams are not searched. Nations are
    /// numbered in continent order in both passes, so a nation's block is the same in both.
    /// </summary>
    public void FillNationalteams(bool mitSpieler, bool nurSpieler = false)
    {
        int[] de = new int[5];
        int[] oe = new int[5];
        int pos;
        int v3;
        int v1;
        // Maps a LandID to the nation's running number across all continents; 65535 marks IDs
        // without a nation, so LandIDs must stay below the table's length.
        ushort[] nationtable = new ushort[231];
        ushort v2 = 0;
        de[0] = 0;
        while (de[0] < 230)
        {
            nationtable[de[0]] = 65535;
            de[0] = de[0] + 1;
        }
        de[0] = 0;
        oe[0] = m_Kontinente.GetSize();
        v1 = 0;
        // First pass: numbers the nations 0, 1, 2... in continent order; v1 ends as the total
        // nation count.
        while (de[0] < oe[0])
        {
            Kontinent tKontinent = m_Kontinente.GetAt(de[0]);
            de[1] = 0;
            oe[1] = tKontinent.m_Nationen.GetSize();
            while (de[1] < oe[1])
            {
                Nation tNation = tKontinent.m_Nationen.GetAt(de[1]);
                nationtable[tNation.m_LandID] = (ushort)v1;
                de[1] = de[1] + 1;
                v1++;
            }
            de[0] = de[0] + 1;
        }
        List<byte> listnat = new List<byte>();
        List<ushort> listnati = new List<ushort>();
        List<Spieler> listnatp = new List<Spieler>();
        // Three parallel lists per slot hold the squad index, the score and the player. Scores
        // start at 0, so a slot with score 0 counts as empty.
        listnat.SetSize(v1 * 27, (byte)0);
        listnati.SetSize(v1 * 27, (ushort)0);
        listnatp.SetSize(v1 * 27, null);
        de[0] = 0;
        oe[0] = m_Kontinente.GetSize();
        while (de[0] < oe[0])
        {
            Kontinent tKontinent = m_Kontinente.GetAt(de[0]);
            de[1] = 0;
            oe[1] = tKontinent.m_Nationen.GetSize();
            while (de[1] < oe[1])
            {
                bool ob_hat_abzug = false;
                Nation tNation = tKontinent.m_Nationen.GetAt(de[1]);
                ob_hat_abzug = true;
                de[2] = 0;
                oe[2] = tNation.m_Ligen.GetSize();
                while (de[2] < oe[2])
                {
                    Liga tLiga = tNation.m_Ligen.GetAt(de[2]);
                    de[3] = 0;
                    oe[3] = tLiga.m_Mannschaften.GetSize();
                    while (de[3] < oe[3])
                    {
                        Verein tMann = tLiga.m_Mannschaften.GetAt(de[3]);
                        de[4] = 0;
                        oe[4] = tMann.m_mannschaft.m_Kader.GetSize();
                        while (de[4] < oe[4])
                        {
                            Spieler temp_Spieler = tMann.m_mannschaft.m_Kader.GetAt(de[4]);
                            // Only players whose first nationality belongs to an existing nation
                            // and who have not left the national team (m_eNationalspieler 0) are
                            // candidates.
                            if (nationtable[temp_Spieler.m_NationID[0]] != 65535)
                            {
                                if (temp_Spieler.m_eNationalspieler == 0)
                                {
                                    // Slot base for this player's nation and main position: nation
                                    // number 2 with main position 4 gives 2*27 + 4*3 = 66, so
                                    // slots 66 to 68.
                                    v1 = (int)(nationtable[temp_Spieler.m_NationID[0]] * 27 + temp_Spieler.m_HauptPosition * 3);
                                    v2 = temp_Spieler.m_Staerke;
                                    // Current national players get a 10 percent bonus with integer
                                    // division: strength 75 gives 825 / 10 = 82.
                                    if (temp_Spieler.m_Nationalspieler != 0)
                                    {
                                        v2 = (ushort)(v2 * 11);
                                        v2 = (ushort)(v2 / 10);
                                    }
                                    bool ob_nutzerspieler_dies = false;
                                    int abzug = 0;
                                    // A user's player is excluded when the user's national team
                                    // availability is set; otherwise the trainer sympathy shifts
                                    // the score by sympathy*0.2 - 10, truncated toward zero:
                                    // sympathy 30 gives -4, 80 gives +6, 33 gives -3.
                                    if (Game.istNutzerSpieler(temp_Spieler))
                                    {
                                        Nutzer nutzer = Game.getNutzerFuerSpieler(temp_Spieler);
                                        if (nutzer.m_NationalteamVerfuegbarkeit != 0)
                                        {
                                            ob_nutzerspieler_dies = true;
                                        }
                                        if (!ob_nutzerspieler_dies)
                                        {
                                            int tempMensch = nutzer.m_NutzerSpieler.GetTrainerSymphatie(1);
                                            abzug = (int)((tempMensch * 0.2f) + -10);
                                        }
                                    }
                                    // A penalty larger than the score clamps it to 0 instead of
                                    // wrapping the ushort: score 3 with -4 gives 0.
                                    if (abzug < 0)
                                    {
                                        if (-abzug > v2)
                                        {
                                            v2 = 0;
                                        }
                                        else
                                        {
                                            v2 = (ushort)(v2 - (ushort)(abzug * -1));
                                        }
                                    }
                                    else
                                    {
                                        v2 = (ushort)(v2 + (ushort)abzug);
                                    }
                                    // For a user's player the character effect for nominations is
                                    // added five times to the score.
                                    if (ob_hat_abzug)
                                    {
                                        bool bobblockiertsponsor = false;
                                                                              if (Spieler_H.SpieleristNutzerspieler(temp_Spieler))
                                        {
                                            if (bobblockiertsponsor)
                                            {
                                                v2 = 100;
                                            }
                                            else
                                            {
                                                Nutzer nutzer = Game.getNutzerFuerSpieler(temp_Spieler);
                                                v2 = (ushort)(v2 + (ushort)Charakter_H.GetCharakterWirkung(Enums.attribut.Natnominierung, nutzer) * 5);
                                            }
                                        }
                                    }
                                    // A candidate must beat the third-best score of its slot
                                    // group; it takes the first slot it beats and the lower
                                    // entries move down, dropping the old third. Example: scores
                                    // 80,70,60 and a new 75 give 80,75,70. An equal score never
                                    // displaces an earlier player.
                                    if (v2 > listnati.GetAt(v1 + 2) && !ob_nutzerspieler_dies)
                                    {
                                        pos = 0;
                                        while (pos < 3)
                                        {
                                            if (v2 > listnati.GetAt(v1 + pos))
                                            {
                                                v3 = 2;
                                                while (v3 > pos)
                                                {
                                                    listnati.SetAt(v1 + v3, listnati.GetAt(v1 + v3 - 1));
                                                    listnat.SetAt(v1 + v3, listnat.GetAt(v1 + v3 - 1));
                                                    listnatp.SetAt(v1 + v3, listnatp.GetAt(v1 + v3 - 1));
                                                    v3 = v3 - 1;
                                                }
                                                listnati.SetAt(v1 + pos, v2);
                                                listnat.SetAt(v1 + pos, (byte)de[4]);
                                                // After the shift loop v3 equals pos, so the player
                                                // is stored in the same slot as its score.
                                                listnatp.SetAt(v1 + v3, temp_Spieler);
                                                break;
                                            }
                                            pos = pos + 1;
                                        }
                                    }
                                }
                            }
                            de[4]++;
                        }
                        de[3] = de[3] + 1;
                    }
                    de[2] = de[2] + 1;
                }
                de[1]++;
            }
            de[0] = de[0] + 1;
        }
        de[0] = 0;
        oe[0] = m_Kontinente.GetSize();
        // Second pass: v2 now counts nations in the same order as the first pass, giving each
        // nation its slot block at v2*27.
        v2 = 0;
        while (de[0] < oe[0])
        {
            Kontinent tKontinent = m_Kontinente.GetAt(de[0]);
            de[1] = 0;
            oe[1] = tKontinent.m_Nationen.GetSize();
            while (de[1] < oe[1])
            {
                Nation tNation = tKontinent.m_Nationen.GetAt(de[1]);
                v1 = v2 * 27;
                // The old squad is emptied first, so membership is rebuilt from scratch on every
                // call.
                tNation.m_Nationalteam.m_mannschaft.m_Kader.RemoveAll();
                oe[2] = v1 + 27;
                de[2] = v1;
                while (de[2] < oe[2])
                {
                    Spieler v4 = listnatp.GetAt(de[2]);
                    // && binds before ||: a slot is taken when it holds a player, or when it is
                    // among the block's first three and has a positive score.
                    if (v4 != null || de[2] - v1 < 3 && listnati.GetAt(de[2]) > 0)
                    {
                        tNation.m_Nationalteam.m_mannschaft.m_Kader.Add(v4);
                    }
                    de[2] = de[2] + 1;
                }
                // Squads below 27 players (19 in tournament mode) are filled with generated
                // players of this nation around its average strength; they also join the nation's
                // rest players, which SpielerExistenz can search with mitRestSp.
                if ((tNation.m_Nationalteam.m_mannschaft.m_Kader.GetSize() < 27 && !Game.IstTurnier()) || (tNation.m_Nationalteam.m_mannschaft.m_Kader.GetSize() < 19 && Game.IstTurnier()))
                {
                    int size = 0;
                    int neede;
                    if (Game.IstTurnier())
                    {
                        neede = 19 - tNation.m_Nationalteam.m_mannschaft.m_Kader.GetSize();
                    }
                    else
                    {
                        neede = 27 - tNation.m_Nationalteam.m_mannschaft.m_Kader.GetSize();
                    }
                    while (size < neede)
                    {
                        Spieler v4 = GetRandomSpieler.Get(tNation, Verein_H.GetRandomPosition(), tNation.GetStaerkeDurchschnitt(), 25, 1.5f, 4, false, 0, 0, 0f, false);
                        // The generated player's first nationality is set to this nation, so the
                        // next rebuild can select him for it again.
                        v4.m_NationID[0] = tNation.m_LandID;
                        tNation.m_Nationalteam.m_mannschaft.m_Kader.Add(v4);
                        tNation.m_RestSpieler.Add(v4);
                        size++;
                    }
                }
                // The team hierarchy is recomputed once the squad is final.
                tNation.m_Nationalteam.m_mannschaft.calcMannschaftsHierachie();
                de[1] = de[1] + 1;
                v2++;
            }
            de[0] = de[0] + 1;
        }
    }


    /// <summary>
    /// Chooses the Olympic host. If the current year is a year listed in Welt_H.Ol_Jahr or the year
    /// before one, and the matching LandID is found (9999 means not found), that result is stored
    /// as returned. Otherwise a random continent is picked, replaced by continent 0 with a 40
    /// percent chance, then a random nation of it, packed as continent &lt;&lt; 8 plus nation
    /// index: continent 2, nation 7 gives 519. 65535 means no host.
    /// </summary>
    public void SetOlAusrichter()
    {
        int tempPos;
        int countKon = 0;
        int vergabett;
        Kontinent tempKontinent;
        int kontinent = 0;
        for (int i=0;i<Welt_H.Ol_Jahr.Length;i++)
        {
            if (Main.instance.GetSpielewelt().weltKalender.getaktJahr() == Welt_H.Ol_Jahr[i]|| Main.instance.GetSpielewelt().weltKalender.getaktJahr() == Welt_H.Ol_Jahr[i]-1)
            {
                vergabett = Welt_H.SucheNationID(Welt_H.Ol_LandID[i], false,ref kontinent);
                countKon=kontinent;
                // A listed year whose nation cannot be found falls through to the next entry and
                // finally to the random choice.
                if (vergabett != 9999)
                {
                    m_OlAusrichter = (ushort)vergabett;
                    return;
                }
            }
        }
        tempPos = 0;
        if (m_Kontinente.GetSize() > 0)
        {
            // After SortiereArraysSpielbeginn continent 0 is the one with the most active nations,
            // so the bias favours it.
            countKon = RandN.Int(m_Kontinente.GetSize());
            if (RandN.Int(100) < 40)
            {
                countKon = 0;
            }
            tempKontinent = m_Kontinente.GetAt(countKon);
            if (tempKontinent.m_Nationen.GetSize() > 0)
            {
                tempPos = RandN.Int(tempKontinent.m_Nationen.GetSize());
                m_OlAusrichter = (ushort)((countKon << 8) + tempPos);
                return;
            }
            m_OlAusrichter = 65535;
            return;
        }
        m_OlAusrichter = 65535;
    }

    /// <summary>
    /// Each continent chooses its own continental championship host.
    /// </summary>
    public void SetEMAusrichter()
    {
        int u = m_Kontinente.GetSize();
        for (int i = 0; i < u; i++)
        {
            m_Kontinente.GetAt(i).SetEMAusrichter();
        }
    }


    /// <summary>
    /// Chooses the world cup host like SetOlAusrichter, but with a 50 percent bias toward continent
    /// 0; for a listed year it stores the continent number times 256 plus the value SucheNationID
    /// returned. 65535 means no host could be set.
    /// </summary>
    public void SetWMAusrichter()
    {
        int tempPos = 0;
        int countKon = 0;
        int vergabett;
        Kontinent tempKontinent;
        int kontinent = 0;
        for (int i = 0; i < Welt_H.WM_Jahr.Length; i++)
        {
            if (Main.instance.GetSpielewelt().weltKalender.getaktJahr() == Welt_H.WM_Jahr[i] || Main.instance.GetSpielewelt().weltKalender.getaktJahr() == Welt_H.WM_Jahr[i] - 1)
            {
                vergabett = Welt_H.SucheNationID(Welt_H.WM_LandID[i], false, ref kontinent);
                countKon = kontinent;
                if (vergabett != 9999)
                {
                    m_WMAusrichter = (ushort)vergabett;
                    m_WMAusrichter = (ushort)(countKon * 256 + vergabett);
                    return;
                }
            }
        }
        tempPos = 0;
        if (m_Kontinente.GetSize() > 0)
        {
            countKon = RandN.Int(m_Kontinente.GetSize());
            if (RandN.Int(100) < 50)
            {
                countKon = 0;
            }
            tempKontinent = m_Kontinente.GetAt(countKon);
            if (tempKontinent.m_Nationen.GetSize() > 0)
            {
                tempPos = RandN.Int(tempKontinent.m_Nationen.GetSize());
                // Same packing as the Olympic host: continent 1, nation 4 gives 260.
                m_WMAusrichter = (ushort)(countKon * 256 + tempPos);
                return;
            }
            else
            {
                m_WMAusrichter = 65535;
            }
        }
        else
        {
            m_WMAusrichter = 65535;
        }
    }

    /// <summary>
    /// Finds a team by reference and packs its position into four bytes: continent, nation, league,
    /// team from high to low. Example: continent 1, nation 3, league 0, team 5 gives 0x01030005. A
    /// national team gets league byte 0xFF and team byte 0; a rest team gets league byte 0xFF and
    /// its index plus 1, so it never collides with the national team. Each index is masked to 8
    /// bits. If nothing matches, 0xFF000000 is logged and returned.
    /// </summary>
    public uint GetMID(Verein pMannschaft)
    {
        Kontinent tKontinent;
        Nation tNation;
        Liga tLiga;
        int[] de = new int[4];
        int[] oe = new int[4];
        uint uRueckgabe = 4278190080u;
        oe[3] = m_Kontinente.GetSize();
        de[3] = 0;
        while (de[3] < oe[3])
        {
            tKontinent = m_Kontinente.GetAt(de[3]);
            oe[2] = tKontinent.m_Nationen.GetSize();
            de[2] = 0;
            while (de[2] < oe[2])
            {
                tNation = tKontinent.m_Nationen.GetAt(de[2]);
                oe[1] = tNation.m_Ligen.GetSize();
                de[1] = 0;
                while (de[1] < oe[1])
                {
                    tLiga = tNation.m_Ligen.GetAt(de[1]);
                    oe[0] = tLiga.m_Mannschaften.GetSize();
                    de[0] = 0;
                    while (de[0] < oe[0])
                    {
                        if (pMannschaft == tLiga.m_Mannschaften.GetAt(de[0]))
                        {
                            // League teams are searched first, so a team listed both in a league
                            // and elsewhere gets its league MID.
                            return (uint)((((de[3] & 0xFF) << 24) | ((de[2] & 0xFF) << 16) | ((de[1] & 0xFF) << 8)) | (de[0] & 0xFF));
                        }
                        de[0] = de[0] + 1;
                    }
                    de[1]++;
                }
                de[1] = 255;
                if (pMannschaft == tNation.m_Nationalteam)
                {
                    return (uint)((((de[3] & 0xFF) << 24) | ((de[2] & 0xFF) << 16) | 0xFF00));
                }
                oe[0] = tNation.m_RestMannschaften.GetSize();
                de[0] = 0;
                while (de[0] < oe[0])
                {
                    if (pMannschaft == tNation.m_RestMannschaften.GetAt(de[0]))
                    {
                        // The rest team index is stored plus one; GetFromMID subtracts the one
                        // again.
                        return (uint)((((de[3] & 0xFF) << 24) | ((de[2] & 0xFF) << 16) | 0xFF00) | ((de[0] & 0xFF) + 1));
                    }
                    de[0] = de[0] + 1;
                }
                de[2]++;
            }
            de[3]++;
        }
        Debug.Log("normale MID ist" + uRueckgabe);
        return uRueckgabe;
    }

    /// <summary>
    /// Decodes a MID from GetMID, checking each byte against the list it indexes. The flags stop
    /// early: Kontinent returns the continent, Nation the nation, Liga the league. League byte 0xFF
    /// selects the national team (team byte 0) or a rest team (team byte minus one). A missing
    /// continent, nation or league gives null, a missing team gives Verein_H.leerMannschaft, and
    /// callers cast the result to the type they asked for.
    /// </summary>
    public System.Object GetFromMID(uint MID, bool Liga = false, bool Nation = false, bool Kontinent = false)
    {
        Kontinent tKontinent;
        Nation tNation;
        Liga tLiga;
        // The top byte is the continent index; 0xFF000000 from a failed GetMID lands here as 255
        // and returns null unless 256 continents exist.
        int temp = (int)((MID >> 24) & (0xFF));
        if(temp >= m_Kontinente.GetSize())
        {
            Debug.Log("Kein Kontinent");
            return null;
        }
        tKontinent = m_Kontinente.GetAt(temp);
        if (Kontinent)
        {
            Debug.Log("MID Kontinent" + tKontinent.m_Name);
            return tKontinent;
        }
        temp = (int)((MID >> 16) & (0xFF));
        if (temp >= tKontinent.m_Nationen.GetSize())
        {
            Debug.Log("Keine Nation");
            return null;
        }
        tNation = tKontinent.m_Nationen.GetAt(temp);
        if (Nation)
        {
            return tNation;
        }
        temp = (int)((MID >> 8) & (0xFF));
        // 0xFF in the league byte marks the national team or a rest team, as GetMID writes them.
        if (temp == 255)
        {
            temp = (int)(MID & (0xFF));
            if (temp == 0)
            {
                Debug.Log("MID Team " + tNation.m_Nationalteam.m_Name);
                return tNation.m_Nationalteam;
            }
            // The team byte counts from 1 here, so a value equal to the list size still addresses
            // the last rest team.
            if (temp > tNation.m_RestMannschaften.GetSize())
            {
                Debug.Log("Keine Restmannschaft");
                return Verein_H.leerMannschaft;
            }
            // A league request for a rest team yields null, because rest teams belong to no
            // league.
            if (Liga)
            {
                return null;
            }
            return tNation.m_RestMannschaften.GetAt(temp - 1);
        }
        if (temp >= tNation.m_Ligen.GetSize())
        {
            Debug.Log("Keine Liga");
            return null;
        }
        tLiga = tNation.m_Ligen.GetAt(temp);
        if (Liga)
        {
            return tLiga;
        }
        temp = (int)(MID & (0xFF));
        if (temp >= tLiga.m_Mannschaften.GetSize())
        {
            Debug.Log("Keine Mannschaft");
            return Verein_H.leerMannschaft;
        }
        return tLiga.m_Mannschaften.GetAt(temp);
    }

    /// <summary>
    /// Finds the team holding the player and returns that team's MID in the same layout as GetMID
    /// for teams, with the player's squad index in Nummer. Only league and rest team squads are
    /// searched, not national squads. If the player is not found, Nummer is 0 and 0xFF000000 is
    /// returned.
    /// </summary>
    public uint GetMID(Spieler pSpieler, ref int Nummer)
    {
        Kontinent tKontinent;
        Nation tNation;
        Liga tLiga;
        Verein tVerein;
        int[] de = new int[5];
        int[] oe = new int[5];
        uint uRueckgabe = 4278190080u;
        oe[0] = m_Kontinente.GetSize();
        de[0] = 0;
        while (de[0] < oe[0])
        {
            tKontinent = m_Kontinente.GetAt(de[0]);
            oe[1] = tKontinent.m_Nationen.GetSize();
            de[1] = 0;
            while (de[1] < oe[1])
            {
                tNation = tKontinent.m_Nationen.GetAt(de[1]);
                oe[2] = tNation.m_Ligen.GetSize();
                de[2] = 0;
                while (de[2] < oe[2])
                {
                    tLiga = tNation.m_Ligen.GetAt(de[2]);
                    oe[3] = tLiga.m_Mannschaften.GetSize();
                    de[3] = 0;
                    while (de[3] < oe[3])
                    {
                        tVerein = tLiga.m_Mannschaften.GetAt(de[3]);
                        oe[4] = tVerein.m_mannschaft.m_Kader.GetSize();
                        de[4] = 0;
                        while (de[4] < oe[4])
                        {
                            if (pSpieler == tVerein.m_mannschaft.m_Kader.GetAt(de[4]))
                            {
                                Nummer = de[4];
                                return (uint)((((de[0] & 0xFF) << 24) | ((de[1] & 0xFF) << 16) | ((de[2] & 0xFF) << 8)) | (de[3] & 0xFF));
                            }
                            de[4] = de[4] + 1;
                        }
                        de[3] = de[3] + 1;
                    }
                    de[2]++;
                }
                de[2] = 255;
                oe[3] = tNation.m_RestMannschaften.GetSize();
                de[3] = 0;
                while (de[3] < oe[3])
                {
                    tVerein = tNation.m_RestMannschaften.GetAt(de[3]);
                    oe[4] = tVerein.m_mannschaft.m_Kader.GetSize();
                    de[4] = 0;
                    while (de[4] < oe[4])
                    {
                        if (pSpieler == tVerein.m_mannschaft.m_Kader.GetAt(de[4]))
                        {
                            Nummer = de[4];
                            // Rest teams get league byte 0xFF and team index plus one, as
                            // GetFromMID expects.
                            return (uint)((((de[0] & 0xFF) << 24) | ((de[1] & 0xFF) << 16) | ((de[2] & 0xFF) << 8)) | ((de[3] & 0xFF) + 1));
                        }
                        de[4] = de[4] + 1;
                    }
                    de[3] = de[3] + 1;
                }
                de[1]++;
            }
            de[0]++;
        }
        Nummer = 0;
        return uRueckgabe;
    }

    /// <summary>
    /// Rebuilds derived data after a load: each continent's LoadFill with the loading text and 10
    /// progress points per continent, then national squads from the loaded clubs at progress 90,
    /// then the club world cup, and the world cup only when it is active and istWMJahrPlus holds.
    /// </summary>
    public IEnumerator LoadFill()
    {
        int t = 0;
        int u = 0;
        u = m_Kontinente.GetSize();
        t = 0;
        while (t < u)
        {
            Kontinent tKontinent = m_Kontinente.GetAt(t);
            Grafik_Buero.GetInstance().LadeText.m_Text = Sprache.Text(1898);
            Grafik_Start.GetInstance().LadeText.m_Text = Sprache.Text(1898);
            LoadClass.Ladestand = LoadClass.Ladestand + 10;
            yield return tKontinent.LoadFill();
            t = t + 1;
        }
        Grafik_Buero.GetInstance().LadeText.m_Text = Sprache.Text(1899);
        Grafik_Start.GetInstance().LadeText.m_Text = Sprache.Text(1899);
        LoadClass.Ladestand = 90;
        // National squads are not part of the save stream here; they are rebuilt from the loaded
        // club squads.
        FillNationalteams(true, false);
        yield return m_ClubWeltmeisterschaft.LoadFill();
        if (m_Weltmeisterschaft.m_Aktiviert)
        {
            if (istWMJahrPlus())
            {
                yield return m_Weltmeisterschaft.LoadFill();
            }
        }
        yield return null;
    }

    /// <summary>
    /// Returns which qualification to show in a four-year cycle split at month 7: 1 from the second
    /// half of a year with Jahr % 4 == 3 through the first half of the next year, 0 from the second
    /// half of a year with Jahr % 4 == 1 through the first half of the next, otherwise -1. Example:
    /// month 8 of 2023 (2023 % 4 == 3) gives 1.
    /// </summary>
    public int GetQualiTurnierAnzeige()
    {
        int Welche = -1;
        WeltTag tempTag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
        if ((tempTag.Jahr % 4) == 3 && tempTag.Monat > 6 || ((tempTag.Jahr % 4) == 0 && tempTag.Monat < 7))
        {
            Welche = 1;
        }
        else if ((tempTag.Jahr % 4) == 1 && tempTag.Monat > 6 || ((tempTag.Jahr % 4) == 2 && tempTag.Monat < 7))
        {
            Welche = 0;
        }
        return Welche;
    }
    // 0 FIFA Nationalteams
    // 1 UEFA Europameisterschaft
    // 2 Turnier - Kein Nationalteams
    public int GetQualiTurnier()
    {
        // Picks by year alone: 2021 is forced to 2, Jahr % 4 == 3 gives 1, Jahr % 4 == 1 gives 0,
        // every other year gives 2. Example: 2025 gives 0, 2027 gives 1, 2026 gives 2.
        int Welche = 0;
        WeltTag tempTag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
        if (tempTag.Jahr == 2021)
        {
            Welche = 2;
            return Welche;
        }
        if ((tempTag.Jahr % 4) == 3)
        {
            Welche = 1;
        }
        else if ((tempTag.Jahr % 4) == 1)
        {
            Welche = 0;
        }
        else
        {
            Welche = 2;
        }
        return Welche;
    }

    /// <summary>
    /// Starts the world cup for tournament mode at matchday 1: the cup is activated, its schedule
    /// and first round are built, its matches are entered in the calendar, and then each user's
    /// match dates are filled.
    /// </summary>
    public void StarteTurniermodus()
    {
        Pokal tempPokal = Main.instance.GetSpielewelt().m_Weltmeisterschaft;
        tempPokal.m_Aktiviert = true;
        tempPokal.m_aktSpieltag = 1;
        tempPokal.PokalSpielplan();
        PokalSpielTag.PrepareNextRunde(tempPokal);
        Main.instance.GetSpielewelt().weltKalender.FuelleAllePokalSpieleListe(tempPokal);
        for (int i = 0; i < Game.MitspielerAnzahl; i++)
        {
            tempPokal.FillSpielTermine(Game.nutzer[i], 1);
        }
    }

    /// <summary>
    /// With WM true it starts the world cup only in a year with Jahr % 4 == 2; with WM false it
    /// starts each continent's continental tournament only in a year with Jahr % 4 == 0. Outside
    /// those years nothing happens. Each cup runs season start, schedule, first round, calendar
    /// entry and user dates in that order.
    /// </summary>
    public void StarteTurniere(bool WM)
    {
        Pokal tempPokal;
        // wm
        if (WM)
        {
            if (istWMJahr())
            {
                Deb.Log("Starte " + m_Weltmeisterschaft.m_Name);
                tempPokal = Main.instance.GetSpielewelt().m_Weltmeisterschaft;
                tempPokal.Saisonstart(null, null, false);
                tempPokal.PokalSpielplan();
                PokalSpielTag.PrepareNextRunde(tempPokal);
                Main.instance.GetSpielewelt().weltKalender.FuelleAllePokalSpieleListe(tempPokal);
                for (int i = 0; i < Game.MitspielerAnzahl; i++)
                {
                    tempPokal.FillSpielTermine(Game.nutzer[i], 1);
                }
                return;
            }
        }
        else
        {
            // em
            if (istEMJahr())
            {
                Kontinent temkontinent;
                int k = 0;
                int u = 0;
                u = m_Kontinente.GetSize();
                for (k = 0; k < u; k = k + 1)
                {
                    temkontinent = m_Kontinente.GetAt(k);
                    // Continents or continental cups that are null are skipped rather than
                    // started.
                    if (temkontinent != null)
                    {
                        tempPokal = temkontinent.m_KonTurnier;
                        if (tempPokal != null)
                        {
                            tempPokal.Saisonstart(null, temkontinent, false);
                            tempPokal.PokalSpielplan();
                            Deb.LogFehler("Spielplan gefuellt" + tempPokal.m_Name);
                            PokalSpielTag.PrepareNextRunde(tempPokal);
                            Deb.LogFehler("PrepareNextRunde" + tempPokal.m_Name);
                            Main.instance.GetSpielewelt().weltKalender.FuelleAllePokalSpieleListe(tempPokal);
                            Deb.LogFehler("FuelleAllePokalSpieleListe" + tempPokal.m_Name);
                            for (int i = 0; i < Game.MitspielerAnzahl; i++)
                            {
                                tempPokal.FillSpielTermine(Game.nutzer[i], 1);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Ranks the national teams first, then closes each continent's season, then the users' season,
    /// and finally shows the season newspaper popup.
    /// </summary>
    public IEnumerator Saisonende()
    {
        int t;
        int u;
        u = m_Kontinente.GetSize();
        t = 0;
        // The ranking runs before the continents close their season, so they see the updated
        // s_RankingNation.
        yield return CalcRankingNationalteams();
        while (t < u)
        {
            Kontinent tKontinent = m_Kontinente.GetAt(t);
            yield return tKontinent.Saisonende();
            t = t + 1;
        }
        Game.NutzerSaisonende();
        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.SaisonZeitung);
    }

    /// <summary>
    /// Forwards the weekly close to each continent in list order.
    /// </summary>
    public void WochenAbschluss()
    {
        int i = 0;
        int u = 0;
        u = m_Kontinente.GetSize();
        for (i = 0; i < u; i = i + 1)
        {
            m_Kontinente.GetAt(i).WochenAbschluss();
        }
    }

    /// <summary>
    /// Forwards AufAbWertung to each continent in list order.
    /// </summary>
    public void AufAbWertung()
    {
        int i;
        int u;
        i = 0;
        u = m_Kontinente.GetSize();
        while (i < u)
        {
            m_Kontinente.GetAt(i).AufAbWertung();
            i = i + 1;
        }
    }

    /// <summary>
    /// Starts a new season: continents first, then national squads are cleaned, qualification and
    /// hosts are set, cups and derbies are prepared, friendlies are filled, the season counter
    /// rises and, unless Spielbeginn is true, international transfers run.
    /// </summary>
    public void Saisonstart(bool Spielbeginn)
    {
        Kontinent TempKontinent;
        int de = 0;
        int oe = 0;
        oe = m_Kontinente.GetSize();
        de = 0;
        while (de < oe)
        {
            TempKontinent = m_Kontinente.GetAt(de);
            TempKontinent.Saisonstart(Spielbeginn);
            de = de + 1;
        }
        int temp = 0;
        int dea = 0;
        int v1 = 0;
        int v2 = 0;
        oe = m_Kontinente.GetSize();
        de = 0;
        while (de < oe)
        {
            TempKontinent = m_Kontinente.GetAt(de);
            temp = TempKontinent.m_Nationen.GetSize();
            dea = 0;
            while (dea < temp)
            {
                Nation tempNation = TempKontinent.m_Nationen.GetAt(dea);
                v2 = tempNation.m_Nationalteam.m_mannschaft.m_Kader.GetSize();
                v1 = 0;
                // Removing a player shifts later players down, so after a removal the index stays
                // put and the count v2 shrinks instead.
                while (v1 < v2)
                {
                    Spieler tempSpieler = tempNation.m_Nationalteam.m_mannschaft.m_Kader.GetAt(v1);
                    // SpielerExistenz searches league and rest team squads, so a player who is in
                    // neither any more is dropped from the national squad.
                    if (!SpielerExistenz(tempSpieler, true))
                    {
                        tempNation.m_Nationalteam.m_mannschaft.SpielerEntfernen(tempSpieler);
                        v2 = v2 - 1;
                        continue;
                    }
                    else
                    {
                        // Retirement test: t is age times total caps, and a player qualifies when
                        // t exceeds 5000 or t / (caps + 1) exceeds 34. Example: age 30 with 170
                        // caps gives 5100; age 36 with 40 caps gives 1440 / 41 = 35; age 30 with
                        // 20 caps gives 600 / 21 = 28 and stays.
                        uint t = (uint)(tempSpieler.GetAlter() * tempSpieler.stats.m_LaenderspieleGes);
                        if (t > 5000 || (t / (tempSpieler.stats.m_LaenderspieleGes + 1)) > 34)
                        {
                            // Each such player retires from the national team with a one in three
                            // chance; m_eNationalspieler marks this, so the call-ups skip him.
                            if (RandN.Int(3) == 0)
                            {
                                tempSpieler.m_eNationalspieler = 1;
                                tempNation.m_Nationalteam.m_mannschaft.SpielerEntfernen(tempSpieler);
                                v2 = v2 - 1;
                                continue;
                            }
                        }
                    }
                    v1 = v1 + 1;
                }
                dea = dea + 1;
            }
            de = de + 1;
        }
        // q from GetQualiTurnier picks the hosts drawn here: the world cup host for 0, continental
        // and Olympic hosts for 1; every continent gets q for its qualification.
        int q = GetQualiTurnier();
        if (q == 0)
        {
            SetWMAusrichter();
        }
        else if (q == 1)
        {
            SetEMAusrichter();
            SetOlAusrichter();
        }
        oe = m_Kontinente.GetSize();
        de = 0;
        while (de < oe)
        {
            TempKontinent = m_Kontinente.GetAt(de);
            TempKontinent.FillEMQuali(q, this);
            SetEMAusrichter();
            de = de + 1;
        }
        // The club world cup is reset and started every season.
        m_ClubWeltmeisterschaft.Rueckstellung();
        m_ClubWeltmeisterschaft.Saisonstart(null, null, false);
        WeltTag temp_Datum;
        temp_Datum = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
        if (!Game.IstTurnier())
        {
            // Outside tournament mode the world cup is reset each season, and in 2022 it is also
            // started, scheduled and entered in the calendar.
            m_Weltmeisterschaft.Rueckstellung();
            if (temp_Datum.Jahr == 2022)
            {
                m_Weltmeisterschaft.Saisonstart(null, null, false);
                m_Weltmeisterschaft.PokalSpielplan();
                PokalSpielTag.PrepareNextRunde(m_Weltmeisterschaft);
                Main.instance.GetSpielewelt().weltKalender.FuelleAllePokalSpieleListe(m_Weltmeisterschaft);
            }
        }
        Bilanz_H.InitZinssaetze();
        // Derby rivals are reassigned each season, with random player links (see
        // DerbyGegnerZuteilen).
        DerbyGegnerZuteilen(true);
        SetOlAusrichter();
        SetWMAusrichter();
        oe = m_Kontinente.GetSize();
        de = 0;
        while (de < oe)
        {
            TempKontinent = m_Kontinente.GetAt(de);
            // Tournament mode fills only tournament friendlies; otherwise national team friendlies
            // (told whether q is 2) and club friendlies are filled.
            if (Game.IstTurnier())
            {
                TempKontinent.FillFreundschaftsspieleTurnier(this);
            }
            else
            {
                TempKontinent.FillFreundschaftsspieleNT(this, (q == 2));
                TempKontinent.FillFreundschaftsspieleVT(this);
                SetEMAusrichter();
            }
            de = de + 1;
        }
        // The season counter is capped at 50 and the cap is logged.
        aktSaison = (byte)(aktSaison + 1);
        if (aktSaison > 50)
        {
            Debug.Log("<color=red>Nur max 50 Saisons vorgesehen</color>");
            aktSaison = 50;
        }
        // At game start no international transfers run, since the squads were only just set up.
        if (!Spielbeginn)
        {
            Transferliste.InternationaleWechsel(this);
        }
        return;
    }

    /// <summary>
    /// Forwards the month start to each continent in list order.
    /// </summary>
    public void MonatBeginn()
    {

        for (int i = 0; i < m_Kontinente.Count; i++)
        {
            m_Kontinente[i].MonatBeginn();
        }
    }

    /// <summary>
    /// World cup years are those with Jahr % 4 == 2, for example 2026.
    /// </summary>
    public bool istWMJahr()
    {
        if ((Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr % 4) == 2)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True in a world cup year, in the first half (month below 7) of the year after one, and in
    /// all of 2023 whatever the month.
    /// </summary>
    public bool istWMJahrPlus()
    {
        WeltTag tempTag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
        if ((tempTag.Jahr % 4) == 2 || (((tempTag.Jahr % 4) == 3 && tempTag.Monat < 7) || (tempTag.Jahr == 2023)))
        {
            return true;
        }
        return false;
    }

    
    /// <summary>
    /// True from the second half of a year with Jahr % 4 == 1 through the first half of the world
    /// cup year, plus the second half of 2022 and the first half of 2023.
    /// </summary>
    public bool istWMJahrLaufend()
    {
        WeltTag tempTag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
        if(((tempTag.Jahr % 4) == 2 && tempTag.Monat < 7) || ((tempTag.Jahr % 4) == 1 && tempTag.Monat > 6) || (tempTag.Jahr == 2022 && tempTag.Monat > 6) || (tempTag.Jahr == 2023 && tempTag.Monat < 7))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True in a year with Jahr % 4 == 0 and in the first half of the year after it, for example
    /// all of 2024 and months below 7 of 2025.
    /// </summary>
    public bool istEMJahrPlus()
    {
        WeltTag tempTag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
        if ((tempTag.Jahr % 4) == 0 || ((tempTag.Jahr % 4) == 1 && tempTag.Monat < 7))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True from the second half of a year with Jahr % 4 == 3 through the first half of the
    /// following year, where Jahr % 4 == 0.
    /// </summary>
    public bool istEMJahrLaufend()
    {
        WeltTag tempTag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
        if (((tempTag.Jahr % 4) == 0 && tempTag.Monat < 7) || ((tempTag.Jahr % 4) == 3 && tempTag.Monat > 6))
        {
            return true;
        }
        return false;
    }

    
    /// <summary>
    /// Continental championship years are those with Jahr % 4 == 0, for example 2024;
    /// StarteTurniere uses this test.
    /// </summary>
    public bool istEMJahr()
    {
        if ((Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr % 4) == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The two checks together are true in every even year and in the first half of every odd year,
    /// so only months above 6 of odd years give false.
    /// </summary>
    public bool istNationsligaJahrPlus()
    {

        WeltTag tempTag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
        if (((tempTag.Jahr % 4) == 0) || ((tempTag.Jahr % 4) == 1 && tempTag.Monat < 7 ))
        {
            return true;
        }
        if (((tempTag.Jahr % 4) == 2) || ((tempTag.Jahr % 4) == 3 && tempTag.Monat < 7))
        {
            return true;
        }
        return false;
    }

    public bool istNationsligaJahrLaufend()
    {
        WeltTag tempTag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
        if (((tempTag.Jahr % 4) != 2022) )
        {
            return false;
        }
        if (((tempTag.Jahr % 4) == 0 && tempTag.Monat > 6) || ((tempTag.Jahr % 4) == 1 && tempTag.Monat < 7))
        {
            return true;
        }
        if (((tempTag.Jahr % 4) == 2 && tempTag.Monat > 6) || ((tempTag.Jahr % 4) == 3 && tempTag.Monat < 7))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True in every even year.
    /// </summary>
    public bool istNationsligaJahr()
    {
        WeltTag tempTag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
        if ((tempTag.Jahr % 4) == 2 || (tempTag.Jahr % 4) == 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when Jahr % 4 is 2 or 3, for example 2026 and 2027.
    /// </summary>
    public bool istWMQualiJahr()
    {
        WeltTag tempTag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag();
        if ((tempTag.Jahr % 4) == 2 || (tempTag.Jahr % 4) == 3)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Gives each league team two derby rivals from its own league: GetDerbyGegner with true fills
    /// m_DerbyVerein[0], with false m_DerbyVerein[1], both stored as team IDs. With Spielerzufall
    /// each squad player has a 5 percent chance per rival to get ChangeLHVerein with that rival, so
    /// a player can be hit twice.
    /// </summary>
    public void DerbyGegnerZuteilen(bool Spielerzufall)
    {
        Kontinent tKontinent;
        Nation tNation;
        Liga tLiga;
        Verein tMann;
        Verein tDerbyGegner;
        int[] de = new int[10];
        int[] oe = new int[10];
        int tempAnzahl = 0;
        de[0] = 0;
        oe[0] = m_Kontinente.GetSize();
        while (de[0] < oe[0])
        {
            tKontinent = m_Kontinente.GetAt(de[0]);
            de[1] = 0;
            oe[1] = tKontinent.m_Nationen.GetSize();
            while (de[1] < oe[1])
            {
                tNation = tKontinent.m_Nationen.GetAt(de[1]);
                de[2] = 0;
                oe[2] = tNation.m_Ligen.GetSize();
                while (de[2] < oe[2])
                {
                    tLiga = tNation.m_Ligen.GetAt(de[2]); 
                    de[3] = 0;
                    oe[3] = tLiga.m_Mannschaften.GetSize();
                    while (de[3] < oe[3])
                    {
                        tMann = tLiga.m_Mannschaften.GetAt(de[3]);
                        tDerbyGegner = tLiga.GetDerbyGegner(tMann, true);
                        tMann.m_DerbyVerein[0] = tDerbyGegner.m_MannschaftsID;
                        if (Spielerzufall)
                        {
                            for (int i = 0; i < tMann.m_mannschaft.m_Kader.GetSize(); i++)
                            {
                                // RandN.Int(100) is taken as a value from 0 to 99 here, so values
                                // below 5 give the 5 percent chance.
                                if (RandN.Int(100) < 5)
                                {
                                    tMann.m_mannschaft.m_Kader.GetAt(i).ChangeLHVerein(tDerbyGegner, true);
                                }
                            }
                        }
                        tDerbyGegner = tLiga.GetDerbyGegner(tMann, false);
                        tMann.m_DerbyVerein[1] = tDerbyGegner.m_MannschaftsID;
                        if (Spielerzufall)
                        {
                            for (int i = 0; i < tMann.m_mannschaft.m_Kader.GetSize(); i++)
                            {
                                if (RandN.Int(100) < 5)
                                {
                                    tMann.m_mannschaft.m_Kader.GetAt(i).ChangeLHVerein(tDerbyGegner, true);
                                }
                            }
                        }
                        de[3] = de[3] + 1;
                    }
                    de[2]++;
                    tempAnzahl++;
                }
                de[1]++;
            }
            de[0]++;
        }
    }

    /// <summary>
    /// Checks by reference whether the player is in any league team squad, optionally also in rest
    /// team squads (mitRestMan) and the nations' rest player lists (mitRestSp). National team
    /// squads are never searched. It returns at the first match and otherwise walks every squad in
    /// the world.
    /// </summary>
    public bool SpielerExistenz(Spieler Spieler,bool mitRestMan,bool mitRestSp = false)
    {
        int[] de = new int[5];
        int[] oe = new int[5];
        oe[0] = m_Kontinente.GetSize();
        de[0] = 0;
        while (de[0] < oe[0])
        {
            Kontinent tKontinent = m_Kontinente.GetAt(de[0]);
            oe[1] = tKontinent.m_Nationen.GetSize();
            de[1] = 0;
            while (de[1] < oe[1])
            {
                Nation tNation = tKontinent.m_Nationen.GetAt(de[1]);
                oe[2] = tNation.m_Ligen.GetSize();
                de[2] = 0;
                while (de[2] < oe[2])
                {
                    Liga tLiga = tNation.m_Ligen.GetAt(de[2]);
                    oe[3] = tLiga.m_Mannschaften.GetSize();
                    de[3] = 0;
                    while (de[3] < oe[3])
                    {
                        Verein tMann = tLiga.m_Mannschaften.GetAt(de[3]);
                        oe[4] = tMann.m_mannschaft.m_Kader.GetSize();
                        de[4] = 0;
                        while (de[4] < oe[4])
                        {
                            Spieler tSpieler = tMann.m_mannschaft.m_Kader.GetAt(de[4]);
                            if (tSpieler == Spieler)
                            {
                                return true;
                            }
                            de[4]++;
                        }
                        de[3] = de[3] + 1;
                    }
                    de[2] = de[2] + 1;
                }
                // Rest teams are checked after the nation's leagues, still inside the loop over
                // nations.
                if (mitRestMan)
                {
                    oe[2] = tNation.m_RestMannschaften.GetSize();
                    de[2] = 0;
                    while (de[2] < oe[2])
                    {
                        Verein tMann = tNation.m_RestMannschaften.GetAt(de[2]);
                        oe[3] = tMann.m_mannschaft.m_Kader.GetSize();
                        de[3] = 0;
                        while (de[3] < oe[3])
                        {
                            Spieler tSpieler = tMann.m_mannschaft.m_Kader.GetAt(de[3]);
                            if (tSpieler == Spieler)
                            {
                                return true;
                            }
                            de[3] = de[3] + 1;
                        }
                        de[2] = de[2] + 1;
                    }
                }
                if (mitRestSp)
                {
                    oe[2] = tNation.m_RestSpieler.GetSize();
                    de[2] = 0;
                    while (de[2] < oe[2])
                    {
                        Spieler tSpieler = tNation.m_RestSpieler.GetAt(de[2]);
                        if (Spieler == tSpieler)
                        {
                            return true;
                        }
                        de[2] = de[2] + 1;
                    }
                }
                de[1]++;
            }
            de[0]++;
        }
        return false;
    }

    /// <summary>
    /// Returns the current counter and then advances it, so the first UID after a reset is 0: with
    /// lastSpielerUID 41 the call returns 41 and leaves 42. The counter is static and shared; a
    /// full Save and Load keep it across sessions.
    /// </summary>
    public static uint getNextSpielerUID()
    {
        uint tempUID = lastSpielerUID;
        lastSpielerUID = lastSpielerUID + 1;
        return tempUID;
    }

    /// <summary>
    /// Same scheme as getNextSpielerUID for sponsors: returns the current value, then advances it.
    /// </summary>
    public static uint getNextSponsorUID()
    {
        uint tempUID = lastSponsorUID;
        lastSponsorUID = lastSponsorUID + 1;
        return tempUID;
    }

    public void PruefeNationaltrainer()
    {
        Kontinent tKontitnent;
        int[] de = new int[2];
        int[] oe = new int[2];
        de[0] = 0;
        oe[0] = m_Kontinente.GetSize();
        while (de[0] < oe[0])
        {
            tKontitnent = m_Kontinente.GetAt(de[0]);
            oe[1] = tKontitnent.m_Nationen.GetSize();
            de[1] = 0;
            while (de[1] < oe[1])
            {
                Nation tempNation = tKontitnent.m_Nationen.GetAt(de[1]);
                de[1]++;
            }
            de[0]++;
        }
    }

    /// <summary>
    /// Asks each continent in list order and returns the first league found, or null when no
    /// continent has the team.
    /// </summary>
    public Liga getLigaVonVerein(Verein checkVerein)
    {
        Liga tempLiga;
        for (int i = 0; i < m_Kontinente.Count; i++)
        {
            tempLiga = m_Kontinente[i].getLigaVonVerein(checkVerein);
            if(tempLiga != null)
            {
                return tempLiga;
            }
        }
        return null;
    }

    /// <summary>
    /// Builds the training plans of every continent's leagues; LoadSpielstand calls it after the
    /// calendar is loaded.
    /// </summary>
    private void LigenTrainingsplanErstellen()
    {
        for (int i = 0; i < m_Kontinente.Count; i++)
        {
            m_Kontinente[i].LigenTrainingsplanErstellen();
        }
    }

    /// <summary>
    /// Appends the names of this period's top events: the world cup when GetQualiTurnier is 0, the
    /// continent's nation tournament in even years (istNationsligaJahr) or when GetQualiTurnier is
    /// 1. The last two conditions fall in different years, so the continent tournament name is
    /// added at most once.
    /// </summary>
    public void GetTopEvents(ref List<string> TopEvents,Kontinent pKonti)
    {
        if (GetQualiTurnier() == 0)
        {
          TopEvents.Add(m_Weltmeisterschaft.m_Name);
        }
        if (istNationsligaJahr())
        {
          TopEvents.Add(pKonti.m_NationKonTurnier.m_Name);
        }
        if (GetQualiTurnier() == 1)
        {
          TopEvents.Add(pKonti.m_NationKonTurnier.m_Name);
        }
    }

    /// <summary>
    /// 1-based position of the nation by reference in s_RankingNation, or -1 when absent, so
    /// CalcRankingNationalteams must have run first.
    /// </summary>
    public int GetRankingPos(Nation pNation)
    {
        int ai = 0;
        int bi = 0;
        bi = s_RankingNation.GetSize();
        for (ai = 0; ai < bi; ai = ai + 1)
        {
            if (s_RankingNation.GetAt(ai) == pNation)
            {
                return ai + 1;
            }
        }
        return -1;
    }
    
    /// <summary>
    /// Compares by m_LandID rather than by reference and returns the count plus one when not found:
    /// with 10 ranked nations an absent nation gets 11.
    /// </summary>
    public int getRankingPosition(Nation checkNation)
    {
        int tempPos = 1;
        foreach(Nation n in this.s_RankingNation)
        {
          if (n.m_LandID == checkNation.m_LandID)
            {
                return tempPos;
            }
            else
            {
                tempPos++;
            }
        }
        return tempPos;
    }

    /// <summary>
    /// Fills m_Statistik with up to 100 players from the top league (index 0) of each nation that
    /// pass Liga.SpielerinStat for Welche, sorted by the value Welche selects (0 to 15). The sort
    /// type is static on SpielerSortWerte and must be set before Sort; any other Welche sorts by
    /// whichever type was set last.
    /// </summary>
    public void CalcStatistik(int Welche)
    {
        m_Statistik.Clear();
        List<Spieler> spielerList = new List<Spieler>();
        Kontinent thisKontinent;
        Nation thisNation;
        Liga thisLiga;
        Verein thisVerein;
        Spieler thisSpieler;
        for (int i = 0; i < m_Kontinente.Count; i++)
        {
            thisKontinent = m_Kontinente[i];
            {
                for (int u = 0; u < thisKontinent.m_Nationen.Count; u++)
                {
                    // Nations without leagues are skipped, and only the first league of each
                    // nation is searched.
                    if(thisKontinent.m_Nationen[u].m_Ligen.Count > 0)
                    {
                        thisNation = thisKontinent.m_Nationen[u];
                        thisLiga = thisKontinent.m_Nationen[u].m_Ligen[0];
                        for (int x = 0; x < thisLiga.m_Mannschaften.Count; x++)
                        {
                            thisVerein = thisLiga.m_Mannschaften[x];
                            for (int k = 0; k < thisVerein.m_mannschaft.m_Kader.Count; k++)
                            {
                                thisSpieler = thisVerein.m_mannschaft.m_Kader[k];
                                if (Liga.SpielerinStat(Welche, thisSpieler))
                                {
                                    spielerList.Add(thisSpieler);
                                }
                            }
                        }
                    }
                }
            }
        }
        SpielerSortWerte tempSwi = new SpielerSortWerte();
        if (Welche == 0)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Alter;
        }
        else if (Welche == 1)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.ScorerPunkteLiga;
        }
        else if (Welche == 2)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Schnelligkeit;
        }
        else if (Welche == 3)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Notenschnitt;
        }
        else if (Welche == 4)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Groesse;
        }
        else if (Welche == 5)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Follower;
        }
        else if (Welche == 6)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Prestige;
        }
        else if (Welche == 7)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Kopfball;
        }
        else if (Welche == 8)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Torinstinkt;
        }
        else if (Welche == 9)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Zweikampf;
        }
        else if (Welche == 10)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Schusstaerke;
        }
        else if (Welche == 11)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Schusstechnik;
        }
        else if (Welche == 12)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.FeistossStaerke;
        }
        else if (Welche == 13)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.ElfmeterStaerke;
        }
        else if (Welche == 14)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Marktwert;
        }
        else if (Welche == 15)
        {
            SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Staerke;
        }
        spielerList.Sort(tempSwi);
        List<Spieler> sortedList;
        sortedList = spielerList;
        // For Welche 3 the list is re-sorted ascending by average grade, ties by strength
        // descending, and within the first 100 players an average of 6.0 or more is left out, so
        // fewer than 100 may be kept.
        if (Welche == 3)
        {
            sortedList = spielerList.OrderBy(x => x.stats.GetNotenschnitt()).ThenByDescending(x => x.m_Staerke).ToList();
        }
        // At most 100 entries are taken; a shorter list is taken whole.
        int cou = 100;
        if (sortedList.Count <= 100)
        {
            cou = sortedList.Count;
        }
        for (int n = 0; n < cou; n++)
        {
            if (Welche != 3 || sortedList[n].stats.GetNotenschnitt() < 6f)
            {
                m_Statistik.Add(sortedList[n]);
            }
        }
    }

    /// <summary>
    /// Fills m_TeamStatistik with up to 100 non-null teams from each nation's first league, sorted
    /// by the VereinSortWerte type chosen by Welche 0 to 7; the static type must be set before
    /// Sort, and other values reuse the last one.
    /// </summary>
    public void CalcMannschaftStatistik(int Welche)
    {
        m_TeamStatistik.Clear();
        List<Verein> vereinList = new List<Verein>();
        Kontinent thisKontinent;
        Nation thisNation;
        Liga thisLiga;
        Verein thisVerein;
        for (int i = 0; i < m_Kontinente.Count; i++)
        {
            thisKontinent = m_Kontinente[i];
            {
                for (int u = 0; u < thisKontinent.m_Nationen.Count; u++)
                {
                    if (thisKontinent.m_Nationen[u].m_Ligen.Count > 0)
                    {
                        thisNation = thisKontinent.m_Nationen[u];
                        thisLiga = thisKontinent.m_Nationen[u].m_Ligen[0];
                        for (int x = 0; x < thisLiga.m_Mannschaften.Count; x++)
                        {
                            thisVerein = thisLiga.m_Mannschaften[x];
                            if (thisVerein != null)
                            {
                                vereinList.Add(thisVerein);
                            }
                        }
                    }
                }
            }
        }
        VereinSortWerte tempSwi = new VereinSortWerte();
        if (Welche == 0)
        {
            VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Staerke;
        }
        else if (Welche == 1)
        {
            VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.AbwehrStaerke;
        }
        else if (Welche == 2)
        {
            VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.MittelfeldStaerke;
        }
        else if (Welche == 3)
        {
            VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.SturmStaerke;
        }
        else if (Welche == 4)
        {
            VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.TorwartStaerke;
        }
        else if (Welche == 5)
        {
            VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Alter;
        }
        else if (Welche == 6)
        {
            VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Marktwert;
        }
        else if (Welche == 7)
        {
            VereinSortWerte.typ = VereinSortWerte.VereinwerteTyp.Follower;
        }
        vereinList.Sort(tempSwi);
        int cou = 100;
        if (vereinList.Count <= 100)
        {
            cou = vereinList.Count;
        }
        for (int n = 0; n < cou; n++)
        {
            m_TeamStatistik.Add(vereinList[n]);
        }
    }

    /// <summary>
    /// Ranks all nations by GetNationalteamPunkte, highest first, with a selection sort that
    /// removes the picked entry each round. Ties go to the nation listed first (continent order,
    /// then nation order), since only a strictly greater score replaces the current best. Example:
    /// points 5,9,9 rank the first 9, then the second 9, then 5. s_Ranking gets each nation's index
    /// within its own continent, s_RankingNation the nation itself.
    /// </summary>
    public IEnumerator CalcRankingNationalteams()
    {
        s_Ranking.Clear();
        s_RankingNation.Clear();
        List<ushort> punkteList = new List<ushort>();
        List<byte> indexList = new List<byte>();
        List<Nation> nationList = new List<Nation>();
        for (int i = 0; i < m_Kontinente.Count; i++)
        {
            Kontinent tKontinent = m_Kontinente[i];
            int anzahlNationen = tKontinent.m_Nationen.Count;
            for (int u = 0; u < anzahlNationen; u++)
            {
                Nation tNation = tKontinent.m_Nationen[u];
                nationList.Add(tNation);
                indexList.Add((byte)u);
                // Points are stored as ushort, so values above 65535 wrap before ranking.
                punkteList.Add((ushort)tNation.GetNationalteamPunkte());
            }
        }
        int anzahl = punkteList.Count;
        for (int i = 0; i < anzahl; i++)
        {
            int maxPunkte = -1;
            int maxPos = 0;
            for (int k = 0; k < punkteList.Count; k++)
            {
                // maxPunkte starts at -1, so a nation with 0 points is still picked and every
                // nation ends up ranked.
                if (punkteList[k] > maxPunkte)
                {
                    maxPunkte = punkteList[k];
                    maxPos = k;
                }
            }
            s_Ranking.Add(indexList[maxPos]);
            s_RankingNation.Add(nationList[maxPos]);
            punkteList.RemoveAt(maxPos);
            indexList.RemoveAt(maxPos);
            nationList.RemoveAt(maxPos);
        }
        yield return null;
    }

    /// <summary>
    /// Written as the first byte of a full save; a full Load puts the byte it reads into VersionNr.
    /// </summary>
    public static byte ExeVersion = 21;

    /// <summary>
    /// Version of the save being loaded; set by a full Load and compared in LoadSpielstand, where
    /// versions above 8 include the award block.
    /// </summary>
    public static byte VersionNr = 21;

    /// <summary>
    /// Start year; Validate keeps it within 1940..2150.
    /// </summary>
    public ushort m_Startjahr ;

    /// <summary>
    /// Olympic host, packed as continent &lt;&lt; 8 plus nation index, or the value returned by
    /// Welt_H.SucheNationID for listed years; 65535 means none.
    /// </summary>
    public ushort m_OlAusrichter ;

    /// <summary>
    /// World cup host, packed as continent times 256 plus a nation value; 65535 means none.
    /// </summary>
    public ushort m_WMAusrichter ;

    /// <summary>
    /// Order matters: SortiereArraysSpielbeginn sorts it by active nations, the world cup
    /// participant numbers follow that order, and MIDs encode positions in it, so reordering later
    /// changes what stored MIDs point to.
    /// </summary>
    public List<Kontinent> m_Kontinente = new List<Kontinent>();

    public Pokal m_Weltmeisterschaft;       // Weltmeisterschaften

    public Pokal m_Olympia;                     // Olympiade

    public string m_Verbandkurz ;               // Kurz Name Deutsch Land

    public string m_VerbandsPRName ;            // Name des PressSprechers

    public uint m_VerbandsPRGeb ;               // Geburtstat des PressSprechers

    public ushort m_laufendeMannschaftsID ;     // Laufende Mannschafts ID vor MID

    public byte s_Nationalm_Stadion_zugeordnet ; // World/Nutzer Anzahl von NatStadien

    public ushort m_frei ;                      // Einfach leer für das Alignment

    public Beziehung beziehung;                // Politische Beziehung zwischen Ländern

    public Pokal m_U20Weltmeisterschaft ;       // Juniorenweltmeisterschaft

    public Pokal m_U17Weltmeisterschaft ;

    public Pokal m_ClubWeltmeisterschaft;

    public Firmen m_Firmen;

    public List<Spieler> m_TopSpieler = new List<Spieler>();

    /// <summary>
    /// Season counter: 0 at game start, raised by Saisonstart and capped at 50; saved as one byte.
    /// </summary>
    public byte aktSaison ;

    public List<Spieler> m_Allstar = new List<Spieler>();

    /// <summary>
    /// Game calendar, built in the constructor with this world as its owner.
    /// </summary>
    public WeltKalender weltKalender;

    public uint m_BallonUID ;

    public uint m_Weltfussballer ;

    public uint m_dGoldenerSchuh ;

    public uint m_TopSpielerUID ;

    public List<Spieler> m_BallondOr = new List<Spieler>();

    public List<Spieler> m_TopFollwerlist = new List<Spieler>();

    public List<Spieler> m_TopPrestige = new List<Spieler>();

    /// <summary>
    /// Static UID counters shared by all Welt instances; reset at the start of every Load and
    /// restored from the file only on a full load.
    /// </summary>
    public static uint lastSpielerUID ;

    public static uint lastSponsorUID ;

    public static uint lastVereinUID ;

    public Welt_Personal m_weltPersonal;

    /// <summary>
    /// Result of CalcStatistik, up to 100 players.
    /// </summary>
    public List<Spieler> m_Statistik = new List<Spieler>();

    /// <summary>
    /// Parallel to s_RankingNation: each nation's index within its own continent, in ranking order.
    /// </summary>
    public List<byte> s_Ranking = new List<byte>();

    /// <summary>
    /// Nations in ranking order, best first, as filled by CalcRankingNationalteams.
    /// </summary>
    public List<Nation> s_RankingNation = new List<Nation>();

    /// <summary>
    /// Result of CalcMannschaftStatistik, up to 100 teams.
    /// </summary>
    public List<Verein> m_TeamStatistik = new List<Verein>();

    /// <summary>
    /// UIDs of allstar players, saved after a one-byte count.
    /// </summary>
    public List<uint> m_AllstarUID = new List<uint>();

    /// <summary>
    /// Reused result buffer of GetAlleNationen, cleared on each call.
    /// </summary>
    private List<Nation> tempList = new List<Nation>(); 
}
