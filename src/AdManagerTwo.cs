using UnityEngine;
using System.Collections;
using System;
using UnityEngine.Cloud;
using UnityEngine.Cloud.Analytics;
using UnityEngine.Advertisements;

public class AdManagerTwo : MonoBehaviour
{
    //this script is attached to the play again button after year have died and an add will appear on the lose screen

    [SerializeField]
    private string productID = "YOUR_GAME_ID";
    int random, randomLevel;

    void Awake()
    {
        // Initialization runs when this button's object wakes, before any ShowAd call.
        Advertisement.Initialize(productID, true); //PLEASE USE YOUR ID
    }

    public void ShowAd(string zone = "")
    {
        // An empty zone becomes null, so the default placement is checked and shown.
        if (string.Equals(zone, string.Empty))
        {
            zone = null;
        }

        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhandler;

        if (Advertisement.isReady(zone))
        {
            Advertisement.Show(zone, options);
        }
        else
        {
            // No ad to show: the player goes on as after a failed ad.
            AdCallbackhandler(ShowResult.Failed);
        }

        // The transaction is recorded even when no ad was ready and none was shown.
        UnityAnalytics.Transaction("Brick Breaker Ultimate", 0.05m, "AUD", null, null);

    }

    /// <summary>
    /// Every result leads to Loading, so the bonus lives and the level load always follow.
    /// </summary>
    void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Loading();
                break;
            case ShowResult.Skipped:
                Loading();
                break;
            case ShowResult.Failed:
                Loading();
                break;
        }
    }

    IEnumerator WaitForAd()
    {
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;

        yield return null;

        while (Advertisement.isShowing)
            yield return null;

        Time.timeScale = currentTimeScale;
    }

    void Loading()
    {
        // The upper bound is excluded: 1 to 4 lives and a scene index from 10 to 43.
        random = UnityEngine.Random.Range(1, 5);
        randomLevel = UnityEngine.Random.Range(10, 44);
        ShowText.lifes += random; 
        Application.LoadLevel(randomLevel);

        // The static count survives the scene load, so it is reset for the next level.
        Brick.breakableCount = 0;
    }
}
