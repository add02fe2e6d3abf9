/*
 * Fills a loading bar over loadingTime seconds and prints its percentage. Once the bar is full it
 * shows an ad image and its exit button, and tapping exit loads the menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SplashLoading : MonoBehaviour
{

    public float loadingTime;

    public Image loadingBar;

    public Text percent;


    public ReadText mFrontAd;
    public Image mImg_Ad;

    public Image mImg_Exit;


    void Start()
    {
        mImg_Ad.gameObject.SetActive(false);

        mImg_Exit.gameObject.SetActive(false);

        loadingBar.fillAmount = 0;
    }

    void Update()
    {

        if (loadingBar.fillAmount <= 1)
        {

            // With a loadingTime of 2 at 60 frames per second, each frame adds about 0.0083, so
            // the bar fills in about 120 frames.
            loadingBar.fillAmount += 1 / loadingTime * Time.deltaTime;
        }

        // Image clamps fillAmount to 1, so once the bar is full this test stays true and ShowAd
        // runs on every later frame.
        if (loadingBar.fillAmount == 1)
        {
            ShowAd();
        }
        percent.text = (loadingBar.fillAmount * 100).ToString("f0");

    }



    void ShowAd()
    {
        if (mFrontAd.LoadImage() != null)
        {
            mImg_Ad.sprite = mFrontAd.LoadImage();
        }
        if (mImg_Ad != null)
        {
            mImg_Ad.gameObject.SetActive(true);
        }
        mImg_Exit.gameObject.SetActive(true);

    }

    public void OnAddExitClick()
    {
        Application.LoadLevel("Menu");
    }
}
