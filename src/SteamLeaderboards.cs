/*
 * Loads Steam leaderboard entries into a dictionary for a UI table and submits scores.
 * GetScoresAsync fills highscoreliste, then eigenePunkte and eigenerPlatz, and then calls the
 * supplied callback, which reads the results through the getters. initSteamLeaderboards must run
 * first so that the dictionary exists.
 */
using Steamworks;
using System.Collections.Generic;
using System.Threading.Tasks;
using Steamworks.Data;
using System;

public class SteamLeaderboards
{
	public bool leaderboardIsLoading
	{
		get
		{
			return running;
		}
	}
	public Dictionary<int, (string, int)> highscoreliste;
	/// <summary>
	/// Set while GetScoresAsync runs; a call made meanwhile returns at once, without loading
	/// anything or invoking its callback.
	/// </summary>
	bool running = false;
	public int eigenerPlatz;
	public int eigenePunkte;
	//Start
	public void initSteamLeaderboards()
	{
		highscoreliste = new Dictionary<int, (string, int)>();
	}

	public async void SubmitScore(string leaderboardName, int leaderboardWert)
	{
		var leaderboard = await SteamUserStats.FindLeaderboardAsync(leaderboardName);
		if (leaderboard.HasValue)
		{
			var upload = await leaderboard.Value.SubmitScoreAsync(leaderboardWert);
			if (upload.HasValue)
			{
				var previosValue = upload.Value.Changed;
			}
		}
	}

	public async Task GetScoresAsync(string leaderboardName, int alleOderFreunde, Action tabellenFuellFunktion)
	{
		if (!running)
		{
			running = true;
			LeaderboardEntry[] entries;
			var leaderboard = await SteamUserStats.FindLeaderboardAsync(leaderboardName);
			(string, int) element;
			// The list is cleared before the lookup result is checked, so if the leaderboard is
			// not found the callback sees an empty table.
			highscoreliste.Clear();
			if (leaderboard.HasValue)
			{
				if (alleOderFreunde == 0)
				{
					entries = await leaderboard.Value.GetScoresAsync(300);
					int i = 0;
					if (entries != null)
					{
						foreach (var p in entries)
						{
							Friend f = p.User;
							element = (f.Name, p.Score);
							i++;
							// Keys are 1-based positions in the returned order, so the first of up
							// to 300 entries gets 1. For friends, the keys count positions among
							// friends, not global ranks.
							highscoreliste.Add(i, element);
						}
					}
				}
				else
				{
					var fr = await leaderboard.Value.GetScoresFromFriendsAsync();
					int y = 0;
					if (fr != null)
					{
						foreach (var eintrag in fr)
						{
							Friend freund = eintrag.User;
							var freundElement = (freund.Name, eintrag.Score);
							y++;
							highscoreliste.Add(y, freundElement);
						}
					}
				}
			}
			// A range of 0 to 0 around the user asks for the user's own entry only; without a
			// result, both values are reset to 0.
			var r = leaderboard.HasValue ? await leaderboard.Value.GetScoresAroundUserAsync(0, 0) : null;
			if (r != null)
			{
				eigenePunkte = r[0].Score;
				eigenerPlatz = r[0].GlobalRank;
			}
			else
			{
				eigenePunkte = 0;
				eigenerPlatz = 0;
			}
			tabellenFuellFunktion();
			running = false;
		}
	}

	public Dictionary<int, (string, int)> getHighscoreliste()
	{
		return highscoreliste;
	}

	public int getEigenerPlatz()
	{
		return eigenerPlatz;
	}

	public int getEigenePunkte()
	{
		return eigenePunkte;
	}
}
