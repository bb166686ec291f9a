using System.Collections.Generic;
using Steamworks;
using UnityEngine;
using Steamworks.Data;

/// <summary>
/// Holds one team's kit textures. Every Set method keeps the old texture alive for killverzoegerung
/// seconds before destroying it, so players still drawing with it are not left with a destroyed
/// texture.
/// </summary>
public class Team : MonoBehaviour {
    //bool is offline, then in menü start something else
    public bool WappenisOffline = true;
    /// <summary>
    /// These flags and texture fields are reset in Awake, so values set in the Inspector are
    /// overwritten at start.
    /// </summary>
    public bool hasShirtLiga = true;
    public bool hasShirtSponsor = true;
    public bool has2Sponsor = true;
    public bool has3Sponsor = true;
    //if chancing on net, then wait this seonds before kill stuff
    public List<Texture2D> TKillVerz = new List<Texture2D>();
    //if chancing on net, then wait this seonds before kill stuff
    public List<Texture2D> TKillVerzBump = new List<Texture2D>();
    //if chancing on net, then wait this seonds before kill stuff
    public List<Texture2D> TKillVerzHelmets = new List<Texture2D>();

    //everyplayer on field, without torwart
    public List<Player> FeldSpieler = new List<Player>();
    //if offline how long does it wait before it can change shirst
    private float killverzoegerung = 2f;

    //if chancing,wait delay, than just do it again //tw
    public List<Texture2D> TKillVerzTW = new List<Texture2D>();
    //if chancing,wait delay, than just do it again //tw
    public List<Texture2D> TKillVerzBumpTW = new List<Texture2D>();
    //if chancing,wait delay, than just do it again //tw
    public List<Texture2D> TKillVerzHelmetsTW = new List<Texture2D>();
    //if chancing,wait delay, than just do it again //tw
    public List<Texture2D> TKillVerzLegTW = new List<Texture2D>();
    //if chancing,wait delay, than just do it again //tw
    public List<Texture2D> TKillVerzArmTW = new List<Texture2D>();
    //if chancing,wait delay, than just do it again //tw
    public List<Texture2D> TKillVerzStickTW = new List<Texture2D>();


    //public
    //is this homeTeam //weird but goody
    public bool Heimteam;

    //wappen only for this guys offline
    public Texture2D Wappen;
    //liga shirt, et all //fieldPlayer
    public Texture2D LigaT;
    public Texture2D firstSponsorT;
    public Texture2D Sponsor2T;
    public Texture2D Sponsor3T;

    //FeldSpieler
    public Texture2D FeldSpielerShirt; //basic texture
    /// <summary>
    /// True only when this team owns FeldSpielerShirt and must destroy it once it is replaced.
    /// Shared textures are set with false, so they are never destroyed here.
    /// </summary>
    public bool KillShirtFeld = false; //kill in this duch
    public Texture2D FeldSpielerShirtBump;//Bump
    public bool KillShirtFeldBump = false; //kill in this duch
    public Texture2D FeldSpielerShirtHelmets;//maskenbereich
    public bool KillShirtFeldHelmets = false; //kill in this duch
    //FeldSpieler::

    //tw
    public Texture2D TWSpielerShirt;//basic texture, all is shirt, like on the field
    public bool KillShirtTW = false; //kill in this duch
    public Texture2D TWSpielerShirtBump;//Bump
    public bool KillShirtTWBump = false; //kill in this duch
    public Texture2D TWSpielerShirtHelmets;//maskenbereich
    public bool KillShirtTWHelmets = false; //kill in this duch
    public Texture2D TWSpielerShirtLeg;//Beine
    public bool KillShirtTWLeg = false; //kill in this duch
    public Texture2D TWSpielerShirtArm;//arme
    public bool KillShirtTWArm = false; //kill in this duch
    public Texture2D TWSpielerShirtStick;//Schlaghand
    public bool KillShirtTWStick = false; //kill in this duch
    //tw:: //torwartshirt texture

