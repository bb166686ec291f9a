/*
 * Holds at most one pending popup notification for a player and can also place it in the player's
 * mailbox as a type 11 mail. NotifyNutzer stores the text and sets the pending flag, and a later
 * call to NotifyNutzer overwrites both. paintNotificationPopup draws the popup, clears the flag
 * once Paint returns 1 and applies any typed input.
 */
using UnityEngine;

public class NutzerNotification
{
	public NutzerNotification()
	{
		this.notificationLiegtVor = false;
		this.inputZiel = NutzerNotification.notificationInputZiel.keines;
		this.mitInputfeld = false;
		this.notificationPopup = new ButtonPopup(2, new Rect(0f, 0f, 0f, 0f), "", "");
		this.inputNotificationPopup = new ButtonInputPopup(2, new Rect(0f, 0f, 0f, 0f), "", "");
	}

	public bool m_notificationLiegtVor
	{
		get
		{
			return this.notificationLiegtVor;
		}
	}

	/// <summary>
	/// A mail is sent for nurMail and mailUndPopup, and the popup is used for nurPopup,
	/// mailUndPopup and anrufUndPopup. For keine and nurAnruf, only the input target changes. The
	/// popup shows text followed by nurPopupText, while the mail body holds text alone.
	/// </summary>
	public void NotifyNutzer(Nutzer wer, NutzerNotification.notificationArt wie, string ueberschrift, string absender, string text, string nurPopupText = "", NutzerNotification.notificationInputZiel newInputZiel = NutzerNotification.notificationInputZiel.keines, string inputVorbelegung = "")
	{
		this.inputZiel = newInputZiel;
		if (this.inputZiel != NutzerNotification.notificationInputZiel.keines)
		{
			this.mitInputfeld = true;
		}
		else
		{
			this.mitInputfeld = false;
		}
		if (wie == NutzerNotification.notificationArt.nurMail || wie == NutzerNotification.notificationArt.mailUndPopup)
		{
			// The order matters: Mail_Text reads the subject, sender and body of type 11 from
			// indices 0, 1 and 2.
			string[] mailInfo = new string[3];
			mailInfo[0] = ueberschrift;
			mailInfo[1] = absender;
			mailInfo[2] = text;
			wer.m_Mailbox.receiveMail(11u, mailInfo, -99, 999u, true);
		}
		if (wie == NutzerNotification.notificationArt.nurPopup || wie == NutzerNotification.notificationArt.mailUndPopup || wie == NutzerNotification.notificationArt.anrufUndPopup)
		{
			this.notificationLiegtVor = true;
			if (!this.mitInputfeld)
			{
				this.notificationPopup.setText(text + " " + nurPopupText);
				this.notificationPopup.setUeberschrift(ueberschrift);
			}
			else
			{
				this.inputNotificationPopup.setText(text + " " + nurPopupText);
				this.inputNotificationPopup.setUeberschrift(ueberschrift);
				Debug.Log("inputVorbelegung: " + inputVorbelegung);
				this.inputNotificationPopup.inputfeld.m_Text = inputVorbelegung;
			}
		}
	}

	public bool paintNotificationPopup(Nutzer tempNutzer)
	{
		if (!this.mitInputfeld)
		{
			this.notificationPopup.SetPos(Trainingswerte_Schirm.GetInstance().Positions[52]);
			// TestBott.entwicklerTurbo closes the plain popup without waiting for Paint. It never
			// closes the input popup, which always waits for Paint to return 1.
			if (this.notificationPopup.Paint(false) == 1 || TestBott.entwicklerTurbo)
			{
				this.notificationLiegtVor = false;
				return true;
			}
		}
		else
		{
			this.inputNotificationPopup.SetPos(Trainingswerte_Schirm.GetInstance().Positions[52]);
			if (this.inputNotificationPopup.Paint(false) == 1)
			{
				// For the kindername target, the typed text goes to kindTaufen; the input state is
				// then cleared along with the pending flag.
				if (this.inputZiel == NutzerNotification.notificationInputZiel.kindername)
				{
					tempNutzer.privatLeben.kindTaufen(this.inputNotificationPopup.inputfeld.m_Text);
				}
				this.inputZiel = NutzerNotification.notificationInputZiel.keines;
				this.mitInputfeld = false;
				this.notificationLiegtVor = false;
				return true;
			}
		}
		return false;
	}

	private bool notificationLiegtVor;

	private ButtonPopup notificationPopup;

	private ButtonInputPopup inputNotificationPopup;

	private bool mitInputfeld;

	private NutzerNotification.notificationInputZiel inputZiel;

	public enum notificationArt
	{
		keine,
		nurMail,
		nurPopup,
		nurAnruf,
		mailUndPopup,
		anrufUndPopup
	}

	public enum notificationInputZiel
	{
		keines,
		kindername
	}
}
