/*
 * Drives a live camera that mirrors a timeline camera's pose while that camera is active, turns
 * smoothly toward the goal on request, and can place itself behind the ball. It also sets the
 * bloom and depth-of-field overrides of the Volume on the live camera. Update advances the turn
 * before LateUpdate refocuses depth of field and copies the timeline pose, so an active timeline
 * camera overrides any turn in that frame. Every Volume method requires a Volume component on
 * LiveCamera.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.HighDefinition;

public class CameraManager : MonoBehaviour
{

    public GameObject LiveCamera;
    public GameObject TimelineCamera;

    public GameObject Ball;
    public GameObject Goalkeeper;
    public GameObject Goal;

    Vector3 savePos;
    Vector3 saveRot;

    public bool RotateCamera;
    Quaternion from;
    Quaternion to;
    float timeCount;
    float speed = 1.5f;

    void Start()
    {
        RotateCamera = false;
        SetDOF(true);
    }

    void LateUpdate()
    {
        UpdateDOF();

        if (TimelineCamera.activeSelf)
            PositonLiveCameraFromTimeline();
    }
    public void Init()
    {
        RotateCamera = false;
    }
    public void ResetTimelineCamera()
    {
        RotateCamera = false;
        LiveCamera.SetActive(true);
        TimelineCamera.SetActive(true);
    }
    public void PositonLiveCameraFromTimeline()
    {
        LiveCamera.transform.position = TimelineCamera.transform.position;
        LiveCamera.transform.rotation = TimelineCamera.transform.rotation;
    }
    public void ResetBasisCam()
    {
        RotateCamera = false;
        LiveCamera.transform.position = Vector3.zero;
        LiveCamera.transform.eulerAngles = Vector3.zero;
    }
    public void LiveCameraLookAtGoal()
    {
        // The target rotation comes from a brief LookAt, after which the old rotation is put back,
        // so the camera does not jump; Update then blends between the two.
        from = LiveCamera.transform.rotation;
        Quaternion temp = LiveCamera.transform.rotation;

        LiveCamera.transform.LookAt(Goal.transform);

        to = LiveCamera.transform.rotation;
        LiveCamera.transform.rotation = temp;

        timeCount = 0.0f;
        RotateCamera = true;
    }
    public void SetBlur(bool on)
    {
        Volume volume = LiveCamera.GetComponent<Volume>();

        if (volume.profile.TryGet(out Bloom bloom))
        {
            if(on)
                bloom.intensity.value = 0.8f;
            else
                bloom.intensity.value = 0.0f;
        }
    }
    public void SetDOF(bool on)
    {
        Volume volume = LiveCamera.GetComponent<Volume>();

        // Nothing happens if the profile has no DepthOfField override; the far values set here
        // only last while it is off, since UpdateDOF replaces them each frame when it is on.
        if (volume.profile.TryGet(out DepthOfField depthOfField))
        {
            if (on == false)
            {
                depthOfField.active = false;
            }
            else
            {
                depthOfField.active = true;
            }
            
                depthOfField.nearFocusStart.value = 0.0f;
                depthOfField.nearFocusEnd.value = 1.0f;
                depthOfField.farFocusStart.value = 17f;
                depthOfField.farFocusEnd.value = 40.0f;
        }
    }
    void UpdateDOF()
    {
        Volume volume = LiveCamera.GetComponent<Volume>();
        int dofAddDistance = 5;

        if (volume.profile.TryGet(out DepthOfField depthOfField))
        {
            // Nur wenn auf ON
            if (depthOfField.active == false)
                return;

            // Example: 12 units from the goal gives a far focus from 17 to 57.
            float dofdist = Vector3.Distance(LiveCamera.transform.position, Goal.transform.position) + dofAddDistance;

            depthOfField.nearFocusStart.value = 0.0f;
            depthOfField.nearFocusEnd.value = 1.0f;
            depthOfField.farFocusStart.value = dofdist;
            depthOfField.farFocusEnd.value = dofdist + 40.0f;
        }
    }
    void Update()
    {
        if (RotateCamera)
        {
            // Lerp clamps its factor, and at speed 1.5 the turn ends after about two thirds of a
            // second.
            LiveCamera.transform.rotation = Quaternion.Lerp(from, to, (timeCount) * speed);
            timeCount = timeCount + Time.deltaTime;

            to.Diff(from);
            if (from == to || timeCount * speed >= 1.0f)
            {
                LiveCamera.transform.rotation = to;
                RotateCamera = false;
            }
        }
    }
    public void SaveCameraFromTimeline()
    {
        savePos = LiveCamera.transform.position;
        saveRot = LiveCamera.transform.eulerAngles;
    }
    public void SetCameraFromSaved()
    {
        LiveCamera.transform.position = savePos;
        LiveCamera.transform.eulerAngles = saveRot;
    }
    public void PlaceCameraInScene()
    {
        // PlayCam hinter Ball und auf Torhüter gerichtet
        Vector3 pos;

        // Height and tilt are fixed after the move back, because Translate moves 5 units along the
        // camera's own tilted forward axis and would otherwise change its height.
        LiveCamera.transform.position = Ball.transform.position;
        LiveCamera.transform.LookAt(Goalkeeper.transform);
        LiveCamera.transform.Translate(0, 0, -5f);

        pos = LiveCamera.transform.position;
        LiveCamera.transform.position = new Vector3(pos.x, 1.3f, pos.z);

        pos = LiveCamera.transform.eulerAngles;
        // Only the yaw is kept, so the camera looks level in the keeper's direction.
        LiveCamera.transform.eulerAngles = new Vector3(0, pos.y, 0);
    }
}
