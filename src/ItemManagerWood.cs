/*
 * Runs one shop entry for a harvester. Start caches the current harvester and fills the cost and
 * yield labels, and Update recolours each cost slot every frame by whether the stored resources
 * cover it. PurchasedItemWood is called from a button, or with free set from the purchase handler;
 * it checks and deducts costs, records the harvester, raises count and rescales every cost. Costs
 * live in the float fields and are copied into the costs label array by GetCost, which runs again
 * after every purchase. All resource totals are read from and written to the shared
 * GameInformation.information object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemManagerWood : MonoBehaviour
{
    public Text itemInfoWood;
    public ClickWood clickWood;
    /// <summary>
    /// Written into GameInformation.information.currentHarvester when this entry is bought.
    /// </summary>
    public int itemNr;
    /// <summary>
    /// Copied from GameInformation once in Start and not refreshed after a purchase here.
    /// </summary>
    public int currentHarvester;
    public string boughtitem;
    /// <summary>
    /// Once count reaches this value, CheckAffordable stops highlighting every slot and itemFull is
    /// deactivated.
    /// </summary>
    public int maxCount = 3;
    /// <summary>
    /// Slot map used by GetCost and CheckAffordable: 0 castle level, 1 energy, 2 pick, 3 wood, 5
    /// stone, 6 iron, 7 gold, 8 diamond, so the array needs at least nine entries, and each Text
    /// needs a parent carrying an Image.
    /// </summary>
    public Text[] costs;
    public Text yieldAmount;
    /// <summary>
    /// A cost of zero means the resource is not required: its label is never written and its slot
    /// is never recoloured.
    /// </summary>
    public float pickcost;
    public float woodcost;
    public float stonecost;
    public float ironcost;
    public float goldcost;
    public float diamondcost;
    public string maincost;
    /// <summary>
    /// Shown as the yield label in Start, formatted by CurrencyConverter.
    /// </summary>
    public int tickValue;
    /// <summary>
    /// Number of purchases so far, and also the exponent used when costs are rescaled.
    /// </summary>
    public int count;
    public Button disableButton;
    public string itemName;
    public Color standard;
    public Color textStandard;
    public Color affordable;
    /// <summary>
    /// A required castle level that is compared against the stored level but never deducted.
    /// </summary>
    public int currentcastlelvlcost;
    /// <summary>
    /// A required energy amount that is compared against the stored energy but never deducted.
    /// </summary>
    public float energy;
    public GameObject itemFull;


    void Start()
    {
        currentHarvester = GameInformation.information.currentHarvester;
        // Covers a count that is already at the limit when the scene loads.
        if (count >= maxCount)
        {
            itemFull.SetActive(false);
        }
        GetCost();

        itemInfoWood.text = itemName;
        yieldAmount.text = CurrencyConverter.Instance.GetCurrencyIntoString(tickValue);
    }

    void Update()
    {
        CheckAffordable();
    }

    public void PurchasedItemWood(bool free)
    {
        // && binds tighter than ||, so free = true skips every check, while a paid purchase needs
        // all eight conditions to hold at once.
        if (free || GameInformation.information.pick >= pickcost && GameInformation.information.wood >= woodcost && GameInformation.information.stone >= stonecost && GameInformation.information.iron >= ironcost && GameInformation.information.gold >= goldcost && GameInformation.information.diamond >= diamondcost && GameInformation.information.currentcastlelvl >= currentcastlelvlcost && GameInformation.information.energy >= energy)
        {
            // Only the six resources are spent, and castle level and energy act only as
            // thresholds.
            if (!free)
            {
                GameInformation.information.wood -= woodcost;
                GameInformation.information.pick -= pickcost;

                GameInformation.information.stone -= stonecost;
                GameInformation.information.iron -= ironcost;
                GameInformation.information.gold -= goldcost;
                GameInformation.information.diamond -= diamondcost;
            }



            GameInformation.information.currentHarvester = itemNr;
            

            // The sound plays only when an AudioSource exists on this object and is enabled.
            if (GetComponent<AudioSource>() && GetComponent<AudioSource>().isActiveAndEnabled)
            {
                GetComponent<AudioSource>().Play();
            }
            // count is raised before scaling, so the first purchase multiplies by 1.6^1 and the
            // second by 1.6^2, compounding on the already-raised cost.
            count += 1;
            // Example: woodcost 100 becomes round(100 × 1.6) = 160 on the first purchase, then
            // round(160 × 2.56) = 410 on the second.
            pickcost = Mathf.Round(pickcost * Mathf.Pow(1.6f, count));
            woodcost = Mathf.Round(woodcost * Mathf.Pow(1.6f, count));
            stonecost = Mathf.Round(stonecost * Mathf.Pow(1.6f, count));
            // Iron, gold and diamond grow by 1.25 instead, so an iron cost of 100 becomes 125 and
            // then round(125 × 1.5625) = 195.
            ironcost = Mathf.Round(ironcost * Mathf.Pow(1.25f, count));
            goldcost = Mathf.Round(goldcost * Mathf.Pow(1.25f, count));
            diamondcost = Mathf.Round(diamondcost * Mathf.Pow(1.25f, count));
            // boughtitem must match one of these strings exactly; any other value sets no
            // harvester flag.
            if (boughtitem == "SmallHarvester")
            {
                GameInformation.information.harvester = 1;
            }
            if (boughtitem == "MediumHarvester")
            {
                GameInformation.information.harvesterMedium = 1;
            }
            if (boughtitem == "MediumAdvHarvester")
            {
                GameInformation.information.harvesterMediumAdv = 1;
            }
            if (boughtitem == "GoldenHarvester")
            {
                GameInformation.information.harvesterGolden = 1;
            }
            if (boughtitem == "DiamondHarvester")
            {
                GameInformation.information.harvesterDiamond = 1;
            }
            if (boughtitem == "DiamondAdvHarvester")
            {
                GameInformation.information.harvesterDiamondAdv = 1;
            }
            maincost = null;

            // GetCost skips any cost below 1, so a label whose cost is zero keeps its previous
            // text.
            GetCost();
            itemInfoWood.text = itemName;
            if (count >= maxCount)
            {
                itemFull.SetActive(false);
            }
        }

    }
    /// <summary>
    /// Each slot turns to the affordable colour while count is below maxCount, the cost is positive
    /// and the stored amount covers it; otherwise a positive-cost slot is reset to the standard
    /// colours.
    /// </summary>
    void CheckAffordable()
    {

            // A castle-level slot is highlighted when the current level has reached the required
            // level.
            if (count < maxCount && currentcastlelvlcost > 0 && (GameInformation.information.currentcastlelvl >= currentcastlelvlcost))
            {
                costs[0].color = affordable;
                costs[0].transform.parent.GetComponent<Image>().color = affordable;
            }
            else
            {
                // Only slots with a nonzero cost are reset, so slots for resources this entry does
                // not need keep whatever colour the scene gives them.
                if (currentcastlelvlcost > 0 && costs[0].color != standard)
                {
                    costs[0].color = textStandard;
                    costs[0].transform.parent.GetComponent<Image>().color = standard;
                }
            }
        if (count < maxCount && energy > 0 && GameInformation.information.energy >= energy) {
            costs[1].color = affordable;
            costs[1].transform.parent.GetComponent<Image>().color = affordable;
        }
        else
        {
            if (energy > 0 && costs[1].color != standard)
            {
                costs[1].color = textStandard;
                costs[1].transform.parent.GetComponent<Image>().color = standard;
            }
        }
        if (count < maxCount && pickcost > 0 && GameInformation.information.pick >= pickcost)
        {
            costs[2].color = affordable;
            costs[2].transform.parent.GetComponent<Image>().color = affordable;
        }
        else
        {
            if (pickcost > 0 && costs[2].color != standard)
            {
                costs[2].color = textStandard;
                costs[2].transform.parent.GetComponent<Image>().color = standard;
            }
        }
        if (count < maxCount && woodcost > 0 && GameInformation.information.wood >= woodcost)
        {
            costs[3].color = affordable;
            costs[3].transform.parent.GetComponent<Image>().color = affordable;
        }
        else
        {
            if (woodcost > 0 &&costs[3].color != standard)
            {
                costs[3].color = textStandard;
                costs[3].transform.parent.GetComponent<Image>().color = standard;
            }
        }
        // Stone uses slot 5; slot 4 is not touched by this class.
        if (count < maxCount && stonecost > 0 && GameInformation.information.stone >= stonecost)
        {
            costs[5].color = affordable;
            costs[5].transform.parent.GetComponent<Image>().color = affordable;
        }
        else
        {
            if (stonecost > 0 && costs[5].color != standard)
            {
                costs[5].color = textStandard;
                costs[5].transform.parent.GetComponent<Image>().color = standard;
            }
        }
        if (count < maxCount && ironcost > 0 && GameInformation.information.iron >= ironcost)
        {
            costs[6].color = affordable;
            costs[6].transform.parent.GetComponent<Image>().color = affordable;
        }
        else
        {
            if (ironcost > 0 && costs[6].color != standard)
            {
                costs[6].color = textStandard;
                costs[6].transform.parent.GetComponent<Image>().color = standard;
            }
        }
        if (count < maxCount && goldcost > 0 && GameInformation.information.gold >= goldcost)
        {
            costs[7].color = affordable;
            costs[7].transform.parent.GetComponent<Image>().color = affordable;
        }
        else
        {
            if (goldcost > 0 && costs[7].color != standard)
            {
                costs[7].color = textStandard;
                costs[7].transform.parent.GetComponent<Image>().color = standard;
            }
        }
        if (count < maxCount && diamondcost > 0 && GameInformation.information.diamond >= diamondcost)
        {
            costs[8].color = affordable;
            costs[8].transform.parent.GetComponent<Image>().color = affordable;
        }
        else
        {
            if (diamondcost > 0 && costs[8].color != standard)
            {
                costs[8].color = textStandard;
                costs[8].transform.parent.GetComponent<Image>().color = standard;
            }
        }

    }

    /// <summary>
    /// Writes each positive cost into its slot, using the same index map as CheckAffordable.
    /// </summary>
    public void GetCost()
    {
        if (currentcastlelvlcost >= 1)
        {
            // The castle level and energy are written with plain ToString, while the resource
            // costs go through CurrencyConverter formatting.
            costs[0].text = currentcastlelvlcost.ToString();
        }
        if (energy >= 1)
        {
            costs[1].text = energy.ToString();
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
