using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Routes balance changes either to the active game user's account or to a local account when no
/// user is selected.
/// </summary>
public class CasinoPlayer : MonoBehaviour
{
    private int balance = 1;
    [SerializeField] private Text[] balanceText;
    private int LokalesKonto = 15133;
    /// <summary>
    /// Running stake since the last settlement; the gap between it and the payout is booked as a
    /// casino win or loss.
    /// </summary>
    private int einsatz;

    private void Start()
    {
        balance = GetBalance();
        SetBalanceText();
    }

    public int GetBalance()
    {
        if (Game.currentPlayer < 1)
        {
            return LokalesKonto;
        }
        // User indices are 1-based; currentPlayer below 1 means the local account is used.
        return (int)Game.nutzer[Game.currentPlayer - 1].m_Konto;
    }

    public void SetBalance(int amount)
    {
        if ( Game.currentPlayer < 1)
        {
            LokalesKonto = amount;
        }
        else
        {
            Game.nutzer[Game.currentPlayer - 1].SetKontostand(amount);
            Main_Grafik.instance.LKonto.m_Text = Game.nutzer[Game.currentPlayer - 1].GetKontoText();
        }
        SetBalanceText();
    }

    public void AddBalance(int value, bool inBilanz = true)
    {
        int kBalance = GetBalance();
        if (inBilanz)
        {
            if (Game.currentPlayer >= 1)
            {
                // Example: a stake of 10 and a payout of 20 books a 10 gain; a payout of 0 books a
                // 10 loss. Either way the stake resets afterwards.
                if (value > einsatz)
                {
                    uint einvalue = (uint)(value - einsatz);
                    Game.nutzer[Game.currentPlayer - 1].kalkulation.EinnahmenVerrechnen(einvalue, Kalkulation.Kontobewegung.Casiongewinne, "");
                }
                else if (value < einsatz)
                {
                    uint einvalue = (uint)(einsatz - value);
                    Game.getcurrentPlayer().AusgabenVerrechnen(einvalue, Kalkulation.Kontobewegung.Casinoeinverluste, "");
                }
            }
            einsatz = 0;
        }
        else
        {
            // Refunds that stay off the books lower the running stake instead of counting as
            // winnings.
            einsatz -= value;
        }

        kBalance += value;
        SetBalance(kBalance);
    }

    public bool RemoveBalance(int value)
    {
        int kBalance = GetBalance();
        // The balance may never go negative, so a bet that would overdraw it is refused.
        if (kBalance - value >= 0)
        {
            kBalance -= value;
            SetBalance(kBalance);
            einsatz += value;
            return true;
        }
        return false;
    }

    public void RemoveZeit(int value)
    {
        if (Game.currentPlayer == 0) {
            return;
        }

        if (Game.nutzer[Game.currentPlayer - 1] != null) {
            Game.nutzer[Game.currentPlayer - 1].UpdateZeitbudget(value);
        }
    }

    private void SetBalanceText()
    {
        int kBalance = GetBalance();
        foreach (Text text in balanceText)
        {
            text.text = kBalance.ToString() + " €";
        }
    }
}
