/*
 * Tracks the ball's Rigidbody speed and its peak, and can make the ball follow a dummy object. In
 * each LateUpdate where syncBallFromDummy is set, the dummy may be spun first and its pose is then
 * copied onto the ball, so the spin shows on the ball in the same frame.
 */
using UnityEngine;

public class BallManager : MonoBehaviour
{
    public GameObject Ball;
    public GameObject BallDummy;
    public bool syncBallFromDummy;
    public GameObject Hilfskreis;
    public float ballSpeed;
    public int maxSpeed;

    Vector3 savePos;
    Vector3 saveRot;
    int EulerAlt;
    public bool Dreheball;

    void Start()
    {
        if(GameStarter.instance.SceneMode != "game_szene")
            BallDummy.GetComponent<MeshRenderer>().enabled = false;
        Hilfskreis.SetActive(false);
        Dreheball = false;
    }
    void LateUpdate()
    {
        // Rounding happens before the 3.6 factor, so a magnitude of 4.6 becomes 5 and then 18;
        // results are always whole multiples of 3.6.
        ballSpeed = Mathf.Round(Ball.GetComponent<Rigidbody>().velocity.magnitude) * 3.6f;
        // Speeds of 10 or less are never recorded as a peak, and the cast drops any fraction.
        if (ballSpeed > maxSpeed && ballSpeed > 10f) maxSpeed = (int)ballSpeed;

        if (syncBallFromDummy)
        {
            if (Dreheball)
                Ballrotieren();

            SetBallPosToDummy();
        }

    }
    public void Reset()
    {
        Ball.transform.position = Vector3.zero;
        syncBallFromDummy = false;
        maxSpeed = 0;
        Dreheball = false;
    }
    public void SaveBallDummyPos()
    {
        savePos = BallDummy.transform.position;
        saveRot = BallDummy.transform.eulerAngles;
    }
    public void Ballrotieren()
    {
        // Adds 12 degrees per call, which is once per frame while Dreheball is set; Reset does not
        // zero EulerAlt, so the angle carries on from where it was.
        EulerAlt += 12;
        BallDummy.transform.localEulerAngles = new Vector3(BallDummy.transform.localEulerAngles.x,BallDummy.transform.localEulerAngles.y, EulerAlt);
    }
    public void SetBallfromSavedDummy()
    {
        Ball.transform.position = savePos;
        Ball.transform.eulerAngles = saveRot;
    }
    public void SetBallPos(Vector3 pos)
    {
        Ball.transform.position = pos;
        Ball.SetActive(true);
    }
    public void SetBallPosToDummy()
    {
        Ball.transform.position = BallDummy.transform.position;
        Ball.transform.eulerAngles = BallDummy.transform.eulerAngles;
        Ball.SetActive(true);
    }
    public void HideAll()
    {
        Ball.SetActive(false);
        BallDummy.GetComponent<MeshRenderer>().enabled = false;

        // The dummy must have at least one child, or GetChild throws.
        BallDummy.transform.GetChild(0).transform.gameObject.SetActive(false);
    }
}
