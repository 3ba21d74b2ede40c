/*
 * Computes wood income from the wood items and adds it to the shared wood total each second,
 * showing the rate in wpsDisplay every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WoodPerSec : MonoBehaviour
{
    public Text wpsDisplay;
    public ClickWood clickWood;
    public ItemManagerWood[] wooditems;

    void Start()
    {
        StartCoroutine(AutoTickWood());
    }
    // Update is called once per frame
    void Update()
    {
        wpsDisplay.text = CurrencyConverter.Instance.GetCurrencyIntoString(GetWoodPerSec(), true);
    }

    public int GetWoodPerSec()
    {
        int woodPerSec = 0;
        foreach (ItemManagerWood item in wooditems)
        {
            // count multiplies in here, so unowned items add zero; e.g. count 3, tickValue 2 and
            // overcharge 1 add 6.
            woodPerSec += item.count * item.tickValue * GameInformation.information.overcharge;

        }
        return woodPerSec;
    }

    public void AutoWoodPerSec()
    {
        GameInformation.information.wood += GetWoodPerSec();
    }

    IEnumerator AutoTickWood()
    {
        while (true)
        {
            // Adds once at start, then again every second.
            AutoWoodPerSec();
            yield return new WaitForSeconds(1.00f);
        }
    }
}
