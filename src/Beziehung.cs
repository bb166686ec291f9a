using System.Collections;
using UnityEngine;

/// <summary>
/// Hier werden die Beziehungen zu anderen Vereinen gespeichert.
/// </summary>
public class Beziehung
{
	/// <summary>
	/// Both arrays are parallel with a fixed length of 20. Load and Save walk exactly 20 entries
	/// each, so changing the size breaks existing saves.
	/// </summary>
	public string[] LP_Namen = new string[20];
	private byte[] LP_Type = new byte[20];

	//Ladet die erforderlichen Sachen
	public IEnumerator Load(bool ob_alles, int vers = 0)
	{
		// All names are read before all types, matching the order Save writes them.
		for (int i = 0; i < 20; i++)
		LP_Namen[i] = LoadClass.LadeString("LP_Name" + i.ToString());
		for (int i = 0; i < 20; i++)
		LP_Type[i] = LoadClass.LadeByte("LP_Type" + i.ToString());

		// The whole load finishes before the first yield, in a single step.
		yield return true;
	}

	//Speichert die erforderlichen Sachen
	public IEnumerator Save(bool ob_alles, int vers = 0)
	{
		for (int i = 0; i < 20; i++)
		LoadClass.SaveString(LP_Namen[i]);
		for (int i = 0; i < 20; i++)
		LoadClass.SaveByte(LP_Type[i]);

		yield return true;
	}
}
