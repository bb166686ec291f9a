/*
 * Predicts a shot and then plays it for real. ShootBallNow first runs SimulatePhysics, which
 * copies the ball and the dynamic colliders into a separate physics scene and applies the same
 * launch force and per-step curve push there. It records the copy's path into the LineRenderer,
 * along with the first time and position at which it reaches z 45.8. Shoot then launches the real
 * ball, and FixedUpdate keeps adding the curve each step. The shared fields curveVelocity,
 * powerBall, the distance pair and the hit time/position are written by the simulation and read by
 * the real shot, so the simulation must run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;

public class MovementSimulator : MonoBehaviour
{
    private Scene parallelScene;
    private PhysicsScene parallelPhysicsScene;
    public SzenenManager szenenManager;
    public MannschaftVerhalten mannschaftVerhalten;
    public GameStarter gameStarter;

    public GameObject virtualTarget;
    public GameObject aimingTarget;
    public AimingManager aimingManager;
    public BallSpinPoint ballSpinPoint;
    public BallHitSomething ballHitSomething; 
	public GoalKeeperAI_Mixamo goalKeeperAI_Mixamo;

    public float powerBall = 30.0f;

    public UnityEngine.UI.Toggle toggleShowLineRenderer;

    private bool mainPhysics = true;
    private bool start = false;

    private Vector2 curveVelocity;

    private float startDistancePhysics; 
    private float lastDistancePhysics;

    private float timeSinceStart = 0;
    private float timeWhenBallHitGoal = 0;
    private Vector3 posWhenBallHitGoal;

    private float addVelocityX = 0;
    private float addVelocityY = 0;

    public string infoTrefferTor;
    public Vector3 initalVelocity;

    public GameObject objBall;
    public GameObject[] objCollider;
    public List<GameObject> dynamicCollider;

    private LineRenderer lineRenderer;

    void Awake()
    {
        lineRenderer = GetComponent<LineRenderer>();
        lineRenderer.positionCount = 0;
    }

    /// <summary>
    /// Turning autoSimulation off hands stepping of the main scene to FixedUpdate. The parallel
    /// scene gets its own local 3D physics scene, which moves only when Simulate is called on it
    /// explicitly.
    /// </summary>
    void Start()
    {
        Physics.autoSimulation = false;
        BallHitSomething.Pfosten = false;
        BallHitSomething.TW = false;
        ballHitSomething.hasHitSomething = false;
        start = false;

        CreateSceneParameters csp = new CreateSceneParameters(LocalPhysicsMode.Physics3D);
        parallelScene = SceneManager.CreateScene("ParallelScene", csp);
        parallelPhysicsScene = parallelScene.GetPhysicsScene();
    }

    /// <summary>
    /// Returns the simulator to its pre-shot state. It turns automatic simulation off again, clears
    /// the path line, re-enables the aiming collider and clears the hit flags. Clearing start stops
    /// FixedUpdate from curving the ball.
    /// </summary>
    public void Reset()
    {
        Physics.autoSimulation = false;
        if (lineRenderer != null)
        {
            lineRenderer.positionCount = 0;
        }
        if (objBall != null)
        {
            objBall.GetComponent<Rigidbody>().isKinematic = true;
            objBall.GetComponent<Rigidbody>().isKinematic = false;
        }
        if (aimingManager != null)
        {
            aimingManager.aimingCollider.SetActive(true);
        }
        if (ballHitSomething != null)
        {
            ballHitSomething.hasHitSomething = false;
            BallHitSomething.Pfosten = false;
            BallHitSomething.TW = false;
        }
        start = false;
    }

    /// <summary>
    /// The main scene is stepped by hand only while autoSimulation is false; after SimulatePhysics
    /// switches it on, Unity steps the scene itself. Either way the curve is applied each fixed
    /// step once Shoot has set start.
    /// </summary>
    private void FixedUpdate()
    {
        if (mainPhysics)
        {
            if (!Physics.autoSimulation)
            {
                SceneManager.GetActiveScene().GetPhysicsScene().Simulate(Time.fixedDeltaTime);
            }
            if (start)
            {
                PhysicsAddCurve(objBall);
            }
        }
    }

    /// <summary>
    /// Rebuilds the list from scratch on each call: every collider returned by szenenManager,
    /// followed by the direct children of the HEIM and GAST transforms. Grandchildren are not
    /// added.
    /// </summary>
    public void AddDynamicCollider()
    {
        dynamicCollider = new List<GameObject>();
        foreach (GameObject gameObj in szenenManager.GetAllActiveCollider())
        {
            dynamicCollider.Add(gameObj);
        }

        foreach (Transform member in mannschaftVerhalten.HEIM.transform)
        {
            dynamicCollider.Add(member.gameObject);
        }
        foreach (Transform member in mannschaftVerhalten.GAST.transform)
        {
            dynamicCollider.Add(member.gameObject);
        }
    }

    /// <summary>
    /// Copies world position and rotation, but forces the scale to (1,1,1) rather than copying it.
    /// </summary>
    void TransferTransfrom(GameObject from, GameObject to)
    {
        to.transform.position = from.transform.position;
        to.transform.rotation = from.transform.rotation;
        to.transform.localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Runs the whole prediction in one frame, then yields once. The caller therefore resumes on a
    /// later frame with the line, hit time, hit position and infoTrefferTor all filled in.
    /// </summary>
    IEnumerator SimulatePhysics()
    {
        Physics.autoSimulation = false;
        lineRenderer.positionCount = 1000;

        ballHitSomething.hasHitSomething = false;
        BallHitSomething.TW = false;
        BallHitSomething.Pfosten = false;

        // add all dynamic gameobject (like keeper)
        AddDynamicCollider();

        // change virutalTarget depends on selspint & dist ball & aiming
        CorrectVirtualTarget();

        // The ball faces the adjusted target before it is copied, so the duplicate inherits this
        // rotation. PhysicsAddCurve's relative force then pushes sideways relative to the shot
        // line.
        objBall.transform.LookAt(virtualTarget.transform);

        GameObject duplicateObject = Instantiate(objBall);
        SceneManager.MoveGameObjectToScene(duplicateObject, parallelScene);

        // Dynamic copies are stored from index objCollider.Length onward. For example, with 3
        // static and 5 dynamic colliders, the copies fill indices 3 to 7.
        int lengthColDynamic = objCollider.Length + dynamicCollider.Count;
        GameObject[] simCollider = new GameObject[lengthColDynamic];
        for (int i = 0; i < dynamicCollider.Count; i++)
        {
            int ii = objCollider.Length + i;

            simCollider[ii] = Instantiate(dynamicCollider[i]);
            TransferTransfrom(dynamicCollider[i], simCollider[ii]);
            SceneManager.MoveGameObjectToScene(simCollider[ii], parallelScene);
        }

        // calc aiming: the ball will flie to this direction on the start
        Vector3 aimingBallStart = (virtualTarget.transform.position - objBall.transform.position).normalized;

        timeSinceStart = 0;

        // clear the var first
        timeWhenBallHitGoal = 0;
        posWhenBallHitGoal = Vector3.zero;
        addVelocityX = 0;
        addVelocityY = 0;
        infoTrefferTor = "";

        duplicateObject.GetComponent<Rigidbody>().isKinematic = false;
        // The curve logic compares each step's distance to aimingTarget against these values, so
        // they must be set from the duplicate before the first step.
        startDistancePhysics = Vector3.Distance(duplicateObject.transform.position, aimingTarget.transform.position);
        lastDistancePhysics = startDistancePhysics;

        // Shoot the duplicate object for the simulation
        duplicateObject.GetComponent<Rigidbody>().AddForceAtPosition(aimingBallStart * powerBall * 60, duplicateObject.transform.position);

        // calc now all tfe points for the line
        for (int i = 0; i < lineRenderer.positionCount; i++)
        {
            // Each of the 1000 steps advances only the parallel scene by one fixed step. With a
            // 0.02 s step, that covers 20 s of flight.
            parallelPhysicsScene.Simulate(Time.fixedDeltaTime);

            PhysicsAddCurve(duplicateObject);
            timeSinceStart += Time.fixedDeltaTime;

            // ball path line create
            lineRenderer.SetPosition(i, duplicateObject.transform.position);

            // The zero check keeps only the first crossing. If the copy never reaches z 45.8, the
            // time stays 0, infoTrefferTor stays empty, and the keeper later receives 0 and a zero
            // vector.
            if (timeWhenBallHitGoal == 0)
            {
                if (duplicateObject.transform.position.z >= 45.8f)
                {
                    timeWhenBallHitGoal = timeSinceStart;
                    posWhenBallHitGoal = duplicateObject.transform.position;
                    Deb.Log("PhysicsSimulation-BallHitGoal: " + timeWhenBallHitGoal + " " + posWhenBallHitGoal);
                }
            }

        }

        // get the posiTRefferTor on the goal from the timing
        if (timeWhenBallHitGoal > 0)
        {
            infoTrefferTor = GetStringTrefferTor(posWhenBallHitGoal);
        }

        // destroy for simulation objects
        Destroy(duplicateObject);
        for (int i = 0; i < simCollider.Length; i++)
        {
            Destroy(simCollider[i]);
        }

        if (toggleShowLineRenderer.isOn)
        {
            lineRenderer.enabled = true;
        }
        else
        {
            lineRenderer.enabled = false;
        }

        // Leaving autoSimulation on means the real shot is stepped by Unity, not by FixedUpdate's
        // manual Simulate call.
        Physics.autoSimulation = true;

        yield return true;
    }

    /// <summary>
    /// Sets curveVelocity and powerBall and shifts virtualTarget according to the spin choice and
    /// shot distance. Under 12 units the shot counts as "11m"; otherwise it is "fernschuss", and
    /// beyond 20 it adds tgY = (dist-20)/10. For example, with dist 25, |x| 12 and spin 3: tgY is
    /// 0.5, ang is 2.5, the target moves (-2.5, 1, 0) in local space, power is 20 and curveVelocity
    /// is (0.5, 0). A spin value outside 0 to 6 leaves curveVelocity and powerBall unchanged.
    /// </summary>
    private void CorrectVirtualTarget()
    {
        // 0 = straight
        // 1 = rnd
        // 2 = high
        // 3 = side left
        // 4 = side left high
        // 5 = side right
        // 6 = side right high
        int selSpintPoint = ballSpinPoint.selSpinPoint;
        float distBallGoal = Vector3.Distance(objBall.transform.position, aimingTarget.transform.position);
        virtualTarget.transform.rotation = aimingTarget.transform.rotation; // reset rotation

        // For the side spins, the target is turned to face the ball, so the following local
        // Translate offsets run sideways across the shot line instead of along aimingTarget's
        // axes.
        if (selSpintPoint > 2)
        {
			virtualTarget.transform.LookAt(objBall.transform);
        }

        float tgX = 0;
        float tgY = 0;
        string typ = "fernschuss";
        if (distBallGoal < 12)
        {
            typ = "11m";
        }
        if (distBallGoal > 20)
        {
            tgY = (distBallGoal - 20) / 10;
        }

        float ang = 3.8f;
		
		if(Mathf.Abs(objBall.transform.position.x) > 20)
		{
			ang = 4f;
		}
		else if(Mathf.Abs(objBall.transform.position.x) > 15)
		{
			ang = 3.5f;
		}
		else if(Mathf.Abs(objBall.transform.position.x) > 10)
		{
			ang = 2.5f;
		}
		else if(Mathf.Abs(objBall.transform.position.x) > 5)
		{
			ang = 2;
		}
		else
		{
			ang = 1.8f; 
		}

        Debug.Log("Corect VT: dist: " + distBallGoal + " spin: " + selSpintPoint + " typ: " + typ);
        if (selSpintPoint == 0)
        {
            curveVelocity = Vector2.zero;
            if (typ == "fernschuss")
            {
                virtualTarget.transform.Translate(0, 1.5f + tgY, 0);
                powerBall = 20;
            }
            if (typ == "11m")
            {
                virtualTarget.transform.Translate(0, 0.8f, 0);
                powerBall = 20;
            }
        }
        if (selSpintPoint == 1)
        {
            curveVelocity = Vector2.zero;
            float rangeRnd = Random.Range(-0.2f, 0.2f);
            if (typ == "fernschuss")
            {
                virtualTarget.transform.Translate(rangeRnd, 0, 0);
                powerBall = 22;
            }
            if (typ == "11m")
            {
                virtualTarget.transform.Translate(rangeRnd, 0.1f, 0);
                powerBall = 22;
            }
        }
        if (selSpintPoint == 2)
        {
            curveVelocity = new Vector2(0, 0.5f);
            if (typ == "fernschuss")
            {
                virtualTarget.transform.Translate(0, 12, 0);
                powerBall = 13;
            }
            if (typ == "11m")
            {
                virtualTarget.transform.Translate(0, 3.5f, 0);
                powerBall = 10;
            }
        }
        if (selSpintPoint == 3)
        {
            curveVelocity = new Vector2(0.5f, 0);
            if (typ == "fernschuss")
            {
                virtualTarget.transform.Translate(-ang, 1, 0);
                powerBall = 20;
            }
            if (typ == "11m")
            {
                virtualTarget.transform.Translate(-1, 0.5f, 0);
                powerBall = 15;
            }
        }
        if (selSpintPoint == 4)
        {
            curveVelocity = new Vector2(2 * 0.5f, 0);
            if (typ == "fernschuss")
            {
                virtualTarget.transform.Translate(-ang * 2, 1, 0);
                powerBall = 20;
            }
            if (typ == "11m")
            {
                virtualTarget.transform.Translate(-2.5f, 1, -4);
                powerBall = 15;
            }
        }
        if (selSpintPoint == 5)
        {
            curveVelocity = new Vector2(-0.5f, 0);
            if (typ == "fernschuss")
            {
                virtualTarget.transform.Translate(ang, 1, 0);
                powerBall = 20;
            }
            if (typ == "11m")
            {
                virtualTarget.transform.Translate(1, 0.5f, 0);
                powerBall = 15;
            }
        }
        if (selSpintPoint == 6)
        {
            curveVelocity = new Vector2(2 * -0.5f, 0);
            if (typ == "fernschuss")
            {
                virtualTarget.transform.Translate(ang * 2, 1, 0);
                powerBall = 20;
            }
            if (typ == "11m")
            {
                virtualTarget.transform.Translate(2.5f, 1, -4);
                powerBall = 15;
            }
        }
        Debug.Log("CorrectVT! Dist: " + (int)distBallGoal + " Power: " + (int)powerBall + " OffsetX: " + (float)tgX + " OffsetY: " + (float)tgY);

    }

    /// <summary>
    /// Adds a per-step velocity change in the body's local axes, and stops entirely once
    /// ballHitSomething reports a hit. For curveVelocity.x = 0.5, addVelocityX is -0.125 and the
    /// vertical extra is 0.03125; for -0.5, they are 0.125 and 0.03125. In both cases the lift is
    /// upward.
    /// </summary>
    private void PhysicsAddCurve(GameObject objPhysics)
    {
        if (ballHitSomething.hasHitSomething)
        {
            return;
        }
        Rigidbody rbPhysics = objPhysics.GetComponent<Rigidbody>();
        float distBallGoal = Vector3.Distance(objPhysics.transform.position, aimingTarget.transform.position);
        float distStartHalf = startDistancePhysics / 2;
        if (distBallGoal < distStartHalf)
        {
            addVelocityX = -curveVelocity.x / 4;
        }
        else
        {
            addVelocityX = (-curveVelocity.x) / 4;
        }
        // If the ball is now farther from aimingTarget than on the previous step, no push is
        // applied for this step.
        if (distBallGoal > lastDistancePhysics)
        {
            addVelocityX = 0;
            addVelocityY = 0;
        }

        if (ballHitSomething.hasHitSomething)
        {
            addVelocityX = 0;
        }

        float addVelocityYSub = 0;
        if (addVelocityX != 0)
        {
            if (curveVelocity.x < 0)
            {
                addVelocityYSub = (float)addVelocityX / 4.0f;
            }
            else
            {
                addVelocityYSub = (-(float)addVelocityX) / 4.0f;
            }

        }

        // VelocityChange ignores mass, so the same numbers apply to the duplicate and the real
        // ball. The distance is stored afterwards for the next step's comparison.
        rbPhysics.AddRelativeForce(new Vector3(addVelocityX, addVelocityY + addVelocityYSub, 0), ForceMode.VelocityChange);
        lastDistancePhysics = distBallGoal;

    }

    /// <summary>
    /// Calls the simulation through StartCoroutine and waits for it, so the time and position
    /// handed to the keeper come from this shot's prediction.
    /// </summary>
    public IEnumerator ShootBallNow()
    {
        objBall.GetComponent<Rigidbody>().isKinematic = true;
        objBall.GetComponent<Rigidbody>().isKinematic = false;
        yield return StartCoroutine(SimulatePhysics());

        // simulate the ball for the goal keeper
        mainPhysics = true;
        Shoot();
    }

    private void Shoot()
    {
        if (objBall.GetComponent<Rigidbody>().isKinematic)
        {
            objBall.GetComponent<Rigidbody>().isKinematic = false;
        }
        // attention: this first curveVel should be added, so the ball should move to the opposite diection on the beginning
        Vector3 aimingBallStart = (virtualTarget.transform.position - objBall.transform.position).normalized;

        // Reinitialises the distance pair for the real ball, because the simulation left them at
        // the duplicate's last values.
        startDistancePhysics = Vector3.Distance(objBall.transform.position, aimingTarget.transform.position);
        lastDistancePhysics = startDistancePhysics;

        timeSinceStart = 0;
        addVelocityX = 0;
        start = true;

        // add force to the "original" object
        objBall.GetComponent<Rigidbody>().AddForceAtPosition(aimingBallStart * powerBall * 60, objBall.transform.position);

		// gegener lineup (nicht bei torwand) soll tw schuss machen passierne bei allen player schüssen dann aber auch die szenen
		if (gameStarter.SceneMode != "game_torwand" && gameStarter.SceneMode != "demo_szenen")
		{
			goalKeeperAI_Mixamo.ShootBall(timeWhenBallHitGoal, posWhenBallHitGoal);
		}
    }

    /// <summary>
    /// Maps the recorded crossing point to a label. y above 2.2 wins first, then |x| above 3.5;
    /// inside that, x between -1 and 1 is Center, otherwise the sign of x picks Rechts or Links,
    /// and y splits at 1.4 and 0.7. For example, (2.0, 1.0) gives "Rechts Mitte".
    /// </summary>
    private string GetStringTrefferTor(Vector3 treffer)
    {
        string txtTreffer = "";
        if (treffer.y > 2.2f)
        {
            txtTreffer = "Über das Tor";
        }
        else
        {
            if (treffer.x > 3.5f || treffer.x < -3.5f)
            {
                txtTreffer = "Am Tor vorbei";
            }
            else
            {
                if (treffer.x <= 1 && treffer.x >= -1)
                {
                    if (treffer.y > 1.4f)
                    {
                        txtTreffer = "Center Oben";
                    }
                    else if (treffer.y > 0.7f)
                    {
                        txtTreffer += "Center Mitte";
                    }
                    else
                    {
                        txtTreffer += "Center Unten";
                    }
                }
                else
                {
                    if (treffer.x >= 0)
                    {
                        if (treffer.y > 1.4f)
                        {
                            txtTreffer = "Rechts Oben";
                        }
                        else if (treffer.y > 0.7f)
                        {
                            txtTreffer += "Rechts Mitte";
                        }
                        else
                        {
                            txtTreffer += "Rechts Unten";
                        }
                    }
                    else if (treffer.x < 0)
                    {
                        if (treffer.y > 1.4f)
                        {
                            txtTreffer = "Links Oben";
                        }
                        else if (treffer.y > 0.7f)
                        {
                            txtTreffer += "Links Mitte";
                        }
                        else
                        {
                            txtTreffer += "Links Unten";
                        }
                    }
                }
            }
        }

        return txtTreffer;
    }

}
