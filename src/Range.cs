/*
 * Pays multiplicator times staked chip value when the winning number lies between min and max,
 * both inclusive.
 */
using UnityEngine;

public class Range : Field
{
    [SerializeField] private int min;
    [SerializeField] private int max;
    public override int GetProfit(RouletteNumber winNumber)
    {
        if(winNumber.number >= min && winNumber.number <= max)
        {
            return multiplicator * chipValue;
        }
        return 0;
    }
}
