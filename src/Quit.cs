/*
 * Closes the running application through Unity's Application.Quit when quitting is called.
 */
using UnityEngine;

public class Quit : MonoBehaviour
{
    public void quitting()
    {
        Application.Quit();
    }
}
