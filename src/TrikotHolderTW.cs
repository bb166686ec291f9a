/*
 * Loads goalkeeper jersey and normal-map images from the player folder and hands them to the
 * teams. GetAllShirts starts a coroutine that frees old textures and lists files in Goalie/Jerseys
 * and Goalie/JerseysNormal whose names appear in VorladenShirtsName. It then loads each one and
 * sets PathHolder.TWfertig, while the static working flag blocks a second run. GetNewTexture and
 * GetNewTextureBump search the listings from that scan for a named jersey, load it, and pass it to
 * the defending or attacking team, setting the NewTexturegemacht flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class TrikotHolderTW : MonoBehaviour
{
	public static TrikotHolderTW instance;

	public static bool working = false;

	public List<string> VorladenShirtsName = new List<string>();

	public List<Texture2D> Shirts = new List<Texture2D>();

	public List<string> ShirtsName = new List<string>();

	public List<Texture2D> ShirtsBump = new List<Texture2D>();

	public List<string> ShirtsNameBump = new List<string>();

	public bool NewTexturegemachtHeim;

	public bool NewTexturegemachtHeimBump;

	public bool NewTexturegemachtAusw;

	public bool NewTexturegemachtAuswBump;

	private string TWShirtPfad;

	private string TWShirtPfadBump;

	public DirectoryInfo di;

	public FileInfo[] su;

	public DirectoryInfo diBump;

	public FileInfo[] suBump;

	public ColorChanger HeimcolorChanger;

	public ColorChanger GastcolorChanger;

	private void Awake()
	{
		// The first instance is kept and clears working; any duplicate destroys its GameObject.
		if (instance == null)
		{
			instance = this;
			working = false;
		}
		else
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void NeuLaden()
	{
		GetAllShirts();
	}

	/// <summary>
	/// While a load is running this returns false without doing anything. Otherwise it starts the
	/// coroutine by name and returns true before any file is read.
	/// </summary>
	public bool GetAllShirts()
	{
		if (working)
		{
			return false;
		}
		StartCoroutine("GetAllShirtsLokal");
		return true;
	}

	private IEnumerator GetAllShirtsLokal()
	{
		working = true;
		// Old textures are destroyed before the lists are cleared, because Unity objects are not
		// freed by dropping references alone.
		for (int i = 0; i < Shirts.Count; i++)
		{
			UnityEngine.Object.Destroy(Shirts[i]);
		}
		for (int i = 0; i < ShirtsBump.Count; i++)
		{
			UnityEngine.Object.Destroy(ShirtsBump[i]);
		}
		Shirts.Clear();
		ShirtsName.Clear();
		ShirtsBump.Clear();
		ShirtsNameBump.Clear();
		// Yielding a nested IEnumerator runs it to completion before continuing, so the name lists
		// are full before loading starts.
		yield return GetFileData();
		for (int j = 0; j < ShirtsName.Count; j++)
		{
			yield return GetShirtsTexture(ShirtsName[j]);
		}
		for (int j = 0; j < ShirtsNameBump.Count; j++)
		{
			yield return GetShirtsTextureBump(ShirtsNameBump[j]);
		}
		yield return null;
		PathHolder.TWfertig = true;
		working = false;
	}

	private IEnumerator GetFileData()
	{
		// Only files whose exact name, extension included, appears in VorladenShirtsName are
		// queued. su and suBump keep the full directory listing for the later per-team searches. A
		// missing folder adds nothing and leaves su as it was.
		TWShirtPfad = PathHolder.spielerPfad + "/Goalie/Jerseys/";
		if (Directory.Exists(TWShirtPfad))
		{
			di = new DirectoryInfo(TWShirtPfad);
			su = di.GetFiles();
			for (int i = 0; i < su.Length; i++)
			{
				if (VorladenShirtsName.Contains(su[i].Name))
				{
					ShirtsName.Add(su[i].Name);
					Logger.Log("ShirtsTextur " + su[i].Name + " hinzugefuegt");
				}
			}
		}
		TWShirtPfadBump = PathHolder.spielerPfad + "/Goalie/JerseysNormal/";
		if (Directory.Exists(TWShirtPfadBump))
		{
			diBump = new DirectoryInfo(TWShirtPfadBump);
			suBump = diBump.GetFiles();
			for (int j = 0; j < suBump.Length; j++)
			{
				if (VorladenShirtsName.Contains(suBump[j].Name))
				{
					ShirtsNameBump.Add(suBump[j].Name);
				}
			}
		}
		yield return null;
	}

	public IEnumerator GetNewTexture(string Name, bool HeimTeam)
	{
		// When su is still null, this waits one frame and then continues. The access in the try
		// block then throws and sets nullRef, so the search is skipped.
		if (su == null)
		{
			yield return null;
		}
		bool nullRef;
		try
		{
			_ = su.Length;
			nullRef = false;
			Debug.Log("su.Length: " + su.Length);
		}
		catch (NullReferenceException)
		{
			nullRef = true;
		}
		if (!nullRef)
		{
			for (int j = 0; j < su.Length; j++)
			{
				// Accepts either Name.png or Name_FoW.png. For example, "Keeper" matches
				// "Keeper_FoW.png", and its _FoW suffix makes ChangeTheColor pass 0 instead of 1.
				// If both files exist, both are loaded in turn.
				if (su[j].Name == Name + ".png" || su[j].Name == Name + "_FoW.png")
				{
					Debug.Log(Name + "==" + su[j].Name);
					Logger.Log(Name + "==" + su[j].Name);
					yield return GetNewShirtsTexture(su[j].Name, HeimTeam);
					ChangeTheColor(su[j].Name.Contains("_FoW"), HeimTeam);
				}
			}
		}
		yield return null;
	}

	public void ChangeTheColor(bool Fow, bool HeimTeam)
	{
		// Chooses the home or guest ColorChanger and passes index 0 for _FoW jerseys or 1
		// otherwise, always with setCol2 true.
		if (Fow)
		{
			if (HeimTeam)
			{
				HeimcolorChanger.ChangeFontColor(0, setCol2: true);
			}
			else
			{
				GastcolorChanger.ChangeFontColor(0, setCol2: true);
			}
		}
		else if (HeimTeam)
		{
			HeimcolorChanger.ChangeFontColor(1, setCol2: true);
		}
		else
		{
			GastcolorChanger.ChangeFontColor(1, setCol2: true);
		}
	}

	public IEnumerator GetNewShirtsTexture(string Name, bool HeimTeam)
	{
		string TWShirt = TWShirtPfad + Name;
		// LoadImageIntoTexture resizes this 1024x1024 target to the image. On a load error the
		// texture is destroyed and the team's flag is set false. The home side goes to AbwehrTeam
		// and the other side to AngriffTeam.
		Texture2D Shirtstexture = new Texture2D(1024, 1024, TextureFormat.DXT1, mipChain: false);
		using (WWW www = new WWW(TWShirt))
		{
			yield return www;
			www.LoadImageIntoTexture(Shirtstexture);
			if (string.IsNullOrEmpty(www.error))
			{
				if (HeimTeam)
				{
					TeamHolder.instance.AbwehrTeam.SetShirtTextureTW(Shirtstexture, killen: true);
					NewTexturegemachtHeim = true;
				}
				else
				{
					TeamHolder.instance.AngriffTeam.SetShirtTextureTW(Shirtstexture, killen: true);
					NewTexturegemachtAusw = true;
				}
			}
			else
			{
				UnityEngine.Object.Destroy(Shirtstexture);
				if (HeimTeam)
				{
					NewTexturegemachtHeim = false;
				}
				else
				{
					NewTexturegemachtAusw = false;
				}
			}
		}
		yield return null;
	}

	/// <summary>
	/// Returns the texture at the index of the matching name, which assumes Shirts holds one entry
	/// per name in ShirtsName.
	/// </summary>
	public Texture2D GetTexture(string ShirtsNameT)
	{
		for (int i = 0; i < ShirtsName.Count; i++)
		{
			if (ShirtsName[i] == ShirtsNameT)
			{
				return Shirts[i];
			}
		}
		return null;
	}

	public IEnumerator GetNewTextureBump(string Name, bool HeimTeam)
	{
		// Unlike GetNewTexture, this has no null guard, so it needs suBump filled by an earlier
		// scan of an existing JerseysNormal folder.
		for (int j = 0; j < suBump.Length; j++)
		{
			if (suBump[j].Name == Name + ".png" || suBump[j].Name == Name + "_FoW.png")
			{
				Debug.Log(Name + "=Bump=" + suBump[j].Name);
				yield return GetNewShirtsTextureBump(suBump[j].Name, HeimTeam);
			}
		}
		yield return null;
	}

	public Texture2D GetTextureBump(string ShirtsNameT)
	{
		for (int i = 0; i < ShirtsNameBump.Count; i++)
		{
			if (ShirtsNameBump[i] == ShirtsNameT)
			{
				return ShirtsBump[i];
			}
		}
		return null;
	}

	public IEnumerator GetNewShirtsTextureBump(string Name, bool HeimTeam)
	{
		// Mirrors GetNewShirtsTexture for the normal-map folder, calling the teams' Bump setters
		// and setting the Bump flags.
		string TWShirt = TWShirtPfadBump + Name;
		Texture2D ShirtstextureBump = new Texture2D(1024, 1024, TextureFormat.DXT1, mipChain: false);
		using (WWW www = new WWW(TWShirt))
		{
			yield return www;
			www.LoadImageIntoTexture(ShirtstextureBump);
			if (string.IsNullOrEmpty(www.error))
			{
				if (HeimTeam)
				{
					TeamHolder.instance.AbwehrTeam.SetShirtTextureTWBump(ShirtstextureBump, killen: true);
					NewTexturegemachtHeimBump = true;
				}
				else
				{
					TeamHolder.instance.AngriffTeam.SetShirtTextureTWBump(ShirtstextureBump, killen: true);
					NewTexturegemachtAuswBump = true;
				}
			}
			else
			{
				UnityEngine.Object.Destroy(ShirtstextureBump);
				if (HeimTeam)
				{
					NewTexturegemachtHeimBump = false;
				}
				else
				{
					NewTexturegemachtAuswBump = false;
				}
			}
		}
		yield return null;
	}

	public IEnumerator GetShirtsTexture(string Name)
	{
		// Used by the bulk load: images that fail are destroyed and not added to Shirts.
		string TWShirt = TWShirtPfad + Name;
		Texture2D Shirtstexture = new Texture2D(1024, 1024, TextureFormat.DXT1, mipChain: false);
		using (WWW www = new WWW(TWShirt))
		{
			yield return www;
			www.LoadImageIntoTexture(Shirtstexture);
			if (string.IsNullOrEmpty(www.error))
			{
				Shirts.Add(Shirtstexture);
			}
			else
			{
				UnityEngine.Object.Destroy(Shirtstexture);
			}
		}
		yield return null;
	}

	public IEnumerator GetShirtsTextureBump(string Name)
	{
		string TWShirt = TWShirtPfadBump + Name;
		Texture2D ShirtstextureBump = new Texture2D(1024, 1024, TextureFormat.DXT1, mipChain: false);
		using (WWW www = new WWW(TWShirt))
		{
			yield return www;
			www.LoadImageIntoTexture(ShirtstextureBump);
			if (string.IsNullOrEmpty(www.error))
			{
				ShirtsBump.Add(ShirtstextureBump);
			}
			else
			{
				UnityEngine.Object.Destroy(ShirtstextureBump);
			}
		}
		yield return null;
	}
}
