/*
 * Creates one standard banner at the bottom of the screen at Start, loads it with an empty
 * request, and exposes hide and show calls for other scripts; the view is destroyed with the
 * component.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using ADMOB_ID;

public class BannerAd : MonoBehaviour
{
    private BannerView bannerView;

    // Use this for initialization
    void Start()
    {
            RequestBanner();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnDestroy()
    {
        bannerView.Destroy();
    }
    public AdRequest CreateAdRequest()
    {

        return new AdRequest.Builder()
            .Build();
    }
    public void RequestBanner()
    {

        bannerView = new BannerView(ADID.Banner_Id, AdSize.Banner, AdPosition.Bottom);

        bannerView.LoadAd(this.CreateAdRequest());


    }

    /// <summary>
    /// bannerView stays null until RequestBanner runs from Start.
    /// </summary>
    public void OnBannerHide()
    {
        bannerView.Hide();
    }

    public void OnBannerShow()
    {
        bannerView.Show();
    }
}
