/*
 * Works out club finance figures for the game's economy: ticket prices, coach salary, merchandise
 * and media income, and loan interest rates. Most amounts are integers that
 * Wirtschaft.AddInflation or Wirtschaft.GetInflation adjust. Everything is static, so
 * s_Kartenpreis and s_Zinssatz are shared by all callers. InitZinssaetze reads the world calendar
 * through Main.instance, so it must run after the game world exists.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class Bilanz_H
{
    #region Finanzkonten
    /// <summary>
    /// Numeric account keys: income 3–8, expenses 9–16, contract entries 17–28 with gaps.
    /// BL_AUS_SPIELER and BL_AUS_FANARTIKEL also serve as plain numbers in the salary and ticket
    /// maths.
    /// </summary>
    public const int BL_EIN_SPONSOREN = 3;
    public const int BL_EIN_ZUSCHAUER = 4;
    public const int BL_EIN_TRANSFER = 5;
    public const int BL_EIN_FANARTIKEL = 6;
    public const int BL_EIN_FERNSEHEN = 7;
    public const int BL_EIN_SONSTIGES = 8;

    public const int BL_AUS_HALLENUMBAU = 9;
    public const int BL_AUS_SPIELER = 10;
    public const int BL_AUS_ANGESTELLTE = 11;
    public const int BL_AUS_TRANSFER = 12;
    public const int BL_AUS_JUGEND = 13;
    public const int BL_AUS_AMATEURE = 14;
    public const int BL_AUS_FANARTIKEL = 15;
    public const int BL_AUS_SONSTIGES = 16;

    public const int VTR_SPONSOR = 17;
    public const int VTR_TRAINER = 19;
    public const int VTR_MANAGER = 21;
    public const int VTR_TWTRAINER = 23;
    public const int VTR_HALLENWERBUNG = 24;
    public const int VTR_NSPONSOR1 = 26;
    public const int VTR_NSPONSOR2 = 28;
    #endregion

    public static bool VerzKalkaus = false;

    public static int[] s_FanartikelEinkauf = { 1500, 400, 320, 400, 150, 300, 200, 100, 60, 80 };
    /// <summary>
    /// Base ticket prices. GetAkzKartenpreise bases its results on entries 0 and 1 only and works
    /// on a copy.
    /// </summary>
    public static int[] s_Kartenpreis = { 1500, 2500, 1000, 12500 };
    private static bool s_AnzeigeKalkulation = true;
    private static int WirtschaftenNoetigVereineAnzahl = 0;
    public static ushort[] s_Zinssatz = { 25, 75, 110 };

    #region public
    public static void GetAkzKartenpreise(ref int Sitzbank, ref int Schalensitz, ref int Stehplatz, ref int VIP, int Ligastufe, Verein Mannschaft)
    {
        Verein Verein = Mannschaft;
        int[] ArKartenpreis = new int[4];
        int t = 0;
        int i;

        for (int x = 0; x < 4; x++)
            ArKartenpreis[x] = s_Kartenpreis[x];

        // Masking with BL_AUS_FANARTIKEL (15) keeps the low four bits, so t runs from -4 to 11. At
        // t = 11, entry 0 gains 1500*11/20 = 825.
        t = (Verein.m_Fans.m_Fanaufmax & Bilanz_H.BL_AUS_FANARTIKEL) - 4;
        ArKartenpreis[0] += ArKartenpreis[0] * t / 20;
        ArKartenpreis[1] += (ArKartenpreis[1] * t) >> 4;
        if (Ligastufe > 1)
        {
            // The shifts net to 2^(Ligastufe+1), giving a cut of 28% at tier 2, 36% at 3 and 52%
            // at 4. Tier 5 gives 84%, which is capped to 75.
            t = 20 + (6 << Ligastufe) - (3 << Ligastufe) - (1 << Ligastufe);
            if (t > 75)
                t = 75;
            ArKartenpreis[0] -= (t * ArKartenpreis[0]) / 100;
            ArKartenpreis[1] -= (t * ArKartenpreis[1]) / 100;
        }
        t = 0;
        if (t > 0)
        {
            ArKartenpreis[0] += ArKartenpreis[0] * t / 100;
            ArKartenpreis[1] += ArKartenpreis[1] * t / 100;
        }
        // GetInflation is applied per mille, so a value of 20 adds 2%.
        t = Wirtschaft.GetInflation();
        ArKartenpreis[0] += ArKartenpreis[0] * t / 1000;
        ArKartenpreis[1] += ArKartenpreis[1] * t / 1000;
        Schalensitz = ArKartenpreis[0];
        Sitzbank = ArKartenpreis[1];
        i = 1 + RandN.Int(3);
        // Standing price is half the Sitzbank price plus 5*i percent of it. With 2500 and i = 2,
        // that is 1250 + 125 = 1375.
        ArKartenpreis[2] = ArKartenpreis[1] / 2 + 5 * (ArKartenpreis[1] * i) / 100;
        i = 1 + RandN.Int(2);
        // VIP price is the Schalensitz price times (3 + i).
        ArKartenpreis[3] = ArKartenpreis[0] * 3 + ArKartenpreis[0] * i;
        Stehplatz = ArKartenpreis[2];
        VIP = ArKartenpreis[3];
    }
    public static uint GetJugendBetrag( float DSStaerke )
    {
        uint Betrag = 1;

        return Betrag;
    }
    public static void SpielBeenden(Spiel Spiel, bool national, bool international, bool Pokal, bool Laenderspiel)
    {
    }
    public static uint GetTrainerGehalt( int Level, int Ligastufe, bool Profiliga )
    {
        uint Betrag;
        int i;
        Betrag = 130000; 
        // Each level below BL_AUS_SPIELER (10) divides by 1.2, and each tier above 1 divides by
        // 1.6. Level 9 at tier 2 gives 108333, then 67708. Multiplying before dividing keeps
        // integer precision.
        for (i = BL_AUS_SPIELER; i > Level; i-- )
        {
            Betrag *= 100;
            Betrag /= 120;
        }
        for (i = 1; i < Ligastufe; i++ )
        {
            Betrag *= 100;
            Betrag /= 160;
        }
        Wirtschaft.AddInflation(ref Betrag);
        return Betrag;
    }
    /// <summary>
    /// Profiliga clubs in tier 3 or lower gain 50%. Non-Profiliga clubs in tiers 1–2 are halved.
    /// Other cases stay unchanged.
    /// </summary>
    public static void ChangeBetrag( ref uint Betrag, int Ligastufe, bool Profiliga )
    {
        if ((Ligastufe > 2) & Profiliga)
            Betrag = Betrag + (Betrag >> 1);
        if (Ligastufe<3 && !Profiliga)
        {
            Betrag = Betrag >> 1;
        }
    }

    public static uint GetFanartikelBetrag(int Fanzahl, int Dauerkarten)
    {
        uint Betrag;
        // Pays 25 per head. For 10000 fans and 2000 season tickets: 6000*50 = 300000.
        Betrag = (uint)((((Fanzahl + Dauerkarten) >> 1) * 50));
        Wirtschaft.AddInflation(ref Betrag);
        return Betrag;
    }
    public static uint GetMedienBetrag( int Ligastufe )
    {
        uint Betrag = 0;
        // Only tier 1 or better gets media money. Other tiers get 0 before inflation.
        if (Ligastufe <= 1)
            Betrag = 50000;
        Wirtschaft.AddInflation(ref Betrag);
        return Betrag;
    }
    public static uint GetSponsorenpoolBetrag( int Fanlage, int WirtLage, int Ligastufe, int lastPos, int maxPos, ref int Teilnehmer )
    {
        uint Betrag = 1;

        return Betrag;
    }
    public static uint GetWerbungsBetrag(int Fanzahl, int Hallenplaetze, int Anzeigetafel, int Ligastufe, int lastPos, int maxPos, int Werbeflaechen)
    { 
        uint Betrag = 1;

        return Betrag;
    }
    public static uint GetSponsorBetrag(int Fanzahl, int WirtLage, int Ligastufe, int lastPos, int maxPos, int was = 0)
    {
        uint Betrag = 1;

        return Betrag;
    }
    public static void InitZinssaetze()
    {
        int t, z;
        //Darlehenszinsen
        t = (int)Main.instance.GetSpielewelt().weltKalender.getaktJahr() + 3;
        // A nine-year cycle. z peaks at 30 when t = 4 and drops to 0 at t = 0 and t = 8; at t = 2
        // it is 23.
        t = t % 9;
        z = -(((t - 4) * (t - 4) * (30) >> 4) - (30));
        // z*3>>2 is three quarters of z, because * binds tighter than >>. These results replace
        // the defaults in s_Zinssatz.
        s_Zinssatz[0] = (ushort)(15 + (z * 3 >> 2) + RandN.Int((z >> 2) + 1));
        s_Zinssatz[1] = (ushort)((50 + 25) + (z * 3 >> 2) + RandN.Int((z >> 2) + 7));
        s_Zinssatz[2] = (ushort)(s_Zinssatz[1] + z + RandN.Int(20));//Darlehenszinsen (Privat)
    }

    public static uint GetAmateurBetrag( float DSStaerke, int WSSituation )
    {
        uint Betrag = 1;

        return Betrag;
    }
    public static void Anpassen(ref uint Jahr, ref uint Prm1, ref uint Prm2, ref uint Prm3)
    { 
        // Truncates Jahr and Prm2 to multiples of 100, and Prm1 and Prm3 to multiples of 10. For
        // example, 1234 becomes 1200.
        Jahr = Jahr / 100;
        Jahr = Jahr * 100;
        Prm1 = Prm1 / 10;
        Prm1 = Prm1 * 10;
        Prm2 = Prm2 / 100;
        Prm2 = Prm2 * 100;
        Prm3 = Prm3 / 10;
        Prm3 = Prm3 * 10;
    }
    #endregion
}
