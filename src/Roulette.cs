using System;
using UnityEngine;

/// <summary>
/// Runs one roulette spin: the result is picked at once, and the animation then shows it.
/// </summary>
[RequireComponent(typeof(RouletteBets), typeof(RouletteAnimation))]
public class Roulette : MonoBehaviour
{
    private RouletteBets rouletteBets;
    private RouletteAnimation rouletteAnimation;
    private bool spinning = false;
    [SerializeField] private GameObject backButton;
    [SerializeField] private GameObject DrehButton;
    [SerializeField] private RouletteHandler handler;
    [SerializeField] private RouletteNumber[] rouletteNumbers;
    private RouletteNumber winNumber;

    private void Start() {
        rouletteBets = GetComponent<RouletteBets>();
        rouletteAnimation = GetComponent<RouletteAnimation>();
    }

    public void Spin()
    {
        // Spin is ignored while spinning or while the result pop-up is open, so one spin can't
        // overlap another.
        if (!spinning && !handler.IsPopUpOpen())
        {
            spinning = true;
            handler.RemoveZeit(1);
            DrehenAktiv(false);
            BackButtonAktiv(false);
            // The winning number is chosen before the animation starts; the animation only shows a
            // result already fixed.
            winNumber = GetWinningNumber();
            rouletteAnimation.StartAnimation(winNumber);
        }
    }

    /// <summary>
    /// Called when the animation ends; bets are settled, and spinning is cleared only after that.
    /// </summary>
    public void EndSpin()
    {
        int earnings = rouletteBets.CollectEarnings(winNumber);
        int totalBet = rouletteBets.GetTotalBet();
        handler.OpenPopUp(winNumber, earnings, totalBet);
        handler.AddLastSpin(winNumber);
        spinning = false;
    }

    public void BackButtonAktiv(bool Status){
        backButton.SetActive(Status);
    }

    public void DrehenAktiv(bool Status) {
        DrehButton.SetActive(Status);
    }

    private RouletteNumber GetWinningNumber()
    {
        int random = UnityEngine.Random.Range(0, rouletteNumbers.Length);
        RouletteNumber rouletteNumber = new RouletteNumber() {
            number = rouletteNumbers[random].number,
            color = rouletteNumbers[random].color,
            order = random
        };
        return rouletteNumber;
    }

    public bool IsSpinning()
    {
        return spinning;
    }

    public RouletteHandler GetHandler()
    {
        return handler;
    }

    public RouletteBets GetRouletteBets()
    {
        return rouletteBets;
    }
}
