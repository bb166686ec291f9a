/*
 * Builds and serves random text pools for a match newspaper. FillZeitungsTexte loads dozens of
 * static string lists from Sprache.ZText keys. The get methods then merge every pool whose
 * condition fits the match (result, goal total, margin, competition or player status) into a
 * temporary list. They draw one entry with UnityEngine.Random.Range and pass it to a Remove method
 * for their group. That Remove deletes the string from each pool of the group that holds it, and
 * refills a pool from its Fill method once it is empty, so texts in those pools do not repeat
 * until the pool is used up. FillZeitungsTexte has to run before any getter, because every pool is
 * a static list shared by all callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Has no instance state: every pool is a static List&lt;string&gt;, so one filled set of pools
/// serves every newspaper the program builds until the lists are refilled.
/// </summary>
public class ZeitungsTexte
{
    /// <summary>
    /// Fills the three pool groups: headlines with title lines, article bodies, and player texts.
    /// The groups share no list, so their order here does not change the result. All three must
    /// have run before the first getter call, otherwise the getters find empty pools and return an
    /// empty string.
    /// </summary>
    public static void FillZeitungsTexte()
    {
        // Also fills the league and cup title pools, not only the match headline pools.
        FillUeberschriften();
        FillTexte();
        FillSpielerTexte();
    }


    /// <summary>
    /// Loads the match headline pools read by getUeberschriftString, then the title pools read by
    /// getTitelString, getTitelStringTitel and getUeberschriftStringTitel. Four of those title
    /// fills (LigaSpielMeisterText, PokalSpielMeisterText, PokalSiegerHeadline, MeisterHeadline)
    /// append without clearing, so they expect their lists to be empty when they are called.
    /// </summary>
    public static void FillUeberschriften()
    {
        // These three general pools sit outside the win/loss/draw switch in getUeberschriftString.
        // AllgemeinUeberschrift joins every headline draw, while the Torreich and Knapp pools join
        // only when the goal-total or margin test passes.
        FillAllgemeineTorreichUeberschriften();
        FillAllgemeineUeberschriften();
        FillAllgemeineKnappUeberschriften();

        // Win pools are offered only when the focused club won. Which side that is depends on
        // vereinsFokus in getUeberschriftString.
        FillSiegAllgemeinUeberschriften();
        FillSiegTorarmUeberschriften();
        FillSiegTorreichUeberschriften();
        FillSiegDeutlichUeberschriften();
        FillSiegKnappUeberschriften();
        FillSiegKeinGegentorUeberschriften();

        // Loss pools are the mirror of the win pools, judged from the focused club's side.
        FillNiederlageAllgemeinUeberschriften();
        FillNiederlageTorarmUeberschriften();
        FillNiederlageTorreichUeberschriften();
        FillNiederlageDeutlichUeberschriften();
        FillNiederlageKnappUeberschriften();
        FillNiederlageKeinTorUeberschriften();

        // Draw pools are chosen by the switch's default branch, which covers ergebnis -1.
        FillUnentschiedenAllgemeinUeberschriften();
        FillUnentschiedenTorarmUeberschriften();
        FillUnentschiedenTorreichUeberschriften();
        FillUnentschiedenKeinTorUeberschriften();

        // Keys 412 to 418 also come back in PokalSpielTextKurz below, so both cup pools hold those
        // seven texts.
        FillLigaSpielText();
        FillPokalSpielText();

        // These title-page pools are drawn by getTitelStringTitel.
        FillLigaSpielMeisterText();
        FillPokalSpielMeisterText();

        // These headline pools are drawn by getUeberschriftStringTitel, cup or league by the last
        // match's istPokalspiel flag.
        FillPokalSiegerHeadline();
        FillMeisterHeadline();

        // Filled after PokalSpielText, but the order does not matter: each fill only touches its
        // own list.
        FillPokalSpielTextKurz();
    }

    /// <summary>
    /// Loads the article-body counterparts of the headline pools. No article pool exists for a
    /// general narrow margin, so getArtikelString has no counterpart to AllgemeinKnappUeberschrift.
    /// </summary>
    public static void FillTexte()
    {
        FillAllgemeineTorreichTexte();
        FillAllgemeineTexte();

        FillSiegAllgemeinTexte();
        FillSiegTorarmTexte();
        FillSiegTorreichTexte();
        FillSiegDeutlichTexte();
        FillSiegKnappTexte();
        FillSiegKeinGegentorTexte();

        FillNiederlageAllgemeinTexte();
        FillNiederlageTorarmTexte();
        FillNiederlageTorreichTexte();
        FillNiederlageDeutlichTexte();
        FillNiederlageKnappTexte();
        FillNiederlageKeinTorTexte();

        FillUnentschiedenAllgemeinTexte();
        FillUnentschiedenTorarmTexte();
        FillUnentschiedenTorreichTexte();
        FillUnentschiedenKeinTorTexte();
    }

    /// <summary>
    /// Three keys. getUeberschriftString adds this pool only for a goal total above 4. For example,
    /// 3:2 (total 5) qualifies, but 2:2 (total 4) does not.
    /// </summary>
    private static void FillAllgemeineTorreichUeberschriften()
    {
        // Clearing first means a refill from RemoveBenutzteUeberschrift, or a second
        // FillZeitungsTexte, leaves exactly these three entries and never stacks copies.
        AllgemeinTorreichUeberschrift.Clear();
        AllgemeinTorreichUeberschrift.Add(Sprache.ZText(1));
        AllgemeinTorreichUeberschrift.Add(Sprache.ZText(419));
        AllgemeinTorreichUeberschrift.Add(Sprache.ZText(420));
    }

    /// <summary>
    /// Seven keys, 412 to 418, the same as the first seven of PokalSpielText. getTitelString uses
    /// this shorter pool when Pokal_H.istKleinerPokal returns true for the last match's cup type.
    /// </summary>
    private static void FillPokalSpielTextKurz()
    {
        // Cleared so a refill from RemoveTitelText brings the count back to exactly seven.
        PokalSpielTextKurz.Clear();
        PokalSpielTextKurz.Add(Sprache.ZText(412));
        PokalSpielTextKurz.Add(Sprache.ZText(413));
        PokalSpielTextKurz.Add(Sprache.ZText(414));
        PokalSpielTextKurz.Add(Sprache.ZText(415));
        PokalSpielTextKurz.Add(Sprache.ZText(416));
        PokalSpielTextKurz.Add(Sprache.ZText(417));
        PokalSpielTextKurz.Add(Sprache.ZText(418));
    }

    /// <summary>
    /// Twelve keys: the seven shared with PokalSpielTextKurz plus 439 to 443. getTitelString uses
    /// this pool for cup matches where istKleinerPokal is false.
    /// </summary>
    private static void FillPokalSpielText()
    {
        // Cleared so each refill from RemoveTitelText restarts at twelve entries.
        PokalSpielText.Clear();
        PokalSpielText.Add(Sprache.ZText(412));
        PokalSpielText.Add(Sprache.ZText(413));
        PokalSpielText.Add(Sprache.ZText(414));
        PokalSpielText.Add(Sprache.ZText(415));
        PokalSpielText.Add(Sprache.ZText(416));
        PokalSpielText.Add(Sprache.ZText(417));
        PokalSpielText.Add(Sprache.ZText(418));
        // The five extra keys are the only entries a cup title can take from this pool that the
        // short pool does not hold.
        PokalSpielText.Add(Sprache.ZText(439));
        PokalSpielText.Add(Sprache.ZText(440));
        PokalSpielText.Add(Sprache.ZText(441));
        PokalSpielText.Add(Sprache.ZText(442));
        PokalSpielText.Add(Sprache.ZText(443));
    }

    /// <summary>
    /// Twenty-six keys in two runs of thirteen, 426 to 438 and 468 to 480. getTitelString draws
    /// from this pool for every non-cup match.
    /// </summary>
    private static void FillLigaSpielText()
    {
        // Cleared so a refill after the pool is used up returns to exactly twenty-six entries.
        LigaSpielText.Clear();
        LigaSpielText.Add(Sprache.ZText(426));
        LigaSpielText.Add(Sprache.ZText(427));
        LigaSpielText.Add(Sprache.ZText(428));
        LigaSpielText.Add(Sprache.ZText(429));
        LigaSpielText.Add(Sprache.ZText(430));
        LigaSpielText.Add(Sprache.ZText(431));
        LigaSpielText.Add(Sprache.ZText(432));
        LigaSpielText.Add(Sprache.ZText(433));
        LigaSpielText.Add(Sprache.ZText(434));
        LigaSpielText.Add(Sprache.ZText(435));
        LigaSpielText.Add(Sprache.ZText(436));
        LigaSpielText.Add(Sprache.ZText(437));
        LigaSpielText.Add(Sprache.ZText(438));

        // The second run joins the same pool, so each of the twenty-six entries has the same
        // chance of 1 in 26 while the pool is full.
        LigaSpielText.Add(Sprache.ZText(468));
        LigaSpielText.Add(Sprache.ZText(469));
        LigaSpielText.Add(Sprache.ZText(470));
        LigaSpielText.Add(Sprache.ZText(471));
        LigaSpielText.Add(Sprache.ZText(472));
        LigaSpielText.Add(Sprache.ZText(473));
        LigaSpielText.Add(Sprache.ZText(474));
        LigaSpielText.Add(Sprache.ZText(475));
        LigaSpielText.Add(Sprache.ZText(476));
        LigaSpielText.Add(Sprache.ZText(477));
        LigaSpielText.Add(Sprache.ZText(478));
        LigaSpielText.Add(Sprache.ZText(479));
        LigaSpielText.Add(Sprache.ZText(480));
    }

    /// <summary>
    /// Six keys and no Clear. RemoveTitelText calls this only after the list has dropped to zero,
    /// so on that path the count goes back to six.
    /// </summary>
    private static void FillLigaSpielMeisterText()
    {
        // Keys 444 to 448 form a run; key 425 is added separately below.
        LigaSpielMeisterText.Add(Sprache.ZText(444));
        LigaSpielMeisterText.Add(Sprache.ZText(445));
        LigaSpielMeisterText.Add(Sprache.ZText(446));
        LigaSpielMeisterText.Add(Sprache.ZText(447));
        LigaSpielMeisterText.Add(Sprache.ZText(448));

        LigaSpielMeisterText.Add(Sprache.ZText(425));
    }

    /// <summary>
    /// Six keys: 454, 455, 456, 459, 461 and 466. Like the league version, this appends without
    /// clearing and relies on the list being empty when RemoveTitelText refills it.
    /// </summary>
    private static void FillPokalSpielMeisterText()
    {
        PokalSpielMeisterText.Add(Sprache.ZText(454));
        PokalSpielMeisterText.Add(Sprache.ZText(455));
        PokalSpielMeisterText.Add(Sprache.ZText(456));
        PokalSpielMeisterText.Add(Sprache.ZText(459));
        PokalSpielMeisterText.Add(Sprache.ZText(461));

        PokalSpielMeisterText.Add(Sprache.ZText(466));
    }

    /// <summary>
    /// Six keys: 457, 460, 462 to 464 and 465. getUeberschriftStringTitel reads this pool for cup
    /// matches, and RemoveTitelText refills it once it is empty.
    /// </summary>
    private static void FillPokalSiegerHeadline()
    {
        PokalSiegerHeadline.Add(Sprache.ZText(457));
        PokalSiegerHeadline.Add(Sprache.ZText(460));
        PokalSiegerHeadline.Add(Sprache.ZText(462));
        PokalSiegerHeadline.Add(Sprache.ZText(463));
        PokalSiegerHeadline.Add(Sprache.ZText(464));

        PokalSiegerHeadline.Add(Sprache.ZText(465));
    }


    /// <summary>
    /// Six keys: 449 to 453 plus 424. This is the league-side pool of getUeberschriftStringTitel,
    /// appended without a Clear in the same way as the other three title pools.
    /// </summary>
    private static void FillMeisterHeadline()
    {
        MeisterHeadline.Add(Sprache.ZText(449));
        MeisterHeadline.Add(Sprache.ZText(450));
        MeisterHeadline.Add(Sprache.ZText(451));
        MeisterHeadline.Add(Sprache.ZText(452));
        MeisterHeadline.Add(Sprache.ZText(453));

        MeisterHeadline.Add(Sprache.ZText(424));
    }

    /// <summary>
    /// Only one entry, so each use empties the pool and RemoveBenutzterText reloads it at once. In
    /// effect this text is a candidate in every article whose goal total is above 5.
    /// </summary>
    private static void FillAllgemeineTorreichTexte()
    {
        AllgemeinTorreichText.Clear();
        AllgemeinTorreichText.Add(Sprache.ZText(2));
    }

    /// <summary>
    /// Three keys, offered in getUeberschriftString whenever the margin is exactly one goal,
    /// whichever side won.
    /// </summary>
    private static void FillAllgemeineKnappUeberschriften()
    {
        AllgemeinKnappUeberschrift.Clear();
        AllgemeinKnappUeberschrift.Add(Sprache.ZText(3));
        AllgemeinKnappUeberschrift.Add(Sprache.ZText(4));
        AllgemeinKnappUeberschrift.Add(Sprache.ZText(5));
    }

    /// <summary>
    /// Three keys. This pool joins every headline draw, whatever the score, so a general headline
    /// is possible for any match.
    /// </summary>
    private static void FillAllgemeineUeberschriften()
    {
        AllgemeinUeberschrift.Clear();
        AllgemeinUeberschrift.Add(Sprache.ZText(6));
        AllgemeinUeberschrift.Add(Sprache.ZText(7));
        AllgemeinUeberschrift.Add(Sprache.ZText(8));
    }

    /// <summary>
    /// One key. getArtikelString adds this pool to every article, and a single-entry pool refills
    /// the moment it is used, so this text stays a candidate for every article.
    /// </summary>
    private static void FillAllgemeineTexte()
    {
        AllgemeinText.Clear();
        AllgemeinText.Add(Sprache.ZText(9));
    }

    /// <summary>
    /// Twenty-two keys: 10 to 25 (sixteen), then 27 to 29 and 30 to 32 (six). Key 26 is skipped
    /// here and appears in SpielerVerletztTexte. This is the largest win headline pool, so it
    /// dominates most win headline draws.
    /// </summary>
    private static void FillSiegAllgemeinUeberschriften()
    {
        SiegAllgemeinUeberschrift.Clear();
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(10));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(11));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(12));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(13));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(14));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(15));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(16));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(17));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(18));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(19));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(20));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(21));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(22));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(23));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(24));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(25));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(27));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(28));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(29));

        SiegAllgemeinUeberschrift.Add(Sprache.ZText(30));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(31));
        SiegAllgemeinUeberschrift.Add(Sprache.ZText(32));
    }

    /// <summary>
    /// Five keys, 35 and 37 to 40. Keys 33, 34, 36 and 41 from the same range go into
    /// SiegDeutlichText instead.
    /// </summary>
    private static void FillSiegAllgemeinTexte()
    {
        SiegAllgemeinText.Clear();
        SiegAllgemeinText.Add(Sprache.ZText(35));
        SiegAllgemeinText.Add(Sprache.ZText(37));
        SiegAllgemeinText.Add(Sprache.ZText(38));
        SiegAllgemeinText.Add(Sprache.ZText(39));
        SiegAllgemeinText.Add(Sprache.ZText(40));
    }

    /// <summary>
    /// One key. getUeberschriftString adds it for a win with a goal total of at most 1, which can
    /// only be 1:0 or 0:1.
    /// </summary>
    private static void FillSiegTorarmUeberschriften()
    {
        SiegTorarmUeberschrift.Clear();
        SiegTorarmUeberschrift.Add(Sprache.ZText(42));
    }

    /// <summary>
    /// Two keys, offered for the same 1:0 or 0:1 wins in getArtikelString.
    /// </summary>
    private static void FillSiegTorarmTexte()
    {
        SiegTorarmText.Clear();
        SiegTorarmText.Add(Sprache.ZText(43));
        SiegTorarmText.Add(Sprache.ZText(44));
    }

    /// <summary>
    /// Three keys, used when a won match has a goal total of 4 or more in the headline getter.
    /// </summary>
    private static void FillSiegTorreichUeberschriften()
    {
        SiegTorreichUeberschrift.Clear();
        SiegTorreichUeberschrift.Add(Sprache.ZText(45));
        SiegTorreichUeberschrift.Add(Sprache.ZText(46));
        SiegTorreichUeberschrift.Add(Sprache.ZText(47));
    }

    /// <summary>
    /// Four keys, with 353 placed between 49 and 50. Order has no effect because the getter draws
    /// by uniform random index.
    /// </summary>
    private static void FillSiegTorreichTexte()
    {
        SiegTorreichText.Clear();
        SiegTorreichText.Add(Sprache.ZText(48));
        SiegTorreichText.Add(Sprache.ZText(49));
        SiegTorreichText.Add(Sprache.ZText(353));
        SiegTorreichText.Add(Sprache.ZText(50));
    }

    /// <summary>
    /// Ten keys, 51 to 60. The headline getter treats a win by two or more goals as clear, so 2:0
    /// already qualifies.
    /// </summary>
    private static void FillSiegDeutlichUeberschriften()
    {
        SiegDeutlichUeberschrift.Clear();
        SiegDeutlichUeberschrift.Add(Sprache.ZText(51));
        SiegDeutlichUeberschrift.Add(Sprache.ZText(52));
        SiegDeutlichUeberschrift.Add(Sprache.ZText(53));
        SiegDeutlichUeberschrift.Add(Sprache.ZText(54));
        SiegDeutlichUeberschrift.Add(Sprache.ZText(55));
        SiegDeutlichUeberschrift.Add(Sprache.ZText(56));
        SiegDeutlichUeberschrift.Add(Sprache.ZText(57));
        SiegDeutlichUeberschrift.Add(Sprache.ZText(58));
        SiegDeutlichUeberschrift.Add(Sprache.ZText(59));
        SiegDeutlichUeberschrift.Add(Sprache.ZText(60));

    }

    /// <summary>
    /// Nineteen keys: fifteen from 61 to 75 and four extra from the 33 to 41 range.
    /// getArtikelString needs a margin of three or more, so a 2:0 win gets a clear-win headline but
    /// not a clear-win article.
    /// </summary>
    private static void FillSiegDeutlichTexte()
    {
        SiegDeutlichText.Clear();
        SiegDeutlichText.Add(Sprache.ZText(61));
        SiegDeutlichText.Add(Sprache.ZText(62));
        SiegDeutlichText.Add(Sprache.ZText(63));
        SiegDeutlichText.Add(Sprache.ZText(64));
        SiegDeutlichText.Add(Sprache.ZText(65));
        SiegDeutlichText.Add(Sprache.ZText(66));
        SiegDeutlichText.Add(Sprache.ZText(67));
        SiegDeutlichText.Add(Sprache.ZText(68));
        SiegDeutlichText.Add(Sprache.ZText(69));
        SiegDeutlichText.Add(Sprache.ZText(70));
        SiegDeutlichText.Add(Sprache.ZText(71));
        SiegDeutlichText.Add(Sprache.ZText(72));
        SiegDeutlichText.Add(Sprache.ZText(73));
        SiegDeutlichText.Add(Sprache.ZText(74));
        SiegDeutlichText.Add(Sprache.ZText(75));

        // These four keys extend the same pool; they are drawn with the same weight as the first
        // fifteen.
        SiegDeutlichText.Add(Sprache.ZText(33));
        SiegDeutlichText.Add(Sprache.ZText(34));
        SiegDeutlichText.Add(Sprache.ZText(41));
        SiegDeutlichText.Add(Sprache.ZText(36));

    }

    /// <summary>
    /// Six keys for wins by exactly one goal, such as 2:1 or 1:0.
    /// </summary>
    private static void FillSiegKnappUeberschriften()
    {
        SiegKnappUeberschrift.Clear();
        SiegKnappUeberschrift.Add(Sprache.ZText(76));
        SiegKnappUeberschrift.Add(Sprache.ZText(77));
        SiegKnappUeberschrift.Add(Sprache.ZText(78));
        SiegKnappUeberschrift.Add(Sprache.ZText(79));
        SiegKnappUeberschrift.Add(Sprache.ZText(80));
        SiegKnappUeberschrift.Add(Sprache.ZText(81));
    }

    /// <summary>
    /// Four keys, the article-side pool for one-goal wins.
    /// </summary>
    private static void FillSiegKnappTexte()
    {
        SiegKnappText.Clear();
        SiegKnappText.Add(Sprache.ZText(82));
        SiegKnappText.Add(Sprache.ZText(83));
        SiegKnappText.Add(Sprache.ZText(84));
        SiegKnappText.Add(Sprache.ZText(85));
    }

    /// <summary>
    /// Three keys, offered when the focused club conceded nothing. Example: focus 0 and a 3:0 home
    /// win, where gastTore is 0.
    /// </summary>
    private static void FillSiegKeinGegentorUeberschriften()
    {
        SiegKeinGegentorUeberschrift.Clear();
        SiegKeinGegentorUeberschrift.Add(Sprache.ZText(86));
        SiegKeinGegentorUeberschrift.Add(Sprache.ZText(397));
        SiegKeinGegentorUeberschrift.Add(Sprache.ZText(398));
    }

    /// <summary>
    /// Three keys, offered for the same clean-sheet wins in articles.
    /// </summary>
    private static void FillSiegKeinGegentorTexte()
    {
        SiegKeinGegentorText.Clear();
        SiegKeinGegentorText.Add(Sprache.ZText(399));
        SiegKeinGegentorText.Add(Sprache.ZText(400));
        SiegKeinGegentorText.Add(Sprache.ZText(401));
    }

    /// <summary>
    /// Twelve keys, 87 to 98. This pool is always part of a loss headline draw.
    /// </summary>
    private static void FillNiederlageAllgemeinUeberschriften()
    {
        NiederlageAllgemeinUeberschrift.Clear();
        NiederlageAllgemeinUeberschrift.Add(Sprache.ZText(87));
        NiederlageAllgemeinUeberschrift.Add(Sprache.ZText(88));
        NiederlageAllgemeinUeberschrift.Add(Sprache.ZText(89));
        NiederlageAllgemeinUeberschrift.Add(Sprache.ZText(90));
        NiederlageAllgemeinUeberschrift.Add(Sprache.ZText(91));
        NiederlageAllgemeinUeberschrift.Add(Sprache.ZText(92));
        NiederlageAllgemeinUeberschrift.Add(Sprache.ZText(93));
        NiederlageAllgemeinUeberschrift.Add(Sprache.ZText(94));
        NiederlageAllgemeinUeberschrift.Add(Sprache.ZText(95));
        NiederlageAllgemeinUeberschrift.Add(Sprache.ZText(96));
        NiederlageAllgemeinUeberschrift.Add(Sprache.ZText(97));
        NiederlageAllgemeinUeberschrift.Add(Sprache.ZText(98));
    }

    /// <summary>
    /// Nine keys, 99 to 105 and 107 to 108. Key 106 is used in SpielerVerletztTexte instead.
    /// </summary>
    private static void FillNiederlageAllgemeinTexte()
    {
        NiederlageAllgemeinText.Clear();
        NiederlageAllgemeinText.Add(Sprache.ZText(99));
        NiederlageAllgemeinText.Add(Sprache.ZText(100));
        NiederlageAllgemeinText.Add(Sprache.ZText(101));
        NiederlageAllgemeinText.Add(Sprache.ZText(102));
        NiederlageAllgemeinText.Add(Sprache.ZText(103));
        NiederlageAllgemeinText.Add(Sprache.ZText(104));
        NiederlageAllgemeinText.Add(Sprache.ZText(105));
        NiederlageAllgemeinText.Add(Sprache.ZText(107));
        NiederlageAllgemeinText.Add(Sprache.ZText(108));
    }

    private static void FillNiederlageTorarmUeberschriften()
    {
        NiederlageTorarmUeberschrift.Clear();
    }

    private static void FillNiederlageTorarmTexte()
    {
        NiederlageTorarmUeberschrift.Clear();
    }

    /// <summary>
    /// Four keys for losses with a goal total of 4 or more, for example 1:3.
    /// </summary>
    private static void FillNiederlageTorreichUeberschriften()
    {
        NiederlageTorreichUeberschrift.Clear();
        NiederlageTorreichUeberschrift.Add(Sprache.ZText(109));
        NiederlageTorreichUeberschrift.Add(Sprache.ZText(110));
        NiederlageTorreichUeberschrift.Add(Sprache.ZText(111));
        NiederlageTorreichUeberschrift.Add(Sprache.ZText(112));
    }

    /// <summary>
    /// Three keys. In articles a loss needs a total of 5 or more to reach this pool, for example
    /// 1:4.
    /// </summary>
    private static void FillNiederlageTorreichTexte()
    {
        NiederlageTorreichText.Clear();
        NiederlageTorreichText.Add(Sprache.ZText(113));
        NiederlageTorreichText.Add(Sprache.ZText(114));
        NiederlageTorreichText.Add(Sprache.ZText(115));
    }

    /// <summary>
    /// Seven keys, 119 to 125. Besides clear defeats, the headline getter also adds this pool to
    /// every loss in which the focused club scored no goal.
    /// </summary>
    private static void FillNiederlageDeutlichUeberschriften()
    {
        NiederlagegDeutlichUeberschrift.Clear();
        NiederlagegDeutlichUeberschrift.Add(Sprache.ZText(119));
        NiederlagegDeutlichUeberschrift.Add(Sprache.ZText(120));
        NiederlagegDeutlichUeberschrift.Add(Sprache.ZText(121));
        NiederlagegDeutlichUeberschrift.Add(Sprache.ZText(122));
        NiederlagegDeutlichUeberschrift.Add(Sprache.ZText(123));
        NiederlagegDeutlichUeberschrift.Add(Sprache.ZText(124));
        NiederlagegDeutlichUeberschrift.Add(Sprache.ZText(125));
    }

    /// <summary>
    /// Eight keys, 126 to 133. getArtikelString adds them for losses by three or more goals or
    /// without a goal of one's own.
    /// </summary>
    private static void FillNiederlageDeutlichTexte()
    {
        NiederlagegDeutlichText.Clear();
        NiederlagegDeutlichText.Add(Sprache.ZText(126));
        NiederlagegDeutlichText.Add(Sprache.ZText(127));
        NiederlagegDeutlichText.Add(Sprache.ZText(128));
        NiederlagegDeutlichText.Add(Sprache.ZText(129));
        NiederlagegDeutlichText.Add(Sprache.ZText(130));
        NiederlagegDeutlichText.Add(Sprache.ZText(131));
        NiederlagegDeutlichText.Add(Sprache.ZText(132));
        NiederlagegDeutlichText.Add(Sprache.ZText(133));
    }

    /// <summary>
    /// Four keys for one-goal defeats.
    /// </summary>
    private static void FillNiederlageKnappUeberschriften()
    {
        NiederlageKnappUeberschrift.Clear();
        NiederlageKnappUeberschrift.Add(Sprache.ZText(134));
        NiederlageKnappUeberschrift.Add(Sprache.ZText(135));
        NiederlageKnappUeberschrift.Add(Sprache.ZText(136));
        NiederlageKnappUeberschrift.Add(Sprache.ZText(137));
    }

    /// <summary>
    /// Eight keys, 138 to 145, the article pool for one-goal defeats.
    /// </summary>
    private static void FillNiederlageKnappTexte()
    {
        NiederlageKnappText.Clear();
        NiederlageKnappText.Add(Sprache.ZText(138));
        NiederlageKnappText.Add(Sprache.ZText(139));
        NiederlageKnappText.Add(Sprache.ZText(140));
        NiederlageKnappText.Add(Sprache.ZText(141));
        NiederlageKnappText.Add(Sprache.ZText(142));
        NiederlageKnappText.Add(Sprache.ZText(143));
        NiederlageKnappText.Add(Sprache.ZText(144));
        NiederlageKnappText.Add(Sprache.ZText(145));
    }


    /// <summary>
    /// Four keys: 146, then 116 to 118. They are offered when the focused club lost without
    /// scoring, for example 0:2 for a home focus.
    /// </summary>
    private static void FillNiederlageKeinTorUeberschriften()
    {
        NiederlageKeinTorUeberschrift.Clear();
        NiederlageKeinTorUeberschrift.Add(Sprache.ZText(146));
        NiederlageKeinTorUeberschrift.Add(Sprache.ZText(116));
        NiederlageKeinTorUeberschrift.Add(Sprache.ZText(117));
        NiederlageKeinTorUeberschrift.Add(Sprache.ZText(118));
    }

    private static void FillNiederlageKeinTorTexte()
    {
        NiederlageKeinTorText.Clear();
    }

    /// <summary>
    /// Ten keys: 147 to 155 and 157. Key 156 is used in SpielerVerletztTexte instead.
    /// </summary>
    private static void FillUnentschiedenAllgemeinUeberschriften()
    {
        UnentschiedenAllgemeinUeberschrift.Clear();
        UnentschiedenAllgemeinUeberschrift.Add(Sprache.ZText(147));
        UnentschiedenAllgemeinUeberschrift.Add(Sprache.ZText(148));
        UnentschiedenAllgemeinUeberschrift.Add(Sprache.ZText(149));
        UnentschiedenAllgemeinUeberschrift.Add(Sprache.ZText(150));
        UnentschiedenAllgemeinUeberschrift.Add(Sprache.ZText(151));
        UnentschiedenAllgemeinUeberschrift.Add(Sprache.ZText(152));
        UnentschiedenAllgemeinUeberschrift.Add(Sprache.ZText(153));
        UnentschiedenAllgemeinUeberschrift.Add(Sprache.ZText(154));
        UnentschiedenAllgemeinUeberschrift.Add(Sprache.ZText(155));
        UnentschiedenAllgemeinUeberschrift.Add(Sprache.ZText(157));
    }

    /// <summary>
    /// Seventeen keys, 158 to 174. This is the base of every draw article.
    /// </summary>
    private static void FillUnentschiedenAllgemeinTexte()
    {
        UnentschiedenAllgemeinText.Clear();
        UnentschiedenAllgemeinText.Add(Sprache.ZText(158));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(159));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(160));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(161));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(162));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(163));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(164));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(165));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(166));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(167));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(168));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(169));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(170));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(171));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(172));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(173));
        UnentschiedenAllgemeinText.Add(Sprache.ZText(174));
    }


    /// <summary>
    /// Key 177 is added twice, so that text holds two of the three slots and is drawn twice as
    /// often. RemoveBenutzteUeberschrift removes one occurrence per use, so the pool lasts three
    /// uses before it refills.
    /// </summary>
    private static void FillUnentschiedenTorarmUeberschriften()
    {
        UnentschiedenTorarmUeberschrift.Clear();
        UnentschiedenTorarmUeberschrift.Add(Sprache.ZText(176));
        UnentschiedenTorarmUeberschrift.Add(Sprache.ZText(177));
        UnentschiedenTorarmUeberschrift.Add(Sprache.ZText(177));
    }

    /// <summary>
    /// Four keys, offered only for a 1:1 draw, because the article getter requires a goal total of
    /// exactly 2.
    /// </summary>
    private static void FillUnentschiedenTorarmTexte()
    {
        UnentschiedenTorarmText.Clear();
        UnentschiedenTorarmText.Add(Sprache.ZText(178));
        UnentschiedenTorarmText.Add(Sprache.ZText(179));
        UnentschiedenTorarmText.Add(Sprache.ZText(180));
        UnentschiedenTorarmText.Add(Sprache.ZText(181));
    }

    /// <summary>
    /// Five keys. In headlines a draw needs a goal total of 4 or more, so 2:2 qualifies.
    /// </summary>
    private static void FillUnentschiedenTorreichUeberschriften()
    {
        UnentschiedenTorreichUeberschrift.Clear();
        UnentschiedenTorreichUeberschrift.Add(Sprache.ZText(182));
        UnentschiedenTorreichUeberschrift.Add(Sprache.ZText(183));
        UnentschiedenTorreichUeberschrift.Add(Sprache.ZText(184));
        UnentschiedenTorreichUeberschrift.Add(Sprache.ZText(185));
        UnentschiedenTorreichUeberschrift.Add(Sprache.ZText(186));
    }

    /// <summary>
    /// Seven keys. In articles the threshold is 5, and a draw's total is even, so only 3:3 and
    /// higher reach this pool.
    /// </summary>
    private static void FillUnentschiedenTorreichTexte()
    {
        UnentschiedenTorreichText.Clear();
        UnentschiedenTorreichText.Add(Sprache.ZText(187));
        UnentschiedenTorreichText.Add(Sprache.ZText(188));
        UnentschiedenTorreichText.Add(Sprache.ZText(189));
        UnentschiedenTorreichText.Add(Sprache.ZText(190));
        UnentschiedenTorreichText.Add(Sprache.ZText(191));
        UnentschiedenTorreichText.Add(Sprache.ZText(192));
        UnentschiedenTorreichText.Add(Sprache.ZText(193));
    }

    /// <summary>
    /// Six keys in three pairs: 194 and 195, 423 and 422, then 402 and 467. They are used only for
    /// 0:0.
    /// </summary>
    private static void FillUnentschiedenKeinTorUeberschriften()
    {
        UnentschiedenKeinTorUeberschrift.Clear();
        UnentschiedenKeinTorUeberschrift.Add(Sprache.ZText(194));
        UnentschiedenKeinTorUeberschrift.Add(Sprache.ZText(195));

        UnentschiedenKeinTorUeberschrift.Add(Sprache.ZText(423));
        UnentschiedenKeinTorUeberschrift.Add(Sprache.ZText(422));

        UnentschiedenKeinTorUeberschrift.Add(Sprache.ZText(402));
        UnentschiedenKeinTorUeberschrift.Add(Sprache.ZText(467));
    }

    /// <summary>
    /// Six keys for 0:0 draw articles, gathered from three ranges the same way as the headline
    /// pool.
    /// </summary>
    private static void FillUnentschiedenKeinTorTexte()
    {
        UnentschiedenKeinTorText.Clear();
        UnentschiedenKeinTorText.Add(Sprache.ZText(196));
        UnentschiedenKeinTorText.Add(Sprache.ZText(197));

        UnentschiedenKeinTorText.Add(Sprache.ZText(421));
        UnentschiedenKeinTorText.Add(Sprache.ZText(411));

        UnentschiedenKeinTorText.Add(Sprache.ZText(404));
        UnentschiedenKeinTorText.Add(Sprache.ZText(403));
    }

   

    /// <summary>
    /// Loads the pools read by getSpielerString in four groups: status pools (goal, bench, not in
    /// squad, injured, sent off), then the loss, draw and win families. Each result family has a
    /// general list, three rating tiers and one-goal and multi-goal lists.
    /// </summary>
    private static void FillSpielerTexte()
    {
        FillSpielerAllgemeinTexte();
        FillSpielerAllgemeinTorTexte();
        FillSpielerAllgemeinToreTexte();
        FillSpielerBankTexte();
        FillSpielerNichtKaderTexte();
        FillSpielerVerletztTexte();
        FillSpielerVerletzungTexte();
        FillSpielerHinausstellungTexte();

        FillSpielerNiederlageText();
        FillSpielerNiederlagenSchlechtText();
        FillSpielerNiederlagenOKText();
        FillSpielerNiederlagenGUTText();
        FillSpielerNiederlageTorText();
        FillSpielerNiederlageToreText();

        FillSpielerUnentschiedenTexte();
        FillSpielerUnentschiedenSchlechtText();
        FillSpielerUnentschiedenOKText();
        FillSpielerUnentschiedenGUTText();
        FillSpielerUnentschiedenTorTexte();
        FillSpielerUnentschiedenToreTexte();

        FillSpielerSiegTexte();
        FillSpielerSiegSchlechtTexte();
        FillSpielerSiegOKTexte();
        FillSpielerSiegGUTTexte();
        FillSpielerSiegTorTexte();
        FillSpielerSiegToreTexte();

    }

    private static void FillSpielerAllgemeinTexte()
    {
        AllgemeinSpielerText.Clear();
    }

    /// <summary>
    /// Six keys, 198 to 202 and 405. getSpielerString adds this pool for a player with exactly one
    /// goal, before it looks at his status.
    /// </summary>
    private static void FillSpielerAllgemeinTorTexte()
    {
        AllgemeinSpielerTorText.Clear();
        AllgemeinSpielerTorText.Add(Sprache.ZText(198));
        AllgemeinSpielerTorText.Add(Sprache.ZText(199));
        AllgemeinSpielerTorText.Add(Sprache.ZText(200));
        AllgemeinSpielerTorText.Add(Sprache.ZText(201));
        AllgemeinSpielerTorText.Add(Sprache.ZText(202));
        AllgemeinSpielerTorText.Add(Sprache.ZText(405));
    }

    /// <summary>
    /// Seven keys, 203 to 209, added for a player with two or more goals, whatever his position
    /// value.
    /// </summary>
    private static void FillSpielerAllgemeinToreTexte()
    {
        AllgemeinSpielerToreText.Clear();
        AllgemeinSpielerToreText.Add(Sprache.ZText(203));
        AllgemeinSpielerToreText.Add(Sprache.ZText(204));
        AllgemeinSpielerToreText.Add(Sprache.ZText(205));
        AllgemeinSpielerToreText.Add(Sprache.ZText(206));
        AllgemeinSpielerToreText.Add(Sprache.ZText(207));
        AllgemeinSpielerToreText.Add(Sprache.ZText(208));
        AllgemeinSpielerToreText.Add(Sprache.ZText(209));
    }

    /// <summary>
    /// Six keys. They are offered when the player's SpielPlatz is nuraufderBank.
    /// </summary>
    private static void FillSpielerBankTexte()
    {
        SpielerBankTexte.Clear();
        SpielerBankTexte.Add(Sprache.ZText(210));
        SpielerBankTexte.Add(Sprache.ZText(211));
        SpielerBankTexte.Add(Sprache.ZText(212));
        SpielerBankTexte.Add(Sprache.ZText(213));

        SpielerBankTexte.Add(Sprache.ZText(409));
        SpielerBankTexte.Add(Sprache.ZText(408));
    }
    /// <summary>
    /// Eight keys, 481 to 488. They are used for players with SpielPlatz verletzt or
    /// VerletztnachWechsel.
    /// </summary>
    private static void FillSpielerVerletzungTexte()
    {
        SpielerVerletzungTexte.Clear();
        SpielerVerletzungTexte.Add(Sprache.ZText(481));
        SpielerVerletzungTexte.Add(Sprache.ZText(482));
        SpielerVerletzungTexte.Add(Sprache.ZText(483));
        SpielerVerletzungTexte.Add(Sprache.ZText(484));
        SpielerVerletzungTexte.Add(Sprache.ZText(485));
        SpielerVerletzungTexte.Add(Sprache.ZText(486));
        SpielerVerletzungTexte.Add(Sprache.ZText(487));
        SpielerVerletzungTexte.Add(Sprache.ZText(488));
    }

    /// <summary>
    /// Eight keys, 489 to 496. They are used for Hinausgestellt and
    /// AusgewechseltNachHinausstellung.
    /// </summary>
    private static void FillSpielerHinausstellungTexte()
    {
        SpielerHinausstellungTexte.Clear();
        SpielerHinausstellungTexte.Add(Sprache.ZText(489));
        SpielerHinausstellungTexte.Add(Sprache.ZText(490));
        SpielerHinausstellungTexte.Add(Sprache.ZText(491));
        SpielerHinausstellungTexte.Add(Sprache.ZText(492));
        SpielerHinausstellungTexte.Add(Sprache.ZText(493));
        SpielerHinausstellungTexte.Add(Sprache.ZText(494));
        SpielerHinausstellungTexte.Add(Sprache.ZText(495));
        SpielerHinausstellungTexte.Add(Sprache.ZText(496));
    }


    

    /// <summary>
    /// Seven keys that sit in gaps between other pools' ranges (26, 106, 156, 175, 255, 268) plus
    /// 497. They are used for vorSpielVerletzt.
    /// </summary>
    private static void FillSpielerVerletztTexte()
    {
        SpielerVerletztTexte.Clear();

        SpielerVerletztTexte.Add(Sprache.ZText(26));
        SpielerVerletztTexte.Add(Sprache.ZText(106));
        SpielerVerletztTexte.Add(Sprache.ZText(156));
        SpielerVerletztTexte.Add(Sprache.ZText(175));
        SpielerVerletztTexte.Add(Sprache.ZText(255));
        SpielerVerletztTexte.Add(Sprache.ZText(268));

        SpielerVerletztTexte.Add(Sprache.ZText(497));
    }

    /// <summary>
    /// Six keys for a player with SpielPlatz nichtimKader.
    /// </summary>
    private static void FillSpielerNichtKaderTexte()
    {
        SpielerNichtKaderTexte.Clear();
        SpielerNichtKaderTexte.Add(Sprache.ZText(214));
        SpielerNichtKaderTexte.Add(Sprache.ZText(215));
        SpielerNichtKaderTexte.Add(Sprache.ZText(216));
        SpielerNichtKaderTexte.Add(Sprache.ZText(217));

        SpielerNichtKaderTexte.Add(Sprache.ZText(407));
        SpielerNichtKaderTexte.Add(Sprache.ZText(406));
    }

    private static void FillSpielerNiederlageText()
    {
        SpielerNiederlagenText.Clear();
    }

    /// <summary>
    /// Seven keys, 269 to 275, for a loss with a rating (m_Note) above 4. Keys 273 and 274 are also
    /// reused in SpielerSiegSchlechtText.
    /// </summary>
    private static void FillSpielerNiederlagenSchlechtText()
    {
        SpielerNiederlagenSchlechtText.Clear();
        SpielerNiederlagenSchlechtText.Add(Sprache.ZText(269));
        SpielerNiederlagenSchlechtText.Add(Sprache.ZText(270));
        SpielerNiederlagenSchlechtText.Add(Sprache.ZText(271));
        SpielerNiederlagenSchlechtText.Add(Sprache.ZText(272));
        SpielerNiederlagenSchlechtText.Add(Sprache.ZText(273));
        SpielerNiederlagenSchlechtText.Add(Sprache.ZText(274));
        SpielerNiederlagenSchlechtText.Add(Sprache.ZText(275));
    }

    /// <summary>
    /// Seven keys for a loss with a rating above 2.5 and up to 4. Key 310 is also reused in
    /// SpielerSiegOKText.
    /// </summary>
    private static void FillSpielerNiederlagenOKText()
    {
        SpielerNiederlagenOKText.Clear();
        SpielerNiederlagenOKText.Add(Sprache.ZText(285));
        SpielerNiederlagenOKText.Add(Sprache.ZText(300));
        SpielerNiederlagenOKText.Add(Sprache.ZText(301));
        SpielerNiederlagenOKText.Add(Sprache.ZText(302));
        SpielerNiederlagenOKText.Add(Sprache.ZText(303));
        SpielerNiederlagenOKText.Add(Sprache.ZText(307));
        SpielerNiederlagenOKText.Add(Sprache.ZText(310));
    }

    /// <summary>
    /// Eight keys, 311 to 318, for a loss with a rating of 2.5 or lower.
    /// </summary>
    private static void FillSpielerNiederlagenGUTText()
    {
        SpielerNiederlagenGUTText.Clear();
        SpielerNiederlagenGUTText.Add(Sprache.ZText(311));
        SpielerNiederlagenGUTText.Add(Sprache.ZText(312));
        SpielerNiederlagenGUTText.Add(Sprache.ZText(313));
        SpielerNiederlagenGUTText.Add(Sprache.ZText(314));
        SpielerNiederlagenGUTText.Add(Sprache.ZText(315));
        SpielerNiederlagenGUTText.Add(Sprache.ZText(316));
        SpielerNiederlagenGUTText.Add(Sprache.ZText(317));
        SpielerNiederlagenGUTText.Add(Sprache.ZText(318));
    }

    /// <summary>
    /// Twenty-four keys, 219 to 242, added for an on-pitch player with exactly one goal in a lost
    /// match.
    /// </summary>
    private static void FillSpielerNiederlageTorText()
    {
        SpielerNiederlageTorText.Clear();
        SpielerNiederlageTorText.Add(Sprache.ZText(219));
        SpielerNiederlageTorText.Add(Sprache.ZText(220));
        SpielerNiederlageTorText.Add(Sprache.ZText(221));
        SpielerNiederlageTorText.Add(Sprache.ZText(222));
        SpielerNiederlageTorText.Add(Sprache.ZText(223));
        SpielerNiederlageTorText.Add(Sprache.ZText(224));
        SpielerNiederlageTorText.Add(Sprache.ZText(225));
        SpielerNiederlageTorText.Add(Sprache.ZText(226));
        SpielerNiederlageTorText.Add(Sprache.ZText(227));
        SpielerNiederlageTorText.Add(Sprache.ZText(228));
        SpielerNiederlageTorText.Add(Sprache.ZText(229));
        SpielerNiederlageTorText.Add(Sprache.ZText(230));
        SpielerNiederlageTorText.Add(Sprache.ZText(231));
        SpielerNiederlageTorText.Add(Sprache.ZText(232));
        SpielerNiederlageTorText.Add(Sprache.ZText(233));
        SpielerNiederlageTorText.Add(Sprache.ZText(234));
        SpielerNiederlageTorText.Add(Sprache.ZText(235));
        SpielerNiederlageTorText.Add(Sprache.ZText(236));
        SpielerNiederlageTorText.Add(Sprache.ZText(237));
        SpielerNiederlageTorText.Add(Sprache.ZText(238));
        SpielerNiederlageTorText.Add(Sprache.ZText(239));
        SpielerNiederlageTorText.Add(Sprache.ZText(240));
        SpielerNiederlageTorText.Add(Sprache.ZText(241));
        SpielerNiederlageTorText.Add(Sprache.ZText(242));
    }

    /// <summary>
    /// Twenty-four keys: 243 to 254 and 256 to 267, with 255 going to SpielerVerletztTexte. Keys
    /// 264 to 267 also sit in SpielerUnentschiedenToreText.
    /// </summary>
    private static void FillSpielerNiederlageToreText()
    {
        SpielerNiederlageToreText.Clear();
        SpielerNiederlageToreText.Add(Sprache.ZText(243));
        SpielerNiederlageToreText.Add(Sprache.ZText(244));
        SpielerNiederlageToreText.Add(Sprache.ZText(245));
        SpielerNiederlageToreText.Add(Sprache.ZText(246));
        SpielerNiederlageToreText.Add(Sprache.ZText(247));
        SpielerNiederlageToreText.Add(Sprache.ZText(248));
        SpielerNiederlageToreText.Add(Sprache.ZText(249));
        SpielerNiederlageToreText.Add(Sprache.ZText(250));
        SpielerNiederlageToreText.Add(Sprache.ZText(251));
        SpielerNiederlageToreText.Add(Sprache.ZText(252));
        SpielerNiederlageToreText.Add(Sprache.ZText(253));
        SpielerNiederlageToreText.Add(Sprache.ZText(254));
        SpielerNiederlageToreText.Add(Sprache.ZText(256));
        SpielerNiederlageToreText.Add(Sprache.ZText(257));
        SpielerNiederlageToreText.Add(Sprache.ZText(258));
        SpielerNiederlageToreText.Add(Sprache.ZText(259));
        SpielerNiederlageToreText.Add(Sprache.ZText(260));
        SpielerNiederlageToreText.Add(Sprache.ZText(261));
        SpielerNiederlageToreText.Add(Sprache.ZText(262));
        SpielerNiederlageToreText.Add(Sprache.ZText(263));
        SpielerNiederlageToreText.Add(Sprache.ZText(264));
        SpielerNiederlageToreText.Add(Sprache.ZText(265));
        SpielerNiederlageToreText.Add(Sprache.ZText(266));
        SpielerNiederlageToreText.Add(Sprache.ZText(267));
    }

    private static void FillSpielerUnentschiedenTexte()
    {
        SpielerUnentschiedenText.Clear();
    }

    /// <summary>
    /// Seven keys, 354 to 360, for a draw with a rating above 4. Keys 355 and 357 are also reused
    /// for weak ratings after wins.
    /// </summary>
    private static void FillSpielerUnentschiedenSchlechtText()
    {
        SpielerUnentschiedenSchlechtText.Clear();
        SpielerUnentschiedenSchlechtText.Add(Sprache.ZText(354));
        SpielerUnentschiedenSchlechtText.Add(Sprache.ZText(355));
        SpielerUnentschiedenSchlechtText.Add(Sprache.ZText(356));
        SpielerUnentschiedenSchlechtText.Add(Sprache.ZText(357));
        SpielerUnentschiedenSchlechtText.Add(Sprache.ZText(358));
        SpielerUnentschiedenSchlechtText.Add(Sprache.ZText(359));
        SpielerUnentschiedenSchlechtText.Add(Sprache.ZText(360));
    }

    /// <summary>
    /// Six keys, 361 to 366, for a draw with a rating above 2.5 and up to 4.
    /// </summary>
    private static void FillSpielerUnentschiedenOKText()
    {
        SpielerUnentschiedenOKText.Clear();
        SpielerUnentschiedenOKText.Add(Sprache.ZText(361));
        SpielerUnentschiedenOKText.Add(Sprache.ZText(362));
        SpielerUnentschiedenOKText.Add(Sprache.ZText(363));
        SpielerUnentschiedenOKText.Add(Sprache.ZText(364));
        SpielerUnentschiedenOKText.Add(Sprache.ZText(365));
        SpielerUnentschiedenOKText.Add(Sprache.ZText(366));
    }

    /// <summary>
    /// Eight keys, 367 to 374, for a draw with a rating of 2.5 or lower. Keys 371 and 373 are
    /// shared with SpielerSiegGUTText.
    /// </summary>
    private static void FillSpielerUnentschiedenGUTText()
    {
        SpielerUnentschiedenGUTText.Clear();
        SpielerUnentschiedenGUTText.Add(Sprache.ZText(367));
        SpielerUnentschiedenGUTText.Add(Sprache.ZText(368));
        SpielerUnentschiedenGUTText.Add(Sprache.ZText(369));
        SpielerUnentschiedenGUTText.Add(Sprache.ZText(370));
        SpielerUnentschiedenGUTText.Add(Sprache.ZText(371));
        SpielerUnentschiedenGUTText.Add(Sprache.ZText(372));
        SpielerUnentschiedenGUTText.Add(Sprache.ZText(373));
        SpielerUnentschiedenGUTText.Add(Sprache.ZText(374));
    }

    /// <summary>
    /// Thirteen keys, 276 to 284 and 286 to 289, for one-goal scorers in draws.
    /// </summary>
    private static void FillSpielerUnentschiedenTorTexte()
    {
        SpielerUnentschiedenTorText.Clear();
        SpielerUnentschiedenTorText.Add(Sprache.ZText(276));
        SpielerUnentschiedenTorText.Add(Sprache.ZText(277));
        SpielerUnentschiedenTorText.Add(Sprache.ZText(278));
        SpielerUnentschiedenTorText.Add(Sprache.ZText(279));
        SpielerUnentschiedenTorText.Add(Sprache.ZText(280));
        SpielerUnentschiedenTorText.Add(Sprache.ZText(281));
        SpielerUnentschiedenTorText.Add(Sprache.ZText(282));
        SpielerUnentschiedenTorText.Add(Sprache.ZText(283));
        SpielerUnentschiedenTorText.Add(Sprache.ZText(284));
        SpielerUnentschiedenTorText.Add(Sprache.ZText(286));
        SpielerUnentschiedenTorText.Add(Sprache.ZText(287));
        SpielerUnentschiedenTorText.Add(Sprache.ZText(288));
        SpielerUnentschiedenTorText.Add(Sprache.ZText(289));
    }

    /// <summary>
    /// Fourteen keys: 290 to 299 plus 264 to 267, which are shared with the multi-goal loss pool.
    /// </summary>
    private static void FillSpielerUnentschiedenToreTexte()
    {
        SpielerUnentschiedenToreText.Clear();
        SpielerUnentschiedenToreText.Add(Sprache.ZText(290));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(291));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(292));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(293));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(294));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(295));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(296));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(297));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(298));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(299));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(264));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(265));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(266));
        SpielerUnentschiedenToreText.Add(Sprache.ZText(267));
    }


    private static void FillSpielerSiegTexte()
    {
        SpielerSiegText.Clear();
    }

    /// <summary>
    /// Eleven keys that mix draw (355, 357) and loss (273, 274) texts with 375 to 381, for a win
    /// with a rating above 4.
    /// </summary>
    private static void FillSpielerSiegSchlechtTexte()
    {
        SpielerSiegSchlechtText.Clear();
        SpielerSiegSchlechtText.Add(Sprache.ZText(355));
        SpielerSiegSchlechtText.Add(Sprache.ZText(357));
        SpielerSiegSchlechtText.Add(Sprache.ZText(273));
        SpielerSiegSchlechtText.Add(Sprache.ZText(274));
        SpielerSiegSchlechtText.Add(Sprache.ZText(375));
        SpielerSiegSchlechtText.Add(Sprache.ZText(376));
        SpielerSiegSchlechtText.Add(Sprache.ZText(377));
        SpielerSiegSchlechtText.Add(Sprache.ZText(378));
        SpielerSiegSchlechtText.Add(Sprache.ZText(379));
        SpielerSiegSchlechtText.Add(Sprache.ZText(380));
        SpielerSiegSchlechtText.Add(Sprache.ZText(381));
    }

    /// <summary>
    /// Eleven keys for a win with a rating above 2.5 and up to 4. Four of them (361, 364, 365, 310)
    /// are shared with the draw and loss OK pools.
    /// </summary>
    private static void FillSpielerSiegOKTexte()
    {
        SpielerSiegOKText.Clear();
        SpielerSiegOKText.Add(Sprache.ZText(361));
        SpielerSiegOKText.Add(Sprache.ZText(364));
        SpielerSiegOKText.Add(Sprache.ZText(365));
        SpielerSiegOKText.Add(Sprache.ZText(310));
        SpielerSiegOKText.Add(Sprache.ZText(382));
        SpielerSiegOKText.Add(Sprache.ZText(383));
        SpielerSiegOKText.Add(Sprache.ZText(384));
        SpielerSiegOKText.Add(Sprache.ZText(385));
        SpielerSiegOKText.Add(Sprache.ZText(386));
        SpielerSiegOKText.Add(Sprache.ZText(387));
        SpielerSiegOKText.Add(Sprache.ZText(388));
    }

    /// <summary>
    /// Ten keys for a win with a rating of 2.5 or lower: 371 and 373 from the draw pool, plus 389
    /// to 396.
    /// </summary>
    private static void FillSpielerSiegGUTTexte()
    {
        SpielerSiegGUTText.Clear();
        SpielerSiegGUTText.Add(Sprache.ZText(371));
        SpielerSiegGUTText.Add(Sprache.ZText(373));
        SpielerSiegGUTText.Add(Sprache.ZText(389));
        SpielerSiegGUTText.Add(Sprache.ZText(390));
        SpielerSiegGUTText.Add(Sprache.ZText(391));
        SpielerSiegGUTText.Add(Sprache.ZText(392));
        SpielerSiegGUTText.Add(Sprache.ZText(393));
        SpielerSiegGUTText.Add(Sprache.ZText(394));
        SpielerSiegGUTText.Add(Sprache.ZText(395));
        SpielerSiegGUTText.Add(Sprache.ZText(396));
    }

    /// <summary>
    /// Nine keys, 319 to 327, for one-goal scorers in wins.
    /// </summary>
    private static void FillSpielerSiegTorTexte()
    {
        SpielerSiegTorText.Clear();
        SpielerSiegTorText.Add(Sprache.ZText(319));
        SpielerSiegTorText.Add(Sprache.ZText(320));
        SpielerSiegTorText.Add(Sprache.ZText(321));
        SpielerSiegTorText.Add(Sprache.ZText(322));
        SpielerSiegTorText.Add(Sprache.ZText(323));
        SpielerSiegTorText.Add(Sprache.ZText(324));
        SpielerSiegTorText.Add(Sprache.ZText(325));
        SpielerSiegTorText.Add(Sprache.ZText(326));
        SpielerSiegTorText.Add(Sprache.ZText(327));
    }

    /// <summary>
    /// Thirty keys, 304 to 306, 308 to 309 and 328 to 352. This is the largest player pool, so
    /// multi-goal winners mostly get a text from here.
    /// </summary>
    private static void FillSpielerSiegToreTexte()
    {
        SpielerSiegToreText.Clear();
        SpielerSiegToreText.Add(Sprache.ZText(304));
        SpielerSiegToreText.Add(Sprache.ZText(305));
        SpielerSiegToreText.Add(Sprache.ZText(306));
        SpielerSiegToreText.Add(Sprache.ZText(308));
        SpielerSiegToreText.Add(Sprache.ZText(309));
        SpielerSiegToreText.Add(Sprache.ZText(328));
        SpielerSiegToreText.Add(Sprache.ZText(329));
        SpielerSiegToreText.Add(Sprache.ZText(330));
        SpielerSiegToreText.Add(Sprache.ZText(331));
        SpielerSiegToreText.Add(Sprache.ZText(332));
        SpielerSiegToreText.Add(Sprache.ZText(333));
        SpielerSiegToreText.Add(Sprache.ZText(334));
        SpielerSiegToreText.Add(Sprache.ZText(335));
        SpielerSiegToreText.Add(Sprache.ZText(336));
        SpielerSiegToreText.Add(Sprache.ZText(337));
        SpielerSiegToreText.Add(Sprache.ZText(338));
        SpielerSiegToreText.Add(Sprache.ZText(339));
        SpielerSiegToreText.Add(Sprache.ZText(340));
        SpielerSiegToreText.Add(Sprache.ZText(341));
        SpielerSiegToreText.Add(Sprache.ZText(342));
        SpielerSiegToreText.Add(Sprache.ZText(343));
        SpielerSiegToreText.Add(Sprache.ZText(344));
        SpielerSiegToreText.Add(Sprache.ZText(345));
        SpielerSiegToreText.Add(Sprache.ZText(346));
        SpielerSiegToreText.Add(Sprache.ZText(347));
        SpielerSiegToreText.Add(Sprache.ZText(348));
        SpielerSiegToreText.Add(Sprache.ZText(349));
        SpielerSiegToreText.Add(Sprache.ZText(350));
        SpielerSiegToreText.Add(Sprache.ZText(351));
        SpielerSiegToreText.Add(Sprache.ZText(352));
    }

    /// <summary>
    /// Returns a title-page headline, drawing from PokalSiegerHeadline after a cup match and from
    /// MeisterHeadline otherwise. It returns an empty string when that pool is empty, which happens
    /// if FillZeitungsTexte has not run.
    /// </summary>
    public static string getUeberschriftStringTitel(Nutzer zeitungsNutzer)
    {
        // Remembered so that RemoveTitelText searches only the cup group or only the league group.
        bool istPokal = false;

        // A working copy: the pool itself changes only through RemoveTitelText after the draw.
        List<string> ueberschriftVariation = new List<string>();
        // Only the istPokalspiel flag of the user's last match decides the pool; no result or
        // score is read here.
        if (zeitungsNutzer.m_letztesSpiel.istPokalspiel)
        {
            istPokal = true;
            // Logs the pool size on every call, which shows how far the pool has been used up.
            Debug.Log("PokalSiegerHeadline " + PokalSiegerHeadline.Count);
            foreach (string text in PokalSiegerHeadline)
            {
                ueberschriftVariation.Add(text);
            }
        }
        else
        {
            Debug.Log("MeisterHeadline " + MeisterHeadline.Count);
            foreach (string text in MeisterHeadline)
            {
                ueberschriftVariation.Add(text);
            }
        }

        string finalString = "";
        int index = 0;

        // The int overload of Random.Range excludes its upper bound, so with six entries the index
        // is 0 to 5. With zero entries the index is never used.
        index = UnityEngine.Random.Range(0, ueberschriftVariation.Count);


        // An empty list yields the empty string and removes nothing.
        if (ueberschriftVariation.Count > 0)
        {
            finalString = ueberschriftVariation[index];
            // The drawn headline leaves its pool. After the sixth use MeisterHeadline is empty and
            // FillMeisterHeadline reloads all six.
            RemoveTitelText(istPokal, ueberschriftVariation[index]);
        }
        return finalString;
    }

    /// <summary>
    /// Same pattern as getUeberschriftStringTitel, but over PokalSpielMeisterText for cup matches
    /// and LigaSpielMeisterText for league matches.
    /// </summary>
    public static string getTitelStringTitel(Nutzer zeitungsNutzer)
    {
        bool istPokal = false;

        List<string> ueberschriftVariation = new List<string>();
        if (zeitungsNutzer.m_letztesSpiel.istPokalspiel)
        {
            istPokal = true;
            Debug.Log("PokalSpielMeisterText " + PokalSpielMeisterText.Count);
            foreach (string text in PokalSpielMeisterText)
            {
                ueberschriftVariation.Add(text);
            }
        }
        else
        {
            Debug.Log("LigaSpielMeisterText " + LigaSpielMeisterText.Count);
            foreach (string text in LigaSpielMeisterText)
            {
                ueberschriftVariation.Add(text);
            }
        }

        string finalString = "";
        int index = 0;

        // Example: with all six league entries present, each has a 1 in 6 chance. After two uses
        // the draw is among the remaining four.
        index = UnityEngine.Random.Range(0, ueberschriftVariation.Count);


        if (ueberschriftVariation.Count > 0)
        {
            finalString = ueberschriftVariation[index];
            // Removal uses the same cup/league split, so the text is taken out of the group it was
            // drawn from.
            RemoveTitelText(istPokal, ueberschriftVariation[index]);
        }
        return finalString;
    }

    /// <summary>
    /// Returns the title line for the last match. League matches use the twenty-six-entry
    /// LigaSpielText. Cup matches use either the seven-entry short pool or the twelve-entry full
    /// pool, depending on Pokal_H.istKleinerPokal.
    /// </summary>
    public static string getTitelString(Nutzer zeitungsNutzer)
    {
        bool istPokal = false;

        List<string> ueberschriftVariation = new List<string>();
        if (zeitungsNutzer.m_letztesSpiel.istPokalspiel)
        {
            istPokal = true;
            // For a match where istKleinerPokal is true, only keys 412 to 418 can appear. For any
            // other cup match, 439 to 443 are possible as well.
            if (Pokal_H.istKleinerPokal(zeitungsNutzer.m_letztesSpiel.derPokalTyp))
            {
                foreach (string text in PokalSpielTextKurz)
                {
                    ueberschriftVariation.Add(text);
                }
            } else
            {
                foreach (string text in PokalSpielText)
                {
                    ueberschriftVariation.Add(text);
                }
            }            
        }
        else
        {
            foreach (string text in LigaSpielText)
            {
                ueberschriftVariation.Add(text);
            }
        }

        string finalString = "";
        int index = 0;

        // Example: on a full twelve-entry PokalSpielText, Range(0, 12) gives 0 to 11, so each
        // title has a 1 in 12 chance.
        index = UnityEngine.Random.Range(0, ueberschriftVariation.Count);


        if (ueberschriftVariation.Count > 0)
        {
            finalString = ueberschriftVariation[index];
            // If Sprache.ZText yields equal strings for equal keys, a text from 412 to 418 is
            // removed from both cup pools here, because RemoveTitelText tries each cup list.
            RemoveTitelText(istPokal, ueberschriftVariation[index]);
        }
        return finalString;
    }

    /// <summary>
    /// Builds the match headline. It pools the general lists, then the draw, win or loss lists
    /// whose score conditions fit, and draws one entry at random. vereinsFokus 0 judges the result
    /// from the home side and 1 from the away side. With any other value a decided match adds no
    /// result pool and only the general lists remain.
    /// </summary>
    public static string getUeberschriftString(int vereinsFokus, Verein heimVerein, Verein gastVerein, int heimTore, int gastTore, bool istDerby)
    {
        List<string> ueberschriftVariation = new List<string>();
        // Headline thresholds differ from getArtikelString, which uses 5 for many goals and 3 for
        // a clear margin.
        int TORReich = 4;
        int TORArm = 1;
        int toreknapp = 1;
        int torKeines = 0;
        int toreDeutlich = 1;
        // A margin of two or more counts as clear in headlines, so 2:0 and 3:1 qualify.
        int toreTheoretischDeutlich = 2;
        // Judged from the home side. The focused club's view comes later from vereinsFokus.
        int ergebnis = -1; // -1 = Unentschieden, 0 Sieg, 1 Niederlage
       
        if (heimTore == gastTore)
        {
            ergebnis = -1;
        }
        else if (heimTore > gastTore)
        {
            ergebnis = 0;
        }
        else
        {
            ergebnis = 1;
        }

        // Example 3:1: the margin is 2 (clear, not narrow) and the total is 4 (many goals for
        // draw, win and loss pools, but not above 4 for the general pool).
        int torDifferenz = Math.Abs(heimTore - gastTore); // Wichtig für Knapp/Deutlich
        int torGesamt = heimTore + gastTore; // Wichtig für TorArm/Reich

        // The general pool joins every draw, so with all other pools empty at least its three
        // entries remain.
        foreach (var item in AllgemeinUeberschrift)
        {
            ueberschriftVariation.Add(item);
        }

        // A strict comparison, unlike the draw, win and loss checks below that use >= with the
        // same 4. For example, 2:2 gets the draw many-goals pool but not this one, while 3:2 gets
        // this one.
        if (torGesamt > TORReich)
        {
            foreach (var item in AllgemeinTorreichUeberschrift)
            {
                ueberschriftVariation.Add(item);
            }
        }

        // A margin of exactly one adds the narrow pool for wins and losses alike. Draws never
        // reach it because their margin is 0.
        if (torDifferenz == toreknapp)
        {
            foreach (var item in AllgemeinKnappUeberschrift)
            {
                ueberschriftVariation.Add(item);
            }
        }


        // The default branch handles ergebnis -1; cases 0 and 1 share one body and re-judge the
        // result from the focused side.
        switch (ergebnis)
        {
            default: // Unentschieden
                foreach (var item in UnentschiedenAllgemeinUeberschrift)
                {
                    ueberschriftVariation.Add(item);
                }
                // Only 0:0 has a total of 0.
                if (torGesamt == torKeines)
                {
                    foreach (var item in UnentschiedenKeinTorUeberschrift)
                    {
                        ueberschriftVariation.Add(item);
                    }
                }

                // A draw's total is even, so this matches 2:2, 3:3 and higher.
                if (torGesamt >= TORReich)
                {
                    foreach (var item in UnentschiedenTorreichUeberschrift)
                    {
                        ueberschriftVariation.Add(item);
                    }
                }
                // Only a 1:1 draw has a total of exactly 2. Example 0:0 with full pools: 3
                // general, 10 draw and 6 goalless entries, 19 candidates.
                if (torGesamt == 2)
                {
                    foreach (var item in UnentschiedenTorarmUeberschrift)
                    {
                        ueberschriftVariation.Add(item);
                    }
                }

                break;
            // case 0 is a home win and case 1 an away win; whether that is a win or a loss for the
            // user depends on vereinsFokus.
            case 0: // Sieg Berichte
            case 1:
                // && binds tighter than ||, so this reads as (focus 0 and home win) or (focus 1
                // and away win).
                if ((vereinsFokus == 0 && ergebnis == 0) || (vereinsFokus == 1) && ergebnis == 1) // Nutzer hat gewonnen
                {
                    foreach (var item in SiegAllgemeinUeberschrift)
                    {
                        ueberschriftVariation.Add(item);
                    }
                    // A clean sheet for the focused side: the away goals when the focus is home,
                    // the home goals when the focus is away.
                    if ((vereinsFokus == 0 && gastTore == 0) || (vereinsFokus == 1) && heimTore == 0) // Nutzer hat 0 Tore bekommen
                    {
                        foreach (var item in SiegKeinGegentorUeberschrift)
                        {
                            ueberschriftVariation.Add(item);
                        }
                    }
                    // Example 2:0 for a home focus, with full pools: 3 general, 22 win, 3
                    // clean-sheet and 10 clear-win entries make 38 candidates. A general win
                    // headline then has a 22 in 38 chance.
                    if (torDifferenz >= toreTheoretischDeutlich)
                    {
                        foreach (var item in SiegDeutlichUeberschrift)
                        {
                            ueberschriftVariation.Add(item);
                        }
                    }
                    // Cannot hold together with the clear-win test, since that needs a margin of
                    // two or more.
                    if (torDifferenz == toreknapp)
                    {
                        foreach (var item in SiegKnappUeberschrift)
                        {
                            ueberschriftVariation.Add(item);
                        }
                    }
                    // Example 3:1: the total of 4 adds the many-goals win pool, and the margin of
                    // 2 also adds the clear-win pool.
                    if (torGesamt >= TORReich)
                    {
                        foreach (var item in SiegTorreichUeberschrift)
                        {
                            ueberschriftVariation.Add(item);
                        }
                    }
                    // A win with a total of at most 1 can only be 1:0 or 0:1.
                    if (torGesamt <= TORArm)
                    {
                        foreach (var item in SiegTorarmUeberschrift)
                        {
                            ueberschriftVariation.Add(item);
                        }
                    }                 
                }
                else if ((vereinsFokus == 0 && ergebnis == 1) || (vereinsFokus == 1) && ergebnis == 0)
                {
                    // Nutzer hat verloren
                    foreach (var item in NiederlageAllgemeinUeberschrift)
                    {
                        ueberschriftVariation.Add(item);
                    }
                    // This is the loss branch for the focused side; keinTor records that the
                    // focused club scored nothing.
                    bool keinTor = false;
                    if ((vereinsFokus == 0 && heimTore == 0) || (vereinsFokus == 1) && gastTore == 0) // Nutzer hat 0 Tore geschossen
                    {
                        keinTor = true;
                        foreach (var item in NiederlageKeinTorUeberschrift)
                        {
                            ueberschriftVariation.Add(item);
                        }
                    }
                    // A scoreless loss counts as clear even by one goal. For example, 0:1 for a
                    // home focus adds the goalless, clear and narrow loss pools together.
                    if (torDifferenz >= toreTheoretischDeutlich || keinTor)
                    {
                        foreach (var item in NiederlagegDeutlichUeberschrift)
                        {
                            ueberschriftVariation.Add(item);
                        }
                    }
                    if (torDifferenz == toreknapp)
                    {
                        foreach (var item in NiederlageKnappUeberschrift)
                        {
                            ueberschriftVariation.Add(item);
                        }
                    }
                    // No few-goals pool is added for losses here.
                    if (torGesamt >= TORReich)
                    {
                        foreach (var item in NiederlageTorreichUeberschrift)
                        {
                            ueberschriftVariation.Add(item);
                        }
                    }
                }
                break;
        }

        string finalString = "";
        int index = 0;

        // The draw is uniform over entries, so a pool's chance equals its current share of the
        // merged list. Pools shrink as their texts are used.
        index = UnityEngine.Random.Range(0, ueberschriftVariation.Count);


        if (ueberschriftVariation.Count > 0)
        {
            finalString = ueberschriftVariation[index];
            // Removes the headline from every headline pool that holds an equal string, and
            // refills any pool that becomes empty.
            RemoveBenutzteUeberschrift(ueberschriftVariation[index]);
        }
        return finalString;
    }

    /// <summary>
    /// Builds the article body with the same selection logic as getUeberschriftString, but over the
    /// article pools. Stricter thresholds apply: more than 5 goals for the general many-goals pool,
    /// 5 or more for the result-specific one, and a margin of 3 for clear wins and losses. No
    /// general narrow-margin pool exists.
    /// </summary>
    public static string getArtikelString(int vereinsFokus, Verein heimVerein, Verein gastVerein,int heimTore, int gastTore, bool istDerby)
    {
        List<string> artikelVariation = new List<string>();

        int TORReich = 5;
        int TORArm = 1;
        int toreknapp = 1;
        int torKeines = 0;
        int toreDeutlich = 1;
        // With 3 here and 2 in the headline getter, a 2:0 win can have a clear-win headline over
        // an article drawn from other pools.
        int toreTheoretischDeutlich = 3;
        int ergebnis = -1; // -1 = Unentschieden, 0 Sieg, 1 Niederlage

        if (heimTore == gastTore)
        {
            ergebnis = -1;
        }
        else if (heimTore > gastTore)
        {
            ergebnis = 0;
        }
        else
        {
            ergebnis = 1;
        }

        int torDifferenz = Math.Abs(heimTore - gastTore); // Wichtig für Knapp/Deutlich
        int torGesamt = heimTore + gastTore; // Wichtig für TorArm/Reich

        // AllgemeinText has one entry that refills as soon as it is used, so it is a candidate in
        // every article.
        foreach (var item in AllgemeinText)
        {
            artikelVariation.Add(item);
        }

        // Needs 6 or more goals. Example 5:0: the win many-goals pool applies (>= 5) but this
        // general pool does not, while 3:3 gets both this pool and the draw many-goals pool.
        if (torGesamt > TORReich)
        {
            foreach (var item in AllgemeinTorreichText)
            {
                artikelVariation.Add(item);
            }
        }       

        switch (ergebnis)
        {
            default: // Unentschieden
                foreach (var item in UnentschiedenAllgemeinText)
                {
                    artikelVariation.Add(item);
                }
                // For 0:0 the goalless draw pool joins, adding up to six entries.
                if (torGesamt == torKeines)
                {
                    foreach (var item in UnentschiedenKeinTorText)
                    {
                        artikelVariation.Add(item);
                    }
                }

                // Draw totals are even, so this first matches at 3:3.
                if (torGesamt >= TORReich)
                {
                    foreach (var item in UnentschiedenTorreichText)
                    {
                        artikelVariation.Add(item);
                    }
                }
                // Only 1:1 reaches the few-goals draw pool.
                if (torGesamt == 2)
                {
                    foreach (var item in UnentschiedenTorarmText)
                    {
                        artikelVariation.Add(item);
                    }
                }

                break;
            case 0: // Sieg Berichte
            case 1:
                // The focused-side test is the same as in the headline getter.
                if ((vereinsFokus == 0 && ergebnis == 0) || (vereinsFokus == 1) && ergebnis == 1) // Nutzer hat gewonnen
                {
                    foreach (var item in SiegAllgemeinText)
                    {
                        artikelVariation.Add(item);
                    }
                    if ((vereinsFokus == 0 && gastTore == 0) || (vereinsFokus == 1) && heimTore == 0) // Nutzer hat 0 Tore bekommen
                    {
                        foreach (var item in SiegKeinGegentorText)
                        {
                            artikelVariation.Add(item);
                        }
                    }
                    // Example 4:1: the margin of 3 adds the clear-win pool, and the total of 5
                    // also adds the many-goals win pool.
                    if (torDifferenz >= toreTheoretischDeutlich)
                    {
                        foreach (var item in SiegDeutlichText)
                        {
                            artikelVariation.Add(item);
                        }
                    }
                    // 2:0 is neither narrow nor clear in articles, so it gets only the general and
                    // clean-sheet win pools.
                    if (torDifferenz == toreknapp)
                    {
                        foreach (var item in SiegKnappText)
                        {
                            artikelVariation.Add(item);
                        }
                    }
                    if (torGesamt >= TORReich)
                    {
                        foreach (var item in SiegTorreichText)
                        {
                            artikelVariation.Add(item);
                        }
                    }
                    // As in the headline getter, only 1:0 or 0:1 wins pass.
                    if (torGesamt <= TORArm)
                    {
                        foreach (var item in SiegTorarmText)
                        {
                            artikelVariation.Add(item);
                        }
                    }
                }
                else if ((vereinsFokus == 0 && ergebnis == 1) || (vereinsFokus == 1) && ergebnis == 0)
                {
                    // Nutzer hat verloren
                    foreach (var item in NiederlageAllgemeinText)
                    {
                        artikelVariation.Add(item);
                    }
                    // The loss branch mirrors the headline logic: a loss without a goal of one's
                    // own also opens the clear-defeat pool, whatever the margin.
                    bool keinTor = false;
                    if ((vereinsFokus == 0 && heimTore == 0) || (vereinsFokus == 1) && gastTore == 0) // Nutzer hat 0 Tore geschossen
                    {
                        keinTor = true;
                        foreach (var item in NiederlageKeinTorText)
                        {
                            artikelVariation.Add(item);
                        }
                    }
                    // Example 0:1 for a home focus: keinTor is true, so the clear-defeat pool
                    // joins even though the margin is only 1.
                    if (torDifferenz >= toreTheoretischDeutlich || keinTor)
                    {
                        foreach (var item in NiederlagegDeutlichText)
                        {
                            artikelVariation.Add(item);
                        }
                    }
                    if (torDifferenz == toreknapp)
                    {
                        foreach (var item in NiederlageKnappText)
                        {
                            artikelVariation.Add(item);
                        }
                    }
                    // Example 1:4 for a home focus: total 5 adds the many-goals loss pool, and
                    // margin 3 adds the clear-defeat pool.
                    if (torGesamt >= TORReich)
                    {
                        foreach (var item in NiederlageTorreichText)
                        {
                            artikelVariation.Add(item);
                        }
                    }
                }
                break;
        }

        string finalString = "";
        int index = 0;

        // Uniform draw over the merged list; a pool with more remaining entries gets a
        // proportionally larger chance.
        index = UnityEngine.Random.Range(0, artikelVariation.Count);


        if (artikelVariation.Count > 0)
        {
            finalString = artikelVariation[index];
            // Removes the text from the article pools only. Headline pools are handled separately
            // by RemoveBenutzteUeberschrift.
            RemoveBenutzterText(artikelVariation[index]);
        }
        return finalString;
    }

    /// <summary>
    /// Tries to remove the drawn headline from each of the nineteen headline pools, not just the
    /// one it came from. List.Remove deletes only the first equal element and returns false when
    /// there is none, so pools without the text are unchanged. A pool reloads only when this
    /// removal empties it. Example: AllgemeinUeberschrift drops 3, 2, 1, 0 and is then refilled to
    /// 3.
    /// </summary>
    public static void RemoveBenutzteUeberschrift(string entfernteUeberschrift)
    {
        // Refilling inside the Remove branch means a pool that was already empty, for example
        // after Clear-only fills, is not reloaded here.
        if (AllgemeinUeberschrift.Remove(entfernteUeberschrift))
        {
            if (AllgemeinUeberschrift.Count == 0)
            {
                FillAllgemeineUeberschriften();
            }
        }
        if (AllgemeinTorreichUeberschrift.Remove(entfernteUeberschrift))
        {
            if (AllgemeinTorreichUeberschrift.Count == 0)
            {
                FillAllgemeineTorreichUeberschriften();
            }
        }
        if (AllgemeinKnappUeberschrift.Remove(entfernteUeberschrift))
        {
            if (AllgemeinKnappUeberschrift.Count == 0)
            {
                FillAllgemeineKnappUeberschriften();
            }
        }
        if (SiegAllgemeinUeberschrift.Remove(entfernteUeberschrift))
        {
            if (SiegAllgemeinUeberschrift.Count == 0)
            {
                FillSiegAllgemeinUeberschriften();
            }
        }
        if (SiegTorarmUeberschrift.Remove(entfernteUeberschrift))
        {
            if (SiegTorarmUeberschrift.Count == 0)
            {
                FillSiegTorarmUeberschriften();
            }
        }
        if (SiegTorreichUeberschrift.Remove(entfernteUeberschrift))
        {
            if (SiegTorreichUeberschrift.Count == 0)
            {
                FillSiegTorreichUeberschriften();
            }
        }
        if (SiegDeutlichUeberschrift.Remove(entfernteUeberschrift))
        {
            if (SiegDeutlichUeberschrift.Count == 0)
            {
                FillSiegDeutlichUeberschriften();
            }
        }
        if (SiegKnappUeberschrift.Remove(entfernteUeberschrift))
        {
            if (SiegKnappUeberschrift.Count == 0)
            {
                FillSiegKnappUeberschriften();
            }
        }
        if (SiegKeinGegentorUeberschrift.Remove(entfernteUeberschrift))
        {
            if (SiegKeinGegentorUeberschrift.Count == 0)
            {
                FillSiegKeinGegentorUeberschriften();
            }
        }
        if (NiederlageAllgemeinUeberschrift.Remove(entfernteUeberschrift))
        {
            if (NiederlageAllgemeinUeberschrift.Count == 0)
            {
                FillNiederlageAllgemeinUeberschriften();
            }
        }
        if (NiederlageTorarmUeberschrift.Remove(entfernteUeberschrift))
        {
            if (NiederlageTorarmUeberschrift.Count == 0)
            {
                FillNiederlageTorarmUeberschriften();
            }
        }
        if (NiederlageTorreichUeberschrift.Remove(entfernteUeberschrift))
        {
            if (NiederlageTorreichUeberschrift.Count == 0)
            {
                FillNiederlageTorreichUeberschriften();
            }
        }
        if (NiederlagegDeutlichUeberschrift.Remove(entfernteUeberschrift))
        {
            if (NiederlagegDeutlichUeberschrift.Count == 0)
            {
                FillNiederlageDeutlichUeberschriften();
            }
        }
        if (NiederlageKnappUeberschrift.Remove(entfernteUeberschrift))
        {
            if (NiederlageKnappUeberschrift.Count == 0)
            {
                FillNiederlageKnappUeberschriften();
            }
        }
        if (NiederlageKeinTorUeberschrift.Remove(entfernteUeberschrift))
        {
            if (NiederlageKeinTorUeberschrift.Count == 0)
            {
                FillNiederlageKeinTorUeberschriften();
            }
        }
        if (UnentschiedenAllgemeinUeberschrift.Remove(entfernteUeberschrift))
        {
            if (UnentschiedenAllgemeinUeberschrift.Count == 0)
            {
                FillUnentschiedenAllgemeinUeberschriften();
            }
        }
        // Because key 177 sits twice in this pool, one use removes a single copy. The pool needs
        // three uses to empty, two of which may show the same text.
        if (UnentschiedenTorarmUeberschrift.Remove(entfernteUeberschrift))
        {
            if (UnentschiedenTorarmUeberschrift.Count == 0)
            {
                FillUnentschiedenTorarmUeberschriften();
            }
        }
        if (UnentschiedenTorreichUeberschrift.Remove(entfernteUeberschrift))
        {
            if (UnentschiedenTorreichUeberschrift.Count == 0)
            {
                FillUnentschiedenTorreichUeberschriften();
            }
        }
        if (UnentschiedenKeinTorUeberschrift.Remove(entfernteUeberschrift))
        {
            if (UnentschiedenKeinTorUeberschrift.Count == 0)
            {
                FillUnentschiedenKeinTorUeberschriften();
            }
        }
    }

    /// <summary>
    /// Removes a used title text from the cup group (four pools) or the league group (three pools).
    /// Which group is searched depends only on the pokal flag the caller passes. A pool is reloaded
    /// when this removal leaves it empty.
    /// </summary>
    public static void RemoveTitelText(bool pokal, string entfernterText)
    {
        if (pokal)
        {
            // The cup pools are tried one after another, so a text present in both PokalSpielText
            // and PokalSpielTextKurz leaves both.
            if (PokalSpielText.Remove(entfernterText))
            {
                if (PokalSpielText.Count == 0)
                {
                    FillPokalSpielText();
                }
            }
            if (PokalSpielTextKurz.Remove(entfernterText))
            {
                if (PokalSpielTextKurz.Count == 0)
                {
                    FillPokalSpielTextKurz();
                }
            }
            if (PokalSpielMeisterText.Remove(entfernterText))
            {
                if (PokalSpielMeisterText.Count == 0)
                {
                    FillPokalSpielMeisterText();
                }
            }
            if (PokalSiegerHeadline.Remove(entfernterText))
            {
                if (PokalSiegerHeadline.Count == 0)
                {
                    FillPokalSiegerHeadline();
                }
            }
        }
        else
        {
            // The league group covers LigaSpielText, LigaSpielMeisterText and MeisterHeadline; no
            // cup pool is touched on this path.
            if (LigaSpielText.Remove(entfernterText))
            {
                if (LigaSpielText.Count == 0)
                {
                    FillLigaSpielText();
                }
            }
            if (LigaSpielMeisterText.Remove(entfernterText))
            {
                if (LigaSpielMeisterText.Count == 0)
                {
                    // FillLigaSpielMeisterText does not clear, but the list is empty at this
                    // point, so it comes back with exactly six entries.
                    FillLigaSpielMeisterText();
                }
            }
            if (MeisterHeadline.Remove(entfernterText))
            {
                if (MeisterHeadline.Count == 0)
                {
                    FillMeisterHeadline();
                }
            }
        }
    }

    /// <summary>
    /// Tries to remove a drawn article text from each of the eighteen article pools. It uses the
    /// same rule as the headline version: first equal element only, and a refill just when that
    /// removal empties the pool.
    /// </summary>
    public static void RemoveBenutzterText(string entfernterText)
    {
        // AllgemeinText has one entry, so every use removes it and at once reloads it here.
        if (AllgemeinText.Remove(entfernterText))
        {
            if (AllgemeinText.Count == 0)
            {
                FillAllgemeineTexte();
            }
        }
        // AllgemeinTorreichText also has one entry, so it is reloaded immediately in the same way.
        if (AllgemeinTorreichText.Remove(entfernterText))
        {
            if (AllgemeinTorreichText.Count == 0)
            {
                FillAllgemeineTorreichTexte();
            }
        }
        if (SiegAllgemeinText.Remove(entfernterText))
        {
            if (SiegAllgemeinText.Count == 0)
            {
                FillSiegAllgemeinTexte();
            }
        }
        if (SiegTorarmText.Remove(entfernterText))
        {
            if (SiegTorarmText.Count == 0)
            {
                FillSiegTorarmTexte();
            }
        }
        if (SiegTorreichText.Remove(entfernterText))
        {
            if (SiegTorreichText.Count == 0)
            {
                FillSiegTorreichTexte();
            }
        }
        if (SiegDeutlichText.Remove(entfernterText))
        {
            if (SiegDeutlichText.Count == 0)
            {
                FillSiegDeutlichTexte();
            }
        }
        if (SiegKnappText.Remove(entfernterText))
        {
            if (SiegKnappText.Count == 0)
            {
                FillSiegKnappTexte();
            }
        }
        if (SiegKeinGegentorText.Remove(entfernterText))
        {
            if (SiegKeinGegentorText.Count == 0)
            {
                FillSiegKeinGegentorTexte();
            }
        }
        if (NiederlageAllgemeinText.Remove(entfernterText))
        {
            if (NiederlageAllgemeinText.Count == 0)
            {
                FillNiederlageAllgemeinTexte();
            }
        }
        if (NiederlageTorarmText.Remove(entfernterText))
        {
            if (NiederlageTorarmText.Count == 0)
            {
                FillNiederlageTorarmTexte();
            }
        }
        if (NiederlageTorreichText.Remove(entfernterText))
        {
            if (NiederlageTorreichText.Count == 0)
            {
                FillNiederlageTorreichTexte();
            }
        }
        if (NiederlagegDeutlichText.Remove(entfernterText))
        {
            if (NiederlagegDeutlichText.Count == 0)
            {
                FillNiederlageDeutlichTexte();
            }
        }
        if (NiederlageKnappText.Remove(entfernterText))
        {
            if (NiederlageKnappText.Count == 0)
            {
                FillNiederlageKnappTexte();
            }
        }
        if (NiederlageKeinTorText.Remove(entfernterText))
        {
            if (NiederlageKeinTorText.Count == 0)
            {
                FillNiederlageKeinTorTexte();
            }
        }
        if (UnentschiedenAllgemeinText.Remove(entfernterText))
        {
            if (UnentschiedenAllgemeinText.Count == 0)
            {
                FillUnentschiedenAllgemeinTexte();
            }
        }
        if (UnentschiedenTorarmText.Remove(entfernterText))
        {
            if (UnentschiedenTorarmText.Count == 0)
            {
                FillUnentschiedenTorarmTexte();
            }
        }
        if (UnentschiedenTorreichText.Remove(entfernterText))
        {
            if (UnentschiedenTorreichText.Count == 0)
            {
                FillUnentschiedenTorreichTexte();
            }
        }
        if (UnentschiedenKeinTorText.Remove(entfernterText))
        {
            if (UnentschiedenKeinTorText.Count == 0)
            {
                FillUnentschiedenKeinTorTexte();
            }
        }

    }


    /// <summary>
    /// Tries to remove a drawn player text from the player pools listed below, refilling any pool
    /// this empties. A text stored in two pools, such as keys 264 to 267, leaves both, provided the
    /// two strings are equal.
    /// </summary>
    public static void RemoveBenutzterSpielerText(string entfernterText)
    {
        if (AllgemeinSpielerText.Remove(entfernterText))
        {
            if (AllgemeinSpielerText.Count == 0)
            {
                FillSpielerAllgemeinTexte();
            }
        }
        if (AllgemeinSpielerToreText.Remove(entfernterText))
        {
            if (AllgemeinSpielerToreText.Count == 0)
            {
                FillSpielerAllgemeinToreTexte();
            }
        }
        if (SpielerBankTexte.Remove(entfernterText))
        {
            if (SpielerBankTexte.Count == 0)
            {
                FillSpielerBankTexte();
            }
        }
        if (SpielerNichtKaderTexte.Remove(entfernterText))
        {
            if (SpielerNichtKaderTexte.Count == 0)
            {
                FillSpielerNichtKaderTexte();
            }
        }
        if (SpielerVerletztTexte.Remove(entfernterText))
        {
            if (SpielerVerletztTexte.Count == 0)
            {
                FillSpielerVerletztTexte();
            }
        }
        if (SpielerHinausstellungTexte.Remove(entfernterText))
        {
            if (SpielerHinausstellungTexte.Count == 0)
            {
                FillSpielerHinausstellungTexte();
            }
        }
        if (SpielerVerletzungTexte.Remove(entfernterText))
        {
            if (SpielerVerletzungTexte.Count == 0)
            {
                FillSpielerVerletzungTexte();
            }
        }
        if (SpielerNiederlagenText.Remove(entfernterText))
        {
            if (SpielerNiederlagenText.Count == 0)
            {
                FillSpielerNiederlageText();
            }
        }
        if (SpielerNiederlagenSchlechtText.Remove(entfernterText))
        {
            if (SpielerNiederlagenSchlechtText.Count == 0)
            {
                FillSpielerNiederlagenSchlechtText();
            }
        }
        if (SpielerNiederlagenOKText.Remove(entfernterText))
        {
            if (SpielerNiederlagenOKText.Count == 0)
            {
                FillSpielerNiederlagenOKText();
            }
        }
        if (SpielerNiederlagenGUTText.Remove(entfernterText))
        {
            if (SpielerNiederlagenGUTText.Count == 0)
            {
                FillSpielerNiederlagenGUTText();
            }
        }
        // Keys 264 to 267 are in this pool and in SpielerUnentschiedenToreText, so a drawn text
        // from them can shrink both pools at once.
        if (SpielerNiederlageToreText.Remove(entfernterText))
        {
            if (SpielerNiederlageToreText.Count == 0)
            {
                FillSpielerNiederlageToreText();
            }
        }
        if (SpielerUnentschiedenText.Remove(entfernterText))
        {
            if (SpielerUnentschiedenText.Count == 0)
            {
                FillSpielerUnentschiedenTexte();
            }
        }
        if (SpielerUnentschiedenSchlechtText.Remove(entfernterText))
        {
            if (SpielerUnentschiedenSchlechtText.Count == 0)
            {
                FillSpielerUnentschiedenSchlechtText();
            }
        }
        if (SpielerUnentschiedenOKText.Remove(entfernterText))
        {
            if (SpielerUnentschiedenOKText.Count == 0)
            {
                FillSpielerUnentschiedenOKText();
            }
        }
        if (SpielerUnentschiedenGUTText.Remove(entfernterText))
        {
            if (SpielerUnentschiedenGUTText.Count == 0)
            {
                FillSpielerUnentschiedenGUTText();
            }
        }
        if (SpielerUnentschiedenToreText.Remove(entfernterText))
        {
            if (SpielerUnentschiedenToreText.Count == 0)
            {
                FillSpielerUnentschiedenToreTexte();
            }
        }
        if (SpielerSiegText.Remove(entfernterText))
        {
            if (SpielerSiegText.Count == 0)
            {
                FillSpielerSiegTexte();
            }
        }
        if (SpielerSiegSchlechtText.Remove(entfernterText))
        {
            if (SpielerSiegSchlechtText.Count == 0)
            {
                FillSpielerSiegSchlechtTexte();
            }
        }
        if (SpielerSiegOKText.Remove(entfernterText))
        {
            if (SpielerSiegOKText.Count == 0)
            {
                FillSpielerSiegOKTexte();
            }
        }
        if (SpielerSiegGUTText.Remove(entfernterText))
        {
            if (SpielerSiegGUTText.Count == 0)
            {
                FillSpielerSiegGUTTexte();
            }
        }
        if (SpielerSiegToreText.Remove(entfernterText))
        {
            if (SpielerSiegToreText.Count == 0)
            {
                FillSpielerSiegToreTexte();
            }
        }
    }

    /// <summary>
    /// Builds the player blurb. Goal pools are added first for any player who scored. The
    /// SpielPlatz value then adds a status pool, or, for on-pitch players, the result pools for
    /// resultat 0 (loss), 1 (draw) or 3 (win). The rating (m_Note) picks one of three tiers. One
    /// entry is drawn at random and removed through RemoveBenutzterSpielerText.
    /// </summary>
    public static string getSpielerString(Nutzer pNutzer, int spielerTore, int resultat,string mannschaftsName, string gegnerName, Enums.SpielPlatz spielerPosition,int heimTore ,int gastTore)
    {
        List<string> artikelVariation = new List<string>();

        artikelVariation.Clear();


        // Added before the position switch, so a scorer who was later sent off or injured can get
        // a goal text or a status text.
        if (spielerTore > 0)
        {
            // One goal picks the single-goal pool; two or more pick the multi-goal pool, never
            // both.
            if (spielerTore > 1)
            {
                foreach (string text in AllgemeinSpielerToreText)
                {
                    artikelVariation.Add(text);
                }
            }
            else
            {
                foreach (string text in AllgemeinSpielerTorText)
                {
                    artikelVariation.Add(text);
                }
            }
        }

        string artikelTempText = "";

        // SpielPlatz values not listed in a case add nothing, leaving only the goal pools from
        // above.
        switch (spielerPosition)
        {
            case Enums.SpielPlatz.Hinausgestellt:
            case Enums.SpielPlatz.AusgewechseltNachHinausstellung:
                // The index loop copies every entry just as the foreach in the other cases does.
                for (int i = 0; i < SpielerHinausstellungTexte.Count; i++)
                {
                    artikelTempText = SpielerHinausstellungTexte[i];
                    artikelVariation.Add(artikelTempText);
                }

                break;
            case Enums.SpielPlatz.verletzt:
            case Enums.SpielPlatz.VerletztnachWechsel:
                for (int i = 0; i < SpielerVerletzungTexte.Count; i++)
                {
                    artikelTempText = SpielerVerletzungTexte[i];
                    artikelVariation.Add(artikelTempText);
                }

                break;
            // vorSpielVerletzt uses SpielerVerletztTexte, a separate pool from the in-match injury
            // texts above.
            case Enums.SpielPlatz.vorSpielVerletzt:
                for (int i = 0; i < SpielerVerletztTexte.Count; i++)
                {
                    artikelTempText = SpielerVerletztTexte[i];
                    artikelVariation.Add(artikelTempText);
                }
                break;
            case Enums.SpielPlatz.nichtimKader:
                foreach (string text in SpielerNichtKaderTexte)
                {
                    artikelVariation.Add(text);
                }
                break;
            case Enums.SpielPlatz.nuraufderBank:
                foreach (string text in SpielerBankTexte)
                {
                    artikelVariation.Add(text);
                }
                break;
            case Enums.SpielPlatz.wurdeeingewechselt:
            case Enums.SpielPlatz.aufdemFeld:
            case Enums.SpielPlatz.wurdausgewechselt:
                // resultat is read as 0 loss, 1 draw and 3 win. Any other value adds no result
                // pool, and only AllgemeinSpielerText follows.
                switch (resultat)
                {
                    case 0:
                        foreach (string text in SpielerNiederlagenText)
                        {
                            artikelVariation.Add(text);
                        }

                        // Ratings above 4 pick the weak tier, above 2.5 up to 4 the middle tier,
                        // and 2.5 or lower the good tier. Examples: 4.0 is middle, 2.5 is good,
                        // 4.5 is weak.
                        if (pNutzer.m_letztesSpiel_spielStats.m_Note > 4)
                        {
                            foreach (string text in SpielerNiederlagenSchlechtText)
                            {
                                artikelVariation.Add(text);
                            }
                        }
                        else if (pNutzer.m_letztesSpiel_spielStats.m_Note > 2.5)
                        {
                            foreach (string text in SpielerNiederlagenOKText)
                            {
                                artikelVariation.Add(text);
                            }
                        }
                        else
                        {
                            foreach (string text in SpielerNiederlagenGUTText)
                            {
                                artikelVariation.Add(text);
                            }
                        }

                        // In a loss a scorer also gets a result-specific goal pool, on top of the
                        // general goal pool added at the start.
                        if (spielerTore > 0)
                        {
                            if (spielerTore > 1)
                            {
                                foreach (string text in SpielerNiederlageToreText)
                                {
                                    artikelVariation.Add(text);
                                }
                            }
                            else
                            {
                                foreach (string text in SpielerNiederlageTorText)
                                {
                                    artikelVariation.Add(text);
                                }
                            }
                        }

                        break;
                    case 1:

                        foreach (string text in SpielerUnentschiedenText)
                        {
                            artikelVariation.Add(text);
                        }

                        // The draw rating tiers use the same limits of 4 and 2.5.
                        if (pNutzer.m_letztesSpiel_spielStats.m_Note > 4)
                        {
                            foreach (string text in SpielerUnentschiedenSchlechtText)
                            {
                                artikelVariation.Add(text);
                            }
                        }
                        else if (pNutzer.m_letztesSpiel_spielStats.m_Note > 2.5)
                        {
                            foreach (string text in SpielerUnentschiedenOKText)
                            {
                                artikelVariation.Add(text);
                            }
                        }
                        else
                        {
                            foreach (string text in SpielerUnentschiedenGUTText)
                            {
                                artikelVariation.Add(text);
                            }
                        }

                        if (spielerTore > 0)
                        {
                            if (spielerTore > 1)
                            {
                                foreach (string text in SpielerUnentschiedenToreText)
                                {
                                    artikelVariation.Add(text);
                                }
                            }
                            else
                            {
                                foreach (string text in SpielerUnentschiedenTorText)
                                {
                                    artikelVariation.Add(text);
                                }
                            }
                        }

                        break;
                    case 3:

                        foreach (string text in SpielerSiegText)
                        {
                            artikelVariation.Add(text);
                        }

                        // Example: two goals in a win with rating 2.0 and full pools: 7 general
                        // multi-goal, 10 good-win and 30 multi-goal-win entries make 47
                        // candidates.
                        if (pNutzer.m_letztesSpiel_spielStats.m_Note > 4)
                        {
                            foreach (string text in SpielerSiegSchlechtText)
                            {
                                artikelVariation.Add(text);
                            }
                        }
                        else if (pNutzer.m_letztesSpiel_spielStats.m_Note > 2.5)
                        {
                            foreach (string text in SpielerSiegOKText)
                            {
                                artikelVariation.Add(text);
                            }
                        }
                        else
                        {
                            foreach (string text in SpielerSiegGUTText)
                            {
                                artikelVariation.Add(text);
                            }
                        }

                        if (spielerTore > 0)
                        {
                            if (spielerTore > 1)
                            {
                                foreach (string text in SpielerSiegToreText)
                                {
                                    artikelVariation.Add(text);
                                }
                            }
                            else
                            {
                                foreach (string text in SpielerSiegTorText)
                                {
                                    artikelVariation.Add(text);
                                }
                            }
                        }

                        break;
                }

                // Added after the result pools for every on-pitch player, whatever resultat is.
                foreach (string text in AllgemeinSpielerText)
                {
                    artikelVariation.Add(text);
                }
                break;
        }

        string finalString = "";
        int index = 0;

        // Uniform draw over the merged list, as in the other getters; max is exclusive.
        index = UnityEngine.Random.Range(0, artikelVariation.Count);


        if (artikelVariation.Count > 0)
        {
            finalString = artikelVariation[index];
            // The drawn text leaves every player pool that RemoveBenutzterSpielerText checks and
            // that holds an equal string.
            RemoveBenutzterSpielerText(artikelVariation[index]);
        }
        return finalString;
    }







    /// <summary>
    /// Headline pools. They are filled by FillUeberschriften, copied into the draw by
    /// getUeberschriftString, and shrunk one text per use by RemoveBenutzteUeberschrift. Being
    /// static, they keep their used-up state between calls until a pool is empty and reloads.
    /// </summary>
    private static List<string> AllgemeinUeberschrift = new List<string>();
    private static List<string> AllgemeinTorreichUeberschrift = new List<string>();
    private static List<string> AllgemeinKnappUeberschrift = new List<string>();
    private static List<string> SiegAllgemeinUeberschrift = new List<string>();
    private static List<string> SiegTorarmUeberschrift = new List<string>();
    private static List<string> SiegTorreichUeberschrift = new List<string>();
    private static List<string> SiegDeutlichUeberschrift = new List<string>();
    private static List<string> SiegKnappUeberschrift = new List<string>();
    private static List<string> SiegKeinGegentorUeberschrift = new List<string>();
    private static List<string> NiederlageAllgemeinUeberschrift = new List<string>();
    private static List<string> NiederlageTorarmUeberschrift = new List<string>();
    private static List<string> NiederlageTorreichUeberschrift = new List<string>();
    private static List<string> NiederlagegDeutlichUeberschrift = new List<string>();
    private static List<string> NiederlageKnappUeberschrift = new List<string>();
    private static List<string> NiederlageKeinTorUeberschrift = new List<string>();
    private static List<string> UnentschiedenAllgemeinUeberschrift = new List<string>();
    private static List<string> UnentschiedenTorarmUeberschrift = new List<string>();
    private static List<string> UnentschiedenTorreichUeberschrift = new List<string>();
    private static List<string> UnentschiedenKeinTorUeberschrift = new List<string>();

    /// <summary>
    /// Article pools. They are read by getArtikelString and shrunk by RemoveBenutzterText; each
    /// reloads from its Fill method when it runs empty.
    /// </summary>
    private static List<string> AllgemeinText = new List<string>();
    private static List<string> AllgemeinTorreichText = new List<string>();
    private static List<string> SiegAllgemeinText = new List<string>();
    private static List<string> SiegTorarmText = new List<string>();
    private static List<string> SiegTorreichText = new List<string>();
    private static List<string> SiegDeutlichText = new List<string>();
    private static List<string> SiegKnappText = new List<string>();
    private static List<string> SiegKeinGegentorText = new List<string>();
    private static List<string> NiederlageAllgemeinText = new List<string>();
    private static List<string> NiederlageTorarmText = new List<string>();
    private static List<string> NiederlageTorreichText = new List<string>();
    private static List<string> NiederlagegDeutlichText = new List<string>();
    private static List<string> NiederlageKnappText = new List<string>();
    private static List<string> NiederlageKeinTorText = new List<string>();
    private static List<string> UnentschiedenAllgemeinText = new List<string>();
    private static List<string> UnentschiedenTorarmText = new List<string>();
    private static List<string> UnentschiedenTorreichText = new List<string>();
    private static List<string> UnentschiedenKeinTorText = new List<string>();

    // Spieler
    private static List<string> AllgemeinSpielerText = new List<string>();
    /// <summary>
    /// Player goal and status pools. They are read by getSpielerString according to goals scored
    /// and SpielPlatz.
    /// </summary>
    private static List<string> AllgemeinSpielerTorText = new List<string>();
    private static List<string> AllgemeinSpielerToreText = new List<string>();
    private static List<string> SpielerBankTexte = new List<string>();
    private static List<string> SpielerNichtKaderTexte = new List<string>();
    private static List<string> SpielerVerletztTexte = new List<string>();
    private static List<string> SpielerVerletzungTexte = new List<string>();
    private static List<string> SpielerHinausstellungTexte = new List<string>();

    /// <summary>
    /// Loss pools for on-pitch players: a general list, three rating tiers, and single-goal and
    /// multi-goal lists.
    /// </summary>
    private static List<string> SpielerNiederlagenText = new List<string>();
    private static List<string> SpielerNiederlagenSchlechtText = new List<string>();
    private static List<string> SpielerNiederlagenOKText = new List<string>();
    private static List<string> SpielerNiederlagenGUTText = new List<string>();
    private static List<string> SpielerNiederlageTorText = new List<string>();
    private static List<string> SpielerNiederlageToreText = new List<string>();

    /// <summary>
    /// Draw pools for on-pitch players, with the same tiers and goal split as the loss pools.
    /// </summary>
    private static List<string> SpielerUnentschiedenText = new List<string>();
    private static List<string> SpielerUnentschiedenSchlechtText = new List<string>();
    private static List<string> SpielerUnentschiedenOKText = new List<string>();
    private static List<string> SpielerUnentschiedenGUTText = new List<string>();
    private static List<string> SpielerUnentschiedenTorText = new List<string>();
    private static List<string> SpielerUnentschiedenToreText = new List<string>();

    /// <summary>
    /// Win pools for on-pitch players, with the same tiers and goal split as the loss pools.
    /// </summary>
    private static List<string> SpielerSiegText = new List<string>();
    private static List<string> SpielerSiegSchlechtText = new List<string>();
    private static List<string> SpielerSiegOKText = new List<string>();
    private static List<string> SpielerSiegGUTText = new List<string>();
    private static List<string> SpielerSiegTorText = new List<string>();
    private static List<string> SpielerSiegToreText = new List<string>();

    /// <summary>
    /// Title pools for the three title getters. The cup and league groups are removed and refilled
    /// only through RemoveTitelText.
    /// </summary>
    private static List<string> LigaSpielText= new List<string>();
    private static List<string> PokalSpielText = new List<string>();
    private static List<string> PokalSpielTextKurz = new List<string>();
    private static List<string> LigaSpielMeisterText= new List<string>();
    private static List<string> PokalSpielMeisterText = new List<string>();
    private static List<string> PokalSiegerHeadline = new List<string>();
    private static List<string> MeisterHeadline = new List<string>();

}
