/*
 * Holds one cup round's standings as parallel lists: position i in every list describes the same
 * team, so each change must keep all lists equal in length and order. Teams rank by wins, then
 * draws, then t_TV, and the pairwise winner methods use the same order. Only m_Runde and
 * TeamArrayID are saved. After Load, FillTeams or GetVerein rebuilds dVerein from the cup, and
 * RundeNullstellen sizes the statistic lists to the team count.
 */
using System.Collections;
using System.Collections.Generic;
using System;

public class TeamRunde
{
    public byte m_Runde;
    public List<int> t_Siege;
    public List<int> t_Niederlagen;
    public List<int> t_Unentschieden;
    public List<int> t_TV;
    /// <summary>
    /// Positions of the teams in the owning Pokal's participant list; GetVerein and FillTeams turn
    /// them back into Verein objects.
    /// </summary>
    public List<ushort> TeamArrayID;
    public List<Verein> dVerein;
    public TeamRunde()
    {
        this.t_Siege = new List<int>();
        this.t_Niederlagen = new List<int>();
        this.t_Unentschieden = new List<int>();
        this.t_TV = new List<int>();
        this.m_Runde = 0;
        this.TeamArrayID = new List<ushort>();
        this.dVerein = new List<Verein>();
    }

    /// <summary>
    /// Clears the four statistic lists and resizes them to TeamArrayID.Count with SetSizeN, so
    /// lookups by team position stay in range; TeamArrayID and dVerein are left as they are.
    /// </summary>
    public void RundeNullstellen()
    {
        this.t_Siege.Clear();
        this.t_Siege.SetSizeN(this.TeamArrayID.Count);
        this.t_Niederlagen.Clear();
        this.t_Niederlagen.SetSizeN(this.TeamArrayID.Count);
        this.t_Unentschieden.Clear();
        this.t_Unentschieden.SetSizeN(this.TeamArrayID.Count);
        this.t_TV.Clear();
        this.t_TV.SetSizeN(this.TeamArrayID.Count);
    }

    /// <summary>
    /// Selection sort into new lists: each pass finds the best key (wins, draws, t_TV) and moves
    /// the entries with exactly that key, along with their losses, ID and club. The starting bests
    /// lie below any non-negative count, so the first entry is always taken up. Example: A(2 wins,
    /// 1 draw, TV 3), B(2, 1, 5) and C(3, 0, 0) end as C, B, A.
    /// </summary>
    public void SortNachSiegen()
    {
        List<int> neueSiege = new List<int>();
        List<int> neueNiederlagen = new List<int>();
        List<int> neueUnentschieden = new List<int>();
        List<int> neueTV = new List<int>();
        List<ushort> neueIDs = new List<ushort>();
        List<Verein> neueVereine = new List<Verein>();
        while (this.t_Siege.Count > 0)
        {
            int besteSiege = -1;
            int besteTV = -1000;
            int besteUnentschieden = -1000;
            for (int i = 0; i < this.t_Siege.Count; i++)
            {
                // The best is replaced when the entry ranks higher in strict order on wins, then
                // draws, then t_TV.
                if (this.t_Siege[i] > besteSiege || (this.t_Siege[i] == besteSiege && (this.t_Unentschieden[i] > besteUnentschieden || (this.t_Unentschieden[i] == besteUnentschieden && this.t_TV[i] > besteTV))))
                {
                    besteSiege = this.t_Siege[i];
                    besteTV = this.t_TV[i];
                    besteUnentschieden = this.t_Unentschieden[i];
                }
            }

            for (int j = 0; j < this.t_Siege.Count; j++)
            {
                if (this.t_Siege[j] == besteSiege && this.t_Unentschieden[j] == besteUnentschieden && this.t_TV[j] == besteTV)
                {
                    neueSiege.Add(this.t_Siege[j]);
                    neueNiederlagen.Add(this.t_Niederlagen[j]);
                    neueUnentschieden.Add(this.t_Unentschieden[j]);
                    neueTV.Add(this.t_TV[j]);
                    neueIDs.Add(this.TeamArrayID[j]);
                    neueVereine.Add(this.dVerein[j]);
                    this.t_Siege.RemoveAt(j);
                    this.t_Niederlagen.RemoveAt(j);
                    this.t_Unentschieden.RemoveAt(j);
                    this.t_TV.RemoveAt(j);
                    this.TeamArrayID.RemoveAt(j);
                    this.dVerein.RemoveAt(j);
                }
            }
        }

        // The fields now point to new lists; the old list objects were emptied by RemoveAt, and
        // any outside reference to them sees that.
        this.t_Siege = neueSiege;
        this.t_Niederlagen = neueNiederlagen;
        this.t_Unentschieden = neueUnentschieden;
        this.t_TV = neueTV;
        this.TeamArrayID = neueIDs;
        this.dVerein = neueVereine;
    }

