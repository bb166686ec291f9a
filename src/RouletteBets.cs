/*
 * Turns mouse clicks on the roulette table into bets while the wheel is idle and no result popup
 * is open: left click stakes the selected chip on a field, right click takes back that field's top
 * chip. It keeps the fields that got chips and the total staked, pays winnings through
 * CollectEarnings and resets everything in ClearBets.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class RouletteBets : MonoBehaviour
{
    
    private Roulette roulette;

    [SerializeField] private ChipSelection chipSelection;

    private List<Field> bets = new List<Field>();

    private int fingerID = -1;

    private int totalBet = 0;

    [SerializeField] private LayerMask targetLayer;

    private void Awake()
    {
        fingerID = 0;
    }

    private void Start()
    {
        roulette = GetComponent<Roulette>();
    }

    private void Update()
    {
        if(!roulette.IsSpinning() && !roulette.GetHandler().IsPopUpOpen())
        {
            BetHandler();
        }
    }

    private void BetHandler()
    {
        // Clicks over UI elements or an active IMGUI control are not treated as table clicks.
        if(EventSystem.current.IsPointerOverGameObject(fingerID) || GUIUtility.hotControl != 0)
        {
            return;
        }
        if(Input.GetMouseButtonDown(0))
        {
            // Click handler Bet add
            GameObject clickedObject = GetClickedObject();
            if(clickedObject && clickedObject.CompareTag("Field"))
            {
                Field field = clickedObject.GetComponent<Field>();
                if(field)
                {
                    AddBet(field);
                }
            }
        }
        else if(Input.GetMouseButtonDown(1))
        {
            // Click handler Bet remove
            GameObject clickedObject = GetClickedObject();
            if(clickedObject && clickedObject.CompareTag("Field"))
            {
                Field field = clickedObject.GetComponent<Field>();
                if(field)
                {
                    RemoveBet(field);
                }
            }
        }
    }

    private GameObject GetClickedObject()
    {
        RaycastHit hit;
        // Only colliders on targetLayer are hit; the caller then also requires the tag Field and a
        // Field component.
        if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, Mathf.Infinity, targetLayer))
        {
            return hit.collider.gameObject;
        }
        return null;
    }

    private void AddBet(Field field)
    {
        Chip chip = chipSelection.GetSelectedChip().GetComponent<Chip>();
        // RemoveBalance comes last, so the player is only charged after the chip-count and
        // chip-value checks pass; a field takes at most GetMaxChips chips.
        if(field.transform.childCount < field.GetMaxChips() && chip.chipValue > 0 && roulette.GetHandler().GetPlayer().RemoveBalance(chip.chipValue))
        {
            // A field enters the list once, however many chips it holds.
            if(!bets.Contains(field))
            {
                bets.Add(field);
            }
            totalBet += chip.chipValue;
            field.AddChip(chip);
        }
    }

    private void RemoveBet(Field field)
    {
        if(field.gameObject.transform.childCount > 0)
        {
            // The last child is taken as the most recently placed chip; its value goes back to the
            // balance.
            Chip latestChip = field.transform.GetChild(field.transform.childCount-1).GetComponent<Chip>();
            roulette.GetHandler().GetPlayer().AddBalance(latestChip.chipValue, false);
            totalBet -= latestChip.chipValue;
            field.RemoveChip(latestChip);
        }
    }

    public int CollectEarnings(RouletteNumber winNumber)
    {
        int profit = 0;

        foreach(Field field in bets)
        {
            // Example: a winning 10 chip on a field with multiplicator 36 adds 360; the stake
            // itself already left the balance in AddBet.
            if(field.GetProfit(winNumber) > 0)
            {
                profit += field.GetProfit(winNumber);
            }
        }

        roulette.GetHandler().GetPlayer().AddBalance(profit, true);

        return profit;
    }

    public int GetTotalBet()
    {
        return totalBet;
    }

    public void ClearBets()
    {
        // Fields emptied through RemoveBet stay in the list until here, paying 0 in the meantime.
        foreach(Field field in bets)
        {
            field.Clear();
        }
        bets.Clear();
        totalBet = 0;
    }

    public List<Field> GetCurrentBets()
    {
        return bets;
    }
}
