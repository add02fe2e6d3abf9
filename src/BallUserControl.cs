using UnityEngine;

public class BallUserControl : MonoBehaviour
{

    private Ball ball;                            // Reference to the ball controller.
    private Vector3 move;                         // the world-relative desired move direction, calculated from the camForward and user input.
    private Transform cam;
    private Vector3 camForward;                 // The current forward direction of the camera
    private bool jump;                          // Whether the jump button is currently pressed
    private float v, h;

    /// <summary>
    /// Supplies the Horizontal and Vertical values read every frame in Update.
    /// </summary>
    public SelftJoy mJoy;
    private void Awake()
    {
        // Set up the reference.
        ball = GetComponent<Ball>();
        // get the transform of the main camera
        if (Camera.main != null)
        {
            cam = Camera.main.transform;
        }
        else
        {
            Debug.LogWarning(
                "Warning: no main camera found. Ball needs a Camera tagged \"MainCamera\", for camera-relative controls.");
            //we use self-relative controls in this case, which probably isn't what the user wants, but hey, we warned them!
        }
    }


    private void Update()
    {
        h = mJoy.Horizontal();
        v = mJoy.Vertical();
        // calculate camera relative direction to move:
        if (cam != null)
        {
            // Flattening onto the ground plane keeps a tilted camera from pointing the push into
            // the floor. Normalizing restores unit length after dropping y.
            camForward = Vector3.Scale(cam.forward, new Vector3(1, 0, 1)).normalized;
            // Any nonzero stick tilt becomes full strength. For example, h 0.5 and v 0 still gives
            // a length-1 move.
            move = (v * camForward + h * cam.right).normalized;
        }
        else
        {
            // we immediately normalize this, because it would be
            // going to be normalized anyway when we apply it as a force
            // and it makes more sense to make any adjustments for inclines, etc
            // whilst the vector still represents "move one unit this way".
            move = (v * Vector3.forward + h * Vector3.right).normalized;
        }
    }

    /// <summary>
    /// axis 1 sets horizontal and 0 sets vertical. Other values change nothing.
    /// </summary>
    public void NegativeValue(int axis)
    {
        if (axis == 1)
        {
            h = -1;
        }
        if (axis == 0)
        {
            v = -1;
        }
    }

    public void PosativeValue(int axis)
    {
        if (axis == 1)
        {
            h = 1;
        }
        if (axis == 0)
        {
            v = 1;
        }
    }

    public void NormalValue()
    {
        h = v = 0;
    }


    public void Jump_Down()
    {
        jump = true;
    }

    public void Jump_Up()
    {
        jump = false;
    }

    /// <summary>
    /// Forces are applied at the physics rate. Clearing jump after each step lets one Jump_Down
    /// reach Move only once.
    /// </summary>
    private void FixedUpdate()
    {
        // Call the Move function of the ball controller
        ball.Move(move, jump);
        jump = false;
    }
}
