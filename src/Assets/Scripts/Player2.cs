/*
 * Moves a CharacterController character with W, A and D or three held on-screen buttons left of
 * centre, and sets a material for each action. Update adds accumulated gravity to a carried move
 * vector, moves, and then reads input; a stored jump fires on the next grounded Update. Rightward
 * movement stops once x reaches 10. Falling below y -10 or hitting an object named Lose loads
 * Final, and hitting Goal loads Dragon.
 */
using UnityEngine;

public class Player2 : MonoBehaviour {
    float horiz;
    float movespeed = 3f;
    float turnSpeed = 9f;
    float jumpSpeed = 7f;
    Vector3 move = Vector3.zero;
    Vector3 Gravity = Vector3.zero;
    CharacterController control;
    bool jump;

    public Material matR;
    public Material matL;
    public Material matUp;
    public Material matDown;

    public GUIStyle btnStyle;
    public Texture BTNUpTexture;
    public Texture BTNLeftTexture;
    public Texture BTNRightTexture;

    public AudioClip DragonJumb;
    public string Winner;

	void Start () {
        Screen.orientation = ScreenOrientation.LandscapeRight;
	    control = GetComponent<CharacterController>();
        // Update uses control every frame, so a missing CharacterController disables the script.
        if (!control)
        {
            enabled = false;
        }
	}

	void Update () {
        if (transform.position.y <= -10)
        {
            Application.LoadLevel("Final");
        }
        horiz = Time.deltaTime*2f;
        // move carries last frame's unit direction, so each frame re-adds 3 units per second along
        // it before gravity.
        move *= movespeed;

        if (!control.isGrounded)
        {
            Gravity = Gravity + Physics.gravity * Time.deltaTime;
        }

        else
        {
            Gravity = Vector3.zero;
            if (jump)
            {
                Gravity.y = jumpSpeed;
                jump = false;
                // Takeoff swaps matUp for matR, so matUp shows only between the press and this
                // grounded frame.
                renderer.material = matR;
            }

        }

        move += Gravity;

        control.Move(move * Time.deltaTime);
        move.Normalize();

        if (Input.GetKeyDown(KeyCode.W) && (control.isGrounded))
        {
            AudioSource.PlayClipAtPoint(DragonJumb, transform.position, 20f);

            jump = true;
            renderer.material = matUp;
            Debug.Log("jumb");

        }
        

        else if (Input.GetKey(KeyCode.D) && transform.position.x <= 10.3)
        {
            
                // The x < 10 test is the tighter bound: at x 10.1 the D key is accepted, but
                // nothing moves.
                if (this.transform.position.x < 10)
                {
                    transform.Translate(horiz, 0f, 0f);


                    renderer.material = matR;
                }

        }


        else if (Input.GetKey(KeyCode.A))
        {
            // Leftward movement has no position limit.
            transform.Translate(-horiz, 0f, 0f);


            renderer.material = matL;
        }

    }
     
   

    void OnCollisionEnter(Collision collision)
    {
        // The scene choice depends only on the touched object's name.
        if (collision.gameObject.name == "Goal")
        {
           
            Debug.Log("collide");
            Application.LoadLevel("Dragon");
        }

        else if (collision.gameObject.name == "Lose")
        {
            Debug.Log("loser");
            Application.LoadLevel("Final");
        }

    }


    void OnGUI()
    {
        // Unlike W, this jump request skips the grounding test, is stored until the next landing,
        // and plays at volume 13 rather than 20.
        if (GUI.RepeatButton(new Rect(Screen.width / 2 - 400, Screen.height / 2 + 100, 100, 100), BTNUpTexture, btnStyle))
        {
            renderer.material = matUp;
            jump = true;
            AudioSource.PlayClipAtPoint(DragonJumb, transform.position, 13f);


        }

        if (GUI.RepeatButton(new Rect(Screen.width / 2 - 600, Screen.height / 2 + 200, 100, 100), BTNRightTexture, btnStyle))
        {

            if (transform.position.x <= 10.3)
            {
                if (this.transform.position.x < 10)
                {
                   Debug.Log("gwa el button");
                    transform.Translate(horiz, 0f, 0f);


                    renderer.material = matR;
                }
            }

        }
        if (GUI.RepeatButton(new Rect(Screen.width / 2 - 200, Screen.height / 2 + 200, 100, 100), BTNLeftTexture, btnStyle))
        {
            Debug.Log("gwa el shmaaaal");

            transform.Translate(-horiz, 0f, 0f);


            renderer.material = matL;


        }
    }
}
