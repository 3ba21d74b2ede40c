/*
 * Makes the Image on the same object pulse by flipping onOff every timerReset seconds and
 * cross-fading its alpha toward maxAlpha while on and minAlpha while off.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlphaFading : MonoBehaviour
{
    public float timerReset;
    public float timer;
    public bool onOff;
    public float minAlpha;
    public float maxAlpha;
    public float fadeInSpeed;
    public float fadeOutSpeed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Example: timerReset 2 gives 2 seconds fading in, then 2 fading out, with fadeInSpeed and
        // fadeOutSpeed as the fade durations in seconds.
        timer -= Time.deltaTime;

        if (timer <= 0 && onOff == false)
        {
            timer = timerReset;
            onOff = true;
        }
        else if (timer <= 0 && onOff == true)
        {
            timer = timerReset;
            onOff = false;
        }

        if (onOff == true)
        {
            GetComponent<Image>().CrossFadeAlpha(maxAlpha, fadeInSpeed, false);
        }
        if (onOff == false)
        {

            GetComponent<Image>().CrossFadeAlpha(minAlpha, fadeOutSpeed, false);
        }
    }

}
