/*
 * Sets up one player figure. The scale methods stretch PlayerTransform on y only, in proportion to
 * height over 180 cm, and set its local height. SetAusssehen takes a face texture and a normal map
 * from TrikotHolderFeld.instance by index. The shirt number goes to two text meshes and the shirt
 * name to one. MakeSpieler and MakeTorwart combine these steps for field players and goalkeepers.
 */
using UnityEngine;
using System;


public class Player : MonoBehaviour
{
    public string Name;
    public Material Face;
    public Transform PlayerTransform;
    public TextMesh textMeshNr;
    public TextMesh textMeshName;
    public TextMesh textMeshNr2;


    /// <summary>
    /// Example: 198 cm gives a y scale of 198/180 = 1.1, while x and z stay at 1. The local y
    /// position is set to 0 and x and z are kept.
    /// </summary>
    public void ScaleSpieler(int groesseInCM, int gewichtInKg)
    {
        Vector3 vTemp = new Vector3(1f, 1f, 1f);
        float rueckenProzent = (((float)groesseInCM) / 180f);
        vTemp.y = rueckenProzent;

        Vector3 vPos = new Vector3(PlayerTransform.localPosition.x,0f, PlayerTransform.localPosition.z);

        PlayerTransform.localPosition = vPos;
        PlayerTransform.localScale = vTemp;
    }

    public void ScaleSpielerTW(int groesseInCM, int gewichtInKg)
    {
        Vector3 vTemp = new Vector3(1f, 1f, 1f);
        float rueckenProzent = (((float)groesseInCM) / 180f);
        vTemp.y = rueckenProzent;
        // Goalkeepers use the same height scaling but are raised to a local y of 0.08.
        Vector3 vPos = new Vector3(PlayerTransform.localPosition.x, 0.08f, PlayerTransform.localPosition.z);

        PlayerTransform.localPosition = vPos;
        PlayerTransform.localScale = vTemp;
    }

    public void MakeSpieler(string verein, string trikot_nr, string trikot_name, string captainFlag, int spielerAussehen, int spielerGroesse, int spielerHelm, int spielerHand, int spielerGewicht, Action ReadyCallback)
    {
        ScaleSpieler(spielerGroesse, spielerGewicht);

        SetAusssehen(spielerAussehen, false);

        SetSpielerNr(trikot_nr);
        SetSpielerName(trikot_name);
    }

    public void MakeTorwart(string verein, string trikot_nr, string trikot_name, string captainFlag, int spielerAussehen, int spielerGroesse, int spielerGewicht, Action ReadyCallback)
    {
        SetAusssehen(spielerAussehen, true);
        ScaleSpielerTW(spielerGroesse, spielerGewicht);

        SetSpielerNr(trikot_nr);
        SetSpielerName(trikot_name);


    }

    void SetSpielerNr(string nr)
    {
        textMeshNr.text = nr;
        textMeshNr2.text = nr;
    }

    void SetSpielerName(string name)
    {
        // Names longer than 8 characters are cut off; for example, "Schneider1" becomes
        // "Schneide".
        if (name.Length > 8)
            textMeshName.text = name.Substring(0, 8);
        else
            textMeshName.text = name;
    }



    void SetAusssehen(int Aussehen, bool TW)
    {
        // An index past the end of the face list falls back to face 0. GesichterBump is read with
        // the same index, so it must have an entry for every valid face index.
        if (Aussehen >= TrikotHolderFeld.instance.Gesichter.Count)
            Aussehen = 0;


        Face.mainTexture = TrikotHolderFeld.instance.Gesichter[Aussehen];

        // This replaces all keywords on the material with just _NORMALMAP, so that the bump map
        // set below is used.
        Face.shaderKeywords = new string[] { "_NORMALMAP" };
        Face.SetTexture("_BumpMap", TrikotHolderFeld.instance.GesichterBump[Aussehen]);

    }
}
