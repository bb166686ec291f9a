// Stand-in helper (not Unity): runs the per-frame work of the players in More/ (video, timeline) from UnityEngine.StandIn.Player.BeforeFrame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Things that advance with game time while they play; ticked once a frame.</summary>
    internal interface IFrameTicker
    {
        /// <summary>Returns false once the thing no longer needs ticks.</summary>
        bool Tick();
    }

    /// <summary>Adding a ticker that is already there does nothing, so a copy made by Instantiate can add itself again.</summary>
    internal static class MoreFrames
    {
        static readonly List<IFrameTicker> tickers = new List<IFrameTicker>();
        static readonly HashSet<IFrameTicker> known = new HashSet<IFrameTicker>(ReferenceEqualityComparer.Instance);
        static bool hooked;

        internal static void Add(IFrameTicker t)
        {
            if (!hooked)
            {
                hooked = true;
                StandIn.Player.BeforeFrame += Run;
            }
            if (known.Add(t)) tickers.Add(t);
        }

        static void Run()
        {
            foreach (var t in tickers.ToArray())
            {
                bool keep = true;
                try { keep = t.Tick(); }
                catch (Exception e) { StandIn.Player.Report(e); }   // as in Unity, it goes on next frame
                if (!keep) { tickers.Remove(t); known.Remove(t); }
            }
        }
    }
}
