/*
 * Drives the enemy through a loop: wait a random time, fly to one of three targets, start the wave
 * effect, wait 5 seconds, fly to one of three away points, and repeat. The int flags moveToPos and
 * moveToPosAway select which leg Update is moving along, and each leg's arrival starts the
 * coroutine for the next one. UFMTakeDamage also calls RandomPosAway on defeat, cutting the loop
 * short, and RandomPos restores the button and health that the defeat disabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UFMmovetoPos : MonoBehaviour
{
    public WavesUFM waves;
    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform targetaway1;
    public Transform targetaway2;
    public Transform targetaway3;
    public Transform actualTarget;
    public float speed;
    public int moveToPos;
    public int moveToPosAway;
    public float timerMin;
    public float timerMax;
    /// <summary>
    /// MoveTowards lands exactly on the target once the step covers the remaining distance, so this
    /// tolerance is reached.
    /// </summary>
    public float closeEnough = 0.001f;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("RandomEncounter");
    }

    // Update is called once per frame
    void Update()
    {
        if(moveToPos == 1)
        {
            // speed is in world units per second.
            var step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, actualTarget.position, step);

            float distance = Vector3.Distance(transform.position, actualTarget.position);
            if(distance <= closeEnough)
            {
                // Arrival stops the approach timer, schedules the retreat and starts the wave.
                StopCoroutine("RandomEncounter");
                moveToPos = 0;
                StartCoroutine("GetAway");
                waves.doWave = 1;
            }
        }
        if(moveToPosAway == 1)
        {
            var step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, actualTarget.position, step);
            
            float distance = Vector3.Distance(transform.position, actualTarget.position);
            if(distance <= closeEnough)
            {
                // Stopping GetAway matters when a defeat sent the enemy away early; otherwise the
                // pending 5 second timer could send it away again later.
                StopCoroutine("GetAway");
                moveToPosAway = 0;
                StartCoroutine("RandomEncounter");
            }
        }
    }

    /// <summary>
    /// Advances one frame's step toward actualTarget without changing either flag.
    /// </summary>
    public void MoveToPos()
    {
        var step = speed * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position, actualTarget.position, step);
    }

    public void RandomPos()
    {
        // The button is only off after a defeat, so health is refilled just then: extrahealth 20
        // gives 120 health and a 120 slider.
        if(!GetComponent<Button>().interactable)
        {
            GetComponent<Button>().interactable = true;
            GetComponent<UFMTakeDamage>().health = 100 + GetComponent<UFMTakeDamage>().extrahealth;
            GetComponentInChildren<Slider>().maxValue = GetComponent<UFMTakeDamage>().extrahealth + 100;
            GetComponentInChildren<Slider>().value = 100 + GetComponent<UFMTakeDamage>().extrahealth;
        }
        

        // The int overload excludes 4, so the value is 1, 2 or 3, and the else branch takes 3.
        float random = Random.Range(1,4);

        if(random == 1)
        {
            actualTarget = target1;
        }
        else if (random == 2)
        {
            actualTarget = target2;
        }
        else
        {
            actualTarget = target3;
        }


        moveToPos = 1;
        

    }
    public void RandomPosAway()
    {
        float random = Random.Range(1,4);

        if(random == 1)
        {
            actualTarget = targetaway1;
        }
        else if (random == 2)
        {
            actualTarget = targetaway2;
        }
        else
        {
            actualTarget = targetaway3;
        }


        moveToPosAway = 1;

        
        
    }

    IEnumerator RandomEncounter()
    {
        // Float overload: any delay between timerMin and timerMax.
        float randomValue = Random.Range(timerMin, timerMax);
        Debug.Log("randomValue " + randomValue);
        yield return new WaitForSeconds(randomValue);
        RandomPos();
    }

    IEnumerator GetAway()
    {
        yield return new WaitForSeconds(5f);
        RandomPosAway();

    }
}
