/*
 * Holds number textures; SpielerAussehen indexes texNumber directly by shirt number.
 */
using UnityEngine;

public class NumberHolder : MonoBehaviour
{
    public Texture2D[] texNumber;
    public bool weiss;
}
