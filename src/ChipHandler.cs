using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scales the four chip denominations to the player's balance.
/// </summary>
public class ChipHandler
{
    [Serializable]
    public struct ChipStruct
    {
        public GameObject chip;
        public Text chipText;
    }

    public static float GetVariation(float variation, float input) {
        return input + UnityEngine.Random.Range(-variation, variation);
    }

    public static void UpdateChips(int balance, ChipStruct[] chips)
    {
        // Example: a balance of 80000 gives 1000 here; halving gives 500 for the last chip.
        // recalculateChipValues later rebuilds every chip from chip 0.
        int startAmount = balance / 80;
        for (int i = chips.Length - 1; i >= 0; i--)
        {
            startAmount /= 2;
            float newValue = startAmount;
            // Larger amounts are rounded down to coarser steps so chip labels stay short.
            if (startAmount >= 1000000)
            {
                newValue = Mathf.Floor((float)startAmount / 100000) * 100000;
            }
            else if (startAmount >= 100000)
            {
                newValue = Mathf.Floor((float)startAmount / 10000) * 10000;
            }
            else if (startAmount >= 10000)
            {
                newValue = Mathf.Floor((float)startAmount / 1000) * 1000;
            }
            else if (startAmount >= 1000)
            {
                newValue = Mathf.Floor((float)startAmount / 100) * 100;
            }
            else if (startAmount >= 100)
            {
                newValue = Mathf.Floor((float)startAmount / 50) * 50;
            }
            else if (startAmount >= 10)
            {
                newValue = Mathf.Floor((float)startAmount / 5) * 5;
            }
            else if (startAmount <= 10)
            {
                newValue = startAmount;
            }
            else if (startAmount < 1)
            {
                newValue = 1;
            }
            
            string newValString = newValue.ToString();
            if (newValue > 1000) {
                newValString = FormatNumber((long)newValue);
            }
            chips[i].chipText.text = newValString;
            chips[i].chip.GetComponent<Chip>().chipValue = (int)newValue;
        }
        // After this step, chips 1 to 3 are 2×, 10× and 100× chip 0, whatever values the loop
        // produced.
        recalculateChipValues(chips);

        // Fixed small denominations apply at 15000 or less; this uses indices 0 to 3, so there
        // must be at least four chips.
        if (balance <= 15000) {
            minimumChipValue(chips);
        }
    }

    public static void minimumChipValue(ChipStruct[] chips)
    {
        chips[0].chip.GetComponent<Chip>().chipValue = 1;
        chips[1].chip.GetComponent<Chip>().chipValue = 20;
        chips[2].chip.GetComponent<Chip>().chipValue = 50;
        chips[3].chip.GetComponent<Chip>().chipValue = 100;

        for (int i = chips.Length - 1; i >= 0; i--)
        {
            float value = chips[i].chip.GetComponent<Chip>().chipValue;
            
            string newValString = value.ToString();
            if (value > 1000) {
                newValString = FormatNumber((long)value);
            }

            chips[i].chipText.text = newValString;
        }
    }

    static void recalculateChipValues(ChipStruct[] chips)
    {
        int minChipValue = chips[0].chip.GetComponent<Chip>().chipValue;
        for (int i = chips.Length - 1; i >= 0; i--)
        {
            float newValue = chips[i].chip.GetComponent<Chip>().chipValue;
            switch (i)
            {
                case 0:
                    newValue = minChipValue;
                    break;
                case 1:
                    newValue = minChipValue * 2;
                    break;
                case 2:
                    newValue = minChipValue * 10;
                    break;
                case 3:
                    newValue = minChipValue * 100;
                    break;
            }
            chips[i].chip.GetComponent<Chip>().chipValue = (int)newValue;

            string newValString = newValue.ToString();
            if (newValue > 1000) {
                newValString = FormatNumber((long)newValue);
            }

            chips[i].chipText.text = newValString;
        }
    }

    public static string FormatNumber(long num)
    {
        // Keeps the three leading digits before the suffix. Example: 123456 becomes 123000 and
        // shows as "123K".
        long places = (long)Math.Pow(10, (int)Math.Max(0, Math.Log10(num) - 2));
        num = (num / places) * places;

        if (num >= 1000000000)
            return (num / 1000000000D).ToString("0.##") + "B";
        if (num >= 1000000)
            return (num / 1000000D).ToString("0.##") + "M";
        if (num >= 1000)
            return (num / 1000D).ToString("0.##") + "K";

        return num.ToString("#,0");
    }
}
