using Xunit;

/// <summary>The private life: property and possessions bought, kept and sold over the account.</summary>
public class PrivatTests
{
    static Nutzer NeuerNutzer()
    {
        Sitzung.Starten();
        Nutzer n = new Nutzer();
        n.nutzereigentum.Reset();
        return n;
    }

    [Fact]
    public void EineImmobilieKostenUndBringtMieteBisZumVerkauf()
    {
        Nutzer n = NeuerNutzer();
        Immobilie wohnung = Immobilien_H.AlleImmobilien[0];
        n.EinnahmenVerrechnen(wohnung.s_Kaufpreis - 1, Kalkulation.Kontobewegung.Vereinsgehalt);
        n.nutzereigentum.KaufImmobilie(wohnung, n);
        Assert.Empty(n.nutzereigentum.m_aktImmobilien);

        n.EinnahmenVerrechnen(1, Kalkulation.Kontobewegung.Vereinsgehalt);
        n.nutzereigentum.KaufImmobilie(wohnung, n);
        Assert.Equal(0, n.m_Konto);
        Assert.Single(n.nutzereigentum.m_aktImmobilien);
        Assert.DoesNotContain(n.nutzereigentum.m_nichtImmobilien, i => i.m_IDNummer == wohnung.m_IDNummer);
        Assert.Equal(wohnung.s_Kaufpreis, n.nutzereigentum.getImmobilienWerte());
        Assert.Equal((int)wohnung.s_MonatlicheKosten, n.nutzereigentum.getImmobilienNebenkosten(n));
        Assert.Equal((int)wohnung.s_MonatlicheEinnahmen, n.nutzereigentum.getImmobilienMiete(n));

        // lived in, it brings no rent; sold, the player is a tenant again
        n.privatLeben.Wohnung = wohnung.m_IDNummer;
        Assert.Equal(0, n.nutzereigentum.getImmobilienMiete(n));
        n.nutzereigentum.VerkaufImmobilie(n.nutzereigentum.m_aktImmobilien[0], n);
        Assert.Equal(wohnung.s_Kaufpreis, n.m_Konto);
        Assert.Empty(n.nutzereigentum.m_aktImmobilien);
        Assert.Equal(254, n.privatLeben.Wohnung);
    }

    [Fact]
    public void EigentumKostetUnterhaltUndBringtBeimVerkaufSiebzigProzent()
    {
        Nutzer n = NeuerNutzer();
        Eigentum uhr = Eigentum_H.AllesEigentum[0];
        n.EinnahmenVerrechnen(uhr.s_Kaufpreis, Kalkulation.Kontobewegung.Vereinsgehalt);
        int fame = n.m_Fame;
        n.nutzereigentum.KaufEigentum(uhr, n);
        Assert.Equal(0, n.m_Konto);
        Assert.Equal(fame + uhr.s_FameWert, n.m_Fame);
        Assert.True(n.nutzereigentum.ImBesitzID(uhr.m_IDNummer));
        Assert.Equal(uhr.s_Unterhalt, n.nutzereigentum.MonatKostenBerechnen());

        n.nutzereigentum.VerkaufEigentum(n.nutzereigentum.m_aktEigentum[0], n);
        Assert.Equal((long)(uhr.s_Kaufpreis * 0.7f), n.m_Konto);
        Assert.False(n.nutzereigentum.ImBesitzID(uhr.m_IDNummer));
        Assert.Equal(fame, n.m_Fame);
    }
}
