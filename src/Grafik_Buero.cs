/*
 * Drives the office graphics. A single instance keeps the current office area in the static
 * currentBereich, fetches the singleton screen for that area through changeBereich and
 * getCurrentInstance, and on each Paint call draws that screen and then the loading overlay. The
 * overlay sets GUIEbene, which PopUpBlocker reports to the screens so they stop drawing and
 * handling clicks. GetInstance registers RePaint with EventManager.RePaint. StartDarstellung must
 * run before Paint, because it creates the office background and loading bar used there.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 *  
 * Diese Klasse steuert die Grafiken im Büro
 * 
 * 
 * 
 */

public class Grafik_Buero
{
	//Deklarationen der Instatiierungen
	private Buero_Team TeamSchirm;
	/// <summary>
	/// Screen references are filled lazily by getCurrentInstance and stay set after the area
	/// changes.
	/// </summary>
	private Buero_Vereinsvertrag VereinsvertragSchirm;
	private Buero_BeraterAngebote BeraterAngebotsSchirm;
	public Buero_SponsorAngebote SponsorAngebotsSchirm;
	public Buero_SponsorVertraege SponsorVertragsSchirm;
	public Buero_VereinsAngebote VereinsAngebotsSchirm;
    public Buero_LeihAngebote LeihAngebotsSchirm;
    public Buero_Ailton AiltonSchirm;
    public Buero_Turnier TurrnierSchirm;

	//Grob vorhandene Komponenten
	public static Grafik_Buero instance;

	public Ladebalken laden;
	public Label LadeText;


	//Debugstuff
	private PopUp debugPop;
	/// <summary>
	/// While false, debugPop is never created and never painted.
	/// </summary>
	private bool showDebugFenster = false;
	private bool TestGUI = false;
	
	/// <summary>
	/// Nichts is 0 and the rest count up in order; areas without a case in PaintElemente draw
	/// nothing.
	/// </summary>
	public enum Schirme
	{
		Nichts = 0,
		Team,
		Verhandlung,
		Vereinsvertrag,
		BeraterAngebote,
		SponsorAngebote,
		SponsorUebersicht,
		VereinsAngebote,
		BeraterVerhandlung,
		SponsorVerhandlung,
		VereinsVerhandlung,
		Ailton,
		Turnier,
		Casino,
		Preisverleihung,
        EheVerhandlung,
        LeihAngebote,
        LeihVerhandlung
	}
	
	//Der momentane Bereich. Steuert, welche Bilder und Buttons dargestellt werden
	public static Schirme currentBereich;
    /// <summary>
    /// 0 means no popup layer; PaintPopUpCanvas sets it to 1 while loading.
    /// </summary>
    public int GUIEbene;

	public Buero_Grund Buero_Grund;
		
	//Singletonboilerplate
	public static Grafik_Buero	GetInstance()
	{
		// The first call also subscribes RePaint to the event manager and builds the loading text
		// at a fixed rectangle; later calls return the same object.
		if (instance == null)
		{
			instance = new Grafik_Buero();
			instance.CheckInEvents();
			
			instance.LadeText = new Label();
			instance.LadeText.m_Pos = new Rect(1160, 235, 544, 285);
			instance.LadeText.m_Fontgr = 34;
			instance.LadeText.m_FontStyle = FontStyle.Bold;
			instance.LadeText.m_Farbe = Enums.Farbe.blau;
			instance.LadeText.m_Alligment = TextAnchor.MiddleCenter;
			instance.LadeText.m_Text = Sprache.Text(1108);
			
		}
		return instance;
	}
	
	/// <summary>
	/// Must run before Paint: it sets Buero_Grund and laden, which PaintElemente and
	/// PaintPopUpCanvas use without null checks, and starts in area Nichts.
	/// </summary>
	public void StartDarstellung()
	{
        Buero_Grund = global::Buero_Grund.GetInstance();
        
		changeBereich(Schirme.Nichts);

		laden = new Ladebalken(new Rect(1160, 400, 544,102));

        if (showDebugFenster)
        {
            debugPop = new PopUp(new Rect(480, 720, 960, 360), 99);
        }

    }
	
	/// <summary>
	/// Stores the area first, because getCurrentInstance and resetOldBereiche both switch on
	/// currentBereich.
	/// </summary>
	public void changeBereich(Schirme cBereich)
	{
		currentBereich = cBereich;
		
		getCurrentInstance();

		resetOldBereiche();

	}
	
