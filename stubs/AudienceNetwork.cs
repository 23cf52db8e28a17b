// Stand-in for Facebook's Audience Network; Click and Close are the player's taps.
using System;
using UnityEngine;

namespace AudienceNetwork;

public enum AdSize { BANNER_HEIGHT_50 }

public class AdView(string placementId, AdSize size)
{
    public static AdView onScreen;
    public double y;
    public Action AdViewDidLoad, AdViewWillLogImpression, AdViewDidClick;
    public Action<string> AdViewDidFailWithError;
    public void Register(GameObject gameObject) { }
    public void LoadAd() { if (placementId == "") AdViewDidFailWithError("no placement id"); else AdViewDidLoad(); }
    public void Show(double y) { this.y = y; onScreen = this; AdViewWillLogImpression(); }
    public void Click() => AdViewDidClick();
    public void Dispose() { onScreen = null; }
    public static implicit operator bool(AdView adView) => adView is object;
}

public class InterstitialAd(string placementId)
{
    public static InterstitialAd onScreen;
    public string placementId = placementId;
    public Action InterstitialAdDidLoad, InterstitialAdDidClose;
    /// <summary>
    /// Succeeds at once here, whereas the real SDK loads asynchronously and can report failure.
    /// </summary>
    public void LoadAd() => InterstitialAdDidLoad();
    public void Show() { onScreen = this; }
    public void Close() { onScreen = null; InterstitialAdDidClose(); }
}
