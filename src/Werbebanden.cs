/*
 * Sets the textures of the advertising board materials when enabled. With no current player, or no
 * sponsor list, every material gets its default texture at the same index. Otherwise the crest
 * material gets the club flag and the sponsor textures fill the materials in order.
 */
using System.Collections.Generic;
using UnityEngine;


//Werbetafel mit Texturen

public class Werbebanden : MonoBehaviour
{
    public List<Material> Werbung = new List<Material>();
    public List<Texture2D> StandartTexturen = new List<Texture2D>();
    public Werbebanden instance;

    void Awake()
    {
        instance = this;
    }
    
    // Spielstartet orthe Einstiegs Begegnung 

    void OnEnable()
    {
        if(Game.getcurrentPlayer() == null)
        {
           // StandartTexturen must have at least as many entries as Werbung, since both lists
           // share the index.
           for (int i=0; i < Werbung.Count ; i++)
            {
                Werbung[i].mainTexture = StandartTexturen[i];
            }
            Debug.Log("WERBETEXTUREN NICHT GEFUNDEN");
            return;
        }

        Wappen.mainTexture = Verein_H.GetWappenFahne();
        List<Texture2D> dtexturen = Verein_H.GetSponsoren();
        if(dtexturen != null)
        {
            // Sponsor textures go onto the materials by position, so sponsor i lands on material
            // i.
            for (int i=0; i < dtexturen.Count ; i++)
            {
                Werbung[i].mainTexture = dtexturen[i];
            }
        }
        else
        {
            for (int i=0; i < Werbung.Count ; i++)
            {
                Werbung[i].mainTexture = StandartTexturen[i];
            }
            Debug.Log("WERBETEXTUREN NICHT GEFUNDEN");
        }
    }
    // Material das in der Klasse gesetzt wird : Hauptwappen 
    public Material Wappen;
}
