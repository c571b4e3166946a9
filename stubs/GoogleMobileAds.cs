// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): only the members AdManager calls.
// It reaches no network: a load completes at once, and a show writes one line to the console.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request) => loaded = true;

        public bool IsLoaded() => loaded;

        public void Show() => Console.WriteLine("Interstitial ad shown for ad unit " + adUnitId);
    }
}
