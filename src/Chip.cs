using UnityEngine;

/// <summary>
/// chipValue is overwritten at runtime by ChipHandler from the player's balance.
/// </summary>
public class Chip : MonoBehaviour
{
    public int chipId;
    public int chipValue;
}
