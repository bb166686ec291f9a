/*
 * Drives a goalkeeper model. In each LateUpdate it turns the keeper toward the ball, tests whether
 * either hand is close enough to catch it and, once it is caught, pins the ball to that hand.
 * ShootBall receives the time and the point at which the ball reaches the goal. It picks a
 * reaction animation from the point's sideways offset from the keeper and its height, then
 * schedules TorwartReaktion shortly before impact, which speeds up the animator, plays that clip
 * and switches GoalKeeperIK on. Reset cancels a pending reaction and returns the animation,
 * position and catch state to idle, and Freeze stops the animator and the ball tracking. The
 * animTorwartReaktion string is shared state: while it is non-empty, turning toward the ball is
 * suspended.
 */
using UnityEngine;
using UnityEngine.UI;

public class GoalKeeperAI_Mixamo : MonoBehaviour
{
    public Animator animatorLive;
    public GameObject rightHandLive;
    public GameObject leftHandLive;
    /// <summary>
    /// Standing spot for the keeper; Reset overwrites it with a fixed point whenever it repositions
    /// the keeper.
    /// </summary>
    public Vector3 startGoalkeeper;
    public GameObject objBall;
    public LineRenderer lineRendererMovement;
    public MovementSimulator movementSimulator;
    public Toggle toggleHaeltImmer;
    /// <summary>
    /// Animator state chosen by ShootBall for the coming reaction; empty means no reaction is
    /// pending, which AufBallAchten checks before turning.
    /// </summary>
    public string animTorwartReaktion = "";

    /// <summary>
    /// Last state passed to PlayAnim, used to skip repeated cross-fades to the same state.
    /// </summary>
    private string curAnim = "";
    private float actionTime = 0.17f;
    public bool haeltAlleBaelle = false;
    public bool TestKeyboard;
    private GameObject cubeHaltepunkt;
    private float timeNextAnim;
    private Vector3 frameTranslation;
    private bool runTranslation;
    private Vector3 startPosition;
    private Vector3 endPosition;
    private float t;
    private float timeToReachTarget;
    /// <summary>
    /// 0 while the ball is free, 1 when it is held in the right hand, 2 in the left; LateUpdate
    /// moves the ball to that hand every frame.
    /// </summary>
    public int BallInHand;

    /// <summary>
    /// InitGoalKeeper ends in Reset, which fetches GoalKeeperIK from the animator's object, so the
    /// animator, the hands and that component must already exist here; CreateHaltepunkt likewise
    /// needs mainObjekt assigned.
    /// </summary>
    void Awake()
    {
        haeltAlleBaelle = false;
        runTranslation = false;

        InitGoalKeeper();
        CreateHaltepunkt();
        Fausten = false;
    }

    public void Init()
    {
        Reset();
    }

    /// <summary>
    /// With reset_keeper_position false, only the height is snapped to -0.17 and x and z stay where
    /// the keeper is.
    /// </summary>
    public void Reset(bool reset_keeper_position = true)
    {
        Vector3 pos = animatorLive.gameObject.transform.position;
        animatorLive.gameObject.transform.position = new Vector3(pos.x, -0.17f, pos.z);

        hasReacted = false;
        BallInHand = 0;
        runTranslation = false;
        // Cancels a reaction that an earlier ShootBall scheduled with Invoke, so it can't start a
        // dive after the reset.
        CancelInvoke(nameof(TorwartReaktion));
        animatorLive.speed = 1;

        if (reset_keeper_position)
        {
            startGoalkeeper = new Vector3(0, -0.1694f, 46.157f);
            animatorLive.transform.position = startGoalkeeper;
            animatorLive.transform.eulerAngles = new Vector3(0, 180, 0);
        }

        // PlayAnim ignores this if curAnim is already keeper_idle, so no new cross-fade starts in
        // that case.
        PlayAnim("keeper_idle", 0, false);
        animatorLive.GetComponent<GoalKeeperIK>().SetIK(false);
        animTorwartReaktion = "";
        isFreeze = false;
        Fausten = false;
    }

    bool hasReacted = false;

