/*
 * Lists the colors a roulette number can have, with NONE as the enum's default value.
 */
using UnityEngine;

public enum RouletteColor
{
    NONE,
    RED,
    BLACK,
    GREEN
}
