/*
 * A Unity component that starts the Steam client, owns the SteamStats instance and forwards stat,
 * achievement and leaderboard calls to it. InitSteam must run first: until SteamClient.Init
 * succeeds, m_steamStats stays null. In that state the stat and unlock wrappers silently do
 * nothing, while the leaderboard wrappers dereference it directly.
 */
using UnityEngine;
using Steamworks;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;

public class SteamStatCommunicator : MonoBehaviour
{
    private uint appID = 0;

    private string steamID = "";
    public bool steamValidated;

    private SteamStats m_steamStats;

    public bool leaderboardIsLoading
    {
        get
        {
            return m_steamStats.leaderboardIsLoading;
        }
    }

    /// <summary>
    /// A static switch read by SteamAchievements: when it is set, achievements are skipped, and
    /// InitSteam reports steamValidated as true even if Steam failed.
    /// </summary>
    public static bool kopierschutzlos = false;

    public string m_steamID
    {
        get
        {
            return steamID;
        }
    }

    public bool achievementsMoeglich
    {
        get
        {
            bool moeglich;
            if(Game.istDemo)
            {
                moeglich = false;
            }
            else
            {
                // Achievements are allowed only outside the demo and when the running Steam ID
                // equals Game.m_UserIDSpielstand; before a successful InitSteam, steamID is the
                // empty string.
                moeglich = steamID.Equals(Game.m_UserIDSpielstand);
            }
            return moeglich;
        }
    }

    //Start
    public void InitSteam()
    {
        if (Game.istDemo)
		{
			appID = 0;
		}
		else
		{
			appID = 0;
		}
		steamValidated = false;
        try
        {
            SteamClient.Init(appID);
			steamValidated = true;
			// The instance is reused on repeated InitSteam calls, so only initSteamStats runs
			// again.
			if(m_steamStats == null)
			{
				m_steamStats = new SteamStats();
			}
            m_steamStats.initSteamStats();
			steamID = SteamClient.SteamId.ToString();
		}catch(Exception steamError)
		{
			Deb.Log($"Steam Fehler {steamError.Message}");
			steamValidated = false;
		}
		if(kopierschutzlos)
		{
			steamValidated = true;
		}
	}

    private void OnApplicationQuit()
    {
        try
        {
            // Any exception from shutting down the client is swallowed, so it cannot interrupt
            // quitting.
            SteamClient.Shutdown();
        }
        catch
        {
        }
    }
    public void setStat(SteamStats.statTyp welcher, int wert)
    {
        if(m_steamStats != null)
        {
            m_steamStats.setStat(welcher, wert);
        }
    }

    public void UnlockGebaeudeAchievement(int welches)
    {
        if(m_steamStats != null)
        {
            m_steamStats.steamAchievements.UnlockGebaeudeAchievement(welches);
        }
    }

    public void UnlockAssImAermelAchievement()
	{
        if (m_steamStats != null)
        {
            m_steamStats.steamAchievements.UnlockAssImAermelAchievement();
        }
    }

    public void chekBeziehungsAchievement(int LP_verheiratet)
	{
		if(m_steamStats != null)
		{
            m_steamStats.steamAchievements.chekBeziehungsAchievement(LP_verheiratet);
        }
	}

    public Dictionary<int, (string, int)> getHighscoreliste()
    {
		return m_steamStats.getHighscoreliste();
    }

    public int getEigenerPlatz()
    {
        return m_steamStats.getEigenerPlatz();
    }

    public int getEigenePunkte()
    {
        return m_steamStats.getEigenePunkte();
    }

    public async Task GetScoresAsync(string leaderboardName, int alleOderFreunde, Action tabellenFuellFunktion)
    {
        await m_steamStats.GetScoresAsync(leaderboardName, alleOderFreunde, tabellenFuellFunktion);
    }
}
