/*
 * Turns and moves a CharacterController from either stick or keyboard axes, chosen once in Awake
 * from a flag on a tagged object, and drives the "walk" and "jump" Animator bools. While SexBool
 * is false, Update faces the character along the input direction offset by the camera yaw, moves
 * it forward by the larger axis magnitude, and integrates jump and gravity. LateUpdate clears
 * "golpe" each frame.
 */
using UnityEngine;

public class walk2 : MonoBehaviour
{
    public float StateOfAxis;
    public Camera mainCamera;
    private CharacterController m_CharacterController;
    Vector3 moveDirection = Vector3.zero;
    public float speed;
    public float gravity = 20;
    
    public float jumpDist;
    public float jumpContador;
     [HideInInspector]
     public Animator anim;

    public bool boolJumpSex;

    public bool SexBool;

    public bool bool_parasito;

    public Transform SexEnemy;
    public Transform LooKEnemyA;
    public float DistFromEnemyLook;
   


    bool Joystick_Bool = false;
   

    bool walk_;
 

    GameObject NoDestroidOnLoad;

    int Mov_flechas_X;
    int Mov_flechas_Y;

    void Awake()
    {
        // Awake needs an object tagged NoDestroyScena that carries preservarObjeto; while its flag
        // is false, keyboard axes stay in use.
        NoDestroidOnLoad = GameObject.FindGameObjectWithTag("NoDestroyScena");
        if (NoDestroidOnLoad.GetComponent<preservarObjeto>().Bool_joystick_keyboard == true)
        {
            Joystick_Bool = true;
        }


    }

    // Use this for initialization
    void Start()
    {
        m_CharacterController = GetComponent<CharacterController>();
        anim = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        if (SexBool == false)
        {
            if (Joystick_Bool == true)
            {
                // The larger absolute axis becomes the move magnitude, so a diagonal of (0.7, 0.7)
                // moves at 0.7 rather than at its combined length.
                if ((Mathf.Abs(Input.GetAxis("axis_L_X"))) >= (Mathf.Abs(Input.GetAxis("axis_L_Y"))))
                {
                    StateOfAxis = Mathf.Abs(Input.GetAxis("axis_L_X"));
                }
                else
                {
                    StateOfAxis = Mathf.Abs(Input.GetAxis("axis_L_Y"));
                }



                if ((Input.GetAxis("axis_L_X") != 0) || (Input.GetAxis("axis_L_Y") != 0))
                {
                    // Atan2(x, y) measures clockwise from straight ahead: x 1 and y 0 give 90
                    // degrees, and with a camera yaw of 30 the character faces 120.
                    float joystickAngle = Mathf.Atan2(Input.GetAxis("axis_L_X"), Input.GetAxis("axis_L_Y")) * Mathf.Rad2Deg;
                    float correctingCameraAngle = joystickAngle + mainCamera.transform.eulerAngles.y;
                    transform.eulerAngles = new Vector3(0, correctingCameraAngle, 0);
                    anim.SetBool("walk", true);
                }
                else
                {
                    anim.SetBool("walk", false);
                }
            }
            else
            {
                if ((Mathf.Abs(Input.GetAxis("Horizontal"))) >= (Mathf.Abs(Input.GetAxis("Vertical"))))
                {
                    StateOfAxis = Mathf.Abs(Input.GetAxis("Horizontal"));
                }
                else
                {
                    StateOfAxis = Mathf.Abs(Input.GetAxis("Vertical"));
                }

                if ((Input.GetAxis("Horizontal") != 0) || (Input.GetAxis("Vertical") != 0))
                {
                    float joystickAngle = Mathf.Atan2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical")) * Mathf.Rad2Deg;
                    float correctingCameraAngle = joystickAngle + mainCamera.transform.eulerAngles.y;
                    transform.eulerAngles = new Vector3(0, correctingCameraAngle, 0);
                    anim.SetBool("walk", true);
                }
                else
                {
                    anim.SetBool("walk", false);
                }
            }

            // Input sets only the magnitude here; the direction comes from the rotation set above,
            // through TransformDirection.
            Vector3 forward = new Vector3(Vector3.forward.x * StateOfAxis, 0, Vector3.forward.z * StateOfAxis);

            Vector3 direzione = transform.TransformDirection(forward);

            if (Joystick_Bool == true)
            {
                // These values overwrite any speed set in the Inspector, every frame.
                speed = 4;
            }
            else
            {
                speed = 6;
            }




            // The vertical speed carries over from the last frame while in the air.
            moveDirection = new Vector3(direzione.x * speed, moveDirection.y, direzione.z * speed);

            if (m_CharacterController.isGrounded)
            {
                anim.SetBool("jump", false);
                // Resetting y while grounded keeps gravity from piling up; the subtraction below
                // still leaves a small downward move on each grounded frame.
                moveDirection.y = 0;
                if (Input.GetButtonDown("Jump"))
                {
                    moveDirection.y = jumpDist;
                }
            }
            else
            {
                anim.SetBool("jump", true);
            }
            // Gravity acts as an acceleration here: with gravity 20 and jumpDist 8, the upward
            // speed reaches zero after 0.4 seconds.
            moveDirection.y -= gravity * Time.deltaTime;


            m_CharacterController.Move(moveDirection * Time.deltaTime);


        }



    }
    void LateUpdate()
    {

        // A true value of golpe set during the frame is cleared here, so it lasts only until the
        // end of that frame.
        if (anim.GetBool("golpe"))
        {
            anim.SetBool("golpe", false);
        }

    }



}