    /// <summary>
    /// Set by TorwartReaktion and cleared by the center_idle event in AnimEvent; while it is true,
    /// the keeper's z is held on the goal line.
    /// </summary>
    bool fixAufLinie = false;
    void LateUpdate()
    {
        // This clamp comes before the freeze check, so it keeps working while the keeper is
        // frozen.
        if (fixAufLinie)
        {
            Vector3 pos = animatorLive.gameObject.transform.position;
            animatorLive.gameObject.transform.position = new Vector3(pos.x, pos.y, 46.15726f);
        }

        if (isFreeze) return;

        AufBallAchten();
        // The catch test runs before the hand-follow below, so a ball caught in this frame is
        // moved to the hand in the same frame.
        CheckBallGefangen();

        if (BallInHand > 0)
        {
            if (BallInHand == 1)
            {
                objBall.transform.position = rightHandLive.transform.position;
            }

            if (BallInHand == 2)
            {
                objBall.transform.position = leftHandLive.transform.position;
            }
        }
    }

    /// <summary>
    /// Turns toward the ball only when it is more than 2 units away, and not while a reaction is
    /// pending, while frozen, or while the player manager's curMode is 2 or less.
    /// </summary>
    void AufBallAchten()
    {
        if (animTorwartReaktion != "") return;
        if (isFreeze) return;

        if (GameStarter.instance.playerManager.curMode <= 2) return;

        if (Vector3.Distance(animatorLive.gameObject.transform.position, objBall.transform.position) > 2)
        {
            //Winkel zum Ball
            float angleToBall = Vector3.SignedAngle((objBall.transform.position - animatorLive.transform.position),
            animatorLive.transform.forward, Vector3.up);

            // The signed angle runs from the direction to the ball to the keeper's forward, about
            // the up axis. Magnitudes under 10 degrees count as straight ahead, so 7° gives idle,
            // 15° gives turn_left and -15° gives turn_right. Calling this every frame doesn't
            // restart the clip, because PlayAnim skips the current state.
            if (Mathf.Abs(angleToBall) < 10)
            {
                angleToBall = 0;
            }

            if (angleToBall > 0)
            {
                PlayAnim("turn_left", 0.3f, false);
            }
            else if (angleToBall < 0)
            {
                PlayAnim("turn_right", 0.3f, false);
            }
            else
            {
                PlayAnim("keeper_idle", 0.3f, false);
            }


        }
    }

    public void Freeze(bool on)
    {

        if (on)
        {
            PlayAnim("keeper_idle", 0f, false);
            // Speed 0 holds the pose; isFreeze then makes LateUpdate skip turning, catching and
            // following the ball.
            animatorLive.speed = 0;
            isFreeze = true;
        }
        else
        {
            animatorLive.speed = 1;
            isFreeze = false;
        }
    }
    public GameObject TorBlock;

    /// <summary>
    /// Builds the marker cube with its renderer and collider disabled, so it neither shows nor
    /// collides; ShootBall sets its position.
    /// </summary>
    void CreateHaltepunkt()
    {
        cubeHaltepunkt = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cubeHaltepunkt.name = "GoalHit";
        cubeHaltepunkt.transform.SetParent(mainObjekt.transform);
        cubeHaltepunkt.transform.position = Vector3.zero;
        float size = 0.2f;
        cubeHaltepunkt.transform.localScale = new Vector3(size, size, size);
        cubeHaltepunkt.GetComponent<MeshRenderer>().material.color = Color.red;
        cubeHaltepunkt.GetComponent<MeshRenderer>().enabled = false;
        cubeHaltepunkt.GetComponent<BoxCollider>().enabled = false;
        cubeHaltepunkt.SetActive(true);
    }



    public bool Fausten;

