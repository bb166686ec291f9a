/*
 * A team calendar slot that starts as a free day; PokalSpiel extends it to carry a cup match.
 */
using UnityEngine;


public class MannschaftsTermin : Termin
{
    public MannschaftsTermin()
    {
        m_TerminArt = TerminArt.frei;
    }
}
