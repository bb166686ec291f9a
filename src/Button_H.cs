/// <summary>
/// Names for button styles and click codes of the pre-match player screen (VorspielSpieler).
/// BUTTONTYP values are Button.m_Typ styles, i.e. indexes into GUI_Token's button backgrounds,
/// the same numbers the same kind of button uses elsewhere (25 the framed popup button, 1 the
/// entries of a scrolling vertical action menu). KLICKM values are the codes that
/// VorspielSpieler.KlickEvent takes; the three talk options must stay consecutive, since their
/// offset from Spielerfallerzb is the hardness of the talk.
/// </summary>
public class Button_H
{
    public enum BUTTONTYP
    {
        auswahlkleinsekE = 1,
        auswahlrechtsE = 1,
        zielMenueprofil = 25
    }

    public enum KLICKM
    {
        Spielerfallgespr = 100,
        Spielerfallter,
        Spielerfallerzb,
        Spielerfallauswechs,
        Spielerfallaufp1,
        Spielerfalltraineraus
    }
}
