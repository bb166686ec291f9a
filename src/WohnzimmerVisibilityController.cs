/*
 * Sets which objects the scene shows for the current player, read as
 * Game.nutzer[Game.currentPlayer - 1], so currentPlayer counts from 1. CheckVisibility swaps
 * Laufband and Rollstuhl by m_Ausfalldauer, shows Handy when SMS are waiting, and picks one
 * picture by LP_verheiratet and a photo texture by LP_Nummer. It then shows the newspaper with
 * fresh textures, applies owned items and finally refreshes the side menu.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class WohnzimmerVisibilityController : MonoBehaviour
{
    public List<GameObject> Bilder = new List<GameObject>();
    public GameObject zeitung;

    public Texture2D[] freundinFotos = new Texture2D[4];


    public static WohnzimmerVisibilityController instance = null;
    public Material ZeitungsBildMaterial;
    public Material WappenMaterial;
    public GameObject Laufband;
    public GameObject Rollstuhl;

    public Material freundinFotosMaterial;

    public GameObject Handy;

    public Grafik_MouseHandler grafik_MouseHandler;

    [HideInInspector]
    public List<Material> EigentumMat = new List<Material>();
    [HideInInspector]
    public List<Texture2D> StandartText = new List<Texture2D>();
    [HideInInspector]
    public List<GameObject> EigentumObject = new List<GameObject>();
    [HideInInspector]
    public List<GameObject> gameObjects = new List<GameObject>();

    public static WohnzimmerVisibilityController getInstance()
    {
        return instance;
    }

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

        // GetComponent can yield null when the object tagged Main lacks a Grafik_MouseHandler,
        // which is why CheckVisibility checks the handler before using it.
        grafik_MouseHandler = GameObject.FindWithTag("Main").GetComponent<Grafik_MouseHandler>();
    }

    public void CheckVisibility()
    {

        if (Game.nutzer[Game.currentPlayer-1].m_NutzerSpieler.m_Ausfalldauer > 0)
        {
            Laufband.SetActive(false);
            Rollstuhl.SetActive(true);
        }
        else
        {
            Laufband.SetActive(true);
            Rollstuhl.SetActive(false);
        }

        // All pictures are hidden first, so at most one is left showing after the switch below.
        for (int i = 0; i < Bilder.Count; i++)
        {
            Bilder[i].SetActive(false);
        }

        if(Game.nutzer[Game.currentPlayer - 1].m_NutzerHandy.SMSAnzahl > 0)
        {
            Handy.SetActive(true);
            if(grafik_MouseHandler != null)
            {
                grafik_MouseHandler.GetAllHoverObjects(false);
            }
        }
        else
        {
            Handy.SetActive(false);
        }



        // 0 shows Bilder[2], 1 and 2 share Bilder[1], and 3 shows Bilder[0]. Any other value
        // leaves all pictures hidden, and Bilder needs at least three entries.
        switch (Game.nutzer[Game.currentPlayer - 1].privatLeben.LP_verheiratet)
        {
            case 0: Bilder[2].SetActive(true); break;
            case 1:
            case 2: Bilder[1].SetActive(true); break;
            case 3: Bilder[0].SetActive(true); break;
        }

        // Only LP_Nummer 1 to 4 maps to freundinFotos[LP_Nummer - 1], so 3 uses index 2. Outside
        // that range the material keeps whatever texture it had before.
        if (Game.nutzer[Game.currentPlayer - 1].privatLeben.LP_Nummer > 0 && Game.nutzer[Game.currentPlayer - 1].privatLeben.LP_Nummer < 5)
        {
            freundinFotosMaterial.mainTexture = freundinFotos[Game.nutzer[Game.currentPlayer - 1].privatLeben.LP_Nummer - 1];
        }

        if (Game.nutzer[Game.currentPlayer - 1].nutzerZeitung.ZeitungZeigen())
        {
            zeitung.SetActive(true);

            // The newspaper textures are refreshed only when the paper is shown.
            UpdatePictures();
        }
        else
        {
            zeitung.SetActive(false);
        }

        

        CheckEigentum();

        Main_Grafik.instance.sideMenue.UpdateMenue(Game.getcurrentPlayer());

    }

    private void UpdateLaufband()
    {

    }

    private void UpdatePictures()
    {
        int ver = Game.getcurrentPlayer().nutzerZeitung.getFokusVereinID();
        // -1 means there is no focus club, and the crest texture is then cleared rather than left
        // over from an earlier paper.
        if (ver != -1)
        {
            
            WappenMaterial.mainTexture = Wappen_Token.GetVereinswappen(ver);
        }
        else
        {
            WappenMaterial.mainTexture = null;
        }
        ZeitungsBildMaterial.mainTexture = GUI_Token.instance.zeitungsPoolToken.getFrontPagePicture();
    }

    public void CheckEigentum()
    {
        // Five fixed pairs: IDs 20, 19, 1, 27 and 24 toggle EigentumObject[0] to [4] in that
        // order, so the list needs five entries.
        if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(20))
        {
            EigentumObject[0].SetActive(true);
        }
        else
        {
            EigentumObject[0].SetActive(false);
        }

        if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(19))
        {
            EigentumObject[1].SetActive(true);
        }
        else
        {
            EigentumObject[1].SetActive(false);
        }

        if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(1))
        {
            EigentumObject[2].SetActive(true);
        }
        else
        {
            EigentumObject[2].SetActive(false);
        }

        if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(27))
        {
            EigentumObject[3].SetActive(true);
        }
        else
        {
            EigentumObject[3].SetActive(false);
        }

        if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(24))
        {
            EigentumObject[4].SetActive(true);
        }
        else
        {
            EigentumObject[4].SetActive(false);
        }
    }
}
