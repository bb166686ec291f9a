/// <summary>
/// Button.m_Ebene and Selectfeld.m_Ebene layers of the tab screens: the menu points of a dialog
/// sit on layer 1, as in the twin screens (PCDialog_Eigene, VereinDialog_Eigene).
/// </summary>
public class Button_Tab
{
    public static class EBENE
    {
        public const int MenuePunkte = 1;
    }
}
