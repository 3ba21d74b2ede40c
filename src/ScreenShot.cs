/*
 * Saves a screenshot of the game view as screenshot.png through ScreenCapture, then logs it.
 */
using UnityEngine;
 
public class ScreenShot : MonoBehaviour
{
 
    public static string screenshotFilename = "screenshot.png";
 
    public void TakeScreenShot()
    {
        ScreenCapture.CaptureScreenshot(screenshotFilename);
		Debug.Log("Screenshot Taken");
    }
}
