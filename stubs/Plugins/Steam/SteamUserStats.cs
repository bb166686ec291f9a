// Stand-in for Facepunch.Steamworks' SteamUserStats (not Steam): stats, achievements and
// leaderboard scores that the game sets are kept in memory for the running program and read back.
// Unknown stats read 0. Nothing goes to a network.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Steamworks.Data;

namespace Steamworks
{
    public static class SteamUserStats
    {
        internal static readonly Dictionary<string, int> stats = new Dictionary<string, int>();
        internal static readonly Dictionary<string, float> floatStats = new Dictionary<string, float>();
        internal static readonly Dictionary<string, bool> achievements = new Dictionary<string, bool>();
        internal static readonly Dictionary<string, int?> leaderboards = new Dictionary<string, int?>();

        /// <summary>The achievements this program has seen, unlocked or not.</summary>
        public static IEnumerable<Achievement> Achievements
        {
            get
            {
                lock (achievements)
                {
                    return achievements.Keys.Select(name => new Achievement(name)).ToArray();
                }
            }
        }

        /// <summary>A stat last set as a float reads back cut to an int.</summary>
        public static int GetStatInt(string name)
        {
            lock (stats)
            {
                if (stats.TryGetValue(name, out int wert)) return wert;
                return floatStats.TryGetValue(name, out float f) ? (int)f : 0;
            }
        }

        public static bool SetStat(string name, int value)
        {
            lock (stats)
            {
                floatStats.Remove(name);
                stats[name] = value;
            }
            return true;
        }

        public static bool SetStat(string name, float value)
        {
            lock (stats)
            {
                stats.Remove(name);
                floatStats[name] = value;
            }
            return true;
        }

        /// <summary>Nothing to send: the values are already kept.</summary>
        public static bool StoreStats()
        {
            return true;
        }

        /// <summary>Every name is found; a board is created empty the first time it is asked for.</summary>
        public static Task<Leaderboard?> FindLeaderboardAsync(string name)
        {
            lock (leaderboards)
            {
                if (!leaderboards.ContainsKey(name)) leaderboards[name] = null;
            }
            return Task.FromResult<Leaderboard?>(new Leaderboard(name));
        }
    }
}
