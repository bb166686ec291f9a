/// <summary>
/// Static helpers for number and money formatting with dot thousands separators, mouse hit tests
/// against rectangles laid out at the native GUI resolution, a reversible digit-shuffling text
/// encoding, time strings, color conversion and Unity quality and render queue settings. The
/// numeric formatting overloads funnel into FormatGTZ(string), which places separators by counting
/// the string's length. FormatGTZKurz and GetGeldbetragText choose between that full form and a
/// shortened form by the value's size. Verschl and VerschlInt produce the strings that Entschl and
/// EntschlInt read back. The mouse tests and MakeRelativRect share one scaling from GUI_Token's
/// native size to the current screen.
/// </summary>
public static class HF
{
	/// <summary>
	/// Tests the lowest bit, so it returns true for odd values (3 gives true, 4 gives false),
	/// negative odd values included.
	/// </summary>
	public static bool isGerade(int Basis)
	{
		if ((Basis & 1) != 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Converts with Convert.ToInt32 and treats only zero as false; floating values are rounded
	/// first, so 0.4 gives false and 0.6 gives true, and a string that cannot be converted throws.
	/// </summary>
	public static bool MBool<T>(T item)
	{
		if (System.Convert.ToInt32(item) == 0)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Maps 0–255 channel values to Unity's 0–1 range with full opacity; 255, 128, 0 becomes about
	/// 1, 0.502, 0. Inputs are not clamped, so values above 255 give components above 1.
	/// </summary>
	public static UnityEngine.Color RGBzuFarbe(float RGBWertR, float RGBWertG, float RGBWertB)
	{
		float r = RGBzuFarbe(RGBWertR);
		float g = RGBzuFarbe(RGBWertG);
		float b = RGBzuFarbe(RGBWertB);
		float a = 1f;
		return new UnityEngine.Color(r, g, b, a);
	}

	public static float RGBzuFarbe(float RGBWert)
	{
		return RGBWert / 255f;
	}

	/// <summary>
	/// Indices 0 to 4 run from Fast up to Fantastic; any other value leaves the current level
	/// unchanged.
	/// </summary>
	public static void Setze_Quality(int akt_quali)
	{
		switch (akt_quali)
		{
		case 0:
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fast;
			break;
		case 1:
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Simple;
			break;
		case 2:
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Good;
			break;
		case 3:
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Beautiful;
			break;
		case 4:
			UnityEngine.QualitySettings.currentLevel = UnityEngine.QualityLevel.Fantastic;
			break;
		}
	}

	/// <summary>
	/// Tests only the vertical position: the rect is scaled from the native GUI size to the screen,
	/// and the mouse counts as inside when it lies strictly between the top and bottom edges,
	/// whatever its x.
	/// </summary>
	public static bool MausRectHoehe(UnityEngine.Rect r)
	{
		_ = new UnityEngine.Rect();
		// Ratio of the real screen to the native GUI size; on a screen twice the native height
		// skalaY is 2, and a rect at y 100 is tested at y 200.
		float skalaY = UnityEngine.Screen.height / GUI_Token.native_height;
		float skalaX = UnityEngine.Screen.width / GUI_Token.native_width;
		_ = UnityEngine.Input.mousePosition;
		// Unity reports the mouse from the bottom of the screen, while GUI rects count from the
		// top, so the distance to the screen height flips the axis; on a 1080-pixel screen a mouse
		// y of 1000 becomes 80.
		float mausY = UnityEngine.Mathf.Abs(UnityEngine.Input.mousePosition.y - (float)UnityEngine.Screen.height);
		UnityEngine.Rect result = default(UnityEngine.Rect);
		result.x = r.x * skalaX;
		result.y = r.y * skalaY;
		result.width = r.width * skalaX;
		result.height = r.height * skalaY;
		if (mausY > result.y && mausY < result.y + result.height)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Tests both axes after the same scaling as MausRectHoehe; the comparisons are strict, so a
	/// point exactly on an edge is outside.
	/// </summary>
	public static bool MausRect(UnityEngine.Rect r)
	{
		_ = new UnityEngine.Rect();
		float skalaY = UnityEngine.Screen.height / GUI_Token.native_height;
		float skalaX = UnityEngine.Screen.width / GUI_Token.native_width;
		float x = UnityEngine.Input.mousePosition.x;
		float mausY = UnityEngine.Mathf.Abs(UnityEngine.Input.mousePosition.y - (float)UnityEngine.Screen.height);
		UnityEngine.Rect result = default(UnityEngine.Rect);
		result.x = r.x * skalaX;
		result.y = r.y * skalaY;
		result.width = r.width * skalaX;
		result.height = r.height * skalaY;
		if (x > result.x && x < result.x + result.width && mausY > result.y && mausY < result.y + result.height)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Same test as MausRect, but the rect is taken as screen pixels with no scaling.
	/// </summary>
	public static bool MausRectohne(UnityEngine.Rect r)
	{
		_ = new UnityEngine.Rect();
		float x = UnityEngine.Input.mousePosition.x;
		float mausY = UnityEngine.Mathf.Abs(UnityEngine.Input.mousePosition.y - (float)UnityEngine.Screen.height);
		UnityEngine.Rect result = default(UnityEngine.Rect);
		result.x = r.x;
		result.y = r.y;
		result.width = r.width;
		result.height = r.height;
		if (x > result.x && x < result.x + result.width && mausY > result.y && mausY < result.y + result.height)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// A negative value shows its amount with a minus sign in front.
	/// </summary>
	public static string FormatGTZKurz(int Text, int zusatzzeichen = 0, bool Kommazahl = false)
	{
		// tausenderKuerzen is not passed on, so on this path values below one million are never
		// shortened to thousands.
		return (Text < 0 ? "-" : "") + FormatGTZKurz((uint)UnityEngine.Mathf.Abs(Text), zusatzzeichen, Kommazahl);
	}

	/// <summary>
	/// Below 1,000,000 the value is written out in full with dots. With tausenderKuerzen set and a
	/// value above 1000, it is divided by 1000 and shown with two decimals. From 1,000,000 it is
	/// shown in millions and from 1,000,000,000 in billions, each followed by a Sprache text chosen
	/// by number. So 2,500,000 gives "2.50" plus the text for 1375, while exactly 1000 is not above
	/// 1000 and comes out as "1.000".
	/// </summary>
	public static string FormatGTZKurz(uint Text, int zusatzzeichen = 0, bool Kommazahl = false, bool tausenderKuerzen = false)
	{
		string result = "";
		float wert = Text;
		if (Text < 1000000)
		{
			if (tausenderKuerzen)
			{
				if (Text > 1000)
				{
					wert = (float)Text / 1000f;
					result = wert.ToString("0.00") + " " + Sprache.Text(1616);
				}
				else
				{
					result = FormatGTZ((int)Text, zusatzzeichen, Kommazahl);
				}
			}
			else
			{
				result = FormatGTZ((int)Text, zusatzzeichen, Kommazahl);
			}
		}
		else if (Text < 1000000000)
		{
			wert = (float)Text / 1000000f;
			result = wert.ToString("0.00") + " " + Sprache.Text(1375);
		}
		else
		{
			wert = (float)Text / 1E+09f;
			result = wert.ToString("0.00") + " " + Sprache.Text(1928);
		}
		return result;
	}

	public static string FormatGTZ(uint Text, int zusatzzeichen = 0, bool Kommazahl = false)
	{
		return FormatGTZ((int)Text, zusatzzeichen, Kommazahl);
	}

	public static string FormatGTZ(int Text, int zusatzzeichen = 0, bool Kommazahl = false)
	{
		return FormatGTZ(Text.ToString(), zusatzzeichen, Kommazahl);
	}

	public static string FormatGTZ(long Text, int zusatzzeichen = 0, bool Kommazahl = false)
	{
		return FormatGTZ(Text.ToString(), zusatzzeichen, Kommazahl);
	}

	public static string GetGeldbetragText(int Betrag)
	{
		return GetGeldbetragText((uint)Betrag);
	}

	public static string GetGeldbetragText(uint Betrag)
	{
		string result = "";
		// Below one million the euro sign is appended first and counted as two extra trailing
		// characters, so 12345 becomes "12.345 €". From one million the amount is shown in
		// millions with two digits cut off, not rounded, so 2,345,678 gives "2,34", the Sprache
		// text for 1375 and the euro sign.
		result = ((Betrag < 1000000) ? FormatGTZ(Betrag.ToString() + " €", 2) : ((Betrag / 1000000).ToString() + "," + (Betrag / 100000 % 10).ToString() + (Betrag / 10000 % 10).ToString() + " " + Sprache.Text(1375) + " €"));
		return result;
	}

	/// <summary>
	/// Inserts a dot every three digits by matching the string's length against fixed cases, up to
	/// four groups; zusatzzeichen counts trailing characters that stay attached to the last group,
	/// and any other length comes back unchanged. For example "1234567" becomes "1.234.567". The
	/// first character is read before any length check, so an empty string throws.
	/// </summary>
	public static string FormatGTZ(string Text, int zusatzzeichen = 0, bool Kommazahl = false)
	{
		string text = "";
		if (!Kommazahl)
		{
			if (!(Text.Substring(0, 1) == "-"))
			{
				if (Text.Length == 4 + zusatzzeichen)
				{
					return Text.Substring(0, 1) + "." + Right(Text, 3 + zusatzzeichen);
				}
				if (Text.Length == 5 + zusatzzeichen)
				{
					return Text.Substring(0, 2) + "." + Right(Text, 3 + zusatzzeichen);
				}
				if (Text.Length == 6 + zusatzzeichen)
				{
					return Text.Substring(0, 3) + "." + Right(Text, 3 + zusatzzeichen);
				}
				if (Text.Length == 7 + zusatzzeichen)
				{
					return Text.Substring(0, 1) + "." + Text.Substring(1, 3) + "." + Right(Text, 3 + zusatzzeichen);
				}
				if (Text.Length == 8 + zusatzzeichen)
				{
					return Text.Substring(0, 2) + "." + Text.Substring(2, 3) + "." + Right(Text, 3 + zusatzzeichen);
				}
				if (Text.Length == 9 + zusatzzeichen)
				{
					return Text.Substring(0, 3) + "." + Text.Substring(3, 3) + "." + Right(Text, 3 + zusatzzeichen);
				}
				if (Text.Length == 10 + zusatzzeichen)
				{
					return Text.Substring(0, 1) + "." + Text.Substring(1, 3) + "." + Text.Substring(4, 3) + "." + Right(Text, 3 + zusatzzeichen);
				}
				if (Text.Length == 11 + zusatzzeichen)
				{
					return Text.Substring(0, 2) + "." + Text.Substring(2, 3) + "." + Text.Substring(5, 3) + "." + Right(Text, 3 + zusatzzeichen);
				}
				if (Text.Length == 12 + zusatzzeichen)
				{
					return Text.Substring(0, 3) + "." + Text.Substring(3, 3) + "." + Text.Substring(6, 3) + "." + Right(Text, 3 + zusatzzeichen);
				}
				return Text;
			}
			// A leading minus adds one to every length, so "-12345" (length 6) is split after
			// "-12" into "-12.345".
			if (Text.Length == 5 + zusatzzeichen)
			{
				return "-" + Text.Substring(1, 1) + "." + Right(Text, 3 + zusatzzeichen);
			}
			if (Text.Length == 6 + zusatzzeichen)
			{
				return "-" + Text.Substring(1, 2) + "." + Right(Text, 3 + zusatzzeichen);
			}
			if (Text.Length == 7 + zusatzzeichen)
			{
				return "-" + Text.Substring(1, 3) + "." + Right(Text, 3 + zusatzzeichen);
			}
			if (Text.Length == 8 + zusatzzeichen)
			{
				return "-" + Text.Substring(1, 1) + "." + Text.Substring(2, 3) + "." + Right(Text, 3 + zusatzzeichen);
			}
			if (Text.Length == 9 + zusatzzeichen)
			{
				return "-" + Text.Substring(1, 2) + "." + Text.Substring(3, 3) + "." + Right(Text, 3 + zusatzzeichen);
			}
			if (Text.Length == 10 + zusatzzeichen)
			{
				return "-" + Text.Substring(1, 3) + "." + Text.Substring(4, 3) + "." + Right(Text, 3 + zusatzzeichen);
			}
			if (Text.Length == 11 + zusatzzeichen)
			{
				return "-" + Text.Substring(1, 1) + "." + Text.Substring(2, 3) + "." + Text.Substring(5, 3) + "." + Right(Text, 3 + zusatzzeichen);
			}
			if (Text.Length == 12 + zusatzzeichen)
			{
				return "-" + Text.Substring(1, 2) + "." + Text.Substring(3, 3) + "." + Text.Substring(6, 3) + "." + Right(Text, 3 + zusatzzeichen);
			}
			if (Text.Length != 13 + zusatzzeichen)
			{
				return Text;
			}
			return "-" + Text.Substring(1, 3) + "." + Text.Substring(4, 3) + "." + Text.Substring(7, 3) + "." + Right(Text, 3 + zusatzzeichen);
		}
		Text.Replace(".", ",");
		// With Kommazahl the last group carries three more characters, a separator and two
		// decimals, so "1234,56" (length 7) becomes "1.234,56".
		if (!(Text.Substring(0, 1) == "-"))
		{
			if (Text.Length == 7 + zusatzzeichen)
			{
				return Text.Substring(0, 1) + "." + Right(Text, 3 + zusatzzeichen + 3);
			}
			if (Text.Length == 8 + zusatzzeichen)
			{
				return Text.Substring(0, 2) + "." + Right(Text, 3 + zusatzzeichen + 3);
			}
			if (Text.Length == 9 + zusatzzeichen)
			{
				return Text.Substring(0, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
			}
			if (Text.Length == 10 + zusatzzeichen)
			{
				return Text.Substring(0, 1) + "." + Text.Substring(1, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
			}
			if (Text.Length == 11 + zusatzzeichen)
			{
				return Text.Substring(0, 2) + "." + Text.Substring(2, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
			}
			if (Text.Length == 12 + zusatzzeichen)
			{
				return Text.Substring(0, 3) + "." + Text.Substring(3, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
			}
			if (Text.Length == 13 + zusatzzeichen)
			{
				return Text.Substring(0, 1) + "." + Text.Substring(1, 3) + "." + Text.Substring(4, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
			}
			if (Text.Length == 14 + zusatzzeichen)
			{
				return Text.Substring(0, 2) + "." + Text.Substring(2, 3) + "." + Text.Substring(5, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
			}
			if (Text.Length == 15 + zusatzzeichen)
			{
				return Text.Substring(0, 3) + "." + Text.Substring(3, 3) + "." + Text.Substring(6, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
			}
			return Text;
		}
		if (Text.Length == 8 + zusatzzeichen)
		{
			return "-" + Text.Substring(1, 1) + "." + Right(Text, 3 + zusatzzeichen + 3);
		}
		if (Text.Length == 9 + zusatzzeichen)
		{
			return "-" + Text.Substring(1, 2) + "." + Right(Text, 3 + zusatzzeichen + 3);
		}
		if (Text.Length == 10 + zusatzzeichen)
		{
			return "-" + Text.Substring(1, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
		}
		if (Text.Length == 11 + zusatzzeichen)
		{
			return "-" + Text.Substring(1, 1) + "." + Text.Substring(2, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
		}
		if (Text.Length == 12 + zusatzzeichen)
		{
			return "-" + Text.Substring(1, 2) + "." + Text.Substring(3, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
		}
		if (Text.Length == 13 + zusatzzeichen)
		{
			return "-" + Text.Substring(1, 3) + "." + Text.Substring(4, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
		}
		if (Text.Length == 14 + zusatzzeichen)
		{
			return "-" + Text.Substring(1, 1) + "." + Text.Substring(2, 3) + "." + Text.Substring(5, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
		}
		if (Text.Length == 15 + zusatzzeichen)
		{
			return "-" + Text.Substring(1, 2) + "." + Text.Substring(3, 3) + "." + Text.Substring(6, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
		}
		if (Text.Length != 16 + zusatzzeichen)
		{
			return Text;
		}
		return "-" + Text.Substring(1, 3) + "." + Text.Substring(4, 3) + "." + Text.Substring(7, 3) + "." + Right(Text, 3 + zusatzzeichen + 3);
	}

	/// <summary>
	/// Extension method returning the last length characters; a length larger than the string
	/// throws because the start index turns negative.
	/// </summary>
	public static string Right(this string value, int length)
	{
		return value.Substring(value.Length - length);
	}

	/// <summary>
	/// Encodes each character as three digits: its code plus 12, zero-padded, then rotated so the
	/// last digit comes first. 'A' (65) becomes 77, then "077", then "707". Only codes up to 987
	/// stay three digits long, which the fixed-width decoding in Entschl needs.
	/// </summary>
	public static string Verschl(string was)
	{
		string text = "";
		string ziffern = "";
		string gedreht = "";
		int code = 0;
		for (int i = 0; i < was.Length; i++)
		{
			code = was[i];
			code += 12;
			ziffern = $"{code:D3}";
			gedreht = ziffern.Substring(2, 1) + ziffern.Substring(0, 1) + ziffern.Substring(1, 1);
			text += gedreht;
		}
		return text;
	}

	/// <summary>
	/// Applies the same encoding to the decimal text of the number, including a leading minus, for
	/// EntschlInt to read back.
	/// </summary>
	public static string VerschlInt(int wasint)
	{
		string text = "";
		string ziffern = "";
		string gedreht = "";
		int code = 0;
		string zahlText = wasint.ToString();
		for (int i = 0; i < zahlText.Length; i++)
		{
			code = zahlText[i];
			code += 12;
			ziffern = $"{code:D3}";
			gedreht = ziffern.Substring(2, 1) + ziffern.Substring(0, 1) + ziffern.Substring(1, 1);
			text += gedreht;
		}
		return text;
	}

	/// <summary>
	/// Reads whole three-digit groups and ignores any leftover characters, moves each group's first
	/// digit back to the end and subtracts 12; "707" becomes "077", then 77, then 65, which is 'A'.
	/// Non-digit characters make int.Parse throw.
	/// </summary>
	public static string Entschl(string was)
	{
		string text = "";
		int gruppen = (int)UnityEngine.Mathf.Round(was.Length / 3);
		int code = 0;
		for (int i = 0; i < gruppen; i++)
		{
			_ = was[i];
			code = int.Parse(was.Substring(i * 3 + 1, 1) + was.Substring(i * 3 + 2, 1) + was.Substring(i * 3, 1));
			code -= 12;
			text += System.Convert.ToChar(code);
		}
		return text;
	}

	/// <summary>
	/// Decodes like Entschl, then parses the result as an integer, so input that does not decode to
	/// a number throws.
	/// </summary>
	public static int EntschlInt(string was)
	{
		string text = "";
		int gruppen = (int)UnityEngine.Mathf.Round(was.Length / 3);
		int code = 0;
		for (int i = 0; i < gruppen; i++)
		{
			_ = was[i];
			code = int.Parse(was.Substring(i * 3 + 1, 1) + was.Substring(i * 3 + 2, 1) + was.Substring(i * 3, 1));
			code -= 12;
			text += System.Convert.ToChar(code);
		}
		return int.Parse(text);
	}

	/// <summary>
	/// Pads only the minutes, so 7 hours and 5 minutes gives "7:05".
	/// </summary>
	public static string getUhrzeitFormatiert(int stunden, int minuten)
	{
		return stunden + ":" + fuehrendeNull(minuten);
	}

	public static string fuehrendeNull(int zahl)
	{
		// Any value of 9 or below gets a zero in front, so 5 gives "05".
		return ((zahl <= 9) ? "0" : "") + zahl;
	}

	/// <summary>
	/// Sets the queue on the renderer's own material instance and on the shared material, so other
	/// renderers using that shared material change too.
	/// </summary>
	public static void Set_RenderQue(UnityEngine.Renderer rend, int nummer)
	{
		rend.material.renderQueue = nummer;
		rend.sharedMaterial.renderQueue = nummer;
	}

	/// <summary>
	/// Scales the rect by its edges. Setting xMin before xMax on an empty rect still gives a width
	/// of xMax minus xMin, because the second setter measures from the first.
	/// </summary>
	public static UnityEngine.Rect MakeRelativRect(UnityEngine.Rect Rectin)
	{
		_ = new UnityEngine.Rect();
		float skalaY = UnityEngine.Screen.height / GUI_Token.native_height;
		float skalaX = UnityEngine.Screen.width / GUI_Token.native_width;
		UnityEngine.Rect result = default(UnityEngine.Rect);
		result.xMin = Rectin.xMin * skalaX;
		result.xMax = Rectin.xMax * skalaX;
		result.yMin = Rectin.yMin * skalaY;
		result.yMax = Rectin.yMax * skalaY;
		return result;
	}

	/// <summary>
	/// The path is under welt/Portraits in the folder above the application's data folder; nothing
	/// happens when the file is absent.
	/// </summary>
	public static void DeleteFile(string fileName)
	{
		string path = UnityEngine.Application.dataPath + "/../welt/Portraits/" + fileName;
		if (System.IO.File.Exists(path))
		{
			System.IO.File.Delete(path);
		}
	}

	/// <summary>
	/// Builds h:mm:ss, m:ss or plain seconds and drops leading parts that are zero. A part is
	/// padded with 0 only when a larger part comes before it, so 65 gives "1:05", 45 gives "45" and
	/// 3725 gives "1:02:05".
	/// </summary>
	public static string getZeitFormatiert(int sekunden)
	{
		int rest = 0;
		int minutenTeil = 0;
		int stundenTeil = 0;
		string text = "";
		rest = sekunden;
		if (rest >= 3600)
		{
			stundenTeil = rest / 3600;
			rest -= 3600 * stundenTeil;
			text = text + stundenTeil + ":";
		}
		if (rest >= 60)
		{
			minutenTeil = rest / 60;
			rest -= 60 * minutenTeil;
			text = ((stundenTeil <= 0 || minutenTeil >= 10) ? (text + minutenTeil + ":") : (text + "0" + minutenTeil + ":"));
		}
		text = ((stundenTeil <= 0 && minutenTeil <= 0 || rest >= 10) ? (text + rest) : (text + "0" + rest));
		return text;
	}
}
