using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the chips staked on the blackjack table and moves their value between the table and the
/// player's balance.
/// </summary>
public class BlackJackBets : MonoBehaviour
{
    private BlackJack blackJack;
    [SerializeField] private CasinoPlayer player;
    [SerializeField] private ChipSelection chipSelection;
    [SerializeField] private ChipHandler.ChipStruct[] chips;
    [SerializeField] private Text balanceText;
    [SerializeField] private GameObject bets;
    private int bet = 0;
    /// <summary>
    /// Caps the chip stack on the table; further AddBet calls are ignored once the cap is reached.
    /// </summary>
    int maxChips = 20;
    float chipHeight = 0.007f;
    float variation = 0.005f;

    private void Start()
    {
        blackJack = GetComponent<BlackJack>();
        UpdateChips();
    }

    private void UpdateChips()
    {
        ChipHandler.UpdateChips(player.GetBalance(), chips);
    }

    public bool DoubleBet()
    {
        // The extra stake must be affordable; if it is not, the bet stays unchanged and the split
        // is refused.
        if (player.RemoveBalance(bet))
        {
            bet *= 2;
            return true;
        }
        return false;
    }

    public void RemoveZeit(int Was) {
        player.RemoveZeit(Was);
    }

    public void AddBet()
    {
        if (!blackJack.IsGameRunning())
        {
            Chip currentChip = chipSelection.GetSelectedChip().GetComponent<Chip>();

            // The chip value is deducted only when every check passes, so the balance and the bet
            // always change together.
            if (bets.transform.childCount < maxChips &&
                currentChip.chipValue > 0 &&
                player.RemoveBalance(currentChip.chipValue))
            {
                bet += currentChip.chipValue;
                PlaceBet(currentChip.gameObject);
            }
        }
    }

    public void RemoveBet()
    {
        if (!blackJack.IsGameRunning())
        {
            if (bets.transform.childCount > 0)
            {
                // Child 0 is the first chip instantiated, so this takes back the oldest chip on
                // the stack rather than the newest.
                Chip latestBet = bets.transform.GetChild(0).GetComponent<Chip>();
                // false keeps a withdrawn chip out of the bookkeeping and subtracts it from the
                // running stake instead.
                player.AddBalance(latestBet.chipValue, false);
                bet -= latestBet.chipValue;
                Destroy(latestBet.gameObject);
            }
        }
    }

    public void PlaceBet(GameObject chip)
    {
        float x = bets.transform.position.x + ChipHandler.GetVariation(-variation, variation);
        // Each new chip is raised by one chip height above the stack, with a small random offset
        // in x and z.
        float y = bets.transform.position.y + bets.transform.childCount * chipHeight;
        float z = bets.transform.position.z + ChipHandler.GetVariation(-variation, variation);
        Vector3 pos = new Vector3(x, y, z);
        Instantiate(chip, pos, chip.transform.rotation, bets.transform);
    }

    public void Reset()
    {
        bet = 0;
        // Chip denominations are recomputed from the balance after settlement, before the next
        // round.
        UpdateChips();
        foreach(Transform child in bets.transform) {
            Destroy(child.gameObject);
        }
    }

    public int GetBet()
    {
        return bet;
    }

    public CasinoPlayer GetPlayer()
    {
        return player;
    }
}
