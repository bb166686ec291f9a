/// <summary>
/// Names of the slider kinds (SlotSlider.m_Typ) that the settings screens use: Gesundheit is the
/// adjustable slider with its value shown, the kind the family and tactics screens write as 2.
/// </summary>
public class HUD_GUI
{
    public static class Einstellungsposition
    {
        public const int Gesundheit = 2;
    }
}
