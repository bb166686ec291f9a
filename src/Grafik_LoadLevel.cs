/*
 * Draws a screen-sized background under an identity GUI matrix. It then switches to the
 * GUI_Token.PMatrix transform and draws a logo from GUI_Token.instance, using the demo logo and
 * its own rectangle when Game.istDemo is set.
 */
using UnityEngine;

public class Grafik_LoadLevel : MonoBehaviour
{
	private Texture2D BG;

	private int Swidth;

	private int Sheight;

	private Rect SRect;

	public GUI_Token guiToken;

	public int Sprache;

	private void Start()
	{
		LoadClass.apath = Application.dataPath;
		BG = guiToken.BG[2];
	}

	private void LadeAnzeige()
	{
	}

	private void OnGUI()
	{
		GUI.matrix = Matrix4x4.identity;
		if (!(BG != null))
		{
			return;
		}
		Swidth = Screen.width;
		Sheight = Screen.height;
		SRect = new Rect(0f, 0f, Swidth, Sheight);
		GUI.DrawTexture(SRect, BG);
		GUI_Token.PMatrix(true);
		Rect position = new Rect(945f, 25f, 680f, 255f);
		// A missing or negative stored value falls back to index 1 for the logo arrays.
		Sprache = PlayerPrefs.GetInt("0", -1);
		if (Sprache < 0)
		{
			Sprache = 1;
		}
		if (Game.istDemo)
		{
			position = new Rect(945f, 90f, 960f, 250f);
			GUI.DrawTexture(position, GUI_Token.instance.LogoDEMO[Sprache]);
		}
		else
		{
			GUI.DrawTexture(position, GUI_Token.instance.Logo[Sprache]);
		}
	}
}