	//Wir befinden uns im entsprechenden Bereich, deshalb müssen jetzt die Elemente geladen werdne
	public void getCurrentInstance()
	{
		// Several areas share one screen, e.g. BeraterVerhandlung reuses the BeraterAngebote
		// screen; Verhandlung, Casino and some other areas fetch nothing here.
		switch(currentBereich)
		{
			case Schirme.Team:
				TeamSchirm = Buero_Team.GetInstance();
				break;

			case Schirme.Vereinsvertrag:
				VereinsvertragSchirm = Buero_Vereinsvertrag.GetInstance();
				break;

            case Schirme.BeraterAngebote:
            case Schirme.BeraterVerhandlung:
				BeraterAngebotsSchirm = Buero_BeraterAngebote.GetInstance();
				break;

			case Schirme.SponsorAngebote:
			case Schirme.SponsorVerhandlung:
				SponsorAngebotsSchirm = Buero_SponsorAngebote.GetInstance();
				break;
			
			case Schirme.Ailton:
				AiltonSchirm = Buero_Ailton.GetInstance();
				break;
			
			case Schirme.Turnier:
				TurrnierSchirm = Buero_Turnier.GetInstance();
				break;

			case Schirme.SponsorUebersicht:
				SponsorVertragsSchirm = Buero_SponsorVertraege.GetInstance();
				break;

			case Schirme.VereinsAngebote:
			case Schirme.VereinsVerhandlung:
				VereinsAngebotsSchirm = Buero_VereinsAngebote.GetInstance();
				break;
            case Schirme.LeihAngebote:
            case Schirme.LeihVerhandlung:
                LeihAngebotsSchirm = Buero_LeihAngebote.GetInstance();
                break;
        }
	}
	
	/*
	 * Wir möcheten einzenle Panels abschalten oder auch selektiv weitere hinzuschalten. Dazu ist es notwendig, dass neue blockierende Panels erzeugt werden.
	 * Um keine unnötige Rechenlast zu verursachen, werden die alten Panels, die nich blockieren und Events verschicken, die aber ausgeschaltet werden sollen, nicht mehr verwendet
	 * Deshalb kommt es hier zu einem resetten der Schirme
	 */
	public void resetOldBereiche()
	{

		switch(currentBereich)
		{
			case Schirme.Nichts:
				break;

			case Schirme.Team:
				break;

			case Schirme.Verhandlung:
				break;

			case Schirme.Vereinsvertrag:
				break;

		}
	}
	
	//Darstellungsroutinen
	
	//Die normale Gui
	public void Paint()
	{
		
		// Screens are drawn before the popup layer, so the GUIEbene they read through PopUpBlocker
		// is the one set on the previous pass.
		PaintElemente();
		PaintPopUpCanvas();

		if (showDebugFenster)
		{
			PaintDebugCanvas();
		}
	}

	//Hintergrundkamera
	public void PaintBGCanvas()
	{

		switch(currentBereich)
		{
			case Schirme.Nichts:
				break;

			case Schirme.Team:
				break;

			case Schirme.Verhandlung:
				break;

			case Schirme.Vereinsvertrag:
				break;
		}
	}

	/// <summary>
	/// When the screen is created here, its GetInstance already fills the current-season texts; the
	/// following SetTexte call then applies the requested season.
	/// </summary>
	public void UpdateVereinsVertragInfos(bool naechsteSaison = false)
	{
		//Instanz erzeugen, wenn es sie noch nicht gibt
		if (VereinsvertragSchirm == null)
		{
			VereinsvertragSchirm = Buero_Vereinsvertrag.GetInstance();
		}
		//Infos anzeigen
		if (VereinsvertragSchirm != null)
		{
			VereinsvertragSchirm.SetTexte(naechsteSaison);
		}
	}
	
