/*
 * Runs one scripted level outside Unity by driving the stub engine by hand. Main builds the ad
 * object and the level, plays one second past the ad delay, sends the diving player into water,
 * prints the HUD, continues the main part and closes the interstitial. Each argument then names an
 * object the player car hits, followed by a second of play and another printout. LoadLevel fills
 * the static player, level and diving fields, which the tests also read.
 */
using System.Linq;
using AudienceNetwork;
using Facebook.Unity;
using GssAdSdk;
using UnityEngine;
using UnityEngine.UI;

// Example: does Unity's part for one level, where the player's car hits the objects named.
public static class Program
{
    public static GameObject player, level;
    public static activation diving;

    public static void Main(string[] args)
    {
        FB.Init();
        MakeAdObject();
        LoadLevel();
        // With the stub's delay of "3" this plays 4 seconds, which is 16 frames.
        Play(float.Parse(AdIDs.AdDelayValue) + 1);
        Engine.Collide(diving.divingplayer, new GameObject("Water"));
        Show();
        diving.Playon();
        // Throws if no interstitial has been shown, because onScreen is then null.
        InterstitialAd.onScreen.Close();
        foreach (var name in args)
        {
            Engine.Collide(player, new GameObject(name));
            Play(1);
            Show();
        }
    }

    public static void MakeAdObject() => new GameObject("Ads", typeof(AdsMainManagerController), typeof(AdsFBInterstitialController), typeof(AdsManagerMainMenu), typeof(AdsFB_BannerController), typeof(AdCallingHelper), typeof(AdCalling));

    public static void LoadLevel()
    {
        Engine.LoadScene();
        new GameObject("CollisionText", typeof(Text), typeof(AudioSource));
        var cars = new GameObject("Cars");
        player = Make("PlayerCar", cars);
        player.tag = "Player";
        var carManager = cars.AddComponent<CarManager>();
        carManager.playerCar = player;
        carManager.DynamicCarsList.AddRange(new[] { Make("Car1", cars), Make("Car2", cars) });
        player.AddComponent<CollisionCount>();
        diving = new GameObject("Diving").AddComponent<activation>();
        diving.gravityY = -4;
        diving.diving = diving.divingplayer = diving.gameObject;
        diving.main = new GameObject("Main");
        diving.mainplayer = Make("MainPlayer", diving.main);
        diving.demoscreen = new GameObject("DemoScreen");
        diving.main.SetActive(false);
        diving.demoscreen.SetActive(false);
        level = new GameObject("Level", typeof(LevelPlayerPrefab));
    }

    public static GameObject Make(string name, GameObject parent) => new GameObject(name) { transform = { parent = parent.transform } };

    public static void Play(float seconds)
    {
        // Plays ceil(seconds × 4) frames of 0.25 s each, so 2.5 gives 10 frames and 1.1 gives 5.
        for (var i = 0; i < seconds * 4; i++)
            Engine.Step(0.25f);
    }

    /// <summary>
    /// Find only sees active objects, so this throws once CollisionText is inactive.
    /// </summary>
    static void Show() => Debug.Log("HUD: " + GameObject.Find("CollisionText").GetComponent<Text>().text + "; on: "
        + string.Join(" ", Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.name)) + "; gravity " + Physics.gravity
        + "; interstitial " + InterstitialAd.onScreen?.placementId + "; banner at y " + AdView.onScreen?.y);
}
