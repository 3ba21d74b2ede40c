/*
 * Alternates the attached Image between color and color2, using timer as a counter that moves 0.01
 * per frame between timermin and timermax. For example, with 0 and 0.5 each color holds for about
 * 50 frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonBlink : MonoBehaviour {

    public Color color;
    public Color color2;

    public int onOff = 0;

    public float timer = 0;
    public float timermax;
    public float timermin;

    // Update is called once per frame
    void Update()
    {
        if(onOff == 0)
        {
            // Needs an Image on the same object; it is looked up again on every frame.
            this.GetComponent<Image>().color = color;
            timer -= 0.01f;

            if(timer <= timermin)
            {
                onOff = 1;
            }
        }
        if(onOff == 1)
        {
            this.GetComponent<Image>().color = color2;
            timer += 0.01f;

            if(timer >= timermax)
            {
                onOff = 0;
            }
        }
    }
}
