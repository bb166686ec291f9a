/*
 * Drives the on-screen part of a player chance. SpielerChanceStarten resets the two flags, shows
 * the chance GUI and passes the scene index and chance-kind text to the scene component.
 * SpielerChanceBeenden clears match-event boosts and hides the GUI, and PhaseBeenden passes a
 * phase request back to the chance state machine.
 */
using UnityEngine;

public class SSC_AblaufChance : MonoBehaviour
{
  
    public SSC_SpielerChance_GUI darstellung;
    public SSC_SzenenCom VideoSteuerung;
    public SSC_SpielerChance_SM  spielerChance_SM;
    public int Szene;

    public bool SC_Verladen;
    public bool SC_Verzoegern;
   
    public SC_Ablauf ablauf;

	public void PhaseBeenden(SSC_SpielerChance_SM.SpielerChanceState naechstePhase){
        spielerChance_SM.SwitchState(naechstePhase);
     }


public void  SpielerChanceStarten(int welche, MatchEvent currentChance){
        SC_Verladen = false;
        SC_Verzoegern = false;
        Szene = welche;
      
        Spieler pSpieler = currentChance.GetChancenSpieler();
       
        string pSpielerName = pSpieler.GetNameGekuerzt(25, false);

        string pZeit = string.Format("{0:0}", currentChance.Spielzeit);
   
        string pWas = "";
        
       
        pWas = currentChance.GetChanceArtString();
       
      
        darstellung.SpielerChanceStarten();
      
        VideoSteuerung.PlaySceneDemo(welche,pWas,currentChance);
	}

	/// <summary>
	/// In multiplayer the boosts of both the home and the guest user are reset; otherwise only the
	/// current player's are reset.
	/// </summary>
	public void SpielerChanceBeenden(){
        if(Game.istMultiplayerSpiel)
        {   Game.pNutzerHeim.nutzerMatchEvent.BoostNullstellen();
            Game.pNutzerGast.nutzerMatchEvent.BoostNullstellen();
        }
        else
        {
            Game.getcurrentPlayer().nutzerMatchEvent.BoostNullstellen();
        }
        darstellung.SpielerChanceBeenden();
    }
}
