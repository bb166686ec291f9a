/*
 * Manages one player's partner-related phone calls: a pool of event ids to draw from, the call now
 * pending, and a follow-up flag. Each answer is turned into reply text plus effects on the
 * player's stats. The request methods (GetFreundinNachricht, GetDatingNachricht,
 * VerlassenNachricht) choose a call and write currentSMS and SMSAnzahl. The result methods
 * (SMSResultat, DatingResultat, NichtAngenommen) build the reply, pass each stat change to
 * Wirk_H.WirkungAusfuehren, and in several branches reset SMSAnzahl and Folgenachricht.
 * Folgenachricht links the two sides: a dating acceptance or a proposal answer sets it, and the
 * next GetFreundinNachricht then serves a fixed follow-up instead of drawing from the pool. Names
 * are read from m_Nutzer, but many writes go through Game.getcurrentPlayer(), so the owner is
 * expected to be the current player. Save and Load move the state in one fixed order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class NutzerHandy
{
   /// <summary>
   /// Static, so one value is shared by every NutzerHandy instance. SMSResultat places it in the
   /// message text for ids 23 and 25, and each constructor call resets it to empty.
   /// </summary>
   public static string ExternString = "";

   /// <summary>
   /// Within this class the list is only cleared, saved and loaded, with its count written ahead of
   /// its entries.
   /// </summary>
   public List<ushort> SMSNr = new List<ushort>();
   /// <summary>
   /// SMSAnzahl marks what is pending: 1 for a partner call, 99 for a dating offer, 0 once an
   /// answer has been handled. currentSMS is the index of the pending call. Folgenachricht is 0 for
   /// none, 1 after a dating acceptance and 2 after a proposal answer.
   /// </summary>
   public ushort SMSAnzahl, currentSMS, Folgenachricht;

   /// <summary>
   /// Like SMSNr, this list is only cleared, saved and loaded here, and it survives a save as a
   /// count followed by its values.
   /// </summary>
   public List<ushort> Zufriedenheit_gespielt = new List<ushort>();
   /// <summary>
   /// Holds the event ids still available to draw. GetFreundinNachricht removes each id it draws,
   /// so an id is served at most once per refill until the pool runs empty.
   /// </summary>
   public List<ushort> Event_moeglich = new List<ushort>();


   /// <summary>
   /// The owning player. Partner name, marital status and partner number are read from its
   /// privatLeben.
   /// </summary>
   Nutzer m_Nutzer;

   
  /// <summary>
  /// Starts the player with no pending call and no follow-up, then fills the event pool according
  /// to the owner's marital status at this moment.
  /// </summary>
  public NutzerHandy(Nutzer pNutzer)
    {
       Folgenachricht = 0;
        // Must be assigned before EventFuellen runs, because EventFuellen reads
        // m_Nutzer.privatLeben and would fail on a null owner.
        m_Nutzer = pNutzer;

            SMSAnzahl = 0;
            currentSMS = 0;
            SMSNr.Clear();
            Zufriedenheit_gespielt.Clear();
            // The pool reflects the status at construction time. A player who gets a partner later
            // still has an empty pool until a request method finds it empty and refills it.
            EventFuellen();

        // Because ExternString is static, creating a handy for any player also clears the value
        // that another player's pending result would read.
        ExternString = "";
     
    }

    /// <summary>
    /// Refills the pool with ids 13-19 and 21-23, so 10 events in all. Id 20 is left out. When the
    /// player is single (LP_verheiratet 0), the pool stays empty.
    /// </summary>
    public void EventFuellen()
    {
        // Clearing first keeps ids left over from the previous fill from being added twice, so a
        // refill always yields exactly one copy of each id.
        Event_moeglich.Clear();

        // Any value above 0 counts as having a partner. The status is read at refill time, so the
        // pool follows whatever status the player has when it runs out.
        if (m_Nutzer.privatLeben.LP_verheiratet > 0)
        {
            // Adds 13, 14, 15, 16, 17, 18 and 19. The loop stops before 20.
            for (int i = 13; i < 20; i++)
                Event_moeglich.Add( (ushort) i);

            // Continues after the gap with 21, 22 and 23.
            for (int i = 21; i < 24; i++)
                Event_moeglich.Add((ushort)i);
        }
    }

    /// <summary>
    /// Queues the fixed call at index 19 for the current player. NichtAngenommen recognises this
    /// call by currentSMS being 19 and handles it as a breakup.
    /// </summary>
    public void VerlassenNachricht()
    {
        // Clears this instance's index first. The value 19 is then written through
        // Game.getcurrentPlayer(), so the final value holds on this instance only when the owner
        // is the current player.
        currentSMS = 0;

        // Refills an exhausted pool here as well, so a later GetFreundinNachricht can draw from it
        // right away.
        if (Event_moeglich.Count <= 0)
            EventFuellen();

        SMSNachricht temp = HandyManager.instance.sms[19];

        // The value 19 is the one NichtAngenommen tests for in its second branch, which gives an
        // unanswered call the 20 % happiness loss and the separation effect.
        Game.getcurrentPlayer().m_NutzerHandy.currentSMS = 19;
        // Setting 1 marks a single pending partner call, the same value GetFreundinNachricht uses.
        Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 1;
    }

    /// <summary>
    /// Chooses the next partner call. A pending follow-up has priority. Otherwise one id is drawn
    /// at random from the pool and removed, so repeated calls go through all ten ids before the
    /// pool refills.
    /// </summary>
    public void GetFreundinNachricht()
    {
        currentSMS = 0;
        int Zufall = 0;


        // The refill has to happen before the draw. Otherwise the request right after the last id
        // was taken would index an empty list.
        if (Event_moeglich.Count <= 0)
            EventFuellen();

        // Folgenachricht 1 comes from DatingResultat answer 0. The flag is not cleared here; it
        // stays set until the handler for the served call resets it, and NichtAngenommen also
        // checks it.
        if (Folgenachricht == 1)
        {
            SMSNachricht temp = HandyManager.instance.sms[10];

            Game.getcurrentPlayer().m_NutzerHandy.currentSMS = 10;
            Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 1;
            return;
        }

        // Folgenachricht 2 comes from SMSResultat case 11 answers 0 and 1. SMSResultat case 12
        // resets it to 0 after any answer.
        if (Folgenachricht == 2)
        {
            SMSNachricht temp = HandyManager.instance.sms[11];

            Game.getcurrentPlayer().m_NutzerHandy.currentSMS = 11;
            Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 1;
            return;
        }
      

        // When the pool is still empty after EventFuellen (player single), Count is 0.
        // Indexing with the result then throws, so callers must only request this for a player
        // with a partner.
        Zufall = RandN.GetZufall(Event_moeglich.Count);

        SMSNachricht temp2 = HandyManager.instance.sms[Event_moeglich[Zufall]];

        // The pool holds the calls' ids (SMSResultat's cases); a call's place in the sms list is its id - 1.
        Game.getcurrentPlayer().m_NutzerHandy.currentSMS = (ushort)(Event_moeglich[Zufall] - 1);
        Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 1;

        // The loop only acts when i equals Zufall, so its sole effect is removing the drawn entry.
        // Example: with the full pool 13..19, 21..23 and Zufall 3, id 16 is drawn and removed,
        // leaving 9 ids.
        for (int i = 0; i < Event_moeglich.Count; i++)
        {
            if (i == Zufall)
            {
                Event_moeglich.RemoveAt(i);
                return;
            }   
        }
    }

    /// <summary>
    /// Offers the player a new dating contact. Starting from partner numbers 1 to 4, it removes the
    /// player's former partners and every number a player currently has, picks one of the rest at
    /// random and stores it as LP_Nummer. It then loads the matching text into dating[0].
    /// </summary>
    public void GetDatingNachricht()
    {
        int Zufall ;
        currentSMS = 0;
        // Holds candidate partner numbers as ints. They are narrowed to a byte only when the
        // chosen one is stored.
        List<int> MoeglicheFrauen = new List<int>();
        Zufall = 0;

        // This refill only prepares the pool for later calls; the dating choice below never reads
        // Event_moeglich.
        if (Event_moeglich.Count <= 0)
            EventFuellen();

        int b = 0;
        // Builds the candidates 1, 2, 3 and 4, because b is i + 1.
        for (int i = 0; i < 4; i++)
        {
             b = i + 1;
            MoeglicheFrauen.Add(b);
        }

        // The i-- after RemoveAt makes the outer loop look at the same position again, since later
        // entries have shifted down. Example: with candidates [1,2,3,4] and exes [2], removing 2
        // at index 1 moves 3 into index 1, which the i-- makes sure is checked.
        for (int i = 0; i < MoeglicheFrauen.Count; i++)// Ex Freundin löschen
        {
            for (int a = 0; a < m_Nutzer.privatLeben.ExFreundin_Nummer.Count; a++)
            {
                if (MoeglicheFrauen[i] == m_Nutzer.privatLeben.ExFreundin_Nummer[a])
                {
                    MoeglicheFrauen.RemoveAt(i);
                    i--;
                    break;
                }
                // Stops comparing once every candidate is gone, so the inner loop never indexes an
                // empty list.
                if (MoeglicheFrauen.Count <= 0)
                    break;
            }
        }

        
        // Removes any number a player currently has as partner. The loop covers all players up to
        // MitspielerAnzahl, this one included, so no two players share a partner number and the
        // player's own current partner is excluded too.
        for (int i = 0; i < MoeglicheFrauen.Count; i++)// Aufgenomme Frauen löschen
        {
            // Only the first MitspielerAnzahl entries of Game.nutzer are checked, so players
            // stored beyond that count do not block a number.
            for (int a = 0; a < Game.MitspielerAnzahl; a++)
            {
                if (MoeglicheFrauen[i] == Game.nutzer[a].privatLeben.LP_Nummer)
                {
                    MoeglicheFrauen.RemoveAt(i);
                    i--;
                    break;
                }

                if (MoeglicheFrauen.Count <= 0)
                    break;
            }
        }
        // With no candidate left, SMSAnzahl 0 means nothing is queued. LP_Nummer and the dating
        // text stay as they were.
        if (MoeglicheFrauen.Count <= 0)
        {
            Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 0;
            return;
        }
        
        // The result is used as an index into MoeglicheFrauen, so it has to lie between 0 and
        // Count - 1. Example: with candidates [1,3] a result of 1 chooses partner number 3.
        Zufall = RandN.GetZufall(MoeglicheFrauen.Count);

    // The partner number is stored before the switch below reads it back. The cast to byte is
    // lossless because candidates only range from 1 to 4.
    m_Nutzer.privatLeben.LP_Nummer = (byte)MoeglicheFrauen[Zufall];

        // Clearing the text first leaves dating[0] empty if LP_Nummer matched none of the cases,
        // so no earlier offer's text is shown.
        HandyManager.instance.dating[0].m_Nachricht = "";

        // Each partner number has its own text: 1 maps to TextHandy(138), 2 to 139, 3 to 140 and 4
        // to 141.
        switch (m_Nutzer.privatLeben.LP_Nummer)
        {
            case 1:
                {
                    HandyManager.instance.dating[0].m_Nachricht = HandyManager.instance.dating[0].m_Nachricht = Sprache.TextHandy(138);
                    break;
                }
            case 2:
                {
                    HandyManager.instance.dating[0].m_Nachricht = HandyManager.instance.dating[0].m_Nachricht = Sprache.TextHandy(139);
                    break;
                }
            case 3:
                {
                    HandyManager.instance.dating[0].m_Nachricht = HandyManager.instance.dating[0].m_Nachricht = Sprache.TextHandy(140);
                    break;
                }
            case 4:
                {
                    HandyManager.instance.dating[0].m_Nachricht = HandyManager.instance.dating[0].m_Nachricht = Sprache.TextHandy(141);
                    break;
                }
        }


        // The value 99, not 1, marks a pending dating offer, which is answered through
        // DatingResultat rather than SMSResultat.
        Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 99;

        
    }


   
    /// <summary>
    /// Builds the reply to an answered partner call and applies its consequences. It switches on
    /// dNachricht.m_Id (11 to 25) and then on Antwort, where 0, 1 and 2 are explicit choices and
    /// any other value falls into a final branch. Every branch appends each stat change to the text
    /// and passes the same signed amount to Wirk_H.WirkungAusfuehren. Ids outside 11 to 25 return
    /// an empty string with no effects.
    /// </summary>
    public string SMSResultat(SMSNachricht dNachricht, int Antwort)
    {
        string NeueNachricht = "";


        // Only ids 11, 12 and 20 reset SMSAnzahl here. The other ids leave SMSAnzahl and
        // Folgenachricht unchanged.
        switch (dNachricht.m_Id)
        {
            // Marriage proposal. Answers 0 and 1 set marital status to 1 and Folgenachricht to 2,
            // so the next GetFreundinNachricht serves sms[11]. Answers 2 and higher separate with
            // a 5 % happiness loss and clear both values.
            case 11: //Heiratsantrag
                {
                    if (Antwort == 0)
                    {
                      NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(86) + "\n\n" + Sprache.TextHandy(87) + " 10 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);

                        Game.getcurrentPlayer().m_NutzerHandy.Folgenachricht = 2;
                        Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 0; // die Nachricht wird in 10 Sekunden geholt
                        // The status is written before the achievement call on the next line,
                        // which receives the newly set value 1.
                        Game.getcurrentPlayer().privatLeben.LP_verheiratet = 1;

                        Main.instance.steamStatCommunicator.chekBeziehungsAchievement(Game.getcurrentPlayer().privatLeben.LP_verheiratet);
                    }
                    else if (Antwort == 1)
                    {
                        // Example for answer 1: the text shows 10 % and 5 %, matching
                        // Partnerglueck and Glueck +10 and Trainersympathie -5 below.
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(88);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(89) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(90);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(91) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trainersympathie, -5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 10);

                        Game.getcurrentPlayer().m_NutzerHandy.Folgenachricht = 2;
                        Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 0; // die Nachricht wird in 10 Sekunden geholt
                        Game.getcurrentPlayer().privatLeben.LP_verheiratet = 1;

                        Main.instance.steamStatCommunicator.chekBeziehungsAchievement(Game.getcurrentPlayer().privatLeben.LP_verheiratet);

                    }
                    else if (Antwort == 2)
                    {
                        NeueNachricht = Sprache.TextHandy(92) + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        // The separation effect gets amount 0. Marital status is then set to 0, so
                        // the next pool refill stays empty.
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trennung, 0);




                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);

                        Game.getcurrentPlayer().m_NutzerHandy.Folgenachricht = 0;
                        Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 0; // die Nachricht wird in 10 Sekunden geholt
                        Game.getcurrentPlayer().privatLeben.LP_verheiratet = 0;
                    }
                    else
                    {
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(92) + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trennung, 0);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);

                        Game.getcurrentPlayer().m_NutzerHandy.Folgenachricht = 0;
                        Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 0; // die Nachricht wird in 10 Sekunden geholt
                        Game.getcurrentPlayer().privatLeben.LP_verheiratet = 0;
                    }
                    break;
                }
            // The follow-up to the proposal. Every answer resets SMSAnzahl, and Folgenachricht is
            // set to 0 after the answer branches, which ends the chain started by case 11.
            case 12: // Das Anstürmen
                {
                    if (Antwort == 0)
                    {
                        NeueNachricht = Sprache.TextHandy(98);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(89) + " 15 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 15);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 15);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(97) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Fitness, -5);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(91) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trainersympathie, -5);
                        Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 0; // die Nachricht wird in 10 Sekunden geholt
                    }
                    else if (Antwort == 1)
                    {
                        NeueNachricht = Sprache.TextHandy(96);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(89) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(97) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Fitness, -5);
                        Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 0; // die Nachricht wird in 10 Sekunden geholt
                    }
                    else if (Antwort == 2)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(95) +
                            "\n\n" + Sprache.TextHandy(87) + " 10 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);

                        Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 0; // die Nachricht wird in 10 Sekunden geholt
                    }
                    else
                    {
                        NeueNachricht = Sprache.TextHandy(94) ;
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(92) + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trennung, 0);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);

                        Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 0; // die Nachricht wird in 10 Sekunden geholt
                    }

                    // Runs for all four answers of case 12, so after this call
                    // GetFreundinNachricht draws from the pool again.
                    Folgenachricht = 0;
                    break;
                }
            // Jealous calls. Answers 0 and 1 both grant 5000 money. Only answer 0 also raises
            // partner happiness by 10 and costs 3 units of Zeitbudget, while the final branch
            // separates.
            case 13: // Eifersüchtige Anrufe
                {
                    if (Antwort == 0)
                    {
                        NeueNachricht = Sprache.TextHandy(103);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(106) + " 10 %.";
                        // The amount passed to HF.FormatGTZ is the same 5000 passed to the Geld
                        // effect two lines below, so text and effect agree.
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(101) + " " + HF.FormatGTZ(5000, 0, false) + " €";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(104) + " 3 " + Sprache.TextHandy(105);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Geld, 5000);
                        // The negative value matches the " 3 " shown in the text. Zeitbudget is
                        // reduced by that amount.
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Zeitbudget, -3);
                    }
                    else if (Antwort == 1)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(102);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 5 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(101) + " " + HF.FormatGTZ(5000, 0, false) + " €";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Geld, 5000);
                    }
                    else if (Antwort == 2)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(100);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 10 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);
                    }
                    else
                    {
                        // The final branch catches any Antwort above 2 and prefixes its text with
                        // TextHandy(94), as the final branches of most cases do.
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(99)
                             + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trennung, 0);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                    }
                    break;
                }
            // Photographer dilemma. Answers 0 and 1 both cost 10 Fame; answer 1 also loses 5
            // Follower and 5 partner happiness. Answers 2 and higher only lower partner happiness,
            // by 10 and 15.
            case 14: // Fotografendilemma
                {
                    if (Antwort == 0)
                    {
                        NeueNachricht = Sprache.TextHandy(107);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(108);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(106) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(109) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Fame, -10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 5);
                    }
                    else if (Antwort == 1)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(110);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(111);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 5 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(109) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(112) + " 5 % " + Sprache.TextHandy(113);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Fame, -10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Follower, -5);
                    }
                    else if (Antwort == 2)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 10 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);
                    }
                    else
                    {
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 15 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -15);
                    }
                    break;
                }
            // Partner wants time alone. Answer 0 trades 8 Zeitbudget for +10 partner and +5
            // happiness. Answer 1 loses 5 of each, and answers 2 and higher lower partner
            // happiness by 10 or 15.
            case 15: // Freundin braucht etwas Zeit für sich
                {
                    if (Antwort == 0)
                    {
                        NeueNachricht = Sprache.TextHandy(116);
                        NeueNachricht = NeueNachricht + "\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(108);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(106) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(117) + " 5 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(118) + " 8.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Zeitbudget, -8);
                    }

                    else if (Antwort == 1)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(126);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 5 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(115);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Zeitbudget, -5);
                    }

                    else if (Antwort == 2)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(100);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 10 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);
                    }
                    else
                    {
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(100);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 15 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -15);
                    }
                    break;
                }
            // Model meeting. Answer 0 raises partner happiness by 10 but lowers Trainersympathie
            // and Aufstellungsbonus by 10 each and happiness by 5. Answer 1 is the milder option
            // at +5 partner, -2 happiness and -3 Zeitbudget.
            case 16: // Model Meeting
                {
                    if (Antwort == 0)
                    {
                        NeueNachricht = Sprache.TextHandy(120);
                        NeueNachricht = NeueNachricht + "\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(108);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(106) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(121) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(122);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trainersympathie, -10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Aufstellungsbonus, -10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                    }
                    else if (Antwort == 1)
                    {
                        NeueNachricht = Sprache.TextHandy(119);
                        NeueNachricht = NeueNachricht + "\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(108);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(106) + " 5 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(118) + " 3.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 2 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -2);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Zeitbudget, -3);
                    }
                    else if (Antwort == 2)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(100);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 10 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);
                    }
                    else
                    {
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(100);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 15 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -15);
                    }
                    break;
                }
            // Sunbathing. Answer 0 gives the largest partner gain, +15, for 8 Zeitbudget and 5
            // happiness. Answer 1 gives +10 partner and +10 happiness for 4 Zeitbudget.
            case 17: //Sonnenbad
                {
                    if (Antwort == 0)
                    {
                        NeueNachricht = Sprache.TextHandy(125);
                        NeueNachricht = NeueNachricht + "\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(124);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(106) + " 15 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(118) + " 8.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 15);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Zeitbudget, -8);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                    }
                    else if (Antwort == 1)
                    {
                        // This text starts with a line break and has no opening text key, unlike
                        // answer 0.
                        NeueNachricht = "\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(123);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(106) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(118) + " 4.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(117) + " 10 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Zeitbudget, -4);
                    }
                    else if (Antwort == 2)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(100);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                    }
                    else
                    {
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(100);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 15 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -15);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                    }
                    break;
                }
            // Photographer problem. Team-side effects go through Mannschaftssympathie, and answer
            // 0 also goes through HierachieBonusVerein. Answer 0 costs 2 of each and gives +15
            // partner happiness, while answer 1 costs 1 Mannschaftssympathie for +5.
            case 18: // Fotografo Problem
                {
                    if (Antwort == 0)
                    {
                        NeueNachricht = Sprache.TextHandy(127);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(128) + " 2%.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(129);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(124);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(106) + " 15 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Mannschaftssympathie, -2);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.HierachieBonusVerein, -2);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 15);
                    }
                    else if (Antwort == 1)
                    {
                        NeueNachricht = Sprache.TextHandy(127);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(128) + " 1%.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(124);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(106) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Mannschaftssympathie, -1);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                    }
                    else if (Antwort == 2)
                    {
                        NeueNachricht = Sprache.TextHandy(131);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(132) + " 2%.";
                        NeueNachricht = NeueNachricht + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(131);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(117) + " 10 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Mannschaftssympathie, -2);
                    }
                    else
                    {
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                    }
                    break;
                }
            // Club event. Answers 0 and 1 both give +5 partner and +5 happiness, paid for with 5
            // Fitness or 2 Zeitbudget. Answers 2 and higher lower partner happiness by 10 or 15.
            case 19: // Vereinsschmidchen
                {
                    if (Antwort == 0)
                    {
                        NeueNachricht = Sprache.TextHandy(133);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(124);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(106) + " 5 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(117) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(97) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Fitness, -5);
                    }
                    else if (Antwort == 1)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(134);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(106) + " 5 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(117) + " 5 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(118) + " 2.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Zeitbudget, -2);
                    }
                    else if (Antwort == 2)
                    {
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 10 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);
                    }
                    else
                    {
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 15 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -15);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                    }
                    break;
                }
            // Breakup call. Answers 0 and 2 cost 10 happiness, and any other value, 3 included,
            // costs 20. After the branch, every answer runs the separation effect and resets
            // SMSAnzahl.
            case 20: // Trennung
                {

                    
                    if (Antwort ==0)
                    {
                        NeueNachricht = NeueNachricht + Sprache.TextHandy(147) + "\n\n" + Sprache.TextHandy(93) + " 10 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -10);
                    } else if (Antwort == 2)
                    {
                        NeueNachricht = Sprache.TextHandy(147) + "\n\n" + Sprache.TextHandy(93) + " 10 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -10);
                    }
                    else if (Antwort == 3)
                    {
                        NeueNachricht = Sprache.TextHandy(148) + "\n\n" + Sprache.TextHandy(93) + " 20 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -20);
                    }
                    else
                    {
                        NeueNachricht = Sprache.TextHandy(148) + "\n\n" + Sprache.TextHandy(93) + " 20 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -20);
                    }

                    // This runs after whichever branch was taken, so every answer to id 20 ends
                    // the relationship through the Trennung effect.
                    Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trennung, 0);

                    Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 0; // die Nachricht wird in 10 Sekunden geholt
                    break;
                }
            // Event for players with a partner only: ids 21-23 are added to the pool only when
            // LP_verheiratet > 0.
            case 21: // besuch bei den Eltern (verheiratet ==1)
                {
                    if (Antwort == 0) // auf den Besuch verzichten
                    {



                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 7 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -7);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                        





                    }
                    else if (Antwort == 1) // Besuch abstatten
                    {
                        NeueNachricht = Sprache.TextHandy(98);
                        NeueNachricht = NeueNachricht + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(124);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(106) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(117) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(97) + " 5 %.";
                        // Answer 1 is the costliest for the player's body, 5 Fitness, and the best
                        // for the relationship, +10 partner and +10 happiness. Answer 2 halves
                        // most of those values.
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Fitness, -5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 10);
                    }
                    else if (Antwort == 2)     // Alleine hingehen
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(124);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(106) + " 5 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(117) + " 5 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(97) + " 3 %.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Fitness, -3);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 5);

                    }
                    else // Da hätte du gar kein bock drauf
                    {
                        
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 12 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -12);
                    }
                    break;
                    
                }
            // Shopping request. Answers 0 and 1 lower partner happiness by 8 and 10. Answer 2
            // costs 8 Fitness but adds 3 Dribbling and +10 to partner happiness and happiness.
            case 22:// Kaufst du was ein
                {
                    if (Antwort == 0)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 8 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -8);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);

                       
                    }
                    else if (Antwort == 1)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);

                       
                    }
                    else if (Antwort == 2)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(124);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(106) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(117) + " 10 %.";
                        // These two lines take their text from Sprache.Text rather than
                        // Sprache.TextHandy, with keys 2111 and 2112, for the Dribbling gain.
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.Text(2111);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.Text(2112) + " 3 %.";
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(97) + " 8 %.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Fitness, -8);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Dribbling, 3);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 10);

                       
                    }
                    else // Da hätte du gar kein bock drauf
                    {
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 12 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -12);
                    }
                    break;
                }
            // Partner asks for help with transport. Answer 0 sells a property if the player owns
            // one and otherwise pays 10000 money; it then adds +15 partner and -15 happiness.
            // Answer 1 always pays 10000.
            case 23: // Mein Freund ist Taxiifahrer
            {
                    if (Antwort == 0)
                    {
                        // The branch depends on whether m_aktEigentum holds any entry. With none,
                        // the money branch runs instead of the sale.
                        if (m_Nutzer.nutzereigentum.m_aktEigentum.Count>0)
                        {
                            // ExternString is read right after this call, so any value the sale
                            // effect stores there appears at the start of the message.
                            Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.EigentumVerkauf, 1);
                            NeueNachricht = ExternString + " " + Sprache.Text(2114);
                        }
                        else
                        {
                            // A player without property gets Sprache.Text(2115) and the same 10000
                            // money that answer 1 grants.
                            NeueNachricht = Sprache.Text(2115);
                            Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Geld, 10000);
                        }

                            NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(124);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(106) + " 15 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 15 %.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 15);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -15);
                        
                    }
                    else if (Antwort == 1)
                    {
                        NeueNachricht = Sprache.Text(2116);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Geld, 10000);

                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(124);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(106) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                       
                    }
                    else if (Antwort == 2)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 10 %.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);
                        
                    }
                    else // Da hätte du gar kein bock drauf
                    {
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 12 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -12);
                    }
                    break;
                }
            // Partner wants to play on the team. Answers 0 and 1 both raise partner happiness by
            // 15 and lower Fansympahtie by 10. Answer 0 additionally costs 15 Mediensympathie, and
            // answer 1 costs 5 happiness.
            case 24: // Sie will in deinem Team spielen
                {
                    if (Antwort == 0)// geht klar
                    {
                      
                        NeueNachricht = Sprache.Text(151);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.Text(152);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(124);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(106) + " 15 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(149) + " 15 %.";
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(93) + " 10 %.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 15);
                        // The media loss matches the 15 % shown with TextHandy(149) above. The fan
                        // loss of 10 matches the last 10 % line of the text.
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Mediensympathie, -15);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Fansympahtie, -10);
                    }
                    else if (Antwort == 1)// Geht voll nicht klar
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(153);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(124);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(106) + " 15 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(93) + " 10 %.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 15);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Fansympahtie, -10);
                                  
                    }

                    else if (Antwort == 2)// Da hätte du kein bock drauf
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 15 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -15);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);
                        
                    }
                    else
                    {
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 17 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -17);
                    }
                    break;
                }
            // Coach removal. Answer 0 runs the KickPCoach effect and shows ExternString; answers 1
            // and 2 have identical effects of -10 partner and -10 happiness, and the final branch
            // costs 20 partner happiness.
            case 25: // Trainer-Kick out

                {
                    if (Antwort == 0)// Trainerkick
                    {
                        // ExternString is read here, before KickPCoach runs, so it must already
                        // hold its value when SMSResultat is called.
                        NeueNachricht = Sprache.Text(2120) + " " + ExternString + ".";
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(124);
                        NeueNachricht = NeueNachricht + "\n" + Sprache.TextHandy(106) + " 15 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 10 %.";

                        // The coach effect gets amount 0, as Trennung does; only the effect kind
                        // is passed.
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.KickPCoach, 0);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, 15);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -10);
                    }
                    else if (Antwort == 1)
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 10 %.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -10);
                       
                    }

                    else if (Antwort == 2)// Da hätte du kein bock drauf
                    {
                        NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 10 %.";
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 10 %.";

                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -10);
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -10);
                       
                    }
                    else
                    {
                        NeueNachricht = Sprache.TextHandy(94);
                        NeueNachricht = NeueNachricht + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(114);
                        NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(87) + " 20 %.";
                        Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -20);
                    }
                    break;
                }
        }


        // Returns the empty starting string when the id or the answer matched no branch.
        return NeueNachricht;
    }

    /// <summary>
    /// Resolves a dating offer. Answer 0 keeps the chosen partner and sets Folgenachricht to 1.
    /// Answers 1 to 3 drop the partner by setting LP_verheiratet and LP_Nummer to 0. Any Antwort
    /// above 3 returns an empty string and changes nothing.
    /// </summary>
    public string DatingResultat(SMSNachricht dNachricht, int Antwort)
    {
        string NeueNachricht = "";

        if (Antwort == 0)// Verabredung
        {

            // Example for answer 0: the text reports +8 % happiness and 4 Zeitbudget, matching the
            // two effects on the next lines.
            NeueNachricht = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(142);
            NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(117) + " 8 %.";
            NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(118) + " 4.";

            Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Zeitbudget, -4);
            Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, 8);

            m_Nutzer.m_NutzerHandy.SMSAnzahl = 0; // im 10 Sekunden holt er sich eine Nachricht
            // This makes the next GetFreundinNachricht serve sms[10]. The LP_Nummer set by
            // GetDatingNachricht stays, so the number remains excluded from other players' dating
            // offers.
            Folgenachricht = 1;
        }
        else if (Antwort == 1) // emanzipatin
        {
            NeueNachricht = Sprache.TextHandy(143);
            NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
            Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5); ;

            // Setting LP_Nummer back to 0 frees the number, so the candidate filter in
            // GetDatingNachricht no longer excludes it for any player.
            m_Nutzer.privatLeben.LP_verheiratet = 0;
            m_Nutzer.privatLeben.LP_Nummer = 0;
            m_Nutzer.m_NutzerHandy.SMSAnzahl = 0; // im 10 Sekunden holt er sich eine Nachricht
            Folgenachricht = 0;
        }
        else if (Antwort == 2) // Trennung
        {

            // Trennung runs before LP_verheiratet and LP_Nummer are zeroed, so it still sees the
            // partner set on the player.
            m_Nutzer.privatLeben.Trennung(m_Nutzer);// Trennung durchführen

            NeueNachricht = Sprache.TextHandy(144);
            NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";

            Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5); ;
            m_Nutzer.privatLeben.LP_verheiratet = 0;
            m_Nutzer.privatLeben.LP_Nummer = 0;
            m_Nutzer.m_NutzerHandy.SMSAnzahl = 0; // im 10 Sekunden holt er sich eine Nachricht
            Folgenachricht = 0;
        }
        else if (Antwort == 3) // Medien nicht zugestimmt
        {
            // Answer 3 has the same state changes as answer 1, with TextHandy(94) put in front of
            // the text.
            NeueNachricht = Sprache.TextHandy(94);
            NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(143);
            NeueNachricht = NeueNachricht + "\n\n" + Sprache.TextHandy(93) + " 5 %.";
            Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5); ;

            m_Nutzer.privatLeben.LP_verheiratet = 0;
            m_Nutzer.privatLeben.LP_Nummer = 0;
            m_Nutzer.m_NutzerHandy.SMSAnzahl = 0; // im 10 Sekunden holt er sich eine Nachricht
            Folgenachricht = 0;
        }

            // SMSAnzahl is reset only in the four answer branches, so an answer above 3 leaves the
            // dating offer pending.
            return NeueNachricht;
    }


    /// <summary>
    /// Handles a partner call that went unanswered. The sender name goes out through absender and
    /// the message body through text. The return value is the partner's name followed by
    /// TextHandy(154). The consequence depends on what was pending: a follow-up, the breakup call
    /// at index 19, or an ordinary event.
    /// </summary>
    public string NichtAngenommen(ref string absender , ref string text )
    {
        // absender stays empty when no partner number is set. This lets the caller tell a
        // partner-less player apart even though the return value always contains LP_Name.
        absender = "";

        if (m_Nutzer.privatLeben.LP_Nummer != 0)
            absender = m_Nutzer.privatLeben.LP_Name;

        string result = "";
        string absenderret = "";


        // Checked first, so a pending follow-up leads to separation even when currentSMS is also
        // 19. Ignoring a follow-up costs 5 happiness and clears Folgenachricht and marital status.
        if (Folgenachricht == 1 || Folgenachricht ==2)
        {
            absenderret = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(154);

            result = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(146);
            result = result + "\n\n" +  Sprache.TextHandy(92);
            result = result + "\n\n" +  Sprache.TextHandy(93) + " 5 %.";

            Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trennung, 0);
            Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -5);

            Game.getcurrentPlayer().m_NutzerHandy.Folgenachricht = 0;
            Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 0; // die Nachricht wird in 10 Sekunden geholt
            Game.getcurrentPlayer().privatLeben.LP_verheiratet = 0;

        }
        else if ( Game.getcurrentPlayer().m_NutzerHandy.currentSMS ==19)
        {
            // This branch is reached when currentSMS is 19, as set by VerlassenNachricht. Ignoring
            // that call costs 20 happiness, four times the follow-up case, and also separates.
            absenderret = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(154);


            result = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(146);
            result = result + "\n\n" + Sprache.TextHandy(148);
            result = result + "\n\n" + Sprache.TextHandy(93) + " 20 %.";

            Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Glueck, -20);
            Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Trennung, 0);

            Game.getcurrentPlayer().m_NutzerHandy.Folgenachricht = 0;
            Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl = 0; 
            Game.getcurrentPlayer().privatLeben.LP_verheiratet = 0;
        }
        else
        {
            // Any other ignored call only lowers partner happiness by 20 and leaves SMSAnzahl,
            // Folgenachricht and marital status untouched.
            absenderret = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(154);

            result = m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(146);
            result = result + "\n\n" + m_Nutzer.privatLeben.LP_Name + " " + Sprache.TextHandy(100);
            result = result + "\n\n" + Sprache.TextHandy(87) + " 20 %.";

            Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Partnerglueck, -20);
        }

        // The body is passed out through the ref parameter, while the short sender line is the
        // return value.
        text = result;

        return absenderret;
    }

    /// <summary>
    /// Writes the handy state in a fixed order that Load reads back field by field. Because every
    /// write comes before the only yield, the whole state is written on the coroutine's first step.
    /// The vers argument is not read.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {


        // Order: SMSAnzahl, currentSMS, then each list as its count followed by its entries, and
        // Folgenachricht last. Changing this order requires the same change in Load.
        LoadClass.SaveUShort(SMSAnzahl);
        LoadClass.SaveUShort(currentSMS);

        // The count is cast to ushort, so a list longer than 65535 entries would store a wrapped
        // count and Load would read back fewer entries than were written.
        LoadClass.SaveUShort((ushort)SMSNr.Count);
        for (int i = 0; i < SMSNr.Count; i++)
        {
            LoadClass.SaveUShort(SMSNr[i]);
        }


        LoadClass.SaveUShort((ushort)Zufriedenheit_gespielt.Count);
        for (int i = 0; i < Zufriedenheit_gespielt.Count; i++)
        {
            LoadClass.SaveUShort(Zufriedenheit_gespielt[i]);
        }

        // The pool is written as it stands, so after loading the remaining undrawn ids stay the
        // same instead of being refilled.
        LoadClass.SaveUShort((ushort)Event_moeglich.Count);
        for (int i = 0; i < Event_moeglich.Count; i++)
        {
            LoadClass.SaveUShort(Event_moeglich[i]);
        }

        // Written last and unconditionally. Load reads it only when Welt.VersionNr exceeds 13.
        LoadClass.SaveUShort(Folgenachricht);



        yield return null;
    }

    /// <summary>
    /// Restores the state in the order Save writes it. Lists are cleared first so loaded entries do
    /// not add to the constructor's pool. The vers argument is not read; the version check uses
    /// Welt.VersionNr.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    {
        // Without this clear, Event_moeglich would keep the ids EventFuellen added in the
        // constructor, and the loaded ids would be appended to them.
        SMSNr.Clear();
        Zufriedenheit_gespielt.Clear();
        Event_moeglich.Clear();



            SMSAnzahl = LoadClass.LadeUShort("SMSAnzahl", true);
        currentSMS = LoadClass.LadeUShort("currentSMS", true);

        // Each list is read as a count followed by that many values, in the same list order Save
        // used.
        int anzahl = LoadClass.LadeUShort("Anzahl SMS", true);
        for (int i = 0; i < anzahl; i++)
        {
            ushort smsnr = LoadClass.LadeUShort("Mail", true);
            SMSNr.Add(smsnr);
        }

        anzahl = LoadClass.LadeUShort("Zufriedenheit_gespielt", true);
        for (int i = 0; i < anzahl; i++)
        {
            ushort smsnr2 = LoadClass.LadeUShort("Zufriedenheit_gespielt", true);
            Zufriedenheit_gespielt.Add(smsnr2);
        }

        // A saved empty pool stays empty here. The next request method then refills it from the
        // player's current marital status.
        anzahl = LoadClass.LadeUShort("Event_gespielt", true);
        for (int i = 0; i < anzahl; i++)
        {
            ushort smsnr2 = LoadClass.LadeUShort("Event_gespielt", true);
            Event_moeglich.Add(smsnr2);
        }

         // Folgenachricht is read only when Welt.VersionNr exceeds 13. For lower values it keeps
         // its current value, which is 0 on a freshly constructed handy, and no extra value is
         // consumed from the save data.
         if (Welt.VersionNr >13)
        Folgenachricht = LoadClass.LadeUShort("Folgenachricht", true);

        


            // Yields once after all reads, so the caller sees the state fully restored after the
            // first step.
            yield return true;
    }



}
