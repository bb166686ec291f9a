/*
 * Runs a timed award and credits sequence that advances only when ProcessStateMachine or
 * CheckTransiton is polled; each poll compares Time.realtimeSinceStartup with CaseTime, the moment
 * the current state was entered. A pass goes Vorstart, Start, then rows Zeile1 up to the row
 * numbered Zeilen, each calling PreisAblauf.PlatzAktivieren for its row. After the last row it
 * loops through Reset for another page, or moves to Feier, Feier2 and Ende once PreisAblauf.CSeite
 * reaches 9. EnterState performs all side effects on PreisAblauf and restarts the timer; ExitState
 * reacts only to leaving Ende.
 */
using UnityEngine;

public class Credits_SM : MonoBehaviour {

    public Preisverleihung PreisAblauf;
    
    public CrediState currentState;
    /// <summary>
    /// Seconds each row stays shown: entry N-1 is read while in ZeileN, so the ten entries match
    /// Zeile1 to Zeile10.
    /// </summary>
    public float[] CaseTimeZeile = new float[10];
    /// <summary>
    /// Real-time stamp taken on entry to a state; every wait in CheckTransiton is measured from it,
    /// so Time.timeScale does not affect the waits.
    /// </summary>
    public float CaseTime = 0;
    /// <summary>
    /// Row count of a page: when the row with this number finishes, NextZeile ends the page. If no
    /// row matches it, leaving Zeile10 computes state 12, which is Feier.
    /// </summary>
    public int Zeilen = 0;

    public CrediState getState()
    {
        return currentState;
    }

