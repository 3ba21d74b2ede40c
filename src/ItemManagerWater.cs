/*
 * Runs the water pump upgrade, which can be bought up to maxCount (3) times. A single cost value
 * is charged in both pick and wood, with energy checked as a threshold, all read from
 * GameInformation.information. Each purchase multiplies tickValue, triples the global
 * waterperclick and grows the cost. Update rewrites and tints the cost labels every frame.
 */
using UnityEngine.UI;
using UnityEngine;

public class ItemManagerWater : MonoBehaviour {

    public PlayGames playGames;

    public Text itemInfo;
    public ClickWater clickWater;
    public Text[] costs;
    public Text[] yieldAmount;
    public float cost;
    public int tickValue;
    int basetickValue;
    public int count;
    public Button disableButton;
    public string itemName;
    public Color standard;
    public Color textStandard;
    public Color affordable;
    [HideInInspector]
    public int maxCount = 3;


    public float baseCost;
    public ItemManagerWater[] wateritems;

    public GameObject itemFull;
    public GameObject waterpumpImage;
    public float energy;

    // Use this for initialization
    void Start() {
       

        if(count >= maxCount) {
            itemFull.SetActive(false);
        }
        basetickValue = tickValue;
        // yieldAmount[0] shows tickValue × (count + 1), and yieldAmount[1] shows twice the global
        // waterperclick.
        yieldAmount[0].text = (tickValue* (count + 1)).ToString();
        yieldAmount[1].text = (GameInformation.information.waterperclick* 2).ToString();
    }

    // Update is called once per frame
    void Update() {

        // These labels are rewritten every frame, so a new cost appears without a separate
        // refresh. The same cost fills both the pick slot 1 and the wood slot 2.
        itemInfo.text = itemName;

        costs[0].text = energy.ToString();
        costs[1].text = CurrencyConverter.Instance.GetCurrencyIntoString(cost);
        costs[2].text = CurrencyConverter.Instance.GetCurrencyIntoString(cost);


        CheckAffordable();


    }

    public void PurchasedItem() {

        // Energy is only compared here, never subtracted.
        if (GameInformation.information.pick >= cost && GameInformation.information.wood >= cost && GameInformation.information.energy >= energy) {
            GameInformation.information.pick -= cost;
            GameInformation.information.wood -= cost;
            gameObject.GetComponent<AudioSource>().Play();
            count++;
            // tickValue compounds by the new count: starting at 5, it becomes 5, then 10, then 30
            // over three purchases.
            tickValue = tickValue * count;
            // Adding twice the value to itself triples waterperclick.
            GameInformation.information.waterperclick += GameInformation.information.waterperclick * 2;
            // For example, cost 100 becomes 100 + 200 = 300 after the first purchase and 300 +
            // 1200 = 1500 after the second.
            cost += Mathf.Round( cost * count * 2);
            if (count >= maxCount) {
                itemFull.SetActive(false);
            }
            waterpumpImage.SetActive(true);
            yieldAmount[0].text = (tickValue * (count + 1)).ToString();
            yieldAmount[1].text = (GameInformation.information.waterperclick * 2).ToString();

            // The achievement fires only on the first purchase.
            if(count == 1) {
                playGames.AchievementDone("Water Pump Aquired");
            }
            if (count >= maxCount) {
                disableButton.interactable = false;
            }

        }
    }


    /// <summary>
    /// Slot 0 is energy, 1 is pick and 2 is wood. The two resource slots compare the same cost
    /// against different resources, so either can be affordable alone.
    /// </summary>
    private void CheckAffordable() {
        if ((count < maxCount && energy > 0 && GameInformation.information.energy >= energy)) {
            costs[0].color = affordable;
            costs[0].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (energy > 0 && costs[0].color != standard) {
            costs[0].color = textStandard;
            costs[0].transform.parent.GetComponent<Image>().color = standard;
        }
        //cost pick
        if ((count < maxCount && cost > 0 && GameInformation.information.pick >= cost)) {
            costs[1].color = affordable;
            costs[1].transform.parent.GetComponent<Image>().color = affordable;
        } else if (cost > 0 && costs[1].color != standard) {
            costs[1].color = textStandard;
            costs[1].transform.parent.GetComponent<Image>().color = standard;
        }

        //cost wood
        if ((count < maxCount && cost > 0 && GameInformation.information.wood >= cost)) {
            costs[2].color = affordable;
            costs[2].transform.parent.GetComponent<Image>().color = affordable;
        } else if (cost > 0 && costs[2].color != standard) {
            costs[2].color = textStandard;
            costs[2].transform.parent.GetComponent<Image>().color = standard;
        }
    }
}
