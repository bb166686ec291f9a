using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives one blackjack round: the player plays the main hand, then the split hand if one exists,
/// then the dealer draws automatically and bets are settled.
/// </summary>
public class BlackJack : MonoBehaviour
{
    public enum Result
    {
        WIN,
        DRAW,
        LOSE
    }

    private CardHandler handler;
    [SerializeField] private CardHand playerHand;
    [SerializeField] private CardHand splitHand;
    [SerializeField] private CardHand dealerHand;
    /// <summary>
    /// Whose turn it is; once it equals dealerHand, player buttons do nothing until RestartGame
    /// resets it to playerHand.
    /// </summary>
    private CardHand currentHand;

    private BlackJackBets blackJackBets;
    private BlackJackUI blackJackUI;

    private bool gameRunning = false;
    /// <summary>
    /// The round's running coroutine (the dealer's play or RestartGame). Switching the table off stops
    /// it; OnEnable goes on with it, as nothing else ends the round or deals again.
    /// </summary>
    private IEnumerator roundCoroutine;

    private void OnEnable()
    {
        if (roundCoroutine != null)
        {
            StartCoroutine(roundCoroutine);
        }
    }

    private void Start()
    {
        handler = GetComponent<CardHandler>();
        blackJackBets = GetComponent<BlackJackBets>();
        blackJackUI = GetComponent<BlackJackUI>();
        currentHand = playerHand;
        DrawStartCards();
    }

    /// <summary>
    /// The first action press marks the round as running, which locks AddBet and RemoveBet until
    /// RestartGame clears the flag.
    /// </summary>
    public void Hit_Pressed()
    {
        if (!gameRunning)
        {
            gameRunning = true;
        }
        if (currentHand != dealerHand)
        {
            Hit();
        }
    }

    public void Stand_Pressed()
    {
        if (!gameRunning)
        {
            gameRunning = true;
        }
        if (currentHand != dealerHand)
        {
            Stand();
        }
    }

    public void Split_Pressed()
    {
        if (!gameRunning)
        {
            gameRunning = true;
        }
        // Splitting is only allowed while the main hand is active; CanSplit also takes the doubled
        // stake from the balance.
        if (currentHand == playerHand && CanSplit())
        {
            Split();
        }
    }

    private void Hit()
    {
        handler.DrawCard(currentHand);
        // A bust ends the active hand at once, as if it had stood.
        if (currentHand.IsBust())
        {
            Next();
        }
    }

    private void Stand()
    {
        currentHand.SetStand(true);
        Next();
    }

    private void Split()
    {
        // The second card moves to the split hand: AddCard clones it there and RemoveCard destroys
        // the original.
        Card card = playerHand.GetCards()[1];
        handler.AddCard(card, splitHand);
        handler.RemoveCard(card, playerHand);
        blackJackUI.CenterHands();
        splitHand.SetSplit(true);
    }

    /// <summary>
    /// Order of play is main hand, split hand, dealer. The dealer only plays if at least one player
    /// hand is still alive; otherwise the round ends as a bust without revealing the dealer's card.
    /// </summary>
    private void Next()
    {
        if (currentHand != dealerHand)
        {
            if (currentHand != splitHand && splitHand.IsSplit())
            {
                currentHand = splitHand;
            }
            else if (!playerHand.IsBust() || (!splitHand.IsBust() && splitHand.IsSplit()))
            {
                currentHand = dealerHand;
                StartCoroutine(roundCoroutine = DealerCoroutine());
            }
            else 
            {
                EndRound(false, true);
            }
        }
    }

    private IEnumerator DealerCoroutine()
    {
        handler.RevealCard(dealerHand);
        yield return new WaitForSeconds(1.0f);
        // Each step waits one second, so the dealer's cards appear one by one.
        while (!currentHand.IsBust() && !currentHand.IsStand())
        {
            DealerPlay();
            yield return new WaitForSeconds(1.0f);
        }
        EndRound();
    }

