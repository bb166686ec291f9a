/*
 * Shows a mood face for a status value from 0 to 100. Types 0 to 2 are drawn through the scene's
 * UniversalVideoPlayer, type 3 as a static texture. Each Paint maps the status to a face number,
 * and a new clip is started only when that number changes.
 */
using UnityEngine;

public class Stimmungsgesicht
{
	// Name that callers give to m_Typ 2, the female face (as Stimmungsgesicht(2)).
	public enum MimikTypen { FamilieBeraterGesicht = 2 }

	public int m_Typ;

	public Rect m_Pos;

	public Texture2D m_Wappen;

	public int m_Status = 100;

	private bool m_aktiv;

	private int m_gesichtNr = 1;

	private int old_gesichtNr = 1;

	private Texture2D[] gesicht = new Texture2D[7];

	private GUI_Token gui_Token;

	private VIDEO_Token video_Token;

	public UniversalVideoPlayer universalVideoPlayer;

	public bool quadratischesWappen = true;

	public Stimmungsgesicht(int Typ)
	{
		// Needs a GameObject named UniversalVideoPlayer in the scene when constructed.
		universalVideoPlayer = GameObject.Find("UniversalVideoPlayer").GetComponent<UniversalVideoPlayer>();
		gui_Token = GUI_Token.instance;
		video_Token = VIDEO_Token.instance;
		quadratischesWappen = true;
		m_Typ = Typ;
		for (int i = 0; i < gesicht.Length; i++)
		{
			switch (m_Typ)
			{
			case 0:
				gesicht[i] = gui_Token.m_Stimmung_Manager[i];
				break;
			case 1:
				gesicht[i] = gui_Token.m_Stimmung_Spieler[i];
				break;
			case 2:
				gesicht[i] = gui_Token.m_Stimmung_Spielerin[i];
				break;
			case 3:
				gesicht[i] = gui_Token.m_Stimmung_Ailton[i];
				break;
			}
		}
		switch (m_Typ)
		{
		case 0:
			universalVideoPlayer.PlayVideoManager(video_Token.ManagerEmotion[0].clipEmotion[m_gesichtNr], video_Token.bgBuero, true);
			break;
		case 1:
			// Type 1 plays ManagerEmotion[2] and type 2 plays ManagerEmotion[1]; type 3 starts no
			// video.
			universalVideoPlayer.PlayVideoManager(video_Token.ManagerEmotion[2].clipEmotion[m_gesichtNr], video_Token.bgBuero, true);
			break;
		case 2:
			universalVideoPlayer.PlayVideoManager(video_Token.ManagerEmotion[1].clipEmotion[m_gesichtNr], video_Token.bgBuero, true);
			break;
		}
	}

	public void Paint(bool m_akti)
	{
		m_aktiv = m_akti;
		Statusgesicht();
		switch (m_Typ)
		{
		case 0:
		case 1:
		case 2:
			universalVideoPlayer.Paint(m_Pos, m_Wappen, quadratischesWappen);
			break;
		default:
			if (gesicht[m_gesichtNr] != null)
			{
				GUI.DrawTexture(m_Pos, gesicht[m_gesichtNr]);
			}
			break;
		}
	}

	public void Nullstellen()
	{
		// -1 matches no face number, so the next Statusgesicht call restarts the clip even if the
		// face is unchanged.
		old_gesichtNr = -1;
	}

	public void Statusgesicht()
	{
		// An inactive face always shows face 0. Otherwise, for example, status 80 falls in 75 to
		// 84 and gives face 4.
		if (!m_aktiv)
		{
			m_gesichtNr = 0;
		}
		else if (m_Status < 1)
		{
			m_gesichtNr = 0;
		}
		else if (m_Status < 25)
		{
			m_gesichtNr = 1;
		}
		else if (m_Status < 50)
		{
			m_gesichtNr = 2;
		}
		else if (m_Status < 75)
		{
			m_gesichtNr = 3;
		}
		else if (m_Status < 85)
		{
			m_gesichtNr = 4;
		}
		else if (m_Status < 90)
		{
			m_gesichtNr = 5;
		}
		else
		{
			m_gesichtNr = 6;
		}
		if (m_gesichtNr != old_gesichtNr)
		{
			bool loop = true;
			// Face 0 plays once; every other face loops.
			if (m_gesichtNr == 0)
			{
				loop = false;
			}
			switch (m_Typ)
			{
			case 0:
				universalVideoPlayer.PlayVideoManager(video_Token.ManagerEmotion[0].clipEmotion[m_gesichtNr], video_Token.bgBuero, loop);
				break;
			case 1:
				universalVideoPlayer.PlayVideoManager(video_Token.ManagerEmotion[2].clipEmotion[m_gesichtNr], video_Token.bgBuero, loop);
				break;
			case 2:
				universalVideoPlayer.PlayVideoManager(video_Token.ManagerEmotion[1].clipEmotion[m_gesichtNr], video_Token.bgBuero, loop);
				break;
			}
			old_gesichtNr = m_gesichtNr;
		}
	}
}