    //player and stick and so are for this guy
    public Player Torwart;

    /// <summary>
    /// Starts every team with no textures and no ownership, so the first Set call queues nothing
    /// for destruction.
    /// </summary>
    void Awake() {
        Wappen = null;
        WappenisOffline = true;
        hasShirtLiga = false;
        hasShirtSponsor = false;
        firstSponsorT = null;
        LigaT = null;
        has2Sponsor = false;
        Sponsor2T = null;
        has3Sponsor = false;
        Sponsor3T = null;
        FeldSpielerShirt = null;
        KillShirtFeld = false; //kill in this duch
        FeldSpielerShirtBump = null;
        KillShirtFeldBump = false; //kill in this duch
        FeldSpielerShirtHelmets = null;
        KillShirtFeldHelmets = false; //kill in this duch
        TWSpielerShirt = null;
        KillShirtTW = false; //kill in this duch
        TWSpielerShirtBump = null;
        KillShirtTWBump = false; //kill in this duch
        TWSpielerShirtHelmets = null;
        KillShirtTWHelmets = false; //kill in this duch
        TWSpielerShirtLeg = null;
        KillShirtTWLeg = false; //kill in this duch
        TWSpielerShirtArm = null;
        KillShirtTWArm = false; //kill in this duch
        TWSpielerShirtStick = null;
        KillShirtTWStick = false; //kill in this duch
    }

    public void MakeSpieler(string verein, string trikot_nr, string trikot_name, string captainFlag, int spielerAussehen, int spielernr, int spielerGroesse, int spielerHelm, int spielerHand, int spielerGewicht, System.Action ReadyCallback) {
        // Slot 0 is always the goalie. Field players use slot spielernr - 1 in FeldSpieler, so 1
        // maps to index 0. A number larger than the list throws.
        if (spielernr == 0) {
            MakeTorwart(verein, trikot_nr, trikot_name, captainFlag, spielerAussehen, spielernr, spielerGroesse, spielerGewicht, ReadyCallback);

        }
        else
        {
            FeldSpieler[spielernr - 1].MakeSpieler(verein, trikot_nr, trikot_name, captainFlag, spielerAussehen, spielerGroesse, spielerHelm, spielerHand, spielerGewicht, ReadyCallback);
        }
    }
    public void MakeTorwart(string verein, string trikot_nr, string trikot_name, string captainFlag, int spielerAussehen, int spielernr, int spielerGroesse, int spielerGewicht, System.Action ReadyCallback) {
            // spielernr is not passed on, because the goalie has a single slot.
            Torwart.MakeTorwart(verein, trikot_nr, trikot_name, captainFlag, spielerAussehen, spielerGroesse, spielerGewicht, ReadyCallback);  
    }

    public Texture2D GetShirtTextureFeld()
    {
        return FeldSpielerShirt;
    }
    /// <summary>
    /// //to change the Feld Player Shirt Texture killen is to check if thing are thrown away or will be used after, true kills
    /// </summary>
    /// <param name="ITex"></param>
    /// <param name="killen"></param>
    public void SetShirtTextureFeld(Texture2D ITex, bool killen = false)
    {
        // Only a texture this team owns is queued. A texture set with killen false is just dropped
        // from the field and left alive.
        if (KillShirtFeld)
        {
            TKillVerz.Add(FeldSpielerShirt);

            // Each queued texture gets its own Invoke, so the queue and the pending calls stay one
            // to one. For example, three quick replacements give three entries and three calls,
            // about 2 s apart from their own start.
            Invoke("KillVerz", killverzoegerung);

            KillShirtFeld = false;
        }
        FeldSpielerShirt = ITex;
        // Ownership now follows the new texture. The next replacement decides from this flag
        // whether it gets destroyed.
        KillShirtFeld = killen;
    }
    /// <summary>
    /// Handles only the oldest queued entry, one per Invoke. If that entry has become the current
    /// shirt again, it is removed from the queue but not destroyed, so the live texture survives.
    /// </summary>
    public void KillVerz()
    {
        // An empty queue does nothing, so extra Invoke calls are harmless.
        if (TKillVerz.Count > 0)
        {
            if (TKillVerz[0] != FeldSpielerShirt)
            {
                Destroy(TKillVerz[0]);
                TKillVerz.RemoveAt(0);
            }
            else
            {
                TKillVerz.RemoveAt(0);
            }
        }
    }

