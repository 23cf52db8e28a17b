/*
 * Routes interstitial and banner requests to the controllers' static instances and turns an
 * interstitial's close into the static crossbtn event.
 */
using System;
using UnityEngine;

public class AdsMainManagerController : MonoBehaviour
{
    public static AdsMainManagerController instance;
    public static event EventHandler crossbtn;
    public bool is_facebookbaner;
    public bool is_nativebanercheck;

    void Awake()
    {
        instance = this;
    }

    public void Load_Instertitial()
    {
        AdsFBInterstitialController.instance.LoadInterstitial();
    }

    public void Load_Banner_Ad()
    {
        AdsFB_BannerController.instance.loadbanner();
        AdsFB_BannerController.instance.showBanner();
    }

    public void OnCrossBtn()
    {
        // Does nothing when no handler has subscribed.
        crossbtn?.Invoke(this, EventArgs.Empty);
    }
}
