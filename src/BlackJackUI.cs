using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the round result text and moves the card hands so a split fits on screen.
/// </summary>
public class BlackJackUI : MonoBehaviour
{
    [SerializeField] private Text resultText;
    [SerializeField] private Text blackJackText;
    [SerializeField] private Text bustText;
    private const string WIN_TEXT = "YOU WIN";
    private const string DEALER_WINS_TEXT = "DEALER WINS";
    private const string DRAW_TEXT = "A DRAW";
    [SerializeField] private Transform handsObject;
    [SerializeField] private RectTransform handsObjectUI;
    [SerializeField] private Vector3 centerPos;
    [SerializeField] private Vector3 centerPosUI;

    public void Show(BlackJack.Result result, bool blackjack, bool bust)
    {
        ShowWinText(result, blackjack, bust);
    }

    private void ShowWinText(BlackJack.Result result, bool blackjack, bool bust)
    {
        if (result == BlackJack.Result.WIN)
        {
            resultText.text = WIN_TEXT;
        }
        else if (result == BlackJack.Result.DRAW)
        {
            resultText.text = DRAW_TEXT;
        }
        else
        {
            resultText.text = DEALER_WINS_TEXT;
        }
        resultText.gameObject.SetActive(true);
        // The blackjack and bust labels are shown in addition to the result line.
        blackJackText.gameObject.SetActive(blackjack);
        bustText.gameObject.SetActive(bust);
    }

    public void Hide()
    {
        resultText.gameObject.SetActive(false);
        blackJackText.gameObject.SetActive(false);
        bustText.gameObject.SetActive(false);
    }

    public void CenterHands()
    {
        // centerPos and centerPosUI come from the inspector; ResetHands puts both hands back at
        // the origin.
        handsObject.localPosition = centerPos;
        handsObjectUI.localPosition = centerPosUI;
    }

    public void ResetHands()
    {
        handsObject.localPosition = Vector3.zero;
        handsObjectUI.localPosition = Vector3.zero;
    }
}