    /// <summary>
    /// Whether the keeper saves comes from SC_SpielszeneSim.TWHaelt, and TorBlock is active only
    /// for a save. A zero point (no impact) or an x beyond ±3.5 (wide of the goal) returns without
    /// scheduling a reaction.
    /// </summary>
    public void ShootBall(float timeWhenBallHitGoal, Vector3 posWhenBallHitGoal)
    {
        Fausten = false; 

        bool ballGehaeltTor = false;

        haeltAlleBaelle = false;

        if (haeltAlleBaelle) ballGehaeltTor = true;


        cubeHaltepunkt.SetActive(true);

        if (haeltAlleBaelle == false)
        {
            ballGehaeltTor = SC_SpielszeneSim.TWHaelt;
        }

        TorBlock.SetActive(ballGehaeltTor);


        if (!ballGehaeltTor)
        {
            Deb.Log("TORWART HAELT NICHT " + ballGehaeltTor);

            // For a goal, the target is pulled toward x = 0 by the ball-keeper distance divided by
            // 15, and the reaction is chosen for that shifted point. For example, at 30 units away
            // the shift is 2, so x = 1.5 becomes -0.5. A zero point stays zero, so the no-impact
            // check below still catches it.
            float distBallTorwart = Vector3.Distance(objBall.transform.position, animatorLive.gameObject.transform.position) / 15;

            if (posWhenBallHitGoal.x > 0)
            {
                posWhenBallHitGoal += new Vector3(-distBallTorwart, 0, 0);
            }
            else if (posWhenBallHitGoal != Vector3.zero)
            {
                posWhenBallHitGoal += new Vector3(+distBallTorwart, 0, 0);
            }

            cubeHaltepunkt.SetActive(false);
        }
        else
        {
            Deb.Log("TORWART HAELT DEN BALL " + ballGehaeltTor);
        }

        cubeHaltepunkt.transform.position = posWhenBallHitGoal;

        Vector3 hitPos = posWhenBallHitGoal;
        float catchTime = 0;
        animatorLive.GetComponent<GoalKeeperIK>().SetIK(false);
        animTorwartReaktion = "";

        // Zones by offset: under 0.6 is center, under 2 is a normal dive, beyond that an outer
        // dive. Height then picks one of three bands (above 1.4 or 1.0 for center, above 1.4 or
        // 0.7 for dives). Example: keeper at x 0 and hit point (1.2, 0.9) give offset 1.2 and
        // height above 0.7, so diving_middle_left with catchTime 0.18.
        float diffTWBallX = hitPos.x - animatorLive.transform.position.x;
        Deb.Log("diffTWBallX: " + diffTWBallX + " posWhenBallHitGoal: " + posWhenBallHitGoal);

        float gradeInMitte = 0.6f;
        float ecken = 2f;

        if (hitPos == Vector3.zero)
        {
            Deb.Log("Ball gar nicht eingeschlagen im Tor!");
            return;
        } 


        if ((hitPos.x > 3.5f) || hitPos.x < -3.5f)
        {
            Deb.Log("Am Tor vorbei!!");
            return;
        }

        //Rechts
        if (diffTWBallX >= 0)
        {
            if (diffTWBallX < gradeInMitte)
            {
                if (hitPos.y > 1.4f)
                {
                    animTorwartReaktion = "upper_center";
                    catchTime = 0.22f;
                    Deb.Log("upper_center");
                }
                else if (hitPos.y > 1f)
                {
                    animTorwartReaktion = "middle_center";
                    catchTime = 0.22f;
                    Deb.Log("middle_center");
                } else
                {
                    animTorwartReaktion = "lower_center";
                    catchTime = 0.22f;
                    Deb.Log("lower_center");
                }
            }
            else if (diffTWBallX < ecken)
            {
                if (hitPos.y > 1.4f)
                {
                    animTorwartReaktion = "diving_high_left";
                    Deb.Log("diving_high_left FAUSTEN");
                    catchTime = 0.2f;
                    // While Fausten is set, CheckBallGefangen never catches the ball, so these
                    // reactions leave it free.
                    Fausten = true;
                }
                else if (hitPos.y > 0.7f)
                {
                    animTorwartReaktion = "diving_middle_left";
                    catchTime = 0.18f;
                    Deb.Log("diving_middle_left ");
                }
                else
                {
                    animTorwartReaktion = "lower_left";
                    catchTime = 0.22f;
                    Fausten = true;
                    Deb.Log("lower_left FAUSTEN");
                }
            }
            else
            {
                if (hitPos.y > 1.4f)
                {
                    animTorwartReaktion = "diving_high_left_outer";
                    catchTime = 0.35000002f;
                    Fausten = true;
                    Deb.Log("diving_high_left_outer FAUSTEN" + catchTime);
                }
                else if (hitPos.y > 0.7f)
                {
                    animTorwartReaktion = "diving_middle_left_outer";
                    catchTime = 0.33f;
                    Deb.Log("diving_high_left_outer " + catchTime);
                }
                else
                {
                    animTorwartReaktion = "lower_left_outer";
                    catchTime = 0.33f;
                    // The lowest outer dives get an extra 0.2, 0.53 in total, so they start
                    // earliest.
                    catchTime = catchTime + 0.2f;
                    Fausten = true;
                    Deb.Log("lower_left_outer FAUSTEN" + catchTime);
                }
            }
        }
        else if (diffTWBallX < 0)
        {
            if (diffTWBallX > -gradeInMitte)
            {
                if (hitPos.y > 1.4f)
                {
                    animTorwartReaktion = "upper_center";
                    catchTime = 0.22f;
                    Deb.Log("upper_center" + catchTime);
                }
                else if (hitPos.y > 1f)
                {
                    animTorwartReaktion = "middle_center";
                    catchTime = 0.22f;
                    Deb.Log("middle_center" + catchTime);
                }
                else
                {
                    animTorwartReaktion = "lower_center";
                    catchTime = 0.22f;
                    Deb.Log("lower_center" + catchTime);
                }
            }
            else if (diffTWBallX > -ecken)
            {
                if (hitPos.y > 1.4f)
                {
                    animTorwartReaktion = "diving_high_right";
                    catchTime = 0.2f;
                    Fausten = true;
                    Deb.Log("diving_high_right FAUSTEN" + catchTime);
                }
                else if (hitPos.y > 0.7f)
                {
                    animTorwartReaktion = "diving_middle_right";
                    catchTime = 0.18f;
                    Deb.Log("diving_middle_right " + catchTime);
                }
                else
                {
                    animTorwartReaktion = "lower_right";
                    catchTime = 0.22f;
                    Fausten = true;
                    Deb.Log("lower_right FAUSTEN" + catchTime);
                }
            }
            else
            {
                if (hitPos.y > 1.4f)
                {
                    animTorwartReaktion = "diving_high_right_outer";
                    catchTime = 0.35000002f;
                    Fausten = true;
                    Deb.Log("diving_high_right_outer FAUSTEN" + catchTime);
                }
                else if (hitPos.y > 0.7f)
                {
                    animTorwartReaktion = "diving_middle_right_outer";
                    catchTime = 0.33f;
                    Deb.Log("diving_middle_right_outer" + catchTime);
                }
                else
                {
                    animTorwartReaktion = "lower_right_outer";
                    catchTime = 0.33f;
                    catchTime = catchTime + 0.2f;
                    Fausten = true;
                    Deb.Log("lower_right_outer FAUSTEN" + catchTime);
                }
            }
        }
        else
        {
            // Reached only when the offset is NaN, since both comparisons are false then.
            Deb.Log("MACHE NICHTS");
        }


        if (!ballGehaeltTor)
        {
            // Halving catchTime for a goal makes the keeper start later; see the example below.
            catchTime = catchTime = catchTime / 2;
        }



        if (animTorwartReaktion != "")
        {
            // The reaction starts 2.2 × catchTime before impact. With time 1.0 and catchTime 0.18
            // the wait is 0.604 s; for a goal catchTime is 0.09, giving 0.802 s. Balls with
            // powerBall under 10 wait another 0.5 s.
            float calcWaitTW = timeWhenBallHitGoal - (catchTime * 2.2f);
            if (movementSimulator.powerBall < 10)
            {
                calcWaitTW += 0.5f;
            }

            Invoke(nameof(TorwartReaktion), calcWaitTW);
        }
    }