	public void PaintElemente()
	{
		// Negotiation areas draw only their screen, without Buero_Grund.
		switch(currentBereich)
		{
			case Schirme.Casino:
				Buero_Grund.Paint(false);
				break;

			case Schirme.Nichts:
				Buero_Grund.Paint(false);
				break;

			case Schirme.Team:
				Buero_Grund.Paint(true);

				if (TeamSchirm != null)
				{
					TeamSchirm.Paint();
				}
				
				break;

			case Schirme.Vereinsvertrag:
                Buero_Grund.Paint(true);
                if (VereinsvertragSchirm != null)
				{
					VereinsvertragSchirm.Paint();
				}
				break;
			
			case Schirme.BeraterAngebote:
                Buero_Grund.Paint(true);
                if (BeraterAngebotsSchirm != null)
				{
					BeraterAngebotsSchirm.Paint();
				}
				break;

			case Schirme.BeraterVerhandlung:
				if (BeraterAngebotsSchirm != null)
				{
					BeraterAngebotsSchirm.Paint();
				}
				break;

			case Schirme.SponsorAngebote:
                Buero_Grund.Paint(true);
                if (SponsorAngebotsSchirm != null)
				{
					SponsorAngebotsSchirm.Paint();
				}
				break;
		
			case Schirme.SponsorVerhandlung:
				if (SponsorAngebotsSchirm != null)
				{
					SponsorAngebotsSchirm.Paint();
				}
				break;

			case Schirme.Ailton:
                Buero_Grund.Paint(false);
                if (AiltonSchirm != null)
				{
					AiltonSchirm.Paint();
				}
				break;

			case Schirme.Turnier:
                Buero_Grund.Paint(false);
				if (TurrnierSchirm != null)
				{
					// The tournament screen is not drawn during the match engine or award scenes;
					// if it is missing, it is fetched now and drawn from the next pass on.
					if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Spielengine && LevelControll.instance.CurrentScene != Enums.LevelScenes.Preisverleihung)
					{
						TurrnierSchirm.Paint();
					}
				}
				else
				{
					getCurrentInstance();
				}
				
				break;
			
			case Schirme.SponsorUebersicht:
                Buero_Grund.Paint(true);
                if (SponsorVertragsSchirm != null)
				{
					SponsorVertragsSchirm.Paint();
				}
				break;

			case Schirme.VereinsAngebote:
                Buero_Grund.Paint(true);
                if (VereinsAngebotsSchirm != null)
				{
					VereinsAngebotsSchirm.Paint();
				}
				break;
			
			case Schirme.VereinsVerhandlung:
				if (VereinsAngebotsSchirm != null)
				{
					VereinsAngebotsSchirm.Paint();
				}
				break;

            case Schirme.LeihAngebote:
                Buero_Grund.Paint(true);
                if (LeihAngebotsSchirm != null)
                {
                    // A true result from the loan offers screen is passed on as the
                    // leihAngebote_Aus mouse selection.
                    if (LeihAngebotsSchirm.Paint())
                    {
                        LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.leihAngebote_Aus);
                    }
                }
                break;

            case Schirme.LeihVerhandlung:

                if (LeihAngebotsSchirm != null)
                {
                    if (LeihAngebotsSchirm.Paint())
                    {
                        LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.leihAngebote_Aus);
                    }
                }
                break;
        }
	}

	public void RePaint()
	{
		// Calling changeBereich with the same area fetches its screen again; only BeraterAngebote
		// also refreshes its texts.
		changeBereich(currentBereich);
		
		switch(currentBereich)
		{
			case Schirme.Nichts:
				break;

			case Schirme.Team:
				break;

			case Schirme.Verhandlung:
				break;

			case Schirme.Vereinsvertrag:
				break;

			case Schirme.BeraterAngebote:
				if (BeraterAngebotsSchirm != null)
				{
					BeraterAngebotsSchirm.SetTexte();
				}
				break;
			
		

			case Schirme.SponsorAngebote:
				break;
			
		

			case Schirme.SponsorUebersicht:
				break;
			
		

			case Schirme.VereinsAngebote:
				break;
			
			
			//Alle aussser diesen nicht neu darstellen:
			default:
				break;
		}
	}

	public bool PopUpBlocker()
	{
		// Any non-zero level counts as blocking.
		if (GUIEbene == 0)
		{
			return false;
		}
		return true;
	}
	
	//PopUps:
	public void PaintPopUpCanvas()
	{
		GUI_Token.PMatrix(true);

		// While loading, the logo, bar and text are drawn and the level is set to 1, unless a save
		// dialog or save display is the current popup; otherwise the level returns to 0.
		if (LoadClass.isLoading)
		{
			if (Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.Speicherdialog &&
			    Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.SpeicherAnzeige)
			{
				Main_Grafik.PaintLogo();

                laden.Paint();
                LadeText.Paint();
                GUIEbene = 1;
                return;
			}
		}
		GUIEbene = 0;
	}
	
	//Debug:
	public void PaintDebugCanvas()
	{
		debugPop.Paint();
	}
	
	//--------------------
	//Eventroutinen
	//---------------------
	public void CheckInEvents()
	{
		// Subscribed once from GetInstance; CheckOutEvents removes the same handler.
		EventManager.RePaint += RePaint;
	}
	
	private void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}
}
