/*
 * Fires a ball from the camera toward a target that follows the mouse at a fixed depth, with force
 * reduced the further the display's sprite index lies from the middle. SchussAusloesen blocks
 * further shots and launches the ball, and two seconds later Reset removes the ball and allows
 * shooting again.
 */
using UnityEngine;
using UnityEngine.UI;

public class SchussSteuerung : MonoBehaviour
{
    public SchussDarstellung darstellung;
    public GameObject Ball;
    public GameObject Kamera;
    public GameObject BallintheGame;
    public GameObject Ziel;
    public GameObject TorMitte;
    public LayerMask targetLayer;
    public bool SchussMoeglich=true;

    private float SchussAbweichung;


    void OnEnable() {
        SchussMoeglich=true;
    }

    void OnDisable() {

    }

    public void SchussVorbereiten() {
    }

    /// <summary>
    /// Indices 18 and 19 both give 0; index 0 gives 18 and 34 gives 16.
    /// </summary>
    private float GetSchussAbweichung() {
        int valy = Mathf.Abs(darstellung.CurrentSchuss-18);
        if(darstellung.CurrentSchuss == 19) valy = 0;
        return valy;
    }

    public void SchussAusloesen() {
        
        SchussMoeglich=false;
        SchussAbweichung = GetSchussAbweichung();
        BallSchuss();
        darstellung.SchussAnzeige = false;
        Invoke("Reset",2f);
    }
    public void Reset() {
        Destroy(BallintheGame);
        SchussMoeglich = true;
        darstellung.Reset(); 
    }

    void Update() {
        GetClickedObject();
    }

    private void BallSchuss() {
        GetClickedObject();
        Vector3 pos = Kamera.transform.position;
        pos.y = 0.5f;
        BallintheGame = Instantiate(Ball, pos, Quaternion.identity);
        Rigidbody rb = BallintheGame.GetComponent<Rigidbody>();
        var tempTrans = BallintheGame.GetComponent<Transform>();
        tempTrans.LookAt(Ziel.transform);
        // This reduces to 20 minus the deviation, e.g. 20 at 0 and 4 at 16; force also grows with
        // the distance to the target.
        float SchussRichtung = ((20 - ((SchussAbweichung * 16) / 16)));
        rb.AddForce((Ziel.transform.position - tempTrans.position) * SchussRichtung);
        TimelineTimeScale.SetSpeed(1);
    }

    /// <summary>
    /// Keeps the target 17 units along the mouse ray; always returns null.
    /// </summary>
    GameObject GetClickedObject()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Ziel.transform.position = Camera.main.transform.position;

        var mouse = Input.mousePosition;
        mouse.z = 17f; //The distance between the camera and object
        Vector3 tempZ = Camera.main.ScreenToWorldPoint(mouse);
        Ziel.transform.position = tempZ;
        Debug.DrawLine(Camera.main.transform.position, Ziel.transform.position, Color.red);
        return null;
    }
}
