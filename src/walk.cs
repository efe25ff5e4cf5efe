/*
 * Moves a CharacterController each frame from the left-stick axes, relative to the object's own
 * facing. It turns the object to the main camera's yaw and applies a fixed downward speed whenever
 * the controller is off the ground.
 */
using UnityEngine;

public class walk : MonoBehaviour
{
    CharacterController m_CharacterController;


    Vector3 moveDirection = Vector3.zero;
    public float speed;
    public float gravity;
    public float forwardInput_y;
    public float forwardInput_X;
    public Camera mainCamera;


    // Use this for initialization
    void Start()
    { 
        m_CharacterController = GetComponent<CharacterController>();

    }

    // Update is called once per frame
    void Update()
    {

        forwardInput_y = Input.GetAxis("axis_L_Y");
        forwardInput_X = Input.GetAxis("axis_L_X");


        Vector3 direzione_y = transform.TransformDirection(Vector3.forward) * forwardInput_y;
        Vector3 direzione_x = transform.TransformDirection(Vector3.right) * forwardInput_X;


        // The horizontal parts are summed, then scaled, so full stick forward with speed 5 gives 5
        // units per second; y keeps last frame's value, since only the airborne branch below
        // writes it.
        moveDirection = new Vector3((direzione_y.x + direzione_x.x) * speed, moveDirection.y, (direzione_y.z + direzione_x.z) * speed);

        if (m_CharacterController.isGrounded == false)
        {
            moveDirection.y = -gravity;
        }
            
        


        // The yaw changes after the direction above was built, so this frame's move still uses the
        // previous facing.
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, mainCamera.transform.eulerAngles.y, transform.eulerAngles.z);



        m_CharacterController.Move(moveDirection * Time.deltaTime);


    }

    void LateUpdate()
    {
    }



}