    public Texture2D GetShirtTextureFeldBump()
    {
        return FeldSpielerShirtBump;
    }
    /// <summary>
    /// //to change the Feld Player Shirt Texture for bump killen is to check if thing are thrown away or will be used after, true kills
    /// </summary>
    /// <param name="ITex"></param>
    /// <param name="killen"></param>
    public void SetShirtTextureFeldBump(Texture2D ITex, bool killen = false)
    {
        // Same rule as SetShirtTextureFeld, but for the normal map. Only a texture owned through
        // KillShirtFeldBump is queued for destruction.
        if (KillShirtFeldBump)
        {
            TKillVerzBump.Add(FeldSpielerShirtBump);
            Invoke("KillVerzBump", killverzoegerung);
            KillShirtFeldBump = false;
        }
        FeldSpielerShirtBump = ITex;
        KillShirtFeldBump = killen;
    }
    /// <summary>
    /// Destroys the oldest queued normal map unless it is the current one again. Either way, the
    /// entry leaves the queue.
    /// </summary>
    public void KillVerzBump()
    {
        if (TKillVerzBump.Count > 0)
        {
            if (TKillVerzBump[0] != FeldSpielerShirtBump)
            {
                Destroy(TKillVerzBump[0]);
                TKillVerzBump.RemoveAt(0);
            }
            else
            {
                TKillVerzBump.RemoveAt(0);
            }
        }
    }

    public Texture2D GetShirtTextureFelHelmets()
    {
        return FeldSpielerShirtHelmets;
    }
    /// <summary>
    /// //to change the Feld Player Shirt Helmets Texture killen is to check if thing are thrown away or will be used after, true kills
    /// </summary>
    /// <param name="ITex"></param>
    /// <param name="killen"></param>
    public void SetShirtTextureFeldHelmets(Texture2D ITex, bool killen)
    {
        // Same ownership rule for the helmet texture. killen decides whether the new texture is
        // destroyed on its next replacement.
        if (KillShirtFeldHelmets)
        {
            TKillVerzHelmets.Add(FeldSpielerShirtHelmets);
            Invoke("KillVerzHelmets", killverzoegerung);
            KillShirtFeldHelmets = false;
        }
        FeldSpielerShirtHelmets = ITex;
        KillShirtFeldHelmets = killen;
    }
    /// <summary>
    /// Same ownership rule as KillVerz, for the helmet texture.
    /// </summary>
    public void KillVerzHelmets()
    {
        if (TKillVerzHelmets.Count > 0)
        {
            if (TKillVerzHelmets[0] != FeldSpielerShirtHelmets)
            {
                Destroy(TKillVerzHelmets[0]);
                TKillVerzHelmets.RemoveAt(0);
            }
            else
            {
                TKillVerzHelmets.RemoveAt(0);
            }
        }
    }

    //tw:://

