/*
 * Runs a main menu. It spins its object about its up axis, loads the level-select scene, opens
 * store pages, and on either exit button reveals mADDobject and tries to show an interstitial ad.
 * The ad is requested at start, requested again after each show attempt, and destroyed with the
 * object.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MovingBall : MonoBehaviour
{
    public float speed = 10.0f;


    /// <summary>
    /// Hidden in Start and made visible by both exit handlers.
    /// </summary>
    public GameObject mADDobject;
    // Use this for initialization

    AdRequest adrequest;
    InterstitialAd myInterstitial;

    void Start()
    {
        RequestInterstitialAd();
        mADDobject.gameObject.SetActive(false);

    }

    // Update is called once per frame
    void Update()
    {
        // speed is in degrees per second, so at 10 a full turn takes 36 seconds.
        transform.Rotate(Vector3.up, speed * Time.deltaTime);

    }
    public void PlayClick()
    {
        Application.LoadLevel("LevelScene");
    }
    public void MoreClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=daldalor+apps"); 
    }
    public void RateClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.daldalor.apps.ballbalance3D");
    }
    public void ExitClick()
    {
        // Nothing here quits the application; it only reveals the object and attempts an ad.
        mADDobject.gameObject.SetActive(true);
        ShowInterstitial();
    }
    public void BikeStunt()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.daldalor.bikestunt_3Dracing"); 
    }

    /// <summary>
    /// Behaves the same as ExitClick.
    /// </summary>
    public void ExitButton()
    {
        mADDobject.gameObject.SetActive(true);
        ShowInterstitial();
    }

    /////////////////////////////////////////////////////////////////////////////////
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
        myInterstitial = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
        adrequest = new AdRequest.Builder().Build();
        myInterstitial.LoadAd(adrequest);
    }

    void ShowInterstitial()
    {

        // If the ad has not loaded, nothing is shown and a new request replaces it.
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
