/// <summary>
/// Names for the ScrollElement.m_Typ kinds that Button_Menue.m_ScrollTyp passes on. ScrollButtons
/// is the list scrolled by its arrow buttons, the kind the twin screens (PCDialog_Statistik_Werte)
/// write as 2.
/// </summary>
public class Scroll
{
    public enum ScrollTyp
    {
        ScrollButtons = 2
    }
}
