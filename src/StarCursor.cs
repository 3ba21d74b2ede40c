/*
 * Fetches the Outline component once in Awake and holds Inspector-set speed and timer values.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarCursor : MonoBehaviour
{
    public float speed = 2f;
    public float imageTimer;
    public float imageTimerMax = .2f;
    Outline outLine;

    void Awake()
    {
        outLine = GetComponent<Outline>();

    }


    void Update()
    {


    }
}
