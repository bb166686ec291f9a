/*
 * Updates the workspace scene for the current player. CheckVisibility shows Handy, the letters and
 * the folders for sponsor, club and loan negotiations, switches the monitor texture when new mail
 * is waiting, refreshes the side menu and then applies owned items through CheckEigentum. Awake
 * stores the instance, refreshes the crest-based materials and runs CheckVisibility before it
 * looks up the mouse handler, so that first pass uses whatever handler the inspector assigned.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class WorkSpaceVisibilityController : MonoBehaviour
{
	public List<Material> EigentumMat = new List<Material>();
	public List<Texture2D> StandartText = new List<Texture2D>();
	public List<GameObject> EigentumObject = new List<GameObject>();
	public List<GameObject> gameObjects = new List<GameObject>();

	public GameObject sponsorOrdner;
	public GameObject sponsorBrief;
	public GameObject vereinsBrief;
	public GameObject vereinsOrdner;
	public GameObject leihBrief;
	public GameObject leihOrdner;

	public static WorkSpaceVisibilityController instance = null;
	public Material monitorMaterial;
	public Texture2D monitorTexture;
	public Texture2D monitorTextureMail;
	public GameObject nextSeasonOrdner;
	public GetWappenMaterial getFahnenMaterial;
	public GetWappenMaterial getWimpelMaterial;
	public GetWappenMaterial getTassenMaterial;
	public Material WandBild;
	public Texture2D WandBildStandart;

	public GameObject Handy;

	public Grafik_MouseHandler grafik_MouseHandler;
	public static WorkSpaceVisibilityController getInstance()
	{
		return instance;
	}

	private void Awake()
	{
		if (instance == null)
		{
			instance = this;
		}
		UpdateMaterial();

		CheckVisibility();
		grafik_MouseHandler = GameObject.FindWithTag("Main").GetComponent<Grafik_MouseHandler>();
	}

	public void UpdateMaterial()
	{
		getFahnenMaterial.UpdateWappenMat();
		getWimpelMaterial.UpdateWappenMat();
		getTassenMaterial.UpdateWappenMat();
	}

	public void CheckEigentum()
	{
		if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(17))
		{
			// Owning item 17 puts EigentumBilder[17] on the wall material; otherwise
			// WandBildStandart is restored.
			WandBild.mainTexture = EigentumToken.instance.EigentumBilder[17];
		}
		else
		{
			WandBild.mainTexture = WandBildStandart;
		}

		// Item 7 swaps EigentumObject[1] in for gameObjects[0], so exactly one of the two is
		// visible.
		if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(7))
		{
			EigentumObject[1].SetActive(true);
			gameObjects[0].SetActive(false);
		}
		else
		{
			EigentumObject[1].SetActive(false);
			gameObjects[0].SetActive(true);
		}

		if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(28))
		{
			EigentumObject[0].SetActive(true);
		}
		else
		{
			EigentumObject[0].SetActive(false);
		}


	}

	public void CheckVisibility(bool mitHover = false)
	{
		Nutzer nutzer_Player = Game.getcurrentPlayer();
		if (nutzer_Player.m_NutzerHandy.SMSAnzahl > 0)
		{

			Handy.SetActive(true);
		}
		else
		{
			Handy.SetActive(false);
		}

		if (nutzer_Player.m_Verhandlungen.countAktiveSponsorverhandlungen() > 0)
		{
			sponsorBrief.SetActive(true);
			// The null check matters during Awake, where this runs before the handler is looked
			// up.
			if(grafik_MouseHandler != null)
			{
				grafik_MouseHandler.GetAllHoverObjects(false);
			}
		}
		else
		{
			sponsorBrief.SetActive(false);
		}


		int vereinsangeboteZahl = Game.getNutzer().m_Verhandlungen.countLaufendeVereinsverhandlungen();
		// Club offers count only while the player has not already moved and the transfer window is
		// anything but wechselStop; otherwise the letter and the folder are both hidden.
		if (vereinsangeboteZahl > 0 && !Game.getNutzer().m_BereitsGewechselt && (Main.instance.GetSpielewelt().weltKalender.getWechselfenster() != Enums.Wechselfenster.wechselStop))
		{
			// If there is no latest negotiation despite a positive count, the letter and the
			// folder keep their previous state.
			if (nutzer_Player.m_Verhandlungen.getLatestVereinsverhandlung() != null)
			{
				if (nutzer_Player.m_Verhandlungen.getLatestVereinsverhandlung().m_bereitsGesehen == false)
				{
					vereinsBrief.SetActive(true);
				}
				else
				{
					vereinsBrief.SetActive(false);
				}

				// The letter marks an unseen latest offer and the folder stands for the rest. One
				// unseen offer shows only the letter, one seen offer shows only the folder, and
				// two offers with an unseen latest show both.
				if (vereinsangeboteZahl > 1 || (vereinsangeboteZahl == 1 && nutzer_Player.m_Verhandlungen.getLatestVereinsverhandlung().m_bereitsGesehen == true))
				{
					vereinsOrdner.SetActive(true);
				}
				else
				{
					vereinsOrdner.SetActive(false);
				}
			}
		}
		else
		{
			vereinsOrdner.SetActive(false);
			vereinsBrief.SetActive(false);
		}


		int leihangebotZahl = Game.getNutzer().m_Verhandlungen.countLaufendeLeihverhandlungen();
		// Loan offers are considered only during erstesWechselfenster, with the same already-moved
		// condition as club offers.
		if (leihangebotZahl > 0 && !Game.getNutzer().m_BereitsGewechselt && (Main.instance.GetSpielewelt().weltKalender.getWechselfenster() == Enums.Wechselfenster.erstesWechselfenster))
		{
			if (nutzer_Player.m_Verhandlungen.getLatestLeihangebot() != null)
			{
				if (nutzer_Player.m_Verhandlungen.getLatestLeihangebot().m_bereitsGesehen == false)
				{
					leihBrief.SetActive(true);
				}
				else
				{
					leihBrief.SetActive(true);
				}

				if (leihangebotZahl > 1 || (leihangebotZahl == 1 && nutzer_Player.m_Verhandlungen.getLatestLeihangebot().m_bereitsGesehen == true))
				{
					leihOrdner.SetActive(false);
				}
				else
				{
					leihOrdner.SetActive(false);
				}
			}
		}
		else
		{
			leihOrdner.SetActive(false);
			leihBrief.SetActive(false);
		}




		if (nutzer_Player.m_Verhandlungen.countGeschlosseneSponsorvertraege() > 0)
		{
			sponsorOrdner.SetActive(true);
		}
		else
		{
			sponsorOrdner.SetActive(false);
		}


		// The monitor shows monitorTextureMail while checkNewMails reports new mail and
		// monitorTexture otherwise.
		if (nutzer_Player.m_Mailbox.checkNewMails() == true)
		{
			monitorMaterial.mainTexture = monitorTextureMail;

		}
		else
		{
			monitorMaterial.mainTexture = monitorTexture;
		}

		if (Game.getcurrentPlayer().m_Verhandlungen.hatAnschlussVertrag())
		{
			nextSeasonOrdner.SetActive(true);
		}
		else
		{
			nextSeasonOrdner.SetActive(false);
		}

		Main_Grafik.instance.sideMenue.UpdateMenue(Game.getcurrentPlayer());

		CheckEigentum();

		// The hover refresh has no null check here, so passing true requires the handler found in
		// Awake.
		if (mitHover)
		{
			grafik_MouseHandler.GetAllHoverObjects(true);
		}

	}

}