    public Texture2D GetShirtTextureTW()
    {
        return TWSpielerShirt;
    }
    /// <summary>
    /// //TW to change the Feld Player Shirt Texture killen is to check if thing are thrown away or will be used after, true kills
    /// </summary>
    /// <param name="ITex"></param>
    /// <param name="killen"></param>
    public void SetShirtTextureTW(Texture2D ITex, bool killen = false)
    {
        // The goalie kit parts each keep their own flag, queue and Invoke target. The Invoke
        // string must match the method name exactly, or the texture stays queued forever.
        if (KillShirtTW)
        {
            TKillVerzTW.Add(TWSpielerShirt);
            Invoke("KillVerzTW", killverzoegerung);
            KillShirtTW = false;
        }
        TWSpielerShirt = ITex;
        KillShirtTW = killen;
    }
    /// <summary>
    /// Skips destruction if the oldest entry is again the current goalie shirt.
    /// </summary>
    public void KillVerzTW()
    {
        if (TKillVerzTW.Count > 0)
        {
            if (TKillVerzTW[0] != TWSpielerShirt)
            {
                Destroy(TKillVerzTW[0]);
                TKillVerzTW.RemoveAt(0);
            }
            else
            {
                TKillVerzTW.RemoveAt(0);
            }
        }
    }

    //tw::

    public Texture2D GetShirtTextureTWBump()
    {
        return TWSpielerShirtBump;
    }
    /// <summary>
    /// //Tw to change the Feld Player Shirt Texture for bump killen is to check if thing are thrown away or will be used after, true kills
    /// </summary>
    /// <param name="ITex"></param>
    /// <param name="killen"></param>
    public void SetShirtTextureTWBump(Texture2D ITex, bool killen = false)
    {
        // The goalie normal map follows the same queue-then-destroy rule, with its own delay.
        if (KillShirtTWBump)
        {
            TKillVerzBumpTW.Add(TWSpielerShirtBump);
            Invoke("KillVerzBumpTW", killverzoegerung);
            KillShirtTWBump = false;
        }
        TWSpielerShirtBump = ITex;
        KillShirtTWBump = killen;
    }
    /// <summary>
    /// Same ownership rule as KillVerz, for the goalie normal map.
    /// </summary>
    public void KillVerzBumpTW()
    {
        if (TKillVerzBumpTW.Count > 0)
        {
            if (TKillVerzBumpTW[0] != TWSpielerShirtBump)
            {
                Destroy(TKillVerzBumpTW[0]);
                TKillVerzBumpTW.RemoveAt(0);
            }
            else
            {
                TKillVerzBumpTW.RemoveAt(0);
            }
        }
    }

    //tw::/
    public Texture2D GetShirtTextureTWHelmets()
    {
        return TWSpielerShirtHelmets;
    }
    /// <summary>
    /// //Tw to change the Feld Player Shirt Helmets Texture killen is to check if thing are thrown away or will be used after, true kills
    /// </summary>
    /// <param name="ITex"></param>
    /// <param name="killen"></param>
    public void SetShirtTextureTWHelmets(Texture2D ITex, bool killen)
    {
        // Same ownership rule, for the goalie helmet texture.
        if (KillShirtTWHelmets)
        {
            TKillVerzHelmetsTW.Add(TWSpielerShirtHelmets);
            Invoke("KillVerzHelmetsTW", killverzoegerung);
            KillShirtTWHelmets = false;
        }
        TWSpielerShirtHelmets = ITex;
        KillShirtTWHelmets = killen;
    }
    /// <summary>
    /// Same ownership rule as KillVerz, for the goalie helmet texture.
    /// </summary>
    public void KillVerzHelmetsTW()
    {
        if (TKillVerzHelmetsTW.Count > 0)
        {
            if (TKillVerzHelmetsTW[0] != TWSpielerShirtHelmets)
            {
                Destroy(TKillVerzHelmetsTW[0]);
                TKillVerzHelmetsTW.RemoveAt(0);
            }
            else
            {
                TKillVerzHelmetsTW.RemoveAt(0);
            }
        }
    }

