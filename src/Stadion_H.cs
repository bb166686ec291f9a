/// <summary>
/// The stadium hall types. Hall type t is built from the stand blocks
/// s_HallentypAufbau[s_HallentypAufbauPos[t]] up to (not including) s_HallentypAufbau[s_HallentypAufbauPos[t + 1]];
/// block b seats s_intPlatzanzahl[b] spectators. Types run from 0 to 14, so s_HallentypAufbauPos has
/// 16 entries. s_HallentypMiete is the yearly rent per hall type, indexed by type + 1 (index 0 for
/// a stadium without a hall type, see Stadion.Miete).
/// </summary>
public class Stadion_H
{
    /// <summary>
    /// The stand blocks: small stand, back straight, main stand, curve, upper tier.
    /// </summary>
    public static int[] s_intPlatzanzahl = new int[] { 1000, 3000, 5000, 8000, 12000 };

    public static byte[] s_HallentypAufbau = new byte[]
    {
        0,                  // 0:  1000
        0, 0,               // 1:  2000
        1,                  // 2:  3000
        2,                  // 3:  5000
        1, 2,               // 4:  8000
        2, 2,               // 5:  10000
        2, 3,               // 6:  13000
        2, 2, 3,            // 7:  18000
        2, 3, 3,            // 8:  21000
        2, 3, 3, 4,         // 9:  33000
        2, 2, 3, 3, 4,      // 10: 38000
        2, 3, 3, 4, 4,      // 11: 45000
        2, 2, 3, 3, 4, 4,   // 12: 50000
        2, 2, 3, 3, 3, 3, 4, 4,     // 13: 66000
        2, 2, 3, 3, 3, 3, 4, 4, 4, 4 // 14: 90000
    };

    public static int[] s_HallentypAufbauPos = new int[] { 0, 1, 3, 4, 5, 7, 9, 11, 14, 17, 21, 26, 31, 37, 45, 55 };

    public static uint[] s_HallentypMiete = new uint[]
    {
        50000, 20000, 35000, 50000, 80000, 120000, 160000, 200000, 280000,
        330000, 500000, 580000, 700000, 800000, 1000000, 1400000
    };
}
