/*
 * A pop-up with an OK and a cancel button that ends a reminder step of the day state machine.
 * GetInstance creates one shared dialog and subscribes RePaint, then runs SetSchirm on every call,
 * which recreates both buttons and takes all positions from SpeicherDialog. Paint builds its texts
 * each frame from the static spielerName, so that field has to be set before the dialog is shown.
 * Either button ends the reminder, and cancel first resets the current player's training effort to
 * normal.
 */
using UnityEngine;

public class TrainingsErinnerungsDialog : PopDialog
{
	private static TrainingsErinnerungsDialog instance;
	public static string spielerName;
	public static Rect MittelPos;
	/// <summary>
	/// Clears every optional screen element and creates empty title and text labels; SetSchirm
	/// later sets their size and position.
	/// </summary>
	public TrainingsErinnerungsDialog()
	{
		mit_Portrait = false;
		mit_Logo = false;
		mit_HUD = false;
		mit_WeiterButton = false;
		mit_Verein = false;
		mit_HUD = false;
		mit_WeiterButton = false;
		mit_QuickMenue = false;
		mitIconMenue = false;
		
		SwichtSchirmart(Schirm.Schirmtyp.PopUP);

		m_Titel = new Label();
		m_Titel.m_Text = "";
		m_Titel.m_Farbe = Enums.Farbe.schwarz;
		
		m_Text = new Label();
		m_Text.m_Farbe = Enums.Farbe.weiss;
		m_Text.m_Text = "";
		
		mit_Portrait = false;
		
		mit_Logo = false;
		
		mit_HUD = false;
		
		mit_WeiterButton = false;

		mit_Verein = false;
		
		mit_HUD = false;
		
		mit_WeiterButton = false;

		mit_QuickMenue = false;

		mitIconMenue = false;
	}
	
	public static TrainingsErinnerungsDialog GetInstance()
	{
		if(instance == null)
		{
			instance = new TrainingsErinnerungsDialog();
			instance.CheckInEvents();
			
		}
		// Runs on every call, not only on creation, so the buttons are rebuilt and positions
		// re-read each time.
		instance.SetSchirm();

		return instance;
	}

	public override void SetSchirm()
	{
		BG = guiToken.Popup[2];
		
		Abr_Button = new Button();
		OK_Button = new Button();
		OK_Button.m_Typ = 14;
		Abr_Button.m_Typ = 16;
		Abr_Button.m_Ebene = 1;
		OK_Button.m_Ebene = 1;

		Abr_Button.m_Text = Sprache.Text2(66);
		OK_Button.m_Text = Sprache.Text2(65);

		
		
		OK_Button.m_Pos = SpeicherDialog.GetInstance().Positions[7];
		Abr_Button.m_Pos = SpeicherDialog.GetInstance().Positions[1];
		
		m_Titel.m_Farbe = Enums.Farbe.schwarz;
		m_Titel.m_Fontgr = 28;
		m_Titel.m_Pos = SpeicherDialog.GetInstance().Positions[10];
		
		m_Text.m_Fontgr = 22;
		m_Text.m_Farbe = Enums.Farbe.weiss;
		m_Text.m_Pos = SpeicherDialog.GetInstance().Positions[2];
		m_Text.m_Alligment = TextAnchor.UpperLeft;
		MittelPos = SpeicherDialog.GetInstance().Positions[11];
		
	}

	public override bool Paint()
	{
		
		PaintBG();
		PaintStretchBG();
		
		GUI_Token.PMatrix(true);
		PaintScreen();

		// Texts are set on every paint, so a changed spielerName shows up on the next frame.
		m_Titel.m_Text = Sprache.Text2(65);
		m_Text.m_Text = spielerName + " " + Sprache.Text2(67);
		
		m_Titel.Paint();
		m_Text.Paint();
		GUI.DrawTexture(MittelPos, GUI_Token.instance.BGSeite[13]);

		if(OK_Button.Paint())
			KlickEvent(1);
		if(Abr_Button.Paint())
			KlickEvent(2);

		return false;
	}

	public override void KlickEvent(int welches)
	{
		switch(welches)
		{
		case 1: 		//OK-Button
			
			Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().ErinnerungAbgeschlossen();
			break;
		
		
		// Cancel resets the training effort to normal and refreshes the training screen before
		// closing the reminder the same way OK does.
		case 2: 		//Abr
			
			Game.getcurrentPlayer().m_TrainingsSpieler.setTrainingsEinsatz(Training_H.Einsatz.normal);
			Trainingswerte_Schirm.GetInstance().UpdateTrainingswerteSchirm();
			Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().ErinnerungAbgeschlossen();
			break;
		
		
		case 109:	
			break;
		
		}
	}



	//------------------------------------ EVENTS -------------------------------------
	
	
	
	public  void CheckInEvents()
	{
		EventManager.RePaint += new EventManager.RePaintDel(RePaint);
	}
	
	void CheckOutEvents()
	{
		
		EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
	}
	
	public static void RePaint()
	{
		GetInstance();
	}


}
