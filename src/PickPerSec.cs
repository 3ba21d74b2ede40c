/*
 * Drives passive income: a coroutine started in Start runs once per second, adding the summed
 * production of all auto-miner items to the pick total and then rolling for a bonus resource.
 * Update shows the same per-second figure every frame. When newGame is 1, the tutorial object is
 * shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PickPerSec : MonoBehaviour
{
    public GameObject tutorial;
    public float picksec;
    public Text ppsDisplay;
    public ItemManager[] items;
    public Click click;
    public float getPicks;
    public float resourcechance;
    private int tempTick;


    private void Awake()
    {

        // Raising overcharge to at least 1 keeps the production multiplier from zeroing or
        // negating all output.
        if (GameInformation.information.overcharge < 1)
        {
            GameInformation.information.overcharge = 1;
        }
    }
    void Start()
    {
        StartCoroutine(AutoTick());
        if (GameInformation.information.newGame == 1)
        {
            tutorial.SetActive(true);
        }
    }

    void Update()
    {
        ppsDisplay.text = CurrencyConverter.Instance.GetCurrencyIntoString(GetPicksPerSec(), true);
    }

    public int GetPicksPerSec()
    {

        int pps = 0;
        foreach (var item in items)
        {
            // Example: items with count 2 and tickValue 5 and with count 1 and tickValue 10, at
            // overcharge 2, give (10 + 10) × 2 = 40 per second.
            pps += (item.count * item.tickValue * GameInformation.information.overcharge);
        }
        return pps;
    }

    public void AutoPicksPerSec()
    {
        GameInformation.information.pick += GetPicksPerSec();
        // getPicks keeps this tick's production, which sets the size of the bonus resource in
        // GetResourceChance.
        getPicks = GetPicksPerSec();
    }
    public void GetResourceChance()
    {
        // The integer overload returns a whole number from 1 to 999, so a tier with threshold 5
        // hits on 5 of 999 rolls.
        float chance = UnityEngine.Random.Range(1, 1000);
        
        // Tiers are tried from rarest to most common, and only one is granted per tick; without
        // the golden pickaxe, a roll of 5 falls through to the gold tier if the iron pickaxe is
        // owned.
        if (GameInformation.information.autoMiner == 1 && GameInformation.information.goldenpickaxe == 1 && chance <= 5)
        {

            GameInformation.information.diamond += Mathf.RoundToInt(getPicks / 20000 + 1);

        }
        else if (GameInformation.information.autoMiner == 1 && GameInformation.information.ironpickaxe == 1 && chance <= 20)
        {

            GameInformation.information.gold += Mathf.RoundToInt(getPicks / 5000 + 1);

        }
        else if (GameInformation.information.autoMiner == 1 && GameInformation.information.stonepickaxe == 1 && chance <= 100)
        {

            GameInformation.information.iron += Mathf.RoundToInt(getPicks / 1000 + 1);

        }
        else if (GameInformation.information.autoMiner == 1 && GameInformation.information.woodenpickaxe == 1 && chance <= 500)
        {

            // Example: getPicks 40 gives RoundToInt(0.4 + 1) = 1 stone, and getPicks 1000 gives
            // 11.
            GameInformation.information.stone += Mathf.RoundToInt(getPicks / 100 + 1);

        }
    }

    private IEnumerator AutoTick()
    {
        while (true)
        {

            AutoPicksPerSec();
            GetResourceChance();
            yield return new WaitForSeconds(1f);
        }
    }
}
