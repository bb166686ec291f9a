/*
 * Static constant data for negotiations. It holds six help texts explaining how to negotiate with
 * a sponsor, an advertiser, a club, a coach, a male player or a female player; a table of integer
 * factors; and six contract-type constants numbered 0 to 5. The class has no methods, so how these
 * values combine is decided by the code that reads them.
 */
using UnityEngine;

public class Verhandlung_H
{
    /// <summary>
    /// There are six entries. The first four tell the user to watch the partner's face, while the
    /// last two say instead that the player agrees within a set time.
    /// </summary>
    public static string[] s_EVText = new string[]
     {
         "Klicken Sie auf das Auswahlfeld des Vertragsbestandteils, über den Sie verhandeln wollen. Der Sponsor wird dann sein Angebot entsprechend verbessern. Achten Sie dabei auf das Gesicht Ihres Verhandlungspartners. Wenn Sie mit dem Angebot zufrieden sind, bestätigen Sie das Angebot."
         ,
         "Klicken Sie auf das Auswahlfeld des Vertragsbestandteils, über den Sie verhandeln wollen. Der Werber wird dann sein Angebot entsprechend verbessern. Achten Sie dabei auf das Gesicht Ihres Verhandlungspartners. Wenn Sie mit dem Angebot zufrieden sind, bestätigen Sie das Angebot."
         ,
         "Klicken Sie auf das Auswahlfeld des Vertragsbestandteils, über den Sie verhandeln wollen. Der Verein wird dann sein Angebot entsprechend verbessern. Achten Sie dabei auf das Gesicht Ihres Verhandlungspartners. Wenn Sie mit dem Angebot zufrieden sind, bestätigen Sie das Angebot."
         ,
         "Klicken Sie auf das Auswahlfeld des Vertragsbestandteils, über den Sie verhandeln wollen. Der Trainer wird dann seine Forderung verringern. Achten Sie dabei auf das Gesicht Ihres Verhandlungspartners. Wenn Sie mit der Forderung zufrieden sind, bestätigen Sie die Forderung."
         ,
         "Klicken Sie auf das Auswahlfeld des Vertragsbestandteils, über den Sie verhandeln wollen. Das Angebot an den Spieler wird dann entsprechend verbessert. Wenn der Spieler innerhalb der vorgegebenen Zeit mit dem Angebot zufrieden ist, stimmt er dem zu und die Verhandlung wird beendet."
         ,
         "Klicken Sie auf das Auswahlfeld des Vertragsbestandteils, über den Sie verhandeln wollen. Das Angebot an die Spielerin wird dann entsprechend verbessert. Wenn die Spielerin innerhalb der vorgegebenen Zeit mit dem Angebot zufrieden ist, stimmt sie dem zu und die Verhandlung wird beendet."
     };
    /// <summary>
    /// Holds 54 entries in a fixed order, several of them negative; inserting or removing a value
    /// shifts every later index.
    /// </summary>
    public static int[] s_Faktoren = new int[] {
		1000
		,2000
		,2000
		,1500
		,2
		,1111
		,5
		,10
		,1111
		,1000
		,1111
		,1111
		,1111
		,4
		,1111
		,1111
		,1111
		,1111
		,1000
		,8000
		,8000
        ,1000
		,10
		,40
		,-10
		,10
		,1111
		,1000
		,1111
		,1111
		,1111
		,-10
		,1111
		,1111
		,1111
		,1111
		,1000
		,1250
		,1000
		,1111
		,30
		,-70
		,-50
		,50
		,-10
		,1000
		,2000
		,1000
		,1000
		,5
		,1111
		,5
		,10
		,1111
	};
    /// <summary>
    /// Six consecutive constants from 0 to 5. Because they are const, their values are compiled
    /// into the code that uses them, so changing one requires rebuilding that code.
    /// </summary>
    public  const int VT_SPONSOR = 0;
    public const int VT_HALLENWERBUNG = 1;
    public const int VT_NUTZER = 2;
    public const int VT_TRAINER = 3;
    public const int VT_JASPIELER = 4;
    public const int VT_PRIVATSPONSOR = 5;

}
