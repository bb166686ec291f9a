/*
 * Dresses a jersey model for the current user's next match: it picks the team, sets the jersey
 * texture, colours the back number and name for contrast, and shows or hides the crest. OnEnable
 * schedules GetTrikotMat half a second later, and UpdateTrikotfarbe runs it at once. The team is
 * the user's club, or the national team when the next match is international and the user's player
 * is in that squad. GetTextMeshNNummer and GetTextMeshName repeat the same team choice to fill the
 * text meshes.
 */
using UnityEngine;
using TMPro;

public class GetTrikotMaterial : MonoBehaviour
{
    private void OnEnable()
    {
        // Invoke finds the method by its name string, so renaming GetTrikotMat breaks this call
        // without any compile error.
        Invoke("GetTrikotMat", 0.5f);
    }

    public void UpdateTrikotfarbe()
    {
        GetTrikotMat();
    }

    public void GetTrikotMat()
    {        
        bool brauchttrikottausch = false;
        bool brauchtNoTrikotMat = false;
        // Game.currentPlayer is 1-based here, hence the -1 when indexing Game.nutzer.
        Verein teamTrikot = Game.nutzer[Game.currentPlayer - 1].m_SpielVerein; //get verein
        if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel) //wenn Laenderspiel stattfindet
        {
            if (Game.nutzer[Game.currentPlayer - 1].m_Nationalteam.istimAufgebot(Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler)) // ist spieler im nationalteam aufgestellt
            {
                teamTrikot = Game.nutzer[Game.currentPlayer - 1].m_Nationalteam;
            }
        }

