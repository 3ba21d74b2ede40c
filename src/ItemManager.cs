/*
 * Runs one auto-miner tier in the shop. PurchasedItem checks the player's resources in the
 * GameInformation.information singleton, deducts them, raises count, grows each cost and sets an
 * ownership flag and achievement chosen by the boughtitem string; GetCost then rewrites the cost
 * labels. Every frame, CheckAffordable tints each cost label and its parent Image by whether the
 * player can pay it. The costs array uses fixed slots: 0 castle level, 1 energy, 2 pick, 3 wood, 5
 * stone, 6 iron, 7 gold, 8 diamond.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Advertisements;

public class ItemManager : MonoBehaviour {

    public PlayGames playGames;

    public Text itemInfo;

   [HideInInspector] public int itemNr;
    public int currentAutominer;
    public Click click;
    public string boughtitem;
      public Text[] costs;
    public Text yieldAmount;

    public float pickcost, woodcost, stonecost, ironcost, goldcost, diamondcost;
    public string maincost;
    public int tickValue;
    public int count;
    public int maxCount;
    public Button disableButton;
    public string itemName;
    public Color standard;
    public Color textStandard;
    public Color affordable;
    public int currentcastlelvlcost;
    public float energy;

    public ItemManager[] items;

    public GameObject itemFull;



      /// <summary>
      /// currentAutominer is copied once from the global state. An entry that loads already at
      /// maxCount has its itemFull object hidden.
      /// </summary>
      void Start() {
        
        currentAutominer = GameInformation.information.currentAutominer;
        if(count >= maxCount) {
            itemFull.SetActive(false);
        }
       
        GetCost();




        itemInfo.text = itemName;

        yieldAmount.text = CurrencyConverter.Instance.GetCurrencyIntoString(tickValue);

    }

    void Update()
    {
        CheckAffordable();

    }
     
    
    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, free alone passes the check and also skips the
    /// deduction. Castle level and energy are compared against the player's values but are not
    /// subtracted, so they act as thresholds.
    /// </summary>
    public void PurchasedItem(bool free) {

        if(free || GameInformation.information.pick >= pickcost && GameInformation.information.wood >= woodcost && GameInformation.information.stone >= stonecost && GameInformation.information.iron >= ironcost && GameInformation.information.gold >= goldcost && GameInformation.information.diamond >= diamondcost && GameInformation.information.currentcastlelvl >= currentcastlelvlcost && GameInformation.information.energy >= energy)
        {
            if (!free) {
                GameInformation.information.wood -= woodcost;
                GameInformation.information.pick -= pickcost;
                GameInformation.information.stone -= stonecost;
                GameInformation.information.iron -= ironcost;
                GameInformation.information.gold -= goldcost;
                GameInformation.information.diamond -= diamondcost;
            }
          
            // This runs on every successful purchase, free or paid, and makes this entry's itemNr
            // the global current auto-miner.
            GameInformation.information.currentAutominer = itemNr;
            // The sound plays only when an AudioSource is attached and active.
            if (GetComponent<AudioSource>())
            {
                if (GetComponent<AudioSource>().isActiveAndEnabled)
                {
                    GetComponent<AudioSource>().Play();
                }
            }
            
            // Costs grow after count is raised and compound on the current cost. For example,
            // pickcost 100 becomes 100 × 1.75 = 175 on the first buy, then round(175 × 1.75²) =
            // 536 on the second. Pick, wood and stone grow by 1.75; iron, gold and diamond grow by
            // 1.25. A zero cost stays zero.
            count++;
            pickcost = Mathf.Round( pickcost * Mathf.Pow(1.75f, count));
            woodcost = Mathf.Round(woodcost * Mathf.Pow(1.75f, count));
            stonecost = Mathf.Round(stonecost * Mathf.Pow(1.75f, count));
            ironcost = Mathf.Round(ironcost * Mathf.Pow(1.25f, count));
            goldcost = Mathf.Round(goldcost * Mathf.Pow(1.25f, count));
            diamondcost = Mathf.Round(diamondcost * Mathf.Pow(1.25f, count));


            // boughtitem must match one of these strings exactly. Each match sets a 0/1 ownership
            // flag in the global state, and some also unlock a named achievement through
            // playGames. A name that matches none still counts as a purchase and raises costs.
            if (boughtitem == "SmallAutoMiner") {
                GameInformation.information.autoMiner = 1;
                playGames.AchievementDone("Autominer Aquired");
            }

            if (boughtitem == "MediumAutoMiner") {
                GameInformation.information.autoMinerMedium = 1;
               playGames.AchievementDone("Medium miner Aquired");
            }
            
            if (boughtitem == "MediumAdvAutoMiner")
            {
                GameInformation.information.autoMinerMediumAdv = 1;
            }

            if (boughtitem == "GoldenAutoMiner") {
                GameInformation.information.autoMinerGolden = 1;
            }
            
            if (boughtitem == "DiamondAutoMiner") {
                GameInformation.information.autoMinerDiamond = 1;
                playGames.AchievementDone("Diamond Miner Aquired");
            }
            
            if (boughtitem == "DiamondAdvAutoMiner")
            {
                GameInformation.information.autoMinerDiamondAdv = 1;
            }

            if (boughtitem == "UfmAutoMiner")
            {
                GameInformation.information.autoMinerUfm = 1;
                playGames.AchievementDone("UFM Aquired");
            }


            maincost = null;
            GetCost();

            itemInfo.text = itemName;



            if (count >= maxCount) {
                itemFull.SetActive(false);
            }
           
        }

        // This sits outside the purchase branch. The button therefore turns non-interactable
        // whenever count has reached maxCount, even when this click bought nothing.
        if(count >= maxCount) {
            disableButton.interactable = false;
        }
     
    }

    /// <summary>
    /// A slot is tinted only when its cost is above zero. It turns affordable while count is below
    /// maxCount and the player's value covers the cost; otherwise the text goes to textStandard and
    /// the background to standard. An item at maxCount shows every used slot in the standard
    /// colours.
    /// </summary>
    private void CheckAffordable() {


        //castle lvl
        if ((count < maxCount && currentcastlelvlcost > 0 && GameInformation.information.currentcastlelvl >= currentcastlelvlcost)) {
            costs[0].color = affordable;
            costs[0].transform.parent.GetComponent<Image>().color = affordable;
        } else if (currentcastlelvlcost > 0 && costs[0].color != standard) {
            costs[0].color = textStandard;
            costs[0].transform.parent.GetComponent<Image>().color = standard;
        }
        //energy
        if ((count < maxCount && energy > 0 && GameInformation.information.energy >= energy)) {
            costs[1].color = affordable;
            costs[1].transform.parent.GetComponent<Image>().color = affordable;
        } else if (energy > 0 && costs[1].color != standard) {
            costs[1].color = textStandard;
            costs[1].transform.parent.GetComponent<Image>().color = standard;
        }
        //pick cost
        if ((count < maxCount && pickcost > 0 && GameInformation.information.pick >= pickcost)) {
            costs[2].color = affordable;
            costs[2].transform.parent.GetComponent<Image>().color = affordable;
        } else if (pickcost > 0 && costs[2].color != standard) {
            costs[2].color = textStandard;
            costs[2].transform.parent.GetComponent<Image>().color = standard;
        }
        if ((count < maxCount && woodcost > 0 && GameInformation.information.wood >= woodcost)) {
            costs[3].color = affordable;
            costs[3].transform.parent.GetComponent<Image>().color = affordable;
        } else if (woodcost > 0 && costs[3].color != standard) {
            costs[3].color = textStandard;
            costs[3].transform.parent.GetComponent<Image>().color = standard;
        }


        if ((count < maxCount && stonecost > 0 && GameInformation.information.stone >= stonecost)) {
            costs[5].color = affordable;
            costs[5].transform.parent.GetComponent<Image>().color = affordable;
        } else if (stonecost > 0 && costs[5].color != standard) {
            costs[5].color = textStandard;
            costs[5].transform.parent.GetComponent<Image>().color = standard;
        }
        if ((count < maxCount && ironcost > 0 && GameInformation.information.iron >= ironcost)) {
            costs[6].color = affordable;
            costs[6].transform.parent.GetComponent<Image>().color = affordable;
        } else if (ironcost > 0 && costs[6].color != standard) {
            costs[6].color = textStandard;
            costs[6].transform.parent.GetComponent<Image>().color = standard;
        }

        if ((count < maxCount && goldcost > 0 && GameInformation.information.gold >= goldcost)) {
            costs[7].color = affordable;
            costs[7].transform.parent.GetComponent<Image>().color = affordable;
        } else if (goldcost > 0 && costs[7].color != standard) {
            costs[7].color = textStandard;
            costs[7].transform.parent.GetComponent<Image>().color = standard;
        }
        if ((count < maxCount && diamondcost > 0 && GameInformation.information.diamond >= diamondcost)) {
            costs[8].color = affordable;
            costs[8].transform.parent.GetComponent<Image>().color = affordable;
        } else if (diamondcost > 0 && costs[8].color != standard) {
            costs[8].color = textStandard;
            costs[8].transform.parent.GetComponent<Image>().color = standard;
        }


    }


    /// <summary>
    /// A label is written only when its cost is at least 1, so a cost below 1 leaves the label's
    /// existing text. Castle level and energy print as plain numbers, while resource costs go
    /// through CurrencyConverter for display.
    /// </summary>
    public void GetCost() {
        if(currentcastlelvlcost >= 1) { 
        costs[0].text = currentcastlelvlcost.ToString();
        }
        if(energy >= 1) {
            costs[1].text = energy.ToString();
        }
        if (pickcost >= 1) {
            costs[2].text = CurrencyConverter.Instance.GetCurrencyIntoString(pickcost);
        }
        if (woodcost >= 1) {
            costs[3].text = CurrencyConverter.Instance.GetCurrencyIntoString(woodcost);
        }
        if (stonecost >= 1) {
            costs[5].text = CurrencyConverter.Instance.GetCurrencyIntoString(stonecost);
        }
        if (ironcost >= 1) {
            costs[6].text = CurrencyConverter.Instance.GetCurrencyIntoString(ironcost);
        }
        if (goldcost >= 1) {
            costs[7].text = CurrencyConverter.Instance.GetCurrencyIntoString(goldcost);
        }
        if (diamondcost >= 1) {
            costs[8].text = CurrencyConverter.Instance.GetCurrencyIntoString(diamondcost);
        }
    }


}