    /// <summary>
    /// Returns to Vorstart and restarts the timer directly, without ExitState or EnterState, so no
    /// PreisAblauf method is called.
    /// </summary>
    public void Reset()
    {
        currentState = CrediState.Vorstart;
        CaseTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Goes through SwitchState, so if the machine was in Ende, PreisAblauf.EndePokal runs first.
    /// </summary>
    public void PrepareStateMachine()
    {
        SwitchState(CrediState.Vorstart);
    }

    public void SwitchState(CrediState newState)
    {
        ExitState(currentState);
        EnterState(newState);
    }

    /// <summary>
    /// Makes at most one transition per call and always returns false. Waits use a strict
    /// comparison, so a one-second state moves on at the first poll more than one second after
    /// entry.
    /// </summary>
    public bool CheckTransiton(float GameTime)
    {
        switch (currentState)
        {
            case CrediState.Vorstart:
                if (Time.realtimeSinceStartup > CaseTime + 1f)
                {
                    ExitState(currentState);
                    EnterState(CrediState.Start);
                }

                break;
            case CrediState.Start:
                if (Time.realtimeSinceStartup > CaseTime + 13f)
                {
                    ExitState(currentState);
                    EnterState(CrediState.Zeile1);
                }

                break;
            case CrediState.Reset:
                if (Time.realtimeSinceStartup > CaseTime + 1f)
                {
                    ExitState(currentState);
                    EnterState(CrediState.Zeile1);
                }

                break;
            // Each row case waits its own CaseTimeZeile entry and passes its row number to
            // NextZeile, which picks the next row or the end of the page.
            case CrediState.Zeile1:
                if (Time.realtimeSinceStartup > CaseTime + CaseTimeZeile[0])
                {
                    ExitState(currentState);
                    NextZeile(1);
                }

                break;
            case CrediState.Zeile2:
                if (Time.realtimeSinceStartup > CaseTime + CaseTimeZeile[1])
                {
                    ExitState(currentState);
                    NextZeile(2);
                }

                break;
            case CrediState.Zeile3:
                if (Time.realtimeSinceStartup > CaseTime + CaseTimeZeile[2])
                {
                    ExitState(currentState);
                    NextZeile(3);
                }

                break;
            case CrediState.Zeile4:
                if (Time.realtimeSinceStartup > CaseTime + CaseTimeZeile[3])
                {
                    ExitState(currentState);
                    NextZeile(4);
                }

                break;
            case CrediState.Zeile5:
                if (Time.realtimeSinceStartup > CaseTime + CaseTimeZeile[4])
                {
                    ExitState(currentState);
                    NextZeile(5);
                }

                break;
            case CrediState.Zeile6:
                if (Time.realtimeSinceStartup > CaseTime + CaseTimeZeile[5])
                {
                    ExitState(currentState);
                    NextZeile(6);
                }

                break;
            case CrediState.Zeile7:
                if (Time.realtimeSinceStartup > CaseTime + CaseTimeZeile[6])
                {
                    ExitState(currentState);
                    NextZeile(7);
                }

                break;
            case CrediState.Zeile8:
                if (Time.realtimeSinceStartup > CaseTime + CaseTimeZeile[7])
                {
                    ExitState(currentState);
                    NextZeile(8);
                }

                break;
            case CrediState.Zeile9:
                if (Time.realtimeSinceStartup > CaseTime + CaseTimeZeile[8])
                {
                    ExitState(currentState);
                    NextZeile(9);
                }

                break;
            case CrediState.Zeile10:
                if (Time.realtimeSinceStartup > CaseTime + CaseTimeZeile[9])
                {
                    ExitState(currentState);
                    NextZeile(10);
                }

                break;
            // With no winning player the wait is zero, so Feier and Feier2 pass on the next polls.
            // With a winner they last 6 and 4 seconds, around PlayAnimation and EndAnimation.
            case CrediState.Feier:
                int ladd = 0;
                if (PreisAblauf.SpieleristSieger)
                {
                    ladd += 6;
                }

                if (Time.realtimeSinceStartup > CaseTime + (float)ladd)
                {
                    ExitState(currentState);
                    EnterState(CrediState.Feier2);
                }

                break;
            case CrediState.Feier2:
                int ladd2 = 0;
                if (PreisAblauf.SpieleristSieger)
                {
                    ladd2 += 4;
                }

                if (Time.realtimeSinceStartup > CaseTime + (float)ladd2)
                {
                    ExitState(currentState);
                    EnterState(CrediState.Ende);
                }

                break;
            // Ende lasts one poll: EndePokal runs, and the state is set to Vorstart without
            // EnterState, so CaseTime still holds the Ende entry time.
            case CrediState.Ende:
                ExitState(currentState);
                currentState = CrediState.Vorstart;
                break;
        }

        return false;
    }

    /// <summary>
    /// Relies on ZeileN having the enum value N+1, so Fall + 2 is the state after row Fall; e.g.
    /// NextZeile(3) enters (CrediState)5, which is Zeile4. When Fall equals Zeilen the page ends,
    /// and CSeite chooses Feier (9 or more) or Reset.
    /// </summary>
    public void NextZeile(int Fall)
    {
        if (Zeilen == Fall)
        {
            if (PreisAblauf.CSeite >= 9)
            {
                EnterState(CrediState.Feier);
            }
            else
            {
                EnterState(CrediState.Reset);
            }
        }
        else
        {
            EnterState((CrediState)(Fall + 2));
        }
    }

    /// <summary>
    /// Jumps to a row from outside, but only while a row is showing; in every other state the call
    /// is ignored. Subtracting 2 gives the row before the target, so NextZeile enters newState
    /// itself unless that row equals Zeilen; e.g. SetState(Zeile5) with Zeilen 4 leads to Feier or
    /// Reset.
    /// </summary>
    public void SetState(CrediState newState)
    {
        if (currentState == CrediState.Vorstart || currentState == CrediState.Start || currentState == CrediState.Feier || currentState == CrediState.Feier2 || currentState == CrediState.Ende || currentState == CrediState.Reset)
        {
            return;
        }

        int Fall = (int)newState - 2;
        NextZeile(Fall);
    }

    /// <summary>
    /// State and timestamp are set before the switch so every wait starts at entry; rows 1 to 10
    /// activate places 0 to 9.
    /// </summary>
    private void EnterState(CrediState newState)
    {
        currentState = newState;
        CaseTime = Time.realtimeSinceStartup;
        switch (currentState)
        {
            case CrediState.Zeile1:
                PreisAblauf.PlatzAktivieren(0);

                break;
            case CrediState.Zeile2:
                PreisAblauf.PlatzAktivieren(1);

                break;
            case CrediState.Zeile3:
                PreisAblauf.PlatzAktivieren(2);

                break;
            case CrediState.Zeile4:
                PreisAblauf.PlatzAktivieren(3);
                break;
            case CrediState.Zeile5:
                PreisAblauf.PlatzAktivieren(4);
                break;
            case CrediState.Zeile6:
                PreisAblauf.PlatzAktivieren(5);
                break;
            case CrediState.Zeile7:
                PreisAblauf.PlatzAktivieren(6);
                break;
            case CrediState.Zeile8:
                PreisAblauf.PlatzAktivieren(7);
                break;
            case CrediState.Zeile9:
                PreisAblauf.PlatzAktivieren(8);
                break;
            case CrediState.Zeile10:
                PreisAblauf.PlatzAktivieren(9);
                break;
            case CrediState.Start:
                PreisAblauf.SetKategorieZeit();
                PreisAblauf.StarteKategorie();
                break;
            case CrediState.Reset:
                PreisAblauf.SetCreditSeite();
                break;
            case CrediState.Feier:
                if (PreisAblauf.SpieleristSieger)
                {
                    PreisAblauf.PlayAnimation();
                }

                break;
            case CrediState.Feier2:
                if (PreisAblauf.SpieleristSieger)
                {
                    PreisAblauf.EndAnimation();
                    break;
                }

                break;
            case CrediState.Ende:
                PreisAblauf.PlaetzeDetivieren();
                break;
        }
    }

    private void ExitState(CrediState oldState)
    {
        switch (oldState)
        {
            case CrediState.Ende:
                PreisAblauf.EndePokal();
                break;
        }
    }

    public bool ProcessStateMachine(float GameTime)
    {
        return CheckTransiton(GameTime);
    }

    /// <summary>
    /// NextZeile and SetState do arithmetic on these values, so the row states must stay
    /// consecutive and start at 2.
    /// </summary>
    public enum CrediState
    {
        Vorstart = 0,
        Start = 1,
        Zeile1 = 2,
        Zeile2 = 3,
        Zeile3 = 4,
        Zeile4 = 5,
        Zeile5 = 6,
        Zeile6 = 7,
        Zeile7 = 8,
        Zeile8 = 9,
        Zeile9 = 10,
        Zeile10 = 11,
        Feier = 12,
        Feier2 = 13,
        Reset = 14,
        Ende = 15
    }
}