    /// <summary>
    /// True only when home and away are equal on wins, draws and t_TV, so the standings give no
    /// winner for this pairing.
    /// </summary>
    public bool GetkeinRundenSiegerVorhaden(PokalSpiel dSpiel)
    {
        int heimPos = this.GetTeamArrayPos(dSpiel.getHeimVerein());
        int gastPos = this.GetTeamArrayPos(dSpiel.getAuswaertsVerein());
        int heimSiege = this.t_Siege[heimPos];
        int gastSiege = this.t_Siege[gastPos];
        if (heimSiege != gastSiege)
        {
            return false;
        }

        if (this.t_Unentschieden[heimPos] != this.t_Unentschieden[gastPos])
        {
            return false;
        }

        if (this.t_TV[heimPos] != this.t_TV[gastPos])
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns 1 if home ranks higher, 2 if away does, 0 on a full tie, in the key order
    /// SortNachSiegen uses. Example: home 1 win 2 draws, away 1 win 1 draw with a higher t_TV gives
    /// 1, because draws are compared first.
    /// </summary>
    public int GetkeinRundenSiegerHeimAusw(PokalSpiel dSpiel)
    {
        int heimPos = this.GetTeamArrayPos(dSpiel.getHeimVerein());
        int gastPos = this.GetTeamArrayPos(dSpiel.getAuswaertsVerein());
        if (this.t_Siege[heimPos] > this.t_Siege[gastPos])
        {
            return 1;
        }

        if (this.t_Siege[heimPos] == this.t_Siege[gastPos] && this.t_Unentschieden[heimPos] > this.t_Unentschieden[gastPos])
        {
            return 1;
        }

        if (this.t_Siege[heimPos] == this.t_Siege[gastPos] && this.t_Unentschieden[heimPos] == this.t_Unentschieden[gastPos] && this.t_TV[heimPos] > this.t_TV[gastPos])
        {
            return 1;
        }

        if (this.t_Siege[gastPos] > this.t_Siege[heimPos])
        {
            return 2;
        }

        if (this.t_Siege[gastPos] == this.t_Siege[heimPos] && this.t_Unentschieden[gastPos] > this.t_Unentschieden[heimPos])
        {
            return 2;
        }

        if (this.t_Siege[gastPos] == this.t_Siege[heimPos] && this.t_Unentschieden[gastPos] == this.t_Unentschieden[heimPos] && this.t_TV[gastPos] > this.t_TV[heimPos])
        {
            return 2;
        }

        return 0;
    }

    /// <summary>
    /// Same ranking, but returns the winner's TeamArrayID; on a complete tie it logs an error and
    /// returns the home team's ID.
    /// </summary>
    public ushort GetRundenSiegerDarstellung(Verein HeimTeam, Verein AuswTeam)
    {
        int heimPos = this.GetTeamArrayPos(HeimTeam);
        int gastPos = this.GetTeamArrayPos(AuswTeam);
        if (this.t_Siege[heimPos] > this.t_Siege[gastPos])
        {
            return this.TeamArrayID[heimPos];
        }

        if (this.t_Siege[gastPos] > this.t_Siege[heimPos])
        {
            return this.TeamArrayID[gastPos];
        }

        if (this.t_Unentschieden[heimPos] > this.t_Unentschieden[gastPos])
        {
            return this.TeamArrayID[heimPos];
        }

        if (this.t_Unentschieden[gastPos] > this.t_Unentschieden[heimPos])
        {
            return this.TeamArrayID[gastPos];
        }

        if (this.t_TV[heimPos] > this.t_TV[gastPos])
        {
            return this.TeamArrayID[heimPos];
        }

        if (this.t_TV[gastPos] > this.t_TV[heimPos])
        {
            return this.TeamArrayID[gastPos];
        }

        Deb.LogFehler("Alle Parameter gleich - kein Sieger " + HeimTeam.m_Name + "-" + AuswTeam.m_Name);
        return this.TeamArrayID[heimPos];
    }

    /// <summary>
    /// Clubs are matched by reference; an unknown club gives 0, which cannot be told apart from a
    /// stored ID of 0.
    /// </summary>
    public ushort GetTeamIDPos(Verein Team)
    {
        for (int i = 0; i < this.dVerein.Count; i++)
        {
            if (this.dVerein[i] == Team)
            {
                return this.TeamArrayID[i];
            }
        }

        return 0;
    }

    /// <summary>
    /// An unknown club gives position 0, so the comparison methods then read the first team's
    /// statistics.
    /// </summary>
    public int GetTeamArrayPos(Verein Team)
    {
        for (int i = 0; i < this.dVerein.Count; i++)
        {
            if (this.dVerein[i] == Team)
            {
                return i;
            }
        }

        return 0;
    }

    /// <summary>
    /// Rebuilds dVerein with GetAt on pPokal.m_Teilnehmer, using each stored ID as a position,
    /// which keeps dVerein aligned with TeamArrayID.
    /// </summary>
    public void GetVerein(Pokal pPokal)
    {
        this.dVerein.Clear();
        for (int i = 0; i < this.TeamArrayID.Count; i++)
        {
            Verein item = pPokal.m_Teilnehmer.GetAt(this.TeamArrayID.GetAt(i));
            this.dVerein.Add(item);
        }
    }

    /// <summary>
    /// Writes m_Runde, then the count returned by SaveByteAnzahl, then that many IDs; statistics
    /// and clubs are not stored.
    /// </summary>
    public void Save(int vers = 0)
    {
        LoadClass.SaveByte(this.m_Runde);
        byte b = 0;
        b = LoadClass.SaveByteAnzahl(this.TeamArrayID.Count);
        for (int i = 0; i < (int)b; i++)
        {
            LoadClass.SaveUShort(this.TeamArrayID[i]);
        }
    }

    /// <summary>
    /// Runs only when the caller iterates the coroutine. IDs are appended without clearing
    /// TeamArrayID, so it expects a fresh instance.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    {
        this.m_Runde = LoadClass.LadeByte("m_Runde");
        byte b = LoadClass.LadeByte("");
        for (int i = 0; i < (int)b; i++)
        {
            ushort item = LoadClass.LadeUShort("TeamArrayID", true);
            this.TeamArrayID.Add(item);
        }

        yield return null;
    }

    /// <summary>
    /// Appends to dVerein without clearing it, unlike GetVerein, so it belongs after Load, while
    /// dVerein is still empty.
    /// </summary>
    public IEnumerator FillTeams(Pokal pPokal)
    {
        Verein verein = null;
        for (int i = 0; i < this.TeamArrayID.Count; i++)
        {
            verein = pPokal.GetVereinMitArrayPos(this.TeamArrayID[i]);
            this.dVerein.Add(verein);
        }

        yield return true;
        yield break;
    }

    public void DebugPrint()
    {
        for (int i = 0; i < this.dVerein.Count; i++)
        {
            Deb.Log(this.dVerein[i].GetNamen() + " PokalID:" + this.TeamArrayID[i].ToString());
        }
    }
}
