/*
 * Keeps two pairs of parallel lists, textures with their names: SpielerBilder with
 * SpielerBilderNamen, and GeneratedBilder with GeneratedBilderNamen. Each Add and Clear method
 * touches a texture list and its name list together, so index i of a texture matches index i of
 * its name.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class SpielerbilderToken : UnityEngine.MonoBehaviour
{
    public void ClearGeneratedBilder()
    {
        this.GeneratedBilder.Clear();
        this.GeneratedBilderNamen.Clear();
    }

    public void AddGeneratedBild(Texture2D newTexture, string newName)
    {
        this.GeneratedBilder.Add(newTexture);
        this.GeneratedBilderNamen.Add(newName);
    }

    public void ClearRealeBilder()
    {
        this.SpielerBilder.Clear();
        this.SpielerBilderNamen.Clear();
    }

    public void AddRealesBild(Texture2D newTexture, string newName)
    {
        this.SpielerBilder.Add(newTexture);
        this.SpielerBilderNamen.Add(newName);
    }

    /// <summary>
    /// Public, so adding to or clearing these lists directly can break the index pairing that the
    /// Add and Clear methods keep.
    /// </summary>
    public List<Texture2D> SpielerBilder = new List<Texture2D>();

    public List<string> SpielerBilderNamen = new List<string>();

    public List<Texture2D> GeneratedBilder = new List<Texture2D>();

    public List<string> GeneratedBilderNamen = new List<string>();
}
