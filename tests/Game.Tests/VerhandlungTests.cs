using Xunit;

public class VerhandlungTests
{
    // An agent negotiation: the agent wishes 2000 a month and opens at 2600; the player's demand
    // starts as a copy of the opening offer.
    static Beraterverhandlung Beraterverhandlung(int wunsch = 2000, int angebot = 2600)
    {
        Beratervertrag ziel = new Beratervertrag();
        ziel.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, wunsch);
        Beratervertrag einstieg = new Beratervertrag();
        einstieg.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, angebot);
        Beraterverhandlung verhandlung = new Beraterverhandlung();
        verhandlung.InitVerhandlung(ziel, einstieg);
        return verhandlung;
    }

    static void Fordern(Verhandlung verhandlung, int gehalt) =>
        verhandlung.getEigenerAngebotsVertrag().setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, gehalt);

    static int Gehalt(Vertrag vertrag) => vertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);

    [Fact]
    public void EinGegenangebotLiegtZwischenAngebotUndForderungUndKostetStimmung()
    {
        Beraterverhandlung verhandlung = Beraterverhandlung();
        Fordern(verhandlung, 2300);

        verhandlung.angebotUnterbreiten();

        int gegenangebot = Gehalt(verhandlung.getVertragspartnerAngebotsVertrag());
        Assert.InRange(gegenangebot, 2300, 2599);
        Assert.Equal(gegenangebot, Gehalt(verhandlung.getEigenerAngebotsVertrag()));
        Assert.True(verhandlung.getZufriedenheitsProzent() < 100);
        Assert.Equal(Verhandlung.Verhandlungsstatus.aktiv, verhandlung.getStatus());
    }

    [Fact]
    public void EineForderungZuGunstenDerGegenseiteWirdUebernommen()
    {
        Beraterverhandlung verhandlung = Beraterverhandlung();
        Fordern(verhandlung, 2700);

        verhandlung.angebotUnterbreiten();

        Assert.Equal(2700, Gehalt(verhandlung.getVertragspartnerAngebotsVertrag()));
        Assert.True(verhandlung.getZufriedenheitsProzent() > 100);
    }

    [Fact]
    public void EineForderungUnterDerHaelfteDesWunschesBrichtDieGarantieOhneGegenangebot()
    {
        Beraterverhandlung verhandlung = Beraterverhandlung(4000, 5200);
        Fordern(verhandlung, 1999);

        verhandlung.angebotUnterbreiten();

        Assert.Equal(5200, Gehalt(verhandlung.getVertragspartnerAngebotsVertrag()));
        Assert.Equal(100, verhandlung.getZufriedenheitsProzent());
        Assert.Equal(Verhandlung.Verhandlungsstatus.aktiv, verhandlung.getStatus());
    }

    [Fact]
    public void ZuHarteForderungenLassenDieVerhandlungScheitern()
    {
        Beraterverhandlung verhandlung = Beraterverhandlung();
        for (int runde = 0; runde < 12 && verhandlung.getStatus() == Verhandlung.Verhandlungsstatus.aktiv; runde++)
        {
            Fordern(verhandlung, 1000);
            verhandlung.angebotUnterbreiten();
        }

        Assert.Equal(Verhandlung.Verhandlungsstatus.abgelehnt, verhandlung.getStatus());
        Assert.True(verhandlung.getZufriedenheitsProzent() <= 0);
    }

    [Fact]
    public void GeduldGehtNachHoechstensElfGegenangebotenAus()
    {
        Beraterverhandlung verhandlung = Beraterverhandlung();
        int runden = 0;
        while (verhandlung.getStatus() == Verhandlung.Verhandlungsstatus.aktiv && runden < 20)
        {
            // A small step each round: the mood holds, only patience runs out.
            Fordern(verhandlung, Gehalt(verhandlung.getVertragspartnerAngebotsVertrag()) - 20);
            verhandlung.angebotUnterbreiten();
            runden++;
        }

        Assert.Equal(Verhandlung.Verhandlungsstatus.abgelehnt, verhandlung.getStatus());
        Assert.InRange(runden, 9, 11);
    }

    [Fact]
    public void DieFristLaeuftNach180TicksAbAblehnenUndAnnehmenBeendenSofort()
    {
        Verhandlung frist = new Verhandlung();
        frist.InitVerhandlung(new Beratervertrag(), new Beratervertrag());
        for (int i = 0; i < 179; i++) frist.Tick();
        Assert.Equal(Verhandlung.Verhandlungsstatus.aktiv, frist.getStatus());
        frist.Tick();
        Assert.Equal(Verhandlung.Verhandlungsstatus.abgelehnt, frist.getStatus());

        Verhandlung abgelehnt = new Verhandlung();
        abgelehnt.InitVerhandlung(new Beratervertrag(), new Beratervertrag());
        abgelehnt.VertragAblehnen();
        Assert.True(abgelehnt.istAbgelehnt());

        Verhandlung angenommen = new Verhandlung();
        angenommen.InitVerhandlung(new Beratervertrag(), new Beratervertrag());
        angenommen.VertragAkzeptieren();
        Assert.Equal(Verhandlung.Verhandlungsstatus.akzteptiert, angenommen.getStatus());
    }

    [Fact]
    public void DasGegenangebotDesVereinsZahltAlsHandgeldDasGehaltMalStufePlusZwei()
    {
        Vereinsvertrag ziel = new Vereinsvertrag { m_Verein = new Verein(null) };
        ziel.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, 10000);
        ziel.setWert(VertragsWert.VertragsWertTyp.handgeldStufe, 2);
        Vereinsverhandlung verhandlung = new Vereinsverhandlung();
        verhandlung.InitVerhandlung(ziel, new Vereinsvertrag(ziel) { m_Verein = ziel.m_Verein });
        Fordern(verhandlung, 12000);
        verhandlung.getEigenerAngebotsVertrag().setWert(VertragsWert.VertragsWertTyp.handgeldStufe, 4);

        verhandlung.angebotUnterbreiten();

        Vertrag gegenangebot = verhandlung.getVertragspartnerAngebotsVertrag();
        int gehalt = Gehalt(gegenangebot);
        int stufe = gegenangebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
        Assert.InRange(gehalt, 10001, 12000);
        Assert.InRange(stufe, 2, 4);
        Assert.Equal(gehalt * (stufe + 2), gegenangebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld));
    }

    [Fact]
    public void DieSpannenJederMarktwertklassePassenInDenVereinsvertrag()
    {
        Vereinsvertrag vertrag = new Vereinsvertrag();
        void Spanne(VertragsWert.VertragsWertTyp typ, int min, int max, string klasse)
        {
            VertragsWert feld = vertrag.getFeld(typ);
            Assert.True(min <= max, klasse + " " + typ + ": min " + min + " > max " + max);
            Assert.True(min >= feld.getMinWert() && max <= feld.getMaxWert() + 1, klasse + " " + typ + ": " + min + ".." + max + " liegt nicht in " + feld.getMinWert() + ".." + feld.getMaxWert());
        }
        for (int klasse = 0; klasse < 10; klasse++)
        {
            VereinsvertragCSVReader.readSpielerCSV(klasse);
            string k = "Klasse " + klasse;
            Spanne(VertragsWert.VertragsWertTyp.laufzeit, VereinsvertragCSVReader.vereinMinLaufzeit, VereinsvertragCSVReader.vereinMaxLaufzeit, k);
            Spanne(VertragsWert.VertragsWertTyp.monatlicheGSumme, VereinsvertragCSVReader.vereinMinGSumme, VereinsvertragCSVReader.vereinMaxGSumme, k);
            Spanne(VertragsWert.VertragsWertTyp.spielPraemie, VereinsvertragCSVReader.vereinMinSpielPrm, VereinsvertragCSVReader.vereinMaxSpielPrm, k);
            Spanne(VertragsWert.VertragsWertTyp.handgeldStufe, VereinsvertragCSVReader.vereinMinHandgeld, VereinsvertragCSVReader.vereinMaxHandgeld, k);
            Spanne(VertragsWert.VertragsWertTyp.kontPokPraem, VereinsvertragCSVReader.vereinMinKontPokalPrm, VereinsvertragCSVReader.vereinMaxKontPokalPrm, k);
            Spanne(VertragsWert.VertragsWertTyp.aufstiegPraem, VereinsvertragCSVReader.vereinMinAufstiegPrm, VereinsvertragCSVReader.vereinMaxAufstiegPrm, k);
            Spanne(VertragsWert.VertragsWertTyp.freigabeStufe, VereinsvertragCSVReader.vereinMinFreigabeStufe, VereinsvertragCSVReader.vereinMaxFreigabeStufe, k);
        }
    }
}
