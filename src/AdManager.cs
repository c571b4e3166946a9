using GoogleMobileAds.Api;
using UnityEngine;

public class AdManager : MonoBehaviour
{
    public string interstitialAdUnitId;
    private InterstitialAd interstitial;

    // Loads an interstitial for the ad unit set in the scene.
    public void RequestInterstitial()
    {
        interstitial = new InterstitialAd(interstitialAdUnitId);
        interstitial.LoadAd(new AdRequest());
    }

    // Shows the interstitial once it has loaded; before that, nothing happens.
    public void ShowInterstitial()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
