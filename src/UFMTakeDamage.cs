/*
 * Handles taps on the enemy. Each tap costs health, moves the slider and tilts the object, and
 * defeat sends it away and starts a timed boost that doubles the per-click pick, wood and water
 * rates. UFMmovetoPos.RandomPos refills health from extrahealth when the enemy returns, so each
 * defeat makes the next one 10 points tougher. The doubleTapRunning flag in GameInformation keeps
 * the boost coroutine to one at a time, while Update shows a countdown that runs alongside that
 * coroutine's waits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UFMTakeDamage : MonoBehaviour
{
    public GameObject doubleTapText;
    public GameObject doubleTapTextEnd;
    public WavesUFM wavesUFM;
    public UFMmovetoPos movetopos;
    public AudioSource audioclip;
    public int health;
    public int extrahealth;
    public int damage;
    Slider _slider;
    public Button button;
    public int doubleTapPick;
    public int doubleTapWood;
    public int doubleTapWater;
    public float doubletapduration;
    public float doubletapdurationleft;
    public GameObject doubletapdurationleftobj;
    int doubletapstart;

    public float angle;
    public float period;

    float time;
    float textActive = 4f;
    // Start is called before the first frame update
    void Start()
    {
        // The slider is found among the children; it starts at the inspector health value, and
        // RandomPos later sets its maxValue.
        _slider = GetComponentInChildren<Slider>();
        _slider.value = health;
        if(GameInformation.information.newGame == 1)
        {
            GameInformation.information.ufmdefeated = 0;
        }
        
    }

    void Update()
    {
        if (doubletapstart == 1)
        {
            doubletapdurationleftobj.GetComponent<Text>().text = "DoubleTap: " + Mathf.Round(doubletapdurationleft);
            doubletapdurationleft -= Time.deltaTime;
        }
    }

    /// <summary>
    /// Example: health 100 and damage 10 need ten taps to defeat; the slider drops by the same
    /// amount, so both stay equal.
    /// </summary>
    public void TakeDamage()
    {
        GetComponent<AudioSource>().Play();
        health = health - damage;
        _slider.value = _slider.value - damage;
        
        // time only advances by one frame's deltaTime per tap, so the tilt sin(time/period) times
        // angle swings as taps accumulate, not over real time.
        time += Time.deltaTime;
        
        float a = Mathf.Sin(time/period);

        transform.localRotation = Quaternion.Euler(new Vector3(0, 0, a * angle));

        // Disabling the button stops further taps until RandomPos re-enables it on the next
        // approach.
        if(health <= 0)
        {
            doubletapstart = 1;
            button.interactable = false;
            movetopos.RandomPosAway();
            audioclip.Play();
            extrahealth = extrahealth + 10;
            GameInformation.information.doubleTap = 1;
            GameInformation.information.ufmdefeated ++;
            // The countdown covers the blinking text phase plus the boost: with doubletapduration
            // 30 it counts from 34 to 0, matching the coroutine's two waits.
            doubletapdurationleft = doubletapduration + textActive;
            doubletapdurationleftobj.SetActive(true);
            // A defeat during a running boost resets the countdown display but starts no second
            // coroutine, so the rates are never added twice.
            if(GameInformation.information.doubleTapRunning == 0)
            {
                GameInformation.information.doubleTapRunning = 1;
                StartCoroutine("DoubleTap");
            }
        }
        
    }

    IEnumerator DoubleTap()
    {
        
        Debug.Log("DoubleTap Started");

        // The current rates are saved and then added back, doubling them, and the same saved
        // amounts are subtracted at the end. Example: picksperclick 3 becomes 6, buying 1 more
        // makes 7, and the end subtracts 3, leaving 4.
        GameInformation.information.doubleTapPick = GameInformation.information.picksperclick;
        GameInformation.information.doubleTapWood = GameInformation.information.woodperclick;
        GameInformation.information.doubleTapWater = GameInformation.information.waterperclick;

        GameInformation.information.picksperclick += GameInformation.information.doubleTapPick;
        GameInformation.information.woodperclick += GameInformation.information.doubleTapWood;
        GameInformation.information.waterperclick += GameInformation.information.doubleTapWater;
        StartCoroutine("TextBlinking");
        yield return new WaitForSeconds(textActive);
        // Stopping the blink can leave the text showing, so it is hidden explicitly.
        StopCoroutine("TextBlinking");
        doubleTapText.SetActive(false);
        yield return new WaitForSeconds(doubletapduration);
        doubletapstart = 0;
        doubletapdurationleftobj.SetActive(false);
        doubleTapTextEnd.SetActive(true);
        
        GameInformation.information.picksperclick -= GameInformation.information.doubleTapPick;
        GameInformation.information.woodperclick -= GameInformation.information.doubleTapWood;
        GameInformation.information.waterperclick -= GameInformation.information.doubleTapWater;

        GameInformation.information.doubleTapPick = 0;
        GameInformation.information.doubleTapWood = 0;
        GameInformation.information.doubleTapWater = 0;

        // Cleared before the end text wait, so a new defeat can start another boost right away.
        GameInformation.information.doubleTapRunning = 0;
            Debug.Log("DoubleTap Ended");
            yield return new WaitForSeconds(textActive);
            doubleTapTextEnd.SetActive(false);
        
        StopCoroutine("DoubleTap");
    }

    /// <summary>
    /// Runs until stopped, hiding the text for about 0.1 seconds and showing it for 0.2 in each
    /// cycle.
    /// </summary>
    IEnumerator TextBlinking()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.1f);
            doubleTapText.SetActive(true);
            yield return new WaitForSeconds(0.2f);
            doubleTapText.SetActive(false);
            yield return null;
        }
        
    }
}
