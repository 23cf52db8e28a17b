/*
 * Loads an interstitial with the placement id that fb_idSelector picks, shows it as soon as it
 * loads, and on close has the main manager raise its cross-button event.
 */
using AudienceNetwork;
using GssAdSdk;
using UnityEngine;

public class AdsFBInterstitialController : MonoBehaviour
{
    public static AdsFBInterstitialController instance;
    public int fb_idSelector;

    void Awake()
    {
        instance = this;
    }

    public void LoadInterstitial()
    {
        // An index outside FBInterstitialIDs throws.
        var interstitialAd = new InterstitialAd(AdIDs.FBInterstitialIDs[fb_idSelector]);
        interstitialAd.InterstitialAdDidLoad = (delegate()
        {
            interstitialAd.Show();
        });
        interstitialAd.InterstitialAdDidClose = (delegate()
        {
            AdsMainManagerController.instance.OnCrossBtn();
        });
        interstitialAd.LoadAd();
    }
}
