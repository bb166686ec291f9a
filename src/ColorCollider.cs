/*
 * Colour bet: pays multiplicator times staked chip value when the winning number's colour matches,
 * else zero.
 */
using UnityEngine;

public class ColorCollider : Field
{
    [SerializeField] private RouletteColor color;

    public override int GetProfit(RouletteNumber winNumber)
    {
        if(winNumber.color == color)
        {
            return multiplicator * chipValue;
        }
        return 0;
    }
}
