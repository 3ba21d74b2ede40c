/*
 * Toggles the global Time.timeScale between newTime and the scale in effect when the speed-up was
 * switched on. currentTime keeps that earlier scale for restoring.
 */
using UnityEngine;
using UnityEngine.UI;

public class FastForward : MonoBehaviour {

    public float currentTime;
    public float newTime;

    public bool newTimeActive = false;

    public void FastForwardTime()
    {
        if (newTimeActive == true)
        {
            Time.timeScale = currentTime;
            newTimeActive = false;
		} else
        {
            currentTime = Time.timeScale;
            Time.timeScale = newTime;
            newTimeActive = true;
        }
	}
}
