using UnityEngine;
using UnityEngine.Playables;

/// <summary>
/// Resets the ball and turns the wheel so the Timeline animation lands on the chosen number.
/// </summary>
public class RouletteAnimation : MonoBehaviour
{
    private Roulette roulette;
    [SerializeField] private GameObject revolver;
    /// <summary>
    /// About 360/37 degrees, one pocket on a 37-pocket wheel.
    /// </summary>
    private float rotationPerNumber = 9.72973f;
    private PlayableDirector timelineRoulette;
    [SerializeField] private GameObject ball;
    [SerializeField] private GameObject center;
    private Vector3 ballStartPos;
    [SerializeField] private Animator cameraAnimator;

    private void Start() {
        roulette = GetComponent<Roulette>();
        timelineRoulette = GetComponent<PlayableDirector>();
        ballStartPos = ball.transform.localPosition;
    }

    public void StartAnimation(RouletteNumber winNumber)
    {
        // A running Timeline is stopped first so the new spin starts from the beginning.
        if(timelineRoulette.state == PlayState.Playing) {
            timelineRoulette.Stop();
        }

        ball.transform.SetParent(center.transform);
        ball.transform.localPosition = ballStartPos;
        ball.transform.localRotation = Quaternion.Euler(0, 0, 0);
        // The wheel is set to the number's slot angle before the Timeline plays. Example: order 10
        // is about 97.3 degrees.
        revolver.transform.eulerAngles = new Vector3(-90, 0, winNumber.order * rotationPerNumber);
        timelineRoulette.Play();
        cameraAnimator.SetBool("Spin", true);
    }

    public void StopAnimation()
    {
        cameraAnimator.SetBool("Spin", false);
    }
}
