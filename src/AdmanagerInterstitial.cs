/*
 * Runs a repeating countdown that shows an interstitial video ad each time it reaches zero, with a
 * promotion panel early in each cycle and a blinking warning panel in the last seconds.
 * counterforads starts at adreset and falls in real time. The bool flags make each stage fire once
 * per cycle, and Adcounter resets the counter after showing the ad. A finished or skipped ad sets
 * the matching reward flag in GameInformation and opens the prize wheel, and setting noAds to 1
 * disables the component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class AdmanagerInterstitial : MonoBehaviour
{
    [SerializeField] private string gameID = "YOUR_UNITY_ADS_GAME_ID";
    public GameObject prizeWheel;
    public float adreset;
    public float counterforads;

    public GameObject blinkingPanel;
    public GameObject sendLove;
    public GameObject OfferIAP;
    bool blinkypanelactive;
    bool sendloveactive;
    bool sentlove;
    bool adcounteractive;

    void Awake()
    {
        // The second argument turns on Unity Ads test mode.
        Advertisement.Initialize(gameID, true);
    }

    void Start()
    {
        counterforads = adreset;
        if(GameInformation.information.noAds == 1)
        {
            // Disabling the component stops Update, so no countdown runs for players without ads.
            GetComponent<AdmanagerInterstitial>().enabled = false;
        }
    }

    void Update()
    {
        if(GameInformation.information.noAds == 1)
        {
            GetComponent<AdmanagerInterstitial>().enabled = false;
            return;
        }
        counterforads -= Time.deltaTime;

        // Either value of loveSent starts the same coroutine; SendLove itself picks which panel to
        // show.
        if(GameInformation.information.loveSent == 0)
        {
            // This window is only reached if adreset is at least 200. Example: adreset 300 opens
            // the panel about 95 to 100 seconds into each cycle, and because the coroutine lasts
            // 30 seconds the flag stays set until the window has passed.
            if (counterforads <= 205 && counterforads >= 200 && sendloveactive == false)
            {
                sendloveactive = true;
                StartCoroutine("SendLove");

            }        
        }
        else if(GameInformation.information.loveSent == 1)
        {
            if (counterforads <= 205 && counterforads >= 200 && sendloveactive == false)
            {
                sendloveactive = true;
                StartCoroutine("SendLove");

            } 
        }


        // A one second window about 5 seconds before the ad; the flag and panel are cleared when
        // the ad starts.
        if (counterforads <= 5 && counterforads >= 4 && blinkypanelactive == false)
        {
            blinkypanelactive = true;
            blinkingPanel.SetActive(true);
        }


        // The counter stays at or below zero while waiting for an ad; the active flag keeps it to
        // one Adcounter coroutine until the counter is reset.
        if (counterforads <= 0 && adcounteractive == false)
        {
            adcounteractive = true;
            blinkypanelactive = false;
            blinkingPanel.SetActive(false);
            StartCoroutine("Adcounter");
        }
    }

    IEnumerator Adcounter()
    {
        Debug.Log("Interstitial Ad started");
        // Waits frame by frame until an ad is ready, so the ad can come later than the countdown.
        while (!Advertisement.IsReady())
            yield return null;

        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhandler;

        // Uses the "video" placement; the result arrives through AdCallbackhandler.
        Advertisement.Show("video", options);
        // Resetting here starts the next cycle's countdown as soon as Show has been called.
        counterforads = adreset;
        adcounteractive = false;
    }

    void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            // Finished and skipped both open the prize wheel, with the full or low reward flag
            // set; a failed ad only logs.
            case ShowResult.Finished:
                GameInformation.information.rewardplayer = 1;
                prizeWheel.SetActive(true);
                prizeWheel.GetComponent<SpinWheel>().DoThatSpin();
                Debug.Log("Ad Finished. Rewarding Player...");
                break;
            case ShowResult.Skipped:
                GameInformation.information.rewardplayerlow = 1;
                prizeWheel.SetActive(true);
                prizeWheel.GetComponent<SpinWheel>().DoThatSpin();
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad Failed!!!");
                break;
        }

        
    }

    IEnumerator WaitForAd() // waiting for ad to finish before moving on
    {
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;

        yield return null;

        while (Advertisement.isShowing) // waiting while the ad is showing
        {
            yield return null;
        }

        Time.timeScale = currentTimeScale;
        StopCoroutine("WaitForAd");
    }

    IEnumerator SendLove()
    {
        if(GameInformation.information.loveSent == 1)
        {
            OfferIAP.SetActive(true);
        }
        else
        {
            sendLove.SetActive(true);
        }
        
        // The panel stays up for 30 seconds, then both panels are hidden.
        yield return new WaitForSeconds(30f);
        if(sentlove == false)
        {
            sendLove.SetActive(false);
        }
        if(OfferIAP.activeSelf == true)
        {
            OfferIAP.SetActive(false);
        }
        sendloveactive = false;
        yield break;
    }
}
