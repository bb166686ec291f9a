using UnityEngine;

/// <summary>
/// Hier werden die Eigenschaften eines Nutzers speichert, die man im Lauf den Spiels ändern kann
/// </summary>
public class Eigenschaften
{
	private Nutzer pNutzer;

	#region Eigenschaften
	//Charakter
	public sbyte[] Charakter = new sbyte[3];
	#endregion

	/// <summary>
	/// Reset runs on construction, so a fresh instance always starts from the default values.
	/// </summary>
	public Eigenschaften(Nutzer tNutzer)
	{
		pNutzer = tNutzer;
		Reset();
	}

	public void Reset()
	{
		// The first two values start at 0 and the third at 100.
		for (int i = 0; i < 2; i++)
			Charakter[i] = 0;
		Charakter[2] = 100;		// der Startwert der dritten Charaktereigenschaft ist 100
	}
				
	public void Save(int vers = 0)
	{
		// Writes exactly three sbytes. Load must read the same count in the same order.
		for (int i = 0; i < 3; i++)
			LoadClass.SavesByte(Charakter[i]);
	}

	public void Load(int vers = 0)
	{
		for (int i = 0; i < 3; i++)
			Charakter[i] = LoadClass.LadesByte("Charakter[i]");
	}
}
