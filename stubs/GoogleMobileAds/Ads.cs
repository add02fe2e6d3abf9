// Stands in for the Google Mobile Ads plug-in, with no network: an ad loads at once and prints what it shows.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class InterstitialAd
    {
        readonly string m_AdUnitId;
        bool m_Loaded;

        public InterstitialAd(string adUnitId)
        {
            m_AdUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            m_Loaded = true;
        }

        public bool IsLoaded() => m_Loaded;

        public void Show()
        {
            if (m_Loaded)
            {
                Console.WriteLine("Interstitial ad shown: " + m_AdUnitId);
                m_Loaded = false;
            }
        }

        public void Destroy()
        {
            Console.WriteLine("Interstitial ad destroyed: " + m_AdUnitId);
        }
    }

    // Prints on a change only.
    public class BannerView
    {
        readonly string m_AdUnitId;
        bool m_Shown;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            m_AdUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) => Show();

        public void Show() => SetShown(true);

        public void Hide() => SetShown(false);

        public void Destroy()
        {
            Console.WriteLine("Banner ad destroyed: " + m_AdUnitId);
        }

        void SetShown(bool shown)
        {
            if (shown != m_Shown)
            {
                m_Shown = shown;
                Console.WriteLine((shown ? "Banner ad shown: " : "Banner ad hidden: ") + m_AdUnitId);
            }
        }
    }
}
