/*
 * Moves a CharacterController in two passes each frame. The first moves it along input on the
 * object's own right and forward axes at a fixed speed. The second applies a vertical velocity
 * that gravity adds to every frame. A sphere check at groundCheck decides whether the body is
 * grounded. Grounding pins the falling speed and allows a jump.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public CharacterController controller;
    //movement
    public float speed = 12f;

    //gravity
    public Transform groundCheck;
    public float groundDistance = 0.4f;
    public LayerMask groundMask;

    //jump
    public float gravity = -10f;
    public float jumpHeight = 2f;

    Vector3 velocity;
    bool isGrounded;

    // Update is called once per frame
    void Update()
    {
        float x = Input.GetAxis("Horizontal");
        float z = Input.GetAxis("Vertical");

        bool jumpPressed = Input.GetButtonDown("Jump");

        isGrounded = Physics.CheckSphere(groundCheck.position, groundDistance, groundMask);
        if(isGrounded && velocity.y < 0)
        {
            velocity.y = -2f;//don't reset to zero because then it's undetected
        }


        Vector3 move = transform.right * x + transform.forward * z;

        controller.Move(move * speed * Time.deltaTime);

        if (jumpPressed && isGrounded)
        {
            // From v² = -2gh: with jumpHeight 2 and gravity -10, sqrt(2 * -2 * -10) = sqrt(40),
            // about 6.32 units per second.
            velocity.y = Mathf.Sqrt(jumpHeight * -2f * gravity);
        }

        //gravity
        velocity.y += gravity * Time.deltaTime;

        // deltaTime is applied again because velocity is a speed, which gives the accelerating
        // fall.
        controller.Move(velocity* Time.deltaTime);
    }
}
