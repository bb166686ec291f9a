using System;
using UnityEngine;


/// <summary>
/// Diese Klasse repräsentiert die Mails, die sich im Postfach befinden
/// </summary>
public class Mail
{
	#region Properties
	//MAILTYPE sagt, welche der Texte u.s.w. bei diesem Typ genommen werden müssen

	private UInt32 mailType;
	/// <summary>
	/// The type decides which sender, subject, text and link target Mail_Text produces. Only the
	/// constructor and Load change it.
	/// </summary>
	public UInt32 m_MailType
	{
	    get { return mailType; }
		private set { mailType = value; }
	}

    private UInt32 mailJahr = 0;
	public UInt32 m_MailJahr
	{
        get { return mailJahr; }
        private set { mailJahr = value; }
    }

    private Int32 mailTag = 0;
	public Int32 m_MailTag
	{
        get { return mailTag; }
        private set { mailTag = value; }
    }

	public Boolean isNew = false;

	//hier stehen bis zu drei zusätzliche Info drin, die für den Mail-Text wichtig sein können
	private String[] additionalInfo = new String[3];
	#endregion

	public Mail() {

	}
		
	/// <summary>
	/// The values -99 and 999 act as markers for "use the current day" and "use the start year". A
	/// real day of -99 or a year of 999 therefore cannot be passed explicitly. newAdditionalInfo
	/// must hold at least three entries, or this throws.
	/// </summary>
	public Mail(UInt32 newMailtype, String[] newAdditionalInfo, Int32 newMailTag = -99, UInt32 newMailJahr = 999, Boolean newMail = true) {
		isNew = newMail;
		mailType = newMailtype;
		// den Standard-Tag/-Jahr setzen, falls nicht anders übergeben
		if (newMailTag == -99) { mailTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag; } else { mailTag = newMailTag; }
		if (newMailJahr == 999) { mailJahr = Main.instance.GetSpielewelt().m_Startjahr; } else { mailJahr = newMailJahr; }

		for (Int32 i = 0; i < 3; i++) {
			additionalInfo[i] = newAdditionalInfo[i];
		}
	}
	
	// diese Funktion gibt je nach welche (Absender, Datum, Betreff) den entsprechenden String zurück, oder in letzterem Fall einfach den Überschriftentext
	public String getCaptionString(Int32 welche, Boolean nurUeberschriften=false) {
		String ergebnis = "";
		if (nurUeberschriften) {
			switch (welche) {
			case 0: ergebnis = Sprache.Text2(123).ToUpper() + ":"; break;
			case 1: ergebnis = Sprache.Text2(124).ToUpper() + ":"; break;
			case 2: ergebnis = Sprache.Text2(125).ToUpper() + ":"; break;
			}
		}
		else {
			switch (welche) {
			case 0: ergebnis = Mail_Text.getMailSender((Int32)mailType, additionalInfo); break;
			// mailTag is turned into a date string by the world calendar.
			case 1: ergebnis = Main.instance.GetSpielewelt().weltKalender.getTagGetDatumString(mailTag); break;
			case 2: ergebnis = Mail_Text.getMailSubject((Int32)mailType, additionalInfo); break;
			}
		}
		return ergebnis;
	}
	
	// diese Funktion gibt den Betreff-String zurück
	public String getPreviewString() {
		return Mail_Text.getMailSubject((Int32)mailType, additionalInfo);
	}
	
	// diese Funktion gibt den Mail-Text-String zurück
	public String getMailString(Int32 welcher = 0) {
		return Mail_Text.getMailText((Int32)mailType, additionalInfo, welcher);
	}
	
	// diese Funktioni liefert einen Fall, der die für die Mail angegebene "Linkziel"-Funktion bestimmt
	public Mail_Text.LinkZiel getMailLinkziel(Int32 welcher = 0) {
		return Mail_Text.getMailLinkziel((Int32)mailType, welcher);
	}
	
	// diese Funktion gibt das Array (und damit die AdditionalInfo) zurück
	public String[] getAdditionalInfo() {
		// This returns the internal array itself, so changes by the caller alter the mail.
		return additionalInfo;
	}
	
	//Spielstand laden/Spielstand abspeichern	
	public void Save(Int32 vers = 0) {
		// The field order here is type, year, day, isNew, then three strings. Load reads in
		// exactly this order.
		LoadClass.SaveUInt(mailType);
		LoadClass.SaveUInt(mailJahr);
		LoadClass.SaveInt(mailTag);
		LoadClass.SaveByte(Convert.ToByte(isNew));
		for (Int32 i = 0; i < 3; i++) {
			LoadClass.SaveString(additionalInfo[i]);
		}
	}
	
	public void Load(Int32 vers = 0) {
		mailType = LoadClass.LadeUInt("mailType");
		mailJahr = LoadClass.LadeUInt("mailJahr");
		mailTag = LoadClass.LadeInt("mailTag");
		// isNew is stored as one byte, 0 or 1.
		isNew = Convert.ToBoolean(LoadClass.LadeByte("isNew"));
		for (Int32 i = 0; i < 3; i++) {
			additionalInfo[i] = LoadClass.LadeString("additionalInfo[" + i + "]");
		}
	}
}
