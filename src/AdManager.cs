using UnityEngine.Advertisements;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the rewarded ad button: a 60 s cooldown after every use, and with ads bought off the
/// button grants the reward without an ad.
/// </summary>
public class AdManager : MonoBehaviour // uses Unity IDs
{
    [SerializeField]
    private string gameID = "YOUR_UNITY_ADS_GAME_ID";

    public GameObject countDownTimer;

    public float countdown;
    public int waitForNextAd;
    public Text adReady;
    public Text adWaiting;
    public Button adButton;
    
    bool onoff;
    void Awake()
    {
        Advertisement.Initialize(gameID, true);
    }

    void Start()
    {
        if(GameInformation.information.newGame == 1)
        {
            GameInformation.information.achievementadvertiser = 0;
            GameInformation.information.achievementPlayer = 0;
        }


        // The button starts locked behind the first 60 s cooldown.
        waitForNextAd = 1;
        adButton.interactable = false;
        adReady.enabled = adButton.interactable;
        adWaiting.enabled = !(adButton.interactable);
        StartCoroutine(WaitForAdNext());
        
    }

    // Update is called once per frame
    void Update()
    {
        if(GameInformation.information.noAds == 0)
        {
            
            // While a reward is still waiting to be consumed, the button stays off so rewards
            // cannot pile up.
            if(waitForNextAd == 0 && adButton && GameInformation.information.rewardplayer == 0 && GameInformation.information.rewardplayerlow == 0)
            {
                // Enabled only once an ad is actually loaded.
                adButton.interactable = Advertisement.IsReady();
                if(adReady)
                    adReady.enabled = adButton.interactable;
                if(adWaiting)
                    adWaiting.enabled = !(adButton.interactable);
            }
            else if (adButton.interactable == true)
            {
                adButton.interactable = false;
                adReady.enabled = adButton.interactable;
                adWaiting.enabled = !(adButton.interactable);
            }
        }
        else
        {
            // With ads removed, only the cooldown limits the button.
            if(waitForNextAd == 0 && adButton)
            {
                adButton.interactable = true;
                if(adReady)
                    adReady.enabled = adButton.interactable;
                if(adWaiting)
                    adWaiting.enabled = !(adButton.interactable);
            }
            else if (adButton.interactable == true)
            {
                adButton.interactable = false;
                adReady.enabled = adButton.interactable;
                adWaiting.enabled = !(adButton.interactable);
            }
        }

        
    }


    /// <summary>
    /// Empty zone becomes null so the default placement is used.
    /// </summary>
    public void ShowAd(string zone = "") // zone is "" for default. "rewardedVideo" for rewarded vid. "video" for non rewarded
    {
        if(GameInformation.information.noAds == 0)
        {

            if (string.Equals(zone, string.Empty))
            {
                zone = null;
            }

            ShowOptions options = new ShowOptions();
            options.resultCallback = AdCallbackhandler;


            if (Advertisement.IsReady(zone))
            {
                Advertisement.Show(zone, options); // Show is asynchronous, this moves on while the video plays.
                // options has a resultCallBack. The show method takes in the name of the ad spot that will be loaded. This is equal to null (or leave blank) by default

            }
        }
        else
        {
            // With ads removed, the finished-ad reward is given directly and the usual cooldown
            // starts.
            waitForNextAd = 1;
            StartCoroutine("WaitForAdNext");
            GameInformation.information.noAdsSpinning = 1;
            GameInformation.information.rewardplayer = 1;
        }
        

    }

    /// <summary>
    /// Every result starts the cooldown; finished sets the full reward, skipped the lower one,
    /// failed the failure flag.
    /// </summary>
    private void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                waitForNextAd = 1;
                StartCoroutine("WaitForAdNext");
                GameInformation.information.noAdsSpinning = 1;
                GameInformation.information.rewardplayer = 1;
                Debug.Log("Ad Finished. Rewarding Player...");
                break;
            case ShowResult.Skipped:
                waitForNextAd = 1;
                StartCoroutine("WaitForAdNext");
                GameInformation.information.noAdsSpinning = 1;
                GameInformation.information.rewardplayerlow = 1;
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                waitForNextAd = 1;
                StartCoroutine("WaitForAdNext");
                GameInformation.information.noAdsSpinning = 1;
                GameInformation.information.rewardplayerFail = 1;
                Debug.Log("Ad Failed!!!");
                break;
        }
    }

    IEnumerator WaitForAd()   // Co-routine. Pauses the game while an ad is playing.
    {
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;        // totally pauses regardless of ad settings. When you leave the ad, it returns the time scale to whatever it had been previously.

        yield return null;

        while (Advertisement.isShowing) // The boolean will be true while the ad is playing.
        {
            yield return null;
        }

        Time.timeScale = currentTimeScale;

    }

    IEnumerator WaitForAdNext()
    {
        // Sets the shared countdown displayed by AdCountDownTimer; both values must be kept equal.
        GameInformation.information.adCountDown = 60f;
        countDownTimer.SetActive(true);
        yield return new WaitForSeconds(60f);
        GameInformation.information.noAdsSpinning = 0;
        waitForNextAd = 0;
        countDownTimer.SetActive(false);
        StopCoroutine("WaitForAdNext");
    }
}
