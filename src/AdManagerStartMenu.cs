/*
 * Initializes Unity Ads at start and, when ShowAdvertisement is called, runs a coroutine that
 * checks once per frame until an ad is ready, then shows the "video" placement. The result of the
 * ad is logged through a callback. A second coroutine freezes game time while an ad is showing and
 * then restores the earlier time scale.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
public class AdManagerStartMenu : MonoBehaviour
{
    [SerializeField]
    private string gameID = "YOUR_GAME_ID";
    // Start is called before the first frame update
    void Start()
    {
        // The second argument turns on test mode.
        Advertisement.Initialize(gameID, true);
    }

    public void ShowAdvertisement()
    {
        StartCoroutine("Adcounter");
    }

    IEnumerator Adcounter()
    {
        Debug.Log("Interstitial Ad started");
        // There is no timeout, so this loop keeps waiting until the SDK reports that an ad is
        // ready.
        while (!Advertisement.IsReady())
        {
            yield return null;
        }
        ShowOptions options = new ShowOptions();
            options.resultCallback = AdCallbackhandler;
        Advertisement.Show("video", options);
    }

    private void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding Player...");
                break;
            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;
            case ShowResult.Failed:
                Debug.Log("Ad Failed!!!");
                break;
        }
    }

    IEnumerator WaitForAd()
    {
        // The value is saved so that the earlier time scale, which may not be 1, is restored.
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;

        yield return null;

        while(Advertisement.isShowing)
        {
            yield return null;
        }

        Time.timeScale = currentTimeScale;
        StopCoroutine("WaitForAd");
    }
}
