using UnityEngine;

/// <summary>
/// Switches between the game tables, drives the camera, and loads the earlier scene when leaving.
/// </summary>
public class Menu : MonoBehaviour
{
    [SerializeField] private GameObject rouletteUI;
    [SerializeField] private GameObject blackJackUI;
    [SerializeField] private GameObject slotMachineUI;
    [SerializeField] private GameObject menu;
    public GameObject RoulettPop;
    public GameObject AutomatPop;

    public RouletteBets rouletteBets;
    public Animator cameraAnimator;

    private void OnEnable() {
        // Each time the menu is enabled, the roulette bets are cleared and all tables are closed.
        OpenMenu();
    }

    private void OnDisable() {
        AllesSchliessen();
    }

    public void AllesSchliessen()
    {
        // All camera flags are reset so no table's camera state is left behind.
        cameraAnimator.SetBool("Roulette", false);
        cameraAnimator.SetBool("Blackjack", false);
        cameraAnimator.SetBool("SlotMachine", false);
        rouletteUI.SetActive(false);
        blackJackUI.SetActive(false);
        menu.SetActive(true);
    }

    public void StartRoulette()
    {
        cameraAnimator.SetBool("Roulette", true);
        cameraAnimator.SetBool("Blackjack", false);
        cameraAnimator.SetBool("SlotMachine", false);
        menu.SetActive(false);
        // The table UI opens three seconds later so the camera move can finish first; the string
        // must match the method name.
        Invoke("RouletteUI", 3);
    }

    public void RouletteUI()
    {
            rouletteUI.SetActive(true);
    }

    public void BlackJackUI()
    {
        blackJackUI.SetActive(true);
    }
    
    public void SlotMachineUI()
    {
        slotMachineUI.SetActive(true);
    }

    public void StartBlackJack()
    {
        cameraAnimator.SetBool("Blackjack", true);
        cameraAnimator.SetBool("Roulette", false);
        cameraAnimator.SetBool("SlotMachine", false);
        menu.SetActive(false);
        Invoke("BlackJackUI", 3);
    }

    public void StartSlotMachine()
    {
        cameraAnimator.SetBool("Blackjack", false);
        cameraAnimator.SetBool("Roulette", false);
        cameraAnimator.SetBool("SlotMachine", true);
        menu.SetActive(false);
        Invoke("SlotMachineUI", 3);
    }

    public void OpenRoulette()
    {
        rouletteUI.SetActive(true);
    }

    public void OpenBlackJack()
    {
        blackJackUI.SetActive(true);
    }

    public void OpenSlotMachine()
    {
        slotMachineUI.SetActive(true);
    }

    public void OpenMenu()
    {
        rouletteBets.ClearBets();
        RoulettPop.SetActive(false);
        AutomatPop.SetActive(false);
        cameraAnimator.SetBool("Roulette", false);
        cameraAnimator.SetBool("Blackjack", false);
        cameraAnimator.SetBool("SlotMachine", false);
        rouletteUI.SetActive(false);
        blackJackUI.SetActive(false);
        slotMachineUI.SetActive(false);
        menu.SetActive(true);
    }

    public void Exit()
    {
        AllesSchliessen();
        Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
        // Nichts and Casino are not valid places to go back to, so the living room is used instead.
        if (LevelControll.LastLevel != Enums.LevelScenes.Nichts && LevelControll.LastLevel != Enums.LevelScenes.Casino)
        {
            LevelControll.instance.LadeSzene(LevelControll.LastLevel, false);
        }
        else
        {
            LevelControll.instance.LadeSzene(Enums.LevelScenes.Wohnzimmer, false);
        }
    }

}
