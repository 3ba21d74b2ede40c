/*
 * Runs the castle building track, where the player spends pick, wood, water and stone to raise
 * currentcastlelvl and each level adds one block under castleHolder. Awake starts the LoadCastle
 * coroutine, which rebuilds the blocks for levels already stored in GameInformation.information,
 * while Castlelvl adds a block for each new purchase. Both advance the shared counter
 * everytenlevels, so every tenth block uses castlePrefabTop. Start seeds the saved costs from the
 * inspector values on a new game or restores them otherwise, and Update keeps the cost labels
 * coloured by affordability.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class CastleLevels : MonoBehaviour {

    public PlayGames playGames;

    public int[] levelnumbers;
    public Text curCastleLvlTxt;
    public AudioClip spinTick;

    public Transform castlePrefab;
    public GameObject castlePrefabObj;
    public Transform castlePrefabTop;
    public GameObject castleHolder;
    /// <summary>
    /// Counts blocks since the last top block and is shared by LoadCastle and Castlelvl. For
    /// example, after rebuilding 3 saved levels, purchases continue the same count, so level 10
    /// still gets the top prefab.
    /// </summary>
    int everytenlevels = 0;

    /// <summary>
    /// Number of saved levels LoadCastle has rebuilt so far. It only goes up, and LoadCastle stops
    /// adding blocks once it reaches currentcastlelvl.
    /// </summary>
    public int loadCastle = 0;

    public GameObject butcastlelevel1;

    public Text castleName;
    /// <summary>
    /// Four labels in the order pick, wood, water, stone. Each label's parent must carry an Image,
    /// since CheckAffordable recolours it.
    /// </summary>
    public Text[] castleCost;

    /// <summary>
    /// Starting costs set in the inspector, used only on a new game. After that they hold the
    /// current price of the next level.
    /// </summary>
    public float castlecostPick = 0;
    public float castlecostWood = 0;
    public float castlecostStone = 0;
    public float castlecostWater = 0;

    public Color standard;
    public Color textStandard;
    public Color affordable;

    private void Awake()
    {
        // Started in Awake so the stored levels are rebuilt without waiting for Start. The name
        // string must match the StopCoroutine calls, which look the coroutine up by name.
        StartCoroutine("LoadCastle");
    }

    void Start() {
        // On a new game the inspector costs become the saved ones and the level restarts at 0.
        // Otherwise the saved costs replace the inspector values, so a continued game keeps its
        // grown prices.
        if (GameInformation.information.newGame == 1)
        {
            GameInformation.information.currentcastlelvl = 0;
            GameInformation.information.castlecostpicks = castlecostPick;
            GameInformation.information.castlecostwood = castlecostWood;
            GameInformation.information.castlecostwater = castlecostWater;
            GameInformation.information.castlecoststone = castlecostStone;
        }
        else
        {
            castlecostPick = GameInformation.information.castlecostpicks;
            castlecostWood = GameInformation.information.castlecostwood;
            castlecostWater = GameInformation.information.castlecostwater;
            castlecostStone = GameInformation.information.castlecoststone;
        }

        // The label shows the level the next purchase builds, one above the current level.
        castleName.text = "Build Castle Level " + (GameInformation.information.currentcastlelvl + 1);

        castleCost[0].text = CurrencyConverter.Instance.GetCurrencyIntoString(castlecostPick, false, false);
        castleCost[1].text = CurrencyConverter.Instance.GetCurrencyIntoString(castlecostWood, false, false);
        castleCost[2].text = CurrencyConverter.Instance.GetCurrencyIntoString(castlecostWater, false, false);
        castleCost[3].text = CurrencyConverter.Instance.GetCurrencyIntoString(castlecostStone, false, false);

        curCastleLvlTxt.text = GameInformation.information.currentcastlelvl.ToString("F0");
    }

    // Update is called once per frame
    void Update() {
        CheckAffordable();

        // Stops LoadCastle once all four costs are covered and every saved level has been rebuilt.
        if (GameInformation.information.pick >= castlecostPick && GameInformation.information.wood >= castlecostWood
            && GameInformation.information.water >= castlecostWater && GameInformation.information.stone >= castlecostStone && loadCastle >= GameInformation.information.currentcastlelvl)
        {
            StopCoroutine("LoadCastle");
        }
    }

    /// <summary>
    /// A cost of 0 leaves its label untouched. Otherwise an affordable cost turns the text and its
    /// background to affordable, and an unaffordable one restores textStandard and standard.
    /// </summary>
    void CheckAffordable()
    {
        //check all cost, if cost > 0 and current >= cost > Change color

        if (castlecostPick > 0 && GameInformation.information.pick >= castlecostPick)
        {
            castleCost[0].color = affordable;
            castleCost[0].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (castlecostPick > 0 && GameInformation.information.pick < castlecostPick && castleCost[0].color != standard)
        {
            castleCost[0].color = textStandard;
            castleCost[0].transform.parent.GetComponent<Image>().color = standard;
        }

        if (castlecostWood > 0 && GameInformation.information.wood >= castlecostWood)
        {
            castleCost[1].color = affordable;
            castleCost[1].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (castlecostWood > 0 && GameInformation.information.wood < castlecostWood && castleCost[1].color != standard)
        {
            castleCost[1].color = textStandard;
            castleCost[1].transform.parent.GetComponent<Image>().color = standard;
        }

        if (castlecostWater > 0 && GameInformation.information.water >= castlecostWater)
        {
            castleCost[2].color = affordable;
            castleCost[2].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (castlecostWater > 0 && GameInformation.information.water < castlecostWater && castleCost[2].color != standard)
        {
            castleCost[2].color = textStandard;
            castleCost[2].transform.parent.GetComponent<Image>().color = standard;
        }

        if (castlecostStone > 0 && GameInformation.information.stone >= castlecostStone)
        {
            castleCost[3].color = affordable;
            castleCost[3].transform.parent.GetComponent<Image>().color = affordable;
        }
        else if (castlecostStone > 0 && GameInformation.information.stone < castlecostStone && castleCost[3].color != standard)
        {
            castleCost[3].color = textStandard;
            castleCost[3].transform.parent.GetComponent<Image>().color = standard;
        }
    }

    public void Castlelvl()
    {
        // Nothing happens unless all four resources cover their costs at once; a single short
        // resource blocks the purchase.
        if (GameInformation.information.pick >= castlecostPick && GameInformation.information.wood >= castlecostWood && GameInformation.information.water >= castlecostWater && GameInformation.information.stone >= castlecostStone) {
            GameInformation.information.currentcastlelvl += 1;

            //substract:
            GameInformation.information.pick -= castlecostPick;
            GameInformation.information.wood -= castlecostWood;
            GameInformation.information.water -= castlecostWater;
            GameInformation.information.stone -= castlecostStone;

            curCastleLvlTxt.text = GameInformation.information.currentcastlelvl.ToString("F0");

            // Dividing by 80 and multiplying by 100 raises each cost by 25% and rounds it. For
            // example, 100 becomes 125, then 156.25 rounds to 156; a zero cost stays zero.
            castlecostPick = Mathf.Round(castlecostPick / 80 * 100);
            castlecostWood = Mathf.Round(castlecostWood / 80 * 100);
            castlecostWater = Mathf.Round(castlecostWater / 80 * 100);
            castlecostStone = Mathf.Round(castlecostStone / 80 * 100);

            // Written back at once so a reload restores the grown prices through Start.
            GameInformation.information.castlecostpicks = castlecostPick;
            GameInformation.information.castlecostwood = castlecostWood;
            GameInformation.information.castlecostwater = castlecostWater;
            GameInformation.information.castlecoststone = castlecostStone;

            GetComponent<AudioSource>().PlayOneShot(spinTick, 0.5f);

			// Each achievement is sent only on the purchase that lands exactly on level 1, 10, 20
			// or 30.
			if(GameInformation.information.currentcastlelvl == 1) {
                playGames.AchievementDone("!CASTLE!");
            }

			if(GameInformation.information.currentcastlelvl == 10) {
                playGames.AchievementDone("The bigger, the better");
            }

			if(GameInformation.information.currentcastlelvl == 20) {
                playGames.AchievementDone("WOW, 20 Levels");
            }

			if(GameInformation.information.currentcastlelvl == 30) {
                playGames.AchievementDone("AMAZING");
            }

			// Each block is spawned at this object's position and parented with its world position
			// kept. The whole holder then moves down 120 units, so consecutive blocks end up 120
			// units apart, with the newest just below this object.
			everytenlevels += 1;
            if (everytenlevels == 10)
            {
                Transform castle = Instantiate(castlePrefabTop, transform.position, transform.rotation);
                castle.SetParent(castleHolder.transform);
                castleHolder.transform.position -= new Vector3(0, 120, 0);
                // Reset to 1 after parenting, since keeping the world position under a scaled
                // holder can change the block's local scale.
                castle.transform.localScale = new Vector3(1, 1, 1);
                castle.GetComponentInChildren<Text>().text = "Castle Level " + GameInformation.information.currentcastlelvl;
                castle.GetComponentInChildren<Text>().fontSize = 22;

                castleName.text = "Build Castle Level " + (GameInformation.information.currentcastlelvl + 1);
                castleCost[0].text = CurrencyConverter.Instance.GetCurrencyIntoString(castlecostPick, false, false);
                castleCost[1].text = CurrencyConverter.Instance.GetCurrencyIntoString(castlecostWood, false, false);
                castleCost[2].text = CurrencyConverter.Instance.GetCurrencyIntoString(castlecostWater, false, false);
                castleCost[3].text = CurrencyConverter.Instance.GetCurrencyIntoString(castlecostStone, false, false);

                everytenlevels = 0;
            }
            else
            {
                Transform castle = Instantiate(castlePrefab, transform.position, transform.rotation);
                castle.SetParent(castleHolder.transform);
                castleHolder.transform.position -= new Vector3(0, 120, 0);
                castle.transform.localScale = new Vector3(1, 1, 1);
                castle.GetComponentInChildren<Text>().text = "Castle Level " + GameInformation.information.currentcastlelvl;
                castle.GetComponentInChildren<Text>().fontSize = 22;


                castleName.text = "Build Castle Level " + (GameInformation.information.currentcastlelvl + 1);
                castleCost[0].text = CurrencyConverter.Instance.GetCurrencyIntoString(castlecostPick, false, false);
                castleCost[1].text = CurrencyConverter.Instance.GetCurrencyIntoString(castlecostWood, false, false);
                castleCost[2].text = CurrencyConverter.Instance.GetCurrencyIntoString(castlecostWater, false, false);
                castleCost[3].text = CurrencyConverter.Instance.GetCurrencyIntoString(castlecostStone, false, false);
            }
		}
    }

    /// <summary>
    /// Clearing newGame when this object is destroyed means later loads take the restore path in
    /// each Start that checks it.
    /// </summary>
    private void OnDestroy()
    {
        GameInformation.information.newGame = 0;
    }

    /// <summary>
    /// Waits one frame and then 0.2 s before each pass. Each pass loops currentcastlelvl times and
    /// adds one block per iteration while loadCastle is below currentcastlelvl, labelled loadCastle
    /// + 1. For example, with 3 saved levels and loadCastle at 0, the first pass adds blocks
    /// labelled Level 1, 2 and 3 and leaves loadCastle at 3.
    /// </summary>
    IEnumerator LoadCastle()
    {
        while(true)
        {
            yield return null;
            yield return new WaitForSeconds(0.2f);

            // Only the length of this array matters; its values are not read.
            levelnumbers = Enumerable.Range(0, GameInformation.information.currentcastlelvl).ToArray();

            foreach (var x in levelnumbers)
            {
                
                if (loadCastle >= GameInformation.information.currentcastlelvl)
                {
                    // Reached once all saved levels are built; the stop is requested from inside
                    // the coroutine itself.
                    StopCoroutine("LoadCastle" );
                }
                else
                {
                    everytenlevels += 1;
                    if (everytenlevels == 10)
                    {
                        Transform castle = Instantiate(castlePrefabTop, transform.position, transform.rotation);
                        castle.SetParent(castleHolder.transform);
                        castleHolder.transform.position -= new Vector3(0, 120, 0);                
                        castle.transform.localScale = new Vector3(1, 1, 1);
                        castle.GetComponentInChildren<Text>().text = "Castle Level " + (loadCastle + 1);
                        castle.GetComponentInChildren<Text>().fontSize = 22;

                        everytenlevels = 0;
                    }
                    else
                    {
                        Transform castle = Instantiate(castlePrefab, transform.position, transform.rotation);
                        castle.SetParent(castleHolder.transform);
                        castleHolder.transform.position -= new Vector3(0, 120, 0);                     
                        castle.transform.localScale = new Vector3(1, 1, 1);
                        castle.GetComponentInChildren<Text>().text = "Castle Level " + (loadCastle+1);
                        castle.GetComponentInChildren<Text>().fontSize = 22;
                    }
                    loadCastle += 1;
                }
            }
        }
    }

}
