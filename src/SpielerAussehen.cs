/*
 * Applies per-player looks by editing materials on this character's SkinnedMeshRenderer, found by
 * a substring of the material name. On enable, GettheMa caches the shirt, crest and
 * goalkeeper-skin materials for the Spieler or Torwart type; a Schiri caches none. Setters reload
 * that cache if it is empty and then swap textures or tint _BaseColor. Several setters read
 * m_Spieler and TrikotWeiss, so those should be assigned before the head, skin, number, size and
 * name methods run.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpielerAussehen : MonoBehaviour
{
    /// <summary>
    /// Read by the head, skin, number, size and name setters; the number, size and name setters
    /// each have their own handling of null.
    /// </summary>
    public Spieler m_Spieler;  //namegenerator

    public Material Hosenwappen;
    public Material TrikotWappen;
    public Material Shirt;
    public Material TWHaut;

    //this body skinnedMeshRenderer
    public SkinnedMeshRenderer skinnedMeshRenderer;

    //spieler oder tw
    public PlayerType myType;

    public enum PlayerType
    {
        Spieler,
        Torwart,
        Schiri
    }

    public Material matHead;

    public TMPro.TextMeshPro NameTextMesh;

    //special texwitch to set other TrikotNr
    public bool TrikotWeiss;

    public void OnEnable()
    {
        GettheMa();
    }


    /// <summary>
    /// A type's fields are only overwritten when its branch runs, so a Schiri keeps whatever the
    /// inspector holds; an unmatched name sets the field to null.
    /// </summary>
    public void GettheMa()
    {
        //spieler
        if (myType == PlayerType.Spieler)
        {
            Shirt = FindMaterial("m301_body_color");
            TrikotWappen = FindMaterial("FeldspielerWappenPos2");
            Hosenwappen = FindMaterial("HosenwappenSpieler");
        }

        //torwart
        if (myType == PlayerType.Torwart)
        {
            Shirt = FindMaterial("goalkipper_body_Blank");
            TWHaut = FindMaterial("TorwartHaut");
            TrikotWappen = FindMaterial("TorwartTrikotWappen");
            Hosenwappen = FindMaterial("TorwartHosenWappen");            
        }

       

    }

    public void SetWappenMaterial(ref bool trans,Verein verein)
    {        
        if (TrikotWappen == null)
        {
            Deb.Log("Reload Material");
            GettheMa();
        }

        bool Freigestellt = false;
        Texture2D Wapen = Wappen_Token.GetVereinswappen(verein,ref Freigestellt);
        
        
        // A missing crest becomes a 1x1 transparent texture, so the crest materials never receive
        // null.
        if (Wapen == null )
        {
            Wapen = new Texture2D(1, 1);
            Wapen.SetPixel(0, 0, Color.clear);
            Wapen.wrapMode = TextureWrapMode.Clamp;
            Wapen.Apply();
        }

        if (Hosenwappen != null )
        {            
            Hosenwappen.mainTexture = Wapen;
        }

        if (TrikotWappen != null)
        {            
            TrikotWappen.mainTexture = Wapen;
        }

        // trans hides both crests by clearing their colour; otherwise EnabelWappen shows them with
        // a 0.6 grey, full-alpha tint.
        if (trans)
        {
            DisableWappen();            
        }
        else
        {
            if (Wapen != null)
            {
                EnabelWappen();
            }
            else
            {
                DisableWappen();
            }
            
        }

    }
   
    public void SetTrikotMaterial(Texture2D tex)
    {

        if (Shirt == null)
        {
            Deb.Log("Reload Material");
            GettheMa();
        }

        if (myType == PlayerType.Spieler)
        {
            if (Shirt != null)
            {
                  
                Shirt.mainTexture = tex;
            }
        }

        // The goalkeeper's shirt texture also goes onto the TWHaut material.
        if (myType == PlayerType.Torwart)
        {
            if (Shirt != null)
            {
                Shirt.mainTexture = tex;
            }            
            if (TWHaut != null)
            {
                TWHaut.mainTexture = tex;
            }
        }

        
    }

    public void SetHeadMaterial()
    {
        Texture2D texAvatar = null;
        if (myType == PlayerType.Spieler)
        {
            texAvatar = Trikot_Token.GetKopfTextur(m_Spieler,false);
            // The field player's head material is looked up on each call, while the goalkeeper
            // uses matHead, which must be assigned in the inspector.
            Material matSpielerHead = FindMaterial("m301_head_color");
            if (matSpielerHead != null)
            {
                matSpielerHead.mainTexture = texAvatar;
            }
        }

        if (myType == PlayerType.Torwart)
        {
            texAvatar = Trikot_Token.GetKopfTextur(m_Spieler, true);
            matHead.mainTexture = texAvatar;
        }
    }

    public void SetHautMaterial()
    {
        bool GeteTW = false;
        if (myType == PlayerType.Torwart)
        {
            GeteTW = true;
        }

        // The texture lookup is told whether this is a goalkeeper; a Schiri fetches a texture but
        // assigns it nowhere.
        var texHaut = Trikot_Token.GetHautTextur(m_Spieler,GeteTW);        

        if (myType == PlayerType.Spieler)
        {
            var matHaut = FindMaterial("TesthautShader");
            if (matHaut != null)
            {
                matHaut.mainTexture = texHaut;
            }
        }

        if (myType == PlayerType.Torwart)
        {
            var matHaut = FindMaterial("TorwartHaut");
            if (matHaut != null)
            {
                matHaut.mainTexture = texHaut;
            }
        }
    }

    public void SetTrikotNr(NumberHolder NumberWeiss, NumberHolder NumberSchwarz)
    {
        if (myType == PlayerType.Spieler)
        {
            Texture2D texRueckenNr = null;

            // Without a player no number can be chosen, so the method logs and leaves the number
            // materials as they were.
            if (m_Spieler == null)
            {
                Debug.Log("Fehler Rueckenummer" + gameObject.name);
                return;
            }

            // The shirt number picks the texture by index, e.g. number 7 uses texNumber[7] of
            // NumberWeiss or NumberSchwarz; the array must be longer than the highest number used.
            if (TrikotWeiss)
            {
                texRueckenNr = NumberWeiss.texNumber[m_Spieler.m_Rueckennr];
            }
            else
            {
                texRueckenNr = NumberSchwarz.texNumber[m_Spieler.m_Rueckennr];
            }

            var mat = FindMaterial("Spielernummer");
            if (mat != null)
            {
                mat.mainTexture = texRueckenNr;
                SetextColor(TrikotWeiss,mat);
            }
            //Hose
            mat = FindMaterial("Hosennummer");
            if (mat != null)
            {
                mat.mainTexture = texRueckenNr;
                SetextColor(TrikotWeiss, mat);
            }
        }

        if (myType == PlayerType.Torwart)
        {
            Texture2D texRueckenNr = null;
            if (m_Spieler == null)
            {
                Debug.Log("Fehler Rueckenummer" + gameObject.name);
                return;
            }
            if (TrikotWeiss)
            {
                texRueckenNr = NumberWeiss.texNumber[m_Spieler.m_Rueckennr];
            }
            else
            {
                texRueckenNr = NumberSchwarz.texNumber[m_Spieler.m_Rueckennr];
            }
            var mat = FindMaterial("TorwartNummer");
            if (mat != null)
            {
                mat.mainTexture = texRueckenNr;
                SetextColor(TrikotWeiss, mat);
            }

            //Hose
            mat = FindMaterial("TorwartHosennummer");
            if (mat != null)
            {
                mat.mainTexture = texRueckenNr;
                SetextColor(TrikotWeiss, mat);
            }
        }
    }

    /// <summary>
    /// Each matching material overwrites the previous match, so the last one in renderer order
    /// wins, and null comes back when none matches. Unity's materials property hands out this
    /// renderer's own instances, so edits do not touch the shared assets.
    /// </summary>
    Material FindMaterial(string s)
    {
        Material matFound = null;
        foreach (Material ma in skinnedMeshRenderer.materials)
        {
            if (ma.name.Contains(s))
            {
                matFound = ma;
            }
        }
        return matFound;
    }


    //in Tiles only a schiri without wappen and Hosenwappen
    //or with 1px schiwarz wappen if kreis not exists

    public void DisableWappen()
    {
        // Tinting _BaseColor fully clear hides a crest without removing its texture; the shorts
        // crest is handled even when the shirt crest is missing.
        if (Hosenwappen != null)
        {
            Hosenwappen.SetColor("_BaseColor", Color.clear);
        }
        if (TrikotWappen == null)
        {
            return;
        }
        TrikotWappen.SetColor("_BaseColor", Color.clear);
    }
    public void EnabelWappen()
    {
        Color col = new Color();
        col.r = 0.6f;
        col.g = 0.6f;
        col.b = 0.6f;
        col.a = 1.0f;
        if (Hosenwappen != null)
        {
            Hosenwappen.SetColor("_BaseColor",col);
        }
        if (TrikotWappen == null)
        {
            return;
        }
        TrikotWappen.SetColor("_BaseColor", col);
    }

    void SetextColor(bool weiss,Material Mater)
    {
        if (Mater == null) return;

        // White shirts get a 0.95 grey tint on the number and other shirts a 0.05 grey, both fully
        // opaque.
        if (weiss == false)
        {
            Color col = new Color();
            col.r = 0.05f;
            col.g = 0.05f;
            col.b = 0.05f;
            col.a = 1.0f;
            Mater.SetColor("_BaseColor", col);
            return;
        }

        Color col2 = new Color();
        col2.r = 0.95f;
        col2.g = 0.95f;
        col2.b = 0.95f;
        col2.a = 1.0f;
        Mater.SetColor("_BaseColor", col2);
    }

    public void SetBodySize()
    {
        // The random size is used only when there is no player; with one, the height is divided by
        // 185, e.g. 203 gives about 1.097. Either way the result is clamped to 0.9 to 1.1.
        float size = RandN.GetZufallRange(90, 110);
        size /= 100;

        if (m_Spieler != null)
        {
            size = m_Spieler.m_Koerpergroesse / 185f;
        }

        if(size > 1.1f)
        {
            size = 1.1f;
        }
        if (size < 0.9f)
        {
            size = 0.9f;
        }

        float newFloat = (float)size;
        // Only the Y axis is scaled, so the character gets taller or shorter without getting
        // wider.
        gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x
                                , (float)newFloat
                                , gameObject.transform.localScale.z);

        // Local Y is set to -0.21 divided by size twice: size 1.0 gives -0.21, size 1.1 about
        // -0.174, and size 0.9 about -0.259.
        float posYFloat = -0.21f;
        posYFloat /= newFloat;
        posYFloat /= newFloat;

        gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x
                                , (float)posYFloat
                                , gameObject.transform.localPosition.z);
    }
    
    public void SetTextMeshName()
    {
        if(NameTextMesh == null)
        {
            return;
        }

        // With a player, the text comes from GetNachnameGekuerzt(13) and is coloured black on
        // non-white shirts or 0.4 grey on white ones; without a player, the GameObject name is
        // shown.
        if (m_Spieler != null)
        {
            //get name and set as text
            NameTextMesh.text = m_Spieler.GetNachnameGekuerzt(13);


            Color col = new Color();
            if (TrikotWeiss == false)
            {                
                col.r = 0.0f;
                col.g = 0.0f;
                col.b = 0.0f;
                col.a = 1.0f;
            }
            else
            {
                col.r = 0.4f;
                col.g = 0.4f;
                col.b = 0.4f;
                col.a = 1.0f;
            }

            NameTextMesh.color = col;
        }
        else
        {
            NameTextMesh.text = this.gameObject.name;
        }
    }
        
}
