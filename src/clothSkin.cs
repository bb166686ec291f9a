/*
 * Puts the material chosen by the inspector index on every listed mesh. The index is clamped to
 * the skins array and copied into a static value shared by all instances. OnValidate together with
 * ExecuteInEditMode applies changes inside the editor. In a build, Start resets the static value
 * to zero.
 */
using UnityEngine;

[ExecuteInEditMode]
public class clothSkin : MonoBehaviour
{
    public static int currentSkin { get; set; }
    public GameObject[] meshes;
    public Material[] skins;

    [SerializeField]
    private int sCurrentSkin = 0;

    void Start()
    {
        if (!Application.isEditor)
        {
            currentSkin = 0;
        }
    }

    void OnValidate()
    {
        //current
        if (sCurrentSkin < 0) sCurrentSkin = 0;
        else if (sCurrentSkin > skins.Length - 1) sCurrentSkin = skins.Length - 1;
        currentSkin = sCurrentSkin;

        foreach (GameObject item in meshes)
        {
            // Every entry in meshes needs a MeshRenderer, because each one gets the same material.
            item.GetComponent<MeshRenderer>().material = skins[currentSkin];
        }
    }
}
