/*
 * Counts down a timer that only runs while online and calls LoadInterAd when it expires, up to
 * showTimes times, then stops. disableAds switches Update between counting and CheckConnection,
 * which polls reachability once a second and clears disableAds when online. If noAds is set, Start
 * or LoadInterAd destroys the object.
 */
using UnityEngine;

public class AdmobController : MonoBehaviour
{
    public static AdmobController info;

    public bool disableAds;
    private static bool adTime;
    private static bool adPlaying;
    private static int pass;
    public GameObject blinkingPanel;
    [SerializeField]
    private string appID = "YOUR_ADMOB_APP_ID";
    [SerializeField]
    public static string interstitialAD1 = "YOUR_ADMOB_INTERSTITIAL_ID";

    bool watched;

    public float timerMax = 1f;
    public float timer = 1f;

    // This is for showing ads a certain amount of times for the first few and never again
    public int showTimes = 1;
    float checkinternet = 1f;
    private void Awake()
    {
        // Each new instance replaces the static reference.
        info = this;
    }

    void Start()
    {
        if(GameInformation.information.noAds != 0)
        {
            Destroy(gameObject);
            return;
        }
        // Offline at start, timer keeps its serialized value and the countdown waits for a
        // connection.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if(GameInformation.information.noAds != 0)
            {
            disableAds = true;
            }
            else
            {
            timer = timerMax;
            }
        }
            
        
    }

    // Update is called once per frame
    void Update()
    {
        if(disableAds)
        {
            CheckConnection();
        }
        else
        {
            // Offline frames pause the countdown instead of advancing it.
            if(timer > 0f && Application.internetReachability != NetworkReachability.NotReachable)
            {
                timer -= Time.deltaTime;
                if(timer <= 0)
                {
                    // Example: showTimes 2 and timerMax 60 call LoadInterAd after 60 and then 120
                    // online seconds, after which disableAds is set with timer at 0.
                    showTimes -= 1;
                    LoadInterAd();
                    if(showTimes <= 0)
                    {
                        // With timer at 0, a later CheckConnection that clears disableAds does not
                        // restart the countdown, since counting requires timer above 0.
                        timer = 0f;
                        disableAds = true;
                    }
                    else
                    {
                        timer = timerMax;
                    }
                }
            }
        }
        
    }

    private void CheckConnection()
    {
        // Reachability is only checked when checkinternet runs out, about once per second.
        checkinternet -= Time.deltaTime;
        if(checkinternet <= 0)
        {
            checkinternet = 1f;
            if(Application.internetReachability != NetworkReachability.NotReachable)
            {
                disableAds = false;
            }
            else
            {
                disableAds = true;
            }
        }
        
    }

    private void LoadInterAd()
    {
        if(GameInformation.information.noAds != 0)
        {
            Destroy(gameObject);
            return;
        }
    }
}
