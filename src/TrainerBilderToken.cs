using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps two trainer portrait sets, real and generated, each as a texture list with a parallel
/// name list (LoadTexture fills them, CoTrainer looks pictures up by name).
/// </summary>
public class TrainerBilderToken : MonoBehaviour
{
    public void ClearGeneratedBilder()
    {
        this.GeneratedBilder.Clear();
        this.GeneratedBilderNamen.Clear();
    }

    /// <summary>
    /// Texture and name are added together so the same index in both lists always refers to one
    /// portrait.
    /// </summary>
    public void AddGeneratedBild(Texture2D newTexture, string newName)
    {
        this.GeneratedBilder.Add(newTexture);
        this.GeneratedBilderNamen.Add(newName);
    }

    public void ClearRealeBilder()
    {
        this.TrainerBilder.Clear();
        this.TrainerBilderNamen.Clear();
    }

    public void AddRealesBild(Texture2D newTexture, string newName)
    {
        this.TrainerBilder.Add(newTexture);
        this.TrainerBilderNamen.Add(newName);
    }

    public List<Texture2D> TrainerBilder = new List<Texture2D>();

    public List<string> TrainerBilderNamen = new List<string>();

    public List<Texture2D> GeneratedBilder = new List<Texture2D>();

    public List<string> GeneratedBilderNamen = new List<string>();
}
