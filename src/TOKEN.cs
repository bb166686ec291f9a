/// <summary>
/// Button.m_Typ styles of the family screen's popups, the numbers the same buttons use elsewhere:
/// OK and cancel as in ButtonPopup (15), the close button as in FamilieDialog_Aktion (65).
/// </summary>
public enum TOKEN
{
    OKABBRECHEN = 15,
    EXIT = 65
}
