/*
 * Drives one upgrade that raises woodperclick. It shows the upgrade's resource costs and tints
 * each cost slot when the player holds enough of that resource. On purchase it takes the resources
 * from the shared GameInformation.information state and scales the next costs. Purchases are
 * capped at maxCount, after which the button is disabled and upgradeFull is hidden. When
 * upgradeNumber is at least the recorded currentAxe, a purchase also swaps which axe image in
 * UpgradeImages is shown. Cost slots are fixed indices in costs: 0 castle level, 2 pick, 3 wood, 5
 * stone, 6 iron, 7 gold, 8 diamond.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeManagerWood : MonoBehaviour
{
    public UpgradeImages upgradeImages;
    
    public ClickWood clickWood;
    public Text itemInfo;
    public Text[] costs;
    public Text yieldAmount;

    /// <summary>
    /// Castle level the player must have reached; unlike the resource costs it is compared but
    /// never deducted or scaled.
    /// </summary>
    public int currentcastlelvlcost;
    public float pickcost;
    public float woodcost;
    public float stonecost;
    public float ironcost;
    public float goldcost;
    public float diamondcost;
    public string maincost;
    /// <summary>
    /// Number of purchases so far; it is both the counter checked against maxCount and the exponent
    /// used when scaling costs.
    /// </summary>
    public int count;
    public int maxCount = 3;
    public Button disableButton;
    public int clickPower;
    public string itemName;
    public Color standard;
    public Color textStandard;

    public Color affordable;
    

    /// <summary>
    /// Used as the index into upgradeImages.woodupgradeImages and stored as currentAxe, so it must
    /// lie within that array's bounds.
    /// </summary>
    public int upgradeNumber;
   
    public GameObject upgradeFull;

    // Start is called before the first frame update
    void Start()
    {
        // An upgrade already at its cap when the scene starts hides upgradeFull and gets no
        // affordable tint in Update, but disableButton is only switched off by a purchase attempt.
        if(count >= maxCount)
        {
            upgradeFull.SetActive(false);
        }
        // Fills the cost labels from the current cost fields before the first frame; any cost
        // below 1 leaves its label text as it was.
        GetCost();
        // After at least one purchase the label reads Upgrade instead of the configured itemName.
        if(count >= 1)
        {
            itemName = "Upgrade";
        }
        itemInfo.text = itemName;

        // Shows the per-click gain, which is the amount each purchase adds to woodperclick.
        yieldAmount.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(clickPower);
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame so the tints follow the resource totals as they change.
        CheckAffordable();
}

    public void PurchaseUpgradeWood()
    {
        // Each resource must be at least its cost, so a cost of zero passes whenever that total is
        // not negative; castle level is compared here but not spent below.
        if (GameInformation.information.pick >= pickcost && GameInformation.information.wood >= woodcost && GameInformation.information.stone >= stonecost && GameInformation.information.iron >= ironcost && GameInformation.information.gold >= goldcost && GameInformation.information.diamond >= diamondcost && GameInformation.information.currentcastlelvl >= currentcastlelvlcost) 
        {
            // Only moves the axe display forward: buying a lower-numbered upgrade after a higher
            // one leaves currentAxe and the shown image unchanged. The old image is hidden before
            // the reference is replaced, so just one stays active.
            if(upgradeNumber >= GameInformation.information.currentAxe)
            {
                upgradeImages.currentWoodUpgradeImage.SetActive(false);
                GameInformation.information.currentAxe = upgradeNumber;
                upgradeImages.currentWoodUpgradeImage = upgradeImages.woodupgradeImages[GameInformation.information.currentAxe];
                upgradeImages.currentWoodUpgradeImage.SetActive(true);
            }
            itemName = "Upgrade";
            itemInfo.text = itemName;
            // Expects an AudioSource on the same GameObject.
            gameObject.GetComponent<AudioSource>().Play();

            GameInformation.information.wood -= woodcost;
            GameInformation.information.pick -= pickcost;
            GameInformation.information.stone -= stonecost;
            GameInformation.information.iron -= ironcost;
            GameInformation.information.gold -= goldcost;
            GameInformation.information.diamond -= diamondcost;
            // count rises before scaling, so the first purchase scales by the factor to the power
            // 1.
            count++;
            GameInformation.information.woodperclick += clickPower;

            // Scaling compounds on the already scaled cost. With woodcost 100, the first purchase
            // (count 1) gives round(100 × 1.6) = 160; the second (count 2) gives round(160 × 2.56)
            // = 409.6 → 410. A cost of zero stays zero.
            pickcost = Mathf.Round(pickcost * Mathf.Pow(1.6f, count));
            woodcost = Mathf.Round(woodcost * Mathf.Pow(1.6f, count));
            stonecost = Mathf.Round(stonecost * Mathf.Pow(1.6f, count));
            // Iron, gold and diamond grow more slowly at 1.25 per step, e.g. 100 → 125 → round(125
            // × 1.5625) = 195.3 → 195.
            ironcost = Mathf.Round(ironcost * Mathf.Pow(1.25f, count));
            goldcost = Mathf.Round(goldcost * Mathf.Pow(1.25f, count));
            diamondcost = Mathf.Round(diamondcost * Mathf.Pow(1.25f, count));
            maincost = null;

            // Refreshes the labels with the scaled costs.
            GetCost();

            if (count >= maxCount)
            {
                upgradeFull.SetActive(false);
            }
           
           
        }
        // Sits outside the affordability check, so once the cap is reached any tap disables the
        // button whether or not the resources sufficed.
        if (count >= maxCount)
        {
            disableButton.interactable = false;
        }
    }
    /// <summary>
    /// For each slot, while below the cap and with a positive cost, the label and its parent Image
    /// take the affordable colour when the resource covers the cost. Otherwise they return to
    /// textStandard and standard, unless the label already equals standard. Slots whose cost is
    /// zero are never touched, and each label's parent needs an Image component.
    /// </summary>
    void CheckAffordable()
    {
        if (count < maxCount && currentcastlelvlcost > 0 && GameInformation.information.currentcastlelvl >= currentcastlelvlcost)
        {
            costs[0].color = affordable;
            costs[0].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if(currentcastlelvlcost >0 && costs[0].color != standard)
        {
            costs[0].color = textStandard;
            costs[0].transform.parent.GetComponent<Image>().color = standard;
        }

        if (count < maxCount && pickcost > 0 && GameInformation.information.pick >= pickcost)
        {
            costs[2].color = affordable;
            costs[2].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (pickcost > 0 && costs[2].color != standard)
        {
            costs[2].color = textStandard;
            costs[2].transform.parent.GetComponent<Image>().color = standard;
        }
        
        if (count < maxCount && woodcost > 0 && GameInformation.information.wood >= woodcost)
        {
            costs[3].color = affordable;
            costs[3].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (woodcost > 0 && costs[3].color != standard)
        {
            costs[3].color = textStandard;
            costs[3].transform.parent.GetComponent<Image>().color = standard;
        }
        
        if (count < maxCount && stonecost > 0 && GameInformation.information.stone >= stonecost)
        {
            costs[5].color = affordable;
            costs[5].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (stonecost > 0 && costs[5].color != standard)
        {
            costs[5].color = textStandard;
            costs[5].transform.parent.GetComponent<Image>().color = standard;
        }
        if (count < maxCount && ironcost > 0 && GameInformation.information.iron >= ironcost)
        {
            costs[6].color = affordable;
            costs[6].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (ironcost > 0 && costs[6].color != standard)
        {
            costs[6].color = textStandard;
            costs[6].transform.parent.GetComponent<Image>().color = standard;
        }
        if (count < maxCount && goldcost > 0 && GameInformation.information.gold >= goldcost)
        {
            costs[7].color = affordable;
            costs[7].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (goldcost > 0 && costs[7].color != standard)
        {
            costs[7].color = textStandard;
            costs[7].transform.parent.GetComponent<Image>().color = standard;
        }
        if (count < maxCount && diamondcost > 0 && GameInformation.information.diamond >= diamondcost)
        {
            costs[8].color = affordable;
            costs[8].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (diamondcost > 0 && costs[8].color != standard)
        {
            costs[8].color = textStandard;
            costs[8].transform.parent.GetComponent<Image>().color = standard;
        }
    }

    /// <summary>
    /// Writes each cost of 1 or more into its slot, castle level as a plain number and resources
    /// through CurrencyConverter; smaller costs leave their label unchanged. costs needs at least
    /// nine entries since index 8 is written.
    /// </summary>
    public void GetCost()
    {
        if (currentcastlelvlcost >= 1)
        {
            costs[0].text = currentcastlelvlcost.ToString();
        }
        if (pickcost >= 1)
        {
            costs[2].text = CurrencyConverter.Instance.GetCurrencyIntoString(pickcost);
        }
        
        if (woodcost >= 1)
        {
            costs[3].text = CurrencyConverter.Instance.GetCurrencyIntoString(woodcost);
        }
       
        if (stonecost >= 1)
        {
            costs[5].text = CurrencyConverter.Instance.GetCurrencyIntoString(stonecost);
        }
        if (ironcost >= 1)
        {
            costs[6].text = CurrencyConverter.Instance.GetCurrencyIntoString(ironcost);
        }
        if (goldcost >= 1)
        {
            costs[7].text = CurrencyConverter.Instance.GetCurrencyIntoString(goldcost);
        }
        if (diamondcost >= 1)
        {
            costs[8].text = CurrencyConverter.Instance.GetCurrencyIntoString(diamondcost);
        }
    }
}
