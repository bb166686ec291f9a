/*
 * Runs a player chance as a state machine ticked by a repeating Unity Invoke. Entering Start
 * zeroes the elapsed length and schedules UpdateSpielerChancezeit every
 * SC_SettingSpiel.SpielerChancespeed seconds. Each tick adds that interval and runs
 * CheckTransiton, which moves Start on to Phase1. Phase1 and Phase3 start scenes 0 and 1 through
 * SpielerChanceAblauf, while Ende and MitspielerUeberlassen stop the ticks, end the display and
 * switch the outer SC_Chance_SM; Ende also settles the result and writes the ticker line.
 */
using UnityEngine;

public class SSC_SpielerChance_SM : MonoBehaviour
{
    public enum SpielerChanceState
    {
        Aus,
        Start,
        Phase1,
        Phase2,
        Phase3,
        Phase4,
        Tor,
        Ende,
        MitspielerUeberlassen
    }

    public SpielerChanceState currentState;

    public MatchEvent currentChance;

    public SC_Ablauf ablauf;

    public SC_Ticker Ticker;

    public SC_Chance_SM chanceSM;

  
	
	public SSC_AblaufChance SpielerChanceAblauf;

    private float SpielerChancenLaenge;

    public SpielerChanceState getState()
    {
        return currentState;
    }

    public void PrepareStateMachine()
    {
        currentState = SpielerChanceState.Aus;
    }

    /// <summary>
    /// The old state's exit always runs before the new state's entry, so leaving Phase2 resets the
    /// length first, and switching to the current state re-runs its entry.
    /// </summary>
    public void SwitchState(SpielerChanceState newState)
    {
        ExitState(currentState);
        EnterState(newState);
    }

    private void EnterState(SpielerChanceState newState)
    {
        currentState = newState;
        switch (currentState)
        {
            case SpielerChanceState.Start:
            
                    SpielerChancenLaenge = 0f;
                    float num = SC_SettingSpiel.SpielerChancespeed;
                    // With no initial delay, the first tick and with it the move to Phase1 come
                    // without waiting a full interval.
                    InvokeRepeating("UpdateSpielerChancezeit", 0f, num);
                
                break;
            case SpielerChanceState.Phase1:
            
                    SpielerChanceAblauf.SpielerChanceStarten(0, currentChance);
                
                break;
          
            case SpielerChanceState.Phase3:
     
                 Debug.Log(SpielerChanceAblauf.SC_Verladen + ":" + SpielerChanceAblauf.SC_Verzoegern);
               
                    SpielerChanceAblauf.SpielerChanceStarten(1, currentChance);
                
                break;
          
            case SpielerChanceState.Ende:
                CancelInvoke("UpdateSpielerChancezeit");
                SpielerChanceAblauf.SpielerChanceBeenden();
                // Any result other than Tor, Konter, Abstoss or Abschlag is rewritten to Abschlag
                // when ablauf.szenenManager.Abschlag is set and to Abstoss otherwise, so only
                // those four values remain afterwards.
                if (currentChance.Result != MatchEvent.SpielEventResult.Tor && 
                    currentChance.Result != MatchEvent.SpielEventResult.Konter &&
                    currentChance.Result != MatchEvent.SpielEventResult.Abstoss && 
                    currentChance.Result != MatchEvent.SpielEventResult.Abschlag)
                {
                    
                    if(ablauf.szenenManager.Abschlag)
                        currentChance.Result = MatchEvent.SpielEventResult.Abschlag;
                    else currentChance.Result = MatchEvent.SpielEventResult.Abstoss;
                }

                chanceSM.SwitchState(SC_Chance_SM.ChanceState.EndePause);
                // Ausschreibung Chance
                Spieler pSpieler = currentChance.GetChancenSpieler();
                string pSpielerName = pSpieler.GetNameGekuerzt(25, false);
                // After that rewrite, every result except Konter gets a ticker entry.
                if (currentChance.Result == MatchEvent.SpielEventResult.Tor ||
                    currentChance.Result == MatchEvent.SpielEventResult.Abschlag || 
                    currentChance.Result == MatchEvent.SpielEventResult.Abstoss)
                {
                    Ticker.AddTextTorschuss(ablauf.GameTime, pSpielerName, currentChance, ablauf.dasSpiel);

                    if (currentChance.Result != MatchEvent.SpielEventResult.Tor)
                    {
                        Ticker.currentZeile.SetChancenTorart(false);
                    }

                    // The player's shot statistic is counted for every chance art except
                    // ElfmeterSO.
                    if (currentChance.Art != MatchEvent.SpielEventArt.ElfmeterSO)
                    {
                        currentChance.GetChancenSpieler().spielStats.AddTorschuss();
                    }
                }
                
                break;
       
            case SpielerChanceState.MitspielerUeberlassen:
                CancelInvoke("UpdateSpielerChancezeit");
                SpielerChanceAblauf.SpielerChanceBeenden();
                chanceSM.SwitchState(SC_Chance_SM.ChanceState.MitspielerUeberlassen);
            
                break;
        }
    }

    private void UpdateSpielerChancezeit()
    {
     

        // The length grows by the same interval the timer was scheduled with, so it tracks time
        // since Start or since leaving Phase2.
        SpielerChancenLaenge += SC_SettingSpiel.SpielerChancespeed;

      

        ProcessStateMachine();
    }

    private void ExitState(SpielerChanceState oldState)
    {
        switch (oldState)
        {
            case SpielerChanceState.Phase2:
              
                    SpielerChancenLaenge = 0f;
                
                break;
            default:
              
                break;
        }
    }

    public bool ProcessStateMachine()
    {
        return CheckTransiton();
    }

    public bool CheckTransiton()
    {
        switch (currentState)
        {
            case SpielerChanceState.Start:
               
                SwitchState(SpielerChanceState.Phase1);
                break;
    
            case SpielerChanceState.MitspielerUeberlassen:
              
                // This requires strictly more than twice the pause: with SpielerChancenPause at
                // 1.5, a length of 3.0 is not enough, while any larger length switches to Ende.
                if (SpielerChancenLaenge > SC_SettingSpiel.SpielerChancenPause* 2)
                {
                    SwitchState(SpielerChanceState.Ende);
                }
                break;
        }

        return false;
    }
}
