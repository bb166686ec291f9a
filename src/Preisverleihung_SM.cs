/*
 * Runs a timed award sequence as a state machine that the owner drives by calling
 * ProcessStateMachine each frame. Each call compares Time.realtimeSinceStartup with CaseTime and,
 * once the current state's wait has passed, advances one step: Vorstart, Start, Platz5 through
 * Platz1, Feier, Feier2, Ende. Entering a state resets CaseTime and triggers that step on
 * PreisAblauf, and leaving Ende calls EndePokal. CaseTime is the shared timer for every wait, so
 * Reset or PrepareStateMachine must set it before processing begins.
 */
using UnityEngine;

public class Preisverleihung_SM : MonoBehaviour
{
    /// <summary>
    /// Declared in the order the sequence runs; CheckTransiton moves through them one at a time.
    /// </summary>
    public enum AwardState { Vorstart, Start, Platz5, Platz4, Platz3, Platz2, Platz1, Feier, Feier2, Ende }
    public AwardState currentState;
    public Preisverleihung PreisAblauf;

    /// <summary>
    /// Holds Time.realtimeSinceStartup from when the current state was entered; every wait is
    /// measured from it, and because it is real time it ignores Time.timeScale.
    /// </summary>
    public float CaseTime;

    public AwardState getState()
    {
        return currentState;
    }

    /// <summary>
    /// Sets the state and timer directly without EnterState or ExitState, so no PreisAblauf call
    /// runs; Vorstart then lasts one second from now.
    /// </summary>
    public void Reset()
    {
        currentState = AwardState.Vorstart;
        CaseTime = Time.realtimeSinceStartup;
    }

    public void PrepareStateMachine()
    {
        // Goes through SwitchState, so if the machine sat in Ende, EndePokal runs first, and
        // entering Vorstart restarts the timer.
        SwitchState(AwardState.Vorstart);
    }




    public void SwitchState(AwardState newState)
    {
        Debug.Log(newState);
        ExitState(currentState);
        EnterState(newState);
    }

    /// <summary>
    /// Checks one transition per call, so each frame advances at most one state. Waits are Vorstart
    /// 1 s, Start 4, Platz5 1, Platz4 1, Platz3 2, Platz2 3, Platz1 6, then Feier 6 and Feier2 4
    /// only when SpieleristSieger, else 0. A winner reaches Ende about 28 s after Vorstart begins,
    /// otherwise about 18 s. It returns false in every case.
    /// </summary>
    public bool CheckTransiton(float GameTime)
    {
        // hier switch auf state des SM
        switch (currentState)
        {
            case AwardState.Vorstart:
                if (Time.realtimeSinceStartup > CaseTime + 1.0f)
                {
                    ExitState(currentState);
                    EnterState(AwardState.Start);
                }
                break;
            case AwardState.Start:
                if (Time.realtimeSinceStartup > CaseTime + 4.0f)
                {
                    ExitState(currentState);
                    EnterState(AwardState.Platz5);
                }
                break;
            case AwardState.Platz5:
                if (Time.realtimeSinceStartup > CaseTime + 1.0f)
                {
                    ExitState(currentState);
                    EnterState(AwardState.Platz4);
                }
                break;
            case AwardState.Platz4:
                if (Time.realtimeSinceStartup > CaseTime + 1.0f)
                {
                    ExitState(currentState);
                    EnterState(AwardState.Platz3);
                }
                break;
            case AwardState.Platz3:
                if (Time.realtimeSinceStartup > CaseTime + 2.0f)
                {
                    ExitState(currentState);
                    EnterState(AwardState.Platz2);
                }
                break;
            case AwardState.Platz2:
                if (Time.realtimeSinceStartup > CaseTime + 3.0f)
                {
                    ExitState(currentState);
                    EnterState(AwardState.Platz1);
                }
                break;
            case AwardState.Platz1:
                if (Time.realtimeSinceStartup > CaseTime + 6.0f)
                {
                    ExitState(currentState);
                    EnterState(AwardState.Feier);
                }
                break;
            case AwardState.Feier:
                {
                    // With no winner the pause stays 0, so the state moves on at the next call.
                    int ZeitPause = 0;
                    if (PreisAblauf.SpieleristSieger) ZeitPause += 6;
                    if (Time.realtimeSinceStartup > CaseTime + ZeitPause)
                    {
                        ExitState(currentState);
                        EnterState(AwardState.Feier2);
                    }
                    break;
                }
            case AwardState.Feier2:
                {
                    int ZeitPause = 0;
                    if (PreisAblauf.SpieleristSieger) ZeitPause += 4;
                    if (Time.realtimeSinceStartup > CaseTime + ZeitPause)
                    {
                        ExitState(currentState);
                        EnterState(AwardState.Ende);
                    }
                    break;
                }
            // Ende lasts one call: ExitState runs EndePokal, then the state is set to Vorstart
            // without EnterState, so CaseTime keeps the Ende entry time and Vorstart moves to
            // Start about one second after Ende began, repeating the sequence.
            case AwardState.Ende:
                {
                    ExitState(currentState);
                    currentState = AwardState.Vorstart;
                    break;
                }
        }
        return false;
    }

    public void SetState(AwardState newState)
    {
        // Ignored once Feier, Feier2 or Ende has begun. It skips ExitState, which only acts on
        // Ende, a state this guard already rules out.
        if (currentState == AwardState.Feier || currentState == AwardState.Feier2 || currentState == AwardState.Ende)
            return;
        EnterState(newState);
    }

    /// <summary>
    /// Sets the state and timer before starting the step; Platz5 to Platz1 pass indices 4 down to 0
    /// to PlatzAktivieren.
    /// </summary>
    void EnterState(AwardState newState)
    {
        currentState = newState;
        CaseTime = Time.realtimeSinceStartup;
        switch (newState)
        {
            case AwardState.Start:
                PreisAblauf.SetKategorieZeit();
                PreisAblauf.StarteKategorie();
                break;
            case AwardState.Platz5:
                PreisAblauf.PlatzAktivieren(4);
                break;
            case AwardState.Platz4:
                PreisAblauf.PlatzAktivieren(3);
                break;
            case AwardState.Platz3:
                PreisAblauf.PlatzAktivieren(2);
                break;
            case AwardState.Platz2:
                PreisAblauf.PlatzAktivieren(1);
                break;
            case AwardState.Platz1:
                PreisAblauf.PlatzAktivieren(0);
                break;
            case AwardState.Feier:
                if (PreisAblauf.SpieleristSieger)
                    PreisAblauf.PlayAnimation();
                break;
            case AwardState.Feier2:
                if (PreisAblauf.SpieleristSieger)
                    PreisAblauf.EndAnimation();
                break;
            case AwardState.Ende:
                PreisAblauf.PlaetzeDetivieren();
                break;
        }

    }

    /// <summary>
    /// Only leaving Ende has an effect; every other state exits silently.
    /// </summary>
    void ExitState(AwardState oldState)
    {
        switch (oldState)
        {

            case AwardState.Vorstart:
            case AwardState.Start:
            case AwardState.Platz5:
            case AwardState.Platz4:
            case AwardState.Platz3:
            case AwardState.Platz2:
            case AwardState.Platz1:
            case AwardState.Feier:
            case AwardState.Feier2:
                break;
            case AwardState.Ende:
                PreisAblauf.EndePokal();
                break;
        }
    }

    /*
	*	ProcessStateMachine(dpTimes)
	* 	Process the StateMachine per Frame. Look if State's Time is over
	*/
    public bool ProcessStateMachine(float GameTime)
    {
        return (CheckTransiton(GameTime));
    }

}