        // TW selects the goalkeeper texture and its own white-jersey flag; apart from that, the
        // two branches do the same work.
        if (TW == false)
        {
            // The call returns the texture and, through ref, reports whether the crest must stay
            // hidden and whether the jersey counts as white. TrikotWeiss keeps its last value
            // between calls.
            TrikotMat.mainTexture = Trikot_Token.GetTrikotvonLogo(Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.mitTrikottausch, teamTrikot, ref brauchtNoTrikotMat, ref TrikotWeiss);
            if (TrikotWeiss)
            {
                SetextColor(true);
            }
            else
            {
                SetextColor(false);
            }
            // The crest is shown only when hiding is not requested and the team has a crest. Only
            // the crest material's colour is changed here, not its texture.
            if (brauchtNoTrikotMat == true)
            {                
                DisableWappen();
            }
            else
            {
                //Wappen anzeigen, wenn ein Vereinswappen vorhanden ist
                if (Wappen_Token.GetVereinswappen(teamTrikot, ref brauchttrikottausch) != null)
                {                    
                    EnabelWappen();
                }
                else
                {                    
                    DisableWappen();
                }
            }
        }
        else  //This is TW
        {
            TrikotMat.mainTexture = Trikot_Token.GetTWTrikotvonLogo(Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.mitTrikottausch, teamTrikot, ref brauchtNoTrikotMat, ref TWTrikotWeiss);
            
            if (TWTrikotWeiss)
            {
                SetextColor(true);
            }
            else
            {
                SetextColor(false);
            }
            if (brauchtNoTrikotMat == true)
            {                
                DisableWappen();
            }
            else
            {
                //Wappen anzeigen, wenn ein Vereinswappen vorhanden ist
                if (Wappen_Token.GetVereinswappen(teamTrikot, ref brauchttrikottausch) != null)
                {                    
                    EnabelWappen();
                }
                else
                {                    
                    DisableWappen();
                }
            }
        }

    }

    /// <summary>
    /// Makes the crest visible by setting _BaseColor to an opaque grey of 0.6. Without a crest
    /// material it does nothing.
    /// </summary>
    public void EnabelWappen()
    {
        if (WappenMat == null)
        {            
            return;
        }        
        Color grau = new Color();
        grau.r = 0.6f;
        grau.g = 0.6f;
        grau.b = 0.6f;
        grau.a = 1.0f;
        WappenMat.SetColor("_BaseColor", grau);
    }

    /// <summary>
    /// A white jersey gets light grey text at 0.75 and any other jersey gets near-black text at
    /// 0.05; the text content is refreshed at the same time. Without a Nummer material it returns
    /// early, so neither the colours nor the text meshes change.
    /// </summary>
    private void SetextColor(bool weiss)
    {        
        if (this.Nummer == null)
        {
            return;
        }
        
        if (weiss == false)
        {
            Color col = new Color();
            col.r = 0.05f;
            col.g = 0.05f;
            col.b = 0.05f;
            col.a = 1.0f;
            this.Nummer.SetColor("_BaseColor", col);
            if (this.Name != null) this.Name.SetColor("_BaseColor", col);

            if (this.NameTextMesh != null)
            {
                this.NameTextMesh.color = col;
                this.NameTextMesh.faceColor = col;
                this.NameTextMesh.text = this.GetTextMeshName();
            }
            if (this.NummerTextMesh != null)
            {
                this.NummerTextMesh.color = col;
                this.NummerTextMesh.faceColor = col;
                this.NummerTextMesh.text = this.GetTextMeshNNummer().ToString();
            }
        }
        else
        {
            Color col = new Color();
            col.r = 0.75f;
            col.g = 0.75f;
            col.b = 0.75f;
            col.a = 1.0f;
            this.Nummer.SetColor("_BaseColor", col);
            if (this.Name != null) this.Name.SetColor("_BaseColor", col); 

            if (this.NameTextMesh != null)
            {
                this.NameTextMesh.color = col;
                this.NameTextMesh.faceColor = col;
                this.NameTextMesh.text = this.GetTextMeshName();
            }
            if (this.NummerTextMesh != null)
            {
                this.NummerTextMesh.color = col;
                this.NummerTextMesh.faceColor = col;
                this.NummerTextMesh.text = this.GetTextMeshNNummer().ToString();
            }
        }
    }

    /// <summary>
    /// Picks the back number by TextMeshTyp: 0 is the user's player, 1 is lineup slot 0, 2 is slot
    /// 5 and 3 is slot 8. An empty slot gives a fixed number (1, 5 or 8). A lineup too short for
    /// the slot, or any other type such as the default 5, gives 11.
    /// </summary>
    public int GetTextMeshNNummer()
    {
        Verein teamTrikot = Game.nutzer[Game.currentPlayer - 1].m_SpielVerein; //get verein
        if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel) //wenn Laenderspiel stattfindet
        {
            if (Game.nutzer[Game.currentPlayer - 1].m_Nationalteam.istimAufgebot(Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler)) // ist spieler im nationalteam aufgestellt
            {
                teamTrikot = Game.nutzer[Game.currentPlayer - 1].m_Nationalteam;
            }
        }

        if (TextMeshTyp == 0) //Spieler
        {
            return Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Rueckennr;
        }
        if (TextMeshTyp == 1) //Torwart
        {
            if (teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots.Count > 0)
            {
                if (teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[0].m_spieler != null)            
                    return teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[0].m_spieler.m_Rueckennr;
                else return 1;
            }
        }
        else if (TextMeshTyp == 2) //Der aktueller Verteidiger des Nutzers
        {
            if (teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots.Count > 5)
            {
                if (teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[5].m_spieler != null)
                    return teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[5].m_spieler.m_Rueckennr;
                else return 5;
            }            
        }
        else if (TextMeshTyp == 3) //Der aktueller Angreifer des Nutzers
        {
            if (teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots.Count > 8)
            {
                if (teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[8].m_spieler != null)
                    return teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[8].m_spieler.m_Rueckennr;
                else return 8;
            }            
        }
        return 11;
    }

    /// <summary>
    /// Uses the same slot choice as GetTextMeshNNummer and returns the surname shortened by
    /// GetNachnameGekuerzt(13, true). Every fallback case returns an empty string.
    /// </summary>
    public string GetTextMeshName()
    {
        Verein teamTrikot = Game.nutzer[Game.currentPlayer - 1].m_SpielVerein; //get verein
        if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel) //wenn Laenderspiel stattfindet
        {
            if (Game.nutzer[Game.currentPlayer - 1].m_Nationalteam.istimAufgebot(Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler)) // ist spieler im nationalteam aufgestellt
            {
                teamTrikot = Game.nutzer[Game.currentPlayer - 1].m_Nationalteam;
            }
        }

        if (TextMeshTyp == 0) //Spieler
        {
            return Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.GetNachnameGekuerzt(13, true);
        }
        if (TextMeshTyp == 1) //Torwart
        {
            if (teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots.Count > 0)
            {
                if (teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[0].m_spieler != null)
                    return teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[0].m_spieler.GetNachnameGekuerzt(13, true);
                else return "";
            }            
        }
        else if (TextMeshTyp == 2) //Der aktueller Verteidiger des Nutzers
        {
            if (teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots.Count > 5)
            {
                if (teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[5].m_spieler != null)
                    return teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[5].m_spieler.GetNachnameGekuerzt(13, true);
                else return "";
            }
            
        }
        else if (TextMeshTyp == 3) //Der aktueller Angreifer des Nutzers
        {
            if (teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots.Count > 8)
            {
                if (teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[8].m_spieler != null)
                    return teamTrikot.m_mannschaft.m_mannschaftsAufstellung.m_aufstellungsSlots[8].m_spieler.GetNachnameGekuerzt(13, true);
                else return "";
            }
        }
        return "";
    }

    /// <summary>
    /// Hides the crest by colour: _BaseColor becomes Color.clear, with every channel, alpha
    /// included, at 0.
    /// </summary>
    public void DisableWappen()
    {
        if (WappenMat == null)
        {            
            return;
        }        
        WappenMat.SetColor("_BaseColor", Color.clear);
        return;
    }

    public Material TrikotMat;
    public Material Nummer;
    public Material Name;
    public Material WappenMat;
    public bool National;
    public bool TW;
    public TextMeshPro NameTextMesh;
    public TextMeshPro NummerTextMesh;
    /// <summary>
    /// The default of 5 matches no case in the text getters, so it gives number 11 and an empty
    /// name.
    /// </summary>
    public int TextMeshTyp = 5;
    /// <summary>
    /// Filled by ref from Trikot_Token and read straight after to choose the text colour.
    /// </summary>
    private bool TrikotWeiss;
    private bool TWTrikotWeiss;
}
