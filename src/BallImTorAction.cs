/*
 * Moves the parent ball by hand each frame while this object is active, bouncing it with each
 * bounce lower and slower and spinning it in step with speed. OnEnable takes the parent's current
 * position and rotation as the start. Reset zeroes that state and deactivates the object, so
 * enabling it again restarts the bounce.
 */
using UnityEngine;

using UnityEngine.Playables;

[ExecuteInEditMode]
public class BallImTorAction : MonoBehaviour
{
    Vector3 curPos = Vector3.zero;
    Vector3 curRot = Vector3.zero;
    GameObject objBall;
    int richtung = -1; //runter
    float maxHoehe;
    float speed;
    float speedVorne=0;

    void Awake()
    {
        Reset();
    }
    void OnEnable()
    {
        objBall = this.transform.parent.gameObject;
        curPos = objBall.transform.position;
        curRot = objBall.transform.localEulerAngles;
        maxHoehe = curPos.y;
        speed = 4;
        speedVorne = 0;
    }
    void OnDisable()
    {
        this.gameObject.SetActive(false);
    }
    void LateUpdate()
    {
        // Moves down or up at speed per second and toward lower z at speedVorne.
        curPos += new Vector3(0, richtung * speed * Time.deltaTime, -speedVorne*Time.deltaTime);
        if(richtung == -1)
        {
            if (curPos.y < 0.1f)
            {
                curPos.y = 0.1f;
                richtung = 1;
                // Each floor hit keeps 40% of the peak and 60% of the speed; a start height of 2
                // gives peaks 0.8, then 0.32.
                maxHoehe *= 0.4f;
                speed *= 0.6f;
            }
        }
        if(richtung == 1)
        {
            if(curPos.y > maxHoehe)
            {
                curPos.y = maxHoehe;
                richtung = (-1);
            }
        }

        // Once peaks fall below 0.5 and z is past 20, the ball creeps toward lower z at 0.5 per
        // second.
        if(maxHoehe < 0.5f && curPos.z>20)
        {
            speedVorne = 0.5f;
        } else
        {
            speedVorne = 0;
        }

        curRot += new Vector3(speed*100 * Time.deltaTime, speed*100 * Time.deltaTime, 0);

        if (curPos.y < 0.1f)
        {
            curPos.y = 0.1f;
        }

        objBall.transform.position = curPos;
        objBall.transform.localEulerAngles = curRot;
    }

    public void Reset()
    {
        objBall = this.transform.parent.gameObject;
        curPos = Vector3.zero;
        curRot = Vector3.zero;
        richtung = -1;
        speedVorne = 0;
        this.gameObject.SetActive(false);
    }
}
