/*
 * Specialises the generic negotiation for a contract with a Berater. The three contract slots
 * inherited from Verhandlung hold Beratervertrag objects, which Load creates and the accessors
 * cast back. bewerte turns the partner's offer into a satisfaction sum of per-field terms.
 * Gegenangebotberechnen moves that offer field by field through the base class's percent and step
 * helpers. The text methods fetch localized strings by fixed ids, and AngebotEntfernen removes
 * this negotiation from the current user's list.
 */
using System.Collections;
using System.Collections.Generic;




    public class Beraterverhandlung : Verhandlung
    {
        /// <summary>
        /// Casts the partner's offer contract to Beratervertrag, so the name comes from the Berater
        /// stored in the offer; any other contract type in that slot throws InvalidCastException.
        /// </summary>
        public override string getVertragsname()
        {
            return ((Beratervertrag)vertragspartnerAngebotsVertrag).m_Berater.getName();
        }

        public Beratervertrag getBeratervertrag()
        {
            return (Beratervertrag)vertragspartnerAngebotsVertrag;
        }

        /// <summary>
        /// Builds "label: status". A status other than the three handled ones leaves just the label
        /// and colon. With vollstaendig false the label is dropped and only a newline is returned.
        /// </summary>
        public override string getVertragsInfoString(bool vollstaendig = true)
        {
            string zeile = Sprache.Text(1692) + ": ";

            if (vollstaendig)
            {
                switch (getStatus())
                {
                    case Verhandlungsstatus.abgelehnt: zeile += Sprache.Text(1973); break;
                    // Only the active state appends the satisfaction percentage, e.g. "label: text
                    // (65%)".
                    case Verhandlungsstatus.aktiv: zeile += Sprache.Text(1974) + " (" + getZufriedenheitsProzent() + "%)"; break;
                    case Verhandlungsstatus.akzteptiert: zeile += Sprache.Text(1975); break;
                    default: break;
                }
            }
            else
            {
                zeile = "\n";
            }
            return zeile;
        }

        /// <summary>
        /// The base rating acts only as a gate: the sentinel -999 leads to the own field-by-field
        /// sum, and any other base value is replaced by 0.
        /// </summary>
        public override int bewerte()
        {
            int ergebnis = base.bewerte();
            // The pairs are used in declaration order: the Handgeld pair rates the monthly salary,
            // the Garantie pair anteilHandgeld, the Abweichung pair anteilGarantiesumme, then
            // Titel- and Spielprämie, Laufzeit and kuendigungFuerProzent.
            int l_ProzentsatzKeinHandgeld = 8;
            int l_ProzentsatzGenauesHandgeld = 20;
            int l_ProzentsatzKeineGarantie = 4;
            int l_ProzentsatzGenaueGarantie = 10;
            int l_ProzentsatzKeineAbweichung = 8;
            int l_ProzentsatzGenaueAbweichung = 20;
            int l_ProzentsatzKeineTitelpraemie = 2;
            int l_ProzentsatzGenaueTitelpraemie = 5;
            int l_ProzentsatzKeineSpielpraemie = 2;
            int l_ProzentsatzGenaueSpielpraemie = 5;
            int l_ProzentUeberKuendigungsentfernung = 100;
            int l_ProzentsatzLaengereLaufzeit = 200;
            int l_ProzentsatzGarantienprozenteberkuendigung = 2;
            int l_ProzentsatzGarantienProzenteEntfernung = 4;

            if (ergebnis == -999) //kein valider Wert
            {
                int geforderteGehalt = eigenerForderungsVertrag.getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme).getWert();
                int angebotenesGehalt = vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme).getWert();
                int summe = calculateProzent(VertragsWert.VertragsWertTyp.monatlicheGSumme, StufenBewertung.aufsteigend, l_ProzentsatzKeinHandgeld,
               l_ProzentsatzGenauesHandgeld, -123456);
                // If the demand is below half the target, e.g. 2900 against 6000 (half 3000,
                // integer division), the guarantee is flagged as broken and -999 is returned
                // unchanged, so the salary term already in summe is discarded.
                if (geforderteGehalt < angebotenesGehalt/2)
                    garantieGebrochen = true;
                else
                {
                    summe += calculateProzent(VertragsWert.VertragsWertTyp.anteilHandgeld, StufenBewertung.aufsteigend, l_ProzentsatzKeineGarantie,
                    l_ProzentsatzGenaueGarantie, -123456);
                    // Only the Garantiesumme term passes stur and only the Titelprämie term passes
                    // spendabel; the other calculateProzent calls omit the attitude argument.
                    summe += calculateProzent(VertragsWert.VertragsWertTyp.anteilGarantiesumme, StufenBewertung.aufsteigend, l_ProzentsatzKeineAbweichung,
                    l_ProzentsatzGenaueAbweichung, -123456, VerhandlungsEinstellung.stur);
                    summe += calculateProzent(VertragsWert.VertragsWertTyp.anteilTitelpraemie, StufenBewertung.aufsteigend, l_ProzentsatzKeineTitelpraemie,
                    l_ProzentsatzGenaueTitelpraemie, -123456, VerhandlungsEinstellung.spendabel);
                    summe += calculateProzent(VertragsWert.VertragsWertTyp.anteilSpielpraemie, StufenBewertung.aufsteigend, l_ProzentsatzKeineSpielpraemie,
                    l_ProzentsatzGenaueSpielpraemie, -123456);
                    summe += calculateStufenProzent(VertragsWert.VertragsWertTyp.laufzeit, StufenBewertung.aufsteigend, l_ProzentUeberKuendigungsentfernung, l_ProzentsatzLaengereLaufzeit);
                    summe += calculateProzent(VertragsWert.VertragsWertTyp.kuendigungFuerProzent, StufenBewertung.aufsteigend, l_ProzentsatzGarantienprozenteberkuendigung, l_ProzentsatzGarantienProzenteEntfernung, -123456);
                    ergebnis = summe;
                }
            }
            else
            {
                ergebnis = 0;

            }

            return ergebnis;
        }

        /// <summary>
        /// Overwrites each negotiated field of the partner's offer in place, so the offer changes
        /// on every call. Laufzeit moves in steps (3, false), the money fields by percentage, with
        /// the same stur/spendabel attitudes that bewerte uses.
        /// </summary>
        public override void Gegenangebotberechnen()
        {
            vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.laufzeit, stufenweiseAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.laufzeit, 3, false));
            vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, prozentualAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.monatlicheGSumme));
            vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.anteilHandgeld, prozentualAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.anteilHandgeld));
            vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.anteilGarantiesumme, prozentualAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.anteilGarantiesumme, VerhandlungsEinstellung.stur));
            vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.anteilTitelpraemie, prozentualAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.anteilTitelpraemie, VerhandlungsEinstellung.spendabel));
            vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.anteilSpielpraemie, prozentualAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.anteilSpielpraemie));
            vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.kuendigungFuerProzent, prozentualAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.kuendigungFuerProzent));
        }

        /// <summary>
        /// Maps letzteReaktion codes 0 to 9 to localized lines; any other code yields an empty
        /// string. Code 3 uses text 2033, the same id the marriage negotiation uses for its code 3.
        /// </summary>
        public override string GetReactionString()
        {
            string zeile = "";
            switch (letzteReaktion)
            {
                case 0: zeile = Sprache.Text(2039); break;
                case 1:
                    zeile = Sprache.Text(2040);

                    break;
                case 2: zeile = Sprache.Text(2041); break;
                case 3: zeile = Sprache.Text(2033); break;
                case 4: zeile = Sprache.Text(2042); break;
                case 5: zeile = Sprache.Text(2043); break;
                case 6: zeile = Sprache.Text(2044); break;
                case 7: zeile = Sprache.Text(2045); break;
                case 8: zeile = Sprache.Text(2046); break;
                case 9: zeile = Sprache.Text(2047); break;
                default: break;
            }

            return zeile;
        }

        public override string getVertragsKostenString()
        {
            return Sprache.Text2(68) + ": " + HF.FormatGTZ(vertragspartnerAngebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0) + " €";
        }

        /// <summary>
        /// Game.currentPlayer is treated as one-based here, hence the -1 when indexing Game.nutzer.
        /// </summary>
        protected override void AngebotEntfernen()
        {
            Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.entferneBeraterverhandlung(this);
        }

        /// <summary>
        /// Replaces all three slots with fresh Beratervertrag objects so each one loads as the
        /// right subtype. The order is target, offer, own demand; then the base Load enumerator is
        /// yielded, and true last.
        /// </summary>
        public override IEnumerator Load(bool ob_alles, int vers = 0)
        {
            vertragspartnerZielvertrag = new Beratervertrag();
            vertragspartnerAngebotsVertrag = new Beratervertrag();
            eigenerForderungsVertrag = new Beratervertrag();
            ((Beratervertrag)vertragspartnerZielvertrag).Load(ob_alles, vers);
            ((Beratervertrag)vertragspartnerAngebotsVertrag).Load(ob_alles, vers);
            ((Beratervertrag)eigenerForderungsVertrag).Load(ob_alles, vers);

            yield return base.Load(ob_alles, vers);

            yield return true;
        }
    }