    public Texture2D GetShirtTextureTWLegs()
    {
        return TWSpielerShirtLeg;
    }
    /// <summary>
    /// //Tw to change the Feld Player Legs Texture killen is to check if thing are thrown away or will be used after, true kills
    /// </summary>
    /// <param name="ITex"></param>
    /// <param name="killen"></param>
    public void SetShirtTextureTWLeg(Texture2D ITex, bool killen)
    {
        // Same ownership rule, for the goalie leg texture.
        if (KillShirtTWLeg)
        {
            TKillVerzLegTW.Add(TWSpielerShirtLeg);
            Invoke("KillVerzLegTW", killverzoegerung);
            KillShirtTWLeg = false;
        }
        TWSpielerShirtLeg = ITex;
        KillShirtTWLeg = killen;
    }
    /// <summary>
    /// Same ownership rule as KillVerz, for the goalie leg texture.
    /// </summary>
    public void KillVerzLegTW()
    {
        if (TKillVerzLegTW.Count > 0)
        {
            if (TKillVerzLegTW[0] != TWSpielerShirtLeg)
            {
                Destroy(TKillVerzLegTW[0]);
                TKillVerzLegTW.RemoveAt(0);
            }
            else
            {
                TKillVerzLegTW.RemoveAt(0);
            }
        }
    }

    public Texture2D GetShirtTextureTWArms()
    {
        return TWSpielerShirtArm;
    }
    /// <summary>
    /// //Tw to change the Feld Player Arms Texture killen is to check if thing are thrown away or will be used after, true kills
    /// </summary>
    /// <param name="ITex"></param>
    /// <param name="killen"></param>
    public void SetShirtTextureTWArm(Texture2D ITex, bool killen)
    {
        // Same ownership rule, for the goalie arm texture.
        if (KillShirtTWArm)
        {
            TKillVerzArmTW.Add(TWSpielerShirtArm);
            Invoke("KillVerzArmTW", killverzoegerung);
            KillShirtTWArm = false;
        }
        TWSpielerShirtArm = ITex;
        KillShirtTWArm = killen;
    }
    /// <summary>
    /// Same ownership rule as KillVerz, for the goalie arm texture.
    /// </summary>
    public void KillVerzArmTW()
    {
        if (TKillVerzArmTW.Count > 0)
        {
            if (TKillVerzArmTW[0] != TWSpielerShirtArm)
            {
                Destroy(TKillVerzArmTW[0]);
                TKillVerzArmTW.RemoveAt(0);
            }
            else
            {
                TKillVerzArmTW.RemoveAt(0);
            }
        }
    }

    public Texture2D GetShirtTextureTWSticks()
    {
        return TWSpielerShirtStick;
    }
    /// <summary>
    /// //Tw to change the Feld Player Sticks Texture killen is to check if thing are thrown away or will be used after, true kills
    /// </summary>
    /// <param name="ITex"></param>
    /// <param name="killen"></param>
    public void SetShirtTextureTWStick(Texture2D ITex, bool killen)
    {
        // Same ownership rule, for the goalie stick texture.
        if (KillShirtTWStick)
        {
            TKillVerzStickTW.Add(TWSpielerShirtStick);
            Invoke("KillVerzStickTW", killverzoegerung);
            KillShirtTWStick = false;
        }
        TWSpielerShirtStick = ITex;
        KillShirtTWStick = killen;
    }
    /// <summary>
    /// Same ownership rule as KillVerz, for the goalie stick texture.
    /// </summary>
    public void KillVerzStickTW()
    {
        if (TKillVerzStickTW.Count > 0)
        {
            if (TKillVerzStickTW[0] != TWSpielerShirtStick)
            {
                Destroy(TKillVerzStickTW[0]);
                TKillVerzStickTW.RemoveAt(0);
            }
            else
            {
                TKillVerzStickTW.RemoveAt(0);
            }
        }
    }

    public Texture2D GetShirtLiga()
    {
        return LigaT;
    }

    public Texture2D GetShirtSponsor()
    {
        return firstSponsorT;
    }
    public Texture2D GetShirtSponsor2()
    {
        return Sponsor2T;
    }
    public Texture2D GetShirtSponsor3()
    {
        return Sponsor3T;
    }

    public Texture2D GetWappen()
    {
        return Wappen;
    }
}
