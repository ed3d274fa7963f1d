using UnityEngine;
using System.Collections;
using System;
using UnityEngine.Cloud;
using UnityEngine.Cloud.Analytics;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour
{
    //this script is attached to the close button after a player has died, so when you click on the close button an ad will appear

    [SerializeField]
    private string productID = "YOUR_GAME_ID";
    public string levelLoad;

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
        UnityAnalytics.Transaction("Brick Breaker Ultimate", 0.5m, "AUD", null, null);

    }

    /// <summary>
    /// Finished, skipped and failed all lead to Loading, so bonus lives are granted whatever the
    /// result.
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
        // The int overload excludes the upper bound, so this grants 1 to 4 lives.
        int random = UnityEngine.Random.Range(1, 5);
        ShowText.lifes += random;
        Application.LoadLevel(levelLoad);

        // The count is static and survives the scene load, so it is reset here for the new level's
        // bricks.
        Brick.breakableCount = 0;
    }
}
