/*
 * Drives a level-select screen. Start reads the count of unlocked levels from the PlayerPrefs key
 * "Open", treating a missing value as 1. Update then shows, every frame, either the play button or
 * the lock overlay for each level slot. Each level click handler checks that count, stores the
 * chosen level under "CurrentLevel" and loads that level's scene. One interstitial ad is kept
 * loading: a new request follows every show attempt, and the ad is destroyed with the object.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class LevelScene : MonoBehaviour
{
    /// <summary>
    /// Parallel arrays where index i is level i+1; mButton_Lock must be at least as long as
    /// mButton, because Update indexes both with the same i.
    /// </summary>
    public Button[] mButton;
    public Button[] mButton_Lock;
    AdRequest adrequest;
    InterstitialAd myInterstitial;

    /// <summary>
    /// Number of unlocked levels, so levels 1 through OpenLevel are playable.
    /// </summary>
    public int OpenLevel;

    // Use this for initialization
    void Start()
    {
        RequestInterstitialAd();
        // GetInt returns 0 for a missing key, so 0 marks a first run and is raised to 1.
        OpenLevel = PlayerPrefs.GetInt("Open");
        if (OpenLevel == 0)
        {
            OpenLevel = 1;
            PlayerPrefs.SetInt("Open", 1);
        }

        Debug.Log("OPenValue=========" + OpenLevel);
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < mButton.Length; i++)
        {
            // With OpenLevel = 3, indices 0 to 2 (levels 1 to 3) show their buttons, and index 3
            // onward shows locks.
            if (i < OpenLevel)
            {
                mButton[i].gameObject.SetActive(true);
                mButton_Lock[i].gameObject.SetActive(false);
            }
            else
            {
                mButton[i].gameObject.SetActive(false);
                mButton_Lock[i].gameObject.SetActive(true);
            }
        }

    }

    /// <summary>
    /// Level 1 needs no check, since Start leaves OpenLevel at least 1.
    /// </summary>
    public void onFirstLevelClick()
    {
        PlayerPrefs.SetInt("CurrentLevel", 1);
        Application.LoadLevel("level_1");
    }

    public void onSecLevelClick()
    {
        // A click on a locked level does nothing, and this pattern repeats for levels 3 to 10.
        if (OpenLevel >= 2)
        {
            PlayerPrefs.SetInt("CurrentLevel", 2);
            Application.LoadLevel("level_2");
        }
    }

    public void onThirdLevelClick()
    {
        if (OpenLevel >= 3)
        {
            PlayerPrefs.SetInt("CurrentLevel", 3);
            Application.LoadLevel("level_3");
        }
    }

    public void onFourthLevelClick()
    {

        if (OpenLevel >= 4)
        {
            PlayerPrefs.SetInt("CurrentLevel", 4);
            Application.LoadLevel("level_4");
        }
    }

    public void onFifthLevelClick()
    {
        if (OpenLevel >= 5)
        {
            PlayerPrefs.SetInt("CurrentLevel", 5);
            Application.LoadLevel("level_5");
        }
    }

    public void onSixLevelClick()
    {
        if (OpenLevel >= 6)
        {
            PlayerPrefs.SetInt("CurrentLevel", 6);
            Application.LoadLevel("level_6");
        }
    }

    public void onSevenLevelClick()
    {
        if (OpenLevel >= 7)
        {
            PlayerPrefs.SetInt("CurrentLevel", 7);
            Application.LoadLevel("level_7");
        }
    }

    public void onEightLevelClick()
    {
        if (OpenLevel >= 8)
        {
            PlayerPrefs.SetInt("CurrentLevel", 8);
            Application.LoadLevel("level_8");
        }
    }

    public void onNineLevelClick()
    {
        if (OpenLevel >= 9)
        {
            PlayerPrefs.SetInt("CurrentLevel", 9);
            Application.LoadLevel("level_9");
        }
    }

    public void onTenLevelClick()
    {
        if (OpenLevel >= 10)
        {
            PlayerPrefs.SetInt("CurrentLevel", 10);
            Application.LoadLevel("level_10");
        }
    }

    public void Backbutton()
    {
        Application.LoadLevel("Menu");
        ShowInterstitial();
    }
    /////////////////////////////////////////////////////////////////////////////////
    void OnDestroy()
    {
        myInterstitial.Destroy();
    }

    /// <summary>
    /// Called at start and after every show attempt, so a fresh ad is always being fetched.
    /// </summary>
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

        // An ad still loading is not shown; it is destroyed and requested again.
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
