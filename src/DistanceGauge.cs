/*
 * Measures how far the camera object has moved toward the ball's starting spot on the ground plane
 * and shows that progress on a slider. Init records the start distance and the threshold.
 * FixedUpdate then works each physics step while groupObjects is active. Reaching the threshold
 * switches the player to mode 3 once, and backing away close to the ball before the shot fails
 * through mode 10 and GameStarter.GameFail.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistanceGauge : MonoBehaviour
{
    public PlayerManager playerManager;
    public GameStarter gameStarter;
    public GameObject objCam;
    public GameObject objBall;
    public UnityEngine.UI.Slider sliderDistance;
    public GameObject imageAction;
    public GameObject groupObjects;
    public InputField inputProzentAction;
    public string errorAction = "";

    public bool activeAction;

    private float percentActionDistance = 70;   // Prozentangabe wann Slider beginnt den Goal View einzublenden

    private float startDistance;
    private float lastDistance;
    private Vector3 startPosBall;
    private float startActionValue;

    void Start()
    {
    }


    public void Reset()
    {
        groupObjects.SetActive(false);
        activeAction = false;
        errorAction = "";
        inputProzentAction.text = percentActionDistance.ToString();
    }

    public void Init()
    {
        // TryParse sets temp to 0 on failure, but percentActionDistance is only replaced on
        // success, so a non-numeric entry keeps the previous percentage.
        int temp = (int)percentActionDistance;
        // Prozent lesen
        if (int.TryParse(inputProzentAction.text, out temp))
        {
            percentActionDistance = temp;
        }
        startPosBall = objBall.transform.position;
        startDistance = CalculateDistance();
        lastDistance = startDistance;

        sliderDistance.value = 0;
        activeAction = false;
        // Threshold as a fraction of the start distance: with 70 percent, startActionValue is (100
        // - 70) / 100 = 0.3.
        startActionValue = (float)(1.0f * (100 - percentActionDistance) / 100);

        float w = GetComponent<RectTransform>().sizeDelta.x;
        float pos = w * (100 - percentActionDistance) / 100;
        Debug.Log("DistanceGauge.Init  w: " + w.ToString() + " posX: " + pos.ToString() + " startActionValue: " + startActionValue.ToString());

        // The action image covers the slider from the threshold to its right end; for width 400
        // and 70 percent it starts at 120 with width 280.
        imageAction.GetComponent<RectTransform>().SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, pos, w - pos);

        groupObjects.SetActive(true);
    }

    public void KopfballGescheitert()
    {
        activeAction = false;
        errorAction = Sprache.Text(1367);
        groupObjects.SetActive(false);
        playerManager.SetMode(10);
        gameStarter.GameFail();
    }
    void FixedUpdate()
    {
        if (groupObjects.activeSelf)
        {
            // Distanz ermitteln
            float distance = CalculateDistance();
            // Fraction of the start distance already covered: start 10 and now 7 gives (10 - 7) *
            // 100 / 10 / 100 = 0.3.
            float x = ((startDistance - distance) * 100 / startDistance) / 100;
            sliderDistance.value = x;
            if (x >= startActionValue && !activeAction)
            {
                activeAction = true;
                playerManager.SetMode(3);
            }

            // Fails when the camera is within one unit and the distance grew since the last step,
            // meaning it is moving away, while curMode is still below the shot mode 4.
            if (distance > lastDistance && distance < 1.0f && playerManager.curMode < 4)
            {
                activeAction = false;
                errorAction = Sprache.Text(1366);
                groupObjects.SetActive(false);
                playerManager.SetMode(10);
                gameStarter.GameFail();
            }
            lastDistance = distance;
        }

    }

    private float CalculateDistance()
    {
        Vector2 pos1 = new Vector2(objCam.transform.position.x, objCam.transform.position.z);
        Vector2 pos2 = new Vector2(startPosBall.x, startPosBall.z);
        float distance = Vector2.Distance(pos1, pos2);
        return distance;
    }

}
