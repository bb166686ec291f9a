using UnityEngine;

/// <summary>
/// cardValue is the points the card counts for; CardHand lowers an ace from 11 to 1 through
/// SetCardValue.
/// </summary>
public class Card : MonoBehaviour
{
    [SerializeField] protected int cardValue;

    public int GetCardValue()
    {
        return cardValue;
    }

    public void SetCardValue(int value)
    {
        cardValue = value;
    }
}
