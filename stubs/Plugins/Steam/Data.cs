// Stand-in for Facepunch.Steamworks' Steamworks.Data types (not Steam): achievements and
// leaderboards held in memory by SteamUserStats. A board keeps the local user's best score; the
// friends list is empty, so the friends board shows the local user only, as Steam does.
using System.Threading.Tasks;

namespace Steamworks.Data
{
    public struct Achievement
    {
        public string Identifier { get; }

        public Achievement(string name)
        {
            Identifier = name;
            lock (SteamUserStats.achievements)
            {
                if (!SteamUserStats.achievements.ContainsKey(name)) SteamUserStats.achievements[name] = false;
            }
        }

        public bool State
        {
            get
            {
                lock (SteamUserStats.achievements)
                {
                    return SteamUserStats.achievements.TryGetValue(Identifier, out bool an) && an;
                }
            }
        }

        /// <summary>Unlocks the achievement; kept for the running program.</summary>
        public bool Trigger(bool apply = true)
        {
            lock (SteamUserStats.achievements)
            {
                SteamUserStats.achievements[Identifier] = true;
            }
            return true;
        }

        public override string ToString() => Identifier;
    }

    public struct LeaderboardEntry
    {
        public Friend User;
        public int GlobalRank;
        public int Score;
        public int[] Details;
    }

    public struct LeaderboardUpdate
    {
        public int Score;
        public bool Changed;
        public int NewGlobalRank;
        public int OldGlobalRank;
        public int RankChange => NewGlobalRank - OldGlobalRank;
    }

    public struct Leaderboard
    {
        public string Name { get; }

        internal Leaderboard(string name)
        {
            Name = name;
        }

        /// <summary>Keeps the better of the kept and the new score, as Steam's KeepBest does.</summary>
        public Task<LeaderboardUpdate?> SubmitScoreAsync(int score, int[] details = null)
        {
            LeaderboardUpdate update;
            lock (SteamUserStats.leaderboards)
            {
                SteamUserStats.leaderboards.TryGetValue(Name, out int? alt);
                bool besser = !alt.HasValue || score > alt.Value;
                if (besser) SteamUserStats.leaderboards[Name] = score;
                update = new LeaderboardUpdate
                {
                    Score = besser ? score : alt.Value,
                    Changed = besser,
                    NewGlobalRank = 1,
                    OldGlobalRank = alt.HasValue ? 1 : 0
                };
            }
            return Task.FromResult<LeaderboardUpdate?>(update);
        }

        /// <summary>The local user's entry, or null when nothing was submitted (as Steam gives for no entries).</summary>
        private LeaderboardEntry[] EigeneEintraege()
        {
            lock (SteamUserStats.leaderboards)
            {
                if (!SteamUserStats.leaderboards.TryGetValue(Name, out int? score) || !score.HasValue) return null;
                return new[] { new LeaderboardEntry { User = new Friend(SteamClient.SteamId), GlobalRank = 1, Score = score.Value, Details = new int[0] } };
            }
        }

        public Task<LeaderboardEntry[]> GetScoresAsync(int count, int offset = 1)
        {
            return Task.FromResult(count > 0 && offset <= 1 ? EigeneEintraege() : null);
        }

        public Task<LeaderboardEntry[]> GetScoresFromFriendsAsync()
        {
            return Task.FromResult(EigeneEintraege());
        }

        public Task<LeaderboardEntry[]> GetScoresAroundUserAsync(int start = -10, int end = 10)
        {
            return Task.FromResult(EigeneEintraege());
        }
    }
}
