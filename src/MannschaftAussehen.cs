/*
 * Dresses the attacking and defending squads, the children of ANGRIFF and ABWEHR, plus the
 * Goalkeeper, by pushing data into each child's SpielerAussehen. SetzeTeamTrikot applies shirt and
 * crest textures from a Verein and links lineup players. SetzeTeamSpieler links players from a
 * MatchEvent and sets head, skin, size, back number and name. The shirt pass stores TrikotWeiss,
 * which the player pass reads for number textures and name colour, so shirts should be set first.
 */
using UnityEngine;
using UnityEngine.UI;

public class MannschaftAussehen : MonoBehaviour
{
    //Angriff or Abwehr
    public GameObject ANGRIFF;
    public GameObject ABWEHR;
    public GameObject Goalkeeper;
        
    public Texture2D trikotHeim;
    public Texture2D trikotGast;
    public Texture2D trikotGastTorwart;

    public Texture2D WappenHeim;
    public Texture2D WappenGast;

    public NumberHolder NumberWeiss;
    public NumberHolder NumberSchwarz;

    //Test
    public bool istEditor ;
       
    // Start is called before the first frame update
    void Start()
    {
        // istEditor only switches on the fixed test set; real data arrives through the public
        // methods.
        if (istEditor)
        {
            TestMannschaften();
        }
    }

   
    void TestMannschaften()
    {
        //heim angriff
        SetzeMannschaftTrikot(false, trikotHeim,WappenHeim, "bochum");
        //gast abwehr
        SetzeMannschaftTrikot(true, trikotGast, WappenGast,"münchen");

        //gast tw
        SetzeTorwartTrikot(trikotGastTorwart,WappenGast);
    }

    public void SetzeMannschaftTrikot(bool Angriff, Texture2D trikot, Texture2D Wappen,string verein)
    {
        GameObject objChild;
        if (Angriff)
        {
            objChild = ANGRIFF; 
        }
        else
        {
            objChild = ABWEHR;
        }
        Debug.Log("* SetzeMannschaftTrikot "+ objChild.name +" "+verein);
        // Body size and name use whatever m_Spieler each child already holds; with none,
        // SetBodySize picks a random size and the name falls back to the GameObject name.
        foreach (Transform spieler in objChild.transform)
        {
            //get and set player mat
            SpielerAussehen sA = spieler.GetComponent<SpielerAussehen>();
            sA.SetTrikotMaterial(trikot);
            sA.SetBodySize();
            sA.SetTextMeshName();
            // Needs a NumberHolder on this same GameObject with at least 30 textures, since
            // Random.Range(1, 30) on ints returns 1 to 29.
            var texNumber = GetComponent<NumberHolder>().texNumber[Random.Range(1, 30)];            
        }
    }

    public void SetzeTorwartTrikot(Texture2D trikotS, Texture2D Wappen)
    {
        //get and set tw mat
        SpielerAussehen sA = Goalkeeper.GetComponent<SpielerAussehen>();

        sA.SetTrikotMaterial(trikotS);
        var texNumber = GetComponent<NumberHolder>().texNumber[Random.Range(1, 30)];
        sA.SetTextMeshName();
    }


