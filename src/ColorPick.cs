/*
 * Draws an immediate-mode RGB colour editor inside a given rectangle, with three sliders for red,
 * green and blue, a tinted preview square, and a text line showing the 0 to 255 values. As
 * GUILayout code it has to run inside OnGUI, once per frame, with the current colour. It returns
 * the edited colour, with alpha passed through unchanged.
 */
using UnityEngine;

public class ColorPick : MonoBehaviour
{
	private static Texture2D previewTexture;

	public static Color ColorPicker(Rect rect, Color color)
	{
		// A 40x40 texture is made once and reused. It is tinted through GUI.color to act as the
		// colour preview.
		if (previewTexture == null)
		{
			previewTexture = new Texture2D(40, 40);
		}
		Texture2D texture = previewTexture;
		GUILayout.BeginArea(rect);
		GUILayout.BeginHorizontal();
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		// The caller's GUI colours are saved and restored after the sliders, so the grey
		// background and blue tint affect only the slider block.
		Color backgroundColor = GUI.backgroundColor;
		GUI.backgroundColor = Color.gray;
		Color color2 = GUI.color;
		GUI.color = Color.blue;
		GUILayout.Label("R", GUILayout.Width(20f), GUILayout.Height(24f));
		color.r = GUILayout.HorizontalSlider(color.r, 0f, 1f);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("G", GUILayout.Width(20f), GUILayout.Height(24f));
		color.g = GUILayout.HorizontalSlider(color.g, 0f, 1f);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("B", GUILayout.Width(20f), GUILayout.Height(24f));
		color.b = GUILayout.HorizontalSlider(color.b, 0f, 1f);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
		GUI.backgroundColor = backgroundColor;
		GUI.color = color2;
		GUILayout.BeginVertical(GUILayout.Width(44f), GUILayout.Height(44f));
		// GUI.color tints the preview label to the edited colour and is then set to white for the
		// labels that follow.
		GUI.color = color;
		GUILayout.Label(texture);
		GUI.color = Color.white;
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("", GUILayout.Width(20f), GUILayout.Height(15f));
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		// Each channel is scaled by 255 and truncated, so 0.5 shows as 127.
		GUILayout.Label(Sprache.Text(1970) + ": " + ((int)(color.r * 255f)) + "|" + ((int)(color.g * 255f)) + "|" + ((int)(color.b * 255f)));
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		return color;
	}
}
