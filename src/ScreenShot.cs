using UnityEngine;
 
public class ScreenShot : MonoBehaviour
{
 
    public static string screenshotFilename = "screenshot.png";
 
    public void TakeScreenShot()
    {
        // Writes the literal file name rather than screenshotFilename, so changing that field does
        // not change where the capture goes.
        ScreenCapture.CaptureScreenshot("screenshot.png");
		Debug.Log("Screenshot Taken");
    }
}
