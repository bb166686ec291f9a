/*
 * Pays multiplicator times staked chip value once when any listed number wins; duplicates in the
 * array don't pay twice.
 */
using UnityEngine;

public class Numbers : Field
{
    [SerializeField] private int[] numbers;

    public override int GetProfit(RouletteNumber winNumber)
    {
        foreach(int n in numbers)
        {
            if(winNumber.number == n)
            {
                return multiplicator * chipValue;
            }
        }
        return 0;
    }
}
