/*
 * Runs an exit panel: it sets the panel image from the loader once, hides the banner on every
 * frame it updates, and offers quit, rate and back, where back closes the panel and shows the
 * banner again.
 */
using UnityEngine;
using UnityEngine.UI;
public class AddScript : MonoBehaviour {

    public GameObject mExitObjet;
    public ReadTextExit mLoadExit;
    public Image mImg;
    public BannerAd mBannerAd;
    public bool isOk;
	void Start () {
        isOk = false;

	}


	void Update () {
        // isOk stops reassignment after the first image arrives.
        if (mLoadExit.LoadImage() != null && !isOk)
        {
            isOk = true;
            mImg.sprite = mLoadExit.LoadImage();
        }
        mBannerAd.OnBannerHide();
	}

    public void ExitMe()
    {
        Application.Quit();
    }

    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.apps.ballbalance3D");
    }

    public void BackMe()
    {
        mExitObjet.gameObject.SetActive(false);
        mBannerAd.OnBannerShow();
    }
}
