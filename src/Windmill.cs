/*
 * Runs the windmill purchase: each windmill costs the same amount of both pick and wood and needs
 * a castle level. Each purchase adds one energy and raises the next cost. count and cost are
 * mirrored into GameInformation.information after every purchase. Start either loads them from
 * there or, for a new game, writes the inspector values in and zeroes energy. Purchases stop at
 * ten, when windmillbuy is hidden, and while windMillItemsBut is active Update tints each cost
 * slot by affordability.
 */
using UnityEngine;
using UnityEngine.UI;

public class Windmill : MonoBehaviour
{
    public string itemName;

    public GameObject windMillItemsBut;
    public Text[] costs;
    public Text yieldAmount;
    public Text curEnergyTxt;

    public float cost;
    public int count;
    public int castlelvlrequired;
    public Text itemInfo;
    public GameObject windMill;
    public GameObject energydisplay;
    public GameObject windmillbuy;
    public AudioSource audioclip;
    public Color standard;
    public Color textStandard;
    public Color affordable;

    
    // Start is called before the first frame update
    void Start()
    {
        if (GameInformation.information.newGame == 0) //check for new game
        {
            // newGame of 0 means a continued game, so the values kept in GameInformation replace
            // the inspector ones.
            cost = GameInformation.information.windmillcost;
            count = GameInformation.information.windmillcount;
        }
        else
        {
            // Otherwise the inspector values become the starting state and energy starts at 0.
            GameInformation.information.windmillcount = count;
            GameInformation.information.windmillcost = cost;
            GameInformation.information.energy = 0;
        }
        // If the windmill object is already active its gear speed is left as is; otherwise an
        // owned windmill is shown with speed count × 0.10, e.g. 0.3 for three.
        if (windMill.activeInHierarchy)
        {

        }else if (count >= 1)
        {
            windMill.SetActive(true);
            windMill.GetComponentInChildren<GearSpin>().speed = count * 0.10f;
        }
        // The energy slider and text both show the shared energy total, the text as a whole number
        // through F0.
        energydisplay.GetComponentInChildren<Slider>().value = GameInformation.information.energy;

        if (count >= 10)
        {
            windmillbuy.SetActive(false);
        }
        curEnergyTxt.text = GameInformation.information.energy.ToString("F0");
        itemInfo.text = itemName;
        // Slots 1 and 2 show the same figure because one windmill takes that amount of pick and of
        // wood; costs needs at least three entries.
        costs[0].text = castlelvlrequired.ToString();
        costs[1].text = CurrencyConverter.Instance.GetCurrencyIntoString(cost);
        costs[2].text = CurrencyConverter.Instance.GetCurrencyIntoString(cost);
      
        yieldAmount.text = "+1";
    }

    // Update is called once per frame
    void Update()
    {
        
        // Tints are only refreshed while the item button is showing; a hidden panel keeps its last
        // colours.
        if (windMillItemsBut.activeSelf)
        {
            CheckAffordable();
        }
    }

    public void PurchaseWindMill()
    {
        // Only pick, wood and castle level are checked, and the level is not spent.
        if (GameInformation.information.pick >= cost && GameInformation.information.wood >= cost && GameInformation.information.currentcastlelvl >= castlelvlrequired)
        {
            audioclip.Play();
            GameInformation.information.pick -= cost;
            GameInformation.information.wood -= cost;
            count++;
            // count is raised first, so the next cost is round(round(cost × count) × 1.6).
            // Starting from 100, the first windmill gives 160, the second round(320 × 1.6) = 512,
            // and the third round(1536 × 1.6) = 2458.
            cost = Mathf.Round(Mathf.Round(cost*count) * 1.6f);
            // Written back at once so Start reads these values when newGame is 0.
            GameInformation.information.windmillcount = count;
            GameInformation.information.windmillcost = cost;
            // Each windmill adds exactly one energy, matching the +1 yield label.
            GameInformation.information.energy++;
            energydisplay.GetComponentInChildren<Slider>().value = GameInformation.information.energy;
            curEnergyTxt.text = GameInformation.information.energy.ToString("F0") ;
            if (windMill.activeInHierarchy)
            {

            }
            else
            {
                windMill.SetActive(true);
            }
            // Gear speed here grows by 0.15 per windmill, e.g. 0.45 for three.
            windMill.GetComponentInChildren<GearSpin>().speed = count * 0.15f;
            itemInfo.text = itemName;
            costs[0].text = castlelvlrequired.ToString();
            costs[1].text = CurrencyConverter.Instance.GetCurrencyIntoString(cost);
            costs[2].text = CurrencyConverter.Instance.GetCurrencyIntoString(cost);
         
            yieldAmount.text = "+1";

            // The tenth purchase hides the buy control, and CheckAffordable stops showing the
            // affordable tint once count reaches 10.
            if (count >= 10)
            {
                windmillbuy.SetActive(false);
            }

        }

    }
    /// <summary>
    /// Below ten windmills and with a positive requirement, a slot turns affordable when it is
    /// covered; otherwise it resets to textStandard and standard unless the label already equals
    /// standard. Slot 0 is castle level, while 1 (pick) and 2 (wood) are both checked against the
    /// same cost.
    /// </summary>
    void CheckAffordable()
    {

        if (count < 10 && castlelvlrequired > 0 && GameInformation.information.currentcastlelvl >= castlelvlrequired)
        {
            costs[0].color = affordable;
            costs[0].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (castlelvlrequired > 0 && costs[0].color != standard)
        {
            costs[0].color = textStandard;
            costs[0].transform.parent.GetComponent<Image>().color = standard;
        }

        if (count < 10 && cost > 0 && GameInformation.information.pick >= cost)
        {
            costs[1].color = affordable;
            costs[1].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (cost > 0 && costs[1].color != standard )
        {
            costs[1].color = textStandard;
            costs[1].transform.parent.GetComponent<Image>().color = standard;
        }

        if (count < 10 && cost > 0 && GameInformation.information.wood >= cost)
        {
            costs[2].color = affordable;
            costs[2].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (cost > 0 && costs[2].color != standard)
        {
            costs[2].color = textStandard;
            costs[2].transform.parent.GetComponent<Image>().color = standard;
        }
    }
}
