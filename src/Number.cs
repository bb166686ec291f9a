/*
 * Straight bet: pays multiplicator times staked chip value only when its number wins.
 */
using UnityEngine;

public class Number : Field
{
    [SerializeField] private int number;

    public override int GetProfit(RouletteNumber winNumber)
    {
        if(number == winNumber.number)
        {
            return multiplicator * chipValue;
        }
        return 0;
    }
}
