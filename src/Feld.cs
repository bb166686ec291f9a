/*
 * One reel symbol slot whose value the reel overwrites after each stop and which win lines compare
 * across three reels.
 */
using UnityEngine;

public class Feld
{
    public enum rollenStellung { kirsche, banane, apfel, traube, zitrone, hauptgewinn }
    private rollenStellung r_Stellung;

    public Feld(rollenStellung neueStellung) {
        r_Stellung = neueStellung;
    }

    public rollenStellung getStellung() {
        return r_Stellung;
    }

    public void setStellung(rollenStellung neueStellung) {
        r_Stellung = neueStellung;
    }
}
