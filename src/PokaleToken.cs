/*
 * Scene-persistent holder for trophy images and videos, reachable through the static instance.
 * getPokalbild maps PokalBildEnum values to fixed slots in Pokalbilder and logs a message when it
 * finds no texture, so callers must handle a null result.
 */
using UnityEngine;
using UnityEngine.Video;
public class PokaleToken : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it stays null for any code that runs before this component's Start; if
    /// another copy starts later, that copy replaces it.
    /// </summary>
    public static PokaleToken instance;
    /// <summary>
    /// Sized 1 here, but getPokalbild reads slots up to 24, so the inspector must fill at least 25
    /// entries or those lookups throw IndexOutOfRangeException.
    /// </summary>
    public Texture2D[] Pokalbilder=new Texture2D[1];
    public VideoClip[] PokalVideos = new VideoClip[1];
    void Start()
    {
        instance = this;
        // DontDestroyOnLoad keeps the object and its textures alive across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// The slot for each case is fixed in code, so reordering Pokalbilder in the inspector changes
    /// which trophy each value shows.
    /// </summary>
    public Texture2D getPokalbild(Enums.PokalBildEnum pokalTyp, int zusatzParameter = 0)
    {
        Texture2D aktTexure = null;
        switch (pokalTyp)
        {

            // Slot layout: Meisterschale to NationsLiga take 0 to 11, BallondOr to Wohltaetigkeit2
            // take 12 to 18, Alternative and AlternativeMeister take 19 and 20, EuropFussballer
            // and Torjaeger take 21 and 22, and the last two cases take 23 and 24.
            case Enums.PokalBildEnum.EuropFussballer:
                {
                    aktTexure = Pokalbilder[21];
                    break;
                }
            case Enums.PokalBildEnum.BallondOr:
                {
                    aktTexure = Pokalbilder[12];
                    break;
                }
            case Enums.PokalBildEnum.Wohltaetigkeit1:
                {
                    aktTexure = Pokalbilder[17];
                    break;
                }
            case Enums.PokalBildEnum.Wohltaetigkeit2:
                {
                    aktTexure = Pokalbilder[18];
                    break;
                }
            case Enums.PokalBildEnum.Torjaeger:
                {
                    aktTexure = Pokalbilder[22];
                    break;
                }
            case Enums.PokalBildEnum.Kanone:
                {
                    aktTexure = Pokalbilder[15];
                    break;
                }
            case Enums.PokalBildEnum.FudJahres:
                {
                    aktTexure = Pokalbilder[13];
                    break;
                }
            case Enums.PokalBildEnum.GoldenerSchuh:
                {
                    aktTexure = Pokalbilder[14];
                    break;
                }
            case Enums.PokalBildEnum.Weltfussballer:
                {
                    aktTexure = Pokalbilder[16];
                    break;
                }
            case Enums.PokalBildEnum.Meisterschale:
                {
                    aktTexure = Pokalbilder[0];
                    break;
                }
            case Enums.PokalBildEnum.DFBPokal:
                {
                    aktTexure = Pokalbilder[1];
                    break;
                }
            case Enums.PokalBildEnum.LeagueCup:
                {
                    aktTexure = Pokalbilder[2];
                    break;
                }
            case Enums.PokalBildEnum.Supercup:
                {
                    aktTexure = Pokalbilder[3];
                    break;
                }
            case Enums.PokalBildEnum.Championsliga:
                {
                    aktTexure = Pokalbilder[4];
                    break;
                }
            case Enums.PokalBildEnum.UefaCup:
                {
                    aktTexure = Pokalbilder[5];
                    break;
                }
            case Enums.PokalBildEnum.ConferenceLiga:
                {
                    aktTexure = Pokalbilder[6];
                    break;
                }
            case Enums.PokalBildEnum.EuropSupercup:
                {
                    aktTexure = Pokalbilder[7];
                    break;
                }
            case Enums.PokalBildEnum.KlubWM:
                {
                    aktTexure = Pokalbilder[8];
                    break;
                }
            case Enums.PokalBildEnum.WorldCup:
                {
                    aktTexure = Pokalbilder[9];
                    break;
                }
            case Enums.PokalBildEnum.EuroPokal:
                {
                    aktTexure = Pokalbilder[10];
                    break;
                }
            case Enums.PokalBildEnum.NationsLiga:
                {
                    aktTexure = Pokalbilder[11];
                    break;
                }
            case Enums.PokalBildEnum.Alternative:
                {
                    aktTexure = Pokalbilder[19];
                    break;
                }
            case Enums.PokalBildEnum.AlternativeMeister:
                {
                    aktTexure = Pokalbilder[20];
                    break;
                }
            // Pokal_2 and Pokal_3 reuse slots 21 and 22, the same textures as EuropFussballer and
            // Torjaeger.
            case Enums.PokalBildEnum.Pokal_2:
                {
                    aktTexure = Pokalbilder[21];
                    break;
                }
            case Enums.PokalBildEnum.Pokal_3:
                {
                    aktTexure = Pokalbilder[22];
                    break;
                }

            case Enums.PokalBildEnum.Supercup_LufthansaPokal:
                {
                    aktTexure = Pokalbilder[23];
                    break;
                }
            case Enums.PokalBildEnum.VarianteWieDFb:
                {
                    aktTexure = Pokalbilder[24];
                    break;
                }

        }

        // Null here means either the value has no case above or its slot holds no texture. The
        // message names the value, and the color tag shows it in orange in the Unity console.
        if (aktTexure == null)
        {
            Debug.Log("<color=orange>Kein Bild fuer " + pokalTyp.ToString() + " hinterlegt</color>");
        }

        return aktTexure;
    }
}
