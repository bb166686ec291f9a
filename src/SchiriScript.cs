/*
 * Controls the referee: card and whistle props, the head turn toward the ball, whistle and throw
 * animations, shirt colour by hall, and the whistle sound. SchiriAktion starts an action. For a
 * goal, it shows the whistle, plays Pfeifen faster and arms a 1.5 second timer that Update uses to
 * return to Idle. Both actions disable the head-to-ball timeline object and make the mesh's
 * IKPlayerAction blend the head back quickly. The whistle sound comes through EventPfiff, fired
 * from an animation event, and plays only when sound is on.
 */
using UnityEngine;


public class SchiriScript : MonoBehaviour
{

    public Material[] matSchiriTrikot;
    public SkinnedMeshRenderer meshRenderer;
    public GameObject objGelbeKarte;
    public GameObject objRoteKarte;
    public GameObject objPfeife;
    public GameObject objBall;
    public GameObject TKopfZumBall;
    public GameObject objMesh;

    float weightTurn = 0.5f;
   private float timerIgnore;

  
    public AudioClip audioPfiff;
  
    public bool SoundAn;
  


    public Animator animator;  // wird zum Auslösen des Pafiffs gebraucht !!!


    /// <summary>
    /// True while the whistle animation runs; Update returns to Idle once Time.time passes
    /// SchiriPfiffTimer.
    /// </summary>
    private bool SchiriPfeift;
    private float SchiriPfiffTimer;

    void Start()
    {
        objGelbeKarte.SetActive(false);
        objRoteKarte.SetActive(false);
        objPfeife.SetActive(false);
        SchiriPfeift = false;
    }


    void Update()
    {
        // This runs every frame while the ball's z exceeds 21, so the head turn is stopped again
        // each frame until the ball moves back.
        if (objBall.transform.position.z > 21)
        {
            // wenn Ball ins Tor, Kopf wieder zum Feld drehen
            TKopfZumBall.SetActive(false);
            objMesh.GetComponent<IKPlayerAction>().StopHeadTurn();
        }

        if (SchiriPfeift)
        {
            if (Time.time > SchiriPfiffTimer)
            {
                SchiriPfeift = false;

                // Statt AnimancerUaer hier den Mecanimplayer benutzen
                animator.CrossFade("Idle", 0.2f, -1, 0f);
                // Restores normal playback speed after the whistle action set it to 1.5.
                animator.speed = 1f;
              

                objPfeife.SetActive(false);
            }
        }
    }

   

    /// <summary>
    /// Returns the referee to Idle at its parent's origin with zero rotation, hides every prop and
    /// reactivates the head-to-ball timeline object. _visible only decides whether the mesh is
    /// shown.
    /// </summary>
    public void Reset(bool _visible)
    {
        objMesh.SetActive(_visible);  
        objGelbeKarte.SetActive(false);
        objRoteKarte.SetActive(false);
        objPfeife.SetActive(false);

        SchiriPfeift = false;
        animator.Play("Idle");
        animator.speed = 1f;

        objMesh.transform.localPosition = Vector3.zero;
        objMesh.transform.localEulerAngles = Vector3.zero;

        TKopfZumBall.SetActive(true);
    }

    public void EndScene()
    {
        Reset(true);
    }


    /// <summary>
    /// 1 turns sound on; any other value turns it off.
    /// </summary>
    public void SetSound(int soundAn)
    {
        if (soundAn == 1)
            SoundAn = true;
        else
            SoundAn = false;
    }

    public void InitSchiriTrikot(string Halle)
    {
        // int.Parse throws on text that is not a number.
        int HalleNr = int.Parse(Halle);
        int colorSet = 0;

        // Halls 1–4 use shirt set 0, 5–8 set 1, 9–12 set 2, and any other number set 0; for
        // example, "7" gives set 1.
        switch (HalleNr)
        {
            case 1: case 2: case 3: case 4:
                colorSet = 0;
                break;
            case 5: case 6: case 7: case 8:
                colorSet = 1;
                break;
            case 9: case 10: case 11: case 12:
                colorSet = 2;
                break;
            default:
                colorSet = 0;
                break;
        }

        // The properties are copied into the renderer's own material instances, one per slot.
        var materials = meshRenderer.materials;
        foreach (Material m in materials)
        {
            m.CopyPropertiesFromMaterial(matSchiriTrikot[colorSet]);
        }
    }

    public void SchiriAktion(string welche)
    {
        Debug.Log("SchiriAktion: " + welche);

        if (welche == "tor")
        {
            animator.CrossFade("Pfeifen",0.1f, -1, 0f);

            // 1 Sekunde: Pfiff
            objPfeife.SetActive(true);
            // Pfeifen plays 1.5 times faster, and the 1.5 second timer then returns it to Idle.
            animator.speed = 1.5f;

            // Kopf in der Timeline, bis der Ball im Tor ist, dann Script StopHeadTurn
            TKopfZumBall.SetActive(false);
            objMesh.GetComponent<IKPlayerAction>().StopHeadTurn();

            // Example: called at 10.0 s, Update returns to Idle on the first frame after 11.5 s.
            SchiriPfiffTimer = Time.time + 1.5f;
            SchiriPfeift = true;
        }

        // Unlike the goal case, no timer, prop or speed change is set here.
        if (welche == "fangnetz")
        {
            // 0.7 Sekunde: Abwurf
            animator.CrossFade("Abwurf", 0.1f, -1, 0f);

            TKopfZumBall.SetActive(false);
            objMesh.GetComponent<IKPlayerAction>().StopHeadTurn();
        }
    }


    public void EventPfiff()
    {
        Debug.Log("SchiriScript.EventPfiff");
        PlayAudio("pfiff");
    }

   
    void PlayAudio(string was)
    {
        // Does nothing when sound is off, and only "pfiff" selects a clip. An AudioSource on this
        // object is required.
        if (!SoundAn) return;

        AudioSource audio = GetComponent<AudioSource>();

        if (was == "pfiff")
        {
            audio.clip = audioPfiff;
            audio.Play();
        }

        timerIgnore = Time.time + 1;
    }
}
