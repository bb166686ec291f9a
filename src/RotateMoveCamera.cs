/*
 * Rotates a camera with the mouse and keyboard and glides it to preset points. rotationX (yaw) and
 * rotationY (pitch) hold the angles in degrees. Each change clamps them to the min/max fields and
 * writes them as local Euler angles (-rotationY, rotationX, 0). CameraMode picks the behaviour:
 * modes 3 to 6 move toward CamPoints[0] to [3] every frame, and modes 0 to 2 pick how the mouse
 * turns the camera while the right button is up. Holding the right button turns it directly.
 * Otherwise W, A, S and D turn it.
 */
using System.Collections.Generic;
using UnityEngine;

public class RotateMoveCamera : MonoBehaviour {

    public GameObject Camera;
    public float minX = -360.0f;
    public float maxX = 360.0f;
    public float minY = -45.0f;
    public float maxY = 45.0f;
    public float sensX = 100.0f;
    public float sensY = 100.0f;
    /// <summary>
    /// Entries 0 to 3 are the targets of modes 3 to 6; with an empty list Update forces mode 2.
    /// </summary>
    public List<Transform> CamPoints = new List<Transform>();

    private float rotationY = 0.0f;
    private float rotationX = 0.0f;
    /// <summary>
    /// Axis values seen last; modes 0 and 1 react only when the new axis value differs from these.
    /// </summary>
    private float MouseX  = 0.0f;
    private float MouseY  = 0.0f;
    public int CameraMode;
    /// <summary>
    /// Local rotation captured by SetCamMode for every mode except 5; mode 5 turns back toward it.
    /// </summary>
    public Quaternion StartTransform;
    /// <summary>
    /// Static, so every instance shares it; it is true only after mode 6 is chosen.
    /// </summary>
    public static bool Zoom;
    public bool BueroCam = false;

    void OnEnable () {

        //start of rotation focus
        rotationX = Camera.transform.localEulerAngles.y;
        // localEulerAngles.x lies in 0..360, and DeltaAngle maps it to -180..180. A pitch of 350
        // becomes -10 and is negated to 10, which matches the -rotationY written back later.
        rotationY = -Mathf.DeltaAngle(0.0f, Camera.transform.localEulerAngles.x);
        Zoom = false;
    }

    private void CamMoveto(Vector3 Pos)
    {
        // Below mode 3 this does nothing. Lerp with 4 * deltaTime covers a fixed share of the
        // remaining distance each frame, about 6.7% at 60 fps, so the camera slows as it nears the
        // point. Within 0.0001 units, mode 5 drops to mode 2 and the other modes keep their mode.
        if(CameraMode < 3){ return; }
        if(Vector3.Distance(Camera.transform.position, Pos) > 0.0001f) {
            Vector3 tmpVector = Vector3.Lerp(Camera.transform.position, Pos, 4 * Time.deltaTime);
            Camera.transform.position = tmpVector;
        }else if(CameraMode == 5) {
            CameraMode = 2;
        }
    }

    private void CamRotateTo(Quaternion Rot)
    {
        // Turns at most 30 degrees per second toward the target.
        Camera.transform.rotation = Quaternion.RotateTowards(Camera.transform.rotation, Rot, 30.0f * Time.deltaTime);
    }

    public void SetCamMode(int Welcher)
    {
        if(Welcher == 6) { Zoom = true; }else { Zoom = false; }
        // Skipping the capture for mode 5 keeps the rotation from before mode 5 as its return
        // target.
        if(Welcher != 5) { StartTransform = Camera.transform.localRotation; }
        CameraMode = Welcher;

    }

    void Update () {

        // While Einstellungen.instance.TTutorial is 2 or less, a camera with BueroCam set is
        // pinned to a fixed pose and ignores all input.
        if(Einstellungen.instance.TTutorial <= 2 && BueroCam)
        {
            Camera.transform.localPosition = new Vector3(4.559f, 1.275f, 3.288f);
            Camera.transform.localEulerAngles = new Vector3(6.0f, 90.0f, 0.0f);
            return;
        }
        // Each move mode also checks that the list is long enough for its index.
        if(CamPoints.Count <= 0){ CameraMode = 2; }

        if(CameraMode == 3 && CamPoints.Count > 0) {
            CamMoveto(CamPoints[0].position);
            CamRotateTo(CamPoints[0].rotation);
        }
        if(CameraMode == 4 && CamPoints.Count > 1) {
            CamMoveto(CamPoints[1].position);
            CamRotateTo(CamPoints[1].rotation);
        }
        if(CameraMode == 5 && CamPoints.Count > 2) {
            CamMoveto(CamPoints[2].position);
            CamRotateTo(StartTransform);
        }
        if(CameraMode == 6 && CamPoints.Count > 3) {
            CamMoveto(CamPoints[3].position);
            CamRotateTo(CamPoints[3].rotation);
        }

        // While Main_Grafik reports a popup other than Keiner, mouse and keyboard rotation are
        // skipped, though the movement above has already run this frame.
        if(Main_Grafik.GetInstance() != null) { if(Main_Grafik.GetInstance().currentPopSchirm != Main_Grafik.PopSchirme.Keiner) { return; } }

        float tempMoX = Input.GetAxis("Mouse X");
        float tempMoY = Input.GetAxis("Mouse Y");

        if(Input.GetMouseButton(1))
        {
            // Right-drag adds half the raw axis value, with no sensitivity or deltaTime. Storing
            // the axes here keeps modes 0 and 1 from reacting to the same movement.
            rotationX += Input.GetAxis("Mouse X") * 0.5f;
            rotationY += Input.GetAxis("Mouse Y") * 0.5f;
            rotationY = Mathf.Clamp (rotationY, minY, maxY);
            rotationX = Mathf.Clamp(rotationX, minX, maxX);
            MouseX = tempMoX;
            MouseY = tempMoY;
            Camera.transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
        }else{
            TastaturSteuerung();
            if(CameraMode < 0){ return; }
            if(CameraMode == 0) {ImmerReaktion(tempMoX, tempMoY); }
            if(CameraMode == 1) {NurBildschrimRandReaktion(tempMoX, tempMoY); }
            if(CameraMode == 2) {NurBildschrimRandReaktionHin(tempMoX, tempMoY); }
        }
    }

