using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps a running point total so it never has to sum the cards again; every change to cards must
/// adjust cardsValue too.
/// </summary>
public class CardHand : MonoBehaviour
{
    [SerializeField] private Transform[] positions;
    private List<Card> cards = new List<Card>();

    [SerializeField] private Text handValueText;
    public Card hiddenCard;
    private int cardsValue;
    private bool stand = false;
    private bool bust = false;
    private bool split = false;

    public void AddCard(Card card)
    {
        cards.Add(card);
        cardsValue += card.GetCardValue();
    }

    public void RemoveCard(Card card)
    {
        cards.Remove(card);
        cardsValue -= card.GetCardValue();
    }

    /// <summary>
    /// Changing a card's value keeps the running total in step.
    /// </summary>
    public void SetCardValue(int index, int value)
    {
        cardsValue -= cards[index].GetCardValue();
        cards[index].SetCardValue(value);
        cardsValue += value;
    }

    public void SetHandValueText()
    {
        int value = cardsValue;
        if (hiddenCard != null)
        {
            // The face-down card is left out of the shown value so the dealer's hole card is not
            // revealed.
            value -= hiddenCard.GetCardValue();
        }
        SetActiveValueText(true);
        handValueText.text = value.ToString();
    }

    public void Clear()
    {
        foreach (Card card in cards)
        {
            Destroy(card.gameObject);
        }
        cards.Clear();
        cardsValue = 0;
        stand = false;
        bust = false;
        split = false;
        SetActiveValueText(false);
    }

    public List<Card> GetCards()
    {
        return cards;
    }

    public int GetCardsValue()
    {
        return cardsValue;
    }

    public bool IsStand()
    {
        return stand;
    }

    public void SetStand(bool value)
    {
        stand = value;
    }

    public bool IsBust()
    {
        return bust;
    }

    /// <summary>
    /// Each pass turns one 11 into a 1 and checks again. Example: A,A,9 totals 31, becomes 21 and
    /// is not bust. The check changes the card values as it goes.
    /// </summary>
    public bool IsHandBust()
    {
        if (cardsValue > 21)
        {
            for (int i = 0; i < cards.Count; i++)
            {
                if (cards[i].GetCardValue() == 11)
                {
                    SetCardValue(i, 1);
                    return IsHandBust();
                }
            }
            return true;
        }
        return false;
    }

    public void SetBust(bool value)
    {
        bust = value;
    }

    public bool IsSplit()
    {
        return split;
    }

    public void SetSplit(bool value)
    {
        split = value;
    }

    private void SetActiveValueText(bool value)
    {
        handValueText.transform.parent.gameObject.SetActive(value);
    }

    public Vector3 GetPosition(int index)
    {
        // Past the last slot, positions wrap around once; after two full rounds, every card goes
        // to slot 0.
        if (index >= positions.Length)
        {
            if (index - positions.Length >= positions.Length)
            {
                return positions[0].localPosition;
            }
            return positions[index - positions.Length].localPosition;
        }
        return positions[index].localPosition;
    }

    /// <summary>
    /// Any total of exactly 21 counts here, not only a two-card hand.
    /// </summary>
    public bool IsBlackJack()
    {
        return cardsValue == 21;
    }
}