    /// <summary>
    /// Results stay on screen for three seconds before the table is cleared and new cards are
    /// dealt.
    /// </summary>
    private IEnumerator RestartGame()
    {
        yield return new WaitForSeconds(3.0f);
        playerHand.Clear();
        dealerHand.Clear();
        splitHand.Clear();
        blackJackUI.Hide();
        blackJackUI.ResetHands();
        blackJackBets.Reset();
        gameRunning = false;
        currentHand = playerHand;
        // Dealing here can end the round again at once if the new hand is a blackjack.
        DrawStartCards();
    }

    private void EndRound(bool blackjack = false, bool bust = false)
    {
        // The player's buttons rest until RestartGame deals again.
        currentHand = dealerHand;
        gameRunning = true;
        Result result = GetResult();
        // Every finished round costs one unit of the player's time budget.
        blackJackBets.RemoveZeit(1);
        blackJackUI.Show(result, blackjack, bust);
        StartCoroutine(roundCoroutine = RestartGame());
    }

    /// <summary>
    /// Pays out and returns the overall outcome. A win returns twice the stake, a draw returns the
    /// stake, and a loss pays nothing. Example: with a bet of 10, a win adds 20. After a split the
    /// bet holds both hands' stakes, so each hand is settled on half of it. A split win outranks a
    /// draw on the main hand.
    /// </summary>
    private Result GetResult()
    {
        int handBet = splitHand.IsSplit() ? blackJackBets.GetBet() / 2 : blackJackBets.GetBet();
        Result playerResult = GetHandResult(playerHand);
        Result result = Result.LOSE;
        if (playerResult == Result.WIN)
        {
            // The stake was already taken from the balance when it was placed, so adding twice the
            // hand's stake leaves a net gain equal to it.
            blackJackBets.GetPlayer().AddBalance(handBet * 2);
            result = Result.WIN;
        }
        else if (playerResult == Result.DRAW)
        {
            blackJackBets.GetPlayer().AddBalance(handBet);
            result = Result.DRAW;
        }
        if (splitHand.IsSplit())
        {
            Result splitResult = GetHandResult(splitHand);
            if (splitResult == Result.WIN)
            {
                blackJackBets.GetPlayer().AddBalance(handBet * 2);
                result = Result.WIN;
            }
            else if (splitResult == Result.DRAW)
            {
                blackJackBets.GetPlayer().AddBalance(handBet);
                if (result != Result.WIN)
                {
                    result = Result.DRAW;
                }
            }
        }
        return result;
    }

    private Result GetHandResult(CardHand hand)
    {
        if (hand.IsBust() == false && dealerHand.IsBust())
        {
            return Result.WIN;
        }
        if (hand.IsBust() == false && dealerHand.IsBust() == false)
        {
            if (hand.GetCardsValue() > dealerHand.GetCardsValue())
            {
                return Result.WIN;
            }
            else if (hand.GetCardsValue() == dealerHand.GetCardsValue())
            {
                return Result.DRAW;
            }
        }
        return Result.LOSE;
    }

    private void DealerPlay() 
    {
        // The dealer draws on 16 or less and stands on 17 or more.
        if (currentHand.GetCardsValue() <= 16)
        {
            Hit();
        }
        else 
        {
            Stand();
        }
    }

    private void DrawStartCards()
    {
        handler.DrawStartCards(playerHand, dealerHand);
        if (playerHand.IsBlackJack())
        {
            // Only the player's two starting cards are checked for 21; the dealer's hand is not
            // compared.
            EndRound(true);
        }
    }

    public bool CanSplit()
    {
        // The two cards must have equal value, not equal rank, so a 10 and a king can be split.
        if (playerHand.GetCards().Count == 2 && playerHand.GetCards()[0].GetCardValue() == playerHand.GetCards()[1].GetCardValue() && blackJackBets.DoubleBet())
        {
            return true;
        }
        return false;
    }

    public bool IsGameRunning()
    {
        return gameRunning;
    }
}
