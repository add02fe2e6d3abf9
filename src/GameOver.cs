/*
 * Shows the result screen after a level. Start reads the Win preference to choose between the lost
 * image with a replay button and the win image with a next button, and it preloads an
 * interstitial. The menu and next actions load another scene and then try to show that
 * interstitial, requesting a fresh one whether or not it was shown. Replay reloads the level scene
 * named from CurrentLevel without an ad. The interstitial is released when the component is
 * destroyed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;
public class GameOver : MonoBehaviour {

    public Image mLost;
    public Image mWin;

    public Button mNext;
    public Button mReplay;

    AdRequest adrequest;
    InterstitialAd myInterstitial;
    // Use this for initialization
    void Start()
    {
        RequestInterstitialAd();
        // Only 0 shows the loss state, and a missing key also reads as 0; any other value, such as
        // 1 from a finished level, shows the win state.
        if (PlayerPrefs.GetInt("Win") == 0)
        {
            mLost.gameObject.SetActive(true);
            mWin.gameObject.SetActive(false);
            mNext.gameObject.SetActive(false);
            mReplay.gameObject.SetActive(true);
        }
        else
        {
            mLost.gameObject.SetActive(false);
            mWin.gameObject.SetActive(true);
            mNext.gameObject.SetActive(true);
            mReplay.gameObject.SetActive(false);
        }
    }
    public void MenuButton()
    {
        Application.LoadLevel("Menu");
        ShowInterstitial();
    }

    public void NextButton()
    {
        Application.LoadLevel("LevelScene");
        ShowInterstitial();
    }


    public void ReplayButton()
    {
        // For example, a CurrentLevel of 3 reloads the scene named level_3.
        Application.LoadLevel("level_" + PlayerPrefs.GetInt("CurrentLevel"));
    }

    public void BikeStunt()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bikestunt_3Dracing");
    }
    public void Mobile()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.mobilenumbertracker");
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
