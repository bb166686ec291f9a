/*
 * Connects the roulette UI to the player: it redraws the chip display from the balance, shows and
 * closes the result popup and keeps a row of the last five spin results. Closing the popup clears
 * the bets and re-enables spinning and the back button, and RouletteBets takes clicks again once
 * IsPopUpOpen turns false.
 */
using UnityEngine;
using UnityEngine.UI;

public class RouletteHandler : MonoBehaviour
{
    [SerializeField] private Roulette roulette;

    [SerializeField] private CasinoPlayer player;

    // Chips to display as animations
    [SerializeField] private ChipHandler.ChipStruct[] chips;

    [SerializeField] private Text balanceText;

    // Popup for roulette profit screen

    [SerializeField] private GameObject popUp;
    [SerializeField] private Image numberResultImage;
    [SerializeField] private Text numberResultText;
    [SerializeField] private Text profitText;
    [SerializeField] private Text betText;

    [SerializeField] private UIRouletteNumber[] lastSpinsUI;
    /// <summary>
    /// Oldest result at index 0, newest at the last index.
    /// </summary>
    private RouletteNumber[] lastSpins = new RouletteNumber[5];

    private void Start()
    {
        UpdateChips();
    }

    public void RemoveZeit(int Was) {
        player.RemoveZeit(Was);
    }

    public void UpdateChips()
    {
        ChipHandler.UpdateChips(player.GetBalance(), chips);
    }

    public void OpenPopUp(RouletteNumber resultNumber, int profit, int bet)
    {
        numberResultImage.color = GetColor(resultNumber);
        numberResultText.text = resultNumber.number.ToString();
        // Amounts are formatted with HF.FormatGTZ and prefixed by text from Sprache.
        profitText.text = Sprache.Text(1294) + ": " + HF.FormatGTZ(profit,0,false) + " €";
        betText.text = Sprache.Text(1293) + ": " + HF.FormatGTZ(bet,0,false) + " €";
        popUp.SetActive(true);
    }

    public void ClosePopUp()
    {
        UpdateChips();
        roulette.GetRouletteBets().ClearBets();
        roulette.DrehenAktiv(true);
        roulette.BackButtonAktiv(true);
        popUp.SetActive(false);
    }

    public bool IsPopUpOpen()
    {
        return popUp.activeSelf;
    }

    private Color32 GetColor(RouletteNumber number)
    {
        switch(number.color)
        {
            case RouletteColor.RED:
                return new Color32(221, 0, 0, 255);
            case RouletteColor.BLACK:
                return new Color32(0, 0, 0, 255);
            case RouletteColor.GREEN:
                return new Color32(36, 197, 0, 255);
            // Any other colour, such as NONE, gives an all-zero Color32, which is fully
            // transparent.
            default:
                return new Color32();
        }
    }

    public void AddLastSpin(RouletteNumber number)
    {
        RouletteNumber[] newList = new RouletteNumber[lastSpins.Length];
        // Shifts every entry one step left and drops the oldest; e.g. [a,b,c,d,e] plus f becomes
        // [b,c,d,e,f].
        System.Array.Copy(lastSpins, 1, newList, 0, lastSpins.Length-1);
        lastSpins = newList;
        lastSpins[lastSpins.Length-1] = number;
        // lastSpinsUI needs at least as many entries as lastSpins (five). A slot is shown the
        // first time its entry has a colour other than NONE and is not hidden again here.
        for(int i=0; i<lastSpins.Length; i++)
        {
            if(!lastSpinsUI[i].numberImage.gameObject.activeSelf && lastSpins[i].color != RouletteColor.NONE)
            {
                lastSpinsUI[i].numberImage.gameObject.SetActive(true);
                lastSpinsUI[i].numberBG.gameObject.SetActive(true);
            }
            lastSpinsUI[i].numberImage.color = GetColor(lastSpins[i]);
            lastSpinsUI[i].numberText.text = lastSpins[i].number.ToString();
        }
    }

    public CasinoPlayer GetPlayer()
    {
        return player;
    }

    /// <summary>
    /// Serializable so the inspector can fill the lastSpinsUI slots.
    /// </summary>
    [System.Serializable]
    private struct UIRouletteNumber
    {
        public Image numberImage;
        public Text numberText;
        public Image numberBG;
    }
}
