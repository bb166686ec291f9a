/*
 * Keeps a player's received mails in arrival order. Mails are added through receiveMail, pruned by
 * age against the world calendar, and written or read in sequence through LoadClass.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Mailbox
{
	public Mailbox()
	{
		this.m_Mails = new List<Mail>();
		this.ClearMails();
	}

	public int getMailCount()
	{
		return this.m_Mails.Count;
	}

	public void ClearMails()
	{
		this.m_Mails.Clear();
	}

	public Mail getMailAt(int welche)
	{
		if (welche < this.m_Mails.Count)
		{
			return this.m_Mails[welche];
		}
		return null;
	}

	public void receiveMail(uint mailTyp, string[] additionalInfo, int newMailTag = -99, uint newMailJahr = 999u, bool obNeu = true)
	{
		Mail mail = new Mail(mailTyp, additionalInfo, newMailTag, newMailJahr, obNeu);
		this.m_Mails.Add(mail);
		this.newMails = true;
	}

	public void deleteMail(int welche)
	{
		if (welche < this.m_Mails.Count)
		{
			this.m_Mails.RemoveAt(welche);
		}
	}

	/// <summary>
	/// Expired mails are collected first and removed afterwards, because removing items from
	/// m_Mails inside its own foreach would throw. On day 40, a mail from day 30 with a keep period
	/// of 7 has age 10, which exceeds 7, so it is removed; a mail whose age equals the period is
	/// kept.
	/// </summary>
	public void deleteOldMails()
	{
		int aktTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
		List<Mail> list = new List<Mail>();
		list.Clear();
		bool entfernt = false;
		foreach (Mail mail in this.m_Mails)
		{
			int mailTag = mail.m_MailTag;
			if (aktTag - mailTag > Einstellungen.instance.mailVerwahrDauer)
			{
				list.Add(mail);
				entfernt = true;
			}
		}
		foreach (Mail item in list)
		{
			this.m_Mails.Remove(item);
		}
		if (entfernt)
		{
			// The selection is reset only after a removal, because indices into m_Mails may have
			// shifted.
			PCDialog_Mail.GetInstance().ResetSelection();
		}
	}

	public bool checkNewMails()
	{
		bool result = false;
		foreach (Mail mail in this.m_Mails)
		{
			if (mail.isNew)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// As an iterator, this writes nothing until it is enumerated. The count is written first as
	/// one byte, so Load knows how many records follow.
	/// </summary>
	public System.Collections.IEnumerator Save(int vers = 0)
	{
		LoadClass.SaveByte((byte)this.m_Mails.Count);
		foreach (Mail mail in this.m_Mails)
		{
			mail.Save(vers);
		}
		yield return true;
		yield break;
	}

	public void Load(int vers = 0)
	{
		this.m_Mails.Clear();
		int anzahl = LoadClass.LadeByte("m_Mails.Count");
		// One Mail object is reused as a read buffer; receiveMail builds a new Mail from its
		// fields on each pass.
		Mail mail = new Mail();
		for (int i = 0; i < anzahl; i++)
		{
			mail.Load(vers);
			// Loading goes through receiveMail, which keeps each loaded mail's read state.
			this.receiveMail(mail.m_MailType, mail.getAdditionalInfo(), mail.m_MailTag, mail.m_MailJahr, mail.isNew);
		}
	}

	private bool newMails;

	private List<Mail> m_Mails = new List<Mail>();
}
