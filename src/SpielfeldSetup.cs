/*
 * Dresses the playing field for a chosen hall. SetzeSpielfeld parses the hall number, picks a goal
 * texture from it, remaps it to a layout index, and applies field, line, goal-area and floor
 * materials found by name in the inspector arrays. SetzeWerbungBoden and SetzeWerbungBanden put
 * sponsor textures onto floor decals and board segments, looked up by name in the SponsorHolder's
 * parallel lists. The floor method also sets the league cubes. SetSceneryVariant and
 * ZeigeZuschauer toggle a random scenery variant and the spectators.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpielfeldSetup : MonoBehaviour
{
	public GameObject spielfeldUntergrund;

	public GameObject spielfeldLinien;

	public GameObject spielfeldTorraum;

	public GameObject spielfeldFloor;

	public GameObject spielfeldGoalgeo;

	public GameObject spielfeldBandenWerbung;

	public Material[] matFeld;

	public Material[] matLinien;

	public Material[] matGoalArea;

	public GameObject[] LigaWuerfel;

	public Texture2D texHBL;

	public Texture2D texHBM_Game;

	public SponsorHolder sponsorHolder;

	public GameObject[] objwerbungBoden;

	public Material matWerbebande;

	public Texture2D[] texTorFarbe;

	public GameObject[] sceneryVariant;

	public GameObject ZuschauerAlle;

	private void Awake()
	{
	}

	public void SetzeSpielfeld(string Halle)
	{
		Debug.Log("SetSpielFeld: " + Halle);
		// Empty input returns before any change. Any other text goes to int.Parse, which throws on
		// non-numeric strings.
		if (Halle == "")
		{
			return;
		}
		int hval = int.Parse(Halle);
		// The goal texture uses the hall number before the remapping below.
		SetTorFarbe(hval);
		// Hall numbers 1 to 12 map to layout cases. For example, "1" becomes 10, which applies
		// "feld 6" with "linien 7" and a visible "goal_area_schwarz". Other values pass through
		// unchanged: 13 to 17 reach their own cases directly, and anything else matches no case,
		// leaving the field materials untouched.
		if (hval == 1)
		{
			hval = 10;
		}
		else if (hval == 2)
		{
			hval = 9;
		}
		else if (hval == 3)
		{
			hval = 7;
		}
		else if (hval == 4)
		{
			hval = 14;
		}
		else if (hval == 5)
		{
			hval = 13;
		}
		else if (hval == 6)
		{
			hval = 6;
		}
		else if (hval == 7)
		{
			hval = 5;
		}
		else if (hval == 8)
		{
			hval = 12;
		}
		else if (hval == 9)
		{
			hval = 8;
		}
		else if (hval == 10)
		{
			hval = 4;
		}
		else if (hval == 11)
		{
			hval = 1;
		}
		else if (hval == 12)
		{
			hval = 3;
		}
		switch (hval)
		{
		case 1:
			setSpielfeld(0.2f, 0f, "feld 9", "linien 3", "", "BlauGelb", "feld 3", 0);
			break;
		case 2:
			setSpielfeld(0.3f, 0f, "feld 9", "linien 3", "", "Schwarz", "feld 2", 0);
			break;
		case 3:
			setSpielfeld(0.2f, 1f, "feld 2", "linien 1", "blau", "Blau", "feld 4", 3);
			break;
		case 4:
			setSpielfeld(0.2f, 1f, "feld 2", "linien 2", "gelb", "BlauGelb", "feld 2", 3);
			break;
		case 5:
			setSpielfeld(0.2f, 1f, "feld 3", "linien 1", "blau", "Rot", "feld 5", 3);
			break;
		case 6:
			setSpielfeld(0.2f, 1f, "feld 3", "linien 2", "gelb", "Blau", "feld 4", 3);
			break;
		case 7:
			setSpielfeld(0.2f, 1f, "feld 4", "linien 4", "grün", "schwarz", "feld 13", 2);
			break;
		case 8:
			setSpielfeld(0.2f, 1f, "feld 4", "linien 4", "blau2", "BlauGelb", "feld 2", 2);
			break;
		case 9:
			setSpielfeld(0.2f, 0f, "feld 5", "linien 4", "", "Rot", "feld 5", 2);
			break;
		case 10:
			setSpielfeld(0.2f, 1f, "feld 6", "linien 7", "schwarz", "Rot", "feld 6", 3);
			break;
		case 11:
			setSpielfeld(0.3f, 1f, "feld 7", "linien 2", "schwarz", "Blau", "feld 13", 0);
			break;
		case 12:
			setSpielfeld(0.2f, 1f, "feld 8", "linien 1", "schwarz2", "BlauGelb", "feld 13", 3);
			break;
		case 13:
			setSpielfeld(0.2f, 0f, "feld 15", "linien 4", "", "Schwarz", "feld 13", 0);
			break;
		case 14:
			setSpielfeld(0.2f, 1f, "feld 9", "linien 6", "schwarz", "Schwarz", "feld 11", 0);
			break;
		case 15:
			setSpielfeld(0.3f, 1f, "feld 11", "linien 5", "grün", "Rot", "feld 5", 0);
			break;
		case 16:
			setSpielfeld(0.2f, 0f, "feld 10", "linien 5", "", "BlauGelb", "feld 10", 0);
			break;
		case 17:
			setSpielfeld(0.2f, 0.5f, "feld 12", "linien 5", "", "Schwarz", "", 0);
			break;
		}
	}

	/// <summary>
	/// Materials are resolved by asset name: field and floor get the suffix " reflection", and the
	/// goal area gets the prefix "goal_area_". A name that matches nothing yields a null material.
	/// The goal area is shown whenever goalVisible is above zero, so case 17's 0.5 shows it as
	/// well.
	/// </summary>
	private void setSpielfeld(float mirror, float goalVisible, string field, string lines, string goalAreaCol, string goalCol, string floor, int blurValue)
	{
		spielfeldUntergrund.GetComponent<MeshRenderer>().material = GetFeldMaterial(field + " reflection");
		if (goalVisible > 0f)
		{
			spielfeldTorraum.SetActive(value: true);
			spielfeldTorraum.GetComponent<MeshRenderer>().material = GetGoalAreaMaterial("goal_area_" + goalAreaCol);
		}
		else
		{
			spielfeldTorraum.SetActive(value: false);
		}
		spielfeldLinien.GetComponent<MeshRenderer>().material = GetLinienMaterial(lines);
		spielfeldFloor.GetComponent<MeshRenderer>().material = GetFeldMaterial(floor + " reflection");
	}

	/// <summary>
	/// Linear search that returns the first material whose name equals search, or null.
	/// GetLinienMaterial and GetGoalAreaMaterial do the same over their own arrays.
	/// </summary>
	private Material GetFeldMaterial(string search)
	{
		Material[] array = matFeld;
		foreach (Material matF in array)
		{
			if (matF.name == search)
			{
				return matF;
			}
		}
		return null;
	}

	private Material GetLinienMaterial(string search)
	{
		Material[] array = matLinien;
		foreach (Material matL in array)
		{
			if (matL.name == search)
			{
				return matL;
			}
		}
		return null;
	}

	private Material GetGoalAreaMaterial(string search)
	{
		Material[] array = matGoalArea;
		foreach (Material matGA in array)
		{
			if (matGA.name == search)
			{
				return matGA;
			}
		}
		return null;
	}

	/// <summary>
	/// Only halls 1, 2, 5, 6, 7, 9, 10 and 12 get a named goal texture; every other hall keeps the
	/// initial lookup's result. The texture is set on the renderer's material instance.
	/// </summary>
	private void SetTorFarbe(int Halle)
	{
		Texture2D texTor = GetTorTexture("");
		switch (Halle)
		{
		case 1:
			texTor = GetTorTexture("tor_rot_weiss");
			break;
		case 2:
			texTor = GetTorTexture("tor_rot_weiss");
			break;
		case 5:
			texTor = GetTorTexture("tor_schwarz_weiss");
			break;
		case 6:
			texTor = GetTorTexture("tor_blau_weiss");
			break;
		case 7:
			texTor = GetTorTexture("tor_rot_weiss");
			break;
		case 9:
			texTor = GetTorTexture("tor_blau_weiss");
			break;
		case 10:
			texTor = GetTorTexture("tor_blau_gelb");
			break;
		case 12:
			texTor = GetTorTexture("tor_blau_weiss");
			break;
		}
		spielfeldGoalgeo.GetComponent<MeshRenderer>().material.mainTexture = texTor;
	}

	/// <summary>
	/// Unlike the material lookups, a miss falls back to the first array element rather than null,
	/// so texTorFarbe needs at least one entry.
	/// </summary>
	private Texture2D GetTorTexture(string search)
	{
		Texture2D[] array = texTorFarbe;
		foreach (Texture2D texT in array)
		{
			if (texT.name == search)
			{
				return texT;
			}
		}
		return texTorFarbe[0];
	}

	public void SetzeWerbungBoden(string w1, string w2, string w3, string Liga)
	{
		// All decals are enabled unless all three names are empty; the loop below may still hide
		// single ones.
		if (w1 == "" && w2 == "" && w3 == "")
		{
			GameObject[] array = objwerbungBoden;
			foreach (GameObject werbung in array)
			{
				werbung.SetActive(value: false);
			}
		}
		else
		{
			GameObject[] array = objwerbungBoden;
			foreach (GameObject werbung in array)
			{
				werbung.SetActive(value: true);
			}
		}
		Texture2D wTex = GetSponsorFromHolder(w1);
		int ax = 1;
		GameObject[] werbungBoden = objwerbungBoden;
		// ax cycles 1, 2, 3, 1, ... over the decals. With five decals, they receive w1, w2, w3,
		// w1, w2.
		foreach (GameObject werbeObjekt in werbungBoden)
		{
			if (ax == 1)
			{
				wTex = GetSponsorFromHolder(w1);
			}
			// An empty w2 or w3 leaves wTex as the previous decal's texture. For example, with w2
			// empty, decal 2 repeats w1's texture.
			if (ax == 2 && w2 != "")
			{
				wTex = GetSponsorFromHolder(w2);
			}
			if (ax == 3 && w3 != "")
			{
				wTex = GetSponsorFromHolder(w3);
			}
			// A name with no matching sponsor texture hides that decal. The log line prints w1
			// whichever slot failed.
			if (wTex != null)
			{
				werbeObjekt.GetComponent<MeshRenderer>().material.mainTexture = wTex;
				werbeObjekt.SetActive(value: true);
			}
			else
			{
				werbeObjekt.SetActive(value: false);
				Debug.Log("Sponsor not found: " + ax + " " + w1);
			}
			ax++;
			if (ax > 3)
			{
				ax = 1;
			}
		}
		Setze_LigaWuerfel(Liga);
	}

	public void SetzeWerbungBanden(string w1, string w2, string w3)
	{
		// Each child first gets matWerbebande, then the last character of its name selects w1, w2
		// or w3. For example, a child named "Bande_2" takes w2's texture. Children ending in any
		// other character keep the plain band material's texture.
		foreach (Transform bT in spielfeldBandenWerbung.transform)
		{
			bT.GetComponent<MeshRenderer>().material = matWerbebande;
			string bNummer = bT.name.Substring(bT.name.Length - 1, 1);
			Texture2D wTex = null;
			if (bNummer == "1" && w1 != "")
			{
				wTex = GetSponsorFromHolder(w1);
			}
			if (bNummer == "2" && w2 != "")
			{
				wTex = GetSponsorFromHolder(w2);
			}
			if (bNummer == "3" && w3 != "")
			{
				wTex = GetSponsorFromHolder(w3);
			}
			if (wTex != null)
			{
				bT.GetComponent<MeshRenderer>().material.mainTexture = wTex;
			}
		}
	}

	private void Setze_LigaWuerfel(string Liga)
	{
		Texture2D LigaWuerfelTex = texHBM_Game;
		// texHBL is used when the league string contains "hbl.png" in any letter case; otherwise
		// texHBM_Game is used. The chosen texture goes onto every cube in LigaWuerfel.
		if (Liga.Length >= 7 && Liga.ToLower().IndexOf("hbl.png") >= 0)
		{
			LigaWuerfelTex = texHBL;
		}
		GameObject[] ligaWuerfel = LigaWuerfel;
		foreach (GameObject wr in ligaWuerfel)
		{
			wr.GetComponent<MeshRenderer>().material.mainTexture = LigaWuerfelTex;
		}
	}

	/// <summary>
	/// Walks SponsorsName with a counter and returns the Sponsors texture at the same index, so
	/// both lists must stay aligned. No match gives null.
	/// </summary>
	private Texture2D GetSponsorFromHolder(string search)
	{
		int ax = 0;
		List<string>.Enumerator enumerator = sponsorHolder.SponsorsName.GetEnumerator();
		while (enumerator.MoveNext())
		{
			if (enumerator.Current == search)
			{
				return sponsorHolder.Sponsors[ax];
			}
			ax++;
		}
		return null;
	}

	public void SetSceneryVariant(bool an)
	{
		int anzVarianten = sceneryVariant.Length;
		// The integer Random.Range excludes its upper bound, so exactly one valid index is picked
		// and only that variant is activated. Passing false sets the index to -1, so every variant
		// is deactivated. An empty array draws 0 and touches nothing.
		int zufallIndex = UnityEngine.Random.Range(0, anzVarianten);
		if (!an)
		{
			zufallIndex = -1;
		}
		for (int i = 0; i < anzVarianten; i++)
		{
			if (i == zufallIndex)
			{
				sceneryVariant[i].SetActive(value: true);
			}
			else
			{
				sceneryVariant[i].SetActive(value: false);
			}
		}
	}

	public void ZeigeZuschauer(bool an)
	{
		ZuschauerAlle.SetActive(an);
	}
}
