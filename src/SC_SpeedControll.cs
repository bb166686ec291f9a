/*
 * Keeps the 3D playback speed as a static value from 1 to 10, stepped by Lansam and Schnell. It
 * turns that value into a speed factor and a chance pause, applies them, and saves the value in
 * the settings.
 */
using UnityEngine;
using UnityEngine.UI;

public class SC_SpeedControll : MonoBehaviour
{
	public Text Anzeige;
	public static int Speed3D;

	public static SC_SpeedControll instance;

	public void Awake ()
	{
		instance = this.gameObject.GetComponent<SC_SpeedControll> ();
	}

	public void Start ()
	{
		SetStartSpeed ();
	}

	public static void SetStartSpeed ()
	{
		Speed3D = Einstellungen.instance.TickerSpeed;
		if (instance != null)
		{
			instance.Anzeige.text = Speed3D + "";
		}
		UpdateSpeed ();
	}

	public void Lansam ()
	{
		if (Main_Grafik.BlockMainScreenInput)
			return;
		
		if (Speed3D > 1)
			Speed3D--;
		UpdateSpeed ();
	}

	public void Schnell ()
	{
		if (Main_Grafik.BlockMainScreenInput)
			return;
		
		if (Speed3D < 10)
			Speed3D++;
		UpdateSpeed ();
	}

	public static void UpdateSpeed ()
	{
		float sp = (float)Speed3D;
		// For example, speed 10 gives factor 51 and pause 0.5, while speed 1 gives factor 501 and
		// pause 5.
		int invspeed = (11 - (int)sp);
		SC_SettingSpiel.Speedfaktor3D = 1 + (invspeed) * 50;
		// A stored speed of 0 or less falls back to factor 25 and pause 0.2.
		if (sp > 0)
			SC_SettingSpiel.ChancenPause3D = (float)invspeed / 2;
		else
		{
			SC_SettingSpiel.Speedfaktor3D = 25f;
			SC_SettingSpiel.ChancenPause3D = 0.2f;
		}

		SC_SettingSpiel.Setting3D();

		Einstellungen.instance.TickerSpeed = Speed3D;
		Einstellungen.instance.SavePrefs (19, Speed3D);

		if (instance != null)
		{
			instance.Anzeige.text = Speed3D + "";
		}
	}
}
