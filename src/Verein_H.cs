/*
 * Static club helpers for game and UI. A comparer orders Verein objects by a team metric. Lookups
 * pick the crest or flag and the sponsor images for the current match, choosing the home user in
 * multiplayer, otherwise the own club on a home game and the next opponent away. Further helpers
 * build club-name abbreviations, draw a weighted random position, map colour numbers to colours,
 * and test whether a club is a user's team, a user's amateur side or a national team.
 * leerMannschaft is a shared sentinel compared by reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;
    /// <summary>
    /// The sort key comes from the static typ, which every instance shares, so it must be set
    /// before sorting and a later change affects every user of this comparer.
    /// </summary>
    class VereinSortWerte : IComparer<Verein>
    {
        public enum VereinwerteTyp { Staerke, AbwehrStaerke, MittelfeldStaerke, SturmStaerke, TorwartStaerke, Alter, Marktwert, Follower };
        public static VereinwerteTyp typ;

        /// <summary>
        /// Compares c2 to c1, so sorting is descending. With strength 70 for c1 and 80 for c2, the
        /// result is positive and the 80 club comes first. Midfield, attack and goalkeeper averages
        /// come from m_mannschaftsAufstellung, the rest from m_mannschaft.
        /// </summary>
        public int Compare(Verein c1, Verein c2)
        {
            int result = 0;

            switch (typ)
            {
                case VereinwerteTyp.Staerke:
                    result = c2.m_mannschaft.GetStaerkeDurchschnitt().CompareTo(c1.m_mannschaft.GetStaerkeDurchschnitt());
                    break;

                case VereinwerteTyp.AbwehrStaerke:
                    result = c2.m_mannschaft.GetStaerkeDurchschnittAbwehr().CompareTo(c1.m_mannschaft.GetStaerkeDurchschnittAbwehr());
                    break;

                case VereinwerteTyp.MittelfeldStaerke:
                    result = c2.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittMittelfeld().CompareTo(c1.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittMittelfeld());
                    break;

                case VereinwerteTyp.SturmStaerke:
                    result = c2.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittSturm().CompareTo(c1.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittSturm());
                    break;
                case VereinwerteTyp.TorwartStaerke:
                    result = c2.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittTW().CompareTo(c1.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittTW());
                    break;

                case VereinwerteTyp.Alter:
                    result = c2.m_mannschaft.GetAlterDurchschnitt().CompareTo(c1.m_mannschaft.GetAlterDurchschnitt());
                    break;

                case VereinwerteTyp.Marktwert:
                    result = c2.m_mannschaft.GetMarktwertGesamt().CompareTo(c1.m_mannschaft.GetMarktwertGesamt());
                    break;

                case VereinwerteTyp.Follower:
                    result = c2.m_mannschaft.GetFollowerGesamt().CompareTo(c1.m_mannschaft.GetFollowerGesamt());
                    break;
            }
            return result;
        }

    }

    public class Verein_H
    {


        /// <summary>
        /// holt das Wappen vom dem aktuellen spiel als GUIStyle-Background
        /// </summary> 
        public static Texture2D GetWappenFahne()
        {
            // gegner holds a nation id used as an index into GUI_Token.instance.Fahnen. ob_quer
            // and ob_quergegner receive GetVereinswappen's ref flag, which this method does not
            // pass on.
            int gegner = 0;
            bool ob_quer = false;
            Texture2D result = null;
            if (Game.getcurrentPlayer() == null)
                return null;
            // In the game_torwand scene mode the own club's crest is returned whatever the next
            // opponent is.
            if (GameStarter.instance.SceneMode == "game_torwand")
            {
                result = Wappen_Token.GetVereinswappen(Game.getcurrentPlayer().m_SpielVerein, ref ob_quer);
                return result;
            }


            // For an international match, a user nation hosting the match gives a flag lookup;
            // away, the opponent's m_nextGegner goes to GetVereinswappen instead.
            if (Game.getcurrentPlayer().m_NutzerNextGegner.istLaenderspiel)
            {
                if (Game.istMultiplayerSpiel)
                {
                    gegner = Game.pNutzerHeim.m_NationID;
                    result = GUI_Token.instance.Fahnen[gegner];
                }
                else if (Game.getcurrentPlayer().m_NutzerNextGegner.istHeimspiel)
                {
                    gegner = Game.getcurrentPlayer().m_NationID;
                    result = GUI_Token.instance.Fahnen[gegner];
                }
                else
                {
                    result = Wappen_Token.GetVereinswappen(Game.getcurrentPlayer().m_NutzerNextGegner.m_nextGegner, ref ob_quer);
                }

            }
            else
            {
                bool ob_quergegner = false;
                // Club matches use the same host selection as above but always return a crest.
                if (Game.istMultiplayerSpiel)
                {
                    result = Wappen_Token.GetVereinswappen(Game.pNutzerHeim.m_SpielVerein, ref ob_quergegner);
                }
                else if (Game.getcurrentPlayer().m_NutzerNextGegner.istHeimspiel)
                {
                    result = Wappen_Token.GetVereinswappen(Game.getcurrentPlayer().m_SpielVerein, ref ob_quergegner);
                }
                else
                {
                    result = Wappen_Token.GetVereinswappen(Game.getcurrentPlayer().m_NutzerNextGegner.m_nextGegner, ref ob_quergegner);
                }
            }




            return result;
        }
        /// <summary>
        /// holt die Sponsorfahne vom dem aktuellen Spiel als GUIStyle-Background
        /// </summary> 
        public static List<Texture2D> GetSponsoren()
        {
            // Returns null without a current player, but an empty list when no sponsor resolves,
            // so callers must handle both. Sponsor ids that getSponsorMitUID cannot find are
            // skipped.
            List<Texture2D> textures = new List<Texture2D>();
            if (Game.getcurrentPlayer() == null)
                return null;
            Sponsor sponsor = null;

            // In game_torwand mode the own club's sponsors are used only if at least one resolved.
            // Otherwise control falls through to the normal host selection, which fills the same,
            // still empty list.
            if (GameStarter.instance.SceneMode == "game_torwand")
            {
                for (int i = 0; i < Game.getcurrentPlayer().m_SpielVerein.m_SponsorenNr.Length; i++)
                {
                    sponsor = Main.instance.GetSpielewelt().m_Firmen.getSponsorMitUID(Game.getcurrentPlayer().m_SpielVerein.m_SponsorenNr[i]);
                    if (sponsor != null)
                        textures.Add(sponsor.GetBMP());
                }
                if (textures.Count > 0)
                    return textures;
            }



            // Host selection mirrors GetWappenFahne: home user in multiplayer, own club on a home
            // game, next opponent otherwise.
            if (Game.istMultiplayerSpiel)
            {
                for (int i = 0; i < Game.pNutzerHeim.m_SpielVerein.m_SponsorenNr.Length; i++)
                {
                    sponsor = Main.instance.GetSpielewelt().m_Firmen.getSponsorMitUID(Game.pNutzerHeim.m_SpielVerein.m_SponsorenNr[i]);
                    if (sponsor != null)
                        textures.Add(sponsor.GetBMP());
                }
            }
            else if (Game.getcurrentPlayer().m_NutzerNextGegner.istHeimspiel)
            {
               for(int i = 0;i <Game.getcurrentPlayer().m_SpielVerein.m_SponsorenNr.Length;i++)
               {
                   sponsor = Main.instance.GetSpielewelt().m_Firmen.getSponsorMitUID(Game.getcurrentPlayer().m_SpielVerein.m_SponsorenNr[i]);
                   if (sponsor != null)
                       textures.Add(sponsor.GetBMP());
               }
            }
            else
            {
                for (int i = 0; i < Game.getcurrentPlayer().m_NutzerNextGegner.m_nextGegner.m_SponsorenNr.Length; i++)
                {
                    sponsor = Main.instance.GetSpielewelt().m_Firmen.getSponsorMitUID(Game.getcurrentPlayer().m_NutzerNextGegner.m_nextGegner.m_SponsorenNr[i]);
                    if (sponsor != null)
                        textures.Add(sponsor.GetBMP());
                }
            }
            return textures;
        }





        /// <summary>
        /// gibt zu einem übergebenen Vereinsnamen Kurz-Informationen(Kürzel) zurück (z.B: FC Bayern München --> FBM)
        /// </summary> 
        public static string GetKurzformVonName(string Name)
        {
            // Splits Name at single spaces and uses at most the first three pieces. A piece of one
            // or two characters is copied whole, and a longer one contributes its first character.
            // Trace: "SV Nord Stadt Ost" gives pieces SV, Nord, Stadt, Ost and the result "SVNS".
            // An empty name gives "".
            int i = 0;
            int l = 0;
            int j = 0;
            string sz, zeichen;
            List<string> w = new List<string>();

            l = Name.Length;

            sz = "";
            // A space always stores the current piece, even an empty one, so leading or doubled
            // spaces create empty pieces that add nothing but still count toward the three-piece
            // limit. The last piece is stored once the index reaches the end, if it is not empty.
            while (i < l)
            {
                zeichen = Name.Substring(i, 1);
                if (zeichen == " ")
                {
                    w.Add(sz);
                    sz = "";
                }
                else
                {
                    sz = sz + zeichen;
                }
                i = i + 1;
                if ((i >= l) && (sz.Length > 0))
                {
                    w.Add(sz);
                    sz = "";
                }
            }
            l = w.Count;

            i = 0;
            // Maximal 3
            if (l > 3)
                l = 3;
            sz = "";
            while (i < l)
            {
                j = w[i].Length;
                if ((j > 0) && (j < 3))
                {
                    sz = sz + w[i];
                }
                else if (j > 0)
                {
                    sz = sz + w[i].Substring(0, 1);
                }
                i = i + 1;
            }

            return sz;
        }

        /// <summary>
        /// Gibt eine zufällige Position auf den man sich resultierend aus der Positionsverteilung befindet
        /// </summary> 
        public static byte GetRandomPosition()
        {
            // Walks the running sums of s_Positionsverteilung (14, 21, 28, 46, ...) and returns
            // the first index whose sum exceeds zufall. For example, zufall 20 fails at 14 and
            // passes at 21, giving position 1. If no sum exceeds it, 3 is returned. t is a byte,
            // and the full sum, 136, still fits.
            int zufall = RandN.Int(100);
            byte t = 0;

            for (int i = 0; i < 9; i++)
            {
                t += s_Positionsverteilung[i];
                if (zufall < t)
                    return (byte)i;
            }
            return 3;
        }

        /// <summary>
        /// ergibt zu einer Trikotfarben-Nummer eine Color
        /// </summary> 
        public static UnityEngine.Color GetRGBvonFarbNummer(int nr)
        {
            // Numbers 0 to 25 encode red, green and blue as base-3 digits, nr = 9r + 3g + b, each
            // digit picking 0, 127 or 254: 14 = 9 + 3 + 2 gives (127, 127, 254). 26 gives (255,
            // 255, 255); any other number returns the default Color, with every channel including
            // alpha at zero.
            Color color = new Color();
            switch (nr)
            {
                case 0:
                    color = HF.RGBzuFarbe(0, 0, 0);
                    break;
                case 1:
                    color = HF.RGBzuFarbe(0, 0, 127);
                    break;
                case 2:
                    color = HF.RGBzuFarbe(0, 0, 254);
                    break;
                case 3:
                    color = HF.RGBzuFarbe(0, 127, 0);
                    break;
                case 4:
                    color = HF.RGBzuFarbe(0, 127, 127);
                    break;
                case 5:
                    color = HF.RGBzuFarbe(0, 127, 254);
                    break;
                case 6:
                    color = HF.RGBzuFarbe(0, 254, 0);
                    break;
                case 7:
                    color = HF.RGBzuFarbe(0, 254, 127);
                    break;
                case 8:
                    color = HF.RGBzuFarbe(0, 254, 254);
                    break;
                case 9:
                    color = HF.RGBzuFarbe(127, 0, 0);
                    break;
                case 10:
                    color = HF.RGBzuFarbe(127, 0, 127);
                    break;
                case 11:
                    color = HF.RGBzuFarbe(127, 0, 254);
                    break;
                case 12:
                    color = HF.RGBzuFarbe(127, 127, 0);
                    break;
                case 13:
                    color = HF.RGBzuFarbe(127, 127, 127);
                    break;
                case 14:
                    color = HF.RGBzuFarbe(127, 127, 254);
                    break;
                case 15:
                    color = HF.RGBzuFarbe(127, 254, 0);
                    break;
                case 16:
                    color = HF.RGBzuFarbe(127, 254, 127);
                    break;
                case 17:
                    color = HF.RGBzuFarbe(127, 254, 254);
                    break;
                case 18:
                    color = HF.RGBzuFarbe(254, 0, 0);
                    break;
                case 19:
                    color = HF.RGBzuFarbe(254, 0, 127);
                    break;
                case 20:
                    color = HF.RGBzuFarbe(254, 0, 254);
                    break;
                case 21:
                    color = HF.RGBzuFarbe(254, 127, 0);
                    break;
                case 22:
                    color = HF.RGBzuFarbe(254, 127, 127);
                    break;
                case 23:
                    color = HF.RGBzuFarbe(254, 127, 254);
                    break;
                case 24:
                    color = HF.RGBzuFarbe(254, 254, 0);
                    break;
                case 25:
                    color = HF.RGBzuFarbe(254, 254, 127);
                    break;
                case 26:
                    color = HF.RGBzuFarbe(255, 255, 255);
                    break;
            }

            return color;
        }
	/// <summary>
        /// ermittelt, ob die übergebene Mannschaft (pMannschaft) Spielmannschaft eines Nutzers ist
        /// </summary> 
        public static bool obSpielmannschaft ( Verein pMannschaft, bool Allstartest = false)
        {
            // Reference match against the club and national team of the first
            // Game.MitspielerAnzahl users.
            for (int i = 0; i< Game.MitspielerAnzahl; i++)
            {
                if (pMannschaft == Game.nutzer[i].m_SpielVerein || pMannschaft == Game.nutzer[i].m_Nationalteam)
                {
                    return true;
                }

            }
            return false;
        }
        /// <summary>
        /// ermittelt, ob die übergebene Mannschaft (pMannschaft) Spielmannschaft eines Nutzers ist
        /// </summary> 
        public static bool obSpielmannschaftNutzer(Verein pMannschaft, ref Nutzer pNutzer, bool Allstartest = false)
        {
            // Same test as obSpielmannschaft, but the first matching user is written to pNutzer;
            // with no match pNutzer keeps its previous value.
            for (int i = 0; i < Game.MitspielerAnzahl; i++)
            {
                if (pMannschaft == Game.nutzer[i].m_SpielVerein || pMannschaft == Game.nutzer[i].m_Nationalteam)
                {
                    pNutzer = Game.nutzer[i];
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Returns the first user whose club or national team is pMannschaft, or null.
        /// </summary>
        public static Nutzer NutzervonVerein(Verein pMannschaft)
        {
            for (int i = 0; i < Game.MitspielerAnzahl; i++)
            {
                if (pMannschaft == Game.nutzer[i].m_SpielVerein || pMannschaft == Game.nutzer[i].m_Nationalteam)
                {
                    return Game.nutzer[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Überprüft, ob wenn pMannschaft als Amateurnmannschaft sich in etwaige Nutzermannschaft irgendwo hochspielen möchte
        /// </summary> 
        public static bool obSpielerAmateurmannschaft(Verein pMannschaft)
        {
            // The sentinel is never an amateur side, and users whose club is the sentinel are
            // skipped. The match is by name: pMannschaft.m_Name must equal the user club's
            // m_Amateure.
            if (pMannschaft == leerMannschaft)
                return false;
            for (int i = 0; i < Game.MitspielerAnzahl; i++)
            {
                if (Game.nutzer[i].m_SpielVerein != leerMannschaft)
                {
                    if (pMannschaft.m_Name == Game.nutzer[i].m_SpielVerein.m_Amateure)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
	
	 /// <summary>
        /// ergibt true, falls diese Mannschaft Nationalmannschaft ist, ansonsten false
        /// </summary> 
        public static bool ObNationalmannschaft(Verein pMannschaft)
        {
            // Reference search through every nation of every continent; the first match returns
            // true, and a full miss scans all nations.
            Welt weltenAdresse = Main.instance.GetSpielewelt();
            int i = 0;
            int j = 0;
            int k = 0;

            //zuerst herausfinden, wie viele Kontinente es gibt
            k = weltenAdresse.m_Kontinente.Count;
            for (int l = 0; l < k; l++)
            {
                j = weltenAdresse.m_Kontinente[l].m_Nationen.GetSize();
                for (i = 0; i < j; i++)
                {
                    if (weltenAdresse.m_Kontinente[l].m_Nationen.GetAt(i).m_Nationalteam == pMannschaft)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region Positionstypen
        /// <summary>
        /// Thirteen fixed points: six with distinct coordinates, then seven stacked at x 0 with y
        /// rising in steps of about 21.
        /// </summary>
        public static Point[] s_AngAufstPunkte = new Point[]
		{
			new Point(220,40), 
			new Point(190,75), 
			new Point(135,110), 
			new Point(98,75), 
			new Point(92,40), 
			new Point(160,5),
			new Point(0,0),
			new Point(0,21),
			new Point(0,42),
			new Point(0,62),
			new Point(0,83),
			new Point(0,103),
			new Point(0,124),
		};
		/// <summary>
		/// Six blocks of seven points, each block starting with (105,285), so a block's first entry
		/// sits at an index that is a multiple of seven.
		/// </summary>
		public static Point[] s_AbwAufstPunkte = new Point[]
		{
			new Point(105,285),
			new Point(220,260),
			new Point(190,225), 
			new Point(65,190), 
			new Point(30,225), 
			new Point(5,260), 
			new Point(160,190),
			
			new Point(105,285),
			new Point(220,260),
			new Point(205,225), 
			new Point(110,220), 
			new Point(15,225), 
			new Point(5,260), 
			new Point(115,175),
			
			new Point(105,285),
			new Point(220,260),
			new Point(180,190), 
			new Point(65,225), 
			new Point(40,190), 
			new Point(5,260), 
			new Point(160,225),
			
			new Point(105,285),
			new Point(220,260),
			new Point(200,205),
			new Point(110,220), 
			new Point(20,205), 
			new Point(5,260), 
			new Point(110,175),
			
			new Point(105,285),
			new Point(220,245),
			new Point(200,190),
			new Point(110,220),
			new Point(20,190),
			new Point(5,245),
			new Point(110,175),

			new Point(105,285),
			new Point(220,230),
			new Point(200,190),
			new Point(110,220),
			new Point(20,190),
			new Point(5,230),
			new Point(110,175),

		};

		//bestimmt wie sich diese Spieler auf die Positionen aufteilen
		public static byte[] s_Positionsverteilung = { 14, 7, 7, 18, 18, 18, 18, 18, 18 };

		/// <summary>
		/// Indexed lookup in which true marks an index as offensive. The inline labels name only
		/// some entries, so count positions by index, not by label.
		/// </summary>
		public static bool[] s_OffensiveSpieler = {
			false,	//Torwart
			false,  //Mitte 
			false,  //Außen 
			false,  //Abwehr
			false, 
			false, 
			false, 
			false, 
			false, 
			false,  //Mittelfeld
			false, 
			true,   //offensveMitte 
			false, 
			true,   //offAußen 
			false, 
			true,   //offAbwehr
			false, 
			false,
			false, 
			true,   //offMittelfelder
			false,  
			true,   
			false, 
			true,   
			false, 
			true,  
			false, 
			true,  
			false, 
			true,   
			true, 
			true, 
			false, 
			true, 
			true, 
			true   
		};

        /// <summary>
        /// Shared sentinel club built with a null argument. Code here compares against it by
        /// reference, so replacing it with another empty Verein would break those checks.
        /// </summary>
        public static Verein leerMannschaft = new Verein(null);

    }
        #endregion
