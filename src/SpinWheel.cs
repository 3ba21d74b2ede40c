/*
 * Runs a prize wheel. DoThatSpin starts DoSpin, which waits one second and then turns the wheel
 * along animationcurve for four seconds by a random 2000 to 2999 degrees. Each frame, DoSpin also
 * picks a prize tier from the shared rewardplayer and rewardplayerlow flags. Every frame of that
 * spin starts WaitForSpin, which four seconds later pays out through GetPrize and ShufflePrize,
 * shows the result and plays a sound. After four more seconds it resets the wheel, hides it,
 * clears the labels and zeroes the shared reward flags. Start counts wheel openings toward an
 * achievement.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SpinWheel : MonoBehaviour
{
    /// <summary>
    /// Set after the prize sound plays and cleared at the end of WaitForSpin, so other WaitForSpin
    /// runs that reach the sound step in between do not play it again.
    /// </summary>
    bool soundplayedprize = false;
    public AudioClip gotprize;
    public GameObject noPrize;
    public GameObject woodprize;
    public GameObject pickprize;
    public GameObject waterprize;
    public GameObject stoneprize;
    public GameObject ironprize;
    public GameObject goldprize;
    public GameObject diamondprize;
    public Text woodprizetxt;
    public Text pickprizetxt;
    public Text waterprizetxt;
    public Text stoneprizetxt;
    public Text ironprizetxt;
    public Text goldprizetxt;
    public Text diamondprizetxt;
    public AnimationCurve animationcurve;
    public PlayGames playGames;
    /// <summary>
    /// Pending prize tier: 0 none, 1 bonus, 2 low, 3 no prize; DoSpin writes it each frame and
    /// GetPrize clears it after paying out.
    /// </summary>
    int getprize;
    bool spinning;
    public GameObject prize;
    public GameObject spinWheel;
    public GameObject prizeamount;
    public Text prizeamounttext;
    public string fullPrize;
    /// <summary>
    /// While nonzero, WaitForSpin does not show or hide the prize object; WaitForSpin resets it to
    /// 0 at the end.
    /// </summary>
    public int noPrizeThisTime;
    private int ipicks = 1;
    private int ihalfpicks = 2;
    private int iwood = 3;
    private int ihalfwood = 4;
    // Use this for initialization
    void Start()
    {
        spinning = false;
        // This shared counter rises by one each time this component starts; from the twentieth
        // start on, every start requests the achievement again.
        GameInformation.information.achievementadvertiser += 1;
        if (GameInformation.information.achievementadvertiser >= 20)
        {
            playGames.AchievementDone("! SPIN IT !");
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
    public IEnumerator WaitForSpin()
    {
        // The run started on the first frame of DoSpin's loop finishes this wait at about the
        // moment the four-second spin stops.
        yield return new WaitForSeconds(4);
        // A tier of 0 means GetPrize has already run and cleared it, so a run reaching this point
        // then skips paying out.
        if(getprize >= 1){
            GetPrize();
        }
        // The prize object is shown only for a bonus spin not marked as no prize; the same test
        // below hides it again before the flags are cleared.
        if (GameInformation.information.rewardplayer == 1 && noPrizeThisTime == 0)
        {
            prize.SetActive(true);
        }
        prizeamount.SetActive(true);
        if (soundplayedprize == false)
        {
            GetComponent<AudioSource>().PlayOneShot(gotprize,0.1f);
            soundplayedprize = true;
        }
        // StopCoroutine with a string only affects coroutines that were started with that same
        // string on this behaviour.
        StopCoroutine("WheelSpinSound");
        // Holds the result on screen for four seconds before the rotation is reset and the panels
        // are hidden.
        yield return new WaitForSeconds(4);
        transform.localEulerAngles = new Vector3(0, 0, 0);
        if (GameInformation.information.rewardplayer == 1 && noPrizeThisTime == 0)
        {
            prize.SetActive(false);
        }
        prizeamount.SetActive(false);
        spinWheel.SetActive(false);
        // The string form is used because DoSpin starts WaitForSpin by name; only coroutines
        // started that way can be stopped by name.
        StopCoroutine("WaitForSpin");
        // Clears every prize label so the next payout shows only the label its own tier and band
        // set.
        pickprizetxt.text = null;
        woodprizetxt.text = null;
        waterprizetxt.text = null;
        stoneprizetxt.text = null;
        ironprizetxt.text = null;
        goldprizetxt.text = null;
        diamondprizetxt.text = null;
        noPrizeThisTime = 0;
        getprize = 0;
        soundplayedprize = false;
        // With both shared flags at 0, the next spin falls to tier 3 unless something sets a flag
        // again before it.
        GameInformation.information.rewardplayer = 0;
        GameInformation.information.rewardplayerlow = 0;
    }

    public IEnumerator DoSpin(float time, float angle)
    {
        // One-second pause before the wheel moves; spinning stays false during it.
        yield return new WaitForSeconds(1);
        spinning = true;
        float timer = 0.0f;
        Debug.Log ("Is Spinning");
        // The spin is measured from the wheel's current z angle, so the curve's offset is added to
        // wherever the wheel rests.
        float startangle = transform.eulerAngles.z;
        float normalPos = transform.eulerAngles.z;
        while (timer < time)
        {
            // The curve is sampled at the elapsed fraction of the duration and scaled by the total
            // angle; with angle 2500 and a curve value of 0.5 at the halfway point, the wheel sits
            // 1250 degrees past its start, negated on z.
            float endAngle = animationcurve.Evaluate(timer / time) * angle;
            transform.eulerAngles = new Vector3(0, 0, -(endAngle + startangle));
            timer += Time.deltaTime;
            // rewardplayer wins over rewardplayerlow, and with neither set the tier is 3;
            // rewriting it each frame picks up a flag changed during the spin.
            if (GameInformation.information.rewardplayer == 1)
            {
                getprize = 1;
            }
            else if (GameInformation.information.rewardplayerlow == 1)
            {
                getprize = 2;
            }
            else
            {
                getprize = 3;
            }
            // This runs on every pass of the loop, so several WaitForSpin coroutines overlap;
            // GetPrize clearing getprize and the soundplayedprize flag gate what the later ones
            // do.
            StartCoroutine("WaitForSpin");
            // Yielding 0 resumes on the next frame, so each pass adds one frame's deltaTime to
            // timer.
            yield return 0;
        }
        // The loop exits once timer reaches time, so the last curve sample used is just below 1,
        // not exactly 1.
        spinning = false;
    }
    public void DoThatSpin()
    {
        // Integer Random.Range excludes 3000, so the wheel turns between 2000 and 2999 degrees
        // over four seconds.
        StartCoroutine(DoSpin(4.0f, Random.Range(2000, 3000)));
    }
    /// <summary>
    /// WaitForSpin calls this only while getprize is at least 1; ShufflePrize reads the tier, so
    /// clearing getprize has to come after it.
    /// </summary>
    public void GetPrize()
    {
        ShufflePrize();
        prizeamounttext.text = fullPrize;
        getprize = 0;
        Debug.Log("FullPrize text" + fullPrize);
    }

    /// <summary>
    /// Tier 1 is the bonus prize: a quarter of the current amount plus a base. Tier 2 is the low
    /// prize: a tenth of the current amount plus 10. Tier 3 matches neither tier, gives nothing and
    /// says so.
    /// </summary>
    public void ShufflePrize()
    {
        //bonus
        if (getprize == 1)
        {

            // Integer Random.Range excludes 100, so the roll is 1 to 99: 1 gives diamonds, 2 to 3
            // gold, 4 to 10 iron, 11 to 20 stone, 21 to 40 water, 41 to 70 picks and 71 to 99
            // wood; the bands do not overlap, so exactly one applies.
            int getprizeint = Random.Range(1, 100);
            if (getprizeint <= 1 && getprizeint >= 0)
            {
                // Example: with 4 diamonds this band gives (4 + 16) / 4 = 5 diamonds.
                fullPrize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.diamond + 16) / 4), false, false) + " Diamonds";
                diamondprizetxt.text = fullPrize;
                // The text is built before the balance grows, so both expressions read the same
                // balance and the shown amount matches what is added.
                GameInformation.information.diamond += Mathf.RoundToInt((GameInformation.information.diamond + 16) / 4);
            }
            if (getprizeint <= 3 && getprizeint >= 2)
            {
                fullPrize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.gold + 32) / 4), false, false) + " Gold";
                goldprizetxt.text = fullPrize;
                GameInformation.information.gold += Mathf.RoundToInt((GameInformation.information.gold + 32) / 4);
            }
            if (getprizeint <= 10 && getprizeint >= 4)
            {
                fullPrize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.iron + 100) / 4), false, false) + " Iron";
                ironprizetxt.text = fullPrize;
                GameInformation.information.iron += Mathf.RoundToInt((GameInformation.information.iron + 100) / 4);
            }
            if (getprizeint <= 20 && getprizeint >= 11)
            {
                fullPrize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.stone + 200) / 4), false, false) + " Stone";
                stoneprizetxt.text = fullPrize;
                GameInformation.information.stone += Mathf.RoundToInt((GameInformation.information.stone + 200) / 4);
            }
            if (getprizeint <= 40 && getprizeint >= 21)
            {
                fullPrize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.water + 1200) / 4), false, false) + " Water";
                waterprizetxt.text = fullPrize;
                GameInformation.information.water += Mathf.RoundToInt((GameInformation.information.water + 1200) / 4);
            }
            if (getprizeint <= 70 && getprizeint >= 41)
            {
                fullPrize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.pick + 1200) / 4), false, false) + " Picks";
                pickprizetxt.text = fullPrize;
                GameInformation.information.pick += Mathf.RoundToInt((GameInformation.information.pick + 1200) / 4);
            }
            if (getprizeint <= 100 && getprizeint >= 71)
            {
                // Example: with 800 wood this band gives (800 + 1200) / 4 = 500 wood.
                fullPrize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.wood + 1200) / 4), false, false) + " Wood";
                woodprizetxt.text = fullPrize;
                GameInformation.information.wood += Mathf.RoundToInt((GameInformation.information.wood + 1200) / 4);
            }
        }
        //low
        if (getprize == 2)
        {

            // Same roll and bands as the bonus tier, with the smaller amount (balance + 10) / 10;
            // for example, 90 picks gives 100 / 10 = 10 picks.
            int getprizeint = Random.Range(1, 100);
            if (getprizeint <= 1 && getprizeint >= 0)
            {
                fullPrize = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.diamond + 10) / 10), false, false) + " Diamonds";
                // If the converter renders the amount as zero, this band's label is cleared, the
                // no-prize text replaces it and the balance is not changed.
                if(fullPrize == "+0 Diamonds")
                {
                    diamondprizetxt.text = string.Empty;
                    fullPrize = "Sorry, No Prize This Time";
                }
                else
                {
                    diamondprizetxt.text = fullPrize;
                    GameInformation.information.diamond += Mathf.RoundToInt((GameInformation.information.diamond + 10) / 10);
                }
            }
            if (getprizeint <= 3 && getprizeint >= 2)
            {
                fullPrize = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.gold + 10) / 10), false, false) + " Gold";
                if (fullPrize == "+0 Gold")
                {
                    goldprizetxt.text = string.Empty;
                    fullPrize = "Sorry, No Prize This Time";
                }
                else
                {
                    goldprizetxt.text = fullPrize;
                    GameInformation.information.gold += Mathf.RoundToInt((GameInformation.information.gold + 10) / 10);
                }
            }
            if (getprizeint <= 10 && getprizeint >= 4)
            {
                fullPrize = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.iron + 10) / 10), false, false) + " Iron";
                if (fullPrize == "+0 Iron")
                {
                    ironprizetxt.text = string.Empty;
                    fullPrize = "Sorry, No Prize This Time";
                }
                else
                {
                    ironprizetxt.text = fullPrize;
                    GameInformation.information.iron += Mathf.RoundToInt((GameInformation.information.iron + 10) / 10);
                }
            }
            if (getprizeint <= 20 && getprizeint >= 11)
            {
                fullPrize = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.stone + 10) / 10), false, false) + " Stone";
                if (fullPrize == "+0 Stone")
                {
                    stoneprizetxt.text = string.Empty;
                    fullPrize = "Sorry, No Prize This Time";
                }
                else
                {
                    stoneprizetxt.text = fullPrize;
                    GameInformation.information.stone += Mathf.RoundToInt((GameInformation.information.stone + 10) / 10);
                }
            }
            if (getprizeint <= 40 && getprizeint >= 21)
            {
                fullPrize = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.water + 10) / 10), false, false) + " Water";
                if (fullPrize == "+0 Water")
                {
                    waterprizetxt.text = string.Empty;
                    fullPrize = "Sorry, No Prize This Time";
                }
                else
                {
                    waterprizetxt.text = fullPrize;
                    GameInformation.information.water += Mathf.RoundToInt((GameInformation.information.water + 10) / 10);
                }
            }
            if (getprizeint <= 70 && getprizeint >= 41)
            {
                fullPrize = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.pick + 10) / 10), false, false) + " Picks";
                if (fullPrize == "+0 Picks")
                {
                    pickprizetxt.text = string.Empty;
                    fullPrize = "Sorry, No Prize This Time";
                }
                else
                {
                    pickprizetxt.text = fullPrize;
                    GameInformation.information.pick += Mathf.RoundToInt((GameInformation.information.pick + 10) / 10);
                }
            }
            if (getprizeint <= 100 && getprizeint >= 71)
            {
                fullPrize = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.wood + 10) / 10), false, false) + " Wood";
                if (fullPrize == "+0 Wood")
                {
                    woodprizetxt.text = string.Empty;
                    fullPrize = "Sorry, No Prize This Time";
                }
                else
                {
                    woodprizetxt.text = fullPrize;
                    GameInformation.information.wood += Mathf.RoundToInt((GameInformation.information.wood + 10) / 10);
                }
            }
        }
        //none
        if (getprize == 3)
        {
            // Tier 3 only sets the message and changes no balance or label; a tier of 0 leaves
            // fullPrize as it was.
            fullPrize = "Sorry, No Prize This Time";
        }
    }
}
