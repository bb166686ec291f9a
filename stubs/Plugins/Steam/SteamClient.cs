// Stand-in for Facepunch.Steamworks' SteamClient (not Steam): there is no Steam client here. Init
// always succeeds for one fixed local user, so the game runs (and saves carry the same user id on
// every start); nothing goes to a network.
using System;

namespace Steamworks
{
    public static class SteamClient
    {
        /// <summary>The fixed id of the local user (the first individual SteamID64).</summary>
        private static readonly SteamId lokaleId = new SteamId { Value = 76561197960265728UL };

        public static bool IsValid { get; private set; }

        public static uint AppId { get; private set; }

        public static SteamId SteamId => lokaleId;

        public static string Name => "Spieler";

        public static void Init(uint appid, bool asyncCallbacks = true)
        {
            AppId = appid;
            IsValid = true;
        }

        public static void Shutdown()
        {
            IsValid = false;
        }
    }

    public struct SteamId : IEquatable<SteamId>
    {
        public ulong Value;

        public static implicit operator ulong(SteamId id) => id.Value;
        public static implicit operator SteamId(ulong value) => new SteamId { Value = value };

        public bool Equals(SteamId other) => Value == other.Value;
        public override bool Equals(object obj) => obj is SteamId other && Equals(other);
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString();
    }

    /// <summary>A Steam user. The only user here is the local one; friends lists are empty.</summary>
    public struct Friend
    {
        public SteamId Id;

        public Friend(SteamId steamid)
        {
            Id = steamid;
        }

        public string Name => Id.Value == SteamClient.SteamId.Value ? SteamClient.Name : "";

        public override string ToString() => $"{Name} ({Id})";
    }
}