    /// <summary>
    /// Each held key moves an angle by a fixed 0.3 degrees per frame, which is 18 degrees per
    /// second at 60 fps.
    /// </summary>
    private void TastaturSteuerung()
    {
        if(Input.GetKey(KeyCode.D)) {
            rotationX += 0.3f;
            rotationY = Mathf.Clamp (rotationY, minY, maxY);
            rotationX = Mathf.Clamp(rotationX, minX, maxX);
            Camera.transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
        }
        if(Input.GetKey(KeyCode.A)) {
            rotationX -= 0.3f;
            rotationY = Mathf.Clamp (rotationY, minY, maxY);
            rotationX = Mathf.Clamp(rotationX, minX, maxX);
            Camera.transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
        }
        if(Input.GetKey(KeyCode.W)) {
            rotationY += 0.3f;
            rotationY = Mathf.Clamp (rotationY, minY, maxY);
            rotationX = Mathf.Clamp(rotationX, minX, maxX);
            Camera.transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
        }
        if(Input.GetKey(KeyCode.S)) {
            rotationY -= 0.3f;
            rotationY = Mathf.Clamp (rotationY, minY, maxY);
            rotationX = Mathf.Clamp(rotationX, minX, maxX);
            Camera.transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
        }
    }

    /// <summary>
    /// Mode 1 turns only the yaw, and only while HF.MausRect reports the mouse in one of the two
    /// edge rectangles and the X axis differs from MouseX. The step is axis times sensX times
    /// deltaTime; axis 0.2 with sensX 100 at 60 fps adds about 0.33 degrees.
    /// </summary>
    private void NurBildschrimRandReaktion(float x, float y) {

        Rect RechterScreenrand = new Rect(1800, 0, 1920, 1080);
        Rect LinkerScreenrand = new Rect(-1920, 0, 120, 1080);

        if(HF.MausRect(RechterScreenrand)) {            

            if(x != MouseX) {
                rotationX += x * sensX * Time.deltaTime;
                rotationY += 0;
                rotationY = Mathf.Clamp (rotationY, minY, maxY);
                rotationX = Mathf.Clamp(rotationX, minX, maxX);
                MouseX = x; MouseY = y;
                Camera.transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
            }
        }else if(HF.MausRect(LinkerScreenrand)) {
            if(x != MouseX) {
                rotationX += x * sensX * Time.deltaTime;
                rotationY += 0;
                rotationY = Mathf.Clamp (rotationY, minY, maxY);
                rotationX = Mathf.Clamp(rotationX, minX, maxX);
                MouseX = x; MouseY = y;
                Camera.transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
            }
        }
    }

    /// <summary>
    /// Mode 2 turns at a fixed 10 degrees per second while the mouse sits in a 50-unit border
    /// strip. The horizontal and vertical checks are separate, so a corner turns both angles. The
    /// angles are written every frame, even when nothing changed.
    /// </summary>
    private void NurBildschrimRandReaktionHin(float x, float y) {
        
        Rect RechterScreenrand = new Rect(1870, 0, 1920, 1080);
        Rect LinkerScreenrand = new Rect(00, 0, 50, 1080);
        Rect ObererScreenrand = new Rect(00, 0, 1920, 50);
        Rect UntererScreenrand = new Rect(00, 1030, 1920, 1080);

        if(HF.MausRect(RechterScreenrand)) {
            rotationX += 10f * Time.deltaTime;
        }else if(HF.MausRect(LinkerScreenrand)) {
            rotationX += -10f * Time.deltaTime;
        }
        if(HF.MausRect(ObererScreenrand)) {
            rotationY += 10f * Time.deltaTime;
        }else if(HF.MausRect(UntererScreenrand)) {
            rotationY += -10f * Time.deltaTime;
        }


        rotationY = Mathf.Clamp (rotationY, minY, maxY);
        rotationX = Mathf.Clamp(rotationX, minX, maxX);
        MouseX = x; MouseY = y;
        Camera.transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
    }

    /// <summary>
    /// Mode 0 turns on any mouse movement, scaling X by sensX and Y by sensY. It skips the frame
    /// when both axes equal their stored values.
    /// </summary>
    private void ImmerReaktion(float x, float y) {

        if(x != MouseX || y != MouseY) {
            rotationX += x * sensX * Time.deltaTime;
            rotationY += y * sensY * Time.deltaTime;
            rotationY = Mathf.Clamp (rotationY, minY, maxY);
            rotationX = Mathf.Clamp(rotationX, minX, maxX);
            MouseX = x; MouseY = y;
            Camera.transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
        }
    }
}
