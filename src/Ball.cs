using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Pushes the rigidbody ball each physics step. It also ends the level on a fall or at the finish
/// point and shows interstitials.
/// </summary>
public class Ball : MonoBehaviour
{
    private const float k_GroundRayLength = 1f; // The length of the ray to check if the ball is grounded.
    private Rigidbody m_Rigidbody;
    AdRequest adrequest;
    InterstitialAd myInterstitial;
    [SerializeField]
    private float m_MovePower = 5; // The force added to the ball to move it.
    [SerializeField]
    private bool m_UseTorque = true; // Whether or not to use torque to move the ball.
    [SerializeField]
    private float m_MaxAngularVelocity = 25; // The maximum velocity the ball can rotate at.
    [SerializeField]
    private float m_JumpPower = 2; // The force added to the ball when it jumps.

    // Use this for initialization
    private void Start()
    {
        // Loading starts with the scene, so an ad may be ready when the level ends.
        RequestInterstitialAd();
        m_Rigidbody = GetComponent<Rigidbody>();
        // Set the maximum angular velocity.
        GetComponent<Rigidbody>().maxAngularVelocity = m_MaxAngularVelocity;
    }
    public void Move(Vector3 moveDirection, bool jump)
    {
        // If using torque to rotate the ball...

        if (m_UseTorque)
        {
            // ... add torque around the axis defined by the move direction.
            m_Rigidbody.AddTorque(new Vector3(moveDirection.z, 0, -moveDirection.x) * m_MovePower);
        }
        else
        {
            // Otherwise add force in the move direction.
            m_Rigidbody.AddForce(moveDirection * m_MovePower);
        }

        // If on the ground and jump is pressed...
        if (Physics.Raycast(transform.position, -Vector3.up, k_GroundRayLength) && jump)
        {
            // ... add force in upwards.
            m_Rigidbody.AddForce(Vector3.up * m_JumpPower, ForceMode.Impulse);
        }

        // Dropping below y = -70 is a loss. Win = 0 makes the GameOver scene show the lost screen.
        if (transform.position.y < -70)
        {
            ShowInterstitial();
            PlayerPrefs.SetInt("Win", 0);
            Application.LoadLevel("GameOver");
        }
    }

    void OnCollisionEnter(Collision col)
    {
        print(col.gameObject.name);
        // This is an exact name match, so renaming the finish object stops wins being detected.
        if (col.gameObject.name == "finishpoint")
        {
            print("Here" + PlayerPrefs.GetInt("CurrentLevel") + "open" + PlayerPrefs.GetInt("Open"));
            // Open advances only when the finished level equals Open. Replaying an earlier level
            // unlocks nothing new.
            if (PlayerPrefs.GetInt("CurrentLevel") == PlayerPrefs.GetInt("Open"))
            {
                PlayerPrefs.SetInt("Open", PlayerPrefs.GetInt("CurrentLevel") + 1);
            }
            PlayerPrefs.SetInt("Win", 1);
            ShowInterstitial();
            Application.LoadLevel("GameOver");
        }
    }

    void OnDestroy()
    {
        myInterstitial.Destroy();
    }

   void RequestInterstitialAd()
    {
        // The previous native ad is released before it is replaced.
        if (myInterstitial != null)
        {
            myInterstitial.Destroy();
        }
		myInterstitial=new InterstitialAd(ADMOB_ID.ADID.Inters_Id);
        adrequest=new AdRequest.Builder().Build();

        myInterstitial.LoadAd(adrequest);
    }

    /// <summary>
    /// The ad shows only if it has loaded. Either way a fresh one is requested for the next call.
    /// </summary>
    void ShowInterstitial()
    {
        {
            if (myInterstitial.IsLoaded())
            {
                myInterstitial.Show();
                RequestInterstitialAd();
            }
            else
            {
                RequestInterstitialAd();
            }
        }
    }

}