    /// <summary>
    /// Runs when the delay set by ShootBall expires. It locks the keeper to the goal line, then
    /// plays the chosen reaction with IK on, so GoalKeeperIK can pull the hands to a nearby ball.
    /// </summary>
    void TorwartReaktion()
    {
        fixAufLinie = true;

        float distBallTorwart = Vector3.Distance(objBall.transform.position, animatorLive.gameObject.transform.position);
        Deb.Log("Torwart Distance Ball: " + distBallTorwart);

        // Speed by distance: under 8 with a save gives 2; otherwise under 11 gives 1.5, which
        // includes under 8 without a save; anything farther gives 1.1.
        if (distBallTorwart < 8 && SC_SpielszeneSim.TWHaelt)
        {
            animatorLive.speed = 2;
        }
        else  if (distBallTorwart < 11)
        {
            animatorLive.speed = 1.5f;
        }
        else
        {
            animatorLive.speed = 1.1f;
        }
        Deb.Log("animatorLive.speed " + animatorLive.speed);
        PlayAnim(animTorwartReaktion, 0f, true);
        animatorLive.GetComponent<GoalKeeperIK>().SetIK(true);
    }


    /// <summary>
    /// Only center_idle has an effect: it returns the keeper to standing height, turns IK off and
    /// releases the goal-line lock.
    /// </summary>
    public void AnimEvent(string _event)
    {
        if (_event == "center_idle")
        {
            Vector3 pos = animatorLive.gameObject.transform.position;
            animatorLive.gameObject.transform.position = new Vector3(pos.x, -0.17f, pos.z);

            animatorLive.GetComponent<GoalKeeperIK>().SetIK(false);
            fixAufLinie = false;

        }
    }


