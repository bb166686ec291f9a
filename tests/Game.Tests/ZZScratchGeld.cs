using Xunit;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
public class ZZScratchGeld
{
    /// <summary>Opens the side menu (HUD "Menü"), picks its group (0 sport, 1 private) and clicks the entry.</summary>
    internal static void Menue(int gruppe, string eintrag)
    {
        // the menu toggles at most every 0.3 s: clicked until it shows
        Sitzung.Warten(() => { if (!Main_Grafik.MenueOpen) Sitzung.Befehl("click " + Sprache.Text(24)); return Main_Grafik.MenueOpen; }, 100);
        KlickIn(Main_Grafik.instance.sideMenue.TopNavi.button[gruppe].m_Pos);
        Knopf(eintrag);
    }

    /// <summary>Clicks the button that shows text, in it or as its caption (a caption drawn outside
    /// its picture button belongs to the next button drawn).</summary>
    internal static void Knopf(string text)
    {
        string[] zeilen = Sitzung.Bildschirm().Split('\n');
        Rect[] rects = new Rect[zeilen.Length];
        for (int i = 0; i < zeilen.Length; i++)
        {
            Match m = Regex.Match(zeilen[i], @"^(\S+)\s+(-?[\d.]+)\s+(-?[\d.]+)\s+([\d.]+)\s+([\d.]+)  (.*)$");
            if (m.Success) rects[i] = new Rect(Zahl(m.Groups[2].Value), Zahl(m.Groups[3].Value), Zahl(m.Groups[4].Value), Zahl(m.Groups[5].Value));
        }
        int treffer = -1;
        for (int i = 0; i < zeilen.Length && treffer < 0; i++)
            if (zeilen[i].StartsWith("button") && zeilen[i].Contains("  " + text) && rects[i].width > 0) treffer = i;
        for (int i = 0; i < zeilen.Length && treffer < 0; i++)
        {
            if (!zeilen[i].StartsWith("label") || !zeilen[i].Contains("  " + text) || rects[i].width == 0) continue;
            for (int j = 0; j < zeilen.Length && treffer < 0; j++)
                if (zeilen[j].StartsWith("button") && rects[j].Contains(rects[i].center)) treffer = j;
            for (int j = i + 1; j < zeilen.Length && treffer < 0; j++)
                if (zeilen[j].StartsWith("button")) treffer = j;
        }
        if (treffer >= 0)
        {
            KlickIn(rects[treffer]);
            return;
        }
        throw new System.InvalidOperationException("no button " + text + "\n" + string.Join("\n", zeilen));
    }

    /// <summary>Clicks into the rectangle (its part on the screen) and runs a few frames.</summary>
    internal static void KlickIn(Rect r)
    {
        float x = Mathf.Min(r.center.x, (r.xMin + Screen.width) / 2f);
        Sitzung.Befehl("clickat " + x.ToString(CultureInfo.InvariantCulture) + " " + r.center.y.ToString(CultureInfo.InvariantCulture));
        Sitzung.Befehl("frames 5");
    }

    static float Zahl(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    [Fact]
    public void EineImmobilieWirdAufDemTabletGekauft()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        Immobilie wohnung = Immobilien_H.AlleImmobilien[0];
        n.EinnahmenVerrechnen(wohnung.s_Kaufpreis, Kalkulation.Kontobewegung.Vereinsgehalt);   // a season's pay
        long konto = n.m_Konto;
        Menue(1, Sprache.Text(459));                        // Tablet
        Knopf(Sprache.Text(680));                           // its property page
        Knopf(Sprache.Text2(35));                           // the properties on offer
        Assert.Contains(wohnung.s_Bezeichnung, Sitzung.Bildschirm());
        KlickIn(iPadDialog.Positions[35]);                  // buy
        System.IO.File.WriteAllText("/tmp/geld/ik.txt", Sitzung.Bildschirm());
        Assert.Equal(konto - wohnung.s_Kaufpreis, n.m_Konto);
        Assert.Contains(n.nutzereigentum.m_aktImmobilien, i => i.m_IDNummer == wohnung.m_IDNummer);
    }

    [Fact]
    public void EinAutoWirdAmLaptopGekauftUndVerkauft()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        long konto = n.m_Konto;
        Menue(1, Sprache.Text(476));                        // Laptop: the car dealer
        Assert.Contains(NutzerAuto.Autoname[1], Sitzung.Bildschirm());
        System.IO.File.WriteAllText("/tmp/geld/auto0.txt", Sitzung.Bildschirm());
        Knopf(Sprache.Text(1426));                          // buy
        Assert.Equal(konto - NutzerAuto.Kaufpreis[1], n.m_Konto);
        Assert.Equal(1, n.m_Garage[0].m_AutoTyp);
        Assert.Equal(Main_Grafik.PopSchirme.Keiner, Main_Grafik.instance.currentPopSchirm);

        uint wert = n.m_Garage[0].m_Wert;
        Menue(1, Sprache.Text(476));
        Knopf(Sprache.Text(1390));                          // sell
        System.IO.File.WriteAllText("/tmp/geld/auto.txt", Sitzung.Bildschirm());
        Knopf(Sprache.Text(1439));
        Assert.Equal(konto - NutzerAuto.Kaufpreis[1] + wert, n.m_Konto);
        Assert.Equal(0, n.m_Garage[0].m_AutoTyp);
    }

    [Fact]
    public void AktienWerdenAmPCGekauft()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        long konto = n.m_Konto;
        Menue(0, Sprache.Text(455));                        // PC
        Knopf(Sprache.Text(201));                           // finances
        Knopf(Sprache.Text(1443));                          // shares: the market, its first share
        System.IO.File.WriteAllText("/tmp/geld/aktie.txt", Sitzung.Bildschirm());
        Knopf(Sprache.Text(1456));                          // buy one
        Aktie aktie = Main.instance.GetSpielewelt().m_Firmen.m_Sponsoren[0].m_Aktie;
        Assert.Equal(aktie.sponsor_uid, Assert.Single(n.aktien.Depot).sponsor_uid);
        Assert.Equal(1u, n.aktien.m_Stueck[0]);
        Assert.Equal(konto - (long)aktie.m_Kurs, n.m_Konto);
    }

    [Fact]
    public void EinKreditWirdAmPCAufgenommen()
    {
        Sitzung.NeueKarriere();
        Nutzer n = Game.getcurrentPlayer();
        long konto = n.m_Konto;
        Menue(0, Sprache.Text(455));                        // PC
        Knopf(Sprache.Text(201));                           // finances
        Knopf(Sprache.Text(1442));                          // credit: the first bank
        Rect leiste = PCDialog.GetInstance().Positions2[6];
        KlickIn(new Rect(leiste.x, leiste.yMax - 30, leiste.width, 30));   // the amount: half the limit
        System.IO.File.WriteAllText("/tmp/geld/kredit.txt", Sitzung.Bildschirm());
        Knopf(Sprache.Text(1486));                          // take it
        Assert.Equal(1, n.finanzen.getBelieheneKreditAnzahl());
        Kredit k = n.finanzen.getKredit(0);
        Assert.True(k.m_Betrag > 0);
        Assert.Equal(konto + k.m_Betrag, n.m_Konto);
    }
}
