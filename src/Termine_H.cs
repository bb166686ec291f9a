/*
 * Static lookup tables for 16 appointments: names, one cost share per name, and two text lines
 * with a matching effect value for each name. Nothing here computes anything. The arrays only keep
 * their order in step, so adding or removing an entry in one table shifts every later index
 * relative to its partners.
 */
using UnityEngine;

/// <summary>
/// Termin-H.
/// </summary>
public class Termine_H {

	/// <summary>
	/// Holds 16 values from 1 to 7, one for each entry of s_txt_GTerminName at the same index.
	/// </summary>
	public static int[] s_GTerminKostenAnteil = new int[] {
		2,6,3,5,7,4,2,3,3,5,3,7,1,2,4,2
	};

	public static string[] s_txt_GTerminText = new string[]{
	 	"Das Medieninteresse steigt zu %d %%."
		,
		" 	"
		,
		"Das finanzielle Umfeld steigt zu %d %%."
		,
		" 	"
		,
		"Das Ansehen bei den Fans steigt um %d Punkte."
		,
		"Ein neues Talent kommt zu %d %%."
		,
		"Die Anzahl der Fans steigt zu %d %%."
		,
		"Das Ansehen bei den Fans steigt um %d Punkte."
		,
		"Das Ansehen bei den Fans steigt um %d Punkte."
		,
		"Die Frische sinkt um %d Punkte."
		,
		"Die Frische steigt um %d Punkte."
		,
		"Die Motivation steigt zu %d %%."
		,
		"Die Stimmung steigt um %d Punkte."
		,
		"Die Frische sinkt um %d Punkte."
		,
		"Die Motivation steigt zu %d %%."
		,
		"Die Stimmung steigt um %d Punkte."
		,
		"Die Krankheitszeiten sinken um %d %%."
		,
		"Die Kondition steigt um %d Punkte."
		,
		"Die Stimmung steigt um %d Punkte. "
		,
		"Der Siegeswille steigt um %d Punkte."
		,
		"Die Kondition steigt um %d Punkte."
		,
		"Die Motivation steigt zu %d %%."
		,
		"Die Kondition steigt um %d Punkte."
		,
		"Die Trainingseffizienz verbessert sich um %d %%."
		,
		"Die Trainingseffizienz verbessert sich um %d %%."
		,
		"Die Frische sinkt um %d Punkte."
		,
		"Der Siegeswille steigt um %d Punkte."
		,
		"Die Trainingseffizienz verbessert sich um %d %%."
		,
		"Die Kondition steigt um %d Punkte."
		,
		"Die Frische steigt um %d Punkte."
		, 
		"Ein Testspiel wird ausgetragen."
		, 
		"Bitte Gegner wählen"
	};
	/// <summary>
	/// Has the same length as s_txt_GTerminText (32), so value k lines up with text line k; for
	/// example, 30 at index 11 sits beside a Motivation line.
	/// </summary>
	public static int[] s_GTerminWirkung = new int[] {	   
		7
		,0
		,7
		,0
		,2
		,15
		,5
		,2
		,4
		,-4
		,2
		,30
		,2
		,-2
		,30
		,2
		,10
		,2
		,3
		,3
		,2
		,30
		,2
		,25
		,15
		,-2
		,3
		,25
		,2
		,4
		,1
		,-1
	};
	public static string[] s_txt_GTerminName=new string[]{
	   "Pressekonferenz"
		,
		"Sponsorenpräsentation"
		,
		"Vereinspräsentation"
		,
		"Saisonabschlussfete"
		,
		"Fan-Tag"
		,
		"Mannschaftsausflug"
		,
		"Mannschaftsfete"
		,
		"Motivationsseminar"
		,
		"Spezialkliniksbesuch"
		,
		"Teambuilding-Seminar"
		,
		"Kurztrainingslager"
		,
		"Trainingslager"
		,
		"Intensivtraining"
		,
		"Wettkampfssimulation"
		,
		"Laktatwerttest"
		,
		"Testspiel"
		};

	/// <summary>
	/// Holds 50 entries from 0 to 4, a length unlike that of the 16- and 32-entry tables above.
	/// </summary>
	public static byte[] s_TerminBudgetStart={0,0,0,0,3,1,1,1,1,1,1,1,1,1,3,4,2,2,1,2,2,3,1,2,1,4,3,4,2,2,3,0,0,0,0,0,0,0,1,1,1,1,1,1,1,1,0,0,0,0} ;  
}
