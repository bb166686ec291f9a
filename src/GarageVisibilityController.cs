/*
 * Keeps the garage scene in step with what the current player owns. CheckVisibility swaps the
 * texture on EigentumMat[0], toggles EigentumObject[0] and then refreshes the side menu for that
 * player. Callers reach the active instance through the static instance field, and StandartText
 * must hold at least six textures.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class GarageVisibilityController : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to run Awake; later instances leave it unchanged.
    /// </summary>
    public static GarageVisibilityController instance = null;
    public List<Material> EigentumMat = new List<Material>();
    public List<Texture2D> StandartText = new List<Texture2D>();
    public List<GameObject> EigentumObject = new List<GameObject>();
    public List<GameObject> gameObjects = new List<GameObject>();
    

    public static GarageVisibilityController getInstance()
    {
        return instance;
    }

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

    }

    public void CheckVisibility()
    {

        CheckEigentum();
        Main_Grafik.instance.sideMenue.UpdateMenue(Game.getcurrentPlayer());

    }

    private void UpdateLaufband()
    {

    }

    private void UpdatePictures()
    {
    }

    public void CheckEigentum()
    {
        // IDs are tested in the fixed order 35, 33, 32, 34, 36, and the first owned one wins.
        // Owning both 33 and 36 picks StandartText[4], and owning none of them falls back to
        // StandartText[0].
        if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(35))
        {
            EigentumMat[0].mainTexture = StandartText[5];
        }
        else if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(33))
        {
            EigentumMat[0].mainTexture = StandartText[4];
        }
        else if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(32))
        {
            EigentumMat[0].mainTexture = StandartText[2];
        }
        else if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(34))
        {
            EigentumMat[0].mainTexture = StandartText[3];
        }
        else if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(36))
        {
            EigentumMat[0].mainTexture = StandartText[1];
        }
        else
        {
            EigentumMat[0].mainTexture = StandartText[0];
        }


        // Item 18 alone decides whether EigentumObject[0] is shown, independent of the texture
        // choice above.
        if (Game.getcurrentPlayer().nutzereigentum.ImBesitzID(18))
        {
            EigentumObject[0].SetActive(true);
        }
        else
        {
            EigentumObject[0].SetActive(false);
        }
    }
}
