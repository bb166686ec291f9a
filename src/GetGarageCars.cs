/*
 * Fills a garage view with car models taken from the current player's garage data and keeps a
 * render camera lined up on one of the car slots. FuelleGarage destroys the cars it spawned
 * before, places one prefab per filled garage entry through PutCar, and then colours them through
 * SetzeFarben, once at once and once after a short delay. OnEnable refills the garage and resets
 * the camera to slot 0, and OnDisable destroys the spawned cars again. The static instance lets
 * ActivateRenderCam and ActivateContentFolder be called without a reference to the component.
 */
using System.Collections.Generic;
using UnityEngine;

public class GetGarageCars : MonoBehaviour
{
    public static GetGarageCars instance;

    /// <summary>
    /// Must have an entry for every slot index from 0 to 5 that the garage data fills, since
    /// FuelleGarage and SetzeFarben index it directly by garage position.
    /// </summary>
    public GameObject[] CarSlots = new GameObject[1];
    public List<GameObject> AllCarPrefabs = new List<GameObject>();
    /// <summary>
    /// Every car spawned by PutCar, in creation order; the list is emptied on each refill and on
    /// disable.
    /// </summary>
    public List<GameObject> ErzeugteAutos = new List<GameObject>();

    public Texture2D BG;
    public RenderTexture rt;
    public GameObject RenderCam;

    public GameObject Content;

    public int CamPosSlot;

    private void OnEnable()
    {
        FuelleGarage();
        // instance is only claimed while it is unset and is not cleared on disable, so the first
        // garage enabled stays the target of the static helpers.
        if (instance == null)
        {
            instance = this;
        }
        CamPosSlot = 0;
        // Only x follows the slot; the camera keeps its own height and depth.
        RenderCam.transform.position = new Vector3(CarSlots[CamPosSlot].transform.position.x, RenderCam.transform.position.y, RenderCam.transform.position.z);
        ActivateRenderCam(false);
    }

    public void FuelleGarage()
    {
        //alles löschen
        for (int i = 0; i < ErzeugteAutos.Count; i++)
        {
            if (CarSlots[i].gameObject != null)
            {
                Destroy(ErzeugteAutos[i]);
            }

        }
        ErzeugteAutos.RemoveAll();

        //import autos
        Nutzer myNutzer = Game.getcurrentPlayer();
        // m_AutoTyp 0 means an empty entry; any other value is one-based, so m_AutoTyp 3 spawns
        // AllCarPrefabs[2] in that slot.
        for (int b = 0; b < 6; b++)
        {
            if (b > 0)
            {
                if (myNutzer.m_Garage[b].m_AutoTyp != 0)
                {
                    PutCar(myNutzer.m_Garage[b].m_AutoTyp - 1, b);
                }
            }
            else
            {
                if (myNutzer.m_Garage[b].m_AutoTyp != 0)
                {
                    PutCar(myNutzer.m_Garage[b].m_AutoTyp - 1, b);
                }
                else
                {
                    // An empty first slot still shows a car, prefab index 11, so AllCarPrefabs
                    // needs at least twelve entries.
                    PutCar(11, 0);
                }
            }
        }

        SetzeFarben();

        // Destroy only takes effect at the end of the frame, so the first call may still find a
        // CarColor on an old car; the delayed call runs after those cars are gone.
        Invoke("SetzeFarben", 0.1f);
    }

    public void SetzeFarben()
    {
        Nutzer myNutzer = Game.getcurrentPlayer();
        for (int b = 0; b < 6; b++)
        {
            if (myNutzer.m_Garage[b].m_AutoTyp != 0)
            {
                if (CarSlots[b].transform.GetComponentInChildren<CarColor>() != null)
                {
                    // Matnr is indexed with the unshifted one-based m_AutoTyp, unlike
                    // AllCarPrefabs.
                    CarSlots[b].transform.GetComponentInChildren<CarColor>().SetFarbe(NutzerAuto.Matnr[(int)myNutzer.m_Garage[b].m_AutoTyp], myNutzer.m_Garage[b].m_Farbe);
                }
               
            }

        }
    }

    private void OnDisable()
    {
        //alles löschen
        for (int i = 0; i < ErzeugteAutos.Count; i++)
        {
            if (CarSlots[i].gameObject != null)
            {
                Destroy(ErzeugteAutos[i]);
            }

        }
        ErzeugteAutos.RemoveAll();
        ActivateRenderCam(false);
    }
    

    public static void ActivateRenderCam(bool Status)
    {
        if (instance != null)
        {
            if (instance.RenderCam != null)
            {
                instance.RenderCam.SetActive(Status);
            }

        }
    }

    public static void ActivateContentFolder(bool Status)
    {
        if (instance != null)
        {
            if (instance.RenderCam != null)
            {
                instance.Content.SetActive(Status);

            }

        }
    }

    public void SetRenderCamPos(int Pos)
    {
        RenderCam.transform.position = new Vector3(CarSlots[Pos].transform.position.x, RenderCam.transform.position.y, RenderCam.transform.position.z);
    }

    void PutCar(int CarNr, int Slot)
    {
        Nutzer myNutzer = Game.getcurrentPlayer();

        GameObject car = Instantiate(AllCarPrefabs[CarNr], CarSlots[Slot].transform);
        ErzeugteAutos.Add(car);
    }
}