    //Echtesdaten  
    public void SetzeTeamTrikot(bool Angriff, Verein verein, bool AlternativeTrikot = false)
    {        
        GameObject objChild;
        if (Angriff)
        {
            objChild = ANGRIFF;
        }
        else
        {
            objChild = ABWEHR;
        }

        bool trans = false;
        bool TrikotWeiss = false;
        // The texture and both ref flags are fetched once and shared by every child of the team.
        var trikot = GetTrikotTexture(AlternativeTrikot, verein, ref trans, ref TrikotWeiss);

        int nr = 0;
        foreach (Transform spieler in objChild.transform)
        {
            //get and set player mat
            SpielerAussehen sA = spieler.GetComponent<SpielerAussehen>();
            
            //get player from aufstellung
            if (Angriff)
            {
                // Attacking children take lineup slots from 10 downwards and defending ones from 1
                // upwards; slot 0 is left for the goalkeeper in SetzeTWTrikot. For the third
                // child, nr = 2, that is slot 8 or slot 3. At most eleven attacking children fit,
                // since nr = 11 would index -1.
                if (verein.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[10 - nr].m_spieler != null)
                {
                    sA.m_Spieler = verein.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[10 - nr].m_spieler;

                }
                else
                {
                    // An empty slot only logs, so the child keeps whatever player it had before.
                    Debug.Log("Spieler fehlt in Aufstellung Angriff " + (10 - nr));
                }
            }
            else
            {
                if (verein.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[1 + nr].m_spieler != null)
                {
                    sA.m_Spieler = verein.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[1 + nr].m_spieler;
                }
                else
                {
                    Debug.Log("Spieler fehlt in Aufstellung Abwehr " + (1 + nr));
                }
            }

            //SetTrikotMaterial
            sA.SetTrikotMaterial(trikot);

            //SetWappenMaterial
            sA.SetWappenMaterial(ref trans, verein);

            //set weisstrikot to Player if needed
            sA.TrikotWeiss = TrikotWeiss;

            nr++;
        }

        //get and set start eleven - angbereiten
        if (Angriff == false)
        {
            objChild = Goalkeeper;

            //get and set tw mat
            SetzeTWTrikot(AlternativeTrikot, verein);

        }
    }
    public void SetzeTeamSpieler(bool Angriff, MatchEvent dChance)
    {
        GameObject objChild;
        if (Angriff)
        {
            objChild = ANGRIFF;
        }
        else
        {
            objChild = ABWEHR;
        }
        
        int nr = 0;

        foreach (Transform spieler in objChild.transform)
        {
            //get and set player mat
            SpielerAussehen sA = spieler.GetComponent<SpielerAussehen>();

            //get player from AngriffSp or AbwehrSp

            if (Angriff)
            {
                // Children are matched to AngriffSp or AbwehrSp by position; when the list is
                // shorter than the child count, the extra children keep their earlier player.
                if (dChance.AngriffSp.Count > nr)
                {
                    sA.m_Spieler = dChance.AngriffSp[nr];
                }
            }
            else
            {
                if (dChance.AbwehrSp.Count > nr)
                {
                    sA.m_Spieler = dChance.AbwehrSp[nr];
                }
            }
                   
            sA.SetHeadMaterial();
            sA.SetHautMaterial();
            sA.SetBodySize();
            // SetTrikotNr logs and skips a child with no player, and indexes the number textures
            // directly by shirt number.
            sA.SetTrikotNr(NumberWeiss, NumberSchwarz);

            sA.SetTextMeshName();

            nr++;
        }

        //get and set start eleven - angbereiten TW
        if (Angriff == false)
        {
            objChild = Goalkeeper;

            //get and set tw data
            SetzeTWSpieler(dChance);

        }
    }

    public void SetzeTWTrikot(bool AlternativeTrikot,Verein verein)
    {        
        //get and set tw mat
        SpielerAussehen sA = Goalkeeper.GetComponent<SpielerAussehen>();
        // Slot 0 holds the goalkeeper; if it is empty, the previous player stays.
        if (verein.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[0].m_spieler != null)
        {
            sA.m_Spieler = verein.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[0].m_spieler;
        }
        //TorhüterTrikot   
        bool trans = false;
        bool TrikotWeiss = false;
        var trikot = GetTWWTrikotTexture(AlternativeTrikot, verein, ref trans, ref TrikotWeiss);
        sA.SetTrikotMaterial(trikot);
        sA.SetWappenMaterial(ref trans, verein);
        sA.TrikotWeiss = TrikotWeiss;
    }

    public void SetzeTWSpieler(MatchEvent dChance)
    {         
        //get and set tw mat
        SpielerAussehen sA = Goalkeeper.GetComponent<SpielerAussehen>();
        //player TW
        if (dChance.TW != null)
        {
            sA.m_Spieler = dChance.TW;
        }
       
        sA.SetHeadMaterial();
        sA.SetHautMaterial();
        sA.SetTextMeshName();
        sA.SetTrikotNr(NumberWeiss, NumberSchwarz);
    }
    

    /// <summary>
    /// Both branches call Trikot_Token.GetTrikotvonLogo, which also fills trans and TrikotWeiss for
    /// the caller.
    /// </summary>
    public Texture2D GetTrikotTexture(bool AlternativeTrikot, Verein rVerein, ref bool trans, ref bool TrikotWeiss)
    {
        // womens nationalteam
        if (rVerein.istNationalteam())
        {
            return Trikot_Token.GetTrikotvonLogo(AlternativeTrikot, rVerein, ref trans, ref TrikotWeiss);
        }
        // bundesliga
        else
        {
            return Trikot_Token.GetTrikotvonLogo(AlternativeTrikot, rVerein, ref trans, ref TrikotWeiss);
        }
    }

    /// <summary>
    /// Goalkeeper counterpart of GetTrikotTexture, taking its texture and flags from
    /// Trikot_Token.GetTWTrikotvonLogo.
    /// </summary>
    public Texture2D GetTWWTrikotTexture(bool AlternativeTrikot, Verein rVerein, ref bool trans, ref bool TrikotWeiss)
    {
        // womens nationalteam
        if (rVerein.istNationalteam())
        {
            return Trikot_Token.GetTWTrikotvonLogo(AlternativeTrikot, rVerein, ref trans, ref TrikotWeiss);
        }
        // bundesliga
        else
        {
            return Trikot_Token.GetTWTrikotvonLogo(AlternativeTrikot, rVerein, ref trans, ref TrikotWeiss);
        }
    }
}
