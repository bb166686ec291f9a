/*
 * Routes the live-match screen's button clicks into the match flow. The main continue button
 * advances the live-match state machine according to its current state. The half-time button gets
 * a localized label chosen by the half counter. The chance buttons switch the player-chance state
 * machine. ButtonStaus shows or hides the continue button's image, button and text together, and
 * Awake stores a static instance for other code to reach.
 */
using UnityEngine.UI;
using UnityEngine;
using static MatchEvent;

public class SC_MouseHandler : MonoBehaviour
{

	public SC_Ablauf ablauf;
	public SC_LiveSpiel_SM lspiel;

	public SC_Chance_SM chance_SM;

	public Image WeiterImage;
	public UnityEngine.UI.Button WeiterButton;

	public GameObject HZButton;
	public Text HZButtonText;

	public GameObject TickerBG;

	public Text WeiterText;

	public SchussartWahl schussart;

	public static SC_MouseHandler instance;

	void Awake()
	{
		instance = this;
	}

	void OnEnable()
	{
		// In the match-day engine the continue button and ticker background start hidden,
		// otherwise both are shown; the half-time button always starts hidden.
		if (LevelControll.ImSpieltagEngine)
		{
			ButtonStaus(false);
			TickerBG.SetActive(false);
		}
		else
		{
			ButtonStaus(true);
			TickerBG.SetActive(true);

		}

		HZButton.SetActive(false);
	}

	public void ButtonStaus(bool an)
	{
		// Hiding only acts while the image is active and enabled, so hiding an already hidden
		// button does nothing; showing also reactivates the ticker background.
		if ( WeiterImage.isActiveAndEnabled && !an)
		{
			WeiterImage.enabled=false;
			WeiterButton.enabled=false;
			WeiterText.enabled=false;
		}
		else
		if (an)
		{
			TickerBG.SetActive (true);
			WeiterImage.enabled=true;
			WeiterButton.enabled=true;
			WeiterText.enabled=true;
		}
	}

	public void ShowHalbzeit(bool an)
	{

		if (an)
		{
			// Halves 1 and 3 share a label; any other value keeps the previous text, but the
			// button is still shown.
			if (SC_LiveSpiel_SM.Halbzeit == 1)
				HZButtonText.text = Sprache.Text(1080);
			else
			if (SC_LiveSpiel_SM.Halbzeit == 2)
				HZButtonText.text = Sprache.Text(1081);
			else
			if (SC_LiveSpiel_SM.Halbzeit == 3)
				HZButtonText.text = Sprache.Text(1080);
			else
			if (SC_LiveSpiel_SM.Halbzeit == 4)
				HZButtonText.text = Sprache.Text(1082);
			HZButton.SetActive(true);
		}
		else
		{
			
			// Closing the half-time button plays a whistle unless the match runs as a ticker
			// match.
			if (ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
				SpielEffekte.instance.PlayPfiff();
			HZButton.SetActive(false);
		}
	}

	public void ButtonAbbruch()
	{
		ablauf.SpielBeenden();

	}

	public void KlickbuttonSchussart()
	{
		schussart.ChangeSchussart();
	}

	public void KlickbuttonSpielerChance(int Button)
	{
		// Only Torschuss and Zweikampf chances react; button 0 hands the chance to a teammate,
		// button 1 goes to Phase3, and any other value does nothing.
		SpielEventArt art = chance_SM.Spielerchance_SM.currentChance.Art;

		switch (art)
		{
			// The ticker hands the user his chances as Torschuss (SC_Ticker).
			case SpielEventArt.Torschuss:
			case SpielEventArt.Zweikampf:
				if (Button == 0) //mitspieler überlassen
				{
					chance_SM.Spielerchance_SM.SwitchState(SSC_SpielerChance_SM.SpielerChanceState.MitspielerUeberlassen);
				}
					
				if (Button == 1) //selber probieren
				{
					chance_SM.Spielerchance_SM.SwitchState(SSC_SpielerChance_SM.SpielerChanceState.Phase3);
				}
					
				break;
		}
	}

	public void Klickbutton()
	{
		switch ( lspiel.currentState)
		{
		case SC_LiveSpiel_SM.LiveSpielState.Vorstart:
			// The match does not start without a main graphics instance or while the Vorspiel pop
			// screen is open; starting forces 3D mode first.
			if (Main_Grafik.instance == null)
				return;
			
			if (Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Vorspiel)
				return;
			
			ablauf.dasSpiel.m_spielart = Spiel.SpielSimArt.Spiel3D;
			ablauf.StarteSpiel ();
			ButtonStaus (false);

			if (Grafik_Spiel.instance != null)
			{
				Grafik_Spiel.instance.NutzerSpielLaeuft = true;
			}

			TickerGUI.EnableGUI ();

			break;
		case SC_LiveSpiel_SM.LiveSpielState.Halbzeit:
			lspiel.SwitchState (SC_LiveSpiel_SM.LiveSpielState.Spiel);
			ShowHalbzeit (false);
			TickerGUI.UpdateLinkeTickerGUI ();
			if (Game.istMultiplayerSpiel)
			{
				TickerGUI.UpdateLinkeTickerGUIMulti();

			}
				

			break;

		case SC_LiveSpiel_SM.LiveSpielState.VerlHZ:
			lspiel.SwitchState (SC_LiveSpiel_SM.LiveSpielState.Verlaengerung);
			ShowHalbzeit (false);
			break;

		case SC_LiveSpiel_SM.LiveSpielState.ElferHZ:
			lspiel.SwitchState (SC_LiveSpiel_SM.LiveSpielState.Elfmeter);
			ShowHalbzeit (false);
			break;

		case SC_LiveSpiel_SM.LiveSpielState.Pause:
			// After a pause, play resumes in extra time once the half counter is above 1,
			// otherwise in normal play.
			if (SC_LiveSpiel_SM.Halbzeit > 1)
				lspiel.SwitchState (SC_LiveSpiel_SM.LiveSpielState.Verlaengerung);
			else
				lspiel.SwitchState (SC_LiveSpiel_SM.LiveSpielState.Spiel);

			break;

		// Own and other chances are handled the same way: hide the button and continue the match.
		case SC_LiveSpiel_SM.LiveSpielState.Chance:
			ButtonStaus(false);
			ablauf.SpielForsetzen();
			break;
		case SC_LiveSpiel_SM.LiveSpielState.eigeneChance:
			ButtonStaus(false);
			ablauf.SpielForsetzen();
			break;
		case SC_LiveSpiel_SM.LiveSpielState.Ende:
			ButtonStaus(false);
			break;
		default:
			break;
		}
	}

}
