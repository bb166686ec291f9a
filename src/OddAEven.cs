using UnityEngine;

public class OddAEven : Field
{
    [SerializeField] private bool odd;
    [SerializeField] private bool even;

    /// <summary>
    /// Each flag decides whether the field pays on that parity; 0 is neither odd nor even and pays
    /// on neither.
    /// </summary>
    public override int GetProfit(RouletteNumber winNumber)
    {
        bool pays = false;
        if(winNumber.number % 2 == 0)
        {
            if(even && winNumber.number != 0)
            {
                pays = true;
            }
        } 
        else
        {
            if(odd)
            {
                pays = true;
            }
        }
        if(pays)
        {
            return multiplicator * chipValue;
            
        }
        return 0;
    }
}
