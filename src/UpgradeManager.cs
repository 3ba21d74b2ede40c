/*
 * Runs one upgrade entry in a pickaxe shop, checked against the shared GameInformation resources.
 * GetCost writes this entry's nonzero costs into the costs labels, and Update calls
 * CheckAffordable every frame to tint each label and its parent Image by whether the player can
 * pay. PurchaseUpgrade checks every cost and the castle level, deducts resources, adds clickPower
 * to picksperclick, raises count, scales the costs and refreshes the labels. It also switches the
 * pickaxe image on the shared UpgradeImagesPick and records achievements by GameObject name.
 * PurchaseUpgradeFree applies the same progression without any check or deduction.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Advertisements;

public class UpgradeManager : MonoBehaviour
{
	public PlayGames playGames;
    public UpgradeImagesPick upgradeImages;

    public UpgradeManager[] items;

    public Click click;

    public Text itemInfo;
    /// <summary>
    /// Cost labels by slot: 0 castle level, 2 picks, 3 wood, 5 stone, 6 iron, 7 gold, 8 diamond;
    /// slots 1 and 4 are not used here, but the array needs at least nine entries.
    /// </summary>
    public Text[] costs;
    public Text yieldAmount;

    //The Upgrade's properties
    public int currentcastlelvlcost = 0;
    /// <summary>
    /// Number of purchases so far; it is the exponent in the cost scaling and is compared with
    /// maxCount to end the upgrade.
    /// </summary>
    public int count = 0;
    public string maincost;
    /// <summary>
    /// A cost of 0 means the resource is not needed: the purchase check passes for it as long as
    /// the balance is not negative, GetCost leaves its label alone and CheckAffordable never tints
    /// it.
    /// </summary>
    public float pickcost;
    public float woodcost;
    public float stonecost;
    public float ironcost;
    public float goldcost;
    public float diamondcost;

    //The maximum count that upgrade can reach
    public int maxCount = 3;

    //Click Power
    public int clickPower;

    public Button disableButton;

    //Upgrade Name
    public string itemName;
    /// <summary>
    /// Index into UpgradeImagesPick.upgradeImages, and the value stored as currentPickaxe when this
    /// upgrade is bought.
    /// </summary>
    public int upgradeNumber;
    public GameObject upgradeFull;

    //Default Color
    public Color standard;
    public Color textStandard;

    /// <summary>
    /// Tint for a cost the player can currently cover; standard and textStandard restore the parent
    /// Image and the text otherwise.
    /// </summary>
    public Color affordable;

    // Use this for initialization
    void Start()
    {
        // If count already meets maxCount when the scene starts, upgradeFull is switched off
        // straight away.
        if(count >= maxCount)
        {
            upgradeFull.SetActive(false);
        }
        GetCost();


        // After at least one purchase, the label reads Upgrade instead of the inspector name.
        if (count >= 1)
        {
            itemName = "Upgrade";
        }

        //Manage the text
        itemInfo.text = itemName;
        // Shows the pick power this upgrade adds, formatted by the currency converter.
        yieldAmount.text = "+" + CurrencyConverter.Instance.GetCurrencyIntoString(clickPower, false, false);
    }

    // Update is called once per frame
    void Update()
    {
        //If you can afford the upgrade, change its color to the affordable color
        CheckAffordable();
    }

    //Handle Buy click
    public void PurchaseUpgrade()
    {
        // Every resource balance must cover its cost and the castle level must reach
        // currentcastlelvlcost, where 0 means no level is required; if any test fails, only the
        // button check at the end runs.
        if (GameInformation.information.pick >= (pickcost) && GameInformation.information.wood >= (woodcost) && GameInformation.information.stone >= (stonecost) && GameInformation.information.iron >= (ironcost) && GameInformation.information.gold >= (goldcost) && GameInformation.information.diamond >= (diamondcost) && GameInformation.information.currentcastlelvl >= currentcastlelvlcost)
        {
            // Only an upgrade numbered at or above the current pickaxe changes the shown image, so
            // buying a lower tier later keeps the better one; upgradeNumber must be a valid index
            // into upgradeImages.upgradeImages.
            if (upgradeNumber >= GameInformation.information.currentPickaxe)
            {
                // The old image is hidden before currentUpgradeImage is replaced; otherwise both
                // would stay visible.
                upgradeImages.currentUpgradeImage.SetActive(false);
                GameInformation.information.currentPickaxe = upgradeNumber;
                upgradeImages.currentUpgradeImage = upgradeImages.upgradeImages[GameInformation.information.currentPickaxe];
                upgradeImages.currentUpgradeImage.SetActive(true);
            }


            // Needs an AudioSource on this same GameObject; without one GetComponent returns null
            // and Play throws after the image switch but before any resource is taken.
            GetComponent<AudioSource>().Play();

            //Manage the woodcost
            GameInformation.information.wood -= woodcost;

            //Manage the pickCost
            GameInformation.information.pick -= pickcost;

            //Manage the stoneCost
            GameInformation.information.stone -= stonecost;

            //Manage the ironCost
            GameInformation.information.iron -= ironcost;

            //Manage the goldCost
            GameInformation.information.gold -= goldcost;

            //Manage the diamondCost
            GameInformation.information.diamond -= diamondcost;
            //Set the new count
            count += 1;

            //Increase the click power
            GameInformation.information.picksperclick += clickPower;

            //Modify the pickCost, woodCost, stoneCost, ironCost, goldCost and diamondCost
            pickcost = Mathf.Round(this.pickcost * (Mathf.Pow(1.6f, count)));

            // Like pickcost above, each cost is multiplied by its growth rate raised to the new
            // count, so growth compounds: 100 wood becomes 160 after the first purchase, 160 ×
            // 2.56 = 409.6, rounded to 410, after the second, and 410 × 4.096 ≈ 1679 after the
            // third.
            woodcost = Mathf.Round(this.woodcost * (Mathf.Pow(1.6f, count)));

            stonecost = Mathf.Round(this.stonecost * (Mathf.Pow(1.6f, count)));

            // Iron, gold and diamond grow by 1.25 per step instead: a cost of 100 becomes 125,
            // then 125 × 1.5625 ≈ 195.
            ironcost = Mathf.Round(this.ironcost * (Mathf.Pow(1.25f, count)));

            goldcost = Mathf.Round(this.goldcost * (Mathf.Pow(1.25f, count)));

            diamondcost = Mathf.Round(this.diamondcost * (Mathf.Pow(1.25f, count)));

			//achievements
			if (gameObject.name == "Basic Pickaxe")
			{
				// Achievements are keyed on the GameObject name, so renaming the object in the
				// scene stops these flags and unlock calls; the Better Pickaxe branch sets its
				// flag without an unlock call.
				GameInformation.information.woodenpickaxe = 1;
				playGames.AchievementDone("Pickaxe Aquired");
			}
			if (gameObject.name == "Better Pickaxe")
			{
				GameInformation.information.stonepickaxe = 1;
			}
			if (gameObject.name == "Advanced Pickaxe")
			{
				GameInformation.information.ironpickaxe = 1;
				playGames.AchievementDone("Iron Pickaxe Aquired");
			}
			if (gameObject.name == "Golden Pickaxe")
			{
				GameInformation.information.goldenpickaxe = 1;
				playGames.AchievementDone("Golden Pickaxe Aquired");
			}
			if (gameObject.name == "Ultimate Pickaxe")
			{
				playGames.AchievementDone("Ultimate Pickaxe Aquired");
			}

			//Manage the text
			itemName = "Upgrade";
            // From here on the label for this entry stays Upgrade.
            itemInfo.text = itemName;

            //Get the new upgradeCost
            maincost = null;
            // GetCost only rewrites labels whose cost is at least 1, so zero-cost slots keep
            // whatever text they had.
            GetCost();
            if (count >= maxCount)
            {
                upgradeFull.SetActive(false);
            }
        }

        //Disable the button if the count is equal or greater than the maxCount
        if (count >= maxCount)
        {
            // This runs whether or not the purchase went through, so clicking an entry already at
            // maxCount also disables its button.
            disableButton.interactable = false;
        }

    }
        /// <summary>
        /// Grants one level of this upgrade without checking or taking resources, playing a sound
        /// or requesting achievements. Unlike PurchaseUpgrade, it switches the pickaxe image to
        /// upgradeNumber even when that is lower than the current one. It also scales all six costs
        /// by 1.6, keeps itemName as it is and leaves disableButton alone.
        /// </summary>
        public void PurchaseUpgradeFree()
        {
            upgradeImages.currentUpgradeImage.SetActive(false);
            GameInformation.information.currentPickaxe = upgradeNumber;
            upgradeImages.currentUpgradeImage = upgradeImages.upgradeImages[GameInformation.information.currentPickaxe];
            upgradeImages.currentUpgradeImage.SetActive(true);



            //Set the new count
            count += 1;

            //Increase the click power
            GameInformation.information.picksperclick += clickPower;

            //Modify the costs
            pickcost = Mathf.Round(this.pickcost * (Mathf.Pow(1.6f, count)));
            woodcost = Mathf.Round(this.woodcost * (Mathf.Pow(1.6f, count)));
            stonecost = Mathf.Round(this.stonecost * (Mathf.Pow(1.6f, count)));
            ironcost = Mathf.Round(this.ironcost * (Mathf.Pow(1.6f, count)));
            goldcost = Mathf.Round(this.goldcost * (Mathf.Pow(1.6f, count)));
            diamondcost = Mathf.Round(this.diamondcost * (Mathf.Pow(1.6f, count)));
            if (gameObject.name == "Basic Pickaxe")
            {
                GameInformation.information.woodenpickaxe = 1;
            }
            if (gameObject.name == "Better Pickaxe")
            {
                GameInformation.information.stonepickaxe = 1;
            }
            if (gameObject.name == "Advanced Pickaxe")
            {
                GameInformation.information.ironpickaxe = 1;
            }
            if (gameObject.name == "Golden Pickaxe")
            {
                GameInformation.information.goldenpickaxe = 1;
            }

            //Get the new upgradeCost
            maincost = null;
            GetCost();
            // maincost was just cleared and GetCost does not set it, so the label reads the item
            // name followed by the pick power line.
            itemInfo.text = itemName + maincost + "\nPickPower: " + CurrencyConverter.Instance.GetCurrencyIntoString(clickPower, false, false);
            if (count >= maxCount)
            {
                upgradeFull.SetActive(false);
            }
        }

    //Check if the Upgrade is affordable
    private void CheckAffordable()
    {

        // A label is tinted only while the upgrade is below maxCount and has a nonzero cost that
        // the current balance or castle level meets. Otherwise, a nonzero-cost label whose text
        // color is not standard is reset, and zero-cost labels are left as they are. Each label's
        // parent must carry an Image component.
        if (count < maxCount && currentcastlelvlcost > 0 && GameInformation.information.currentcastlelvl >= currentcastlelvlcost)
        {
            costs[0].color = affordable;
            costs[0].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (currentcastlelvlcost > 0 && costs[0].color != standard)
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

    //Create new cost
    public void GetCost()
    {
        // The castle level is written as a plain number and resource costs go through the currency
        // converter; a cost below 1 leaves its label unchanged, so the label keeps its scene text.
        if (currentcastlelvlcost >= 1)
        {
            costs[0].text = currentcastlelvlcost.ToString();
        }
        if (pickcost >= 1)
        {
            costs[2].text = CurrencyConverter.Instance.GetCurrencyIntoString(pickcost, false, false);
        }
        if (woodcost >= 1)
        {
            costs[3].text = CurrencyConverter.Instance.GetCurrencyIntoString(woodcost, false, false);
        }
        if (stonecost >= 1)
        {
            costs[5].text = CurrencyConverter.Instance.GetCurrencyIntoString(stonecost, false, false);
        }
        if (ironcost >= 1)
        {
            costs[6].text = CurrencyConverter.Instance.GetCurrencyIntoString(ironcost, false, false);
        }
        if (goldcost >= 1)
        {
            costs[7].text = CurrencyConverter.Instance.GetCurrencyIntoString(goldcost, false, false);
        }
        if (diamondcost >= 1)
        {
            costs[8].text = CurrencyConverter.Instance.GetCurrencyIntoString(diamondcost, false, false);
        }
    }

}
