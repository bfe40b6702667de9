/*
 * Moves a CharacterController character with the arrow keys or three held on-screen buttons right
 * of centre, and sets a material for each action. Update adds accumulated gravity to a carried
 * move vector, moves, and then reads input, so a jump request only takes effect on the next
 * grounded Update. Dropping below y -10 loads the Dragon scene, and hitting an object named Goal
 * loads Final.
 */
using UnityEngine;

public class Player : MonoBehaviour {
    float horiz;
    float movespeed = 3f;
    float turnSpeed = 9f;
    float jumpSpeed = 7f;
    public AudioClip CheckenJump;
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

    public Texture2D Uptex;
    public Texture2D Lefttex;
    public Texture2D RightTex;

	// Use this for initialization
	void Start () {

        control = GetComponent<CharacterController>();
        // Update dereferences control every frame, so without a CharacterController the script
        // disables itself.
        if (!control)
        {
            enabled = false;
        }


	}
	// Update is called once per frame
	void Update () 
    {
        if (transform.position.y <= -10)
        {
            Application.LoadLevel("Dragon");
        }
        horiz = Time.deltaTime*2f;
        // move holds last frame's unit direction, so this re-adds 3 units per second along it;
        // after a jump's first frame it is (0,1,0) and becomes (0,3,0) before gravity.
        move *= movespeed;

        if (!control.isGrounded)
        {
            Gravity = Gravity + Physics.gravity * Time.deltaTime;
        }

        else
        {
            // Landing clears built-up fall speed, and a pending jump then starts at 7 upward.
            Gravity = Vector3.zero;
            if (jump)
            {
                Gravity.y = jumpSpeed;
                jump = false;
            }

        }

        move += Gravity;

        control.Move(move * Time.deltaTime);
        move.Normalize();

        // The key press needs grounding, and the resulting jump applies in the next Update.
        if (Input.GetKeyDown(KeyCode.UpArrow) && (control.isGrounded))
        {
             renderer.material = matUp;
            jump = true;
            AudioSource.PlayClipAtPoint(CheckenJump, transform.position, 13f);

        }
        

        else if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.Translate(horiz, 0f, 0f);
            
           
            renderer.material = matR;
        }


        else if (Input.GetKey(KeyCode.LeftArrow))
        {
            // Leftward steps are allowed only while x exceeds -7.
            if (this.transform.position.x > -7)
            {
                transform.Translate(-horiz, 0f, 0f);

                renderer.material = matL;
            }

        }

    }
     
   

    void OnCollisionEnter(Collision collision)
    {
        Debug.Log("dsad");
        if (collision.gameObject.name == "Goal")
        {
           
            Debug.Log("collide");
            Application.LoadLevel("Final");
        }

    }


    void OnGUI()
    {
        // RepeatButton stays true while held; unlike the key, this jump request skips the
        // grounding test and waits for the next landing.
        if (GUI.RepeatButton(new Rect(Screen.width / 2 + 400, Screen.height / 2 + 100, 100, 100), BTNUpTexture, btnStyle))
        {


            renderer.material = matUp;
            jump = true;
            AudioSource.PlayClipAtPoint(CheckenJump, transform.position, 13f);

        }

        if (GUI.RepeatButton(new Rect(Screen.width / 2 + 600, Screen.height / 2 + 180, 100, 100), BTNRightTexture, btnStyle))
        {

                transform.Translate(horiz, 0f, 0f);


                renderer.material = matR;

        }
        if (GUI.RepeatButton(new Rect(Screen.width / 2 + 200, Screen.height / 2 + 180, 100, 100), BTNLeftTexture, btnStyle))
        {
            if (this.transform.position.x > -7)
            {
                transform.Translate(-horiz, 0f, 0f);


                renderer.material = matL;
            }

        }
    }

}
