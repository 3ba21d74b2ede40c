/*
 * Makes the adReady text blink by switching it between normal and italic once a second for as long
 * as this component runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VideoAdBlink : MonoBehaviour
{
    public Text adReady;
    public GameObject adReadyObj;

    // Start is called before the first frame update
    void Start()
    {
        // Started by method name, so renaming Changefont without updating this string stops the
        // blink.
        StartCoroutine("Changefont");
    }

    public IEnumerator Changefont()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            if (adReady.fontStyle == FontStyle.Normal)
            {
                adReady.fontStyle = FontStyle.Italic;
            }
            else
            {
                adReady.fontStyle = FontStyle.Normal;
            }
        }
    }
}
