/*
 * Specialises the generic negotiation for a marriage contract. The inherited contract slots hold
 * Ehevertrag objects, and the partner is named by the public verlobteName. Rating and
 * counter-offers cover three fields: monthly support, the settlement rule and social-media
 * support.
 */
using System.Collections;
using System.Collections.Generic;




    public class Eheverhandlung : Verhandlung
    {
        /// <summary>
        /// Assigned from outside; getVertragsname returns it as-is, so it stays empty until set.
        /// </summary>
        public string verlobteName = "";

        public override void InitVerhandlung(Vertrag neuervertragspartnerZielvertrag, Vertrag einstiegsVertrag)
        {
            base.InitVerhandlung(neuervertragspartnerZielvertrag, einstiegsVertrag);
        }

        public override string getVertragsname()
        {
            return verlobteName;
        }

        public override string getVertragsInfoString(bool vollstaendig = true)
        {
            return base.getVertragsInfoString(vollstaendig);
        }

        public Ehevertrag getEhevertrag()
        {
            return (Ehevertrag)vertragspartnerAngebotsVertrag;
        }

        /// <summary>
        /// As in the adviser variant, the base result only picks the path: -999 leads to the sum of
        /// three field terms, and any other value gives 0. Social-media support is the one field
        /// rated in steps and in descending direction, with 50 and 100 as its percentages.
        /// </summary>
        public override int bewerte()
        {
            int ergebnis = base.bewerte();
            int l_ProzentsatzKeinUnterhalt = 8;
            int l_ProzentsatzGenauerUnterhalt = 20;
            int l_ProzentsatzKeinAusgleich = 4;
            int l_ProzentsatzGenauerAusgleich = 10;

            int l_PorzentNichtUntererSchwellenwertSocial = 50;
            int l_ProzentsatzGenauerSocialMedia = 100;

            if (ergebnis == -999) //kein valider Wert
            {
                ergebnis = calculateProzent(VertragsWert.VertragsWertTyp.unterhaltMonat, StufenBewertung.aufsteigend, l_ProzentsatzKeinUnterhalt,
                l_ProzentsatzGenauerUnterhalt, -123456) + calculateProzent(VertragsWert.VertragsWertTyp.ausgleichRegelung, StufenBewertung.aufsteigend, l_ProzentsatzKeinAusgleich,
                l_ProzentsatzGenauerAusgleich, -123456) + calculateStufenProzent(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz, StufenBewertung.absteigend, l_PorzentNichtUntererSchwellenwertSocial, l_ProzentsatzGenauerSocialMedia);
            }
            else
            {
                ergebnis = 0;
            }

            return ergebnis;
        }

        /// <summary>
        /// Writes the counter-offer straight into the partner's offer. Only ausgleichRegelung
        /// passes spendabel, and social-media support steps downward (3, false), mirroring its
        /// descending rating.
        /// </summary>
        public override void Gegenangebotberechnen()
        {
            vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.unterhaltMonat, prozentualAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.unterhaltMonat));
            vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.ausgleichRegelung, prozentualAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.ausgleichRegelung, VerhandlungsEinstellung.spendabel));
            vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz, stufenweiseAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz, 3, false));
        }

        /// <summary>
        /// Codes 0 to 8 map to texts 2030 to 2038; any other code returns an empty string.
        /// </summary>
        public override string GetReactionString()
        {
            string zeile = "";
            switch (letzteReaktion)
            {
                case 0: zeile = Sprache.Text(2030); break;
                case 1: zeile = Sprache.Text(2031); break;
                case 2: zeile = Sprache.Text(2032); break;
                case 3: zeile = Sprache.Text(2033); break;
                case 4: zeile = Sprache.Text(2034); break;
                case 5: zeile = Sprache.Text(2035); break;
                case 6: zeile = Sprache.Text(2036); break;
                case 7: zeile = Sprache.Text(2037); break;
                case 8: zeile = Sprache.Text(2038); break;
                default: break;
            }

            return zeile;
        }

        /// <summary>
        /// Creates the three slots as Ehevertrag before each loads itself, in the order target,
        /// offer, own demand. It then yields the base Load enumerator and finally true.
        /// </summary>
        public override IEnumerator Load(bool ob_alles, int vers = 0)
        {
            vertragspartnerZielvertrag = new Ehevertrag();
            vertragspartnerAngebotsVertrag = new Ehevertrag();
            eigenerForderungsVertrag = new Ehevertrag();
            ((Ehevertrag)vertragspartnerZielvertrag).Load(ob_alles, vers);
            ((Ehevertrag)vertragspartnerAngebotsVertrag).Load(ob_alles, vers);
            ((Ehevertrag)eigenerForderungsVertrag).Load(ob_alles, vers);

            yield return base.Load(ob_alles, vers);

            yield return true;
        }
    }
