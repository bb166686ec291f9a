using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Listen der Interviewfragen an den Nutzer
/// </summary>
public class NutzerInterview : MonoBehaviour
{
	/// <summary>
	/// The interview questions are kept as three separate lists: general, private and sport.
	/// </summary>
	public List<NAktionen> m_Interviewfragen = new List<NAktionen>();
	public List<NAktionen> m_Interviewfragen_Privat = new List<NAktionen>();
	public List<NAktionen> m_Interviewfragen_Sport = new List<NAktionen>();
}
