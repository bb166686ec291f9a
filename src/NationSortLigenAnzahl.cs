/*
 * Sorts nations by ascending league count and breaks ties by descending GetObPassiv result, for
 * List.Sort.
 */
using System.Collections.Generic;

internal class NationSortLigenAnzahl : IComparer<Nation>
{
    public int Compare(Nation c1, Nation c2)
    {
        var dif = c1.m_Ligen.Count.CompareTo(c2.m_Ligen.Count);
        if (dif != 0)
        {
            return dif;
        }
        return c2.GetObPassiv().CompareTo(c1.GetObPassiv());
    }
}
