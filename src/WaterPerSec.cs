/*
 * Sums the income of the owned water items, adds it to the shared water total once a second, and
 * shows the rate in wapsDisplay every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WaterPerSec : MonoBehaviour
{
    public Text wapsDisplay;
    public ClickWater clickWater;
    public ItemManagerWater[] items;
    public GameObject waterpumpImage;

    // Start is called before the first frame update
    void Start()
    {
        // The first tick runs immediately, before any wait.
        StartCoroutine(AutoTick());
        // The pump image is only turned on here, from item1count at start.
        if (GameInformation.information.item1count >= 1)
        {
            waterpumpImage.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        wapsDisplay.text = CurrencyConverter.Instance.GetCurrencyIntoString(GetWaterPerSec(), true);
    }

    /// <summary>
    /// Each item with a count of at least 1 adds tickValue × overcharge once, however many are
    /// owned; e.g. owned items with tickValue 5 and 3 and overcharge 2 give 16.
    /// </summary>
    public int GetWaterPerSec()
    {
        int waterPerSec = 0;
        foreach (ItemManagerWater item in items)
        {
            if (item.count >= 1)
            {
                waterPerSec += item.tickValue * GameInformation.information.overcharge;
            }
        }
        return waterPerSec;
    }

    public void AutoWaterPerSec()
    {
        GameInformation.information.water += GetWaterPerSec();
    }

    IEnumerator AutoTick()
    {
        while (true)
        {
            AutoWaterPerSec();
            yield return new WaitForSeconds(1.00f);
        }
    }
}