    public GameObject mainObjekt;
    public bool isFreeze;


    /// <summary>
    /// Skipped once the ball is held or while Fausten is set. The catch radius is 0.4, widened to
    /// 0.6 when the ball moves slower than 10. The left hand is tested after the right, so if both
    /// are in reach, BallInHand ends as 2. Making the Rigidbody kinematic stops physics from moving
    /// the ball, so LateUpdate can place it in the hand.
    /// </summary>
    void CheckBallGefangen()
    {
        //Hält der Torwart den Ball?
        if (BallInHand > 0)
        {
            return;
        }
        if (Fausten) return;

        float ballGeschw = objBall.GetComponent<Rigidbody>().velocity.magnitude;
        float widthhand = 0.4f;
        if (ballGeschw < 10)
        {
            widthhand = 0.6f;
        }

        float distHandRight = Vector3.Distance(rightHandLive.transform.position, objBall.transform.position);
        if (distHandRight < widthhand)
        {
            Deb.Log("distHandRight " + distHandRight + "< " + widthhand);
            BallInHand = 1;
            objBall.GetComponent<Rigidbody>().isKinematic = true;
            animatorLive.GetComponent<GoalKeeperIK>().SetIK(false);
        }

        float distHandLeft = Vector3.Distance(leftHandLive.transform.position, objBall.transform.position);
        if (distHandLeft < widthhand)
        {
            Deb.Log("distHandLeft " + distHandLeft + "< " + widthhand);
            BallInHand = 2;
            objBall.GetComponent<Rigidbody>().isKinematic = true;
            animatorLive.GetComponent<GoalKeeperIK>().SetIK(false);
        }
    }

    /// <summary>
    /// Cross-fades only when the name differs from curAnim, and curAnim changes only here.
    /// </summary>
    void PlayAnim(string _anim, float fadeTime, bool catchBallOK)
    {
        if (_anim == curAnim)
        {
            return;
        }

        animatorLive.CrossFade(_anim, fadeTime);
        curAnim = _anim;

    }


    /// <summary>
    /// Both hand objects get the same local offset from their own parents before Reset runs.
    /// </summary>
    void InitGoalKeeper()
    {
        rightHandLive.transform.localPosition = new Vector3(-0.129f, 0.116f, 0.065f);
        leftHandLive.transform.localPosition = new Vector3(-0.129f, 0.116f, 0.065f);
        PlayAnim("keeper_idle", 0.1f, false);
        Reset();
    }
}
