/*
 * Holds crest textures loaded from PathHolder.wappenPfad alongside a parallel name list, shared
 * through the static instance. GetAllWappenLokal destroys old textures, collects qualifying PNG
 * names, and loads each one, raising working during the run and setting PathHolder.Wappenfertig at
 * the end. GetAllWappen, when no load is running, sets Wappenfertig and returns true without
 * loading anything.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class WappenHolder : MonoBehaviour
{
	public static WappenHolder instance;

	public static bool working = false;

	public static int LimitWappen = 2000;

	public List<Texture2D> Wappen = new List<Texture2D>();

	public List<string> WappenName = new List<string>();

	private void Awake()
	{
		if (instance == null)
		{
			instance = this;
			working = false;
		}
		else
		{
			Object.Destroy(base.gameObject);
		}
	}

	private void NeuLaden()
	{
		GetAllWappen();
	}

	public bool GetAllWappen()
	{
		if (working)
		{
			return false;
		}
		working = false;
		PathHolder.Wappenfertig = true;
		return true;
	}

	private IEnumerator GetAllWappenLokal()
	{
		working = true;
		for (int i = 0; i < Wappen.Count; i++)
		{
			Object.Destroy(Wappen[i]);
		}
		Wappen.Clear();
		WappenName.Clear();
		yield return GetFileData();
		for (int j = 0; j < WappenName.Count; j++)
		{
			yield return GetSponsorTexture(WappenName[j]);
		}
		working = false;
		PathHolder.Wappenfertig = true;
	}

	private IEnumerator GetFileData()
	{
		string Pfad = PathHolder.wappenPfad;
		if (Directory.Exists(Pfad))
		{
			DirectoryInfo dir = new DirectoryInfo(Pfad);
			FileInfo[] info = dir.GetFiles();
			for (int j = 0; j < info.Length; j++)
			{
				// A file qualifies when its full path contains ".png" or ".PNG", it is under
				// 2,000,000 bytes, and fewer than LimitWappen names are listed so far. For
				// example, "Logo.Png" is skipped because only those two spellings are checked.
				if ((info[j].FullName.Contains(".png") || info[j].FullName.Contains(".PNG")) && info[j].Length < 2000000 && WappenName.Count < LimitWappen)
				{
					WappenName.Add(info[j].Name);
				}
			}
		}
		yield return null;
	}

	/// <summary>
	/// Returns the texture at the matching name's index, which assumes Wappen holds one entry per
	/// listed name.
	/// </summary>
	public Texture2D GetTexture(string WappenNameT)
	{
		for (int i = 0; i < WappenName.Count; i++)
		{
			if (WappenName[i] == WappenNameT)
			{
				return Wappen[i];
			}
		}
		return null;
	}

	private IEnumerator GetSponsorTexture(string Name)
	{
		string Sponsor = PathHolder.wappenPfad + Name;
		// Only successful loads are added to Wappen.
		Texture2D Sponsortexture = new Texture2D(485, 85, TextureFormat.DXT1, mipChain: false);
		using (WWW www = new WWW(Sponsor))
		{
			yield return www;
			www.LoadImageIntoTexture(Sponsortexture);
			if (string.IsNullOrEmpty(www.error))
			{
				Wappen.Add(Sponsortexture);
			}
		}
		yield return null;
	}
}
