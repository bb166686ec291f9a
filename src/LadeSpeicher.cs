/*
 * Holds pending start settings in the first instance that wakes: sponsor and league strings, hall,
 * sound, mode, a player command, a display mode, and a scene with its two sides. Save methods
 * store the values and raise the matching Speicher flag. The AufStart methods run once loading has
 * finished. Each resets its group to defaults only if that group's flag is set. So a saved value
 * stays readable until the next AufStart call for its group.
 */
using UnityEngine;

public class LadeSpeicher : MonoBehaviour
{
	public static LadeSpeicher instance;

	public string[] StartSpeicherSponsorString = new string[3];

	public string StartSpeicherLigaString = "";

	public string StartSpeicherHalle = "";

	public bool SpeicherSponsor;

	public int StartSpeicherSound;

	public int StartCoronaModus;

	public string MakeSpielerKommando = "";

	public bool SpeicherMakeSpieler;

	public int Darstellung = -1;

	public bool SpeicherDarstellung;

	public int Szene = -1;

	public bool SpeicherSzene;

	public string S_Angreifer;

	public string S_Verteidiger;

	private void Awake()
	{
		// The first instance becomes the shared one and resets the sponsor and player data. Later
		// copies destroy their whole GameObject. Darstellung and Szene keep their initializer
		// value of -1 here.
		if (instance == null)
		{
			instance = this;
			StartSpeicherSponsor();
			StartSpeicherMakeSpieler();
		}
		else
		{
			Object.Destroy(base.gameObject);
		}
	}

	private void StartSpeicherSponsor()
	{
		StartSpeicherSponsorString[0] = "";
		StartSpeicherSponsorString[1] = "";
		StartSpeicherSponsorString[2] = "";
		StartSpeicherLigaString = "";
		SpeicherSponsor = false;
	}

	private void StartSpeicherMakeSpieler()
	{
		MakeSpielerKommando = "";
		SpeicherMakeSpieler = false;
	}

	private void StartSpeicherDarstellung()
	{
		Darstellung = -1;
		SpeicherDarstellung = false;
	}

	private void StartSpeicherSzene()
	{
		Szene = -1;
		SpeicherSzene = false;
	}

	public void AufStartSponsor()
	{
		if (SpeicherSponsor)
		{
			StartSpeicherSponsor();
		}
	}

	/// <summary>
	/// Unlike the other AufStart methods, this one checks no flag and calls RegCom.SetKey(1) on
	/// every call.
	/// </summary>
	public void AufStartRegStatus()
	{
		RegCom.SetKey(1);
	}

	public void AufStartSpieler()
	{
		if (SpeicherMakeSpieler)
		{
			StartSpeicherMakeSpieler();
		}
	}

	public void AufStartDarstellung()
	{
		if (SpeicherDarstellung)
		{
			StartSpeicherDarstellung();
		}
	}

	public void AufStartSzene()
	{
		if (SpeicherSzene)
		{
			StartSpeicherSzene();
		}
	}

	public void SaveDarstellung(int darstellung)
	{
		Darstellung = darstellung;
		SpeicherDarstellung = true;
	}

	public void SaveSzene(int szene, string Angreifer, string Verteidiger)
	{
		Szene = szene;
		S_Angreifer = Angreifer;
		S_Verteidiger = Verteidiger;
		SpeicherSzene = true;
	}

	/// <summary>
	/// s1 to s3 fill sponsor slots 0 to 2 in order, s4 becomes the league string and s5 the hall.
	/// StartSpeicherSponsor resets only the strings and the flag, so hall, sound and mode values
	/// persist after AufStartSponsor.
	/// </summary>
	public void SaveSponsor(string s1, string s2, string s3, string s4, string s5, int soundAn, int CoronaModus)
	{
		StartSpeicherSponsorString[0] = s1;
		StartSpeicherSponsorString[1] = s2;
		StartSpeicherSponsorString[2] = s3;
		StartSpeicherLigaString = s4;
		StartSpeicherHalle = s5;
		StartSpeicherSound = soundAn;
		StartCoronaModus = CoronaModus;
		SpeicherSponsor = true;
	}

	public void SaveMake_Spieler(string Com)
	{
		MakeSpielerKommando = Com;
		SpeicherMakeSpieler = true;
	}
}
