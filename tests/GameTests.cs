/*
 * xUnit tests that rebuild the ad object and the level before each case, after deactivating and
 * discarding the previous run's objects and on-screen ads, then advance time with Engine.Step or
 * Play. They cover level-start resets, the delayed direct interstitial and the purchase skip, the
 * banner shown after the cross button, banner load and tap, the collision counter's limits and the
 * diving switch.
 */
using AudienceNetwork;
using GssAdSdk;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Program;

public class GameTests
{
    AdsMainManagerController ads;

    public GameTests()
    {
        // Deactivating first sends OnDisable to the old scene's scripts before the list is
        // cleared.
        Engine.objects.ForEach(g => g.SetActive(false));
        Engine.objects.Clear();
        InterstitialAd.onScreen = null;
        AdView.onScreen = null;
        MakeAdObject();
        LoadLevel();
        ads = AdsMainManagerController.instance;
    }

    static string Hit(string name)
    {
        Engine.Collide(player, new GameObject(name));
        return GameObject.Find("CollisionText").GetComponent<Text>().text;
    }

    [Fact]
    public void LevelStartResetsGlobalState()
    {
        var interstitial = AdsFBInterstitialController.instance;
        interstitial.fb_idSelector = 1;
        MainMenuPrefab.mainmenufirst = AdsManagerMainMenu.IsBigBannerShowing = true;
        Time.timeScale = 0;
        Engine.Step(1);
        // Expects one frame to put timeScale back to 1, clear both flags and reset the selector to
        // 0.
        Assert.Equal((1f, false, false, 0), (Time.timeScale, MainMenuPrefab.mainmenufirst, AdsManagerMainMenu.IsBigBannerShowing, interstitial.fb_idSelector));
    }

    [Theory, InlineData(false), InlineData(true)]
    public void DirectAdWaitsForTheDelayInRealTimeUnlessPurchased(bool purchased)
    {
        Elnovexlocal.Ads_purchase = purchased;
        Play(2.5f);
        Assert.Null(InterstitialAd.onScreen);
        AdsFBInterstitialController.instance.fb_idSelector = 1;
        // With scaled time frozen, the interstitial must still appear within the next second, so
        // the delay has to count real time.
        Time.timeScale = 0;
        Play(1);
        Elnovexlocal.Ads_purchase = false;
        Assert.Equal((purchased ? null : AdIDs.FBInterstitialIDs[1], !purchased), (InterstitialAd.onScreen?.placementId, ads.is_facebookbaner));
    }

    [Theory, InlineData(false, false, true), InlineData(true, false, false), InlineData(false, true, false)]
    public void CrossButtonShowsTheBanner(bool nativeBanner, bool levelDisabled, bool shown)
    {
        Play(5);
        ads.is_nativebanercheck = nativeBanner;
        level.SetActive(!levelDisabled);
        InterstitialAd.onScreen.Close();
        // Only the case with no native banner and an active level expects a banner, at y 590; the
        // others expect no banner on screen.
        Assert.Equal(shown ? 590 : null, AdView.onScreen?.y);
    }

    [Fact]
    public void BannerFollowsItsLoadAndATapTakesItDown()
    {
        LoadLevel();
        Engine.Step(1);
        var banner = AdsFB_BannerController.instance;
        Assert.True(banner.isActiveAndEnabled);
        banner.showBanner();
        AdView.onScreen.Click();
        banner.showBanner();
        Assert.False(AdView.onScreen || ads.is_facebookbaner);
        // An empty id makes the stub's LoadAd report failure, and the id is restored before
        // asserting.
        AdIDs.FBBannerID = "";
        banner.LoadBanner();
        AdIDs.FBBannerID = "banner";
        Assert.False(ads.is_facebookbaner);
    }

    [Fact]
    public void CounterCountsHitsOncePerHalfSecondButNotThePlaneUpToTheLimit()
    {
        var hidden = Make("Hidden", player.transform.parent.gameObject);
        var spare = Make("Spare", hidden);
        spare.tag = "Player";
        hidden.SetActive(false);
        Play(1.25f);
        Assert.Equal("No. of Collisions  0 / 6", Hit("Plane"));
        // Two Wall hits in the same frame count once, which shows the half-second gap.
        Hit("Wall");
        Assert.EndsWith(" 1 / 6", Hit("Wall"));
        Assert.True(GameObject.Find("CollisionText").GetComponent<AudioSource>().isPlaying);
        // Five more hits 0.5 s apart bring the count to 6, the limit.
        for (var i = 1; i < 6; i++, Hit("Wall"))
            Play(0.5f);
        Assert.False(player.activeSelf || spare.activeSelf || GameObject.Find("Car1") == null);
        LoadLevel();
        Play(1.25f);
        Assert.EndsWith(" 1 / 6", Hit("Wall"));
    }

    [Fact]
    public void DivingSwitchMovesThePlayerAndPlayOnStartsTheMainPart()
    {
        diving.divingplayer.transform.position = new Vector3(0, -5, 9);
        Engine.Collide(diving.divingplayer, new GameObject("Water"));
        // The water hit should move the main player to the diving player's position with identity
        // rotation, hide diving, show the demo screen and set gravity to (0, gravityY, 0).
        Assert.Equal((new Vector3(0, -5, 9), Quaternion.identity, false, true, new Vector3(0, -4, 0)), (diving.mainplayer.transform.position, diving.mainplayer.transform.rotation, diving.diving.activeSelf, diving.demoscreen.activeSelf, Physics.gravity));
        diving.Playon();
        Assert.False(diving.demoscreen.activeSelf || !diving.main.activeSelf);
    }
}
