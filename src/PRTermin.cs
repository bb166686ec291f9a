/*
 * Models one plannable PR appointment of a player, such as a donation, a sponsorship or a fan
 * event, chosen by the numeric type m_PRTyp. Restore fills the type's fixed data: display name,
 * cost share, base time, day of month, optional helpers that shorten the time, and a weighted
 * table of possible outcomes with their effects. ausfuehrungPruefen acts only when the given day
 * equals stichtag and geplant is 1. It then checks conditions, money and time, deducts time, adds
 * a calendar entry and books the cost, may roll an outcome whose effects go into WirkungsTyp and
 * WirkungsGrad, and mails or flags the result. Save and Load keep only the planning and result
 * state and rebuild the type data through Restore.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Most fields are public and written from outside. The type data (m_Name, m_ProzentBetrag, m_zeit,
/// stichtag, results, helpers) is overwritten by every Restore call, and Reset and Load both call
/// it. Changes made to those fields from elsewhere therefore last only until the next Restore,
/// Reset or Load, while geplant, the monthly fields and the stored effects survive those calls
/// except where Reset zeroes them.
/// </summary>
public class PRTermin
{
    /// <summary>
    /// Display name, built in Restore from one or two localized texts joined by a space. It heads
    /// terminResultString and is passed as the first mail parameter in every mail sent by
    /// ausfuehrungPruefen.
    /// </summary>
    public string m_Name;
    /// <summary>
    /// Share of the value returned by getVereinsMonatsgehalt that one execution costs. For example,
    /// 0.05 of 200000 gives a monatsKosten of 10000. The values set in Restore range from 0.03 for
    /// case 11 to 0.189 for case 14.
    /// </summary>
    public float m_ProzentBetrag;
    /// <summary>
    /// Persisted by Save and Load next to aktuellerMonatKosten, in the order fixed by those two
    /// methods.
    /// </summary>
    public long VormonatKosten;
    /// <summary>
    /// Cost charged in the current month. It is set to monatsKosten when the appointment runs, and
    /// to 0 when it fails or is not planned on the stichtag. Reset leaves it untouched.
    /// </summary>
    public long aktuellerMonatKosten;
    /// <summary>
    /// Base time cost before helper reductions, set per type in Restore to between 3 and 12.
    /// calculateZeit subtracts helper values from it, and ausfuehrungPruefen compares the result
    /// with the user's m_Zeitbudget. It is private but copied by the copy constructor.
    /// </summary>
    private byte m_zeit;
    /// <summary>
    /// Planning flag. Only the value 1 lets ausfuehrungPruefen attempt the appointment on its
    /// stichtag; any other value makes that call zero the current-month fields and do nothing else.
    /// Reset sets it to 0.
    /// </summary>
    public byte geplant;
    /// <summary>
    /// Read only by getResultstring, to choose between "-" and the not-executed text when no
    /// effects are stored. Reset sets it to 0, and ausfuehrungPruefen does not write it.
    /// </summary>
    public byte vormonatDurchgefuehrt;
    /// <summary>
    /// Set to 1 when the appointment ran this month, and to 0 when it failed or was not planned on
    /// the stichtag. Reset does not clear it.
    /// </summary>
    public byte aktuellerMonatDurchgefuehrt;
    /// <summary>
    /// Day of the month on which ausfuehrungPruefen acts, compared for equality with its
    /// tempMonatstag. On every other day that method only clears terminResultString and
    /// anzeigeNotwendig. Restore sets a value per type; it stays 0 after the parameterless and copy
    /// constructors until Restore runs.
    /// </summary>
    public ushort stichtag;
    /// <summary>
    /// Selects the case in Restore, the precondition in pruefeRandbedingungen (type 3 only) and the
    /// booking category in ausfuehrungPruefen. A value outside 0 to 14 gets no outcome table and no
    /// cost booking. It is not saved, so the loading instance must already carry it.
    /// </summary>
    public ushort m_PRTyp;
    /// <summary>
    /// Set true only when the rolled outcome's resultAnzeige entry is 2, and no mail is sent in
    /// that case. It is cleared at the start of every ausfuehrungPruefen call and by Reset, so a
    /// caller has to read it right after the stichtag call.
    /// </summary>
    public bool anzeigeNotwendig;

    // was trat für eine Wirkung ein
    public List<uint> WirkungsTyp = new List<uint>();
    /// <summary>
    /// Parallel to WirkungsTyp: entry i holds the value for effect type i. addWirkung adds to both
    /// lists together, and getResultstring falls back to 0 where this list is shorter than
    /// WirkungsTyp.
    /// </summary>
    public List<float> WirkungsGrad = new List<float>();

    /// <summary>
    /// Outcome table rebuilt by Restore. Each entry's m_Wahrscheinlichkeit is a weight measured
    /// against a first roll of 0 to 999, and its m_Wirkung list holds the effects with their min
    /// and max values. List order matters because ausfuehrungPruefen builds its cumulative bounds
    /// in this order.
    /// </summary>
    public List<NAktionResult> results = new List<NAktionResult>();
    /// <summary>
    /// Parallel to results, with one entry added right after each outcome. A value of 0 or 1 means
    /// a mail is sent when that outcome occurs; 2 means anzeigeNotwendig is set instead.
    /// ausfuehrungPruefen treats a missing entry as 0.
    /// </summary>
    private List<int> resultAnzeige = new List<int>();
    /// <summary>
    /// Maps a possible helper to the amount it cuts from m_zeit. Restore fills it, and
    /// calculateZeit and getUnterstuetzerString read it. A helper counts only when the current
    /// player's matching staff slot is set, and persoenlich and freundin never count in either
    /// method.
    /// </summary>
    public Dictionary<AusfuehrendePerson, byte> moeglicheAusfuehrer = new Dictionary<AusfuehrendePerson, byte>();

    /// <summary>
    /// Text assembled during ausfuehrungPruefen: the name, then either a failure reason or the
    /// outcome text with its effect lines. It is sent as the mail body. Every call resets it to
    /// empty first, so after a call on a non-stichtag day it is empty.
    /// </summary>
    public string terminResultString = "";

    // possible Ausführende:
    public enum AusfuehrendePerson
    {
        /// <summary>
        /// In calculateZeit and getUnterstuetzerString, berater, fitnesstrainer, personalcoach and
        /// physio are checked against the matching slot in the current player's angestellte.
        /// persoenlich and freundin fall through with no effect on time or text.
        /// </summary>
        persoenlich,
        berater,
        fitnesstrainer,
        personalcoach,
        physio,
        freundin
    }

    /// <summary>
    /// Leaves the instance unconfigured. m_PRTyp is 0 but Restore is not called, so results and
    /// moeglicheAusfuehrer stay empty and m_Name stays null until Restore, Reset or Load runs.
    /// </summary>
    public PRTermin()
    { }

    /// <summary>
    /// Configures a new appointment of the given type: fresh collections replace the ones from the
    /// field initializers, and Reset then builds the type data and zeroes the planning state.
    /// </summary>
    public PRTermin(ushort typ)
    {
        m_PRTyp = typ;
        moeglicheAusfuehrer = new Dictionary<AusfuehrendePerson, byte>();
        moeglicheAusfuehrer.Clear();
        WirkungsTyp = new List<uint>();
        WirkungsGrad = new List<float>();
        // Must come after m_PRTyp is assigned, because Reset calls Restore, which switches on it.
        // Called earlier, the instance would receive the tables of type 0.
        Reset();
    }

    /// <summary>
    /// Copies type, name, cost share and base time, but not the outcome table, helpers, stichtag or
    /// planning state. results and resultAnzeige start empty and moeglicheAusfuehrer keeps its
    /// empty initializer dictionary. The instance therefore needs a Restore before
    /// ausfuehrungPruefen can roll outcomes or calculateZeit can apply helpers.
    /// </summary>
    public PRTermin(PRTermin ursprungsTermin)
    {
        m_Name = ursprungsTermin.m_Name;
        m_ProzentBetrag = ursprungsTermin.m_ProzentBetrag;
        m_zeit = ursprungsTermin.m_zeit;
        results = new List<NAktionResult>();
        resultAnzeige = new List<int>();
        m_PRTyp = ursprungsTermin.m_PRTyp;    
    }

    /// <summary>
    /// Rebuilds the type-specific data from m_PRTyp. It first clears results, resultAnzeige and
    /// moeglicheAusfuehrer, so repeated calls do not duplicate entries. It leaves geplant, the
    /// monthly fields, WirkungsTyp and WirkungsGrad alone, which lets Load call it after reading
    /// them without losing them. It is virtual, so a derived class can override the table.
    /// </summary>
    public virtual void Restore()
    {
        results.Clear();
        resultAnzeige.Clear();
        moeglicheAusfuehrer.Clear();
        // Each case sets name, cost share, base time and stichtag, adds helpers, then appends
        // outcomes. Every results.Add is followed at once by a resultAnzeige.Add, keeping the two
        // lists index-aligned. An unknown type hits default and leaves both lists and the helper
        // map empty, while name and times keep their previous values.
        switch (m_PRTyp)
        {
            default:
                break;
            // Regional donation: cost share 0.05, base time 3, day 13. The Berater's 3 is not
            // below 3, so the time drops to 0 with a Berater. Weights 10, 7 and 2 total 19, so an
            // outcome occurs for first rolls 0 to 19, 20 of 1000. All three outcomes mail, since
            // resultAnzeige is 1.
            case 0:  // Spende Regional
                // The booking switch in ausfuehrungPruefen joins the same pair of texts again for
                // its entry text, so a name change here has to be repeated there.
                m_Name = Sprache.Text(403) + " " + Sprache.Text(404);
                m_ProzentBetrag = 0.05f;
                m_zeit = 3;
                stichtag = 13;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                moeglicheAusfuehrer.Add(AusfuehrendePerson.berater, (byte)3);
                // was kann dabei passieren
                NAktionResult neuTerminResult = new NAktionResult();
                // Declared once in this first case and reused by all later cases, since switch
                // sections share one scope. The same holds for neuTerminResult, which later cases
                // only reassign.
                NAktionWirkung neueWirkung;
                neuTerminResult.m_Text = Sprache.Text(1985);
                // Weight 10 out of the case total of 19. The second roll, Range(0, 19), picks this
                // outcome for values 0 to 9, ten of the nineteen possible values.
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                // Each effect carries a value range. Wirk_H.GetWarscheinlichkeiten receives the
                // whole outcome, and the applied values are then read from Wirk_H.m_WirkungWert by
                // effect index. The order of these Add calls therefore decides which value is
                // paired with which effect type.
                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                // resultAnzeige 1 here. It leads to a normal mail when this outcome is rolled,
                // exactly like 0; only 2 behaves differently.
                resultAnzeige.Add(1);


                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1986);
                // Weight 7. With cumulative bounds 10 and 17, the second roll selects this outcome
                // for values 10 to 16.
                neuTerminResult.m_Wahrscheinlichkeit = 7;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(1);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1987);
                // Weight 2. It takes the last two second-roll values, 17 and 18, below the total
                // bound of 19.
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(1);
                break;
            // Supra-regional donation with the same outcome table as case 0, but cost share 0.075,
            // day 16 and resultAnzeige 0 for each outcome, which still mails like 1. The Berater
            // again cuts base time 3 to 0.
            case 1:  // Spende Überregional
                m_Name = Sprache.Text(403) + " " + Sprache.Text(405);
                m_ProzentBetrag = 0.075f;
                m_zeit = 3;
                stichtag = 16;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                moeglicheAusfuehrer.Add(AusfuehrendePerson.berater, (byte)3);
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1985);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                // Entry 0 keeps resultAnzeige aligned with the outcome just added, and selects the
                // normal mail.
                resultAnzeige.Add(0);


                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1986);
                neuTerminResult.m_Wahrscheinlichkeit = 7;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1987);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // National donation: the same weights 10, 7 and 2 as cases 0 and 1, cost share 0.035,
            // day 21. Its second outcome lists three effects, in the order Fansympahtie,
            // Mediensympathie, Fame, which fixes their pairing with the computed values.
            case 2:  // Spende National
                m_Name = Sprache.Text(403) + " " + Sprache.Text(406);
                m_ProzentBetrag = 0.035f;
                m_zeit = 3;
                stichtag = 21;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                moeglicheAusfuehrer.Add(AusfuehrendePerson.berater, (byte)3);
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1985);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);


                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1986);
                neuTerminResult.m_Wahrscheinlichkeit = 7;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1987);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // Charity: base time 8 with no helper, so calculateZeit returns 8 here; day 9, cost
            // share 0.1. It is the only type checked by pruefeRandbedingungen, which blocks it
            // while the player is injured. Weights 10, 1 and 5 total 16, so an outcome occurs for
            // 17 of 1000 first rolls.
            case 3:  // Charity
                m_Name = Sprache.Text(407);
                m_ProzentBetrag = 0.1f;
                m_zeit = 8;
                stichtag = 9;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1988);
                // Weight 10: second-roll values 0 to 9 of Range(0, 16) select this outcome.
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Trainersympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(1);


                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1989);
                // Weight 1. The cumulative bounds are 10, 11 and 16, so only second-roll value 10
                // selects this injury outcome.
                neuTerminResult.m_Wahrscheinlichkeit = 1;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 1;
                neueWirkung.m_WirkungsWertMin = 1;
                // Verletzung effect with range 1 to 1. ausfuehrungPruefen formats it differently
                // from other effects, reading the injury name and m_Ausfalldauer from
                // Wirk_H.aktSpieler. getResultstring has no case for it, so it adds nothing to
                // that summary.
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Verletzung;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                // resultAnzeige 2: when this outcome is rolled, no mail is sent and
                // anzeigeNotwendig becomes true instead.
                resultAnzeige.Add(2);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1990);
                // Weight 5: second-roll values 11 to 15 select this outcome, the last bound being
                // the total 16.
                neuTerminResult.m_Wahrscheinlichkeit = 5;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 2;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Glueck;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // Child sponsorship: cost share 0.2, day 4, base time 3. The freundin helper is
            // registered with 3, but calculateZeit and getUnterstuetzerString ignore freundin. The
            // time therefore stays 3 and no helper name appears.
            case 4:  // Patenschaft Kind überregional
                m_Name = Sprache.Text(408) + " " + Sprache.Text(409);
                m_ProzentBetrag = 0.2f;
                m_zeit = 3;
                stichtag = 4;                      // wann wird er ausgeführt Tag im Monat 1-31

                // möglicher Ausführender
                moeglicheAusfuehrer.Add(AusfuehrendePerson.freundin, (byte)3);
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1985);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);


                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1986);
                neuTerminResult.m_Wahrscheinlichkeit = 7;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1987);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // Same setup as case 4, with cost share 0.15 and day 17. The freundin entry again
            // changes neither time nor helper text.
            case 5:  // Patenschaft Kind national
                m_Name = Sprache.Text(408) + " " + Sprache.Text(410);
                m_ProzentBetrag = 0.15f;
                m_zeit = 3;
                stichtag = 17;                      // wann wird er ausgeführt Tag im Monat 1-31

                // möglicher Ausführender
                moeglicheAusfuehrer.Add(AusfuehrendePerson.freundin, (byte)3);
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1985);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1986);
                neuTerminResult.m_Wahrscheinlichkeit = 7;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1987);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // Fan visit: base time 12, and the Berater cuts 9, giving 12 - 9 = 3 with a Berater
            // and 12 without one. Day 27, cost share 0.05. Weights 10, 2 and 1 total 13, so an
            // outcome occurs for 14 of 1000 first rolls.
            case 6:  // Fanbesuch im Stadion 
                m_Name = Sprache.Text(411);
                m_ProzentBetrag = 0.05f;
                m_zeit = 12;
                stichtag = 27;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                moeglicheAusfuehrer.Add(AusfuehrendePerson.berater, (byte)9);
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1991);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                // Follower range 2 to 7, the widest range in this table. It is the only effect of
                // the weight-10 outcome.
                neueWirkung.m_WirkungsWertMax = 7;
                neueWirkung.m_WirkungsWertMin = 2;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Follower;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1992);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();


                neueWirkung = new NAktionWirkung();
                // Negative range -3 to -1 for Fansympahtie, while the other two effects of this
                // outcome are positive.
                neueWirkung.m_WirkungsWertMax = -1;
                neueWirkung.m_WirkungsWertMin = -3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1993);
                neuTerminResult.m_Wahrscheinlichkeit = 1;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Trainersympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // Fan club meeting: base time 12, and the Berater's value is also 12. Since 12 is not
            // below 12, calculateZeit takes the else branch and returns 0, so with a Berater the
            // appointment uses no time budget. Day 26, share 0.075, weights 10, 2 and 1.
            case 7:  // Fan-Vereinstreffen
                m_Name = Sprache.Text(412);
                m_ProzentBetrag = 0.075f;
                m_zeit = 12;
                stichtag = 26;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                moeglicheAusfuehrer.Add(AusfuehrendePerson.berater, (byte)12);
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1994);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 5;
                neueWirkung.m_WirkungsWertMin = 3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);


                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1987);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1995);
                neuTerminResult.m_Wahrscheinlichkeit = 1;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = -1;
                neueWirkung.m_WirkungsWertMin = -3;
                // Mannschaftssympathie from -3 to -1 is the only effect of the weight-1 outcome.
                // Cases 8, 11, 12, 13 and 14 repeat the same outcome.
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mannschaftssympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // Fitness event: base time 9, and the fitness trainer cuts 9, so the time is 0 with a
            // fitness trainer hired. Day 8, share 0.08. Its cost is booked as spende in
            // ausfuehrungPruefen, not as fanarbeit.
            case 8:  // Fan-Fitness-Work
                m_Name = Sprache.Text(413);
                m_ProzentBetrag = 0.08f;
                m_zeit = 9;
                stichtag = 8;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                moeglicheAusfuehrer.Add(AusfuehrendePerson.fitnesstrainer, (byte)9);
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1994);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 5;
                neueWirkung.m_WirkungsWertMin = 3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);


                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1987);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1995);
                neuTerminResult.m_Wahrscheinlichkeit = 1;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = -1;
                neueWirkung.m_WirkungsWertMin = -3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mannschaftssympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // Two helpers. freundin adds nothing and the Berater cuts 3, so the base time 7
            // becomes 4 with a Berater. Day 24, share 0.12. The weights 10, 7 and 2 match the
            // donation cases, giving 20 of 1000 first rolls.
            case 9:  // Fan-Fortbildung
                m_Name = Sprache.Text(414);
                m_ProzentBetrag = 0.12f;
                m_zeit = 7;
                stichtag = 24;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                moeglicheAusfuehrer.Add(AusfuehrendePerson.freundin, (byte)3);
                // Dictionary.Add throws on a duplicate key, so a case may add each helper only
                // once. Here the two keys differ.
                moeglicheAusfuehrer.Add(AusfuehrendePerson.berater, (byte)3);
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1985);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1986);
                neuTerminResult.m_Wahrscheinlichkeit = 7;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1987);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // No helper, so the time is always 5; day 3, share 0.09, weights 10, 2 and 1. Its
            // weight-1 outcome mixes a negative Mediensympathie with positive Fansympahtie and
            // Fame.
            case 10:  // Fan-Fortbildung
                m_Name = Sprache.Text(415);
                m_ProzentBetrag = 0.09f;
                m_zeit = 5;
                stichtag = 3;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1994);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 5;
                neueWirkung.m_WirkungsWertMin = 3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);


                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1987);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1996);
                neuTerminResult.m_Wahrscheinlichkeit = 1;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                // Negative range -3 to -1, the first of three effects on this outcome. It is
                // paired with m_WirkungWert index 0.
                neueWirkung.m_WirkungsWertMax = -1;
                neueWirkung.m_WirkungsWertMin = -3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // No helper, so the time is always 6; day 22, and share 0.03, the lowest in the table.
            // Weights 10, 2 and 1 total 13.
            case 11:  // Fangrillparty
                m_Name = Sprache.Text(416);
                m_ProzentBetrag = 0.03f;
                m_zeit = 6;
                stichtag = 22;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1997);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 5;
                neueWirkung.m_WirkungsWertMin = 3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);


                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1998);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1995);
                neuTerminResult.m_Wahrscheinlichkeit = 1;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = -1;
                neueWirkung.m_WirkungsWertMin = -3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mannschaftssympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // Same outcome table as case 11, with time 10, day 11 and share 0.145.
            case 12:  // Fanfest
                m_Name = Sprache.Text(417);
                m_ProzentBetrag = 0.145f;
                m_zeit = 10;
                stichtag = 11;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1997);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 5;
                neueWirkung.m_WirkungsWertMin = 3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);


                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1998);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1995);
                neuTerminResult.m_Wahrscheinlichkeit = 1;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = -1;
                neueWirkung.m_WirkungsWertMin = -3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mannschaftssympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // The Berater's 3 against base time 3 gives time 0 with a Berater; day 7, share 0.165.
            // Its weight-2 outcome has only a Fame effect, unlike the two-effect version of that
            // outcome in cases 0 to 10.
            case 13:  // Fußballverbandssponsoring
                m_Name = Sprache.Text(418);
                m_ProzentBetrag = 0.165f;
                m_zeit = 3;
                stichtag = 7;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                moeglicheAusfuehrer.Add(AusfuehrendePerson.berater, (byte)3);
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1994);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 5;
                neueWirkung.m_WirkungsWertMin = 3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);


                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1987);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1995);
                neuTerminResult.m_Wahrscheinlichkeit = 1;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = -1;
                neueWirkung.m_WirkungsWertMin = -3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mannschaftssympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
            // Same as case 13, with share 0.189, the highest in the table, and day 19.
            case 14:  // Fußballverbandssponsoring
                m_Name = Sprache.Text(419);
                m_ProzentBetrag = 0.189f;
                m_zeit = 3;
                stichtag = 19;                      // wann wird er ausgeführt Tag im Monat 1-31
                // möglicher Ausführender
                moeglicheAusfuehrer.Add(AusfuehrendePerson.berater, (byte)3);
                // was kann dabei passieren
                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1994);
                neuTerminResult.m_Wahrscheinlichkeit = 10;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 5;
                neueWirkung.m_WirkungsWertMin = 3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fansympahtie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mediensympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1987);
                neuTerminResult.m_Wahrscheinlichkeit = 2;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = 3;
                neueWirkung.m_WirkungsWertMin = 1;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Fame;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);

                neuTerminResult = new NAktionResult();
                neuTerminResult.m_Text = Sprache.Text(1995);
                neuTerminResult.m_Wahrscheinlichkeit = 1;
                neuTerminResult.m_Wirkung.Clear();

                neueWirkung = new NAktionWirkung();
                neueWirkung.m_WirkungsWertMax = -1;
                neueWirkung.m_WirkungsWertMin = -3;
                neueWirkung.m_WirkungsArtEnum = Wirk_H.WirkungsArt.Mannschaftssympathie;
                neuTerminResult.m_Wirkung.Add(neueWirkung);
                results.Add(neuTerminResult);
                resultAnzeige.Add(0);
                break;
        }

    }

    /// <summary>
    /// gibt einen String wer das Termin unterstützt.
    /// </summary>
    /// <returns></returns>
    internal string getUnterstuetzerString()
    {
        // Builds a comma-separated list of the hired helpers for this appointment, in the
        // dictionary's enumeration order. For case 9 with a Berater hired, the result is text 346
        // alone, because the freundin entry adds nothing. With no matching staff, or no helpers at
        // all, it returns the empty string.
        string result = "";

        // Counts the names already appended, so a separator goes only between two names, never
        // before the first.
        byte zaehler = 0;
        // gehe alle unterstützer durch

        foreach (System.Collections.Generic.KeyValuePair<AusfuehrendePerson, byte> item in moeglicheAusfuehrer)
        {
            switch (item.Key)
            {
                case AusfuehrendePerson.berater:
                    // Staff presence is checked on the player returned by Game.getcurrentPlayer(),
                    // so the text depends on whose turn is active, not on any user passed in.
                    if (Game.getcurrentPlayer().angestellte.m_Berater != null)
                    {
                        if (zaehler > 0)
                        {
                            result += ", ";
                        }
                        result += Sprache.Text(346);
                        zaehler++;
                    }
                    break;
                case AusfuehrendePerson.fitnesstrainer:
                    if (Game.getcurrentPlayer().angestellte.m_FitnessTrainer != null)
                    {
                        if (zaehler > 0)
                        {
                            result += ", ";
                        }
                        result += Sprache.Text(133);
                        zaehler++;
                    }
                    break;
                case AusfuehrendePerson.personalcoach:
                    if (Game.getcurrentPlayer().angestellte.m_PersonalCoach != null)
                    {
                        if (zaehler > 0)
                        {
                            result += ", ";
                        }
                        result += Sprache.Text(1999);
                        zaehler++;
                    }
                    break;
                case AusfuehrendePerson.physio:
                    if (Game.getcurrentPlayer().angestellte.m_Physio != null)
                    {
                        if (zaehler > 0)
                        {
                            result += ", ";
                        }
                        result += Sprache.Text(349);
                        zaehler++;
                    }
                    break;
                // persoenlich and freundin add no name, even when they are registered as helpers.
                case AusfuehrendePerson.persoenlich:

                    break;
                case AusfuehrendePerson.freundin:

                    break;
            }
        }
        
        return result;
    }

    /// <summary>
    /// Zeit , die für den Termin verwendet wird. diese setzt sich aus der Basiszeit und den Unterstützern zusammen.
    /// </summary>
    public int calculateZeit()
    {
        // Starts from m_zeit and subtracts the value of each helper whose staff slot is filled on
        // the current player, stopping at 0. Examples: case 6 gives 12 - 9 = 3, case 7 gives 0
        // because 12 is not below 12, and case 9 gives 7 - 3 = 4 because freundin is skipped. The
        // result never exceeds m_zeit.
        int result = m_zeit;

        foreach (System.Collections.Generic.KeyValuePair<AusfuehrendePerson, byte> item in moeglicheAusfuehrer)
        {
            switch (item.Key)
            {
                case AusfuehrendePerson.berater:
                    if (Game.getcurrentPlayer().angestellte.m_Berater != null)
                    {
                        // The comparison is strict, so a reduction equal to the remaining time
                        // also lands in the else branch; both branches yield 0 in that case.
                        if (item.Value < result)
                        {
                            result -= item.Value;
                        }
                        else
                        {
                            result = 0;
                        }
                    }
                    break;
                case AusfuehrendePerson.fitnesstrainer:
                    if (Game.getcurrentPlayer().angestellte.m_FitnessTrainer != null)
                    {
                        if (item.Value < result)
                        {
                            result -= item.Value;
                        }
                        else
                        {
                            result = 0;
                        }
                    }
                    break;
                case AusfuehrendePerson.personalcoach:
                    if (Game.getcurrentPlayer().angestellte.m_PersonalCoach != null)
                    {
                        if (item.Value < result)
                        {
                            result -= item.Value;
                        }
                        else
                        {
                            result = 0;
                        }
                    }
                    break;
                case AusfuehrendePerson.physio:
                    if (Game.getcurrentPlayer().angestellte.m_Physio != null)
                    {
                        if (item.Value < result)
                        {
                            result -= item.Value;
                        }
                        else
                        {
                            result = 0;
                        }
                    }
                    break;
                // persoenlich and freundin never reduce the time.
                case AusfuehrendePerson.persoenlich:

                    break;
                case AusfuehrendePerson.freundin:

                    break;
            }
        }

        return result;
    }

    /// <summary>
    /// Dieser Death baut die markitng Instanz zurück
    /// </summary>
    public void Reset()
    {
        // Restore runs first and rebuilds the type data, then the planning and result state is
        // cleared. aktuellerMonatDurchgefuehrt, aktuellerMonatKosten and VormonatKosten keep their
        // values.
        Restore();
        geplant = 0;
        vormonatDurchgefuehrt = 0;
        WirkungsTyp.Clear();
        WirkungsGrad.Clear();
        terminResultString = "";
        anzeigeNotwendig = false;
    }

    /// <summary>
    /// diese Funktion prüft zum Monatsanfang ob die marketing Aktion durchgeführt wurde
    /// </summary>
    public void ausfuehrungPruefen(int tempMonatstag,Nutzer nutzer)
    {
        // Both outputs are cleared on every call, even when tempMonatstag does not match. Callers
        // therefore read them right after the stichtag call.
        terminResultString = "";
        anzeigeNotwendig = false;
        // Cost base from getVereinsMonatsgehalt. The next line multiplies it by m_ProzentBetrag in
        // float arithmetic and truncates to long, e.g. 0.075 × 120000 = 9000. This cost is
        // computed on every call, even when nothing is due.
        long jahresGehalt = nutzer.m_Verhandlungen.getVereinsMonatsgehalt();
        // prüfen ob zeitplanung und randbedingungen eingehalten werden

        long monatsKosten = (long)((m_ProzentBetrag) * (jahresGehalt));
        // Only the stichtag day does anything. On other days the monthly flags and costs keep
        // their values.
        if (tempMonatstag == stichtag)
        {
            // When planned, the checks run in the order precondition, money, time. The first
            // failure marks the month not executed and mails the reason.
            if (geplant == 1)
            {
                // The name starts the result text, so every mail body and outcome text sent below
                // begins with it.
                terminResultString += m_Name;                
                // prüfe ob randbedingungen zutreffen
                if (pruefeRandbedingungen(nutzer.m_NutzerSpieler))
                {
                    // bezahlen kann er das Termin
                    if (nutzer.m_Konto >= monatsKosten)
                    {
                        // kann der spieler die Zeit abkleisten
                        byte tempZeit = (byte)calculateZeit();
                        // tempZeit is calculateZeit cast to byte. m_zeit is a byte and reductions
                        // only lower it, so the cast keeps the value. The budget must be at least
                        // this reduced time, and time 0 leaves the budget unchanged.
                        if (nutzer.m_Zeitbudget >= tempZeit)
                        {
                            // zeit abziehen                        
                            nutzer.m_Zeitbudget -= tempZeit;
                            if (nutzer.m_Zeitbudget > 1000)                     // unterlaufen
                            {
                                nutzer.m_Zeitbudget = 0;
                            }
                            // der Termin wurde durchgeführt 
                            aktuellerMonatDurchgefuehrt = 1;
                            // The money was only compared with m_Konto above. It is charged by
                            // AusgabenVerrechnen at the end, after the calendar entry is added.
                            aktuellerMonatKosten = monatsKosten;

                            //ermittle was
                            List<ushort> warscheinlichkeit = new List<ushort>();
                            // Running total of the outcome weights. warscheinlichkeit receives the
                            // cumulative bound after each outcome, e.g. 10, 17, 19 for weights 10,
                            // 7 and 2.
                            int ergebnisWarscheinlichkeit = 0;

                            
                            foreach (NAktionResult item in results)
                            {
                                ergebnisWarscheinlichkeit += item.m_Wahrscheinlichkeit;
                                warscheinlichkeit.Add((ushort)ergebnisWarscheinlichkeit);
                            }
                            // The first roll decides whether any outcome happens. Range(0, 1000)
                            // yields 0 to 999, and the check passes when the roll is at most the
                            // total, so a total of 19 succeeds for 20 of 1000 rolls. Otherwise
                            // wirkungIndex stays -1 and the appointment runs with no effects and
                            // no outcome mail.
                            int zufallsI = UnityEngine.Random.Range(0, 1000);
                            int wirkungIndex = -1;
                            if (ergebnisWarscheinlichkeit >= zufallsI)
                            {
                                // The second roll picks the outcome. Range(0, total) yields 0 to
                                // total - 1, and the first cumulative bound greater than the roll
                                // wins. With bounds 10, 17 and 19, a roll of 12 stops at index 1.
                                int zaehler = warscheinlichkeit.Count;
                                // wenn ja fälle ein random in der grösse von gesamtwarscheinlichkeit
                                zufallsI = UnityEngine.Random.Range(0, ergebnisWarscheinlichkeit);
                                // schaue welchen bereich der Umfang trifft
                                for (int i = 0; i < zaehler; i++)
                                {
                                    if (zufallsI < warscheinlichkeit[i])
                                    {
                                        wirkungIndex = i;
                                        // zufallsI lieg in diesem Bereich                                    
                                        break;
                                    }
                                }
                                // The fallback is reached only when no bound exceeds the roll, for
                                // example with an empty table where the loop has nothing to test.
                                // The range check below then keeps index 0 from being used.
                                if (wirkungIndex == -1)
                                {
                                    wirkungIndex = 0;
                                }
                            }

                            // A calendar entry is created for every executed appointment, with or
                            // without an outcome. It holds the reduced time, the cost cast to int
                            // and today's date, and is added to the user's schedule after the
                            // outcome is handled.
                            Zeiteintrag tempZeiteintrag = new Zeiteintrag();
                            // Day, month and year of the current world date, taken from three
                            // separate getAktJahrestag calls.
                            ushort tempMonat1 = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag;
                            ushort tempMonat2 = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;
                            ushort tempJahreszahl = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr;
                            tempZeiteintrag.initZeiteintrag((ushort)1005, tempZeit, (int)monatsKosten,
                                tempMonat1, tempMonat2, tempJahreszahl);

                            // Effects are applied only when a rolled index lies inside the table,
                            // which excludes the -1 of a missed first roll.
                            if (wirkungIndex >= 0 && wirkungIndex < results.Count)
                            {
                                // suche gefundene Wirkung 
                                NAktionResult foundResult = results[wirkungIndex];
                                // The affected player comes from Game's current player, not from
                                // the nutzer argument, and is stored in the static
                                // Wirk_H.aktSpieler that the injury text below also reads.
                                Wirk_H.aktSpieler = Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler;
                                // The effect loop below reads Wirk_H.m_WirkungWert by effect
                                // index, so after this call that array must hold a value for each
                                // entry of foundResult.m_Wirkung.
                                Wirk_H.GetWarscheinlichkeiten(foundResult);


                                tempZeiteintrag.WirkungsTyp.Clear();
                                tempZeiteintrag.WirkungsGrad.Clear();

                                // The stored effects are replaced only when an outcome was rolled.
                                // After an execution without an outcome, the previous entries
                                // remain in WirkungsTyp and WirkungsGrad.
                                WirkungsTyp.Clear();
                                WirkungsGrad.Clear();
                                // prüfe ob result eine Wirkung hat
                                if (foundResult.m_Wirkung.Count > 0)
                                {
                                    // The outcome text and the effects heading are appended after
                                    // the name, separated by line breaks. Each effect then adds
                                    // its own line.
                                    terminResultString = terminResultString + "\n" + foundResult.m_Text + "\n\n" +Sprache.Text(1514) +":";
                                    // gehe die Wirkungen durch
                                    for (int i = 0; i < foundResult.m_Wirkung.Count; i++)
                                    {
                                        // Each effect goes into both the calendar entry and this
                                        // appointment's WirkungsTyp and WirkungsGrad, with the
                                        // same value from m_WirkungWert.
                                        tempZeiteintrag.addWirkung(foundResult.m_Wirkung[i].m_WirkungsArt, Wirk_H.m_WirkungWert[i]);
                                        addWirkung(foundResult.m_Wirkung[i].m_WirkungsArt, Wirk_H.m_WirkungWert[i]);
                                        // An injury line names the injury and its duration from
                                        // aktSpieler. Other effects show the value followed by a
                                        // per-type suffix from m_WirkungZusatz.
                                        if (foundResult.m_Wirkung[i].m_WirkungsArt == (uint)Wirk_H.WirkungsArt.Verletzung)
                                        {
                                            terminResultString += "\n" + Wirk_H.WirkungsText[(int)foundResult.m_Wirkung[i].m_WirkungsArt] + ", " +
                                                Verletzung_H.getAusfallgrundName(Wirk_H.aktSpieler.m_Verletzung) + " " +
                                                Sprache.Text(2000) + " " + Wirk_H.aktSpieler.m_Ausfalldauer.ToString() + "  "+
                                                Sprache.Text(196);
                                        }
                                        else
                                        {
                                            terminResultString += "\n" + Wirk_H.WirkungsText[(int)foundResult.m_Wirkung[i].m_WirkungsArt] + " " + Sprache.Text(637) +": " + Wirk_H.m_WirkungWert[i]
                                            +Wirk_H.m_WirkungZusatz[(int)foundResult.m_Wirkung[i].m_WirkungsArt];
                                        }
                                    }

                                    // zusätzliche Nachricht wenn events aktiv
                                    int anzeigeEvent = 0;
                                    // An index beyond resultAnzeige leaves anzeigeEvent at 0,
                                    // which sends the normal mail.
                                    if (resultAnzeige.Count>wirkungIndex)
                                    {
                                        anzeigeEvent = resultAnzeige[wirkungIndex];
                                    }
                                    // Values up to 1 mail the result, and 2 sets anzeigeNotwendig
                                    // and sends nothing. A value above 2 does neither.
                                    if (anzeigeEvent <= 1)
                                    {
                                        // normale Nachricht
                                        string[] parNachricht = new string[3];
                                        parNachricht[0] = m_Name;
                                        parNachricht[1] = Sprache.Text(2002);
                                        parNachricht[2] = terminResultString;
                                        // Mail type 11 carries the name, text 2002 and the result
                                        // text as parameters. The failure branches below send the
                                        // same three parameters with their own reason in the text.
                                        nutzer.m_Mailbox.receiveMail(11, parNachricht, -99, 999);
                                    }
                                    // wenn event auslösender
                                    if (anzeigeEvent == 2)
                                    {
                                        anzeigeNotwendig = true;
                                    }
                                }
                                // ansonsten keine Wirkung eingetreten
                                else
                                {
                                    // An outcome without effects only extends the text. No mail is
                                    // sent and anzeigeNotwendig stays false in this branch.
                                    terminResultString += "\n" + Sprache.Text(2006); // "Keine Wirkung eingetreten";
                                }

                            }
                            // setze eintrag
                            nutzer.m_nutzerZeitplanung.AddEintrag(tempZeiteintrag);

                            // verrechne kosten
                            switch (m_PRTyp)
                            {
                                // Books the cost under a category per type: spende for 0 to 2 and
                                // 8, charity for 3 and 9, patenschaft for 4 and 5, fanarbeit for
                                // 6, 7 and 10 to 12, and sponsoring for 13 and 14. Types outside 0
                                // to 14 are not charged.
                                case (ushort)0:  // Spende Regional
                                    // The booking text repeats the name built in Restore for the
                                    // same type.
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.spende, Sprache.Text(403) + " " + Sprache.Text(404));
                                    break;
                                case (ushort)1:  // Spende Überregional
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.spende, Sprache.Text(403) + " " + Sprache.Text(405));
                                    break;
                                case (ushort)2:  // Spende National
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.spende, Sprache.Text(403) + " " + Sprache.Text(406));
                                    break;
                                case (ushort)3:  // Charity
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.charity, Sprache.Text(407));
                                    break;
                                case (ushort)4:  // Patenschaft Kind überregional
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.patenschaft, Sprache.Text(408) + " " + Sprache.Text(409));
                                    break;
                                case (ushort)5:  // Patenschaft Kind national
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.patenschaft, Sprache.Text(408) + " " + Sprache.Text(410));
                                    break;
                                case (ushort)6:  // Fanbesuch im Stadion 
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.fanarbeit, Sprache.Text(411));
                                    break;
                                case (ushort)7:  // Fan-Vereinstreffen
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.fanarbeit, Sprache.Text(412));
                                    break;
                                case (ushort)8:  // Fan-Fitness-Work
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.spende, Sprache.Text(413));
                                    break;
                                case (ushort)9:  // Fan-Fortbildung
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.charity, Sprache.Text(414));
                                    break;
                                case (ushort)10:  // Fan-Fortbildung
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.fanarbeit, Sprache.Text(415));
                                    break;
                                case (ushort)11:  // Fangrillparty
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.fanarbeit, Sprache.Text(416));
                                    break;
                                case (ushort)12:  // Fanfest
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.fanarbeit, Sprache.Text(417));
                                    break;
                                case (ushort)13:  // Fußballverbandssponsoring
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.sponsoring, Sprache.Text(418));
                                    break;
                                case (ushort)14:  // Fußballverbandssponsoring
                                    nutzer.AusgabenVerrechnen(monatsKosten, Kalkulation.Kontobewegung.sponsoring, Sprache.Text(419));
                                    break;
                            }
                        }
                        else
                        {
                            // der Termin konnte nicht durchgeführt werden
                            aktuellerMonatDurchgefuehrt = 0;
                            // Time budget too short: the month is marked not executed and the mail
                            // carries text 2001. Neither money nor time is taken, and no calendar
                            // entry is added.
                            aktuellerMonatKosten = 0;
                            terminResultString = terminResultString + "\n" + Sprache.Text(2001);
                            // Nachricht schicken
                            string[] parNachricht = new string[3];
                            parNachricht[0] = m_Name;
                            parNachricht[1] = Sprache.Text(2002);
                            parNachricht[2] = terminResultString;
                            nutzer.m_Mailbox.receiveMail(11, parNachricht, -99, 999);
                        }
                    }
                    else
                    {
                        // der Termin konnte nicht durchgeführt werden
                        aktuellerMonatDurchgefuehrt = 0;
                        // Not enough money in m_Konto: the same handling as above, with text 2003.
                        // calculateZeit is never called on this path.
                        aktuellerMonatKosten = 0;
                        terminResultString = terminResultString + "\n" + Sprache.Text(2003);
                        // Nachricht
                        string[] parNachricht = new string[3];
                        parNachricht[0] = m_Name;
                        parNachricht[1] = Sprache.Text(2002);
                        parNachricht[2] = terminResultString;
                        nutzer.m_Mailbox.receiveMail(11, parNachricht, -99, 999);
                    }
                }
                else
                {
                    // der Termin konnte nicht durchgeführt werden
                    aktuellerMonatDurchgefuehrt = 0;
                    // Failed precondition, which only type 3 can reach. pruefeRandbedingungen has
                    // already appended its reason to terminResultString, so the mail goes out with
                    // nothing further added.
                    aktuellerMonatKosten = 0;
                    // Nachricht
                    string[] parNachricht = new string[3];
                    parNachricht[0] = m_Name;
                    parNachricht[1] = Sprache.Text(2002);
                    parNachricht[2] = terminResultString;
                    nutzer.m_Mailbox.receiveMail(11, parNachricht, -99, 999);
                }




            }
            else
            {
                // Stichtag reached but the appointment is not planned: the month is marked not
                // executed, without any mail.
                aktuellerMonatDurchgefuehrt = 0;
                aktuellerMonatKosten = 0;
            }


        }
    }

    /// <summary>
    /// Diese Funktion prüft ob der Spieler gerade verletzt ist oder nicht.
    /// </summary>
    private bool pruefeRandbedingungen(Spieler tempSpieler)
    {
        // Returns true for every type except 3, which requires m_Verletzung to be 0. On failure
        // the reason is appended to terminResultString, which ausfuehrungPruefen then mails
        // unchanged.
        bool result = true;

        if (m_PRTyp == (ushort)3)
        {
            // Spender muss fit sein
            if (tempSpieler.m_Verletzung != 0)
            {
                result = false;
                terminResultString = terminResultString + "\n" + Sprache.Text(2004); // "Der Spieler kann an dem Termin nicht teilnehmen";
            }

        }

        return result;
    }



    /// <summary>
    /// fügt einen ergebnis eintrag zu wie die marketing auktion gewirkt hat
    /// </summary>
    /// <param name="neueWirkung"></param>
    /// <param name="neuerWirkungsGrad"></param>
    public void addWirkung(uint neueWirkung, float neuerWirkungsGrad)
    {
        // Appends to both lists together, so index i of WirkungsTyp always pairs with index i of
        // WirkungsGrad when entries come only through this method.
        WirkungsTyp.Add(neueWirkung);
        WirkungsGrad.Add(neuerWirkungsGrad);
    }

    /// <summary>
    /// gib einen resulatstring vom Vormonat zurück
    /// </summary>
    /// <returns></returns>
    public string getResultstring()
    {
        
        // Builds a one-line summary from the stored effects. With none stored, it returns "-" if
        // vormonatDurchgefuehrt is 1 and text 2005 otherwise. Otherwise it appends a " label:
        // value" part for each effect type that has a case below.
        string resultString = "";        
        int zaehler = 0;
        if (WirkungsTyp.Count==0)
        {
            if (vormonatDurchgefuehrt == 1)
            {
                resultString = "-";
            }
            else
            {
                resultString = Sprache.Text(2005);// "Das Ereignis wurde nicht durchgeführt";
            }
        }
        else
        {
            foreach (uint item in WirkungsTyp)
            {
                Wirk_H.WirkungsArt typ = (Wirk_H.WirkungsArt)item;
                float gradeWirkung = 0;
                string PositiverEffekt = "";
                // The grade is taken by position and defaults to 0 when WirkungsGrad is shorter.
                // The counter advances for every type, including skipped ones, so the pairing
                // stays aligned.
                if (zaehler < WirkungsGrad.Count)
                {
                    gradeWirkung = WirkungsGrad[zaehler];
                }
                switch (typ)
                {
                    // keine adds nothing; this line only keeps resultString non-null.
                    case Wirk_H.WirkungsArt.keine:
                        
                        resultString = (resultString != null) ? resultString : "";
                        break;
                    case Wirk_H.WirkungsArt.Follower:
                        // A zero grade adds nothing. A positive grade is shown with a plus sign
                        // through float-to-string conversion, so 2 becomes " <label>: +2".
                        if (gradeWirkung!=0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(184) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Spielersympahtie:
                        if (gradeWirkung!=0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(670) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Fansympahtie:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(200) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Mediensympathie:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(199) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Mannschaftssympathie:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(643) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Schirisympathie:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(673) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Trainersympathie:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(178) + ": " + PositiverEffekt;
                        }
                        break;

                    case Wirk_H.WirkungsArt.Aufstellungsbonus:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(644) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Managersympathie:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(672) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Fitness:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(86) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Fame:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(204) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Partnerglueck:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            // Partnerglueck and Glueck take their labels from Sprache.Text2
                            // instead of Sprache.Text.
                            resultString = resultString + " " + Sprache.Text2(9) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Glueck:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text2(10) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Geld:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(671) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.SponsorGehalt:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(674) + ": " + PositiverEffekt;
                        }
                        break;
                    case Wirk_H.WirkungsArt.Verletzungszeit:
                        if (gradeWirkung != 0)
                        {
                            if (gradeWirkung > 0)
                            {
                                PositiverEffekt = "+" + gradeWirkung;
                            }
                            resultString = resultString + " " + Sprache.Text(675) + ": " + PositiverEffekt;
                        }
                        break;
                    // Types without a case, such as Verletzung, add nothing to the summary, though
                    // the counter still advances.
                    default:
                        break;
                }
                zaehler++;
            }
        }
        return resultString;
    }


    public virtual void Save(int vers = 0)
    {
        // Writes the planning flags, both cost fields and the two effect lists, each list preceded
        // by its count; Load must read in exactly this order. Type data is not saved because Load
        // rebuilds it with Restore. m_PRTyp itself is not written.
        LoadClass.SaveByte(geplant);
        LoadClass.SaveByte(vormonatDurchgefuehrt);
        LoadClass.SaveByte(aktuellerMonatDurchgefuehrt);
        LoadClass.SaveLongTK(VormonatKosten);
        LoadClass.SaveLongTK(aktuellerMonatKosten);

        // The count is written with SaveByteAnzahl and read back by Load into a byte before the
        // list entries.
        LoadClass.SaveByteAnzahl(WirkungsTyp.Count);
        foreach (uint item in WirkungsTyp)
        {
            LoadClass.SaveUInt(item);
        }

        LoadClass.SaveByteAnzahl(WirkungsGrad.Count);
        foreach (float item in WirkungsGrad)
        {
            LoadClass.SaveFloat(item);
        }

    }

    public virtual void Load(int vers = 0)
    {
        // Reads fields in Save's order. m_PRTyp must already be set, since it is not stored and
        // the Restore call at the end depends on it.
        geplant = (byte)LoadClass.LadeByte("geplant");
        vormonatDurchgefuehrt = (byte)LoadClass.LadeByte("vormonatDurchgefuehrt");
        aktuellerMonatDurchgefuehrt = (byte)LoadClass.LadeByte("aktuellerMonatDurchgefuehrt");
        VormonatKosten = LoadClass.LadeLongTK("VormonatKosten");
        aktuellerMonatKosten = LoadClass.LadeLongTK("aktuellerMonatKosten");


        // lade die typen der ergebnisse
        byte anzahl = 0;
        // Entries are appended rather than replacing the current contents, so the target lists
        // should be empty, as they are after the typ constructor's Reset.
        anzahl = LoadClass.LadeByte("");
        Deb.LogLaden("Lade WirkungsTyp Anzahl:" + anzahl);
        for (int i = 0; i < anzahl; i++)
        {
            uint tempWirkTyp = (uint)LoadClass.LadeUInt("tempWirkTyp");
            WirkungsTyp.Add(tempWirkTyp);
        }

        // lade die grade der ergebnisse
        anzahl = 0;
        // The grade count is stored separately from the type count, so lists of different length
        // survive a round trip, and getResultstring then defaults missing grades to 0.
        anzahl = LoadClass.LadeByte("");
        Deb.LogLaden("Lade WirkungsGrad Anzahl:" + anzahl);
        for (int i = 0; i < anzahl; i++)
        {
            float tempWirkGrad = (float)LoadClass.LadeFloat("tempWirkGrad");
            WirkungsGrad.Add(tempWirkGrad);
        }

        // jetzt den termin wiederherstellen
        Restore();
    }
}
