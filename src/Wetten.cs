/*
 * Keeps bets in two groups of six lists each, one group for open bets and one for the account,
 * covering clubs, odds, tip, competition, status and stake. Saisonstart passes all twelve lists to
 * ExtensionMethods.RemoveAll at the start of a season.
 */
using System.Collections.Generic;
using UnityEngine;

public class Wetten
{
	/// <summary>
	/// The six open-bet lists are declared side by side and are always reset together in
	/// Saisonstart.
	/// </summary>
	private List<string> wetten_offen_Vereine = new List<string>();
	private List<ushort> wetten_offen_Wettquoten = new List<ushort>();
	private List<byte> wetten_offen_Tipp = new List<byte>();
	private List<byte> wetten_offen_Wettbewerb = new List<byte>();
	private List<byte> wetten_offen_Status = new List<byte>();
	private List<ushort> wetten_offen_Einsatz = new List<ushort>();

	private List<string> wetten_konto_Vereine = new List<string>();
	private List<ushort> wetten_konto_Wettquoten = new List<ushort>();
	private List<byte> wetten_konto_Tipp = new List<byte>();
	private List<byte> wetten_konto_Wettbewerb = new List<byte>();
	private List<byte> wetten_konto_Status = new List<byte>();
	private List<ushort> wetten_konto_Einsatz = new List<ushort>();

	public void Saisonstart()
	{
		// Both groups are handed over in the same call so that no list keeps entries from the
		// previous season while the others are reset.
		ExtensionMethods.RemoveAll(wetten_offen_Vereine);
		ExtensionMethods.RemoveAll(wetten_offen_Wettquoten);
		ExtensionMethods.RemoveAll(wetten_offen_Tipp);
		ExtensionMethods.RemoveAll(wetten_offen_Wettbewerb);
		ExtensionMethods.RemoveAll(wetten_offen_Status);
		ExtensionMethods.RemoveAll(wetten_offen_Einsatz);
		ExtensionMethods.RemoveAll(wetten_konto_Vereine);
		ExtensionMethods.RemoveAll(wetten_konto_Wettquoten);
		ExtensionMethods.RemoveAll(wetten_konto_Tipp);
		ExtensionMethods.RemoveAll(wetten_konto_Wettbewerb);
		ExtensionMethods.RemoveAll(wetten_konto_Status);
		ExtensionMethods.RemoveAll(wetten_konto_Einsatz);
	}
}
