public class Position 
{
public string m_txtPosition="";	// Position des Spielers
public string m_txtPostionlang;
/// <summary>
/// Numeric position id used by the game logic; the text fields are only for display.
/// </summary>
public int m_PosID; // Stellungs Bezeichner für logik.
}
