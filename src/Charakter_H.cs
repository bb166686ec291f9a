/*
 * Turns character traits into game effects. GetCharakterWirkung scores how far a Nutzer's usable
 * traits push one attribute up or down. getCharakterWirkungenStrings lists the localized effect
 * texts for one side of one trait. Neither method keeps state. The score is a small signed count
 * that callers must scale themselves. The text list comes from Sprache lookups keyed by number.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class Charakter_H {
    ///<summary>
    /// Hilfsmethode für Spieler und Manager um zu sehen ob sie eine
    /// positive bzw negative Wirkung auf eine bestimmte Sache haben
    ///</summary>
	public static int GetCharakterWirkung(Enums.attribut wunschWirkung,Nutzer nutzer)
	{
		int wirkung =0;
		switch(wunschWirkung)
		{
		case Enums.attribut.Fouls: // Spielerwirkung
			// The bool passed to hatNutzbareCharaktereigenschaft selects which side of the paired
			// trait is checked. The inline comments show this: for anfuehrerStur, true counts as
			// Anführer and false as Stur.
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.willensstarkRuecksichtslos,false))	wirkung++;        // willensstark-rücksichtslos
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.kaempferHitzkopf,false))wirkung++;                  // kämpfer-hitzkopf
			break;
		// Player-effect cases give only non-negative results: Fouls 0 to 2; FoulOpfer,
		// genesungszeit, bonusheim and abzugAuswaerts 0 to 1.
		case Enums.attribut.FoulOpfer: // Spielerwirkung
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.selbstbewusstArrogant,false))wirkung++; // arrogant
			break;
		case Enums.attribut.genesungszeit: //Spielerwirkung
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.willensstarkRuecksichtslos,true))wirkung++;        // willensstark-rücksichtslos
			break;
		case Enums.attribut.bonusheim: //Spielerwirkung
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.vereinsidolHeimspieler,true))wirkung++;
			break;
		// Ranges from -4 to +3. Because anfuehrerStur is checked on both sides, the two would
		// cancel if both report usable.
		case Enums.attribut.hierachie: // Managerwirkung
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.anfuehrerStur,true))wirkung++;        // Anführer
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.vereinsidolHeimspieler,true))wirkung++;
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.sensibelAengstlich,true))wirkung++;
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.kreativspielerEgoist,false))wirkung--;        // Egoist
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.willensstarkRuecksichtslos,false))wirkung--;        // willensstark-rücksichtslos
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.ehrlichUnruheherd,false))wirkung--;        // Unruheherd
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.anfuehrerStur,false))wirkung--;				// Stur
			break;
		// Both monatszeit and glueck range from -1 to +1.
		case Enums.attribut.monatszeit://Managerwirkung
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.ehrgeizigUnzufrieden,true))wirkung++;        // Ehrgeizig
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.nervenstarkPhlegmatisch,false))wirkung--;        // Phlegmatisch
			break;
		// Ranges from -3 to +2.
		case Enums.attribut.partnerglueck: // Managerwirkung
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.sensibelAengstlich,true))wirkung++;
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.ehrlichUnruheherd,true))wirkung++;
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.kreativspielerEgoist,false))wirkung--;        // Egoist
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.willensstarkRuecksichtslos,false))wirkung--;        // willensstark-rücksichtslos
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.selbstbewusstArrogant,false))wirkung--;        // arrogant
			break;
		case Enums.attribut.glueck: // Managerwirkung
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.frohnaturSkandalspieler,true))wirkung++;        // Frohnatur
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.ehrgeizigUnzufrieden,false))wirkung--;        // Unzufrieden
			break;
		case Enums.attribut.abzugAuswaerts: // Spielerwirkung
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.vereinsidolHeimspieler,false))wirkung++;        // Heimspieler  
			break;
                // Ranges from 0 to 2.
                case Enums.attribut.Natnominierung: // Managerwirkung
                        if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.zuverlaessigBerechenbar,true))wirkung++;
			if(nutzer.hatNutzbareCharaktereigenschaft(Enums.Charakter.anfuehrerStur,true))wirkung++;
			break;
		default:
			break;
		}
		return wirkung;
	}

    ///<summary>
    /// Gibt die Wirkung die ein einzelner char auf nen Spieler hat
    ///</summary>
    public static List<string> getCharakterWirkungenStrings(Enums.Charakter welches, bool positiv)
    {
        // A new list is built on every call, so the caller owns it. A trait with no case returns
        // it empty.
        List<string> liste;
        liste = new List<string>();
        liste.Clear();
        // Each case adds one to three texts. The same text number can appear under several traits
        // and sides, for example Text(576).
        switch (welches)
        {
                case Enums.Charakter.anfuehrerStur:
			// Text and Text2 are separate lookups. A number is meaningful only together with the
			// method it is passed to.
			if(positiv){liste.Add(Sprache.Text(576));	liste.Add(Sprache.Text2(52));
			}else{ liste.Add(Sprache.Text(576)); }
			break;
                case Enums.Charakter.selbstbewusstArrogant:
			if(positiv) { liste.Add(Sprache.Text(77)); liste.Add(Sprache.Text(76)); 	}
			else { liste.Add(Sprache.Text2(69)); }
			     break;
                case Enums.Charakter.sensibelAengstlich:
			if(positiv) { liste.Add(Sprache.Text2(9));  liste.Add(Sprache.Text(576));
			}else {liste.Add(Sprache.Text(77));liste.Add(Sprache.Text( 76));liste.Add(Sprache.Text( 81));}
			break;
                case Enums.Charakter.ehrlichUnruheherd:
			if(positiv){liste.Add(Sprache.Text2(9)); liste.Add(Sprache.Text2(10));}
			else{liste.Add(Sprache.Text(576) );}
			break;
                case Enums.Charakter.vereinsidolHeimspieler:
			if(positiv){ liste.Add(Sprache.Text(576)); liste.Add( Sprache.Text2(49));
			} else{liste.Add( Sprache.Text2(50) );}
			break;
                case Enums.Charakter.frohnaturSkandalspieler:
			if(positiv) {liste.Add(Sprache.Text2(10));}
			else {liste.Add( Sprache.Text2(53));}
			break;
                case Enums.Charakter.kaempferHitzkopf:
			if(positiv){liste.Add( Sprache.Text2(54));}
			else {liste.Add(Sprache.Text2(51)); liste.Add(Sprache.Text2(53));}
			break;
                case Enums.Charakter.nervenstarkPhlegmatisch:
			if(positiv) {liste.Add( Sprache.Text(77)); liste.Add(Sprache.Text(76));        }
			else {liste.Add( Sprache.Text2(48));}
			break;
                case Enums.Charakter.kreativspielerEgoist:
			if(positiv){liste.Add( Sprache.Text(76)); liste.Add( Sprache.Text(1069)); liste.Add(Sprache.Text(81));
			}else {
                            liste.Add(Sprache.Text2(9)); liste.Add(Sprache.Text(576));
			}
			break;
                case Enums.Charakter.willensstarkRuecksichtslos:
			if(positiv){liste.Add(Sprache.Text(1069)); liste.Add(Sprache.Text(81)); liste.Add(Sprache.Text2( 55)); } else { liste.Add( Sprache.Text2(9) ); liste.Add(Sprache.Text(576));
			 liste.Add(Sprache.Text2(51)); }
			break;
                case Enums.Charakter.zuverlaessigBerechenbar:
			if(positiv){liste.Add( Sprache.Text2(52)); }
			else {liste.Add( Sprache.Text(1069)); }

			break;
		// Both sides of ehrgeizigUnzufrieden add exactly one text.
		case Enums.Charakter.ehrgeizigUnzufrieden:
			if(positiv){liste.Add( Sprache.Text2(48)); }
			else { liste.Add( Sprache.Text2(10)); }			
                       break;
        }
        return liste;
    }
}
