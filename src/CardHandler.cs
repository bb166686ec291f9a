using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/// <summary>
/// Deals cards from a shoe built from startDecks copies of the prefab deck, and places new cards in
/// the scene.
/// </summary>
public class CardHandler : MonoBehaviour
{
    private List<Card> currentDeck = new List<Card>();
    [SerializeField] private Card[] deck;
    private int startDecks = 2;
    private float cardHeight = 0.001f;

    private void Start()
    {
        AddDecks(startDecks);
    }

    public void DrawCard(CardHand hand, bool hidden = false)
    {
        Card card = GetRandomCard();
        // The card drawn from the shoe is a prefab; a copy is put on the table, and the prefab
        // only leaves the shoe list.
        Card newCard = PutCard(card.gameObject, hand, hidden);
        AddCard(newCard, hand);
    }

    public void AddCard(Card card, CardHand hand, bool hidden = false)
    {
        Card newCard = PutCard(card.gameObject, hand, hidden);
        AddCard(newCard, hand);
    }

    private void AddCard(Card newCard, CardHand hand)
    {
        hand.AddCard(newCard);
        // The bust check runs right after each card is added, because IsHandBust may turn aces
        // into 1s.
        hand.SetBust(hand.IsHandBust());
        hand.SetHandValueText();
    }

    public void RemoveCard(Card card, CardHand hand)
    {
        hand.RemoveCard(card);
        Destroy(card.gameObject);
        hand.SetHandValueText();
    }

    public void DrawStartCards(CardHand playerHand, CardHand dealerHand)
    {
        DrawCard(playerHand);
        DrawCard(dealerHand);
        DrawCard(playerHand);
        // The dealer's second card is dealt face down, which leaves its value out of the displayed
        // total.
        DrawCard(dealerHand, true);
    }

    private Card PutCard(GameObject card, CardHand target, bool hidden)
    {
        int amount = target.GetCards().Count;
        GameObject newObject = Instantiate(card, target.transform);
        Vector3 pos = target.GetPosition(amount);
        // Each card sits slightly higher than the last, so cards in the same slot don't overlap
        // visually.
        pos.y += cardHeight * amount;
        newObject.transform.localPosition = pos;
        // An x rotation of 180 shows the card face up; 0 leaves it face down.
        newObject.transform.localRotation = Quaternion.Euler(hidden ? 0 : 180, 0, 0);
        Card newCard = newObject.GetComponent<Card>();
        if (hidden)
        {
            target.hiddenCard = newCard;
        }
        return newCard;
    }

    private Card GetRandomCard()
    {
        // When the shoe runs out it is refilled with fresh copies, so a game can never run out of
        // cards.
        if (currentDeck.Count <= 0)
        {
            AddDecks(startDecks);
        }
        int index = Random.Range(0, currentDeck.Count);
        Card card = currentDeck[index];
        currentDeck.Remove(currentDeck[index]);
        return card;
    }

    private void AddDecks(int amount)
    {
        foreach (int i in Enumerable.Range(0, amount))
        {
            foreach (Card card in deck)
            {
                currentDeck.Add(card);
            }
        }
    }

    public void RevealCard(CardHand hand)
    {
        if (hand.hiddenCard != null)
        {
            hand.hiddenCard.transform.localRotation = Quaternion.Euler(180, 0, 0);
            hand.hiddenCard = null;
            hand.SetHandValueText();
        }
    }
}
