/*
 * Holds a Welt and an int loaded from PlayerPrefs key "0", defaulting to -1.
 */
using UnityEngine;

public class WeltSO : ScriptableObject
{
	public Welt welt;
	public int Sprache;	

	private void OnEnable()
	{
		Sprache = PlayerPrefs.GetInt("0", -1);
	}
}
