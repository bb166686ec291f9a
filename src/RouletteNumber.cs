/*
 * Pairs a roulette number with its color; the order field is left out of Unity serialization.
 */
using System;
using UnityEngine;

[System.Serializable]
public struct RouletteNumber
{
    public int number;
    public RouletteColor color;
    [NonSerialized]
    public int order;
}
