/*
 * Rocks an object about its local z axis between +amount and -amount degrees while keeping its
 * starting x and y angles. At every turn it picks a new random swing size and speed. DestroyMe
 * raises the speed range tenfold and, after a delay, destroys either the object or, when moveType
 * is 1, its parent.
 */
using UnityEngine;
using System.Collections;

public class WavingMy : MonoBehaviour
{
    float amount;
    float curRot;
    bool left;
    public int destroying;
    public float speedMax = 10;
    public float speedMin = 5;
    float speed = 1;
    public float amountMax = 10;
    public float amountMin = 5;
    float[] startRots = new float[2];

    void Awake()
    {
        // The x and y angles are stored once, so every frame rewrites them and only z swings.
        startRots[0] = transform.localEulerAngles.x;
        startRots[1] = transform.localEulerAngles.y;
        amount = Random.Range(amountMin, amountMax);
        speed = Random.Range(speedMin, speedMax);
    }

    void Update()
    {

        if (left)
        {
            curRot = transform.localEulerAngles.z;
            curRot -= Time.deltaTime * speed;
            transform.localEulerAngles = new Vector3(startRots[0], startRots[1], curRot);
            // Euler z wraps into 0 to 360, so a tilt below zero reads as a value near 360, and the
            // >180 test keeps small positive angles from matching. Example: with amount 7, the
            // swing turns back once z drops to 353 or below.
            if (curRot <= 360 - amount && curRot > 180)
            {
                left = false;
                amount = Random.Range(amountMin, amountMax);
                speed = Random.Range(speedMin, speedMax);
            }
        }
        else
        {
            curRot = transform.localEulerAngles.z;
            curRot += Time.deltaTime * speed;
            transform.localEulerAngles = new Vector3(startRots[0], startRots[1], curRot);
            // Example: with amount 7, the swing turns back at z of 7 or more. The <180 test
            // ignores wrapped values near 360.
            if (curRot >= amount && curRot < 180)
            {
                left = true;
                amount = Random.Range(amountMin, amountMax);
                speed = Random.Range(speedMin, speedMax);
            }
        }
    }
    public void DestroyMe(float time, int moveType)
    {
        destroying = moveType;
        // Only the bounds change here, so the faster speed takes effect at the next direction
        // change.
        speedMax *= 10;
        speedMin *= 10;
        StartCoroutine(DestroyAfter(time));
    }

    IEnumerator DestroyAfter(float time)
    {
        yield return new WaitForSeconds(time);
        if (destroying == 1)
        {
            Destroy(GetComponent<Transform>().parent.gameObject);
        }
        else
        {
            Destroy(GetComponent<Transform>().gameObject);

        }
    }

}
