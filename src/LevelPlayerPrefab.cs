/*
 * Resets ad and menu flags, restores normal time scale and shows an ad on start, then loads a
 * banner whenever the static cross-button event fires.
 */
using UnityEngine;

public class LevelPlayerPrefab : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        AdsFBInterstitialController.instance.fb_idSelector = 0;
        AdsMainManagerController.crossbtn += OnCrossBtn_loadBanner;
        // Sets normal game speed in case time was scaled.
        Time.timeScale = 1;
        MainMenuPrefab.mainmenufirst = false;
        AdsManagerMainMenu.IsBigBannerShowing = false;
        AdCalling.showAd();
    }

    private void OnCrossBtn_loadBanner(object obj, System.EventArgs args)
    {
        if (!AdsMainManagerController.instance.is_nativebanercheck)
        {
            AdsMainManagerController.instance.Load_Banner_Ad();
        }
    }

    private void OnDisable()
    {
        // Start runs only once, so re-enabling doesn't resubscribe.
        AdsMainManagerController.crossbtn -= OnCrossBtn_loadBanner;
    }

}
