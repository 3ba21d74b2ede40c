/*
 * Shows achievements in a sliding panel, one at a time. AchievementDone queues requests while the
 * panel is busy. Update runs a small state machine in panelTask: 0 idle, 1 sliding to the local
 * origin, 2 holding for panelStay seconds, 3 sliding back to the start position. A random resource
 * prize is granted and shown when the panel arrives. When the panel returns, it is hidden and the
 * next queued achievement is started.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class PlayGames : MonoBehaviour
{
    public string[] achievements;
    public string AchievementIdgottools;
    public string AchievementIdgottoolsburn;
    public string AchievementIdgottoolsburnreal;
    public string AchievementIdgottoolsgolden;
    public string AchievementIdfoundation;
    public string AchievementIdrooffire;
    public string AchievementIdrooffire2;
    public string AchievementIdrooffire3;

    public string AchievementIdpumpit;
    public string AchievementIdgotmachinery;
    public string AchievementIdgotmachineryMedium;
    public string AchievementIdgotmachineryDiamond;
    public string AchievementIdgotmachineryUFM;
    public string AchievementIdPlayer;
    public string AchievementIdAdvertiser;

    public Transform achievementPanel;
    private Text prizeTxt;
    private Text prizeTxt2;
    /// <summary>
    /// The resting position recorded in Awake, which the panel slides back to in state 3.
    /// </summary>
    private Vector2 panelStartPos;

    /// <summary>
    /// A first-in, first-out queue of achievement names that arrived while the panel was busy.
    /// </summary>
    private List<string> achievementBuffer = new List<string>();
    private int panelTask;
    /// <summary>
    /// Seconds the panel stays at the origin; it is reset to 2 each time it runs out.
    /// </summary>
    private float panelStay = 2f;
    /// <summary>
    /// Movement in local units per second, so the default moves the panel 1000 units each second.
    /// </summary>
    public float panelSpeed = 1000f;

    private string prizeText = string.Empty;
    private void Awake()
    {
        panelStartPos = achievementPanel.localPosition;
        // Relies on the panel's second and third children carrying Text components; a different
        // child order would break these lookups.
        prizeTxt = achievementPanel.GetChild(1).GetComponent<Text>();
        prizeTxt2 = achievementPanel.GetChild(2).GetComponent<Text>();
    }

    // Update is called once per frame
    private void Update()
    {
        if (panelTask == 1)
        {

            achievementPanel.localPosition = Vector2.MoveTowards(achievementPanel.localPosition, Vector2.zero, Time.deltaTime * panelSpeed);
            // A gap below one unit counts as arrival, which ends the slide and triggers the prize
            // and the sound exactly once.
            if (Vector2.Distance(achievementPanel.localPosition, Vector2.zero) < 1f)
            {
                panelTask = 2;
                GivePrize();
                achievementPanel.GetComponent<AudioSource>().Play();
            }
        }
        else if (panelTask == 2)
        {
            panelStay -= Time.deltaTime;
            if (panelStay <= 0)
            {
                panelTask = 3;
                panelStay = 2f;
            }
        }
        else if (panelTask == 3)
        {

            achievementPanel.localPosition = Vector2.MoveTowards(achievementPanel.localPosition, panelStartPos, (Time.deltaTime * panelSpeed));
            if (Vector2.Distance(achievementPanel.localPosition, panelStartPos) < 1f)
            {
                panelTask = 0;
                achievementPanel.gameObject.SetActive(false);
                // Only a fully returned panel takes the next queued item, so two achievements
                // never overlap on screen.
                if (achievementBuffer.Count > 0)
                {
                    string next = achievementBuffer[0];
                    achievementBuffer.RemoveAt(0);
                    AchievementDone(next);
                }

            }
        }
    }

    /// <summary>
    /// The name is passed to AchievementHandler.info.AchievementDone, and its return value decides
    /// whether the panel is shown; on false, the next queued name is tried recursively.
    /// </summary>
    public void AchievementDone(string achieve)
    {
        if (panelTask != 0 )
        {
            achievementBuffer.Add(achieve);
        }
        else
        {
            if (!AchievementHandler.info.AchievementDone(achieve))
            {
                if (achievementBuffer.Count > 0)
                {
                    string next = achievementBuffer[0];
                    achievementBuffer.RemoveAt(0);
                    AchievementDone(next);
                }
            }
            else
            {
                achievementPanel.gameObject.SetActive(true);
                panelTask = 1;
                // prizeTxt2 shows the achievement name, and prizeTxt stays empty until GivePrize
                // fills it on arrival.
                prizeTxt2.text = achieve;
                prizeTxt.text = string.Empty;
            }
        }


    }

    private void GivePrize()
    {
        // The integer overload returns 1 to 99, so the last tier covers rolls 71 to 99 and a roll
        // of 100 never occurs.
        int roll = Random.Range(1, 100);
        string prize = string.Empty;

        // Odds per roll out of 99: diamond 1, gold 2, iron 7, stone 10, water 20, picks 30, wood
        // 29.
        if (roll <= 1 && roll >= 0)
        {
            // The prize is a quarter of the current amount plus a base; for example, 84 diamonds
            // give (84 + 16) / 4 = 25, and the label is built before the same amount is added.
            prize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.diamond +16 )/4)) + " Diamonds";
            GameInformation.information.diamond += Mathf.RoundToInt((GameInformation.information.diamond + 16) / 4);
        }
        else if (roll <= 3 && roll >= 2)
        {
            prize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.gold+ 32) / 4)) + " Gold";
            GameInformation.information.gold += Mathf.RoundToInt((GameInformation.information.gold + 32) / 4);
        }
        else if (roll <= 10 && roll >= 4)
        {
            prize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.iron + 100) / 4)) + " Iron";
            GameInformation.information.iron += Mathf.RoundToInt((GameInformation.information.iron + 100) / 4);
        }
        else if (roll <= 20 && roll >= 11)
        {
            prize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.stone + 200) / 4)) + " Stone";
            GameInformation.information.stone += Mathf.RoundToInt((GameInformation.information.stone + 200) / 4);
        }
        else if (roll <= 40 && roll >= 21)
        {
            prize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.water + 1200) / 4)) + " Water";
            GameInformation.information.water += Mathf.RoundToInt((GameInformation.information.water + 1200) / 4);
        }
        else if (roll <= 70 && roll >= 41)
        {
            prize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.pick + 1200) / 4)) + " Picks";
            GameInformation.information.pick += Mathf.RoundToInt((GameInformation.information.pick + 1200) / 4);
        }
        else if (roll <= 100 && roll >= 71)
        {
            prize = "+++" + CurrencyConverter.Instance.GetCurrencyIntoString(Mathf.RoundToInt((GameInformation.information.wood + 1200) / 4)) + " Wood";
            // Example: 800 wood gives (800 + 1200) / 4 = 500 more wood.
            GameInformation.information.wood += Mathf.RoundToInt((GameInformation.information.wood + 1200) / 4);
        }
        prizeTxt.text = prize;
    }
}
